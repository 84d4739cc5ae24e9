using Dalsavik.Libraries;
using Dalsavik.Libraries.Drawing;
using Dalsavik.Libraries.XAF.UI.Arranger;

namespace Dalsavik.Libraries.XAF.UI.Arranger
{
	/// <summary>
	/// An ApportioningOneDimensionalArranger implements the sizing and arranging part of a
	/// one-dimensional "layout" component. These objects compute the total size consumed in the
	/// one arranging dimension by any set of child arrangeables in the arrangement. Their
	/// computations are precomputed in OneDimensionalArrangerInformation objects
	/// as required by the Arrangeable class, and the layout engine reverts to its own set of
	/// precomupted OneDimensionalArrangerInformation objects in response to calls to its
	/// CalculateChildArrangement() method whence it applies the extra-space-policy it has defined
	/// in respect to the calcualted child arrangement and uses its own SetBoundsDimensions() on the
	/// children to finish placing the children with the allocated space.
	/// In contrast to some other arranging elements, this layout element accomplishes the translation from
	/// the available space to widths by following a set of portions assigned to each slot specified in the
	/// Arrangement Matrix.
	/// For each child assigned 0 portions relative to the total portions of the row (or column), no matter how
	/// wide the area is, it will have the minimum width until other child elements request extra space beyond their
	/// minimal size (and this element is configured to allow that).
	/// For all the other child elements, compared to other child elements the (total over a row or column of gap
	/// and child portions) will determine the size allowed (increased beyond the child's minimum). When Other children
	/// have 0 portions, they will yield their minimum widths and their relative space is apportioned to the other
	/// children until those children each yield whichever is smaller, their proportional space, or their maximum size
	/// 	(each time a row or column doesn't have enough room to satisfy all). Once any one column or row
	/// (child array dimension) has exhausted this fair-use apportionment policy, any extra space is apportioned using
	/// additional child portions and gap portions.
	/// </summary>
	public class ApportioningOneDimensionalArranger : IOneDimensionalArrangerEngine
	{
		/// <summary>
		/// Portions of the padding areas that go to the gaps between elements and around edges of the array.
		/// This is an array since once each Gap or Padding amount sets limits on the sizing granularity possible.
		/// Thus the width and height of each array subregion containing a gap or padding is the sum of the gap
		/// width or padding size and the array subregion width determined by its set of children.
		/// Each of these distance values must be>= 0
		/// </summary>
		public IArrayElementProvider<OneDimensionalArrangerInformation> Gutters
		{
			set
			{
				if (pGutters != null)
					pGutters.InfoChanged -= OnInfoChanged;
				pGutters = value;
				if (pGutters != null)
					pGutters.InfoChanged += OnInfoChanged;
				// The event is raised even when the same provider is assigned again.
				OnInfoChanged();
			}
			get
			{
				return pGutters;
			}
		}
		/// <summary>
		/// Portions of the available space that go to each child.
		/// Each portion value must be >0 otherwise that row or column
		/// gets only its requested width (on average).
		/// </summary>
		public IArrayElementProvider<uint> ChildPortions
		{
			set
			{
				if (pChildPortions != null)
					pChildPortions.InfoChanged -= OnInfoChanged;
				pChildPortions = value;
				if (pChildPortions != null)
					pChildPortions.InfoChanged += OnInfoChanged;
				OnInfoChanged();
			}
			get
			{
				return pChildPortions;
			}
		}
		/// <summary>
		/// Portions of the available space that go to each gap.
		/// Each portion value must be >0 otherwise that row or column
		/// gets only its requested width (on average).
		/// </summary>
		public IArrayElementProvider<uint> GapPortions
		{
			set
			{
				if (pGapPortions != null)
					pGapPortions.InfoChanged -= OnInfoChanged;
				pGapPortions = value;
				if (pGapPortions != null)
					pGapPortions.InfoChanged += OnInfoChanged;
				OnInfoChanged();
			}
			get
			{
				return pGapPortions;
			}
		}
		private uint Portions(int index)
		{
			// Even slots of the padded layout are gaps and odd slots are children, so for example
			// index 3 reads ChildPortions[1] and index 4 reads GapPortions[2].
			return (index & 1) == 0 ? GapPortions[index >> 1] : ChildPortions[index >> 1];
		}
		/// <summary>
		/// Portions of the available space that go to each child
		/// in this order if there isn't enough "fair use" space to satisfy our
		/// fair use policy. Any leftover space is divided according to Child Portions..
		/// The idea here is that if the least order children exceed their proportional limit and
		/// there is more space given to the the UI than there is need, the next
		/// set of children get a chance at increasing above their "fair use" space.
		/// </summary>
		public IArrayElementProvider<uint> ChildPortionOrders
		{
			set
			{
				if (pChildPortionOrders != null)
					pChildPortionOrders.InfoChanged -= OnInfoChanged;
				pChildPortionOrders = value;
				if (pChildPortionOrders != null)
					pChildPortionOrders.InfoChanged += OnInfoChanged;
				OnInfoChanged();
			}
			get
			{
				return pChildPortionOrders;
			}
		}
		/// <summary>
		/// Portions of the available space that go to each gap or padding area
		/// in this order if there isn't enough "fair use" space to satisfy our
		/// fair use policy. Any leftover space is divided according to Child Portions..
		/// The idea here is that if the least order children exceed their proportional limit and
		/// there is more space given to the the UI than there is need, the next
		/// set of children get a chance at increasing above their "fair use" space.
		/// </summary>
		public IArrayElementProvider<uint> GapPortionOrders
		{
			set
			{
				if (pGapPortionOrders != null)
					pGapPortionOrders.InfoChanged -= OnInfoChanged;
				pGapPortionOrders = value;
				if (pGapPortionOrders != null)
					pGapPortionOrders.InfoChanged += OnInfoChanged;
				OnInfoChanged();
			}
			get
			{
				return pGapPortionOrders;
			}
		}
		private uint PortionOrders(int index)
		{
			// Uses the same even and odd mapping as Portions, so the order providers must line up
			// with the portion providers.
			return (index & 1) == 0 ? GapPortionOrders[index >> 1] : ChildPortionOrders[index >> 1];
		}
		/// <summary>
		/// Enumeration of the policies used for determining how
		/// growth past the maximum can be permitted
		/// (See Arranger.DimensionalArrangerInformation)
		/// </summary>
		public enum PermitGrowBeyondMaximumAllowed
		{
			/// <summary>
			/// Never grow beyond the original max.
			/// </summary>
			Never = 1,
			/// <summary>
			/// Always allow growth beyond the max.
			/// </summary>
			Always,
			/// <summary>
			/// Allow growth beyond the maximum if ANY child allows it.
			/// </summary>
			IfAnyChild
		}
		/// <summary>
		/// Enumeration of the policies used for determining how
		/// shrinking below the minimum can be permitted
		/// (See Arranger.DimensionalArrangerInformation)
		/// </summary>
		public enum PermitShrinkBelowMinimumAllowed
		{
			/// <summary>
			///  Never shrink past the minimum.
			/// </summary>
			Never = 1,
			/// <summary>
			/// Always allow shrinking past the minimum.
			/// </summary>
			Always,
			/// <summary>
			/// Allow shrinking past the minimum if ANY child allows it.
			/// </summary>
			IfAnyChild
		}

