using System;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.XAF.UI {
	/// <summary>
	/// This provides an ICommand object that is permanently disabled and allows setting of a
	/// Caption to explain the cause
	/// </summary>
	/// <className>PermanentlyDisabledCommand</className>
	/// <seealso cref="PermanentlyDisabledCommand"/>
	/// <seealso cref="CallDelegateCommand"/>
	/// <seealso cref="NotifyingCommandDisabler"/>
	[SuppressViewModelReplacement]
	public class PermanentlyDisabledCommand : ICommand {
		/// <summary>
		/// This is a place to keep the string to use in the users 
		/// </summary>
		/// <fieldName>DisabledTip</fieldName>
		private Key DisabledTip;

		/// <summary>
		/// The disabled tip is always returned as Tip, since this command is never enabled.
		/// </summary>
		public PermanentlyDisabledCommand(Key disabledTip) {
			DisabledTip = disabledTip;
		}

		public void Execute() {
			// Reaching this means a caller ran the command without checking Enabled.
			throw new System.Exception(GeneralKeyBuilder.I("The method or operation is not implemented."));
		}

		public bool RunElevated {
			get { return false; }
		}

		public Key Tip {
			get { return DisabledTip; }
		}

		public bool Enabled {
			get { return false; }
		}

		/// <summary>
		/// The accessors discard subscriptions because the state never changes, so nothing is held.
		/// </summary>
		public event IEnabledChangedEvent EnabledChanged {
			add { }
			remove { }
		}
	}
}
