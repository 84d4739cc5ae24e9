/*
 * Provides the base Windows Forms control for this UI layer, plus static helpers. The helpers turn
 * style facets into back colour, border and font, measure caption text, fetch and cache system
 * bitmaps, find the first input control reporting a value status, and describe a control tree for
 * debugging. Setting Style calls OnNetStyleChanged, which looks up the facet named by StyleFacet
 * and applies it through HonourStyle. ChildControl resolves NetStyle from its own Style or from
 * its parent's NetStyle, and re-resolves when it is reparented or notified; ContainerChildControl
 * passes those notifications down to its children. Enabled state is driven by an
 * IDisablerProperties object rather than by the Enabled setter.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.XAF.UI.Arranger;
using Dalsavik.Libraries.Style;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.XAF.UI.MSWindows {
	[DesignerCategory("Code")]
    public abstract partial class Control : System.Windows.Forms.Control, ITopLevelControl, IStyledObject, IArrangeableProvider {

        /// <summary>
        /// Set the back color and border style of applyTo from the controlFacetPath facet values of style
        /// Set the font using the values in the whichTextFacet facet of controlFacetPath.
        /// If style is null, the color is set to empty and the style is set to fixed 3D border.
        /// </summary>
        /// <param name="applyTo"></param>
        /// <param name="style"></param>
        /// <param name="controlFacetPath"></param>
        /// <param name="whichTextFacet"></param>
        /// <param name="backColor"></param>
        /// <param name="borderStyle"></param>
        public static void HonourControlStyle(System.Windows.Forms.Control applyTo, IStyle style, [Invariant] string controlFacetPath, [Invariant] string whichTextFacet, out System.Drawing.Color backColor, out BorderStyle borderStyle) {
			// With no style, the outputs fall back to an empty colour and a 3D border, and applyTo
			// itself is left unchanged.
			if (style == null) {
				backColor = Color.Empty;
				borderStyle = BorderStyle.Fixed3D;
			}
			else {
				// pIndex turns a path such as "Edit" into keys such as "Edit.Background" and
				// "Edit.Border" by adding a period and then the property name.
				pIndex index = new pIndex(controlFacetPath);

				// The values are unboxed directly, so the style must store a Color here, a
				// BorderStyle, bools and a float under these keys, or the casts throw.
				backColor = applyTo.BackColor = (System.Drawing.Color)style.Properties[index + "Background"];
				borderStyle = (BorderStyle)style.Properties[index + "Border"];
				// The text facet name is appended to the control path, so controlFacetPath "Edit"
				// with whichTextFacet "Label" reads font keys that begin with "Edit.Label.".
				HonourControlStyleFont(applyTo, style, index + whichTextFacet);
			}
		}
		/// <summary>
		/// Set the font of applyTo using the facet values of fontFacetPath
		/// </summary>
		/// <param name="applyTo"></param>
		/// <param name="style"></param>
		/// <param name="fontFacetPath"></param>
		public static void HonourControlStyleFont(System.Windows.Forms.Control applyTo, IStyle style, [Invariant] string fontFacetPath) {
			if (style != null) {
				pIndex index = new pIndex(fontFacetPath);
				// Bold and Italic are OR-ed onto Regular, so both set to true gives Bold | Italic.
				FontStyle s = FontStyle.Regular;
				if ((bool)style.Properties[index + "Bold"])
					s |= FontStyle.Bold;
				if ((bool)style.Properties[index + "Italic"])
					s |= FontStyle.Italic;
				// A new Font is built on every call and assigned to applyTo.
				applyTo.Font = new System.Drawing.Font((string)style.Properties[index + "FontName"], (float)style.Properties[index + "Size"], s);
			}
		}
        /// <summary>
        /// Uses the same key scheme as HonourControlStyleFont, but reads from any IFacet and
        /// returns the font instead of assigning it. A null facet yields null.
        /// </summary>
        public static Font GetStyleFont(IFacet style, [Invariant] string fontFacetPath) {
            if (style == null)
                return null;
            pIndex index = new pIndex(fontFacetPath);
            FontStyle s = FontStyle.Regular;
            if ((bool)style.Properties[index + "Bold"])
                s |= FontStyle.Bold;
            if ((bool)style.Properties[index + "Italic"])
                s |= FontStyle.Italic;
            return new Font((string)style.Properties[index + "FontName"], (float)style.Properties[index + "Size"], s);
        }
        /// <summary>
		/// The styled object obtains its style from the style it is given if non-null otherwise it inherits the Net style of its container.
		/// </summary>
		/// <param name="ctrl"></param>
		/// <returns></returns>
		public static Dalsavik.Libraries.Style.IStyle CalculateNetStyle(ITopLevelControl ctrl) {
			// An explicit Style wins. Otherwise the parent's NetStyle is used, and a ChildControl
			// parent resolves its own in the same way, so the style is inherited up the container
			// chain until a control with its own Style is reached.
			if (ctrl.Style != null)
				return ctrl.Style;
			IContainable c = ctrl as IContainable;
			// A control that is not IContainable, or whose parent is not an ITopLevelControl,
			// inherits nothing and gets null.
			if (c == null)
				return null;
			ctrl = c.Parent as ITopLevelControl;
			return ctrl == null ? null : ctrl.NetStyle;
		}
		/// <summary>
		/// Calculate the size needed by the text to render with the current font
		/// </summary>
		/// <param name="c"></param>
		/// <returns></returns>
		public static System.Drawing.Size CaptionSize(System.Windows.Forms.Control c) {
			// Measures the control's own text in its own font by going through the two shorter
			// overloads.
			return CaptionSize(c, c.Text);
		}
		/// <summary>
		/// Calculate the size needed by the text to render with the current font
		/// </summary>
		/// <param name="c"></param>
		/// <param name="text"></param>
		/// <returns></returns>
		public static System.Drawing.Size CaptionSize(System.Windows.Forms.Control c, string text) {
			return CaptionSize(c, text, c.Font);
		}
		/// <summary>
		/// Calculate the size needed by the text to render with the current font
		/// </summary>
		/// <param name="c"></param>
		/// <param name="text"></param>
		/// <param name="f"></param>
		/// <returns></returns>
		public static System.Drawing.Size CaptionSize(System.Windows.Forms.Control c, string text, Font f) {
			// The Graphics is taken from the outermost ancestor and disposed as soon as the
			// measurement is done.
			using (System.Drawing.Graphics cg = CreateGraphicsForMetrics(c)) {
				// A zero layout size sets no wrapping limit, and Size.Ceiling rounds up, so a
				// measured 41.2 by 13.0 becomes 42 by 13.
				return Size.Ceiling(cg.MeasureString(text, f, new SizeF(0, 0), MeasuringFormat));
			}
		}
		/// <summary>
		/// The real "size" of a form is related to its text, frame style, whether the user can size it and whether it sizes itself, etc.
		/// </summary>
		/// <param name="f"></param>
		/// <returns></returns>
		[Obsolete("FormCaptionSize needs to be written", true)]
		public static Size FormCaptionSize(System.Windows.Forms.Form f) {
            // Obsolete with the error flag set, so any call to it fails to compile; the body only
            // throws.
            throw new NotImplementedException(GeneralKeyBuilder.I("Dalsavik.Libraries.XAF.UI.MSWindows.Control.FormCaptionSize needs to be written"));
		}

		/// <summary>
		/// This accerlerates the CaptionSize calculations because it creates this format once on requirement
		/// (we think).
		/// </summary>
		private static StringFormat MeasuringFormat {
			get {
				// Built on first use and then shared by every CaptionSize call. HotkeyPrefix.Show
				// treats an ampersand as a mnemonic marker rather than as visible text, so "&File"
				// is measured as "File".
				if (pMeasuringFormat == null) {
					pMeasuringFormat = new StringFormat(StringFormat.GenericDefault);
					pMeasuringFormat.HotkeyPrefix = HotkeyPrefix.Show;
				}
				return pMeasuringFormat;
			}
		}

		/// <summary>
		/// Explicit creation of a Graphics object uses Top-level Form as context (non-child controls give ugly result).
		/// </summary>
		/// <param name="c"></param>
		/// <returns></returns>
		public static System.Drawing.Graphics CreateGraphicsForMetrics(System.Windows.Forms.Control c) {
			System.Windows.Forms.Control parent;
			// A control with no parent is used as it is.
			while ((parent = c.Parent) != null)
				c = parent;
			return c.CreateGraphics();
		}

		/// <summary>
		/// Show a menu related tip
		/// </summary>
		/// <param name="menuOwner"></param>
		/// <param name="tip"></param>
		/// <returns></returns>
		public static bool ShowMenuTip(ITopLevelControl menuOwner, Dalsavik.Libraries.Translation.Key tip) {
            System.Windows.Forms.Control ctrl = menuOwner as System.Windows.Forms.Control;
			// Returns false when the owner is not a Windows Forms control or its top-level control
			// is not a Form. Otherwise the result is the form's own answer.
			if (ctrl == null)
				return false;
			Form form = ctrl.TopLevelControl as Form;
			return form != null && form.ShowMenuTip(tip);
		}

		private static System.Collections.Specialized.HybridDictionary ImageCache {
			get {
				// Created on first use. HybridDictionary starts small and switches to a hash table
				// as entries are added.
				if (pImageCache == null)
					pImageCache = new HybridDictionary();
				return pImageCache;
			}
		}
		private partial struct GetSystemBitmapArgumentKey {
            /// <summary>
            /// All six arguments together form the cache key, so the same resource trimmed
            /// differently, or cut into a different grid cell, is cached as a separate entry.
            /// </summary>
            public GetSystemBitmapArgumentKey(int bitmapIdentifier, TrimStyle trimStyle, int nColumns, int nRows, int colNum, int rowNum) {
				BitmapIdentifier = bitmapIdentifier;
				TrimStyle = trimStyle;
				NColumns = nColumns;
				NRows = nRows;
				ColumnNum = colNum;
				RowNum = rowNum;
			}
		}
		/// <summary>
		/// Get the requested bitmap
		/// </summary>
		/// <param name="bitmapIdentifier"></param>
		/// <param name="trimStyle"></param>
		/// <returns></returns>
		public static Bitmap GetSystemBitmap(int bitmapIdentifier, TrimStyle trimStyle) {
			// A 1×1 grid with cell 0,0 stands for the whole bitmap.
			return GetSystemBitmap(bitmapIdentifier, trimStyle, 1, 1, 0, 0);
		}
		/// <summary>
		/// Get the requested bitmap
		/// </summary>
		/// <param name="bitmapIdentifier"></param>
		/// <param name="trimStyle"></param>
		/// <param name="nColumns"></param>
		/// <param name="nRows"></param>
		/// <param name="colNum"></param>
		/// <param name="rowNum"></param>
		/// <returns></returns>
		public static Bitmap GetSystemBitmap(int bitmapIdentifier, TrimStyle trimStyle, int nColumns, int nRows, int colNum, int rowNum) {
			GetSystemBitmapArgumentKey key = new GetSystemBitmapArgumentKey(bitmapIdentifier, trimStyle, nColumns, nRows, colNum, rowNum);
			// On a miss the bitmap is built and stored. Callers get the cached instance itself, so
			// every caller with the same arguments receives the same Bitmap object.
			Bitmap res = (Bitmap)ImageCache[key];
			if (res == null)
				ImageCache[key] = res = GetSystemBitmapForCache(bitmapIdentifier, trimStyle, nColumns, nRows, colNum, rowNum);
			return res;
		}

        private static Bitmap GetSystemBitmapForCache(int bitmapIdentifier, TrimStyle trimStyle, int nColumns, int nRows, int colNum, int rowNum) {
			// Trimmed and transparent variants start from the untrimmed bitmap of the same cell,
			// which is fetched through the cache with TrimStyle.None.
			if (trimStyle != TrimStyle.None) {
				Bitmap bm = GetSystemBitmap(bitmapIdentifier, TrimStyle.None, nColumns, nRows, colNum, rowNum);
				switch (trimStyle) {
				case TrimStyle.Transparency:
					// Every pixel equal to AssumedBackgroundColor becomes transparent.
					bm.MakeTransparent(AssumedBackgroundColor);
					break;
				case TrimStyle.Trim: {
						// Scans rows from the bottom up, each row from right to left, for the
						// lowest row holding any pixel that differs from the background. That row
						// index ends in b.
						int y = bm.Height - 1;
						int x = bm.Width - 1;
						int l, r, t, b;
						while (y >= 0) {
							x = bm.Width - 1;
							while (x >= 0) {
								if (bm.GetPixel(x, y).ToArgb() != AssumedBackgroundColorArgb)
									break;
								--x;
							}
							if (x >= 0)
								break;
							--y;
						}
						b = y;
						// Then scans down from the top, stopping at b, to find the first content
						// row t.
						y = 0;
						while (y < b) {
							x = bm.Width - 1;
							while (x >= 0) {
								if (bm.GetPixel(x, y).ToArgb() != AssumedBackgroundColorArgb)
									break;
								--x;
							}
							if (x >= 0)
								break;
							++y;
						}
						t = y;
						// b becomes exclusive, so rows t through b-1 hold the content.
						++b;
						// Columns are scanned the same way, but only within rows t through b-1:
						// first from the right to find r, then from the left up to r to find l.
						x = bm.Width - 1;
						while (x >= 0) {
							y = b - 1;
							while (y >= t) {
								if (bm.GetPixel(x, y).ToArgb() != AssumedBackgroundColorArgb)
									break;
								--y;
							}
							if (y >= t)
								break;
							--x;
						}
						r = x;
						x = 0;
						while (x < r) {
							y = b - 1;
							while (y >= t) {
								if (bm.GetPixel(x, y).ToArgb() != AssumedBackgroundColorArgb)
									break;
								--y;
							}
							if (y >= t)
								break;
							++x;
						}
						l = x;
						++r;
						// For example, a 16×16 bitmap with content only in columns 3..12 and rows
						// 2..13 gives l=3, t=2, r=13 and b=14. A 10×12 region is cloned, and its
						// background is then made transparent.
						bm = bm.Clone(new Rectangle(l, t, r - l, b - t), bm.PixelFormat);
						bm.MakeTransparent(AssumedBackgroundColor);
						break;
					}
				}
				return bm;
			}
			// A grid cell is cut from the whole bitmap. Width and height are divided by the column
			// and row counts with integer division, so a 64×16 strip with 4 columns gives 16×16
			// cells, and column 2 starts at x=32.
			if (nColumns != 1 || nRows != 1 || colNum != 0 || rowNum != 0) {
				Bitmap bb = GetSystemBitmap(bitmapIdentifier, TrimStyle.None);
				int nWidth = bb.Width / nColumns;
				int nHeight = bb.Height / nRows;
				return bb.Clone(new System.Drawing.Rectangle(colNum * nWidth, rowNum * nHeight, nWidth, nHeight), bb.PixelFormat);
			}

			// Only the whole, untrimmed bitmap reaches this point. It is loaded by resource id
			// through GDI+, converted to an HBITMAP and wrapped as a managed Bitmap. A non-zero
			// GDI+ status is thrown, with the status number as the message.
			IntPtr commonControls = System.IntPtr.Zero;
			IntPtr bitmapInterfacePointer;
			int gdiplusStatus = GdipCreateBitmapFromResource(new System.Runtime.InteropServices.HandleRef(null, commonControls), bitmapIdentifier, out bitmapInterfacePointer);
			if (gdiplusStatus != 0)
				throw new Exception(gdiplusStatus.ToString());

			IntPtr hbitmap = IntPtr.Zero;
			gdiplusStatus = GdipCreateHBITMAPFromBitmap(new System.Runtime.InteropServices.HandleRef(null, bitmapInterfacePointer), out hbitmap, 0);
			if (gdiplusStatus != 0)
				throw new Exception(gdiplusStatus.ToString());
			return Image.FromHbitmap(hbitmap);
		}

		/// <summary>
		/// Apply Validation to all the controls in a container and return the IControl to focus if there is an error.
		/// </summary>
		/// <param name="current"></param>
		/// <returns></returns>
        public static IFocusControl ValidateAllControls(System.Windows.Forms.Control current) {
			// Searches depth first in collection order. The first IInputControl with a non-null
			// ValueStatus is returned before its own children are checked; for every other
			// control, its children are searched. Returns null when nothing reports a status.
			foreach (System.Windows.Forms.Control c in current.Controls) {
                IInputControl ae = c as IInputControl;
                if (ae != null && ae.ValueStatus != null) {
                    return ae;
				}
                IFocusControl f = ValidateAllControls(c);
				if (f != null)
					return f;
			}
			return null;
		}

		static Control() {
			pMeasuringFormat = null;
			AssumedBackgroundColor = SystemColors.Control;
			AssumedBackgroundColorArgb = SystemColors.Control.ToArgb();
		}

		/// <summary>
		/// Builds a short label from the stripped type name, ": Name" when a name is set, and the
		/// text in quotes cut to 10 characters plus an ellipsis. For example, "Customer address"
		/// becomes 'Customer a…'. Controls that do not provide an arranger are marked "[NA]".
		/// </summary>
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
				}
				else
					sb.Append(c.Text);
				sb.Append(GeneralKeyBuilder.I("'"));
			}
			if (!(c is IArrangeableProvider))
				sb.Append(GeneralKeyBuilder.I("[NA]"));
			return sb.ToString();
		}
		/// <summary>
		/// Calls to this method are compiled only where the DEBUG symbol is defined.
		/// </summary>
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
			// The anchor is listed only when it differs from the Windows Forms default of Top |
			// Left.
			if (c.Anchor != (AnchorStyles.Top | AnchorStyles.Left)) {
				sb.Append(GeneralKeyBuilder.I(", Anchor("));
				if ((c.Anchor & AnchorStyles.Bottom) != 0) {
					sb.Append(GeneralKeyBuilder.I(" Bottom"));
				}
				if ((c.Anchor & AnchorStyles.Top) != 0) {
					sb.Append(GeneralKeyBuilder.I(" Top"));
				}
				if ((c.Anchor & AnchorStyles.Left) != 0) {
					sb.Append(GeneralKeyBuilder.I(" Left"));
				}
				if ((c.Anchor & AnchorStyles.Right) != 0) {
					sb.Append(GeneralKeyBuilder.I(" Right"));
				}
				sb.Append(GeneralKeyBuilder.I(" )"));
			}
			// For arranging containers, the name of the engine type is added next to the arranger
			// type.
			if (c is IArrangeableProvider) {
				Arrangeable layout = ((IArrangeableProvider)c).Arranger;
				if (layout == null)
					sb.Append(GeneralKeyBuilder.I(", null arranger"));
				else if (layout is ArrangingContainer) {
					sb.Append(GeneralKeyBuilder.I(", Arr: "));
					sb.Append(StrippedTypename(layout.GetType()));
					sb.Append(GeneralKeyBuilder.I("["));
					sb.Append(StrippedTypename(((ArrangingContainer)layout).Engine.GetType()));
					sb.Append(GeneralKeyBuilder.I("]"));
				}
				else {
					sb.Append(GeneralKeyBuilder.I(", Arr: "));
					sb.Append(StrippedTypename(layout.GetType()));
				}
			}
			sb.Append(GeneralKeyBuilder.I(", BG:"));
			sb.Append(c.BackColor.ToString());
			if (!c.IsHandleCreated) {
				sb.Append(GeneralKeyBuilder.I(", NO HANDLE ***"));
			}
			if (c is TextBoxBase && ((TextBoxBase)c).ReadOnly) {
				sb.Append(GeneralKeyBuilder.I(", RO TxBox"));
			}
			// Recurses into every child so that the whole subtree is covered.
			foreach (System.Windows.Forms.Control sc in c.Controls) {
				DumpWindow(sc);
			}
		}
		private static string StrippedTypename(System.Type ty) {
			string s = ty.Name;
			int period = s.LastIndexOf(GeneralKeyBuilder.I("."));
			if (period < 0)
				return s;
			return s.Substring(period);
		}

		/// <summary>
		/// Controls that are not IFocusControl are made non-selectable, so they cannot receive
		/// focus.
		/// </summary>
		public Control(IDisablerProperties disablerProperties) {
			NormalBackColor = Color.Empty;
			// From construction on, the enabled state is copied from disablerProperties and
			// follows its changes.
			SetDisablerProperties(disablerProperties);
			if (!(this is IFocusControl))
				SetStyle(ControlStyles.Selectable, false);
		}
		protected override ControlCollection CreateControlsInstance() {
			// Container subclasses override this and return ArrangedControlCollection instead.
			return new EmptyControlCollection(this);
		}
		public IDisablerProperties DisablerProperties {
			get {
				return pDisablerProperties;
			}
		}
		protected virtual void SetDisablerProperties(IDisablerProperties disablerProperties) {
			pDisablerProperties = disablerProperties;
			// A null source leaves the control enabled. Otherwise the current value is copied, and
			// later changes arrive through EnabledChanged.
			if (disablerProperties == null) {
				base.Enabled = true;
				return;
			}
			base.Enabled = disablerProperties.Enabled;
			disablerProperties.EnabledChanged += new IEnabledChangedEvent(props_EnabledChanged);
		}
		private void props_EnabledChanged() {
			base.Enabled = pDisablerProperties.Enabled;
		}
		protected override void Dispose(bool disposing) {
			// Unsubscribing before disposal stops the source from holding a reference to this
			// control and from calling it after it is disposed.
			if (pDisablerProperties != null) {
				pDisablerProperties.EnabledChanged -= new IEnabledChangedEvent(props_EnabledChanged);
				pDisablerProperties = null;
			}
			base.Dispose(disposing);
		}
		[Obsolete("Use CommandProperties to enable/disable an IControl")]
		public new bool Enabled {
			get {
				return base.Enabled;
			}
			set {
			}
		}
		public virtual string StyleFacet {
			[return: Invariant]
			get {
				return "Control";
			}
		}
		/// <summary>
		/// A base control styles itself only from its own Style; ChildControl overrides this
		/// property to inherit from its parent.
		/// </summary>
		public virtual IStyle NetStyle {
			get {
				return Style;
			}
		}
		public IStyle Style {
			get {
				return pStyle;
			}
			set {
				// Every assignment triggers restyling with the resulting NetStyle, even when the
				// value has not changed.
				pStyle = value;
				OnNetStyleChanged(NetStyle);
			}
		}
		protected virtual void OnNetStyleChanged(IStyle netStyle) {
			// A null net style leaves the current colours, border and font as they are.
			if (netStyle == null)
				return;
			HonourStyle(netStyle.Facets[StyleFacet]);
		}
		protected virtual void HonourStyle(IFacet netFacet) {
			// The styled colour is also kept in NormalBackColor, separately from BackColor.
			BackColor = NormalBackColor = (Color)netFacet.Properties["Background"];
			BorderStyle = (BorderStyle)netFacet.Properties["Border"];
			// WhichFontStyle names the text sub-facet. With the default "Label", the font comes
			// from keys such as "Label.Bold" and "Label.FontName", and the colour from
			// "Label.Color". A null name skips both font and colour.
			string fontStyle = WhichFontStyle;
			if (fontStyle != null) {
				Font = GetStyleFont(netFacet, fontStyle);
				ForeColor = (Color)netFacet.Properties[fontStyle + GeneralKeyBuilder.I(".Color")];
			}
		}
		protected virtual string WhichFontStyle {
			[return: Invariant]
			get {
				return "Label";
			}
		}
		protected override Size DefaultSize {
			get {
				return new Size(200, 200);
			}
		}
		public Arrangeable Arranger {
			get {
				// Created on first use through the overridable CreateArranger, so a subclass
				// chooses the arranger type.
				if (pArranger == null)
					pArranger = CreateArranger();
				return pArranger;
			}
		}
		public BorderStyle BorderStyle {
			get {
				return pBorderStyle;
			}
			set {
				// Only a real change does anything. UpdateStyles reapplies the window styles from
				// CreateParams, and the arranger is told that its cached layout information is
				// stale.
				if (value != pBorderStyle) {
					pBorderStyle = value;
					UpdateStyles();
					Arranger.InvalidateArrangerInformation();
				}
			}
		}
		protected override CreateParams CreateParams {
			get {
				const int WS_EX_CLIENTEDGE = 0x00000200;
				const int WS_BORDER = 0x00800000;
				CreateParams cp = base.CreateParams;
				// Both border bits are cleared first, so the result depends only on BorderStyle.
				// Fixed3D adds the client-edge extended style, FixedSingle adds the plain border
				// style, and None adds neither.
				cp.ExStyle &= ~WS_EX_CLIENTEDGE;
				cp.Style &= ~WS_BORDER;
				switch (BorderStyle) {
				case BorderStyle.Fixed3D:
					cp.ExStyle |= WS_EX_CLIENTEDGE;
					break;
				case BorderStyle.FixedSingle:
					cp.Style |= WS_BORDER;
					break;
				case BorderStyle.None:
					break;
				}
				return cp;
			}
		}
		private partial class pIndex {
			public pIndex([Invariant] string root) {
				// The trailing period is added once here, so each + only has to append the
				// property name.
				this.root = root + GeneralKeyBuilder.I(".");
			}
			public static string operator +(pIndex r, [Invariant] string pName) {
				return r.root + pName;
			}
		}
	}
    public abstract partial class ChildControl : Control, MSWindows.IControl, ITopLevelControl, IStyledObject, IContainable, IArrangeableProvider {
		public ChildControl(IDisablerProperties disablerProperties) :
			base(disablerProperties) {
		}
        /// <summary>
        /// Called by a containing ContainerChildControl when the container's style changes.
        /// </summary>
        public void OnParentStyleChanged() {
			ResolveNetStyle();
		}
		protected override void OnParentChanged(EventArgs e) {
			base.OnParentChanged(e);
			ResolveNetStyle();
		}
		public override IStyle NetStyle {
			get {
				return pNetStyle;
			}
		}
		/// <summary>
		/// Restyling runs only when the resolved style is a different reference, so a repeated
		/// notification carrying the same style does nothing.
		/// </summary>
		private void ResolveNetStyle() {
			IStyle old = pNetStyle;
			pNetStyle = CalculateNetStyle(this);
			if (pNetStyle != old)
				OnNetStyleChanged(pNetStyle);
		}
		/// <summary>
		/// Hides Control.Parent with a direct cast, which throws if a non-null parent is not an
		/// IContainer.
		/// </summary>
		public new IContainer Parent {
			get {
				return (IContainer)base.Parent;
			}
		}
		public virtual void SetFocus() {
			Focus();
		}
	}
	public class ContainerChildControl : ChildControl, IContainer, IArrangeableProvider {
		public ContainerChildControl(IDisablerProperties disablerProperties)
			: base(disablerProperties) {
			// Containers do not take focus themselves unless a subclass turns Selectable back on;
			// SetFocus then forwards to FocusTarget.
			SetStyle(ControlStyles.Selectable, false);
		}
		protected override ControlCollection CreateControlsInstance() {
			return new ArrangedControlCollection(this);
		}
		/// <summary>
		/// Each child re-resolves through CalculateNetStyle, which reads this container's NetStyle,
		/// so the children pick up the new style before the container restyles itself.
		/// </summary>
		protected override void OnNetStyleChanged(IStyle netStyle) {
			foreach (System.Windows.Forms.Control c in Controls) {
				IControl ac = c as IControl;
				if (ac != null)
					ac.OnParentStyleChanged();
			}
			base.OnNetStyleChanged(netStyle);
		}
		public override void SetFocus() {
			if (this.GetStyle(ControlStyles.Selectable))
				base.SetFocus();
			else {
				IFocusControl f = FocusTarget;
				if (f != null)
					f.SetFocus();
			}
		}
		/// <summary>
		/// Returns the first IFocusControl among the direct children, in collection order, or null
		/// if there is none.
		/// </summary>
		protected virtual IFocusControl FocusTarget {
			get {
				foreach (System.Windows.Forms.Control c in Controls) {
					IFocusControl ic = c as IFocusControl;
					if (ic != null)
						return ic;
				}
				return null;
			}
		}
		protected override Arrangeable CreateArranger() {
			return new MSWindowsContainerHelper(this);
		}
		#region IContainer Members
        /// <summary>
        /// Children are visited from the highest index to the lowest, and the subtree of each
        /// container child is visited right after that child.
        /// </summary>
        public void VisitChildren<T>(VisitDelegate<T> visitor) where T:class {
			int i = Controls.Count;
			while (--i >= 0) {
				System.Windows.Forms.Control c = Controls[i];
				T p = c as T;
				if (p != null)
					visitor(p);
				IContainer k = c as IContainer;
				if (k != null)
					k.VisitChildren(visitor);
			}
		}
		#endregion
	}
}
