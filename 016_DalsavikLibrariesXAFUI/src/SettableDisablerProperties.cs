using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.XAF.UI {
	/// <summary>
	/// This class provides an Event and Condition pair independently settable by code using it, originally
	/// from some code in the Accumulationapp's QpRow.cs class.
	/// </summary>
	/// <className>SettableDisablerProperties</className>
	[SuppressViewModelReplacement]
	public class SettableDisablerProperties : IDisablerProperties {
		private Key pTip;
		private Key pDisabledTip;
		private bool pEnabled;

		/// <summary>
		/// Construct a IDisablerProperty that has separately-controllable DisabledTip and Tip and Enabled properties
		/// </summary>
		/// <methodName>SettableDisablerProperties</methodName>
		public SettableDisablerProperties(Key tip, Key disabledTip, bool enabled) {
			// Enabled is set first while no handlers can yet exist, so the constructor never
			// raises the event.
			Enabled = enabled;
			pTip = tip;
			pDisabledTip = disabledTip;
		}
		public SettableDisablerProperties(Key tip)
			: this(tip, null, true) {
		}

		public SettableDisablerProperties()
			: this(null) {
		}
		/// <summary>
		/// This returns the actual tip to use - all object copies hold an identical value of Tip for this instance.
		/// </summary>
		/// <propertyName>Tip</propertyName>
		public Key Tip {
			// Falls back to the enabled tip when disabled and no disabled tip has been set.
			get { return (Enabled || pDisabledTip == null) ? pTip : pDisabledTip; }
		}
		/// <summary>
		/// This (and its sibling) allow the enabled and disabled tips to be set separately.
		/// </summary>
		public Key EnabledTip {
			// Changing a tip raises no event, so subscribers are not told and see the new tip only
			// on their next read.
			set { pTip = value; }
		}
		public Key DisabledTip {
			set { pDisabledTip = value;}
		}
		/// <summary>
		/// This property provides common/shared access to the DisablerProperties this instance represents.
		/// </summary>
		/// <propertyName>Enabled</propertyName>
		public bool Enabled {
			get { return pEnabled; }
			set {
				if (pEnabled != value) {
					pEnabled = value;
					// New value different from the previous value. Raise the changed event.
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
