using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Security;
using System.Security.Permissions;

using Dalsavik.Libraries.MSWindows;
using static Dalsavik.Libraries.MSWindows.CommCtrl;
using static Dalsavik.Libraries.MSWindows.WinUser;
using Dalsavik.Libraries.XAF.UI.Arranger;
using Dalsavik.Libraries.Translation;
using Distance = Dalsavik.Libraries.Drawing.Distance;
using Position = Dalsavik.Libraries.Drawing.Position;

namespace Dalsavik.Libraries.XAF.UI.MSWindows {
	/// <summary>
	/// Represents the table-column header area at the top of a tablular view of data.
	/// </summary>
	/// <remarks>
	/// A Header has NO leading or trailing borders (it is expected to butt up against the display of the table data it describes).
	/// </remarks>
	internal partial class Header : ChildControl, IMessageFilter, UIHeader {
		protected List<Header.Column> Columns;
		protected List<Header.Column> HwndColumns;
		private readonly bool AutoArrangeColumns;
		private SortKey<IListSortColumn>[] pSortKey;
		private Header.Column CurrentSortGlyphColumn;
		private SortGlyphs sortGlyphs;
		private static CodeAccessPermission pUnmanagedCodePermission;
		private int trackingMouse = -1;
		// Notifications sent to the parent come back to us with this offset added to the message number
		private const int ReflectedMessageOffset = 0x2000;
		// The last keyboard message number (WM_UNICHAR)
		private const int LastKeyboardMessage = 0x0109;
		/// <summary>
		/// Constructs an empty Header based on the given availableDisabled information.
		/// </summary>
		/// <param name="disablerProperties"></param>
		public Header(IDisablerProperties disablerProperties, bool autoArrangeColumns = true) :
			base(disablerProperties) {
			this.Columns = new List<Header.Column>();
			this.HwndColumns = new List<Header.Column>();
			this.AutoArrangeColumns = autoArrangeColumns;
			SetStyle(ControlStyles.UserPaint, false);
		}
		protected override ControlCollection CreateControlsInstance() {
			return new EmptyControlCollection(this);
		}
		private Size pCellExtraSpace = Size.Empty;

		/// <summary>
		/// AddColumn constructs a column, adds it to the container, and returns the UIHeaderColumn referring to this column. It will have been given the initial width requested (in pixels).
		/// </summary>
		/// <param name="caption">The caption to be given to the column.</param>
		/// <param name="sortable">true if the column is to respond to user clicks as a control specifying sort order, false if clicking the column header is otherwise a no-op.</param>
		/// <returns>The UIHeaderColumn created for the column added.</returns>
		public UIHeaderColumn AddColumn(Translation.Key caption, bool sortable) {
			return new Header.Column(this, caption, sortable);
		}
		/// <summary>
		/// AddCreatedColumn completes the addition of a new column and is response to complete initialization of the underlying native control.
		/// All Header implementations that allow AddColumn to create Columns must implement this to add the Column to the implementation's view of "Children" and otherwise complete the
		/// addition of a new column to the HeaderContorl. Implementations of AddCreatedColumn that allow the caller to specify the Column to add will also need to implement this method
		/// (which will be the previous method for columns added by AddColumn).
		/// </summary>
		/// <param name="col"></param>
		protected virtual void AddCreatedColumn(Column col) {
			this.Columns.Add(col);
			if (this.AutoArrangeColumns) { //For auto-arranged columns (the usual), ensure the column knows how to arrange itself, and slot it into the AttachedArranger
				((ArrangingContainer)this.Arranger).Add((Arrangeable)col);
			}
		}

		protected override CreateParams CreateParams {
			get {
				CreateParams cp = base.CreateParams;
				// MFC Uses SysHeader32 and doesn't include Tab Stop as a style
				cp.ClassName = GeneralKeyBuilder.I("SysHeader32");
				cp.Style |= CommCtrl.HDS_BUTTONS;
				return cp;
			}
		}
		
