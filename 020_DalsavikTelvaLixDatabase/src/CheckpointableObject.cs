namespace Dalsavik.TelvaLix.Database {
	// Common interface for objects that can be Checkpointed and Rolled-back.
	// NOTE THAT THE SEMANTIC OF CheckpointData IS OPAQUE TO CALLERS, NOT OPEN TO BEING TREATED MEANINGLESSLY (E.G. TO INTERPOSING
	// ANOTHER LAYER OR ASSUMING YOU CAN PRESERVE THE CURRENT DATA BEING CHECKPOINTED AND RESTORING TO A LATER CHECKPOINTED STATE
	// OR SUCH.) A ROLLBACK DESTROYS ALL CHECKPOINT DATA THAT WAS TAKEN SINCE THE ROLLBACK-TO POINT. NOTE THAT AN INDIVIDUAL CheckpointData IS OPAQUE and cannot be pre-processed, stored, or serialized on its own. The data returned by a Checkpoint actually refers to a stored position on a stack interal to the object being checkpointed.
	public interface CheckpointableObject {
		// Save a checkpoint, reutrn an opaque blob that identifies it.
#pragma warning disable 0618
		Dalsavik.Libraries.ICheckpointData Checkpoint();
#pragma warning restore 0618
		// Implicitly destroys all checkpoint data that was created since the one identified by data.
		void Rollback(Dalsavik.Libraries.ICheckpointData data);
	}
}
