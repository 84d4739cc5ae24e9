using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Dalsavik.Libraries.XAF.UI.MSWindows {
	/// <summary>
	/// Adapts the classic Windows Forms context menu to the XAF menu container interface, and shows
	/// it at an IControl, resolving to the nearest IControl ancestor when needed.
	/// </summary>
	[DesignerCategory ("Code")]
	internal class ContextMenu : System.Windows.Forms.ContextMenu, IMenuItemContainer {
		private IControl localSourceControl;
		public ContextMenu () {
		}

		public IControl SourceControl {
			get {
				// While a Show call is in progress this reports the control the menu was actually
				// opened at; otherwise it falls back to the base SourceControl when that is an
				// IControl.
				return localSourceControl ?? (base.SourceControl as IControl);
			}
		}

		private RightToLeft rightToLeft = RightToLeft.Inherit;

		/// <summary>
		/// An explicit setting wins; otherwise the direction follows the control the menu is being
		/// shown for, and is left-to-right when no show is in progress.
		/// </summary>
		public override RightToLeft RightToLeft {
			get {
				if (RightToLeft.Inherit != rightToLeft) {
					return rightToLeft;
				}
				if (localSourceControl != null) {
					return ((System.Windows.Forms.Control) localSourceControl).RightToLeft;
				}
				return RightToLeft.No;
			}
			set {
				rightToLeft = value;
			}
		}

		private bool pRightButtonAlso;
		[Obsolete ("RightButtonAlso ContextMenus don't show properly on Robin's system")]
		public bool RightButtonAlso {
			set {
				pRightButtonAlso = value;
			}
			get {
				return pRightButtonAlso;
			}
		}
		private System.Drawing.ContentAlignment pAlignment = System.Drawing.ContentAlignment.TopLeft;
		[Obsolete ("non-default Alignment ContextMenus don't show properly on Robin's system")]
		public System.Drawing.ContentAlignment Alignment {
			get {
				return pAlignment;
			}
			set {
				pAlignment = value;
			}
		}
		private System.Drawing.Rectangle pAvoidScreenRectangle = System.Drawing.Rectangle.Empty;
		[Obsolete ("ContextMenus with an AvoidScreenRectangle don't show properly on Robin's system")]
		public System.Drawing.Rectangle AvoidScreenRectangle {
			get {
				return pAvoidScreenRectangle;
			}
			set {
				pAvoidScreenRectangle = value;
			}
		}

		public void Show (IControl ctrl, System.Drawing.Point pos) {
			ShowWithTips ((System.Windows.Forms.Control) ctrl, pos);
		}

		/// <summary>
		/// The form's menu-tip contents are saved before showing and restored in the finally block,
		/// so tips shown while the menu is open don't stay behind after it closes.
		/// </summary>
		internal void ShowWithTips (System.Windows.Forms.Control msctrl, System.Drawing.Point pos) {
			//NOTE: this logic will at most work at 1 level of nesting under the SourceControl
			Form topf = msctrl.TopLevelControl as Form;
			object menuTipOriginalContents = null;
			try {
				if (topf != null) {
					menuTipOriginalContents = topf.SaveMenuTipOriginalContents ();
					topf.MenuShown = true;
				}
				localSourceControl = msctrl as IControl;
				// When the control is not an IControl, the position is moved through screen
				// coordinates into the client space of the first IControl ancestor, so the menu
				// still opens at the same screen point.
				if (localSourceControl == null) {
					//Our Control is not an IControl - check if its parents is,
					//and translate the coordinates to that reference frame
					System.Drawing.Point temppos = msctrl.PointToScreen (pos);
					System.Windows.Forms.Control tempmsctrl;
					for (tempmsctrl = msctrl.Parent; tempmsctrl != null; tempmsctrl = tempmsctrl.Parent) {
						localSourceControl = tempmsctrl as IControl;
						if (localSourceControl != null) {
							//point to the one that has an IControl, convert from screen coordinates to that control's coordinates
							msctrl = tempmsctrl;
							pos = msctrl.PointToClient (temppos);
							break;
						}
					}
				}
				// The plain base Show is used when no IControl was found or all three options are
				// at their defaults; the native call is only needed for the right-button,
				// alignment and avoid-rectangle options.
				if (localSourceControl == null || (!pRightButtonAlso && pAlignment == System.Drawing.ContentAlignment.TopLeft && pAvoidScreenRectangle.IsEmpty)) {
					//Defaults mean map to the "standard" Visual Basic .NET call
					base.Show (msctrl, pos);
				} else {
					//Show a context menu using the Windows System Call
					//Raise the event
					OnPopup (System.EventArgs.Empty);

					// The TrackPopupMenuEx flags are built from one vertical and one horizontal
					// alignment flag, plus the right-button flag; for example MiddleRight gives
					// TPM_VCENTERALIGN | TPM_RIGHTALIGN.
					uint tpmFlags = 0;
					if (pRightButtonAlso)
						tpmFlags |= Libraries.MSWindows.WinUser.TPM_RIGHTBUTTON;

					//Control reference to reference to the top left corner of the menu
					pos = msctrl.PointToScreen (pos);

					//Set up the constants needed
					switch (pAlignment) {
						case System.Drawing.ContentAlignment.TopLeft:
						case System.Drawing.ContentAlignment.TopCenter:
						case System.Drawing.ContentAlignment.TopRight:
						tpmFlags |= Libraries.MSWindows.WinUser.TPM_TOPALIGN;
						break;
						case System.Drawing.ContentAlignment.MiddleLeft:
						case System.Drawing.ContentAlignment.MiddleCenter:
						case System.Drawing.ContentAlignment.MiddleRight:
						tpmFlags |= Libraries.MSWindows.WinUser.TPM_VCENTERALIGN;
						break;
						case System.Drawing.ContentAlignment.BottomLeft:
						case System.Drawing.ContentAlignment.BottomCenter:
						case System.Drawing.ContentAlignment.BottomRight:
						tpmFlags |= Libraries.MSWindows.WinUser.TPM_BOTTOMALIGN;
						break;
					}

					switch (pAlignment) {
						case System.Drawing.ContentAlignment.TopLeft:
						case System.Drawing.ContentAlignment.MiddleLeft:
						case System.Drawing.ContentAlignment.BottomLeft:
						tpmFlags |= Libraries.MSWindows.WinUser.TPM_LEFTALIGN;
						break;
						case System.Drawing.ContentAlignment.TopCenter:
						case System.Drawing.ContentAlignment.MiddleCenter:
						case System.Drawing.ContentAlignment.BottomCenter:
						tpmFlags |= Libraries.MSWindows.WinUser.TPM_CENTERALIGN;
						break;
						case System.Drawing.ContentAlignment.TopRight:
						case System.Drawing.ContentAlignment.MiddleRight:
						case System.Drawing.ContentAlignment.BottomRight:
						tpmFlags |= Libraries.MSWindows.WinUser.TPM_RIGHTALIGN;
						break;
					}

					// The HandleRef ties each native handle to its managed owner, which keeps the
					// owner alive until the native call has returned.
					var hMenu = new System.Runtime.InteropServices.HandleRef (this, Handle);
					var hWndMsCtrl = new System.Runtime.InteropServices.HandleRef (msctrl, msctrl.Handle);

					//Note that this is a managed code call that immediately goes to native code,
					//thus we don't have done all of the detailed protection in subclassing the
					//original class
					//This call is blocking - only one ContextMenu seems to show at a time on any thread
					if (pAvoidScreenRectangle.IsEmpty) {
						IntPtr pmItemClicked = Libraries.MSWindows.WinUser.TrackPopupMenuEx (hMenu, tpmFlags, pos.X, pos.Y, hWndMsCtrl, null);
					} else {
						//Use TrackPopupMenuEx
						var tpm = new Libraries.MSWindows.WinUser.TPMPARAMS (pAvoidScreenRectangle);
						IntPtr pmItemClicked = Libraries.MSWindows.WinUser.TrackPopupMenuEx (hMenu, tpmFlags, pos.X, pos.Y, hWndMsCtrl, ref tpm);
					}
				}
			} finally {
				// Clearing this here ends the window in which SourceControl and RightToLeft report
				// the showing control.
				localSourceControl = null;
				if (topf != null) {
					topf.MenuShown = false;
					topf.RestoreMenuTipOriginalContents (menuTipOriginalContents);
				}
			}
		}

		// Show is in two forms to allow us to detect when it is used by XAF designers code that want Control as an argument. The XAF base method is a replacement, not an overload, to avoid confusion
		[Obsolete ("Instead use XAF ContextMenu.Show(IControl, ...)", true)]
		public new void Show (System.Windows.Forms.Control ctrl, System.Drawing.Point pos) {
			base.Show (ctrl, pos);
		}

		internal void ShowForControlHelper (System.Windows.Forms.Control ctrl, System.Drawing.Point pos) {
			ShowWithTips (ctrl, pos);
		}

		[Obsolete ("Use the IMenuItemContainer methods", true)]
		public new MenuItemCollection MenuItems {
			get {
				return base.MenuItems;
			}
		}

		public void Add (IContainableMenuItem item) {
			base.MenuItems.Add ((MenuItem) item);
		}

		public void AddAllFrom (IMenuItemContainer otherContainer) {
			foreach (MenuItem i in new System.Collections.ArrayList (((System.Windows.Forms.Menu) otherContainer).MenuItems)) {
				base.MenuItems.Add (i);
			}
		}

		public void CopyAllFromAsToolStripMenuItem (IMenuItemContainer otherContainer) {
			foreach (ToolStripMenuItem i in ((System.Windows.Forms.MenuStrip) otherContainer).Items) {
				base.MenuItems.Add ((MenuItem) i.MakeAsMenuItem ());
			}
		}

		public void CopyAllFromAsMenuItem (IMenuItemContainer otherContainer) {
			foreach (MenuItem i in ((System.Windows.Forms.Menu) otherContainer).MenuItems) {
				base.MenuItems.Add ((MenuItem) i.MakeAsMenuItem ());
			}
		}

		public uint Count {
			get {
				return (uint) base.MenuItems.Count;
			}
		}

		public void RemoveAt (uint position) {
			base.MenuItems.RemoveAt ((int) position);
		}

		public uint DefaultItemIndex {
			set {
				// uint.MaxValue means no default item. The loop is skipped when the chosen item is
				// already the default, so nothing changes in that case.
				if (value == uint.MaxValue || !base.MenuItems[(int) value].DefaultItem) {
					// Turn off default-ness for all others
					int i = base.MenuItems.Count;
					while (--i >= 0) {
						base.MenuItems[i].DefaultItem = false;
					}
					if (value != uint.MaxValue)
						base.MenuItems[(int) value].DefaultItem = true;
				}
			}
		}

		public void Clear () {
			base.MenuItems.Clear ();
		}

		public IContainableMenuItem this[int index] {
			get {
				return (IContainableMenuItem) base.MenuItems[index];
			}
		}

		/// <summary>
		/// Each item gets the chance to refresh enabled or checked state immediately before the
		/// menu opens.
		/// </summary>
		protected override void OnPopup (System.EventArgs e) {
			base.OnPopup (e);

			// Give each menu item an opportunity to arrange for fast-changing data such as
			// enabled-states or checkboxes.
			foreach (MenuItem item in base.MenuItems) {
				item.OnShowItem ();
			}
		}
	}
}