		protected override void OnHandleCreated(EventArgs e) {
			base.OnHandleCreated(e);
			// Columns added before the handle existed are inserted now in model order, so each
			// finds its preceding column already placed.
			for (int i = 0; i < Columns.Count; i++) {
				if (Columns[i].Visible) {
					Columns[i].AddToHWnd();
				}
			}
			ResetSortGlyphs();
		}
		protected override void OnPaint(PaintEventArgs e) {
			base.OnPaint(e);
			// Without the native control (Mono) the captions are drawn here, side by side at the columns' widths, each aligned as its column.
			int x = 0;
			for (int i = 0; !NativeHeader && i < Columns.Count; x += Columns[i].Visible ? (int)Columns[i].Width : 0, i++)
				if (Columns[i].Visible)
					TextRenderer.DrawText(e.Graphics, Columns[i].Caption, Font, new Rectangle(x, 0, (int)Columns[i].Width, Height), ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis
						| (Columns[i].Alignment == HDITEM.Format.HDF_RIGHT ? TextFormatFlags.Right : Columns[i].Alignment == HDITEM.Format.HDF_CENTER ? TextFormatFlags.HorizontalCenter : TextFormatFlags.Left));
		}
		public UIHeaderColumn ColumnFromIndex(int index) {
			return this.Columns[index];
		}
		/// <summary>
		/// Create the Arranger to be attached to the visual view that is nominally owned by us as an IAttachable object.
		/// </summary>
		protected override Arrangeable CreateArranger() {
			if (this.AutoArrangeColumns) { //Create our standard Arranger, completed by a ContainerArrangerEngine's help after obtaining a ContainerArrangerHelper for us
				MSWindowsContainerHelper helper = new MSWindowsContainerHelper(this);
				//Arrange the columns horizontally as splitter panels and justify them vertically
				IOneDimensionalArrangerEngine first = new SplitterPanelOneDimensionalArranger(helper, true, false);
				IOneDimensionalArrangerEngine second = new JustifyingOneDimensionalArranger();
				((JustifyingOneDimensionalArranger)second).Justification = new VirtualArray<JustifyingOneDimensionalArranger.Justifications>(helper.ChildCount, default(JustifyingOneDimensionalArranger.Justifications), 0);
				helper.Engine = new IndependentDimensionArranger(helper, first, second);
				return helper;
			} else { //OR we can be told not to mess with the existing column arrangement and to provide our fixed, unarrangeable size as a standard basis to be assigned to arrangableHwnd's size
				return new HeaderArranger(this);
			}
		}

