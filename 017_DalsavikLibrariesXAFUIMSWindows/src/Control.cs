using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Text;

using Microsoft.Win32;

using System.Windows.Forms;

using Dalsavik.Libraries;
using Dalsavik.Libraries.Permissions;
using Dalsavik.Libraries.Style;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.UI.Arranger;
using System.Linq;

namespace Dalsavik.Libraries.XAF.UI.MSWindows {
	/// <summary>
	/// This class provides some basic style and size support for our controls. Controls that we write always inherit from this class, unless
	/// they are composed of already-existing Windows.Forms.Controls (eg. CommandItem can be created from ToolStripButton if we desire due to the way I'm handing Enabled).
	/// The role of this class is to
	/// a) establish a standard interface so the code that builds these things into forms etc. can treat them all consistently. These specify
	/// Getting and Setting "Style".
	/// b) Communication (at design time) with the form building tools so our form buliding controls know where to put new controls and how to lay them out.
	/// c) Adding any new features to any controls in one place.
	/// </summary>
	[System.ComponentModel.DesignerCategory("Code")]
	public abstract partial class Control : System.Windows.Forms.Control, ITopLevelControl, IStyledObject, IArrangeableProvider {
		/// <summary>
		/// Colour that system bitmaps are assumed to use for blank areas; trimming and transparency
		/// both key off it.
		/// </summary>
		private static readonly Color AssumedBackgroundColor = SystemColors.Control;
		/// <summary>
		/// Cached ARGB of the same colour so the per-pixel scans in the trim loops compare ints
		/// instead of Color structs, which would also compare names.
		/// </summary>
		private static readonly int AssumedBackgroundColorArgb = SystemColors.Control.ToArgb();
		private IDisablerProperties pDisablerProperties;
		private IStyle pStyle;
		private Arrangeable pArranger;
		private System.Windows.Forms.BorderStyle pBorderStyle;
		protected System.Drawing.Color NormalBackColor = System.Drawing.Color.Empty;
		/// <summary>
		/// The disabler is applied before anything else so the base Enabled state is right from
		/// construction on.
		/// </summary>
		public Control(IDisablerProperties disablerProperties) {
			SetDisablerProperties(disablerProperties);
			// This tells certains .NET controls to NOT make the space taken by this control be a "ActiveControl" for the purpose of focus.
			// That is, pressing cursor arrows or TAB while that control has focus will move on. This is mostly needed to avoid the
			// recursive callback loops that will otherwise occur if a control sees no getFocus() but contains nothing to focus and sets
			// focus on itself for lack of anything else to do (notice if it is the ActiveControl).
			if (!(this is IFocusControl))
				SetStyle(ControlStyles.Selectable, false);
		}
		/// <summary>
		/// Children cannot be added through Controls; any attempt is refused by the empty
		/// collection, so subclasses draw their content themselves.
		/// </summary>
		protected override ControlCollection CreateControlsInstance() {
			return new EmptyControlCollection(this);
		}
		#region IDisablerProperties support
		public IDisablerProperties DisablerProperties {
			get {
				return pDisablerProperties;
			}
		}
		/// <summary>
		/// A null disabler leaves the control permanently enabled. Otherwise the base state is
		/// copied now and then kept in step through EnabledChanged, which Dispose unsubscribes.
		/// </summary>
		protected virtual void SetDisablerProperties(IDisablerProperties disablerProperties) {
			pDisablerProperties = disablerProperties;
			if (disablerProperties == null) {
				base.Enabled = true;
			} else {
				base.Enabled = disablerProperties.Enabled;
				disablerProperties.EnabledChanged += props_EnabledChanged;
			}
		}
		/// <summary>
		/// Only subscribed while pDisablerProperties is non-null, so no null check is needed here.
		/// </summary>
		private void props_EnabledChanged() {
			base.Enabled = pDisablerProperties.Enabled;
		}
		/// <summary>
		/// Unhooks before base disposal so the disabler no longer holds a reference to this control
		/// or calls back into it.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (pDisablerProperties != null) {
				pDisablerProperties.EnabledChanged -= props_EnabledChanged;
				pDisablerProperties = null;
			}
			base.Dispose(disposing);
		}
		[Obsolete("Use CommandProperties to enable/disable an IControl")]
		new public bool Enabled {
			get { return base.Enabled; }
			set { }
		}
		protected bool BaseIsEnabled {
			get {
				return base.Enabled;
			}
		}
		#endregion
		#region Style Support
		public virtual string StyleFacet { [return: Invariant] get { return "Control"; } }
		/// <summary>
		/// Defaults to the control's own Style; overrides can fall back to a containing widget's
		/// style, as CalculateNetStyle does.
		/// </summary>
		public virtual IStyle NetStyle {
			get {
				return Style;
			}
		}
		public IStyle Style {
			get { return pStyle; }
			// Every assignment, even the same value, re-applies the style through
			// OnNetStyleChanged.
			set {
				pStyle = value;
				OnNetStyleChanged(NetStyle);
			}
		}
		/// <summary>
		/// A null effective style leaves the current colours, border and font untouched.
		/// </summary>
		protected virtual void OnNetStyleChanged(IStyle netStyle) {
			if (netStyle == null)
				return;
			HonourStyle(netStyle.Facets[StyleFacet]);
		}
		// Sets our style on the underlying control.
		protected virtual void HonourStyle(IFacet netFacet) {
			// NormalBackColor keeps the styled background so subclasses can restore it after
			// temporarily changing BackColor.
			BackColor = NormalBackColor = (Color)netFacet.Properties["Background"];
			BorderStyle = (BorderStyle)netFacet.Properties["Border"];
			// A null font style name skips the font and text colour, keeping whatever is currently
			// set.
			var t = WhichFontStyle;
			if (t != null) {
				Font = GetStyleFont(netFacet, t);
				// The colour key is built from the font style name, for example "Label.Color".
				ForeColor = (Color)netFacet.Properties[t + ".Color"];
			}
		}
		protected virtual string WhichFontStyle {
			[return: Invariant]
			get {
				return "Label";
			}
		}
		/// <summary>
		/// With no style, the out values fall back to an empty colour and a 3D border, and applyTo
		/// is not changed at all.
		/// </summary>
		public static void HonourControlStyle(System.Windows.Forms.Control applyTo, IStyle style, [Invariant] string controlFacetPath, [Invariant] string whichTextFacet, out Color backColor, out BorderStyle borderStyle) {
			if (style == null) {
				backColor = Color.Empty;
				borderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
				return;
			}
			// Keys are the path plus a dot plus the property, for example "Edit" gives
			// "Edit.Background".
			pIndex root = new pIndex(controlFacetPath);
			backColor = applyTo.BackColor = (Color)style.Properties[root + "Background"];
			borderStyle = (BorderStyle)style.Properties[root + "Border"];
			HonourControlStyleFont(applyTo, style, root + whichTextFacet);
		}
		public static void HonourControlStyleFont(System.Windows.Forms.Control applyTo, IStyle style, [Invariant] string fontFacetPath) {
			if (style == null)
				return;
			pIndex root = new pIndex(fontFacetPath);
			FontStyle f = FontStyle.Regular;
			// Bold and Italic are combined, so both being set gives Bold | Italic.
			if ((bool)style.Properties[root + "Bold"])
				f |= FontStyle.Bold;
			if ((bool)style.Properties[root + "Italic"])
				f |= FontStyle.Italic;
			applyTo.Font = new Font((string)style.Properties[root + "FontName"], (float)style.Properties[root + "Size"], f);
		}
		/// <summary>
		/// Same key layout as HonourControlStyleFont, but reads from a facet and returns the font
		/// rather than applying it.
		/// </summary>
		public static Font GetStyleFont(IFacet style, [Invariant] string fontFacetPath) {
			if (style == null)
				return null;
			pIndex root = new pIndex(fontFacetPath);
			FontStyle f = FontStyle.Regular;
			if ((bool)style.Properties[root + "Bold"])
				f |= FontStyle.Bold;
			if ((bool)style.Properties[root + "Italic"])
				f |= FontStyle.Italic;
			return new Font((string)style.Properties[root + "FontName"], (float)style.Properties[root + "Size"], f);
		}
		/// <summary>
		/// Helper that builds dotted property keys: new pIndex("A") + "B" yields "A.B".
		/// </summary>
		private partial class pIndex {
			public pIndex([Invariant] string root) {
				this.root = root + ".";
			}
			static public string operator +(pIndex r, [Invariant] string pName) {
				return r.root + pName;
			}
			private string root;
		}
		// Gets the Style from the widget (if set, otherwise containing widgets)
		public static IStyle CalculateNetStyle(ITopLevelControl ctrl) {
			if (ctrl.Style != null)
				return ctrl.Style;

			if (ctrl is IContainable == false)
				return null;
			ctrl = (ctrl as IContainable).Parent as ITopLevelControl;
			if (ctrl == null)
				return null;

			return ctrl.NetStyle;
		}
		#endregion
		#region Arrangeable Support
		/// <summary>
		/// This is the widget's Arrangeable attribute which holds information for the layout algorithms concerning the markets the widget
		/// occupies and how much space it is willing to consume.
		/// In general, all controls will inherit the base Control method below, which returns the Arrangeable cached in the subclass.
		///	Each subclass must make sure that its own constructor sets a proper Arrangeable attribute.
		/// </summary>
		abstract protected Arrangeable CreateArranger();
		/// <summary>
		/// Built lazily on first use, so CreateArranger runs after the subclass constructor has
		/// finished.
		/// </summary>
		public Arrangeable Arranger {
			get {
				if (pArranger == null)
					pArranger = CreateArranger();
				return pArranger;
			}
		}
		#endregion
		public UIForm ContainingForm {
			get { return (UIForm)FindForm(); }
		}
		protected override System.Drawing.Size DefaultSize {
			get {
				return new System.Drawing.Size(200, 200);
			}
		}
		#region Border support
		private const int WS_EX_CLIENTEDGE = 0x00000200;
		private const int WS_BORDER = 0x00800000;
		public System.Windows.Forms.BorderStyle BorderStyle {
			get {
				return pBorderStyle;
			}
			// Only a real change recreates the window styles and invalidates the layout data,
			// because the border changes the client area.
			set {
				if (value != pBorderStyle) {
					pBorderStyle = value;
					UpdateStyles();
					this.Arranger.InvalidateArrangerInformation();
				}
			}
		}
		/// <summary>
		/// Both border bits are cleared first so that only the one chosen by BorderStyle is left
		/// set.
		/// </summary>
		protected override System.Windows.Forms.CreateParams CreateParams {
			get {
				System.Windows.Forms.CreateParams cp = base.CreateParams;
				cp.ExStyle &= ~WS_EX_CLIENTEDGE;
				cp.Style &= ~WS_BORDER;
				switch (BorderStyle) {
				case System.Windows.Forms.BorderStyle.Fixed3D:
					cp.ExStyle |= WS_EX_CLIENTEDGE;
					break;
				case System.Windows.Forms.BorderStyle.FixedSingle:
					cp.Style |= WS_BORDER;
					break;
				case System.Windows.Forms.BorderStyle.None:
					break;
				}
				return cp;
			}
		}
		#endregion
		#region Caption and Text handling
		/// <summary>
		/// Return the extents the given string would occupy on the given control in the current device context.
		/// </summary>
		/// <param name="c"></param>
		/// <param name="text"></param>
		/// <returns></returns>
		private static StringFormat pMeasuringFormat = null;
		/// <summary>
		/// Sizes are rounded up with Size.Ceiling, for example 12.2 by 8.6 becomes 13 by 9.
		/// </summary>
		public static Size CaptionSize(System.Windows.Forms.Control c) {
			return CaptionSize(c, c.Text);
		}
		public static Size CaptionSize(System.Windows.Forms.Control c, string text) {
			return CaptionSize(c, text, c.Font);
		}
		public static Size CaptionSize(System.Windows.Forms.Control c, string text, Font f) {
			using (Graphics g = CreateGraphicsForMetrics(c)) {
				// A zero layout size means no wrapping. With HotkeyPrefix.Show, an "&" is measured
				// as an underline rather than as a visible character.
				return Size.Ceiling(g.MeasureString(text, f, new SizeF(0, 0), MeasuringFormat));
			}
		}
		/// <summary>
		/// Built once and shared by all callers. Creation is not locked, so it relies on being used
		/// from the UI thread.
		/// </summary>
		static private StringFormat MeasuringFormat {
			get {
				if (pMeasuringFormat == null) {
					pMeasuringFormat = new StringFormat(StringFormat.GenericDefault);
					pMeasuringFormat.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.Show;
				}
				return pMeasuringFormat;
			}
		}
		/// <summary>
		/// Takes the graphics from the outermost parent; the caller owns it and must dispose it.
		/// </summary>
		public static Graphics CreateGraphicsForMetrics(System.Windows.Forms.Control c) {
			for (System.Windows.Forms.Control w; (w = c.Parent) != null;)
				c = w;
			return c.CreateGraphics();
		}
		/// <summary>
		/// Return the extents the caption of the current form would occupy.
		/// </summary>
		[Obsolete("FormCaptionSize needs to be written", true)]
		public static Size FormCaptionSize(System.Windows.Forms.Form f) {
			throw new NotImplementedException(GeneralKeyBuilder.I("Dalsavik.Libraries.XAF.UI.MSWindows.Control.FormCaptionSize needs to be written"));
		}
		#endregion
		#region Toolbar tip handling
		public static bool ShowMenuTip(ITopLevelControl menuOwner, Key tip, Point screenPoint) {
			if ((menuOwner is System.Windows.Forms.Control c) == false)
				return false;
			// False when the owner is not a WinForms control, its top-level control is not our
			// Form, or the Form declines the tip.
			return ((c.TopLevelControl as Form)?.ShowMenuTip(tip, screenPoint)) == true;
		}
		#endregion
		#region Icon support
		static private HybridDictionary ImageCache {
			get {
				if (pImageCache == null)
					pImageCache = new HybridDictionary();
				return pImageCache;
			}
		}
		[System.Runtime.InteropServices.DllImport("gdiplus.dll", ExactSpelling = true, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern int GdipCreateBitmapFromResource(System.Runtime.InteropServices.HandleRef hresource, int systemResourceID, out IntPtr bitmap);
		[System.Runtime.InteropServices.DllImport("gdiplus.dll", ExactSpelling = true, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern int GdipCreateHBITMAPFromBitmap(System.Runtime.InteropServices.HandleRef nativeBitmap, out IntPtr hbitmap, int argbBackground);
		static HybridDictionary pImageCache;
		public enum TrimStyle {
			None,			// Do nothing
			Transparency,	// Make the assumed background (Control) color of the image transparent
			Trim,			// Remove blank areas around image (where blank is Control color) and then apply Transparency
		}
		// Locate the specified system-provided bitmap and create a System.Drawing.Bitmap that covers the whole bitmap.
		public static Bitmap GetSystemBitmap(int bitmapIdentifier, TrimStyle trimStyle) {
			return GetSystemBitmap(bitmapIdentifier, trimStyle, 1, 1, 0, 0);
		}
		//
		// Identify a portion of a system bitmap by slicing it into nColumns by nRows and identifying the piece referred to by row and col number (first piece is 0,0)
		public static Bitmap GetSystemBitmap(int bitmapIdentifier, TrimStyle trimStyle, int nColumns, int nRows, int colNum, int rowNum) {
			GetSystemBitmapArgumentKey thisRequest = new GetSystemBitmapArgumentKey(bitmapIdentifier, trimStyle, nColumns, nRows, colNum, rowNum);
			// HybridDictionary has no generic key type, so the struct key is boxed and compared by
			// field-wise value equality.
			if (ImageCache[thisRequest] is Bitmap cachedImage)
				return cachedImage;
			Bitmap newImage = GetSystemBitmapForCache(bitmapIdentifier, trimStyle, nColumns, nRows, colNum, rowNum);
			ImageCache[thisRequest] = newImage;
			return newImage;
		}
		// Structure we will use as key for our ImageCache request lists.
		private partial struct GetSystemBitmapArgumentKey {
			public GetSystemBitmapArgumentKey(int bitmapIdentifier, TrimStyle trimStyle, int nColumns, int nRows, int colNum, int rowNum) {
				this.BitmapIdentifier = bitmapIdentifier;
				this.TrimStyle = trimStyle;
				this.NColumns = nColumns;
				this.NRows = nRows;
				this.ColumnNum = colNum;
				this.RowNum = rowNum;
			}
			public int BitmapIdentifier;
			public TrimStyle TrimStyle;
			public int NColumns;
			public int NRows;
			public int ColumnNum;
			public int RowNum;
		}
		// Return the lowest-level system bitmap, as a bitmap that contains the trim treatments asked for.
		static private Bitmap GetSystemBitmapForCache(int bitmapIdentifier, TrimStyle trimStyle, int nColumns, int nRows, int colNum, int rowNum) {
			// Manage calls that do something more specific than needed to get what we went for.
			if (trimStyle != TrimStyle.None) {
				// These modify the image we get back and save in cache so we don't do the costly operations too often.
				Bitmap image = GetSystemBitmap(bitmapIdentifier, TrimStyle.None, nColumns, nRows, colNum, rowNum);
				// The untrimmed image comes from the cache, so each case works on a copy of it and
				// leaves the cached instance as it is.
				switch (trimStyle) {
				case TrimStyle.Transparency:
					// Use the assumed background color to make transparency
					image = (Bitmap)image.Clone();
					image.MakeTransparent(AssumedBackgroundColor);
					break;
				case TrimStyle.Trim:	// Trim background-colored edges (we assume always opaque images)
					int y = image.Height;
					int top;
					// First run up from the bottom till we find the Y coordinate of the last row that isn't all background color.
					while (--y >= 0) {
						int pix = image.Width;
						while (--pix >= 0) {
							Color pixCol = image.GetPixel(pix, y);
							if (pixCol.ToArgb() != AssumedBackgroundColorArgb)
								break;
						}
						if (pix >= 0)
							break;
					}
					int bottom = y;
					// Now run down from the top until we find the first row that isn't all background color.
					y = 0;
					while (y < bottom) {
						int pix = image.Width;
						while (--pix >= 0) {
							Color pixCol = image.GetPixel(pix, y);
							if (pixCol.ToArgb() != AssumedBackgroundColorArgb)
								break;
						}
						if (pix >= 0)
							break;
						y++;
					}
					top = y;
					// bottom becomes exclusive, so for content on rows 3..7 the height is 8 - 3 =
					// 5.
					bottom = bottom + 1;
					// Now run left from the right edge till we find the X coordinate of the last column that isn't the background color.
					int right = image.Width;
					while (--right >= 0) {
						y = bottom;
						while (--y >= top) {
							Color pixCol = image.GetPixel(right, y);
							if (pixCol.ToArgb() != AssumedBackgroundColorArgb)
								break;
						}
						if (y >= top)
							break;
					}
					// Now run right from the left edge till we find the X coordinate of the first column that isn't the background color.
					int left = 0;
					while (left < right) {
						y = bottom;
						while (--y >= top) {
							Color pixCol = image.GetPixel(left, y);
							if (pixCol.ToArgb() != AssumedBackgroundColorArgb)
								break;
						}
						if (y >= top)
							break;
						left++;
					}
					right = right + 1;
					// Clone makes a new bitmap here, so the cached untrimmed image is not modified
					// by this branch.
					image = image.Clone(new Rectangle(left, top, right - left, bottom - top), image.PixelFormat);
					// Set transparency value (can only do this after the manual trim above)
					image.MakeTransparent(AssumedBackgroundColor);
					break;
				}
				return image;
			}
			// Manage callers that want to divide up the image before getting it.
			if (nColumns != 1 || nRows != 1 || colNum != 0 || rowNum != 0) {
				// Need a uncut image to actually take apart.
				var wholeImage = Control.GetSystemBitmap(bitmapIdentifier, TrimStyle.None);
				// Partition it the same way we were asked to fix the specific image we are asked to return.
				var eachImageWidth = wholeImage.Width / nColumns;
				var eachImageHeight = wholeImage.Height / nRows;
				return wholeImage.Clone(new Rectangle(colNum * eachImageWidth, rowNum * eachImageHeight, eachImageWidth, eachImageHeight), wholeImage.PixelFormat);
			}

			// Now the hard part - get a specified image and build an in-memory bitmap from it as requested.
			// Locate the image in the system and return an HBITMAP for it. This is the only way I found to implement the raison d'etre for this code.
			int status = GdipCreateBitmapFromResource(new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero), bitmapIdentifier, out IntPtr nativeBitmap);
			// Where the system has no such resource (Mono's GDI+), the check box strip is drawn by WinForms itself.
			if (status != 0 && bitmapIdentifier == OBM_CHECKBOXES)
				return DrawnCheckBoxes();
			// A non-zero GDI+ status is reported only as its number in the exception message.
			if (status != 0)
				throw new System.Exception(status.ToString());
			IntPtr hbitmap = IntPtr.Zero;
			// Go from native image structure to a Handle to it.
			status = GdipCreateHBITMAPFromBitmap(new System.Runtime.InteropServices.HandleRef(null, nativeBitmap), out hbitmap, 0 /*Zero color is our actual "background", make sure background from the other functions doesn't change this*/);
			if (status != 0)
				throw new System.Exception(status.ToString());
			// Convert the handle to a bitmap
			return System.Drawing.Image.FromHbitmap(hbitmap);
		}
		private const int OBM_CHECKBOXES = 32759;
		/// <summary>
		/// The system's check box strip: 4 by 3 cells of 13 pixels, the unchecked, checked and pushed states of the check box
		/// in row 0, of the radio button in row 1 and of the three-state box in row 2, on the assumed background.
		/// </summary>
		private static Bitmap DrawnCheckBoxes() {
			const int cell = 13;
			var strip = new Bitmap(4 * cell, 3 * cell);
			using (Graphics g = Graphics.FromImage(strip)) {
				g.Clear(AssumedBackgroundColor);
				ButtonState[] states = { ButtonState.Normal, ButtonState.Checked, ButtonState.Pushed, ButtonState.Pushed | ButtonState.Checked };
				for (int i = 0; i < states.Length; i++) {
					ControlPaint.DrawCheckBox(g, i * cell, 0, cell, cell, states[i]);
					ControlPaint.DrawRadioButton(g, i * cell, cell, cell, cell, states[i]);
					ControlPaint.DrawMixedCheckBox(g, i * cell, 2 * cell, cell, cell, states[i]);
				}
			}
			return strip;
		}
		#endregion
		/// <summary>
		/// Depth-first, in collection order; returns the first control whose ValueStatus is
		/// non-null, or null when all of them pass.
		/// </summary>
		public static IInputControl ValidateAllControls(System.Windows.Forms.Control current) {
			// Recursively walk the child controls until we find an IInputControl that is unhappy with what we ask it
			foreach (System.Windows.Forms.Control c in current.Controls) {
				if (c is IInputControl validator && validator.ValueStatus != null)
					return validator;
				IInputControl result = ValidateAllControls(c);
				if (result != null)
					return result;
			}
			return null;
		}
		#region Debugging support
		private static string ControlDebuggingIdentifier(System.Windows.Forms.Control c) {
			StringBuilder sb = new StringBuilder();
			sb.Append(StrippedTypename(c.GetType()));
			if (!string.IsNullOrEmpty(c.Name)) {
				sb.Append(GeneralKeyBuilder.I(": "));
				sb.Append(c.Name);
			}
			if (!string.IsNullOrEmpty(c.Text)) {
				sb.Append(GeneralKeyBuilder.I("'"));
				if (c.Text.Length > 10) {
					sb.Append(c.Text.Substring(0, 10));
					sb.Append(GeneralKeyBuilder.I("…"));
				} else
					sb.Append(c.Text);
				sb.Append(GeneralKeyBuilder.I("'"));
			}
			if (!(c is IArrangeableProvider))
				sb.Append(GeneralKeyBuilder.I("[NA]"));
			return sb.ToString();
		}
		[System.Diagnostics.Conditional("DEBUG")]
		public static void DumpWindow(System.Windows.Forms.Control c) {
			StringBuilder sb = new StringBuilder();
			sb.Append(ControlDebuggingIdentifier(c));
			sb.Append(GeneralKeyBuilder.I("["));
			sb.Append(c.Width);
			sb.Append(GeneralKeyBuilder.I("×"));
			sb.Append(c.Height);
			sb.Append(GeneralKeyBuilder.I("]@["));
			sb.Append(c.Left);
			sb.Append(GeneralKeyBuilder.I(", "));
			sb.Append(c.Top);
			sb.Append(GeneralKeyBuilder.I("]"));
			if (c.TabStop) {
				sb.Append(GeneralKeyBuilder.I(", TabStop["));
				sb.Append(c.TabIndex.ToString());
				sb.Append(GeneralKeyBuilder.I("]"));
			}
			switch (c.Dock) {
			case DockStyle.Bottom:
				sb.Append(GeneralKeyBuilder.I(", DockBottom"));
				break;
			case DockStyle.Top:
				sb.Append(GeneralKeyBuilder.I(", DockTop"));
				break;
			case DockStyle.Left:
				sb.Append(GeneralKeyBuilder.I(", DockLeft"));
				break;
			case DockStyle.Right:
				sb.Append(GeneralKeyBuilder.I(", DockRight"));
				break;
			case DockStyle.Fill:
				sb.Append(GeneralKeyBuilder.I(", DockFill"));
				break;
			case DockStyle.None:
				break;
			}
			if (c.Anchor != (AnchorStyles.Top | AnchorStyles.Left)) {
				sb.Append(GeneralKeyBuilder.I(", Anchor("));
				if ((c.Anchor & AnchorStyles.Bottom) != 0)
					sb.Append(GeneralKeyBuilder.I(" Bottom"));
				if ((c.Anchor & AnchorStyles.Top) != 0)
					sb.Append(GeneralKeyBuilder.I(" Top"));
				if ((c.Anchor & AnchorStyles.Left) != 0)
					sb.Append(GeneralKeyBuilder.I(" Left"));
				if ((c.Anchor & AnchorStyles.Right) != 0)
					sb.Append(GeneralKeyBuilder.I(" Right"));
				sb.Append(GeneralKeyBuilder.I(" )"));
			}
			if (c is IArrangeableProvider provider) {
				Arrangeable arranger = provider.Arranger;
				if (arranger == null)
					sb.Append(GeneralKeyBuilder.I(", null arranger"));
				else if (arranger is ArrangingContainer container) {
					sb.Append(GeneralKeyBuilder.I(", Arr: "));
					sb.Append(StrippedTypename(arranger.GetType()));
					sb.Append(GeneralKeyBuilder.I("["));
					sb.Append(StrippedTypename(container.Engine.GetType()));
					sb.Append(GeneralKeyBuilder.I("]"));
				} else {
					sb.Append(GeneralKeyBuilder.I(", Arr: "));
					sb.Append(StrippedTypename(arranger.GetType()));
				}
			}
			sb.Append(GeneralKeyBuilder.I(", BG:"));
			sb.Append(c.BackColor.ToString());
			if (!c.IsHandleCreated)
				sb.Append(GeneralKeyBuilder.I(", NO HANDLE ***"));
			if (c is TextBoxBase textBox && textBox.ReadOnly)
				sb.Append(GeneralKeyBuilder.I(", RO TxBox"));
			System.Diagnostics.Debug.WriteLine(sb.ToString());
			System.Diagnostics.Debug.Indent();
			foreach (System.Windows.Forms.Control child in c.Controls)
				DumpWindow(child);
			System.Diagnostics.Debug.Unindent();
		}
		private static string StrippedTypename(Type ty) {
			string name = ty.Name;
			int lastDot = name.LastIndexOf(GeneralKeyBuilder.I("."));
			if (lastDot < 0)
				return name;
			// The returned substring keeps the leading dot.
			return name.Substring(lastDot);
		}
		#endregion
	}
}
