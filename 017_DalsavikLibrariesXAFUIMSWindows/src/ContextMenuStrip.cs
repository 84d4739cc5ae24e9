using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.XAF.UI.MSWindows {
	/// <summary>
	/// This is the ToolStrip counterpart of ContextMenu, with the same show logic, except that
	/// Opened is raised in place of Popup before the native call.
	/// </summary>
	[DesignerCategory ("Code")]
	internal class ContextMenuStrip : System.Windows.Forms.ContextMenuStrip, IMenuItemContainer {
		public ContextMenuStrip () {
		}

		public ContextMenuStrip (params ToolStripMenuItem[] items) {
			base.Items.AddRange (items);
		}

		private IControl localSourceControl;

		public IControl SourceControl {
			get {
				return localSourceControl ?? (base.SourceControl as IControl);
			}
		}

		private RightToLeft rightToLeft = RightToLeft.Inherit;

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
		private ContentAlignment pAlignment = ContentAlignment.TopLeft;
		[Obsolete ("non-default Alignment ContextMenus don't show properly on Robin's system")]
		public ContentAlignment Alignment {
			get {
				return pAlignment;
			}
			set {
				pAlignment = value;
			}
		}
		private Rectangle pAvoidScreenRectangle = Rectangle.Empty;
		[Obsolete ("ContextMenus with an AvoidScreenRectangle don't show properly on Robin's system")]
		public Rectangle AvoidScreenRectangle {
			get {
				return pAvoidScreenRectangle;
			}
			set {
				pAvoidScreenRectangle = value;
			}
		}

		public void Show (IControl ctrl, Point pos) {
			ShowWithTips ((System.Windows.Forms.Control) ctrl, pos);
		}

		internal void ShowWithTips (System.Windows.Forms.Control msctrl, Point pos) {
			//NOTE: this logic will at most work at 1 level of nesting under the SourceControl
			Form topf = msctrl.TopLevelControl as Form;
			// The menu-tip contents are saved and restored around the show, so tips shown while
			// the menu is open don't persist after it closes.
			object menuTipOriginalContents = null;
			try {
				if (topf != null) {
					menuTipOriginalContents = topf.SaveMenuTipOriginalContents ();
				}
				localSourceControl = msctrl as IControl;
				// A non-IControl target is replaced by its nearest IControl ancestor, and the
				// position is converted through screen coordinates so the menu still opens at the
				// same point.
				if (localSourceControl == null) {
					//Our Control is not an IControl - check if its parents is,
					//and translate the coordinates to that reference frame
					Point temppos = msctrl.PointToScreen (pos);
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
				// The base Show is used unless an IControl was found and at least one of the
				// right-button, alignment or avoid-rectangle options is not at its default.
				if (localSourceControl == null || (!pRightButtonAlso && pAlignment == ContentAlignment.TopLeft && pAvoidScreenRectangle.IsEmpty)) {
					//Defaults mean map to the "standard" Visual Basic .NET call
					base.Show (msctrl, pos);
				} else {
					//Show a context menu using the Windows System Call
					//Raise the event
					OnOpened (System.EventArgs.Empty);

					// The flags combine one vertical and one horizontal alignment; for example
					// BottomCenter gives TPM_BOTTOMALIGN | TPM_CENTERALIGN.
					uint tpmFlags = 0;
					if (pRightButtonAlso)
						tpmFlags |= Libraries.MSWindows.WinUser.TPM_RIGHTBUTTON;

					//Control reference to reference to the top left corner of the menu
					pos = msctrl.PointToScreen (pos);

					//Set up the constants needed
					switch (pAlignment) {
						case ContentAlignment.TopLeft:
						case ContentAlignment.TopCenter:
						case ContentAlignment.TopRight:
						tpmFlags |= Libraries.MSWindows.WinUser.TPM_TOPALIGN;
						break;
						case ContentAlignment.MiddleLeft:
						case ContentAlignment.MiddleCenter:
						case ContentAlignment.MiddleRight:
						tpmFlags |= Libraries.MSWindows.WinUser.TPM_VCENTERALIGN;
						break;
						case ContentAlignment.BottomLeft:
						case ContentAlignment.BottomCenter:
						case ContentAlignment.BottomRight:
						tpmFlags |= Libraries.MSWindows.WinUser.TPM_BOTTOMALIGN;
						break;
					}

					switch (pAlignment) {
						case ContentAlignment.TopLeft:
						case ContentAlignment.MiddleLeft:
						case ContentAlignment.BottomLeft:
						tpmFlags |= Libraries.MSWindows.WinUser.TPM_LEFTALIGN;
						break;
						case ContentAlignment.TopCenter:
						case ContentAlignment.MiddleCenter:
						case ContentAlignment.BottomCenter:
						tpmFlags |= Libraries.MSWindows.WinUser.TPM_CENTERALIGN;
						break;
						case ContentAlignment.TopRight:
						case ContentAlignment.MiddleRight:
						case ContentAlignment.BottomRight:
						tpmFlags |= Libraries.MSWindows.WinUser.TPM_RIGHTALIGN;
						break;
					}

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
				// From here on, SourceControl and RightToLeft no longer follow the control the
				// menu was shown for.
				localSourceControl = null;
				if (topf != null) {
					topf.RestoreMenuTipOriginalContents (menuTipOriginalContents);
				}
			}
		}
		// Show is in two forms to allow us to detect when it is used by XAF designers code that want Control as an argument. The XAF base method is a replacement, not an overload, to avoid confusion
		[Obsolete ("Instead use XAF ContextMenu.Show(IControl, ...)", true)]
		public new void Show (System.Windows.Forms.Control ctrl, Point pos) {
			base.Show (ctrl, pos);
		}

		internal void ShowForControlHelper (System.Windows.Forms.Control ctrl, Point pos) {
			ShowWithTips (ctrl, pos);
		}

		public void Add (IContainableMenuItem item) {
			base.Items.Add ((ToolStripMenuItem) item);
		}

		/// <summary>
		/// otherContainer must actually be a MenuStrip; anything else makes this cast throw.
		/// </summary>
		public void AddAllFrom (IMenuItemContainer otherContainer) {
			foreach (ToolStripMenuItem t in ((System.Windows.Forms.MenuStrip) otherContainer).Items.Cast<ToolStripMenuItem> ().ToArray ()) {
				base.Items.Add (t);
			}
		}

		public void CopyAllFromAsToolStripMenuItem (IMenuItemContainer otherContainer) {
			foreach (ToolStripMenuItem i in ((System.Windows.Forms.MenuStrip) otherContainer).Items) {
				base.Items.Add ((ToolStripMenuItem) i.MakeAsToolStripMenuItem ());
			}
		}

		public void CopyAllFromAsMenuItem (IMenuItemContainer otherContainer) {
			foreach (MenuItem i in ((System.Windows.Forms.Menu) otherContainer).MenuItems) {
				base.Items.Add ((ToolStripMenuItem) i.MakeAsToolStripMenuItem ());
			}
		}

		public uint Count {
			get {
				return (uint) base.Items.Count;
			}
		}

		public void RemoveAt (uint position) {
			base.Items.RemoveAt ((int) position);
		}

		/// <summary>
		/// Setting this has no effect on a ContextMenuStrip.
		/// </summary>
		public uint DefaultItemIndex {
			set {
				// I don't know any way to adjust this at the moment
			}
		}

		public void Clear () {
			base.Items.Clear ();
		}

		public IContainableMenuItem this[int index] {
			get {
				return (IContainableMenuItem) base.Items[index];
			}
		}
	}
}
