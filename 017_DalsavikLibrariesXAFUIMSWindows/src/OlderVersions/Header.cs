using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Dalsavik.Libraries.DataFlow;
using Dalsavik.Libraries.MSWindows;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.UI.Arranger;

namespace Dalsavik.Libraries.XAF.UI.MSWindows {
	public partial class Header : ContainerChildControl, IMessageFilter, ISortSpecifyingControl {
		public Header(IDisablerProperties disablerProperties) : base(disablerProperties) {
			pCellExtraSpace = System.Drawing.Size.Empty;
			trackingMouse = -1;
			Columns = new List<Column>();
			HwndColumns = new List<Column>();
			// PaintControlBackground would not work: the underlying control's WM_ERASEBKGND needs to get called so it can initialize and
			// we want it to erase using the caller's background color brush - in particular so that the GRID is drawn right horizontally
			// to the right edge of the header columns.
			// The parent would have to be modified to find its header (assuming there is a single header control directly within the
			// parent) which isn't very elegant to say the least.
			SetStyle(ControlStyles.UserPaint, false);
		}
		public Column AddColumn(Key caption) {
			return new Column(this, caption);
		}
		protected virtual void AddCreatedColumn(Column col) {
			Columns.Add(col);
			((ArrangingContainer)Arranger).Add(col);
		}
		protected override CreateParams CreateParams {
			get {
				CreateParams result = base.CreateParams;
				result.ClassName = GeneralKeyBuilder.I("SysHeader32");
				// HDS_BUTTONS: the column captions act as buttons that can be clicked.
				result.Style |= 0x2;
				return result;
			}
		}
		protected override void OnHandleCreated(EventArgs e) {
			base.OnHandleCreated(e);
			// After all the EndDefineRow's have happened, the columns know their widths (but no HWnd exists so theh couldn't do
			// the Header "Insert Column" message to define these columns).
			for (int i = 0; i < Columns.Count; ++i) {
				if (Columns[i].Visible) {
					Columns[i].AddToHWnd();
				}
			}
			ResetSortGlyphs();
		}
		protected override Arrangeable CreateArranger() {
			MSWindowsContainerHelper res = new MSWindowsContainerHelper(this);
			SplitterPanelOneDimensionalArranger horizEngine = new SplitterPanelOneDimensionalArranger(res, true, false);
			JustifyingOneDimensionalArranger vertEngine = new JustifyingOneDimensionalArranger();
			vertEngine.Justification = new VirtualArrayJustificationsProvider(res.ChildCount, JustifyingOneDimensionalArranger.Justifications.Fill);
			res.Engine = new IndependentDimensionArranger(res, horizEngine, vertEngine);
			return res;
		}
		private System.Drawing.Size CellExtraSpace {
			get {
				if (pCellExtraSpace.IsEmpty) {
					WinUser.WINDOWPOS pos;
					// Caption extra means space around caption that we need beyond 2 times drawing the caption.
					System.Drawing.Size captionExtra = new System.Drawing.Size(1 * 5 + 2 * 5, 0);
					System.Drawing.Size borderExtra;
					// MeasureText doesn't even try to include any margin or border space so client area === caption display size.
					WinUser.RECT rect = new WinUser.RECT();
					rect.top = rect.left = rect.bottom = rect.right = 0;
					CommCtrl.HDLAYOUT hdl = new CommCtrl.HDLAYOUT();
					try {
						hdl.prc = System.Runtime.InteropServices.Marshal.AllocHGlobal(System.Runtime.InteropServices.Marshal.SizeOf(typeof(WinUser.RECT)));
						hdl.pwpos = System.Runtime.InteropServices.Marshal.AllocHGlobal(System.Runtime.InteropServices.Marshal.SizeOf(typeof(WinUser.WINDOWPOS)));
						System.Runtime.InteropServices.Marshal.StructureToPtr(rect, hdl.prc, false);
						// HDM_LAYOUT with an empty rectangle fills WINDOWPOS with the height the
						// control wants, and subtracting the font height leaves only the border
						// part.
						_ = CommCtrl.SendMessage(Handle, (int)CommCtrl.MSGF.HDM_LAYOUT, 0, ref hdl);
						pos = (WinUser.WINDOWPOS)System.Runtime.InteropServices.Marshal.PtrToStructure(hdl.pwpos, typeof(WinUser.WINDOWPOS));
					} finally {
						// Free the memory used to do the message.
						System.Runtime.InteropServices.Marshal.FreeHGlobal(hdl.prc);
						System.Runtime.InteropServices.Marshal.FreeHGlobal(hdl.pwpos);
					}
					borderExtra = new System.Drawing.Size(0, pos.cy - Font.Height);
					// We should only need to do this when the font changes but we are cavalier about it - as long as this doesn't
					// confuse Font.Height then we should be fine with this sequence of events.
					_ = Font.GetHeight();
					pCellExtraSpace = captionExtra + borderExtra;
				}
				return pCellExtraSpace;
			}
		}
		/// <summary>
		/// Returns a string that identifies the facet of styling that this control may follow.
		/// The default is null meaning nothing more detailed to know about the control than its class.
		/// </summary>
		public override string StyleFacet {
			[return: Invariant]
			get {
				return "Header.Control";
			}
		}