		/// <summary>
		/// Create a new ApportioningOneDimensionalArranger instance.
		/// </summary>
		public ApportioningOneDimensionalArranger()
		{
		}
		/// <summary>
		/// The policy to apply to the GrowBeyondMaximum value computed from the child information.
		///
		/// See also the GrowBeyondMaximum property of OneDimensionalArrangerInformation.
		///
		/// </summary>
		public PermitGrowBeyondMaximumAllowed GrowBeyondMaximumAllowed
		{
			set
			{
				growBeyondMaximum = value;
				OnInfoChanged();
			}
			get
			{
				return growBeyondMaximum;
			}
		}
		private PermitGrowBeyondMaximumAllowed growBeyondMaximum = PermitGrowBeyondMaximumAllowed.IfAnyChild;

		/// <summary>
		/// The policy to apply to the ShrinkBelowMinimum value computed from the child information.
		///
		/// See also the ShrinkBelowMinimum property of OneDimensionalArrangerInformation.
		///
		/// </summary>
		public PermitShrinkBelowMinimumAllowed ShrinkBelowMinimumAllowed
		{
			set
			{
				shrinkBelowMinimum = value;
				OnInfoChanged();
			}
			get
			{
				return shrinkBelowMinimum;
			}
		}
		private PermitShrinkBelowMinimumAllowed shrinkBelowMinimum = PermitShrinkBelowMinimumAllowed.IfAnyChild;