		/// <summary>
		/// Mono has no native SysHeader32 control (its messages fail): no column goes into it, and the cells get a fixed padding.
		/// </summary>
		private static readonly bool NativeHeader = Type.GetType("Mono.Runtime") == null;
		private Size CellExtraSpace {
			get {
				if (!NativeHeader)
					return new Size(15, 6);
				// Measured once through HDM_LAYOUT. wpos.cy is the height the control wants, and
				// the font height is subtracted to leave the vertical padding. A result whose
				// width and height are both 0 counts as empty and is measured again on the next
				// read.
				if (pCellExtraSpace.IsEmpty) {
					//Store structure returned from Win32
					WINDOWPOS wpos;
					//We don't do anything with rect; if we wanted to, we need to allocate unmanaged space to receive the output value and zero it out .
					RECT rect = new RECT();
					//rect.top|left = rect.bottom|right = 0 means use the defaults
					rect.top = 0;
					rect.left = 0;
					rect.bottom = 0;
					rect.right = 0;

					HDLAYOUT layout = new HDLAYOUT();
					try {
						// Request the size data; make space for output using unmanaged memory
						layout.prc = System.Runtime.InteropServices.Marshal.AllocHGlobal(System.Runtime.InteropServices.Marshal.SizeOf(typeof(RECT)));
						layout.pwpos = System.Runtime.InteropServices.Marshal.AllocHGlobal(System.Runtime.InteropServices.Marshal.SizeOf(typeof(WINDOWPOS)));
						// Store the input RECT
						System.Runtime.InteropServices.Marshal.StructureToPtr(rect, layout.prc, false);
						// The RECT and WINDOWPOS buffers must stay allocated until PtrToStructure
						// has copied the result; the finally block frees them only after that.
						CommCtrl.SendMessage(Handle, HDM_LAYOUT, IntPtr.Zero, ref layout);
						// Copy the output from the WINDOWPOS-structure-allocated memory into a structure we can use and are required to free with FreeHGlobal.
						wpos = (WINDOWPOS) System.Runtime.InteropServices.Marshal.PtrToStructure(layout.pwpos, typeof(WINDOWPOS));
					} finally {
						System.Runtime.InteropServices.Marshal.FreeHGlobal(layout.prc);
						System.Runtime.InteropServices.Marshal.FreeHGlobal(layout.pwpos);
					}
					// The above wpos.x, wpos.y and wpos.cx are useless to us as we don't have the x,y position or width available to us ourself; wpos.cy is what we use to measure the Control-approved height,
					// i.e., we consider the result:
					int dy = wpos.cy - Font.Height;
					//We set the standard increments to 15 and the number of pixels in dy
					this.pCellExtraSpace = new Size(15, dy);
				}
				return this.pCellExtraSpace;
			}
		}
		public override String StyleFacet { [return: Translation.Invariant] get { return "Header.Control"; } }
		/// <summary>
		/// Header notifications arrive here as reflected WM_NOTIFY, so they are handled without
		/// reaching the base window procedure.
		/// </summary>
		protected override void WndProc(ref Message m) {
			switch (m.Msg) {
			case WM_NOTIFY + ReflectedMessageOffset:
				this.WmNotify(ref m);
				return;
			case WM_LBUTTONDOWN:
				if (this.WmLButtonDown(ref m)) {
					return;
				}
				break;
			case WM_LBUTTONUP:
				if (this.WmLButtonUp(ref m)) {
					return;
				}
				break;
			case WM_MOUSEMOVE:
				if (this.WmMouseMove(ref m)) {
					return;
				}
				break;
			default:
				break;
			}
			base.WndProc(ref m);
		}
		protected virtual void WmNotify(ref Message m) {
			NMHEADER nm = (NMHEADER) m.GetLParam(typeof(NMHEADER));
			switch (unchecked((uint)nm.hdr.code)) {
			case unchecked((uint) HDN_ITEMCLICKA):
			case unchecked((uint) HDN_ITEMCLICKW):
				// nm.iItem is a position in the native control, so it indexes HwndColumns, not
				// Columns; hidden columns are absent there.
				this.OnItemClick(this.HwndColumns[nm.iItem]);
				break;
			default:
				break;
			}
		}
		public SortKey<IListSortColumn>[] SortKey {
			get {
				return this.pSortKey;
			}
			set {
				this.pSortKey = value;
				OnSortKeyChanged();
			}
		}
		public event ControlNotification SortKeyChanged;
		protected virtual void OnSortKeyChanged() {
			ClearSortGlyph();
			SetSortGlyph();
			if (SortKeyChanged != null) {
				SortKeyChanged();
			}
		}

		protected override void Dispose(bool disposing) {
			base.Dispose(disposing);
			ResetSortGlyphs();
		}
		private void ResetSortGlyphs() {
			// Order matters: the old glyph column is redrawn plainly before the bitmaps are
			// dropped and the glyph is set again.
			this.ClearSortGlyph();
			this.sortGlyphs = null;
			this.SetSortGlyph();
		}
		private void ClearSortGlyph() {
			// If we had a sortglyph, remove it
			if (this.CurrentSortGlyphColumn != null)
				this.UpdateColumn(this.CurrentSortGlyphColumn);
			this.CurrentSortGlyphColumn = null;
		}
		private void SetSortGlyph() {
			if (this.pSortKey == null || this.pSortKey.Length == 0)
				return;
			// Set the sort-glyph on the first sort column
			this.CurrentSortGlyphColumn = (Header.Column) this.pSortKey[0].Value;
			this.UpdateColumn(this.CurrentSortGlyphColumn);
		}