		protected override void WndProc(ref Message m) {
			switch ((uint)m.Msg) {
				case 0x2000 + (uint)WinUser.WindowsMessages.WM_NOTIFY:
					// Reflected WM_NOTIFY
					WmNotify(ref m);
					return;
				case (uint)WinUser.WindowsMessages.WM_LBUTTONDOWN:
					if (WmLButtonDown(ref m)) {
						// Eat message
						return;
					}
					break;
				case (uint)WinUser.WindowsMessages.WM_LBUTTONUP:
					if (WmLButtonUp(ref m)) {
						// Eat message
						return;
					}
					break;
				case (uint)WinUser.WindowsMessages.WM_MOUSEMOVE:
					if (WmMouseMove(ref m)) {
						// Eat message
						return;
					}
					break;
				default:
					break;
			}
			base.WndProc(ref m);
		}
		protected virtual void WmNotify(ref Message m) {
			CommCtrl.NMHEADER nm = (CommCtrl.NMHEADER)m.GetLParam(typeof(CommCtrl.NMHEADER));
			switch (nm.hdr.code) {
				case unchecked((uint)CommCtrl.NM.HDN_ITEMCLICKA):
				case unchecked((uint)CommCtrl.NM.HDN_ITEMCLICKW):
					// nm.iItem is a native index, so it is looked up in HwndColumns rather than
					// Columns, whose indexes include hidden columns.
					OnItemClick(HwndColumns[nm.iItem]);
					break;
				default:
					break;
			}
		}