		/// <summary>
		/// Calculate the OneDimensionalArrangerInformation for a set of child elements.
		/// </summary>
		public OneDimensionalArrangerInformation CalculateArrangerInformation(
			/*[In]*/ OneDimensionalArrangerInformation[] childInfo,
			/*[In]*/ OneDimensionalArrangerInformation[] childCrossInformation)
		{
			// After padding, N children become 2N+1 slots, with a gutter at each end and between
			// each pair.
			childInfo = GetPaddedChildInformation(childInfo);
			// [0] is always "space"
			// [1] is always a child.
			OneDimensionalArrangerInformation rInfo = new OneDimensionalArrangerInformation(0);
			// The Always policy sets the flag from the start; IfAnyChild may turn it on in the
			// loop below, and Never keeps it false.
			rInfo.GrowBeyondMaximumAllowed = GrowBeyondMaximumAllowed == PermitGrowBeyondMaximumAllowed.Always;
			rInfo.ShrinkBelowMinimumAllowed = ShrinkBelowMinimumAllowed == PermitShrinkBelowMinimumAllowed.Always;
			for (int i = childInfo.Length; --i >= 0; )
			{
				Distance p = childInfo[i].Preferred;
				rInfo.Preferred += p;
				// Padding and gaps are supposed to have 0 portions for these purposes: i.e. they
				// never affect our ability to adapt to the size constraints (although they may
				// limit the ability to minimize/maximize the structure).
				// Alternatively we were to have validated the portions array and ensured that
				// childInfo[x].Preferred is always small enough to fill all of the room called
				// out for that area - no I prefer the separate logic for this (in fact if we did
				// as the alternative case says, we would become dependant on our internal algorithm.
				// use that chosen onto who knows what, and be rather inflexible later if necessary)..
				if (Portions(i) != 0)
				{
					rInfo.Minimum += childInfo[i].Minimum;
					rInfo.Maximum += childInfo[i].Maximum;
					if (GrowBeyondMaximumAllowed == PermitGrowBeyondMaximumAllowed.IfAnyChild
						&& childInfo[i].GrowBeyondMaximumAllowed)
						rInfo.GrowBeyondMaximumAllowed = true;
					if (ShrinkBelowMinimumAllowed == PermitShrinkBelowMinimumAllowed.IfAnyChild
						&& childInfo[i].ShrinkBelowMinimumAllowed)
						rInfo.ShrinkBelowMinimumAllowed = true;
				}
				else
				{
					rInfo.Minimum += p;
					rInfo.Maximum += p;
				}
			}
			return rInfo;
		}