		private static bool SupportsSortGlyphs { get { return System.Windows.Forms.Application.RenderWithVisualStyles; } }

		private void InitSortGlyphs() {
			this.sortGlyphs = new SortGlyphs(this.ClientRectangle.Height - 4);
		}
		private IntPtr DownGlyphHBitmap {
			get {
				if (this.sortGlyphs == null)
					this.InitSortGlyphs();
				return this.sortGlyphs.DownGlyph;
			}
		}
		private IntPtr UpGlyphHBitmap {
			get {
				if (this.sortGlyphs == null)
					this.InitSortGlyphs();
				return this.sortGlyphs.UpGlyph;
			}
		}
		private void UpdateColumn(Header.Column c) {
			if (!this.IsHandleCreated)
				return;
			if (c.HwndIndex < 0)
				return;
			HDITEM item = new HDITEM();
			HDITEM.Mask mask = HDITEM.Mask.HDI_FORMAT;
			//We always need to do this part of the update, whether or not there are sort glyphs in the mix;
			HDITEM.Format format = c.Alignment | HDITEM.Format.HDF_STRING;
			// Only the primary sort column shows a glyph. Every other column is reset with just
			// its alignment and text flag.
			if (this.pSortKey != null && this.pSortKey.Length != 0 && c == (Header.Column) this.pSortKey[0].Value) {
				// Column is one where we have a sort-glyph
				if (SupportsSortGlyphs) {
					// XP controls have built-in (image-based) sorting glyphs
					format |= this.pSortKey[0].Descending ? HDITEM.Format.HDF_SORTDOWN : HDITEM.Format.HDF_SORTUP;
				} else {
					// On older controls the sort-glyph is drawn as a bitmap on the right of the column-header
					mask |= HDITEM.Mask.HDI_BITMAP;
					format |= HDITEM.Format.HDF_BITMAP | HDITEM.Format.HDF_BITMAP_ON_RIGHT;
					// The glyph bitmaps are built lazily at the current client height less 4.
					// ResetSortGlyphs drops them on resize so they are rebuilt at the new height.
					item.hbm = this.pSortKey[0].Descending ? this.DownGlyphHBitmap : this.UpGlyphHBitmap;
				}
			}
			else {
				// Column does not need a sortglyph
				if (SupportsSortGlyphs) {
					// With visual styles, the bitmap is cleared explicitly so a glyph left from
					// the non-styled path does not remain.
					mask |= HDITEM.Mask.HDI_BITMAP;
					item.hbm = IntPtr.Zero;
				}
				// otherwise no remnant of a previous sort glyph to remove
			}
			item.mask = (uint) mask;
			item.fmt = (int) format;
			CommCtrl.SendMessage(this.Handle, HDM_SETITEMA, new IntPtr(c.HwndIndex), ref item);
		}

