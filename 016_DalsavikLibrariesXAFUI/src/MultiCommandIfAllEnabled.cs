using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.XAF.UI {
	/// <summary>
	/// This class combines several commands and disablers, in which we will execute the first command
	/// only when all of them are Enabled.
	/// </summary>
	/// <className>MultiCommandIfAllEnabled</className>
	[SuppressViewModelReplacement]
	public class MultiCommandIfAllEnabled : MultiDisablerIfAllEnabled, ICommand {
		/// <summary>
		/// Construct a MultiCommandIfAllEnabled without any commands.
		/// </summary>
		/// <methodName>MultiCommandIfAllEnabled</methodName>
		public MultiCommandIfAllEnabled() {
		}
		/// <summary>
		/// Construct a MultiCommandIfAllEnabled with a single command.
		/// </summary>
		/// <methodName>MultiCommandIfAllEnabled</methodName>
		public MultiCommandIfAllEnabled(ICommand first)
			: base(first) {
		}
		/// <summary>
		/// Construct a MultiCommandIfAllEnabled
		/// </summary>
		/// <param name="first">The command in the group that is executed</param>
		/// <param name="rest">The group of subsequent disablers, all of which must be enabled for the command to be enabled.</param>
		/// <methodName>MultiCommandIfAllEnabled</methodName>
		public MultiCommandIfAllEnabled(ICommand first, params IDisablerProperties[] rest)
			: base(first, rest) {
		}

		/// <summary>
		/// Returns the Tip to use by looking at the enabled state of the underlying .. if the underlying
		/// is enabled, then the returned tip will be the tip of the first one in the Disablers list,
		/// else the one pointed at by pSpoiler.
		/// </summary>
		/// <propertyName>Tip</propertyName>
		public override Key Tip {
			// When enabled, the tip comes from the first entry, which is the command; when
			// disabled, it comes from the last disabled entry.
			get { return Enabled ? Disablers[0].Tip : base.Tip; }
		}

		/// <summary>
		/// This executes the first ICommand in the list when all are Enabled; otherwise it does nothing.
		/// </summary>
		/// <methodName>Execute</methodName>
		public void Execute() {
			// Casting the first entry to ICommand throws if it is not a command, which can happen
			// after the parameterless constructor and a later Add.
			if (Enabled) {
				((ICommand)Disablers[0]).Execute();
			}
		}

		/// <summary>
		/// Return the value of the RunElevated property from the its currently selected command, or false when not Enabled.
		/// <propertyName>RunElevated</propertyName>
		/// </summary>
		public bool RunElevated {
			// Reports false while disabled, whatever the first command would say.
			get { return Enabled && ((ICommand)Disablers[0]).RunElevated; }
		}
		/// <summary>
		/// This provides the command that is being used to determine the enabled-ness of the multicommand and
		/// is the one that will get executed when the Execute() function is called
		/// </summary>
		/// <propertyName>CurrentSelectedCommand</propertyName>
		public ICommand CurrentSelectedCommand {
			// Null while any member is disabled.
			get { 
				if (!Enabled)
					return null;
				return (ICommand)Disablers[0];
			}
		}
	}
}
