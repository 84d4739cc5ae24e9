using System.Collections.Generic;
using Dalsavik.Libraries;

namespace Dalsavik.TelvaLix.Database {
	/// <summary>
	/// This is a standard base implementation for an incrementally checkpointable object. The type parameter is the
	/// type of checkpoint implementation to create, which must derive from this one.
	/// </summary>
	public abstract class IncrementalCheckpointData<CT> : ICheckpointData where CT : IncrementalCheckpointData<CT> {
		/// <summary>
		/// A newly created checkpoint has a copy of the active checkpoint before it was checkpointed.
		/// </summary>
		protected IncrementalCheckpointData(IncrementallyCheckpointableObject<CT> checkpointedObject) {
			// Each checkpoint links to the one before it, forming the chain that Rollback walks
			// backward.
			PreviousCheckpoint = checkpointedObject.ActiveCheckpoint;
		}
		/// <summary>
		/// The active checkpoint information before it was checkpointed.
		/// </summary>
		public readonly CT PreviousCheckpoint;
	}

	/// <summary>
	/// This is a specific implementation of an incremental checkpointing that uses a base of an object and a set of changes from it.
	/// The creating object must give us the implementation class types that way we don't have to worry about field names colliding
	/// in their and our data.
	/// </summary>
	public class XxxCheckpointDataImplementation<ObjectType, OldValuesType> : IncrementalCheckpointData<XxxCheckpointDataImplementation<ObjectType, OldValuesType>> where ObjectType : class where OldValuesType : class {
		//! The set of changes made since the previous checkpoint for a certain Persistent object.
		public Dictionary<ObjectType,Change> Changes;
		/// <summary>
		/// An Add that is later changed stays an Add; a Change that is later deleted becomes a
		/// Delete and keeps its first OldValues.
		/// </summary>
		public enum ChangeType {
			Add,
			Change,
			Delete
		}
		/// <summary>
		/// This is a struct, so callers that edit a copy taken from the dictionary must write it
		/// back to the dictionary.
		/// </summary>
		public struct Change {
			public ChangeType Type;
			public OldValuesType OldValues;
			public static Change NewAdd() {
				Change result = new Change();
				result.Type = ChangeType.Add;
				result.OldValues = default(OldValuesType);
				return result;
			}
			public static Change NewChange(OldValuesType oldValues) {
				Change result = new Change();
				result.Type = ChangeType.Change;
				result.OldValues = oldValues;
				return result;
			}
			public static Change NewDelete(OldValuesType oldValues) {
				Change result = new Change();
				result.Type = ChangeType.Delete;
				result.OldValues = oldValues;
				return result;
			}
		}

		/// <summary>
		/// Construct the new checkpoint data blank
		/// </summary>
		public XxxCheckpointDataImplementation(XxxCheckpointer<ObjectType,OldValuesType> checkpointedObject)
			: base(checkpointedObject) {
			// Keys compare by reference, so two rows that are equal by value are still tracked
			// separately.
			Changes = new Dictionary<ObjectType, Change>(ObjectByReferenceEqualityComparer<ObjectType>.Instance);
		}
	}
}