		protected override void OnSizeChanged(System.EventArgs e) {
			base.OnSizeChanged(e);
			ResetSortGlyphs();
		}
		protected virtual void OnItemClick(Header.Column col) {
			if (!col.Sortable)
				return;
			if (this.pSortKey == null)
				this.SortKey = new[] { new SortKey<IListSortColumn>(col, false)}; //default ascending order with column clicked setting new primary sort key column
			else
			{ // We have a sort key, see if col is our primary sort key
				// Clicking the current primary column flips its direction in place. The same array
				// is kept, so OnSortKeyChanged is called directly instead of through the setter.
				if (this.pSortKey.Length != 0 && pSortKey[0].Value == col)
				{ // it is the primary sort key, so we just reverse the sense of the current primary
					this.pSortKey[0] = new SortKey<IListSortColumn>(col, !this.pSortKey[0].Descending);
					OnSortKeyChanged();
					return;
				}
				else
				{ // col WAS NOT the primary sort key. If it is found, we replace the primary sort column with col in the current sort order. Otherwise we make a new sort key with col as primary
					int count = this.pSortKey.Length;
					// The scan stops before index 0, so the primary is never matched here. An
					// empty key gives count -1 and falls through to add a new key.
					while (--count > 0 && this.pSortKey[count].Value != col)
						;	// find col that is NOT the primary sort key column
					if (count > 0)
					{ // We found col in the existing sort list, so we replace the sortkey with it as the primary
						bool e = this.pSortKey[count].Descending;
						// Rotates col to the front, keeping its direction. For example, [A, B, C]
						// with C clicked becomes [C, A, B].
						while (--count >= 0)
							pSortKey[count + 1] = pSortKey[count];
						pSortKey[0] = new SortKey<IListSortColumn>(col, e);
						OnSortKeyChanged();
						return;
					}
				}
				// Add a new primary sort column in addition to the existing ones
				SortKey<IListSortColumn>[] newSortKeys = new SortKey<IListSortColumn>[pSortKey.Length + 1];
				pSortKey.CopyTo(newSortKeys, 1);
				newSortKeys[0] = new SortKey<IListSortColumn>(col, false);
				this.SortKey = newSortKeys;
			}
		}

		#region Windows splitter handling
		public event StartTrackingEventHandler StartTracking;
		public event TrackingEventHandler Tracking;
		public event EndTrackingEventHandler EndTracking;

		protected virtual void OnStartTracking(StartTrackingEventArgs eventArgs) {
			if (this.StartTracking != null) {
				this.StartTracking(this, eventArgs);
			}
		}
		protected virtual void OnTracking(TrackingEventArgs eventArgs) {
			if (this.Tracking != null) {
				this.Tracking(this, eventArgs);
			}
		}
		protected virtual void OnEndTracking(EndTrackingEventArgs eventArgs) {
			if (this.EndTracking != null) {
				this.EndTracking(this, eventArgs);
			}
		}
		private static CodeAccessPermission UnmanagedCodePermission {
			get {
				if (pUnmanagedCodePermission == null) {
					pUnmanagedCodePermission = new SecurityPermission(SecurityPermissionFlag.UnmanagedCode);
				}
				return pUnmanagedCodePermission;
			}
		}

		private void ReviewCursor(Point pt) {
			// Set the cursor depending on whether it is over a splitbar or not
			if (this.TestSplitterHit(pt) >= 0) {
				this.Cursor = Cursors.VSplit;
			} else {
				this.Cursor = Cursors.Arrow;
			}
		}

		/// <summary>
		/// Returns the model Index (not the native position) of the column whose right divider is
		/// under pt. The last native column's divider gives -1, and no divider gives -2.
		/// </summary>
		private int TestSplitterHit(Point pt) {
			// Returns: -2 = no splitbar hit, -1 = hit on the divider of the last column, >=0 = index of a splitbar that was hit
			if (!NativeHeader)
				return -2;
			HDHITTESTINFO hdHitTestInfo = new HDHITTESTINFO();
			hdHitTestInfo.pt.x = pt.X;
			hdHitTestInfo.pt.y = pt.Y;
			CommCtrl.SendMessage(this.Handle, HDM_HITTEST, IntPtr.Zero, ref hdHitTestInfo);
			if (hdHitTestInfo.flags == HHT_ONDIVIDER) {
				//What's on the splitter is at iItem
				if (hdHitTestInfo.iItem < this.HwndColumns.Count - 1) {
					return this.HwndColumns[hdHitTestInfo.iItem].Index;
				} else {
					return -1;
				}
			}
			return -2;
		}

