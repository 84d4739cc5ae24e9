using System;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.XAF.UI {
	/// <summary>
	/// This class implements a IDisablerProperties derived from an IBasicDataControl that is linked to the control's ValueStatus property
	/// </summary>
	/// <className>ValueStatusDisabler</className>
	[SuppressViewModelReplacement]
	public class ValueStatusDisabler : IDisablerProperties {
		private readonly IBasicDataControl Control;
		/// <summary>
		/// Cache whether we are enabled.
		/// </summary>
		/// <fieldName>pEnabled</fieldName>
		private bool pEnabled;
		/// <summary>
		/// Construct this Disabler around a DataControl to use as its base.
		/// </summary>
		/// <methodName>ValueStatusDisabler</methodName>
		public ValueStatusDisabler(IBasicDataControl ctrl) {
			this.Control = ctrl;
			// This is a strong subscription, so the control keeps this disabler alive.
			this.Control.Notify += new ControlNotification( delegate() {
				Enabled = Control.ValueStatus == null;
			});
			// The initial state is computed directly because the event cannot have any subscribers
			// yet.
			Enabled = Control.ValueStatus == null;
		}

		/// <summary>
		/// This property provides the tip after finding the control disabled, otherwise it is meaningless.
		/// </summary>
		/// <propertyName>Tip</propertyName>
		public Key Tip {
			// The tip is built from the control's current status each time it is read.
			get { return (Enabled) ? null : GeneralKeyBuilder.T(Dalsavik.Libraries.Exception.FullMessage(Control.ValueStatus,false));}
		}

		/// <summary>
		/// This property provides common/shared access to the DisablerProperties this instance represents.
		/// </summary>
		/// <propertyName>Enabled</propertyName>
		public bool Enabled {
			get {return pEnabled; }
			set {
				if (pEnabled != value) {
					pEnabled = value;
					if (EnabledChanged != null)
						EnabledChanged();
				}
			}
		}
		/// <summary>
		/// This event, common to all object copies, is raised when the Enabled property value changes.
		/// </summary>
		/// <propertyName>EnabledChanged</propertyName>
		public event IEnabledChangedEvent EnabledChanged;
	}
}
