using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Translation;
using System;
using System.Collections;
using System.Collections.Generic;

namespace Dalsavik.Libraries.DBAccess {
	/// <summary>
	/// This class specifies an UpgradeStep that is a sequence of other steps.
	/// </summary>
	public class UpgradeStepSequence : UpgradeStep, IEnumerable<UpgradeStep> {
		// These fields initialized by constructor.
		private UpgradeStep[] Substeps;

		/// <summary>
		/// Perform an UpgradeStepSequence.
		/// </summary>
		/// <param name="substeps"></param>
		public UpgradeStepSequence(params UpgradeStep[] substeps)
			: this(ZeroMinimumInitialVersion, InfiniteMaximumInitialVersion, substeps) {
		}
		/// <summary>
		/// Perform an UpgradeStepSequence.
		/// The two optional versions are used by any conditionals in the substeps constructs.
		/// </summary>
		/// <param name="minimalInitialVersion"></param>
		/// <param name="substeps"></param>
		public UpgradeStepSequence(Version minimalInitialVersion, params UpgradeStep[] substeps) : this(minimalInitialVersion, InfiniteMaximumInitialVersion, substeps) {

		}
		/// <summary>
		/// Perform an UpgradeStepSequence.
		/// The two optional versions are used by any conditionals in the substeps constructs.
		/// </summary>
		/// <param name="minimalInitialVersion"></param>
		/// <param name="maximumInitialVersion"></param>
		/// <param name="substeps"></param>
		public UpgradeStepSequence(Version minimalInitialVersion, Version maximumInitialVersion, params UpgradeStep[] substeps)
			: base(minimalInitialVersion, maximumInitialVersion) {
			// The array is kept as passed, not copied, so the caller must not change it after
			// construction.
			Substeps = substeps;
		}

		/// <summary>
		/// Perform this upgrade step.
		/// </summary>
		/// <param name="startingVersion">Version of program/database/dataset that this step is being applied to.</param>
		/// <param name="session"></param>
		/// <param name="schema"></param>
		/// <param name="handler"></param>
		public override void Perform(Version startingVersion, ISession session, DBI_Database schema, DBVersionHandler handler) {
			// Iterate over all the applicable substeps doing them.
			for (int i = 0; i < Substeps.Length; ++i)
				try {
					// The range is half-open: a step applies when its minimum is at or below the
					// starting version and its maximum is strictly above it.
					if (startingVersion >= Substeps[i].MinimumInitialVersion && startingVersion < Substeps[i].MaximumInitialVersion) {
						// Every substep sees the same starting version, not a version advanced by
						// earlier substeps.
						Substeps[i].Perform(startingVersion, session, schema, handler);
					}
				}
				catch (Exception e) {
					// Context numbers substeps from 1, so a failure in the first of three reads
					// "substep 1 of 3"; the original exception is rethrown unchanged.
					Exception.AddContext(e, new MessageExceptionContext(KB.K("in upgrade substep {0} of {1}"), i + 1, Substeps.Length));
					throw;
				}
		}

		/// <summary>
		/// Reverse this upgrade step.
		/// </summary>
		/// <param name="startingVersion">Version that upgrade step is being reversed to.</param>
		/// <param name="schema"></param>
		public override void Reverse(Version startingVersion, DBI_Database schema) {
			// Iterate over all the applicable substeps doing them.
			for (int i = Substeps.Length; --i >= 0; )
				try {
					// Substeps are reversed last-to-first so each undo runs against the state its
					// matching Perform left behind.
					if (startingVersion >= Substeps[i].MinimumInitialVersion && startingVersion < Substeps[i].MaximumInitialVersion) {
						Substeps[i].Reverse(startingVersion, schema);
					}
				}
				catch (Exception e) {
					Exception.AddContext(e, new MessageExceptionContext(KB.K("in upgrade substep {0} of {1}"), i + 1, Substeps.Length));
					throw;
				}
		}

		#region IEnumerable<UpgradeStep> Members
		/// <summary>
		/// Enumerates every substep, including those whose version range would skip them.
		/// </summary>
		public IEnumerator<UpgradeStep> GetEnumerator() {
			return ((IEnumerable<UpgradeStep>)this.Substeps).GetEnumerator();
		}

		#endregion

		#region IEnumerable Members

		IEnumerator IEnumerable.GetEnumerator() {
			return ((IEnumerable<UpgradeStep>)this.Substeps).GetEnumerator();
		}

		#endregion

	}
}
