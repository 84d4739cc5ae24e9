using System;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using Dalsavik.Libraries.Drawing;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.UI.Arranger;

namespace Dalsavik.Libraries.XAF.UI.MSWindows {
	/// <summary>
	/// IArrangeable for controls whose size is determined by their text, font and optional image.
	/// </summary>
	internal class FixedTextArranger : MSWindowsHelper {
		/// <summary>
		/// Create an Arranger Helper on an MSWindows Control.
		/// </summary>
		/// <param name="c">Control to wrap.</param>
		/// <param name="extraSpace">Additional Space to consume, beyond Font size.</param>
		public FixedTextArranger(System.Windows.Forms.Control c, Size extraSpace)
			: base(c) {
			pExtraSpace = extraSpace;
			c.TextChanged += SizingParamsChanged;
			c.FontChanged += SizingParamsChanged;
		}
		/// <summary>
		/// Set or Change the Additional Space. Change will invalidate helper.
		/// </summary>
		public Size ExtraSpace {
			set {
				pExtraSpace = value;
				// Null sender and arguments are acceptable because the handler ignores both.
				SizingParamsChanged(null, null);
			}
		}
		/// <summary>
		/// Set or Change the Image Size. Change will invalidate helper.
		/// </summary>
		/// <remarks>The resulting size will be the image size plus the space required to display the text.</remarks>
		public Size ImageSpace {
			set {
				pImageSize = value;
				SizingParamsChanged(null, null);
			}
		}
		/// <summary>
		/// Force this field into text only mode.
		/// </summary>
		public bool ForceText {
			set {
				pForceText = value;
				SizingParamsChanged(null, null);
			}
		}
		/// <summary>
		/// Set or change if the image should appear above or beside the text
		/// </summary>
		public bool ImageBeside {
			set {
				pImageBeside = value;
				SizingParamsChanged(null, null);
			}
		}
		/// <summary>
		/// Calculate Arranger Information based on the control text, image size (if available) and any additional space.
		/// </summary>
		/// <returns >The Arranger Information.</returns>
		protected override ArrangerInformation CalculateArrangerInformation() {
			Size sizeText;
			Distance baseline = Distance.Zero;
			using (Graphics dc = Dalsavik.Libraries.XAF.UI.MSWindows.Control.CreateGraphicsForMetrics(Control)) {
				Font f = Control.Font;
				// A zero layout size places no wrapping limit on the text; Size.Ceiling rounds up
				// so the measured text is never clipped.
				sizeText = Size.Ceiling(dc.MeasureString(Control.Text, f, new SizeF(0, 0), MeasuringFormat));
				if (pForceText) {
					// Ascent plus descent in design units, scaled by line height over em height;
					// e.g. 1854 + 434 over 2048 at a 15-pixel height gives about 16.7, truncated
					// to 16.
					baseline = new Distance((uint)((f.FontFamily.GetCellAscent(f.Style) + f.FontFamily.GetCellDescent(f.Style)) * f.GetHeight() / f.FontFamily.GetEmHeight(f.Style)));
					// Empty text measures as Size.Empty, so in text-only mode one line of height
					// is still reserved; the width stays zero.
					if (sizeText == Size.Empty)
						sizeText.Height = (int)baseline;
				}
			}
			Size prefSize = sizeText;
			if (pImageSize != Size.Empty) {
				// Beside: widths add and the taller part sets the height. Above: heights add and
				// the wider part sets the width.
				if (pImageBeside) {
					prefSize.Width += pImageSize.Width;
					if (prefSize.Height < pImageSize.Height)
						prefSize.Height = pImageSize.Height;
				}
				else {
					prefSize.Height += pImageSize.Height;
					if (prefSize.Width < pImageSize.Width)
						prefSize.Width = pImageSize.Width;
				}
			}
			// Added last so the extra space surrounds text and image together.
			prefSize += pExtraSpace;
			ArrangerInformation result = new ArrangerInformation(prefSize);
			if (pForceText)
				result.BaselineHeight = (Distance.FromVertical(prefSize) - Distance.FromVertical(sizeText)) / 2 + baseline;
			return result;
		}
		/// <summary>
		/// The format used to measure the control text.
		/// </summary>
		private static StringFormat MeasuringFormat {
			get {
				// Created once and shared by every instance.
				if (pMeasuringFormat == null) {
					pMeasuringFormat = new StringFormat(StringFormat.GenericDefault);
					// Measure mnemonic text as it is displayed, without the '&' characters.
					pMeasuringFormat.HotkeyPrefix = HotkeyPrefix.Show;
				}
				return pMeasuringFormat;
			}
		}
		/// <summary>
		/// EventHandler, when anything is set (text/font) we want to recalculate the helper on the next request.
		/// </summary>
		/// <param name="sender">EventSource, expected to be our Control.</param>
		/// <param name="e">Additional Information.</param>
		void SizingParamsChanged(object sender, System.EventArgs e) {
			InvalidateArrangerInformation();
		}
		/// <summary>
		/// Append the current value of the Text property enclosed in single quotes when one exists.
		/// </summary>
		public override string DebuggingIdentifier { get {
			string result = base.DebuggingIdentifier;
			if (Control.Text != null) {
				// Text longer than 16 characters is cut to 16 and ends with an ellipsis.
				if (Control.Text.Length > 16)
					result += "'" + Control.Text.Substring(0, 16) + GeneralKeyBuilder.I("…'");
				else
					result += "'" + Control.Text + "'";
			}
			return result;
		} }
		/// <summary>
		/// Space to add to basic text sizing.
		/// </summary>
		private Size pExtraSpace;
		/// <summary>
		/// When non-empty, the size of the image to make room for.
		/// </summary>
		private Size pImageSize = Size.Empty;
		/// <summary>
		/// If true, calculate a text baseline and reserve a line of text height even when the text is empty.
		/// </summary>
		private bool pForceText;
		/// <summary>
		/// If true, the image is placed beside the text rather than above it.
		/// </summary>
		private bool pImageBeside = true;
		/// <summary>
		/// Cached measuring format.
		/// </summary>
		private static StringFormat pMeasuringFormat;
	}
	/// <summary>
	/// Define the behavior of a control that is a container (we just need the Control and we know how to get the arranger from the control).
	/// </summary>
	internal class MSWindowsContainerHelper : ArrangingContainer {
		/// <summary>
		/// Instance the helper.
		/// </summary>
		/// <param name="c">The control.</param>
		public MSWindowsContainerHelper(System.Windows.Forms.Control c) {
			Control = c;
		}
		/// <summary>
		/// Identify the control by its type and its name or text.
		/// </summary>
		public override string DebuggingIdentifier { get {
			// Control type
			string type = Control.GetType().ToString();
			// Strips the namespace, e.g. "System.Windows.Forms.GroupBox" becomes "(GroupBox)";
			// with no dot LastIndexOf returns -1 and nothing is removed.
			string result = "(" + type.Remove(0, type.LastIndexOf('.') + 1) + ")";
			// Add control name if available
			if (!string.IsNullOrEmpty(Control.Name))
				result += Control.Name;
			else if (!string.IsNullOrEmpty(Control.Text)) {
				// Otherwise at least show the text
				if (Control.Text.Length > 16)
					result += "'" + Control.Text.Substring(0, 16) + GeneralKeyBuilder.I("…'");
				else
					result += "'" + Control.Text + "'";
			}
			return result;
		} }
		/// <summary>
		/// The difference between the Size and the display area is the area they allow for other child controls that is not being used. Add that with the base class calculation.
		/// </summary>
		protected override Size AdditionalSpace { get {
			return LocalAdditionalSpace + base.AdditionalSpace;
		} }
		/// <summary>
		/// The difference between the Size and the display area divided in half is the size to center the baseline. Add that with the base class calculation.
		/// </summary>
		protected override Size AdditionalBaseline { get {
			// Half the unused space in each direction, rounded down; 6 by 22 of unused space gives
			// an offset of 3 by 11.
			return new Size(LocalAdditionalSpace.Width / 2, LocalAdditionalSpace.Height / 2) + base.AdditionalBaseline;
		} }
		/// <summary>
		/// Difference between Size and display area.
		/// </summary>
		private Size LocalAdditionalSpace { get {
			// We need to change the size if the handle is not created else the DisplayRectangle will be not calculated correctly
			// We just need to update the control once in this case.
			if (!Control.IsHandleCreated) {
				// The net width is unchanged, but setting Width twice raises two resize
				// notifications.
				Control.Width++;
				Control.Width--;
			}
			return Control.Size - Control.DisplayRectangle.Size;
		} }
		/// <summary>
		/// Assign the bounds.
		/// </summary>
		/// <param name="left">Left Position.</param>
		/// <param name="top">Top Position.</param>
		/// <param name="right">Right Position.</param>
		/// <param name="bottom">Bottom Position.</param>
		public override void SetBounds(Position left, Position top, Position right, Position bottom) {
			Control.SetBounds((int)left, (int)top, (int)(right - left), (int)(bottom - top));
		}
		/// <summary>
		/// The Width of the Control.
		/// </summary>
		public override Distance Width { get {
			return Distance.FromHorizontal(Control.Size);
		} }
		/// <summary>
		/// The Height of the Control.
		/// </summary>
		public override Distance Height { get {
			return Distance.FromVertical(Control.Size);
		} }
		/// <summary>
		/// Children are positioned relative to the display area, which excludes the space counted
		/// in LocalAdditionalSpace.
		/// </summary>
		protected override Point ChildAreaOrigin { get { return Control.DisplayRectangle.Location; } }
		/// <summary>
		/// The Control.
		/// </summary>
		public System.Windows.Forms.Control Control;
	}
	/// <summary>
	/// A class that provides access to WinForms-specific ArrangingContainer engines.
	/// </summary>
	internal static class ContainerArrangerCreate {
		/// <summary>
		/// Create a Container suitable for a GroupBox, or any control that contains nothing but a full-size child
		/// (h, when given, is the container to set up).
		/// </summary>
		public static ArrangingContainer TopLeftOverlay(System.Windows.Forms.Control c, MSWindowsContainerHelper h = null) {
			h = h ?? new MSWindowsContainerHelper(c);
			// The engine is assigned after construction because both arrangers need the helper's
			// ChildCount. Horizontal and vertical placement are arranged independently, each child
			// getting the default justification in both.
			h.Engine = new IndependentDimensionArranger(h,
					new JustifyingOneDimensionalArranger(new VirtualArray<JustifyingOneDimensionalArranger.Justifications>(h.ChildCount, default(JustifyingOneDimensionalArranger.Justifications), 0)),
					new JustifyingOneDimensionalArranger(new VirtualArray<JustifyingOneDimensionalArranger.Justifications>(h.ChildCount, default(JustifyingOneDimensionalArranger.Justifications), 0))
			);
			return h;
		}
	}
	/// <summary>
	/// Implement arranger behavior common to native WinForms Controls.
	/// </summary>
	/// <remarks>
	/// This class provides WinForms-BorderStyle-specific calculations of additional size and baseline.
	/// </remarks>
	public abstract class MSWindowsHelper : Arrangeable {
		/// <summary>
		/// Create an Arranger Helper on an MSWindows Control.
		/// </summary>
		/// <param name="c">Control to wrap.</param>
		public MSWindowsHelper(System.Windows.Forms.Control c) {
			Control = c;
		}
		/// <summary>
		/// Identify the control by its type and name.
		/// </summary>
		public override string DebuggingIdentifier { get {
			// Control type
			string type = Control.GetType().ToString();
			string result = "(" + type.Remove(0, type.LastIndexOf('.') + 1) + ")";
			// Add control name if available
			if (Control.Name != null)
				result += Control.Name;
			return result;
		} }
		/// <summary>
		/// The Additional space required for the border of the control, beyond its client area.
		/// </summary>
		protected override Size AdditionalSpace {
			// Border space is the full size minus the client size; a 100 by 20 control with a 96
			// by 16 client area adds 4 by 4.
			get { return Control.Size - Control.ClientSize + base.AdditionalSpace; }
		}
		protected override Size AdditionalBaseline { get {
			// Half the border on each axis, rounded down, e.g. 2 by 2 for the control above.
			return new Size((Control.Width - Control.ClientSize.Width) / 2, (Control.Height - Control.ClientSize.Height) / 2) + base.AdditionalBaseline;
		} }
		/// <summary>
		/// Assign the bounds.
		/// </summary>
		/// <param name="left">Left Position.</param>
		/// <param name="top">Top Position.</param>
		/// <param name="right">Right Position.</param>
		/// <param name="bottom">Bottom Position.</param>
		public override void SetBounds(Position left, Position top, Position right, Position bottom) {
			Control.SetBounds((int)left, (int)top, (int)(right - left), (int)(bottom - top));
		}
		/// <summary>
		/// The Width of the Control.
		/// </summary>
		public override Distance Width { get {
			return Distance.FromHorizontal(Control.Size);
		} }
		/// <summary>
		/// The Height of the Control.
		/// </summary>
		public override Distance Height { get {
			return Distance.FromVertical(Control.Size);
		} }
		/// <summary>
		/// The Control.
		/// </summary>
		public readonly System.Windows.Forms.Control Control;
	}
	/// <summary>
	/// A wrapper for bitmaps defined in code through C# constructs.
	/// </summary>
	internal class ArrowGlyphs {
		/// <summary>
		/// Bitmap of a downward facing arrow.
		/// </summary>
		public static Bitmap ComboDownArrowBitmap { get {
			if (pComboDownArrowBitmap == null) {
				// Create a small bitmap
				int n = 4;
				// With n = 4 the bitmap is 7 by 4 and the triangle (0,0), (3,3), (6,0) spans its
				// full width.
				pComboDownArrowBitmap = new Bitmap(2 * n - 1, n);
				// Lets draw on it
				using (Graphics g = Graphics.FromImage(pComboDownArrowBitmap)) {
					// Set the color pallette to white temporarily
					g.FillRectangle(Brushes.White, 0, 0, pComboDownArrowBitmap.Width, pComboDownArrowBitmap.Height);
					// Draw the arrow DownArrow in a polygon into the bitmap picture of 4th size
					Point[] p = {
					new Point(0, 0), new Point(n - 1, n - 1), new Point(2 * n - 2, 0),
				};
					// Drawn as well as filled so the outline pixels are part of the arrow.
					g.DrawPolygon(Pens.Black, p);
					g.FillPolygon(Brushes.Black, p);
				}
				// Make white part of the bitmap transparent
				pComboDownArrowBitmap.MakeTransparent(Color.White);
			}
			return pComboDownArrowBitmap;
		} }
		/// <summary>
		/// Bitmap of a downward-pointing arrow with overline
		/// </summary>
		public static Bitmap MultiComboDownArrowBitmap { get {
			if (pMultiComboDownArrowBitmap == null) {
				// Create a small bitmap
				int n = 4;
				// 10 by 5 leaves room to the right of the arrow for the slanted line polygon at x
				// from 7 to 9.
				pMultiComboDownArrowBitmap = new Bitmap(2 * n + 2, n + 1);
				// Lets draw on it
				using (var g = Graphics.FromImage(pMultiComboDownArrowBitmap)) {
					// Set the color pallette to white temporarily
					g.FillRectangle(Brushes.White, 0, 0, pMultiComboDownArrowBitmap.Width, pMultiComboDownArrowBitmap.Height);
					// Draw the arrow DownArrow in a polygon into the bitmap picture of 4th size
					Point[] p = {
					new Point(0, 0), new Point(n - 1, n - 1), new Point(2 * n - 2, 0),
				};
					g.DrawPolygon(Pens.Black, p);
					g.FillPolygon(Brushes.Black, p);
					// Draw the line
					Point[] pl = {
						new Point(n + 1, n - 1), new Point(n + 2, n), new Point(2 * n + 1, 1), new Point(2 * n - 1, 1),
						};
					g.DrawPolygon(Pens.Black, pl);
					g.FillPolygon(Brushes.Black, pl);
				}
				// Make white part of the bitmap transparent
				pMultiComboDownArrowBitmap.MakeTransparent(Color.White);
			}
			return pMultiComboDownArrowBitmap;
		} }
		/// <summary>
		/// The Bitmap object used by the Downward Arrow Getter.
		/// </summary>
		private static Bitmap pComboDownArrowBitmap;
		/// <summary>
		/// The backing store for the MultiComboBox Downward Arrow.
		/// </summary>
		private static Bitmap pMultiComboDownArrowBitmap;
	}
	/// <summary>
	/// Utility class to make glyphs that can be stuck as a background image in a control.
	/// </summary>
	internal class SortGlyphs : IDisposable {
		/// <summary>
		/// Create the up and down sort glyph bitmaps for the given height.
		/// </summary>
		public SortGlyphs(int height) {
			// Heights below 7 give a bitmap width of zero or less, which the Bitmap constructor
			// rejects. For height 16: shorthalf 5, tallhalf 11, bitmap 9 by 16, apex (4,5), base
			// from (0,9) to (8,9).
			int shorthalf = (height - 5) / 2;
			int tallhalf = height - shorthalf;
			Bitmap b = new Bitmap(2 * shorthalf - 1, height);
			using (Graphics g = Graphics.FromImage(b)) {
				// The control background colour is painted into the glyph, since no transparency
				// is applied here.
				g.FillRectangle(SystemBrushes.Control, 0, 0, b.Width, b.Height);
				Point[] p = {
					new Point(shorthalf-1, tallhalf/2), new Point(0, tallhalf/2+shorthalf-1),	new Point(2*shorthalf-2, tallhalf/2+shorthalf-1),
				};
				g.DrawPolygon(SystemPens.ControlDark, p);
				g.FillPolygon(SystemBrushes.ControlDark, p);
			}
			// Each GetHbitmap call creates a separate GDI handle held by this object until Dispose
			// frees it.
			pUpGlyphHBitmap = b.GetHbitmap();
			// Rotate180FlipX amounts to a vertical flip, turning the up arrow into the down arrow.
			b.RotateFlip(RotateFlipType.Rotate180FlipX);
			pDownGlyphHBitmap = b.GetHbitmap();
		}
		/// <summary>
		/// Finalizer frees the sort glyphs
		/// </summary>
		~SortGlyphs() {
			Dispose(false);
		}
		/// <summary>
		/// Handle of the downward sort glyph bitmap
		/// </summary>
		public nint DownGlyph { get {
			return pDownGlyphHBitmap;
		} }
		/// <summary>
		/// Handle of the upward sort glyph bitmap
		/// </summary>
		public nint UpGlyph { get {
			return pUpGlyphHBitmap;
		} }
		/// <summary>
		/// Called by the client when it is done with the SortGlyphs.
		/// </summary>
		public void Dispose() {
			Dispose(true);
			// Prevents the finalizer from deleting the same handles a second time.
			GC.SuppressFinalize(this);
		}
		/// <summary>
		/// Frees the glyph bitmaps
		/// </summary>
		public void Dispose(bool disposing) {
			// Both handles are deleted whatever the value of disposing, since they are unmanaged
			// GDI objects.
			Dalsavik.Libraries.MSWindows.WinUser.DeleteObject(pUpGlyphHBitmap);
			Dalsavik.Libraries.MSWindows.WinUser.DeleteObject(pDownGlyphHBitmap);
		}
		private nint pDownGlyphHBitmap;
		private nint pUpGlyphHBitmap;
	}
}
