using System.Collections.Generic;

namespace Dalsavik.TelvaLix.Database {
	/// <summary>
	/// This is a basic implementation of an incrementally checkpointable object that tracks accumulate rows (or row-like data) within
	/// each checkpoint using a Dictionary. This can be used as the base of any incrementally checkpointable class or in some combination
	/// since it uses generics to work on the data elements, both the raw or primary object being collected onto the list as well as
	/// whatever different data the list element may be.
	/// 
	/// </summary>
	/// <typeparam name="ObjectType">the primary type being collected in the implementation or a base class; objects of this type are compared by reference since they are used as the key in the Dictionary.</typeparam>
	/// <typeparam name="OldValuesType">the type the collected list elements will take, it may be the same as ObjectType.</typeparam>
	public abstract class XxxCheckpointer<ObjectType,OldValuesType> : IncrementallyCheckpointableObject<XxxCheckpointDataImplementation<ObjectType, OldValuesType>> 		where ObjectType : class
		where OldValuesType : class 
	{
		/// <summary>
		/// The implementation class must be able to get the old rowbuffer values for a row that has changed it can only happen once for the current checkpoint.
		/// </summary>
		protected abstract OldValuesType GetOldValues(ObjectType obj);

		//! Collection of object information that has changed before the current checkpoint; we checkpoint on a per-row basis; we need to collecte things as a Dictionary to allow quick selective lookup. A row can be added and then changed, we track that as Add.
		// This is only non-null when we are in the "rollback" state: When we rollback we collect the changes to be undone before undoing them, and the act of rolling back can actually cause data to be
		// changed (for example a Rollback of a Checkpointable DBI Table can run an INSERT SQL statement that performs processing that results in actual database rows being changed). We diff the
		// collected changes against the new changes - a new add that has already been rolled back can be disregarded.
		private Dictionary<ObjectType, XxxCheckpointDataImplementation<ObjectType, OldValuesType>.Change> CollectedRollbackChanges = null;

		/// <summary>
		/// Called when an object (row in a database) has been created. Unless a rollback is in progress
		/// we record it in the current checkpoint in the selective list as an Add action.
		/// </summary>
		protected void ObjectAdded(ObjectType row) {
			// During rollback, changes caused by undoing rows must not be recorded as new changes.
			if (CollectedRollbackChanges!=null)
				return;
			// Dictionary.Add throws if the same row instance is already tracked in this
			// checkpoint.
			ActiveCheckpoint.Changes.Add(row, XxxCheckpointDataImplementation<ObjectType,OldValuesType>.Change.NewAdd());
		}

		/// <summary>
		/// Called when an object/row is changing; if the row is already on the list of added or changed rows we can ignore this call (until the next checkpoint).
		/// If its not found then create a change entry for it in the active checkpoint selection set containing the un-changed values of the row.
		/// </summary>
		protected void ObjectChanging(ObjectType row) {
			if (CollectedRollbackChanges!=null)
				return;
			XxxCheckpointDataImplementation<ObjectType, OldValuesType>.Change value;
			// Only the first change in a checkpoint captures old values, so a rollback goes back
			// to the state at the checkpoint and not to some state in between.
			if (ActiveCheckpoint.Changes.TryGetValue(row, out value))
				return;
			ActiveCheckpoint.Changes.Add(row, XxxCheckpointDataImplementation<ObjectType, OldValuesType>.Change.NewChange(GetOldValues(row)));
		}
		/// <summary>
		/// Called when a row is about to be deleted. If the row was added in the current checkpoint it is just removed from the list;
		/// if it was changed the entry becomes a delete. Otherwise record the action as a delete and collect the rows original contents.
		/// Don't delete the row, that's done by the subclasses or whatever.
		/// </summary>
		protected void ObjectDeleting(ObjectType row) {
			if (CollectedRollbackChanges!=null)
				return;
			XxxCheckpointDataImplementation<ObjectType, OldValuesType>.Change value;
			if (ActiveCheckpoint.Changes.TryGetValue(row, out value)) {
				if (value.Type==XxxCheckpointDataImplementation<ObjectType, OldValuesType>.ChangeType.Add)
					// Delete a row that was Added to the set in this checkpoint; just remove from the list since un-adding removes
					ActiveCheckpoint.Changes.Remove(row);
				else {
					// Change is a struct, so the edited copy has to be written back to the
					// dictionary.
					value.Type = XxxCheckpointDataImplementation<ObjectType, OldValuesType>.ChangeType.Delete;
					ActiveCheckpoint.Changes[row] = value;
				}
			}
			else
				ActiveCheckpoint.Changes.Add(row, XxxCheckpointDataImplementation<ObjectType, OldValuesType>.Change.NewDelete(GetOldValues(row)));
		}


		/// <summary>
		/// Reusing an empty checkpoint keeps the chain from filling up with empty links. Example:
		/// three calls to Checkpoint with no edits in between create only one object.
		/// </summary>
		protected sealed override XxxCheckpointDataImplementation<ObjectType, OldValuesType> NewCheckpoint() {
			// Do NOT reallocate the active checkpoint if there has been no progress since it was created.
			if (ActiveCheckpoint==null || ActiveCheckpoint.Changes.Count!=0) 
				return new XxxCheckpointDataImplementation<ObjectType,OldValuesType>(this);
			else
				return ActiveCheckpoint;
		}

		protected sealed override void StartRollback() {
			// Once this is not null, ObjectAdded, ObjectChanging and ObjectDeleting stop recording
			// until EndRollback.
			CollectedRollbackChanges = new Dictionary<ObjectType, XxxCheckpointDataImplementation<ObjectType, OldValuesType>.Change>();
		}
		protected sealed override void RollbackActive() {
			// Some data to process, loop transferring it to our collection
			Dictionary<ObjectType, XxxCheckpointDataImplementation<ObjectType, OldValuesType>.Change> local = ActiveCheckpoint.Changes;
			// Newer changes already gathered are merged into the older checkpoint's dictionary;
			// that dictionary then becomes the collection. Example: Change in the older one and
			// Delete in the newer one gives Delete with the older OldValues.
			foreach (KeyValuePair<ObjectType, XxxCheckpointDataImplementation<ObjectType, OldValuesType>.Change> new_kv in CollectedRollbackChanges) {
				XxxCheckpointDataImplementation<ObjectType, OldValuesType>.Change old;
				// Is there previously a change to the row?
				if (local.TryGetValue(new_kv.Key, out old)) {
					// old!=null and since we are merging to rollback, so the new change must take precedence.
					switch (old.Type) {
					// An Add in the older checkpoint wins unless the newer one deleted the row;
					// then the pair cancels out and the entry is removed.
					case XxxCheckpointDataImplementation<ObjectType,OldValuesType>.ChangeType.Add:
						// The row was added before the first checkpoint, but rolled back since then, then something we don't know about later changed it (we can't rectify certain cases of that). 
						switch (new_kv.Value.Type) {
						case XxxCheckpointDataImplementation<ObjectType, OldValuesType>.ChangeType.Add:
							// We have already rolled back that new addition since the first checkpoint, so we can ignore this change.
							break;
						case XxxCheckpointDataImplementation<ObjectType,OldValuesType>.ChangeType.Change:
							// We have already deleted the row, ignore the change.
							break;
						case XxxCheckpointDataImplementation<ObjectType,OldValuesType>.ChangeType.Delete:
							// Just simply undo the listed add since the current checkpoint shows its been removed.
							local.Remove(new_kv.Key);
							break;
						}
						break;
					case XxxCheckpointDataImplementation<ObjectType,OldValuesType>.ChangeType.Change:
						switch (new_kv.Value.Type) {
						case XxxCheckpointDataImplementation<ObjectType, OldValuesType>.ChangeType.Add:
							// The row was changed before the first checkpoint but since then rolled back, ignore this change.
							break;
						case XxxCheckpointDataImplementation<ObjectType,OldValuesType>.ChangeType.Change:
							// The row was changed before the first checkpoint but since then rolled back, ignore this change.
							break;
						case XxxCheckpointDataImplementation<ObjectType,OldValuesType>.ChangeType.Delete:
							// Replace the changed with a delete since rolling back to the new_kv checkpoint shows its been deleted, and we have to return it first.
							old.Type = XxxCheckpointDataImplementation<ObjectType, OldValuesType>.ChangeType.Delete;
							local[new_kv.Key] = old;
							break;
						}
						break;
					case XxxCheckpointDataImplementation<ObjectType,OldValuesType>.ChangeType.Delete:
						// The row was deleted before the first checkpoint but since then rolled back, so nothing to restore it.
						break;
					}
				}
				else {
					// We didn't have any prior instructions for that row, so just stuff in its definition.
					local.Add(new_kv.Key, new_kv.Value);
				}
			}
			// The older checkpoint's dictionary is now both the merged result and the source for
			// the next, still older step.
			CollectedRollbackChanges = local;
		}
		protected sealed override void EndRollback() {
			// Call any handlers for this event
			StartCombinedRollback();
			// Now process the rollback rows collection to undo all the changes
			foreach (KeyValuePair<ObjectType, XxxCheckpointDataImplementation<ObjectType, OldValuesType>.Change> kv in CollectedRollbackChanges) {
				// Each row is undone once, using the net result of every rolled-back checkpoint.
				switch (kv.Value.Type) {
				case XxxCheckpointDataImplementation<ObjectType,OldValuesType>.ChangeType.Add:
					// The row was added since the checkpoint so bring it back to the previous state.
					RollbackAdd(kv.Key);
					break;
				case XxxCheckpointDataImplementation<ObjectType,OldValuesType>.ChangeType.Change:
					RollbackChange(kv.Key, kv.Value.OldValues);
					break;
				case XxxCheckpointDataImplementation<ObjectType,OldValuesType>.ChangeType.Delete:
					// The row was deleted since the checkpoint.
					RollbackDelete(kv.Key, kv.Value.OldValues);
					break;
				}
			}
			EndCombinedRollback();
			// Cleared before Changes is cleared; after this, edits are recorded in the target
			// checkpoint again.
			CollectedRollbackChanges = null;
			// Clear the active checkpoint since all the rows we've been changed and their reset to their informaiton.
			ActiveCheckpoint.Changes.Clear();
		}
		public delegate void RollbackEvent(XxxCheckpointer<ObjectType,OldValuesType> sender);
		/// <summary>
		/// An event called just before the rollback of the current checkpoint and any following checkpoints is started.
		/// </summary>
		public event RollbackEvent StartRollbackEvent;
		/// <summary>
		/// Override this method to have something happen when Rollback events are starting. Each handler
		/// registered with the StartRollback event will be called after this method returns.
		/// </summary>
		protected virtual void StartCombinedRollback() {
			if (StartRollbackEvent!=null)
				StartRollbackEvent(this);
		}
		/// <summary>
		/// An event called just after the rollback of the current checkpoint and any following checkpoints is completed.
		/// </summary>
		public event RollbackEvent EndRollbackEvent;
		/// <summary>
		/// Override this method to have something happen after all Rollbacks are completed. Each handler
		/// registered with the EndRollback event will be called before this method returns.
		/// </summary>
		protected virtual void EndCombinedRollback() {
			if (EndRollbackEvent!=null)
				EndRollbackEvent(this);
		}

		/// <summary>
		/// Check if the object (row) is added in the most recent checkpoint interval.
		/// </summary>
		public bool ObjectBeingRemovedByRollback(ObjectType obj) {
			XxxCheckpointDataImplementation<ObjectType, OldValuesType>.Change value;
			// Valid only during a rollback; at any other time CollectedRollbackChanges is null and
			// this call throws.
			if (!CollectedRollbackChanges.TryGetValue(obj, out value))
				return false;
			return value.Type==XxxCheckpointDataImplementation<ObjectType,OldValuesType>.ChangeType.Add;
		}
		protected abstract void RollbackAdd(ObjectType obj);
		protected abstract void RollbackChange(ObjectType obj, OldValuesType oldValues);
		protected abstract void RollbackDelete(ObjectType obj, OldValuesType oldValues);
	}
}
