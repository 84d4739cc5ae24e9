namespace Dalsavik.TelvaLix.Database {
	/// <summary>
	/// This class represents the "public access" to an object that maintains per-row checkpoint information.
	/// It offers the same general writable state access to object interface, plus some common completion
	/// methods.
	/// </summary>
	public abstract class IncrementallyCheckpointableObject<CT> : CheckpointableObject where CT : IncrementalCheckpointData<CT> {
		/// <summary>
		/// The checkpoint currently collecting changes.
		/// </summary>
		public CT ActiveCheckpoint;
		/// <summary>
		/// The ability to create a new checkpoint
		/// </summary>
		protected abstract CT NewCheckpoint();
		/// <summary>
		/// Copies are Rollback-ed until the target checkpoint has been reached.
		/// </summary>
		protected virtual void StartRollback() {} //< Called with this==active, before any RollbackActive
		/// <summary>
		/// The ability to rollback the most recent checkpoint
		/// </summary>
		protected abstract void RollbackActive();
		/// <summary>
		/// Called with this==active, after any and all RollbackActive to complete the operation.
		/// </summary>
		protected virtual void EndRollback() {}

		//! Creating a new incrementally checkpointable object must "checkpoint" to set our initial state.
		protected IncrementallyCheckpointableObject() {
			// initializes our initial ActiveCheckpoint information, a virtual method, so must not be called from constructors of derived types.
			ActiveCheckpoint = NewCheckpoint();
		}

		/// <summary>
		/// label the current state as checkpointed and the normal state of the server
		/// </summary>
		public Dalsavik.Libraries.ICheckpointData Checkpoint() {
			// NewCheckpoint may hand back the same active checkpoint when it holds no changes, so
			// two Checkpoint calls in a row can return the same object.
			ActiveCheckpoint = NewCheckpoint();
			return ActiveCheckpoint;
		}
		/// <summary>
		/// Roll back to a checkpoint (which must have been taken previously).
		/// If the copy was taken as Rollback-able then the information may be accumulated there until
		/// the other copy is terminated; otherwise the information is discarded.
		/// </summary>
		public void Rollback(Dalsavik.Libraries.ICheckpointData data) {
			// The target must be in the PreviousCheckpoint chain of the active checkpoint;
			// otherwise the walk reaches null and throws.
			CT checkpoint = (CT)data;
			StartRollback();
			// Every checkpoint from the active one back to and including the target gets merged,
			// newest first.
			while (true) {
				RollbackActive();
				if (ActiveCheckpoint == checkpoint)
					break;
				// After the loop the target becomes the active checkpoint, and anything newer is
				// thrown away.
				ActiveCheckpoint = ActiveCheckpoint.PreviousCheckpoint;
			}
			EndRollback();
		}
	}
}