		private SortSpecification[] pSortKey;
		public SortSpecification[] SortKey {
			get {
				return pSortKey;
			}
			set {
				pSortKey = value;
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
			// Runs after base.Dispose, so once the handle is gone ClearSortGlyph skips the native
			// call and SetSortGlyph returns at once.
			ResetSortGlyphs();
		}
		private void ResetSortGlyphs() {
			ClearSortGlyph();
			sortGlyphs = null;
			SetSortGlyph();
		}
		private void ClearSortGlyph() {
			// HwndIndex < 0 means the column is hidden, so it has no native item to reset;
			// CurrentSortGlyphColumn is cleared either way.
			if (IsHandleCreated && CurrentSortGlyphColumn != null && CurrentSortGlyphColumn.HwndIndex >= 0) {
				CommCtrl.HDITEM hi = new CommCtrl.HDITEM();
				if (SupportsSortGlyphs) {
					hi.mask = (uint)CommCtrl.HDITEM.Mask.Format;
				} else {
					hi.mask = (uint)(CommCtrl.HDITEM.Mask.Bitmap | CommCtrl.HDITEM.Mask.Format);
					hi.hbm = System.IntPtr.Zero;
				}
				hi.fmt = (int)CommCtrl.HDITEM.Format.String;
				CommCtrl.SendMessage(Handle, (int)CommCtrl.MSGF.HDM_SETITEM, CurrentSortGlyphColumn.HwndIndex, ref hi);
			}
			CurrentSortGlyphColumn = null;
		}
		private void SetSortGlyph() {
			if (!IsHandleCreated) {
				return;
			}
			if (pSortKey == null || pSortKey.Length == 0) {
				return;
			}
			CommCtrl.HDITEM hi = new CommCtrl.HDITEM();

			// No assumptions about subclass type here, CurrentSortGlyphColumn is set properly in any Column subclass type.
			CurrentSortGlyphColumn = (Column)pSortKey[0].Column;
			CurrentDescending = pSortKey[0].Descending;

			// The column stays recorded as CurrentSortGlyphColumn, so AddToHWnd applies the glyph
			// when it becomes visible.
			if (CurrentSortGlyphColumn.HwndIndex < 0) {
				// Whough. Fortunately we stored in pSortKey before checking for HwndIndex, should the columns change (including this one)
				// we will be called to reset The Sort Key and this column may then exist - those columns (or *some* variant) are the
				// columns in the header after all so updating sortkey as they change is the proper way to manage them.
				return;
			}
			// We use the Bitmap/Format flags to always indicate the text column is visible, and change the bits to define
			// the glyph shown on the right border. With or w/o glyph support, the text always appears here.
			CommCtrl.HDITEM.Mask mask = CommCtrl.HDITEM.Mask.Format;
			CommCtrl.HDITEM.Format format = CommCtrl.HDITEM.Format.String;
			if (SupportsSortGlyphs) {
				format |= (CurrentDescending ? CommCtrl.HDITEM.Format.SortDown : CommCtrl.HDITEM.Format.SortUp);
			} else {
				mask |= CommCtrl.HDITEM.Mask.Bitmap;
				// For a bitmap to be displayed it should be marked with HDITEM's flag with appropriate bits set, and they should not appear to
				// exceed the column's right border otherwise the column *contents* gets re-centered where to accommodate the bitmap size rather
				// than be superimposed. Ugly stuff.
				format |= CommCtrl.HDITEM.Format.Bitmap | CommCtrl.HDITEM.Format.Right;
				hi.hbm = (CurrentDescending ? DownGlyphHBitmap : UpGlyphHBitmap);
			}
			hi.mask = (uint)mask;
			hi.fmt = (int)format;
			CommCtrl.SendMessage(Handle, (int)CommCtrl.MSGF.HDM_SETITEM, CurrentSortGlyphColumn.HwndIndex, ref hi);
		}
		private static bool SupportsSortGlyphs {
			// This indicates that the os supports the HDF_SORT* flags. Only newer versions of windows seem to have theme enabled.
			get {
				return Application.RenderWithVisualStyles;
			}
		}
		private void InitSortGlyphs() {
			// The bitmaps take the client height minus 4, so they fit inside the item;
			// OnSizeChanged drops them so they are rebuilt at the new height.
			sortGlyphs = new SortGlyphs(ClientRectangle.Height - 4);
		}
		private IntPtr DownGlyphHBitmap {
			get {
				if (sortGlyphs == null) {
					InitSortGlyphs();
				}
				return sortGlyphs.DownGlyph;
			}
		}
		private IntPtr UpGlyphHBitmap {
			get {
				if (sortGlyphs == null) {
					InitSortGlyphs();
				}
				return sortGlyphs.UpGlyph;
			}
		}
		protected override void OnSizeChanged(EventArgs e) {
			base.OnSizeChanged(e);
			ResetSortGlyphs();
		}
		/// <summary>
		/// Called when the user (double?) clicks on the specified column.
		/// THis allows that column's SortKey to be added/modified.
		/// </summary>
		/// <param name="col"></param>
		protected virtual void OnItemClick(Column col) {
			if (!col.Sortable) {
				return;
			}
			if (pSortKey == null) {
				SortKey = new SortSpecification[] { new SortSpecification(col, false) };
			} else if (pSortKey.Length > 0) {
				if (pSortKey[0].Column == col) {
					// Changes the existing array in place, which is why OnSortKeyChanged is called
					// directly: the SortKey setter is never reached here.
					pSortKey[0].Descending = !pSortKey[0].Descending;
					OnSortKeyChanged();
				} else {
					int firstMatch = pSortKey.Length;
					// Scans from the end down to index 1, since index 0 was already checked above;
					// it stops at 0 when the column is not found, and that case appends a new spec
					// in front.
					while (--firstMatch > 0 && pSortKey[firstMatch].Column != col) {
						// search an existing sort spec with this column
					}
					if (firstMatch > 0) {
						bool tmp = pSortKey[firstMatch].Descending;
						// Shifts entries 0 to firstMatch-1 down by one, overwriting the old entry
						// for this column, so the array length stays the same and the column moves
						// to the front keeping its direction. For example [A,B,C] with a click on
						// C gives [C,A,B].
						while (--firstMatch >= 0) {
							// Move existing spec(s) up the list to fill the empty.
							pSortKey[firstMatch + 1] = pSortKey[firstMatch];
						}
						pSortKey[0] = new SortSpecification(col, tmp);
						OnSortKeyChanged();
					} else {
						SortSpecification[] newKey = new SortSpecification[pSortKey.Length + 1];
						pSortKey.CopyTo(newKey, 1);
						newKey[0] = new SortSpecification(col, false);
						SortKey = newKey;
					}
				}
			} else {
				// There were no previous selections
				SortKey = new SortSpecification[] { new SortSpecification(col, false) };
			}
		}
		public delegate void StartTrackingEventHandler(ControlChildControl control, StartTrackingEventArgs eventArgs);
		public partial class StartTrackingEventArgs : EventArgs {
			public StartTrackingEventArgs(int columnIndex) {
				ColumnIndex = columnIndex;
			}
		}
		public delegate void TrackingEventHandler(ControlChildControl control, TrackingEventArgs eventArgs);
		public partial class TrackingEventArgs : EventArgs {
			public TrackingEventArgs(int columnIndex, int x) {
				X = x;
				ColumnIndex = columnIndex;
			}
		}
		public delegate void EndTrackingEventHandler(ControlChildControl control, EndTrackingEventArgs eventArgs);
		public partial class EndTrackingEventArgs : EventArgs {
			public EndTrackingEventArgs(int columnIndex, bool cancelled) {
				Cancelled = cancelled;
				ColumnIndex = columnIndex;
			}
		}
		public event Header.StartTrackingEventHandler StartTracking;
		public event Header.TrackingEventHandler Tracking;
		public event Header.EndTrackingEventHandler EndTracking;
		protected virtual void OnStartTracking(StartTrackingEventArgs eventArgs) {
			if (StartTracking != null) {
				StartTracking(this, eventArgs);
			}
		}
		protected virtual void OnTracking(TrackingEventArgs eventArgs) {
			if (Tracking != null) {
				Tracking(this, eventArgs);
			}
		}
		protected virtual void OnEndTracking(EndTrackingEventArgs eventArgs) {
			if (EndTracking != null) {
				EndTracking(this, eventArgs);
			}
		}
		private static System.Security.CodeAccessPermission UnmanagedCodePermission {
			get {
				if (pUnmanagedCodePermission == null) {
					pUnmanagedCodePermission = new System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode);
				}
				return pUnmanagedCodePermission;
			}
		}
		private void ReviewCursor(System.Drawing.Point pt) {
			if (TestSplitterHit(pt) >= 0) {
				Cursor = Cursors.VSplit;
			} else {
				Cursor = Cursors.Arrow;
			}
		}
		private int TestSplitterHit(System.Drawing.Point pt) {
			CommCtrl.HDHITTESTINFO hti = new CommCtrl.HDHITTESTINFO();
			hti.pt.x = pt.X;
			hti.pt.y = pt.Y;
			_ = CommCtrl.SendMessage(Handle, (int)CommCtrl.MSGF.HDM_HITTEST, 0, ref hti);
			if (hti.flags == (uint)CommCtrl.HDHITTEST.ONDIVIDER) {
				// Returns -1 for the divider after the last column, since it has no right-hand
				// neighbour to share width with, and -2 when the point is not on any divider.
				if (hti.iItem < HwndColumns.Count - 1) {
					// There is a splitter to the right of a column excluding the last column
					return hti.iItem;
				} else {
					return -1;
				}
			} else {
				return -2;
			}
		}
		private bool WmLButtonDown(ref Message msg) {
			// The low 16 bits of LParam are x and the high 16 bits y, which is the packed form the
			// Point(int) constructor unpacks. A splitter hit (0 or more) starts tracking, and a
			// divider hit after the last column (-1) is still swallowed so the native control
			// cannot begin a drag there; only a miss (-2) goes on to the base class.
			if ((trackingMouse = TestSplitterHit(new System.Drawing.Point((int)msg.LParam))) >= -1) {
				if (trackingMouse >= 0) {
					OnStartTracking(new StartTrackingEventArgs(trackingMouse));
					// We need to install a message pre-filter to see the mouse-related messages
					// that do not otherwise get routed through our control because Windows thinks
					// we used the left button-down as part of a column re-ordering drag... Have to filter
					// the messages to expect mouse moves and the left-button-up.
					UnmanagedCodePermission.Assert();
					try {
						Application.AddMessageFilter(this);
					} finally {
						System.Security.CodeAccessPermission.RevertAssert();
					}
				}
				// For some reason, Windows won't let us start the drag inside the control but will let us start the drag
				// on one of its children where it does get captured by us... So, we gobble the left button down always.
				// That way if you click on a splitter we take over and track the thing.
				return true;
			}
			// Not handled, let base class handle it.
			return false;
		}
		private bool WmMouseMove(ref Message msg) {
			if (trackingMouse >= 0) {
				// Catches a release that never arrived as WM_LBUTTONUP, so tracking and the
				// message filter always end.
				if ((MouseButtons & MouseButtons.Left) != MouseButtons.Left) {
					// the left mouse has been released - not our business anymore.
					SplitbarEnd(true);
					return false;
				}
				// Only the low 16 bits, the client x, are passed on, and y is dropped. A negative
				// x left of the control would come through as a large positive value.
				TrackingEventArgs e = new TrackingEventArgs(trackingMouse, (int)msg.LParam & 0xffff);
				OnTracking(e);
				return true;
			} else {
				ReviewCursor(new System.Drawing.Point((int)msg.LParam));
			}
			// Not handled, let base class handle it.
			return false;
		}
		private bool WmLButtonUp(ref Message msg) {
			if (trackingMouse >= 0) {
				SplitbarEnd(true);
				return true;
			}
			// Not handled, let base class handle it.
			return false;
		}
		/*
		 * This is to work around weaknesses of C# wndProc for Windows: we are using a SetCapture mechanism as in
		 * http://support.microsoft.com/support/kb/articles/Q195/2/60.ASP to get cursor messages we need over the full range of
		 * cursor positions we need and we are using
		 * http://support.microsoft.com/support/kb/articles/Q185/4/65.asp to catch the few messages that happen over the header
		 * (because Windows needs to map them as a column drag start) and having captured it we want the rest of it.
		*/
		#region IMessageFilter Members

