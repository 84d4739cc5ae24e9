using System.Collections.Generic;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.XAF.UI {
	/// <summary>
	/// This class combines several DisablerProperties to form a hierarchical and optionally topically-related
	/// group of subordinate collections of individual DisablerProperties objects. This is in contrast to
	/// MultiDisablerIfAnyEnabled which aggregates them in a flat manner to deriver one set of properties at this group
	/// based on the underlying props.
	/// </summary>
	/// <className>MultiDisablerIfAllEnabled</className>
	[SuppressViewModelReplacement]
	public class MultiDisablerIfAllEnabled : WeaklySubscribingDisablerReferencer, IDisablerProperties {
		/// <summary>
		/// This is the list of Disablers that we are combining.
		/// </summary>
		/// <fieldName>Disablers</fieldName>
		protected List<IDisablerProperties> Disablers = new List<IDisablerProperties>();
		/// <summary>
		/// This points to the sub-disabler with the presently computed disabling tip: or -1 if
		/// none of the Disablers returns disabled.
		/// </summary>
		/// <fieldName>pSpoiler</fieldName>
		private int pSpoiler = -1;
		/// <summary>
		/// Construct a MultiDisablerIfAllEnabled without any disablers.
		/// </summary>
		/// <methodName>MultiDisablerIfAllEnabled</methodName>
		public MultiDisablerIfAllEnabled() {
		}
		/// <summary>
		/// Construct a MultiDisablerIfAllEnabled independently to first then with rest.
		/// </summary>
		/// <methodName>MultiDisablerIfAllEnabled</methodName>
		public MultiDisablerIfAllEnabled(IDisablerProperties first) {
			// A null first disabler is skipped, which leaves the group empty and therefore
			// enabled.
			if (first != null)
				Add(first);
		}
		/// <summary>
		/// Construct a MultiDisablerIfAllEnabled
		/// </summary>
		/// <param name="first">The first disabler in the group, always a default</param>
		/// <param name="rest">The group of subsequent disablers, the first of which also acts as a default.</param>
		/// <methodName>MultiDisablerIfAllEnabled</methodName>
		public MultiDisablerIfAllEnabled(IDisablerProperties first, params IDisablerProperties[] rest)
			: this(first) {
			AddRange(rest);
		}
		/// <summary>
		/// This allow many DisablerProperties to be added to the MultiDisablerIfAllEnabled object in one method call.
		/// </summary>
		/// <methodName>AddRange</methodName>
		public void AddRange(params IDisablerProperties[] dps) {
			if (dps != null) {
				for (int i = 0; i < dps.Length; i++) {
					// Adding stops at the first null entry, so any disablers after it are skipped.
					if (dps[i] == null)
						break;
					Add(dps[i]);
				}
			}
		}
		/// <summary>
		/// This allows a DisablerProperties to be added to the MultiDisablerIfAllEnabled object.
		/// </summary>
		/// <methodName>Add</methodName>
		public int Add(IDisablerProperties dp) {
			SubscribeTo(dp);
			int newIndex = Disablers.Count;
			Disablers.Add(dp);
			// A new disabled entry has the highest index, so it must become the spoiler; an
			// enabled addition cannot change the result.
			if (!dp.Enabled && newIndex > pSpoiler)
				EnabledChangedCallback();
			return newIndex;
		}
		/// <summary>
		/// This allows the number of dependent Disablers to be determined.
		/// </summary>
		/// <propertyName>Count</propertyName>
		public int Count {
			get { return Disablers.Count; }
		}
		/// <summary>
		/// This examines all of its DisablerProperties objects in Disablers and seeks to find the one with the
		/// highest index. Once the highest index is found that is not enabled, we remember that as both a place
		/// to find the Tip and indicate that we are also disabled. If they are all Enabled, then the core
		/// of the class is also Enabled.
		/// </summary>
		protected override void EnabledChangedCallback() {
			// Finds the last disabled entry. For example flags {false, true, false} give pSpoiler
			// 2, and all enabled gives -1.
			int i = Disablers.Count;
			while (--i>=0 && Disablers[i].Enabled)
				;
			bool wasEnabled = Enabled;
			pSpoiler = i;
			// The event is raised only when the overall state flips, not when the spoiler merely
			// moves to another entry.
			if (wasEnabled!=Enabled && (EnabledChanged!=null))
				EnabledChanged();
		}
		/// <summary>
		/// This returns the Tip to display as appropriate (nothing=="Enabled", else whatever Tip provided by the disabled node
		/// of the core we are wrapping).
		/// </summary>
		public virtual Key Tip {
			get {
				// An enabled group has no tip, and an empty group counts as enabled.
				if (Enabled)
					return null;
				return Disablers[pSpoiler].Tip;
			}
		}
		/// <summary>
		/// This fulfills the Disabler's requirement to specify whether it is enabled or not.
		/// It is true if all underlying Disablers are enabled, else false if some not. The underlying
		/// Disabler maintains this as a cache of the computation.
		/// </summary>
		public bool Enabled {
			get { return pSpoiler < 0; }
		}
		/// <summary>
		/// <inheritdoc/>
		/// </summary>
		public event IEnabledChangedEvent EnabledChanged;
	}
}
