using System.Collections.Generic;
using System.Text;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.XAF.UI {
	/// <summary>
	/// This class combines several DisablerProperties to form a flat topically-related
	/// group of instances in which we will disable ourselves if all of the contained ones
	/// are not enabled. A performance issue may arise in unusually complex cases, because we're
	/// in a method to, given the notification of some disabler's EnabledChanged event, we
	/// check flagswise the whole collection to determine if our Enabled value changed.
	/// In principle we could, with some root-based aggregation code that we don't have, know
	/// what to Notify when an individual object changed, computed some subset  of the larger
	/// collection to recompute the enabledness of, etc. but it will JFW for now (assuming complex
	/// collections of DisablerProperties don't become bog-down causers.
	/// </summary>
	/// <className>MultiDisablerIfAnyEnabled</className>
	[SuppressViewModelReplacement]
	public class MultiDisablerIfAnyEnabled : WeaklySubscribingDisablerReferencer, IDisablerProperties {
		/// <summary>
		/// This is the list of Disablers to examine to determine if its status change
		/// </summary>
		/// <fieldName>Disablers</fieldName>
		protected List<IDisablerProperties> Disablers = new List<IDisablerProperties>();
		/// <summary>
		/// Construct a MultiDisablerIfAnyEnabled, at this point users of the class must construct it
		/// with all the disablers of interest to the granular control over actions.
		/// </summary>
		/// <methodName>MultiDisablerIfAnyEnabled</methodName>
		public MultiDisablerIfAnyEnabled(params IDisablerProperties[] rest) {
			// Starts enabled with no entries; the first disabled Add then triggers a recalculation
			// and turns this disabled.
			Enabled = true;
			Tip = null;
			for (int i = 0; i < rest.Length; i++)
				Add(rest[i]);
		}
		/// <summary>
		/// This allows a DisablerProperties to be added to the MultiDisablerIfAnyEnabled object.
		/// </summary>
		/// <methodName>Add</methodName>
		public void Add(IDisablerProperties dp) {
			SubscribeTo(dp);
			Disablers.Add(dp);
			// An entry whose state differs from the group's triggers a recalculation; an entry
			// matching the group's state leaves it as it is.
			if (dp.Enabled != Enabled)
				// If a disabler was disabled and then we added an enabled one, be sure
				// to compute the enabled bit again, because we can't just assume indpendent actions:
				// we must consider the first already-disabled command to the last one in our list.
				EnabledChangedCallback();
		}
		/// <summary>
		/// <inheritdoc/>
		/// </summary>
		protected override void EnabledChangedCallback() {
			int i = Disablers.Count;
			// Enabled when any entry is enabled; an empty list would make it disabled, but that
			// state is reached only through a callback.
			while (--i>=0 && !Disablers[i].Enabled)
				;
			bool wasEnabled = Enabled;
			Enabled =  i >= 0;
			// Be sure not to send an EnabledChanged when the current command is still enabled, just a different one,
			// in which case we want ICommand users to remain blissfully unaware of action needing to be taken..
			if (wasEnabled!=Enabled) {
				if (Enabled)
					Tip = null;
				else {
					// Tips are joined last-first, one per line. Any entry whose Tip is null throws
					// here.
					StringBuilder newTip = new StringBuilder();
					i=Disablers.Count;
					while (--i >= 0) {
						newTip.Append(Disablers[i].Tip.Translate());
						if (i > 0)
							newTip.AppendLine();
					}
					Tip = GeneralKeyBuilder.T(newTip.ToString());
				}
				if (EnabledChanged != null)
					EnabledChanged();
			}
		}
		/// <summary>
		/// This returns the Tip to display as appropriate (nothing=="Enabled", else the combined Tips of the disabled
		/// Disablers).
		/// </summary>
		public Key Tip {
			get;
			private set;
		}
		/// <summary>
		/// This property indicates whether any underlying Disabler is enabled.
		/// </summary>
		/// <propertyName>Enabled</propertyName>
		public bool Enabled {
			get;
			private set;
		}
		/// <summary>
		/// <inheritdoc/>
		/// </summary>
		public event IEnabledChangedEvent EnabledChanged;
	}	
}
