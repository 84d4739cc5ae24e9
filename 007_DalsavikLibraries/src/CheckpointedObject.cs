using System;
using Dalsavik.Libraries.Diagnostics;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries {
	/// <summary>
	/// A node in a tree of checkpoints that is needed in order to roll back the changes made in various scopes. Rather
	/// than requiring the object to keep a history of all checkpoints that are issued, we claim here that they are always
	/// issued in a pattern such that a given checkpoint can satisfy it if all changes within the object after the
	/// checkpointing have been rolled back to the previous checkpoint. Based on this, we extract the knowledge of ancestor
	/// checkpoints, so that even if a deep rollback is issued to enter a memento of a prior checkpoint, the search terminates
	/// for memento which had descendents who were never "checkpointed" in the client-object's flow but were fetched as part
	/// of the debugging history or some forked user-level tendril in the changesets etc.
	/// </summary>
	/// <seealso cref="Checkpoint"/>
	public abstract class CheckpointData<CT> : ICheckpointData where CT : CheckpointData<CT> {
		public readonly CT PreviousCheckpoint;
		/// <summary>
		/// Create a new CheckpointData object class. As long as it is freshly allocated, we are not
		/// doing anything complicated in here, just recording the checkpoint that was active on the
		/// checkpointed object when this one was created.<br/>
		/// Type parameter CT needs to be the current class (i.e. CheckpointData with its type parameter).
		/// </summary>
		/// <param name="checkpointedObject"></param>
		protected CheckpointData(CheckpointedObject<CT> checkpointedObject) {
			// Each checkpoint links to the one that was active when it was made, which forms the
			// chain Rollback walks. During the CheckpointedObject constructor, the first
			// checkpoint links to null.
			PreviousCheckpoint = checkpointedObject.ActiveCheckpoint;
		}
	}

	/// <summary>
	/// A simple helper to construct the functions Checkpoint and Rollback. In order to define an object
	/// supporting checkpointing, a derived class must produce and use a <see cref="CheckpointData{CT}"/> with the
	/// sufficient constructor information. We leave abstract the construction of the memento data because the
	/// information that must be saved varies with the degree of completness of modelling of the "complicated" key
	/// properties of the object. In the simplest case, the memento contains a
	/// "shallow copy" of the same type of object, otherwise there will be elaborations on the base object needed (and new data members
	/// in the derived CheckpointData class)... Checkpoint() records the memento made by NewCheckpoint():
	///	<code>ActiveCheckpoint = NewCheckpoint();
	///			return ActiveCheckpoint;</code>
	///	and Rollback() undoes checkpoints until the given one is reached:
	///	<code>CT avail = (CT)data;
	///			StartRollback();
	///			do {
	///			RollbackActive();
	///			if (ActiveCheckpoint == avail)
	///			break;
	///			ActiveCheckpoint = ActiveCheckpoint.PreviousCheckpoint;
	///			} while (true);
	///			EndRollback();</code>
	/// </summary>
	///	<seealso cref="Checkpoint"/>
	public abstract class CheckpointedObject<CT> : ICheckpointedObject where CT : CheckpointData<CT> {
		/// <summary>
		/// The checkpoint to use for Rollback. This field can be modified directly by the derived NewCheckpoint at any
		/// time, unlike the returned data from Checkpoint().
		/// </summary>
		public CT ActiveCheckpoint;
		/// <summary>
		/// A stub for the construction of a CheckpointData of a CheckpointType as would be done by Checkpoint()
		/// where the data is meaningful to the use of RollbackActive(). This function also needs to record any
		/// "latest" checkpoints so that later on the interim states can be rolled back without going back to
		/// externally-seen checkpoints; the passed data object has an invariant version of this information
		/// available (easier to fetch!)
		/// </summary>
		/// <returns></returns>
		protected abstract CT NewCheckpoint();
		/// <summary>
		/// The key piece of data that <see cref="Rollback"/> needs is a means to "undo" the most recently instantiated CheckpointData
		/// into the state it had when the instance was constructed (the instance will not be modified after construction). The
		/// derived class casts this notion into the appropriate data requirements and function.
		/// </summary>
		protected abstract void RollbackActive();
		/// <summary>
		/// Override StartRollback to terminate client-object-level checkpoint recording etc. temporarily while the actions invoked
		/// to back out changes are invoked. This will avoid sending details of checkpoints that don't describe meaningful-to-user
		///	changes or trying to create checkpoints in the middle of processing one.
		/// </summary>
		protected virtual void StartRollback() {
		}

		///<summary>
		///Override <see cref="EndRollback"/> to terminate the effect of <see cref="StartRollback"/>. That is to
		/// restore external checkpointing capability as it was before rolling back.
		///</summary>
		protected virtual void EndRollback() {
		}
		/// <summary>
		/// Initialize the CheckpointedObject with an initial checkpoint produced by NewCheckpoint.
		/// </summary>
		protected CheckpointedObject() {
			// This virtual call runs before the derived constructor body, so NewCheckpoint must
			// not depend on derived fields that have not been initialized yet.
			ActiveCheckpoint = NewCheckpoint();
		}
		/// <summary>
		/// Used by clients to produce checkpoint information before making changes to the object;
		/// we expect sequences of changes to follow such that a call to Rollback can restore the original state of the object by invoking
		/// individual <see cref="RollbackActive"/> calls. To create the CheckpointData
		/// object of the given CheckpointType, we use a stub NewCheckpoint() to hide the syntax and any funny processing
		/// involved in creating the memento.
		/// </summary>
		/// <returns>The ICheckpointData constructed by NewCheckpoint</returns>
		public ICheckpointData Checkpoint() {
			// Each new checkpoint becomes active and chains to the previous one through its
			// constructor.
			ActiveCheckpoint = NewCheckpoint();
			return ActiveCheckpoint;
		}
		/// <summary>
		/// Used by clients to undo changes back past the given checkpoint.
		/// Note that RollbackActive() need not undo an entire series of individual
		/// changes towards reaching the memento point, but should it undo changes in a set of "accumulated"
		/// changes between checkpoints that can be short-circuited if we know a given checkpoint is available.
		/// </summary>
		/// <param name="data">The checkpoint to return to.</param>
		public void Rollback(ICheckpointData data) {
			// The cast throws InvalidCastException when data came from a different checkpoint
			// type.
			CT avail = (CT)data;
			StartRollback();
			do {
				// RollbackActive undoes the active checkpoint's changes before the target check,
				// so the changes recorded since the target checkpoint itself are undone too.
				RollbackActive();
				if (ActiveCheckpoint == avail)
					break;
				// If avail is not an ancestor of the active checkpoint, the walk reaches a null
				// PreviousCheckpoint and RollbackActive or the next step throws. In that case
				// EndRollback is skipped.
				ActiveCheckpoint = ActiveCheckpoint.PreviousCheckpoint;
			} while (true);
			EndRollback();
		}
	}

	/// <summary>
	/// The state saved by a checkpoint of an <see cref="ICheckpointedObject"/>.
	/// </summary>
	public interface ICheckpointData {
	}
	/// <summary>
	/// An object whose state can be checkpointed and rolled back.
	/// </summary>
	public interface ICheckpointedObject {
	}
}