		private bool WmLButtonDown(ref Message msg) {
			// A press on any divider (-1 or above) returns true, which keeps the native control
			// from starting its own resize. A press on the last divider is swallowed without
			// tracking.
			if ((this.trackingMouse = this.TestSplitterHit(new Point((Int32) msg.LParam))) >= -1) {
				// Indicate splitter was hit
				if (this.trackingMouse >= 0) {
					// Was hit on a splitter
					this.OnStartTracking(new StartTrackingEventArgs(this.trackingMouse));
					//Application.AddMessageFilter lets us watch the keyboard for ESC while tracking
					//We set the permission of the UnmanagedCodePermission around these calls since Application.AddMessageFilter requires Unmanaged code permission
					UnmanagedCodePermission.Assert();
					try {
						System.Windows.Forms.Application.AddMessageFilter(this);
					} finally {
						CodeAccessPermission.RevertAssert();
					}
				}
				return true;
			}
			return false;
		}
		private bool WmMouseMove(ref Message msg) {
			if (this.trackingMouse >= 0) {
				// The button is down and weare tracking a splitter
				// Are we still tracking the mouse?
				if ((MouseButtons & MouseButtons.Left) != MouseButtons.Left) {
					this.SplitbarEnd(true);
					return false;
				}
				TrackingEventArgs te;
				// Only the low word of lParam is taken, without sign extension, so a position left
				// of the header reads as a large positive value.
				Int32 mousexpos = ((Int32) msg.LParam) & 0xFFFF;
				// 
				// calculate offset of mouse positon compared to header.
				//  
				Int32 x = 0;
				for (int curCol = this.trackingMouse; curCol >= 0; curCol--) {
					x += this.Columns[curCol].Visible ? (int) this.Columns[curCol].Width : 0;
				}
				te = new TrackingEventArgs(this.trackingMouse, mousexpos, x);
				// OnTracking used to check that column widths were still valid, 
				// but this is guaranteed now and there is no longer any need for this test.
				// See HResizingGrid.
				this.OnTracking(te);
				return true;
			} else {
				// The button is not down so we review the mouse-position, and set the cursor accordingly.
				this.ReviewCursor(new Point((Int32) msg.LParam));
				return false;
			}
		}
		private bool WmLButtonUp(ref Message msg) {
			if (this.trackingMouse >= 0) {
				// We were tracking a splitter, so we do not want Windows (or the Control itself) to process the LBUTTONUP
				this.SplitbarEnd(true);
				return true;
			}
			return false;
		}
		public bool PreFilterMessage(ref Message msg) {
			// Only WM_KEYFIRST through WM_UNICHAR are considered. All of them are swallowed while
			// tracking, so keys never reach the focused control during a drag.
			if (msg.Msg < WM_KEYFIRST || msg.Msg > LastKeyboardMessage) {
				// We're only interested in keyboard messages
				return false;
			} else {
				if ((msg.Msg == WM_KEYDOWN) && ((Int32) msg.WParam == (Int32) Keys.Escape)) {
					// We're interested in the ESC key
					this.SplitbarEnd(false);
				}
				return true;
			}
		}
		private void SplitbarEnd(bool accept) {
			// Tell the others that we're done
			trackingMouse = -1;
			// Remove the keyboard-sniffer
			System.Windows.Forms.Application.RemoveMessageFilter(this);
			// Tell the owner that we're done
			this.OnEndTracking(new EndTrackingEventArgs(-1, !accept));
			// Here the user has either released the LBUTTON or hit ESC
			this.ReviewCursor(PointToClient(MousePosition));
		}
		#endregion // Windows splitter handling

