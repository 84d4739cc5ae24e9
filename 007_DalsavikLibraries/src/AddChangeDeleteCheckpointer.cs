using System.Collections.Generic;

namespace Dalsavik.Libraries {
	/// <summary>
	/// A checkpointed collection of objects that records, per checkpoint, which objects were added, changed or deleted
	/// (with their old values), and undoes those changes on rollback.
	/// </summary>
	public abstract class AddChangeDeleteCheckpointer<ObjectType, OldValuesType> : CheckpointedObject<AddChangeDeleteCheckpointDataImplementation<ObjectType, OldValuesType>>
		where ObjectType : class
		where OldValuesType : class {
		protected abstract OldValuesType GetOldValues(ObjectType obj);
		protected abstract void RollbackAdd(ObjectType obj);
		protected abstract void RollbackChange(ObjectType obj, OldValuesType oldValues);
		protected abstract void RollbackDelete(ObjectType obj, OldValuesType oldValues);

		// Non-null only while rolling back: the net changes to undo, gathered from the newest checkpoint back to the target.
		// Changes made by the undoing itself are not recorded.
		private Dictionary<ObjectType, AddChangeDeleteCheckpointDataImplementation<ObjectType, OldValuesType>.Change> CollectedRollbackChanges;

		protected void ObjectAdded(ObjectType obj) {
			if (CollectedRollbackChanges == null)
				ActiveCheckpoint.Changes.Add(obj, AddChangeDeleteCheckpointDataImplementation<ObjectType, OldValuesType>.Change.NewAdd());
		}
		protected void ObjectChanging(ObjectType obj) {
			// Only the first change in a checkpoint keeps the old values.
			if (CollectedRollbackChanges == null && !ActiveCheckpoint.Changes.ContainsKey(obj))
				ActiveCheckpoint.Changes.Add(obj, AddChangeDeleteCheckpointDataImplementation<ObjectType, OldValuesType>.Change.NewChange(GetOldValues(obj)));
		}
		/// <summary>
		/// The object's pending state ends (its values may change); recorded like a change.
		/// </summary>
		protected void ObjectCommitting(ObjectType obj) {
			ObjectChanging(obj);
		}
		protected void ObjectDeleting(ObjectType obj) {
			if (CollectedRollbackChanges != null)
				return;
			AddChangeDeleteCheckpointDataImplementation<ObjectType, OldValuesType>.Change value;
			if (!ActiveCheckpoint.Changes.TryGetValue(obj, out value))
				ActiveCheckpoint.Changes.Add(obj, AddChangeDeleteCheckpointDataImplementation<ObjectType, OldValuesType>.Change.NewDelete(GetOldValues(obj)));
			else if (value.Type == AddChangeDeleteCheckpointDataImplementation<ObjectType, OldValuesType>.ChangeType.Add)
				// Deleting what was added in this checkpoint leaves nothing to undo.
				ActiveCheckpoint.Changes.Remove(obj);
			else {
				value.Type = AddChangeDeleteCheckpointDataImplementation<ObjectType, OldValuesType>.ChangeType.Delete;
				ActiveCheckpoint.Changes[obj] = value;
			}
		}
		protected sealed override AddChangeDeleteCheckpointDataImplementation<ObjectType, OldValuesType> NewCheckpoint() {
			// A checkpoint with no changes yet is reused.
			if (ActiveCheckpoint == null || ActiveCheckpoint.Changes.Count != 0)
				return new AddChangeDeleteCheckpointDataImplementation<ObjectType, OldValuesType>(this);
			return ActiveCheckpoint;
		}
		protected sealed override void StartRollback() {
			CollectedRollbackChanges = new Dictionary<ObjectType, AddChangeDeleteCheckpointDataImplementation<ObjectType, OldValuesType>.Change>(ObjectByReferenceEqualityComparer<ObjectType>.Instance);
		}
		protected sealed override void RollbackActive() {
			// Merge the newer changes gathered so far into the active (older) checkpoint's changes, which become the collection.
			var local = ActiveCheckpoint.Changes;
			foreach (var newer in CollectedRollbackChanges) {
				AddChangeDeleteCheckpointDataImplementation<ObjectType, OldValuesType>.Change older;
				if (!local.TryGetValue(newer.Key, out older))
					local.Add(newer.Key, newer.Value);
				else if (newer.Value.Type == AddChangeDeleteCheckpointDataImplementation<ObjectType, OldValuesType>.ChangeType.Delete) {
					// An older add and a newer delete cancel out; an older change becomes a delete of the older values.
					if (older.Type == AddChangeDeleteCheckpointDataImplementation<ObjectType, OldValuesType>.ChangeType.Add)
						local.Remove(newer.Key);
					else if (older.Type == AddChangeDeleteCheckpointDataImplementation<ObjectType, OldValuesType>.ChangeType.Change) {
						older.Type = AddChangeDeleteCheckpointDataImplementation<ObjectType, OldValuesType>.ChangeType.Delete;
						local[newer.Key] = older;
					}
				}
			}
			CollectedRollbackChanges = local;
		}
		protected sealed override void EndRollback() {
			foreach (var kv in CollectedRollbackChanges) {
				switch (kv.Value.Type) {
				case AddChangeDeleteCheckpointDataImplementation<ObjectType, OldValuesType>.ChangeType.Add:
					RollbackAdd(kv.Key);
					break;
				case AddChangeDeleteCheckpointDataImplementation<ObjectType, OldValuesType>.ChangeType.Change:
					RollbackChange(kv.Key, kv.Value.OldValues);
					break;
				case AddChangeDeleteCheckpointDataImplementation<ObjectType, OldValuesType>.ChangeType.Delete:
					RollbackDelete(kv.Key, kv.Value.OldValues);
					break;
				}
			}
			CollectedRollbackChanges = null;
			ActiveCheckpoint.Changes.Clear();
		}
	}
}
