using System;

using System.Windows.Forms;

namespace Dalsavik.Libraries.XAF.UI.MSWindows {
	/// <summary>
	/// This class is used to share code between Control (the base class for all our subclassed WinForms.Controls defined in this namespace) and
	/// other controls that must subclass an existing Control outside of our environment (for example UIMessagePump, which can't subclass
	/// Control because it must subclass DataGridViewColumn because DataGridView's column collection only allows subclasses of that type to be
	/// contained.
	/// </summary>
	/// <summary>
	/// Implemented by the controls a ControlHelper serves: it hands them the messages it does not handle itself.
	/// </summary>
	interface IControlHelperCallback {
		void WndProc(ref Message msg);
	}
	class ControlHelper {
		public ControlHelper(IControlHelperCallback helpee) {
			Callbacks = helpee;
			Helpee = (System.Windows.Forms.Control)helpee;
		}
		IControlHelperCallback Callbacks;
		System.Windows.Forms.Control Helpee;

		public void WndProc(ref Message msg) {
			switch (msg.Msg) {
			case Dalsavik.Libraries.MSWindows.WinUser.WM_CONTEXTMENU:
				WmContextMenu(ref msg);
				break;
			default:
				Callbacks.WndProc(ref msg);
				break;
			}
		}
		// Default handler for Windows messages that ask us to show our context menu
		void WmContextMenu(ref Message msg) {
			// The control's ContextMenu is checked for the framework's own ContextMenu type; any
			// other menu is treated as absent.
			ContextMenu cm = Helpee.ContextMenu as ContextMenu;
			if (cm == null) {
				// Could be derived from something like a VisualHelpMenu that itself doesn't have a ContextMenu, since it's there to show
				// tooltips.
				Callbacks.WndProc(ref msg);
			} else if (msg.LParam == (IntPtr)(-1)) {
				// From the MSFT documentation:
				// Notification that a pop-up menu is about to be activated. The lParam parameter specifies the position for the center of the
				// pop-up menu. This was done because applications should not assume that the message was sent efter a right mouse click.
				// Assume a right-click at a spot in the center of our control
				cm.ShowForControlHelper(Helpee, new System.Drawing.Point(Helpee.ClientSize.Width / 2, Helpee.ClientSize.Height / 2));
			} else {
				// Compute Helpee relative coordinates for the menu
				System.Drawing.Point p = Helpee.PointToClient(new System.Drawing.Point(unchecked((short)(long)msg.LParam), unchecked((short)((long)msg.LParam >> 16))));
				// Clicks outside the client area, such as on the border, show no menu and the
				// message is left unhandled.
				if (Helpee.ClientRectangle.Contains(p))
					cm.ShowForControlHelper(Helpee, p);
			}
		}
	}
}