		public FontStyle FontStyle {
			get {
				return Font.Style;
			}
			set {
				this.Font = new Font(this.Font, value);
			}
		}
		public float FontSizePoints {
			get {
				return this.Font.SizeInPoints;
			}
			set {
				this.Font = new Font(this.Font.FontFamily, value, this.Font.Style, GraphicsUnit.Point, 0);
			}
		}
		public FontFamily FontFamily {
			get {
				return this.Font.FontFamily;
			}
			set {
				this.Font = new Font(value, this.Font.SizeInPoints, this.Font.Style, GraphicsUnit.Point, 0);
			}
		}
		public Color ForegroundColour {
			get { return this.ForeColor; }
			set { this.ForeColor = value; }
		}
		public Color BackgroundColour {
			get { return this.BackColor; }
			set { this.BackColor = value; }
		}
		public UIBorders Border {
			get { return (UIBorders) this.BorderStyle; }
			set {
				// -1 has no native counterpart and is shown with a single line border
				this.BorderStyle = (BorderStyle) ((int) value == -1 ? (int) BorderStyle.FixedSingle : (int) value);
			}
		}

		/// <summary>
		/// A single column of the Header.
		/// </summary>
		public partial class Column : Arrangeable, UIHeaderColumn, UIHorizontalAlignment, IListSortColumn, IArrangeableProvider {
			private HDITEM.Format pAlignment;
			internal Header Owner;
			internal string Caption;
			internal readonly bool Sortable;
			private Distance pWidth;
			private Distance pHeight;
			private bool pVisible = true;

