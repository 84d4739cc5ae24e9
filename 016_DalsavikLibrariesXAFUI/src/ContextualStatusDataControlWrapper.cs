using System;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.XAF.UI {
	public class ContextualStatusDataControlWrapper : IBasicDataControl {
		private IBasicDataControl/*!*/ UnderlyingControl;
		private System.Exception ContextualValueStatus;
		private System.Exception ContextualValueWarning;
		/// <summary>
		/// Cleared by DoNotify, so notifications raised directly by the setters also satisfy a
		/// pending underlying change.
		/// </summary>
		private bool WantNotify; // We did see from Underlying.Notify but have not notified of it

		public ContextualStatusDataControlWrapper(IBasicDataControl/*!*/ underlyingControl) {
			UnderlyingControl = underlyingControl;
			// Early listeners run before our own Notify, so they can adjust the contextual status
			// first and have that change reported in the same round.
			UnderlyingControl.Notify += delegate () {
				WantNotify = true;
				if (UnderlyingControlEarlyNotify != null)
					UnderlyingControlEarlyNotify();
				NotifyIfWanted();
			};
		}

		public void SetContextualValueStatus(System.Exception contextualValueStatus) {
			System.Exception old = ContextualValueStatus;
			ContextualValueStatus = contextualValueStatus;
			// A notification is sent only when the status is visible, meaning the underlying
			// control reports no error, and only when the reference actually changed.
			if (UnderlyingControl.ValueStatus == null && !object.ReferenceEquals(old, contextualValueStatus))
				DoNotify();
		}

		public void SetContextualValueWarning(System.Exception contextualValueWarning) {
			System.Exception old = ContextualValueWarning;
			ContextualValueWarning = contextualValueWarning;
			// This uses the combined ValueStatus, so a warning change is not announced while any
			// error, underlying or contextual, is present.
			if (ValueStatus == null && !object.ReferenceEquals(old, contextualValueWarning))
				DoNotify();
		}

		public System.Exception ValueStatus {
			get {
				System.Exception underlyingStatus = UnderlyingControl.ValueStatus;
				if (underlyingStatus != null)
					return underlyingStatus;
				// An error from the underlying control takes precedence over the contextual one.
				return ContextualValueStatus;
			}
		}

		public System.Exception ValueWarning {
			get {
				System.Exception underlyingWarning = UnderlyingControl.ValueWarning;
				if (underlyingWarning != null)
					return underlyingWarning;
				return ContextualValueWarning;
			}
		}

		public bool SuppressNotification {
			get { return UnderlyingControl.SuppressNotification; }
			set { UnderlyingControl.SuppressNotification = value; }
		}

		/// <summary>
		/// This event is raised every time the wrapped control changes in some way and before
		/// it is processed by us (e.g. to reset the value status we maintain
		/// </summary>
		public event ControlNotification UnderlyingControlEarlyNotify;

		private void NotifyIfWanted() {
			if (WantNotify) {
				DoNotify();
			}
		}
		private void DoNotify() {
			if (Notify != null)
				Notify();
			WantNotify = false;
		}

		public event ControlNotification Notify;

		public object Value {
			get {
				object ret = UnderlyingControl.Value;
				// Originally we did throw the exception if it existed, but in the presence of control bindings setting Value, the exception becomes invalid. If the underlying status is still
				// invalid, the exception will be back the next time we get into this getter so we will eventually always be informed of the native failure - all we do by waiting is
				// allow a cycle where the Value might be replaced by one that is valid.
				if (ContextualValueStatus != null)
					throw ContextualValueStatus;
				return ret;
			}
			set {
				// Setting a value clears the contextual error but not the contextual warning, and
				// no notification is sent for the clearing itself.
				ContextualValueStatus = null;
				UnderlyingControl.Value = value;
			}
		}

		public TypeInfo.TypeInfo TypeInfo {
			get {	return UnderlyingControl.TypeInfo;	}
		}
	}
}
