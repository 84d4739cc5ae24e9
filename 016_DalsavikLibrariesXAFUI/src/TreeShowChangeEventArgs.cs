namespace Dalsavik.Libraries.XAF.UI
{
	using System;

	/// <summary>
	/// Arguments for TreeShowChange events in a tree view.
	/// </summary>
	public class TreeShowChangeEventArgs : EventArgs
	{
		/// <summary>
		/// The value (Id) of the node that changed expanded state.
		/// </summary>
		public Object Id;

		/// <summary>
		/// The number of levels above the node to propagate the show (for an ExpandAll), or 0 to just update the current node.
		/// </summary>
		public int LevelsUp;

		/// <summary>
		/// Instance a TreeShowChangeEventArgs instance with the given id and with levels up property 0.
		/// </summary>
		/// <param name="id">The unique identifier of the node.</param>
		public TreeShowChangeEventArgs(Object id)
			: this(id, 0)
		{
		}

		/// <summary>
		/// Instance a TreeShowChangeEventArgs instance with the given id and given levels up.
		/// </summary>
		/// <param name="id">The unique identifier of the node.</param>
		/// <param name="levels">The number of levels up from the node to expand or collapse.</param>
		public TreeShowChangeEventArgs(Object id, int levels)
		{
			// LevelsUp 0 affects only this node; larger values carry an expand-all that many
			// levels above it.
			this.Id = id;
			this.LevelsUp = levels;
		}
	}
}
