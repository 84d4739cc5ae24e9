using Dalsavik.Libraries;
using Dalsavik.Libraries.Drawing;
using Dalsavik.Libraries.XAF.UI.Arranger;

namespace Dalsavik.Libraries.XAF.UI.Arranger
{
	/// <summary>
	/// This implementation of layout component arranger places the children at the fixed edges supplied
	/// through ChildEdges, and reports a size reaching the farthest edge plus the FarMargin.
	/// </summary>
	public class FixedLayoutOneDimensionalArranger : IOneDimensionalArrangerEngine
	{
		/// <summary>
		/// Set the amount of padding space added after the flat dimension location assigned to the last child
		/// </summary>
		///
		public Distance FarMargin
		{
			set
			{
				pFarMargin = value;
				ChildEdgesChanged();
			}
			get
			{
				return pFarMargin;
			}
		}


		/// <summary>
		/// Create a new FixedLayoutOneDimensionalArranger instance.
		/// </summary>
		///
		public FixedLayoutOneDimensionalArranger() : base()
		{
		}


		/// <summary>
		/// Calculate the OneDimensionalArrangerInformation for a set of child elements.
		/// </summary>
		/// <param name="childInformation">The per-child arranger information.</param>
		/// <param name="childCrossInformation">The per-child arranger information in the other dimension.</param>
		/// <returns>The OneDimensionalArrangerInformation for the set of children.</returns>
		public OneDimensionalArrangerInformation CalculateArrangerInformation(
			OneDimensionalArrangerInformation[] childInformation,
			OneDimensionalArrangerInformation[] childCrossInformation)
		{
			Position farthest = Position.Zero;
			// Each child has two edges, so 2N entries are read from ChildEdges.
			for (int i = childInformation.Length * 2; --i >= 0; )
			{
				// Farthest starts at zero, so edges before zero do not reduce the reported size.
				if (ChildEdges[i] > farthest)
					farthest = ChildEdges[i];
			}
			// The size is fixed: for example a farthest edge of 80 with a FarMargin of 8 gives 88
			// for minimum, preferred and maximum alike.
			return new OneDimensionalArrangerInformation(farthest - Position.Zero + FarMargin);
		}


		/// <summary>
		/// Calculate the positions of the edges of each child from the fixed ChildEdges.
		/// </summary>
		/// <param name="totalSpace">The total amount of space in the flat direction.</param>
		/// <param name="childInformation">The arranger information for each child element.</param>
		/// <returns>Each child's edges in the flat direction.</returns>
		public Position[] CalculateChildArrangement(
			Distance totalSpace,
			OneDimensionalArrangerInformation[] childInformation)
		{
			Position[] rChildrenStarts = new Position[childInformation.Length * 2];
			for (int i = childInformation.Length * 2; --i >= 0; )
			{
				// The edges are returned as configured, without regard to totalSpace or the sizes
				// the children report.
				rChildrenStarts[i] = ChildEdges[i];
			}
			return rChildrenStarts;
		}
		/// <summary>
		/// The child edges of the flat visual arrangement (two per child); setting them notifies
		/// that the Arranger Information has Changed.
		/// </summary>
		public IArrayElementProvider<Position> ChildEdges
		{
			set
			{
				if (pChildEdges != null)
					pChildEdges.InfoChanged -= ChildEdgesChanged;
				pChildEdges = value;
				if (pChildEdges != null)
					pChildEdges.InfoChanged += ChildEdgesChanged;
				// Raised on every assignment, so a container that listens will recalculate even
				// when the same provider is assigned again.
				ChildEdgesChanged();
			}
			get
			{
				return pChildEdges;
			}
		}

		private void ChildEdgesChanged()
		{
			InfoChanged?.Invoke();
		}
		/// <summary>
		/// InfoChanged is invoked if the properties are modified (i.e. through the use of the set accessors).
		/// </summary>
		public event ArrangerInformationChangedEvent InfoChanged;

		private IArrayElementProvider<Position> pChildEdges;
		private Distance pFarMargin;
	}
}