		/// <summary>
		/// Calculate the positions of the start (after the leftmost/topmost gap/padding area)
		/// of each child filling in the available space as per the Policy. Start with the
		/// preferred position of each child and adjust according to the total
		/// amount of space that must be filled (whether extra or fewer than the preferred size)
		/// into A single allocation.
		/// </summary>
		public Position[] CalculateChildArrangement(
			/*[in]*/Distance total,
			OneDimensionalArrangerInformation[] childInfo)
		{
			// The same padding as in CalculateArrangerInformation, so the result holds 2N+1
			// positions covering gaps and children.
			childInfo = GetPaddedChildInformation(childInfo);
			int N = childInfo.Length;
			// Position[0] is always the gap/padding before the first child (or at the end of a zero-length array or row/column)
			// Position[1] is always the first child
			// Position[2] is always the gap after first child
			// etc.
			Distance[] gaps = new Distance[N];
			for (int i = N; --i >= 0; )
				gaps[i] = childInfo[i].Preferred;
			// The desired total width of the arrangement
			Distance allGaps = Distance.Zero;
			for (int i = N; --i >= 0; )
				allGaps += gaps[i];
			// An exact fit keeps every slot at its preferred size.
			if (allGaps != total)
			{
				Distance[] availableWidth = new Distance[N];
				bool status; // true - we are growing/false we are trying to shrink
				if (allGaps < total)
				{
					status = true;
					allGaps = total - allGaps;
					for (int i = N; --i >= 0; )
						availableWidth[i] = childInfo[i].Maximum - gaps[i];
				}
				else
				{
					status = false;
					allGaps -= total;
					for (int i = N; --i >= 0; )
						availableWidth[i] = gaps[i] - childInfo[i].Minimum;
				}
				bool consideringGaps = false;
				// For each pass:
				Distance[] portion = new Distance[N];
				// The loop ends when nothing remains to hand out, or, on the second stage, when no
				// slot can take any more.
				while (allGaps != 0)
				{
					Distance totper = 0;
					bool werenegative = false;
					uint currentorder = 0;
					for (int i = N; --i >= 0; )
					{
						if (availableWidth[i] != 0
							&& Portions(i) != 0
							&& PortionOrders(i) >= currentorder)
						{
							// Only the highest portion order among the slots that can still change
							// takes part in a pass; finding a higher order clears the shares
							// already set in this pass.
							if (PortionOrders(i) > currentorder)
							{
								for (int j = N; --j > i; )
									portion[j] = Distance.Zero;
								totper = 0;
								currentorder = PortionOrders(i);
							}
							if (werenegative == false)
							{
								portion[i] = (Portions(i) * availableWidth[i]);
								// A share that overflows to Infinity makes the pass switch to
								// plain portion counts, and then only slots with unlimited room
								// take part.
								if (portion[i] == Distance.Infinity)
								{
									werenegative = true;
									for (int j = N; --j > i; )
										portion[j] = Distance.Zero;
									totper = 0;
								}
							}
							if (werenegative == true)
							{
								if (availableWidth[i] == Distance.Infinity)
									portion[i] = new Distance(Portions(i));
								else
									portion[i] = Distance.Zero;
							}

							totper += portion[i];
						}
						else
						{
							portion[i] = 0;
						}
					}

					if (totper == 0)
					{
						// The second stage has also run out of room, so the loop stops with space
						// still left over.
						if (consideringGaps)
							break;
						// The second stage opens unlimited growth, or shrinking down to zero, for
						// those slots whose flags allow it.
						for (int i = N; --i >= 0; )
						{
							if (status)
							{
								if(childInfo[i].GrowBeyondMaximumAllowed)
									availableWidth[i] = Distance.Infinity;
							}
							else
							{
								if (childInfo[i].ShrinkBelowMinimumAllowed)
									availableWidth[i] = gaps[i];
							}
						}
						consideringGaps = true;
						continue;
					}
					else
					{
						Distance extra = 0;
						for (int i = N; allGaps > 0 && totper > 0 && --i >= 0; )
						{
							if (portion[i] == 0)
								continue;
							// The share is allGaps times portion over totper; for example 30 to
							// share between portions 1 and 2 gives 10 and then 20.
							Distance grow = allGaps.Fraction(portion[i], totper);
							Distance pixels;
							if (grow > availableWidth[i])
								pixels = availableWidth[i];
							else if (status == false && grow > gaps[i])
								pixels = gaps[i];
							else
								pixels = grow;
							// What a slot could not take goes into extra and is shared again on
							// the next pass.
							extra += grow - pixels;

							if (status)
								gaps[i] += pixels;
							else
								gaps[i] -= pixels;
							availableWidth[i] -= pixels;
							// The full share is taken off, not just what was used, so later slots
							// in the same pass share the rest by their portions.
							allGaps -= grow;
							totper -= portion[i];
						}
						allGaps += extra;
					}
				}
			}
			Position[] rChildArrangement = new Position[N];
			// The positions add up, so each entry is the far edge of its slot; for example sizes
			// 5, 100, 5 give 5, 105, 110.
			rChildArrangement[0] = Position.Zero + gaps[0];
			for (int i = 1; i < N; i++)
				rChildArrangement[i] = gaps[i] + rChildArrangement[i - 1];
			return rChildArrangement;
		}
		/// <summary>
		/// Interleave the gutter (and padding) information with the individual child element information.
		/// This encapsulates the modeling to add gutters/padding without affecting the meaning of the calculateChildArrangement
		/// and CalculateArrangerInformation() algorithms.
		/// </summary>
		/// <param name="childInfo"></param>
		/// <returns></returns>
		private OneDimensionalArrangerInformation[] GetPaddedChildInformation(OneDimensionalArrangerInformation[] childInfo)
		{
			// This needs Gutters to supply childInfo.Length + 1 entries, one on each side of every
			// child.
			OneDimensionalArrangerInformation[] rChildInfo = new OneDimensionalArrangerInformation[childInfo.Length * 2 + 1];

			rChildInfo[childInfo.Length * 2] = Gutters[childInfo.Length];
			for (int i = childInfo.Length; --i >= 0; )
			{
				rChildInfo[2 * i + 0] = Gutters[i];
				rChildInfo[2 * i + 1] = childInfo[i];
			}
			return rChildInfo;
		}

		private void OnInfoChanged()
		{
			InfoChanged?.Invoke();
		}

		/// <summary>
		/// InfoChanged is invoked if the properties are modified (i.e. through the use of the set accessors).
		/// </summary>
		public event ArrangerInformationChangedEvent InfoChanged;

		private IArrayElementProvider<OneDimensionalArrangerInformation> pGutters;
		private IArrayElementProvider<uint> pChildPortions;
		private IArrayElementProvider<uint> pGapPortions;
		private IArrayElementProvider<uint> pChildPortionOrders;
		private IArrayElementProvider<uint> pGapPortionOrders;
	}
}
