using System;
using System.Collections;
using System.Collections.Generic;
namespace Dalsavik.Libraries {
	/// <summary>
	/// Since the implementation of rollback of a Hashtable/IDsplitionary/IList etc. can be fairly simple
	/// we have a set of statically-declared derivations of ICheckpointData to contain this kind of information.
	/// In simpler cases we would invoke SomeCheckpointedThing.Clone() as the memento but for complex situations we create an object
	/// that represents only the delta rather than the entire object state.<p>Note that in some cases the information contained in one of these objects can have the
	/// effect of applying the checkpoint (for instance, we might store only the discarded contents in the checkpoint and the "rollback" is the
	/// restoration of the discarded objects). Thus, these objects are only usable as a the ICheckpointData argument to their
	/// corresponding (Checkpointed)ObjectType.Rollback calls - calling RollbackActive() on such an object is semantically correct ("undo")
	/// but "backwards" (it would reapply the changes).</p>	
	/// </summary>
	public class AddChangeDeleteCheckpointDataImplementation<ObjectType, OldValuesType> : CheckpointData<AddChangeDeleteCheckpointDataImplementation<ObjectType, OldValuesType>> where ObjectType : class where OldValuesType : class {
		public enum ChangeType {
			Add,
			Change,
			Delete
		}
		public struct Change {
			public ChangeType Type;
			public OldValuesType OldValues;
			public static Change NewAdd() {
				Change res;
				res.Type = ChangeType.Add;
				// For an add there is nothing earlier to restore; undoing it means removing the
				// entry.
				res.OldValues = null;
				return res;
			}
			public static Change NewChange(OldValuesType oldValues) {
				Change res;
				res.Type = ChangeType.Change;
				res.OldValues = oldValues;
				return res;
			}
			public static Change NewDelete(OldValuesType oldValues) {
				Change res;
				res.Type = ChangeType.Delete;
				res.OldValues = oldValues;
				return res;
			}
		}
		/// <summary>
		/// Construct a checkpoint record which has no recorded changes to the key-to-entries mapping.
		/// If no further changes are made, then the Checkpoint will have no effect.
		/// </summary>
		/// <param name="checkpointedObject"></param>
		public AddChangeDeleteCheckpointDataImplementation(AddChangeDeleteCheckpointer<ObjectType, OldValuesType> checkpointedObject)
			: base(checkpointedObject) {
		}

		/// <summary>
		/// Keys are compared by reference, so objects that are equal but distinct are tracked
		/// separately and overridden Equals does not merge them. Each object has one Change per
		/// checkpoint.
		/// </summary>
		public Dictionary<ObjectType, Change> Changes = new Dictionary<ObjectType, Change>(ObjectByReferenceEqualityComparer<ObjectType>.Instance);
	}
}
