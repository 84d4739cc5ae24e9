using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.UI;

namespace Dalsavik.Libraries.DataFlow {
	/// <summary>
	/// Implements IDisablerProperties to behave as described in the ctor
	/// </summary>
	public class DataSourceFalseDisabler : IDisablerProperties {
		readonly NotifyingSource Source;
		readonly Key pDisabledTip;
		bool pEnabled;

		/// <summary>
		/// Construct a DataSourceFalseDisabler that calls its Tip property non-null if the
		/// Source value is null_value or "false" and retrns true to its Access property otherwise
		/// </summary>
		/// <param name="disabledTip">The 'tip' to give the caller when Enabled is false</param>
		/// <param name="source">The Source that makes 'false" interpretations of its value</param>
		public DataSourceFalseDisabler(Key disabledTip, NotifyingSource source) {
			pDisabledTip = disabledTip;
			Source = source;
			// Subscribing before the first evaluation means any change raised from then on is
			// picked up.
			Source.Notify += ReEvaluate;
			ReEvaluate();
		}

		/// <summary>
		/// A non-null value that is not a bool counts as enabled; null counts as enabled.
		/// </summary>
		void ReEvaluate() {
			var v = Source.GetValue();
			// Generously accept otherwise errant values, forcing them to 'true' when we need to make a decision
			var newEnabled = v == null || !(v is bool) || ((bool)v);
			// The event is raised only on a real change, so the first evaluation in the
			// constructor fires it only when the source starts out false.
			if (newEnabled != pEnabled) {
				pEnabled = newEnabled;
				EnabledChanged?.Invoke();
			}
		}

		/// <summary>
		/// Return a non-null tip when Enabled is false
		/// </summary>
		public Key Tip {
			get { return (Enabled) ? null : pDisabledTip; }
		}

		/// <summary>
		/// Return true iff the Source is true/null_value
		/// </summary>
		public bool Enabled {
			get { return pEnabled; }
		}

		/// <summary>
		/// This event is raised whenever the enabled state may have changed
		/// </summary>
		public event IEnabledChangedEvent EnabledChanged;
	}
}