			/// <summary>
			/// Index is taken from Columns.Count before AddCreatedColumn appends the column, so
			/// Index equals the column's position in Columns.
			/// </summary>
			internal Column(Header owner, Translation.Key caption, bool sortable) {
				this.Owner = owner;
				this.Index = this.Owner.Columns.Count;
				this.HwndIndex = -1;
				this.Caption = caption == null ? "" : caption.Translate();
				this.Owner.AddCreatedColumn(this);
				this.AddToHWnd();
				this.Sortable = sortable;
			}
			public HDITEM.Format Alignment {
				get {
					return this.pAlignment;
				}
				set {
					this.pAlignment = value;
					this.Owner.UpdateColumn(this);
				}
			}
			/// <summary>
			/// Insert the column into the native control after the nearest preceding column that is already there.
			/// </summary>
			internal void AddToHWnd() {
				if (!this.Owner.IsHandleCreated || !this.pVisible || !NativeHeader)
					return;
				// The native position follows the nearest earlier column present in the native
				// control, or is 0 if none is present. For example, with columns 0 and 2 present
				// at native positions 0 and 1, showing column 1 puts it at position 1 and moves
				// column 2 to position 2.
				this.HwndIndex = 0;
				int i = this.Index;
				while (--i >= 0) {
					if (this.Owner.Columns[i].HwndIndex >= 0) {
						this.HwndIndex = this.Owner.Columns[i].HwndIndex + 1;
						break;
					}
				}
				// Shift the native positions of the columns that follow us
				int j = this.Owner.HwndColumns.Count;
				// Later native columns are shifted before the insert so HwndIndex stays equal to
				// the position in HwndColumns.
				while (--j >= this.HwndIndex)
					this.Owner.HwndColumns[j].HwndIndex++;
				this.Owner.HwndColumns.Insert(this.HwndIndex, this);
				HDITEM item = new HDITEM();
				item.mask = (uint) (HDITEM.Mask.HDI_WIDTH | HDITEM.Mask.HDI_TEXT | HDITEM.Mask.HDI_FORMAT);
				item.cxy = (int) this.pWidth;
				item.pszText = Helper.RemoveMnemonics(this.Caption);
				item.fmt = (int) this.Alignment | (int) HDITEM.Format.HDF_STRING;
				CommCtrl.SendMessage(this.Owner.Handle, HDM_INSERTITEMW, new IntPtr(this.HwndIndex), ref item);
				if (this == this.Owner.CurrentSortGlyphColumn)
					this.Owner.UpdateColumn(this);
			}
			/// <summary>
			/// Remove the column from the native control.
			/// </summary>
			internal void RemoveFromHWnd() {
				if (!this.Owner.IsHandleCreated || this.HwndIndex < 0)
					return;
				WinUser.SendMessage(this.Owner.Handle, HDM_DELETEITEM, new IntPtr(this.HwndIndex), IntPtr.Zero);
				// Shift the native positions of the columns that follow us
				int i = this.Owner.HwndColumns.Count;
				// Only columns after the removed one shift down; the removed column ends at -1,
				// which UpdateColumn and SetBounds treat as absent.
				while (--i > this.HwndIndex)
					this.Owner.HwndColumns[i].HwndIndex--;
				this.Owner.HwndColumns.RemoveAt(this.HwndIndex);
				this.HwndIndex = -1;
			}
			public int Index { get; private set; }
			/// <summary>
			/// The position of the column in the native control, or -1 if it is not there.
			/// </summary>
			public int HwndIndex { get; private set; }
			public bool Visible {
				get {
					return this.pVisible;
				}
				set {
					if (this.pVisible == value)
						return;
					this.pVisible = value;
					if (this.pVisible)
						this.AddToHWnd();
					else
						this.RemoveFromHWnd();
					this.InvalidateArrangerInformation();
				}
			}
			public Arrangeable Arranger {
				get { return this; }
			}
			protected override ArrangerInformation CalculateArrangerInformation() {
				Size captionSize = Control.CaptionSize(this.Owner, this.Caption);
				// The minimum width is a tenth of the caption width, so a column can be dragged
				// much narrower than its caption.
				Size minimumSize = new Size(captionSize.Width / 10, captionSize.Height);
				captionSize += this.Owner.CellExtraSpace;
				if (!this.pVisible)
					return new ArrangerInformation(new Size(0, captionSize.Height));
				ArrangerInformation info = new ArrangerInformation(minimumSize + this.Owner.CellExtraSpace, captionSize, captionSize);
				info.GrowBeyondMaximumWidth = true;
				return info;
			}
			public override void SetBounds(Position left, Position top, Position right, Position bottom) {
				// The width is always recorded, even without a native item, so AddToHWnd later
				// inserts the column at this width.
				this.pWidth = (Distance) (right - left);
				this.pHeight = (Distance) (bottom - top);
				if (!NativeHeader)	// the captions OnPaint draws follow the new widths
					this.Owner.Invalidate();
				if (!this.Owner.IsHandleCreated || this.HwndIndex < 0)
					return;
				HDITEM item = new HDITEM();
				item.mask = (uint) HDITEM.Mask.HDI_WIDTH;
				item.cxy = (int) this.pWidth;
				CommCtrl.SendMessage(this.Owner.Handle, HDM_SETITEMW, new IntPtr(this.HwndIndex), ref item);
			}
			public override Distance Width {
				get { return this.pWidth; }
			}
			public override Distance Height {
				get { return this.pHeight; }
			}
			public StringAlignment HorizontalAlignment {
				get {
					switch (this.Alignment) {
					case HDITEM.Format.HDF_RIGHT:
						return StringAlignment.Far;
					case HDITEM.Format.HDF_CENTER:
						return StringAlignment.Center;
					default:
						return StringAlignment.Near;
					}
				}
				set {
					switch (value) {
					case StringAlignment.Near:
						this.Alignment = HDITEM.Format.HDF_LEFT;
						break;
					case StringAlignment.Center:
						this.Alignment = HDITEM.Format.HDF_CENTER;
						break;
					case StringAlignment.Far:
						this.Alignment = HDITEM.Format.HDF_RIGHT;
						break;
					default:
						break;
					}
				}
			}
		}

		/// <summary>
		/// Arranger used when the columns are not auto-arranged; it places no constraints on the size.
		/// </summary>
		private class HeaderArranger : MSWindowsHelper {
			public HeaderArranger(Header owner) : base(owner) {
			}
			protected override ArrangerInformation CalculateArrangerInformation() {
				// No minimum and an unbounded maximum, so the surrounding layout alone decides the
				// size.
				return new ArrangerInformation(Size.Empty, Size.Empty, new Size(int.MaxValue, int.MaxValue));
			}
		}
	}
}