		public bool PreFilterMessage(ref Message msg) {
			// Once we capture the cursor we only need deal with these messages for the duration of that capture.
			if (msg.Msg < 0x100 || msg.Msg > 0x109) {
				// Got a message not of interest, let it go as is.. 
				return false;
			}
			// 0x0100 is WM_KEYDOWN and 27 is the Escape virtual key, which cancels the resize.
			// Every message in the 0x100 to 0x109 keyboard range is swallowed while the filter is
			// installed.
			if (msg.Msg == 0x0100 && (int)msg.WParam == 27) {
				// Cancel key pressed
				SplitbarEnd(false);
			}
			// Eat message
			return true;
		}
		private void SplitbarEnd(bool accept) {
			// Reset before raising EndTracking, so the event args always carry -1 as the column
			// index and a handler that checks tracking state sees it as ended.
			trackingMouse = -1;
			Application.RemoveMessageFilter(this);
			// The event reports Cancelled, the inverse of accept: Escape passes false and a button
			// release passes true.
			OnEndTracking(new EndTrackingEventArgs(trackingMouse, !accept));
			ReviewCursor(PointToClient(Control.MousePosition));
		}

		#endregion

		#region Columns

		public partial class Column : Arrangeable {
			/// <summary>
			/// This constructor is used (alone) for simple header controls.
			/// </summary>
			/// <param name="owner"></param>
			/// <param name="caption"></param>
			internal Column(Header owner, Key caption) {
				pVisible = true;
				Owner = owner;
				// Index is the position in Columns, taken before AddCreatedColumn appends this
				// column.
				Index = Owner.Columns.Count;
				HwndIndex = -1;
				Caption = (caption == null) ? "" : caption.Translate();
				Owner.AddCreatedColumn(this);
				AddToHWnd();
			}
			internal void AddToHWnd() {
				if (!Owner.IsHandleCreated || !pVisible) {
					return;
				}
				// Zero assumed in case all previous columns are not visible.
				  HwndIndex = 0;
				  // A column's native index is one past that of the nearest visible column before
				  // it in Columns order, so native order always follows Columns order with the
				  // hidden columns skipped.
				  for (int i = Index; --i >= 0;) {
					  if (Owner.Columns[i].HwndIndex >= 0) {
						  HwndIndex = Owner.Columns[i].HwndIndex + 1;
						  break;
					  }
				  }
				  // Fix up the HWnd indecies of the following columns.
				  for (int i = Owner.HwndColumns.Count; --i >= HwndIndex;) {
					  Owner.HwndColumns[i].HwndIndex += 1;
				  }
				  Owner.HwndColumns.Insert(HwndIndex, this);
				  // Create the column in the header.
				  CommCtrl.HDITEM hi = new CommCtrl.HDITEM();
				  hi.mask = (uint)(CommCtrl.HDITEM.Mask.Width | CommCtrl.HDITEM.Mask.Text | CommCtrl.HDITEM.Mask.Format);
				  hi.cxy = (int)pWidth;
				  // The underlying header control insists on recognizing ampersands as the position of the keyboard shortcut on
				  // columns in the header. Fortunately all of the other columns are COMPLETELY UI invisible, so we can use the
				  // key names. We would have to generate more COMPLETELY COSMETIC mnemonics to use here, or else turn off mnemonic
				  // processing in the caption, which we do by removing them.
				  hi.pszText = ChoiceControlCreationImplementorBase.RemoveMnemonics(Caption);
				  hi.fmt = (int)CommCtrl.HDITEM.Format.String;
				  CommCtrl.SendMessage(Owner.Handle, (int)CommCtrl.MSGF.HDM_INSERTITEMW, HwndIndex, ref hi);
				  // The sort glyph may have been chosen while this column was hidden (HwndIndex <
				  // 0), so it is applied once the column exists in the native control.
				  if (this == Owner.CurrentSortGlyphColumn) {
					  Owner.SetSortGlyph();
				  }
			}
			internal void RemoveFromHWnd() {
				if (!Owner.IsHandleCreated) {
					return;
				}
				_ = WinUser.SendMessage(Owner.Handle, (int)CommCtrl.MSGF.HDM_DELETEITEM, new IntPtr(HwndIndex), new IntPtr(0));
				// Fix up the HWnd indecies of the following columns.
				for (int i = Owner.HwndColumns.Count; --i > HwndIndex;) {
					Owner.HwndColumns[i].HwndIndex -= 1;
				}
				Owner.HwndColumns.RemoveAt(HwndIndex);
				HwndIndex = -1;
			}
			private bool pVisible;
			public bool Visible {
				get {
					return pVisible;
				}
				set {
					if (pVisible != value) {
						pVisible = value;
						if (pVisible) {
							AddToHWnd();
						} else {
							RemoveFromHWnd();
						}
						InvalidateArrangerInformation();
					}
				}
			}
			protected override ArrangerInformation CalculateArrangerInformation() {
				System.Drawing.Size withMnemonics = MSWindows.Control.CaptionSize(Owner, Caption);
				// Below we need a minimum width (for resizing) that is independent of the caption string - because the caption
				// can change which changes the minimum width unpredictably.
				System.Drawing.Size without = new(withMnemonics.Width / 10, withMnemonics.Height);
				withMnemonics += Owner.CellExtraSpace;
				if (!pVisible) {
					// A hidden column takes up no width but keeps its height, so the header row
					// height does not depend on which columns are visible.
					return new ArrangerInformation(new System.Drawing.Size(0, withMnemonics.Height));
				} else {
					return new ArrangerInformation(without + Owner.CellExtraSpace, withMnemonics, withMnemonics) { GrowBeyondMaximumWidth = true };
				}
			}
			public override void SetBounds(Position left, Position top, Position right, Position bottom) {
				pWidth = (Distance)(right - left);
				pHeight = (Distance)(bottom - top);
				AdjustWidth();
			}
			public override Distance Width {
				get {
					return pWidth;
				}
			}
			public override Distance Height {
				get {
					return pHeight;
				}
			}
			private void AdjustWidth() {
				if (!Owner.IsHandleCreated || HwndIndex < 0) {
					return;
				}
				CommCtrl.HDITEM hi = new CommCtrl.HDITEM();
				hi.mask = (uint)CommCtrl.HDITEM.Mask.Width;
				hi.cxy = (int)pWidth;
				CommCtrl.SendMessage(Owner.Handle, (int)CommCtrl.MSGF.HDM_SETITEMW, HwndIndex, ref hi);
			}
		}
		#endregion
	}
}
