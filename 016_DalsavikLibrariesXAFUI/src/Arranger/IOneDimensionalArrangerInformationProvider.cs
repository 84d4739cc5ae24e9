namespace Dalsavik.Libraries.XAF.UI.Arranger {
	/// <summary>
	/// An abstraction of the interface provided by objects supplying "lens" values to a VirtualCellArray (see MatrixArranger) in order
	/// to support something like a GridArranger, and similarly in order to implement a virtual JustifyingOneDimensionArranger.GapsArray 
	/// property so that a JustifyingOneDimensionArranger initialized to use such an object for its GapsArray property can provide an "infinite"
	/// number of implicit "gap elements" suitable for providing gaps for a GridArranger.)
	/// Using such a property is more efficient than having such things in free store and even linear array storage.
	/// </summary>
	public interface IOneDimensionalArrangerInformationProvider {
		/// <summary>
		/// Callers may use indexes beyond any count, so implementers must return a value for them.
		/// </summary>
		OneDimensionalArrangerInformation this[int index] { get; }
		/// <summary>
		/// Raised when any value may have changed; listeners should re-read what they use.
		/// </summary>
		event ArrangerInformationChangedEvent InfoChanged;
	}
}
