using System;

namespace Dalsavik.Libraries.Presentation {
	/// <summary>
	/// An ExplorerItemState represents a collection of state values to be passed between explorer screens.
	/// Each specific ExplorerItem provides for providing it with the values to pass to what it transfers to.
	/// </summary>
	public class ExplorerItemState {
		/// <summary>
		/// Protected, so only derived state types can be created. Id is fixed at construction.
		/// </summary>
		protected ExplorerItemState(Guid id) {
			Id = id;
		}

		public Guid Id { get; }
	}
}
