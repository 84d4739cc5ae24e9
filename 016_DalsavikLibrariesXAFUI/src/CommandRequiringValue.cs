using System;
using Dalsavik.Libraries.DataFlow;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.XAF.UI {
	/// <summary>
	/// An ICommand implementation that is disabled unless a source's value is valid for a typeInfo (where valid
	/// for a TypeInfo is defined by CheckMembership.
	/// </summary>
	/// <className>CommandRequiringValue</className>
	[SuppressViewModelReplacement]
	public abstract class CommandRequiringValue : ICommand {
		/// <summary>
		/// This is where we find the current value of the source
		/// </summary>
		/// <fieldName>Source</fieldName>
		private NotifyingSource Source;
		/// <summary>
		/// This is the type of the source, and its expected value
		/// </summary>
		/// <fieldName>sourceType</fieldName>
		private TypeInfo.TypeInfo sourceType;

		/// <summary>
		/// Enabled is computed from the source's current value here, and re-checked on every
		/// source notification.
		/// </summary>
		public CommandRequiringValue(TypeInfo.TypeInfo typeInfo, NotifyingSource source) {
			sourceType = typeInfo;
			Source = source;
			// This is a strong subscription, so the source keeps this command alive for as long as
			// the source lives.
			Source.Notify += new Notification(Source_Notify);
			Source_Notify();
		}
		/// <summary>
		/// This holds a Key in the cases where the explanation is more elaborate than the Tip
		/// </summary>
		/// <fieldName>pDisabledTip</fieldName>
		private Key pDisabledTip;
		private bool pEnabled;

		/// <summary>
		/// Re-checks the current value against the type on every source notification.
		/// </summary>
		private void Source_Notify() {
			System.Exception ex = sourceType.CheckMembership(Source.GetValue());
			// The last failure message is kept even after the value becomes valid again; the Tip
			// getter ignores it while the command is enabled.
			if (ex != null)
				pDisabledTip = GeneralKeyBuilder.T(ex.Message);
			Enabled = (ex == null);
		}
		/// <summary>
		/// This simply reflects back the current value of the Source.
		/// </summary>
		/// <propertyName>Value</propertyName>
		protected object Value {
			get { return Source.GetValue(); }
		}
		/// <summary>
		/// This returns the value computed by the subclass when the CommandRequiringValue object is enabled
		/// and pDisabledTip when present (generally a CheckMembership failure, else the subclasses' EnabledTip.
		/// If the Subclass does not implement this property appropriately, we may not end up tipping subsequent
		/// program-generated error messages... (because the client UI code uses Tip to answer questions about
		/// the tip, as well as how to display it). <br/>
		/// E.g. if the subclass has computed an Enabled false value due to a checkmembership fail, and subsequently
		/// does
		///		return (Enabled) ? ourTip : hardcodedLastCheckFailedMessage;
		/// Then the user sees unexpected ToolTips.
		/// </summary>
		/// <propertyName>Tip</propertyName>
		public Key Tip {
			// Falls back to EnabledTip when disabled with no failure message recorded.
			get { return (Enabled || pDisabledTip == null) ? EnabledTip : pDisabledTip; }
		}
		/// <summary>
		/// This is a predicate on whether the current Value is of the the same type as the type the CommandRequiringValue subclass
		/// object accepts.
		/// </summary>
		/// <propertyName>Enabled</propertyName>
		public bool Enabled {
			get { return pEnabled; }
			set {
				// The event is raised only on an actual change of state, never for a repeated
				// value.
				if (pEnabled != value) {
					pEnabled = value;
					if (EnabledChanged != null)
						EnabledChanged();
				}
			}
		}

		public event IEnabledChangedEvent EnabledChanged;

		/// <summary>
		/// This must be implemented by subclasses to execute the subclass task that is to be fed this.Value when the ICommand is Enabled.
		/// </summary>
		/// <methodName>Execute</methodName>
		public abstract void Execute();

		/// <summary>
		/// This must be implemented by subclasses to indicate if the execution is to be done elevated.
		/// </summary>
		/// <propertyName>RunElevated</propertyName>
		public abstract bool RunElevated {
			get;
		}

		/// <summary>
		/// This returns a Key that should be used by the subclass instance when it can be used (i.e. when Value is assignable to TypeInfo).
		/// </summary>
		/// <propertyName>EnabledTip</propertyName>
		protected abstract Key EnabledTip {
			get;
		}
	}
}
