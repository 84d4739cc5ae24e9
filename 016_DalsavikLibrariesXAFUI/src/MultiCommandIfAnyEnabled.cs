using System.Collections;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.XAF.UI {
	/// <summary>
	/// This class combines several CompositeCommands to form a list of ICommands, in which we will dynamically select
	/// the last one that is Enabled.
	/// </summary>
	/// <className>MultiCommandIfAnyEnabled</className>
	[SuppressViewModelReplacement]
	public class MultiCommandIfAnyEnabled : WeaklySubscribingDisablerReferencer, ICommand {
		/// <summary>
		/// This is the list of CommandDisablers to examine to determine if we should do the Enable action
		/// </summary>
		/// <fieldName>Commands</fieldName>
		private ArrayList Commands = new ArrayList();
		/// <summary>
		/// This holds the 0-based index of the last command in Commands we found that was enabled: or -1 when none
		/// was found enabled.
		/// </summary>
		/// <fieldName>pActive</fieldName>
		private int pActive = -1;
		/// <summary>
		/// Construct a MultiCommandIfAnyEnabled basically as a method to initialize Commands and pActive.
		/// </summary>
		/// <methodName>MultiCommandIfAnyEnabled</methodName>
		public MultiCommandIfAnyEnabled(ICommand firstCommand) {
			// Selection prefers the highest index, so commands added later override earlier ones
			// whenever they are enabled.
			Add(firstCommand);
		}
		/// <summary>
		/// Construct a MultiCommandIfAnyEnabled
		/// </summary>
		/// <param name="firstCommand">The first command in the group, always the default</param>
		/// <param name="rest">The group of subsequent commands.</param>
		/// <methodName>MultiCommandIfAnyEnabled</methodName>
		public MultiCommandIfAnyEnabled(ICommand firstCommand, params ICommand[] rest) {
			Add(firstCommand);
			AddRange(rest);
		}
		/// <summary>
		/// This allow many ICommands to be added to the MultiCommandIfAnyEnabled object in one method call.
		/// </summary>
		/// <methodName>AddRange</methodName>
		public void AddRange(params ICommand[] dps) {
			// Adding stops at the first null entry, so any commands after it are skipped.
			if (dps != null) {
				for (int i = 0; i < dps.Length; i++) {
					if (dps[i] == null)
						break;
					Add(dps[i]);
				}
			}
		}
		/// <summary>
		/// This allows an ICommand to be added to the MultiCommandIfAnyEnabled command list to be
		/// examined when looking for an enabled ICommand
		/// </summary>
		/// <methodName>Add</methodName>
		public int Add(ICommand dp) {
			SubscribeTo(dp);
			// ArrayList.Add returns the new index, which is the count before the add.
			int newIndex = Commands.Add(dp);
			// A newly added enabled command is always at the highest index, so it becomes the
			// selection; disabled additions cannot change it.
			if (dp.Enabled && pActive < newIndex)
				EnabledChangedCallback();
			return newIndex;
		}
		/// <summary>
		/// This examines all of its DisablerProperties objects in Commands and seeks to find one that is enabled:
		/// the last one in the presented order is selected, or they are all disabled and we are too.
		/// </summary>
		/// <methodName>EnabledChangedCallback</methodName>
		protected override void EnabledChangedCallback() {
			// Scans from the end, so for example enabled flags {true, false, true} give pActive 2,
			// and all disabled gives -1.
			int i = Commands.Count;
			while (--i >= 0 && !((ICommand)Commands[i]).Enabled)
				;
			bool wasEnabled = Enabled;
			pActive = i;
			// Be sure not to send an EnabledChanged when the current command is still enabled, just a different one,
			// in which case we want anyone dependent only on the Enabled bit to remain unaware of changes to the subCommand.
			if (wasEnabled != Enabled && EnabledChanged != null)
				EnabledChanged();
		}
		/// <summary>
		/// This provides access to the indexed ICommand that is the one to use to implement the Execute, RunElevated and Tip properties
		/// of this MultiCommand.
		/// </summary>
		/// <propertyName>CommandToUse</propertyName>
		private ICommand CommandToUse {
			// With nothing enabled, pActive is -1 and index 0 is used instead, which makes the
			// first command the fallback for Execute, Tip and RunElevated.
			get { return (ICommand)Commands[pActive<=0 ? 0 : pActive]; }
		}

		/// <summary>
		/// This executes the ICommand selected by EnabledChangedCallback, or the first one in the list
		/// when none is Enabled.
		/// </summary>
		/// <methodName>Execute</methodName>
		public void Execute() {
			// Execute the command indicated by pActive.
			CommandToUse.Execute();
		}

		/// <summary>
		/// Return the value of the RunElevated property from the its currently selected command.
		/// <propertyName>RunElevated</propertyName>
		/// </summary>
		public bool RunElevated {
			get { return CommandToUse.RunElevated; }
		}
		/// <summary>
		/// This returns the Tip of the command we selected with EnabledChangedCallback (or is called
		/// it internally as a result of handling a EnabledChanged event)
		/// </summary>
		/// <propertyName>Tip</propertyName>
		public Key Tip {
			get { return CommandToUse.Tip; }
		}
		/// <summary>
		/// This property indicates whether there is an enabled command in the list of Commands: if
		/// there is (i.e. we selected an existing one as the suitable one to execute, with pActive>=0)
		/// we're enabled, else we are disabled. This is intended to make this class safe to subgroup into
		/// ancestor MultiCommands, because the ancestor will invoke Enabled on its descendants.
		/// </summary>
		/// <propertyName>Enabled</propertyName>
		public bool Enabled {
			// Enabled is derived only from pActive, so it is accurate only as of the last
			// recalculation.
			get { return pActive >= 0; }
		}
		/// <summary>
		/// <inheritdoc/>
		/// </summary>
		public event IEnabledChangedEvent EnabledChanged;
		public ICommand CurrentSelectedCommand {
			// Unlike CommandToUse, this returns null rather than a fallback when nothing is
			// enabled.
			get { return pActive >= 0 ? (ICommand)Commands[pActive] : null; }
		}
	}	
}
