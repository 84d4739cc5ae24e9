using Dalsavik.Libraries.DataFlow;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.XAF.UI {
	/// <summary>
	/// This provides a wrapper around an existing DisablerProperties object to return a specific Enabled Tip.
	/// For corresponding examples in the ViewModel compatible world, see ControlProperties.InTableExpression and
	/// ...UntranslatedString
	/// </summary>
	/// <className>DisablerPropertiesWithEnabledTip</className>
	[SuppressViewModelReplacement]
	public class DisablerPropertiesWithEnabledTip : WeaklySubscribingDisablerReferencer, IDisablerProperties {
		/// <summary>
		/// This is the tip to be used with Enabled is true. Otherwise we return the wrapped Disabler's Tip,
		/// which, if the wrapped is a NotifyingCommandDisabler, SettableDisablerWithTip, or CallDelegateCommand,
		/// will be the same as its EnabledTip.
		/// </summary>
		/// <fieldName>EnabledTip</fieldName>
		private Key EnabledTip;
		/// <summary>
		/// This constructs the DisablerPropertiesWithEnabledTip
		/// </summary>
		/// <param name="enabledTip">This is the string to be used whenever Enabled returns true</param>
		/// <param name="wrappedDisablerProperties">This is the DisablerProperties we are wrapping
		/// </param>
		/// <methodName>DisablerPropertiesWithEnabledTip</methodName>
		public DisablerPropertiesWithEnabledTip(Key enabledTip, IDisablerProperties wrappedDisablerProperties) {
			// Tip returns this key only while the wrapped disabler is enabled.
			EnabledTip = enabledTip;
			WrappedDisablerProperties = wrappedDisablerProperties;

			// The subscription is weak, so the wrapped disabler does not keep this wrapper alive.
			SubscribeTo(wrappedDisablerProperties);
		}

		/// <summary>
		/// This refers to the object we are wrapping.
		/// </summary>
		/// <propertyName>WrappedDisablerProperties</propertyName>
		public IDisablerProperties WrappedDisablerProperties {
			get;
			private set;
		}

		/// <summary>
		/// This handles the EnabledChanged events from its Disabler and raises its own event in response.
		/// </summary>
		/// <methodName>EnabledChangedCallback</methodName>
		protected override void EnabledChangedCallback() {
			// Changes are forwarded without being filtered, because Enabled is read straight from
			// the wrapped disabler.
			if (EnabledChanged != null)
				EnabledChanged();
		}
		/// <summary>
		/// This supplies the tip for the Disabler when true, and uses the Disabler's reason when false.
		/// </summary>
		public Key Tip {
			// While disabled, the tip of the wrapped disabler is passed through unchanged.
			get {return (Enabled) ? EnabledTip : WrappedDisablerProperties.Tip;}
		}

		/// <summary>
		/// <inheritdoc/>
		/// </summary>
		public bool Enabled {
			get { return WrappedDisablerProperties.Enabled; }
		}

		public event IEnabledChangedEvent EnabledChanged;
	}
}
