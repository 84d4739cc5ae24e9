using System;
using System.Windows.Forms;
using System.ComponentModel; // For DesignerCategory attribute
using System.Drawing;

using System.Security;
using System.Security.Permissions;
// Avoid name-clash of our Dalsavik.Libraries.Permissions namespace with others used here.
using TLP = Dalsavik.Libraries.Permissions;

namespace Dalsavik.Libraries.XAF.UI.MSWindows {
	using Dalsavik.Libraries;
	using Dalsavik.Libraries.XAF.UI.Arranger;

	using Dalsavik.Libraries.Permissions;

	[DesignerCategory("Code")]
	public partial class Splitbar : System.Windows.Forms.Control, System.Windows.Forms.IMessageFilter, IArrangeableProvider {
		public class StartTrackingEventArgs : EventArgs
		{
			public StartTrackingEventArgs() {}
		}
		public partial class TrackingEventArgs : EventArgs
		{
			public TrackingEventArgs(int x, int y) {
				this.x = x;
				this.y = y;
			}
			public int X {
				get {
					return x;
				}
			}
			public int Y {
				get {
					return y;
				}
			}
		}
		public partial class EndTrackingEventArgs : EventArgs
		{
			public EndTrackingEventArgs(bool cancelled) {
				pCancelled = cancelled;
			}
			public bool Cancelled {
				get {
					return pCancelled;
				}
			}
		}
		class SplitbarArranger : MSWindowsHelper {
			public SplitbarArranger(Splitbar c)
				: base(c) {
			}
			protected override ArrangerInformation CalculateArrangerInformation() {
				// The bar's thickness is the difference between the sizable and fixed frame border
				// sizes, matching the value given in the constructor.
				ArrangerInformation result = new ArrangerInformation(SystemInformation.FrameBorderSize - SystemInformation.FixedFrameBorderSize);
				// The bar may grow beyond its maximum only along its length, never in the
				// direction it is dragged.
				if (((Splitbar)Control).Horizontal)
					result.GrowBeyondMaximumHeight = true;
				else
					result.GrowBeyondMaximumWidth = true;
				return result;
			}
		}

		/// <summary>
		/// Construct a SplitBar in either a horizontal or vertical orientation.
		/// The BackColor is changed when tracking is in effect to make the drag an obvious physical indicator.
		/// </summary>
		/// <param name="horizontal">true for a splitbar that is dragged horizontally (i.e., left or right)</param>
		public Splitbar(bool horizontal) {
			normalColor = SystemColors.ControlLightLight;
			trackingColor = SystemColors.ActiveBorder;
			// Horizontal must be set before the cursor choice and the arranger read it.
			Horizontal = horizontal;
			if (Horizontal) {
				Cursor = Cursors.VSplit;
			} else {
				Cursor = Cursors.HSplit;
			}
			ClientSize = SystemInformation.FrameBorderSize - SystemInformation.FixedFrameBorderSize;
			BackColor = normalColor;
			// We want no visible state when we don't have the Focus
			SetStyle(ControlStyles.Selectable, false);
			//This should be automatically false when Selectable is false, but MS's implementation requires a separate call
			TabStop = false;
		}

		protected override System.Windows.Forms.Control.ControlCollection CreateControlsInstance() {
			// There is no reason to have, and we don't support, adding controls to the splitbar
			return new EmptyControlCollection(this);
		}

		/// <summary>
		/// Occurs when tracking is about to begin.
		/// </summary>
		public event StartTrackingEventHandler StartTracking;
		/// <summary>
		/// Occurs repeatedly as tracking continues.
		/// </summary>
		public event TrackingEventHandler Tracking;
		/// <summary>
		/// Occurs when tracking finished.
		/// </summary>
		public event EndTrackingEventHandler EndTracking;

		protected virtual void OnStartTracking(StartTrackingEventArgs eventArgs) {
			if (StartTracking != null)
				StartTracking(this, eventArgs);
		}

		protected virtual void OnTracking(TrackingEventArgs eventArgs) {
			if (Tracking != null)
				Tracking(this, eventArgs);
		}

		protected virtual void OnEndTracking(EndTrackingEventArgs eventArgs) {
			if (EndTracking != null)
				EndTracking(this, eventArgs);
		}

		static CodeAccessPermission UnmanagedCodePermission {
			get {
				if (pUnmanagedCodePermission == null) {
					pUnmanagedCodePermission = new SecurityPermission(SecurityPermissionFlag.UnmanagedCode);
				}
				return pUnmanagedCodePermission;
			}
		}
		protected override void OnMouseDown(MouseEventArgs e) {
			base.OnMouseDown(e);
			// Only a single left click starts tracking; double clicks and other buttons are
			// ignored.
			if (e.Button == MouseButtons.Left && e.Clicks == 1) {
				mouseStartPoint = new Point(e.X, e.Y);
				BackColor = trackingColor;
				trackingMouse = true;
				OnStartTracking(new StartTrackingEventArgs());
				// Adding a message filter needs unmanaged-code permission; the assert is reverted
				// in the finally block so it never outlives this call.
				UnmanagedCodePermission.Assert();
				try {
					Application.AddMessageFilter(this);
				}
				finally {
					CodeAccessPermission.RevertAssert();
				}
			}
		}
		protected override void OnMouseMove(MouseEventArgs e) {
			base.OnMouseMove(e);
			if (trackingMouse) {
				// If the left button was released without a mouse-up reaching us, tracking ends as
				// accepted.
				if ((e.Button & MouseButtons.Left) != MouseButtons.Left) {
					SplitbarEnd(true);
					return;
				}
				// Only the dragged axis moves: the new position is the current location plus the
				// mouse offset from where the drag began.
				OnTracking(Horizontal ? new TrackingEventArgs(Location.X + e.X - mouseStartPoint.X, Location.Y) : new TrackingEventArgs(Location.X, Location.Y + e.Y - mouseStartPoint.Y));
			}
		}
		protected override void OnMouseUp(MouseEventArgs e) {
			base.OnMouseUp(e);
			// A mouse-up ends tracking even when none was started, so EndTracking can fire without
			// a matching StartTracking.
			SplitbarEnd(true);
		}

		#region IMessageFilter Members

		public bool PreFilterMessage(ref Message msg) {
			// NOTE: PreFilterMessage gets ALL Windows messages - not just winforms applications.

			// Check for keyboard probing that must cancel the splitbar
			if (msg.Msg < (int)Win32.WinUser.WM.WM_KEYFIRST || msg.Msg > 0x0109)
				return false;
			switch (msg.Msg) {
			case (int)Win32.WinUser.WM.WM_KEYDOWN:
				if (msg.WParam == (IntPtr)(int)Keys.Escape)
					SplitbarEnd(false);
				break;
			}
			// Suppress dispatch of other Windows messages with fall-through (eats keystrokes, etc.)
			return true;
		}

		#endregion

		private void SplitbarEnd(bool accept) {
			BackColor = normalColor;
			trackingMouse = false;
			// The filter is removed before EndTracking is raised so handlers run with normal
			// message dispatch restored.
			Application.RemoveMessageFilter(this);
			OnEndTracking(new EndTrackingEventArgs(!accept));
		}

		#region IArrangeableProvider Members

		public Arrangeable Arranger {
			get {
				if (arranger == null) {
					arranger = new SplitbarArranger(this);
				}
				return arranger;
			}
		}
		#endregion
	}
}
