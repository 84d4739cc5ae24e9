using Dalsavik.Libraries.Drawing;

namespace Dalsavik.Libraries.XAF.UI.Arranger {
	// Splitters are assumed to have their gutters to the left/above them.  The panel
	// width adjustment for arrangement normalization is applied for the panel to the
	// right/below the adjusted value.
	public class SplitterPanelOneDimensionalArranger : IOneDimensionalArrangerEngine {
		private class OuterPanelAIProviderClass : IArrayElementProvider<OneDimensionalArrangerInformation> {
			public OuterPanelAIProviderClass(ArrangingContainer panelArranger, bool horizontal) {
				PanelArranger = panelArranger;
				Horizontal = horizontal;
			}

			#region IArrayElementProvider Members

			public OneDimensionalArrangerInformation this[int childNo] {
				get {
					ArrangerInformation info = PanelArranger.Children[childNo].Info;
					if (!Horizontal)
						return info.Vertical;
					else
						return info.Horizontal;
				}
			}

			public event ArrangerInformationChangedEvent InfoChanged {
				add {
					// value will never be called for this ElementProvider because we never change
				}
				remove {
				}
			}
			#endregion

			private ArrangingContainer PanelArranger;
			private bool Horizontal;
		}
		private class ChildSizeProviderClass : IChildSizeProvider {
			public ChildSizeProviderClass(ArrangingContainer panelArranger, bool horizontal) {
				PanelArranger = panelArranger;
				Horizontal = horizontal;
			}
			public Distance this[int index] {
				get {
					if (!Horizontal) {
						return PanelArranger.Children[index].Height;
					} else {
						return PanelArranger.Children[index].Width;
					}
				}
			}
			private ArrangingContainer PanelArranger;
			private bool Horizontal;
		}
		private class OuterPanelSpaceProviderClass : IDistanceProvider {
			public OuterPanelSpaceProviderClass(ArrangingContainer panelArranger, bool horizontal) {
				PanelArranger = panelArranger;
				Horizontal = horizontal;
			}
			public Distance Distance {
				get {
					System.Drawing.Size PanelSize = PanelArranger.GetChildAreaSize();
					if (!Horizontal) {
						return Distance.FromVertical(PanelSize);
					} else {
						return Distance.FromHorizontal(PanelSize);
					}
				}
			}
			private ArrangingContainer PanelArranger;
			private bool Horizontal;
		}

		public SplitterPanelOneDimensionalArranger(ArrangingContainer panelArranger, bool horizontal, bool splittersAreChildren)
			: this(panelArranger.ChildCount,
				new OuterPanelAIProviderClass(panelArranger, horizontal),
				new ChildSizeProviderClass(panelArranger, horizontal),
				new OuterPanelSpaceProviderClass(panelArranger, horizontal),
				splittersAreChildren) {
		}

		public SplitterPanelOneDimensionalArranger(ICountProvider outerCountProvider, IArrayElementProvider<OneDimensionalArrangerInformation> outerAIProvider, IChildSizeProvider childSizeProvider,
			IDistanceProvider containerDistanceProvider, bool splittersAreChildren) {
			SplittersAreChildren = splittersAreChildren;
			ApportioningArranger = new ApportioningOneDimensionalArranger();
			// The portion arrays are indexed per outer child. In each pair, the last two arguments
			// look like the default value and an index or offset into VirtualArray; their meaning
			// is not shown here.
			ApportioningArranger.ChildPortions = new VirtualArray<uint>(outerCountProvider, (uint)1, 0);
			ApportioningArranger.GapPortions = new VirtualArray<uint>(outerCountProvider, (uint)1, 1);
			ApportioningArranger.ChildPortionOrders = new VirtualArray<uint>(outerCountProvider, (uint)2, 0);
			ApportioningArranger.GapPortionOrders = new VirtualArray<uint>(outerCountProvider, (uint)1, 1);
			ApportioningArranger.Gutters = new VirtualArray<OneDimensionalArrangerInformation>(outerCountProvider, new OneDimensionalArrangerInformation(0), 1);
			OuterPanelCountProvider = outerCountProvider;
			// When the child count changes, both adjustment arrays are reallocated as zero. Until
			// then they keep the size allocated below.
			OuterPanelCountProvider.InfoChanged += ChildCountProviderInfoChanged;
			OuterPanelAIProvider = outerAIProvider;
			ChildSizeProvider = childSizeProvider;
			ContainerDistanceProvider = containerDistanceProvider;
			// Start with an empty set of adjustments (one member per panel)
			SizeAdjustments = new Offset[(int)OuterPanelCountProvider.Count];
			NormalizedSizeAdjustments = new Offset[(int)OuterPanelCountProvider.Count];
		}
		private void ChildCountProviderInfoChanged() {
			SizeAdjustments = new Offset[(int)OuterPanelCountProvider.Count];
			NormalizedSizeAdjustments = new Offset[(int)OuterPanelCountProvider.Count];
			OnInfoChanged();
		}

		private ApportioningOneDimensionalArranger ApportioningArranger;

		/// <summary>
		/// When splitters are children they sit between panels, so n children hold (n+1)/2 panels.
		/// Example: 5 children give 3 panels.
		/// </summary>
		private uint PanelCount {
			get {
				if (!SplittersAreChildren)
					return OuterPanelCountProvider.Count;
				else
					return (OuterPanelCountProvider.Count + 1) / 2;
			}
		}
		/// <summary>
		/// Maps a panel number to its child index. With splitters interleaved, panels take the even
		/// slots.
		/// </summary>
		private int PanelIndex(int panelNumber) {
			if (!SplittersAreChildren)
				return panelNumber;
			else
				return panelNumber * 2;
		}
		// Note that there are "panel count" customer adjustable splitters with panel reistrictions.  It is assumed that the
		// reistrictions are defined on the panels and not on the splitters, and therefore with a reasonable algorithms
		// since we can simply move a Distance between adjacent panels, if a cluster of adjacent panels is unadjustble, then moving
		// Distance from outside the cluster toward one side of the cluster 
		public OneDimensionalArrangerInformation CalculateArrangerInformation(OneDimensionalArrangerInformation[] childInfo, OneDimensionalArrangerInformation[] childCrossInformation) {
			return ApportioningArranger.CalculateArrangerInformation(childInfo, childCrossInformation);
		}

		private IArrayElementProvider<OneDimensionalArrangerInformation> OuterPanelAIProvider;
		private ICountProvider OuterPanelCountProvider;
		private IChildSizeProvider ChildSizeProvider;
		private IDistanceProvider ContainerDistanceProvider;
		private Offset[] SizeAdjustments;
		private Offset[] NormalizedSizeAdjustments;
		private Distance LastNormalizationDistance;

		private bool SplittersAreChildren;
		public Position[] CalculateChildArrangement(Distance total, OneDimensionalArrangerInformation[] childInfo) {
			Position[] result = ApportioningArranger.CalculateChildArrangement(total, childInfo);
			int maxPos = (int)PanelCount;

			// First apply the splitter positions to get the proper panel sizes.
			// We find the first case of unarrangeable, and shift the excess position
			// to the preceding unarranged and then apply it to the following panel
			// positions to get the new legal panel boundaries.

			// determine how many items are unarrangeable at both ends
			int numAtMin = 0;
			int numAtMax = 0;
			Offset[] minAdjust = new Offset[maxPos];
			Offset[] maxAdjust = new Offset[maxPos];

			// minAdjust < 0 means the panel, after its stored adjustment, is below its minimum by
			// that much. maxAdjust > 0 means it is above its maximum.
			for (int i = maxPos; --i >= 0; ) {
				NormalizedSizeAdjustments[i] = SizeAdjustments[i];
				int j = PanelIndex(i);
				Distance panelSize = (Distance)(result[j * 2 + 1] - result[j * 2]);
				minAdjust[i] = NormalizedSizeAdjustments[i] + Offset.Relative(panelSize, childInfo[j].Minimum);
				if (minAdjust[i] < (Offset)0)
					numAtMin++;
				maxAdjust[i] = NormalizedSizeAdjustments[i] + Offset.Relative(panelSize, childInfo[j].Maximum);
				if (maxAdjust[i] > (Offset)0)
					numAtMax++;
			}
			int maxAdjustIndex = maxPos - 1;
			int minAdjustIndex = maxPos - 1;
			// While some panels are too small and others too large, move space from the last
			// oversize panel to the last undersize one. Each step takes the smaller of the two
			// needs.
			while (numAtMin > 0 && numAtMax > 0) {
				while (maxAdjustIndex >= 0 && maxAdjust[maxAdjustIndex] <= Offset.Zero)
					--maxAdjustIndex;
				while (minAdjustIndex >= 0 && minAdjust[minAdjustIndex] >= Offset.Zero)
					--minAdjustIndex;
				Offset adj = -minAdjust[minAdjustIndex];
				if (maxAdjust[maxAdjustIndex] < adj)
					adj = maxAdjust[maxAdjustIndex];
				NormalizedSizeAdjustments[minAdjustIndex] += adj;
				minAdjust[minAdjustIndex] += adj;
				maxAdjust[minAdjustIndex] += adj;
				NormalizedSizeAdjustments[maxAdjustIndex] -= adj;
				minAdjust[maxAdjustIndex] -= adj;
				maxAdjust[maxAdjustIndex] -= adj;
				if (maxAdjust[maxAdjustIndex] == Offset.Zero)
					numAtMax--;
				if (minAdjust[minAdjustIndex] == Offset.Zero)
					numAtMin--;
			}
			minAdjustIndex = maxPos - 1;
			// Only undersize panels remain. Take space from the panel with the most spare above
			// its minimum. If none has any, drop every adjustment and use the apportioned layout
			// as is.
			while (numAtMin > 0) {
				while (minAdjustIndex >= 0 && minAdjust[minAdjustIndex] >= Offset.Zero)
					--minAdjustIndex;
				// not all contiguous arrangements can be honoured -- even going back past
				// the start won't give everybody their due.  Move the extra amount as late as possible.
				// Note this logic parallels the above to share the adjustments among adjacent gutters
				// as equally as possible
				Offset over = Offset.NegInfinity;
				int j;
				for (j = maxPos; --j >= 0; )
					if (minAdjust[j] > over) {
						over = minAdjust[j];
						maxAdjustIndex = j;
					}
				if (over <= Offset.Zero) {
					for (j = maxPos; --j >= 0; )
						NormalizedSizeAdjustments[j] = (Offset)0;
					break;
				}
				if (over > -minAdjust[minAdjustIndex])
					over = -minAdjust[minAdjustIndex];
				NormalizedSizeAdjustments[minAdjustIndex] += over;
				minAdjust[minAdjustIndex] += over;
				maxAdjust[minAdjustIndex] += over;
				NormalizedSizeAdjustments[maxAdjustIndex] -= over;
				minAdjust[maxAdjustIndex] -= over;
				maxAdjust[maxAdjustIndex] -= over;
				if (minAdjust[minAdjustIndex] == Offset.Zero)
					--numAtMin;
			}
			maxAdjustIndex = maxPos - 1;
			// Only oversize panels remain. Give their excess to the panel furthest below its
			// maximum. If none can take more, all adjustments are reset.
			while (numAtMax > 0) {
				while (maxAdjustIndex >= 0 && maxAdjust[maxAdjustIndex] <= Offset.Zero)
					--maxAdjustIndex;
				// not all contiguous arrangements can be honoured -- even going back past
				// the start won't give everybody their due.  Move the extra amount as early as possible.
				// Note this logic parallels the above to share the adjustments among adjacent panels
				// as equally as possible
				Offset over = Offset.Infinity;
				int j;
				for (j = maxPos; --j >= 0; ) {
					if (maxAdjust[j] < over) {
						over = maxAdjust[j];
						minAdjustIndex = j;
					}
				}
				if (over >= Offset.Zero) {
					for (j = maxPos; --j >= 0; )
						NormalizedSizeAdjustments[j] = (Offset)0;
					break;
				}
				over = -over;
				if (maxAdjust[maxAdjustIndex] < over)
					over = maxAdjust[maxAdjustIndex];
				NormalizedSizeAdjustments[minAdjustIndex] += over;
				minAdjust[minAdjustIndex] += over;
				maxAdjust[minAdjustIndex] += over;
				NormalizedSizeAdjustments[maxAdjustIndex] -= over;
				minAdjust[maxAdjustIndex] -= over;
				maxAdjust[maxAdjustIndex] -= over;
				if (maxAdjust[maxAdjustIndex] == Offset.Zero)
					--numAtMax;
			}
			// Walk from the last panel toward the first, accumulating each panel's adjustment as a
			// shift. Every boundary in front of that panel moves by the running shift; panel 0's
			// start is left fixed.
			Offset shift = Offset.Zero;
			for (int i = maxPos; --i > 0; ) {
				shift -= NormalizedSizeAdjustments[i];
				int j = PanelIndex(i);
				result[j * 2] += shift;
				result[j * 2 - 1] += shift;
				// With splitter children, the splitter just before the panel, at slots j-1 as
				// start and end, moves with the panel. The preceding panel's end at 2j-3 moves
				// too.
				if (SplittersAreChildren) {
					result[j * 2 - 2] += shift;
					result[j * 2 - 3] += shift;
				}
			}
			return result;
		}

		public event ArrangerInformationChangedEvent InfoChanged;
		private void OnInfoChanged() {
			if (InfoChanged != null)
				InfoChanged();
		}

		#region tracking methods
		/// <summary>
		/// Takes a snapshot of the committed adjustments so that cancelling can restore them. For
		/// each panel, MinNew and MaxNew hold how far it may shrink or grow from its current size.
		/// </summary>
		public void StartTracking(int beforePanelIndex) {
			TrackingIndex = beforePanelIndex;
			int max = (int)PanelCount;
			OriginalAdjustments = SizeAdjustments;
			BasisAdjustments = NormalizedSizeAdjustments;
			LocalAdjustments = new Offset[max];
			NewAdjustments = new Offset[max];
			NewNormalizedAdjustments = new Offset[max];
			MinNew = new Offset[max];
			MaxNew = new Offset[max];
			Offset minOther = Offset.Zero;
			Offset maxOther = Offset.Zero;
			Offset minTracked = Offset.Zero;
			Offset maxTracked = Offset.Zero;
			for (int i = max; --i >= 0; ) {
				int j = PanelIndex(i);
				OneDimensionalArrangerInformation ai = OuterPanelAIProvider[j];
				Distance csize = ChildSizeProvider[j];
				Offset mini = Offset.Relative(ai.Minimum, csize);
				Offset maxi = Offset.Relative(ai.Maximum, csize);
				MinNew[i] = mini;
				MaxNew[i] = maxi;
				// Panels after the splitter make up the tracked side. Panels up to and including
				// TrackingIndex make up the other side.
				if (i > TrackingIndex) {
					minTracked += mini;
					maxTracked += maxi;
				} else {
					minOther += mini;
					maxOther += maxi;
				}
			}
			// The drag range is bounded by what both sides can absorb, and it always includes
			// zero. Example: if the after side can grow 40 and the before side can shrink 30,
			// MinTotal is -30.
			MinTotal = -maxTracked;
			if (MinTotal < minOther)
				MinTotal = minOther;
			if (MinTotal > Offset.Zero)
				MinTotal = Offset.Zero;
			MaxTotal = -minTracked;
			if (MaxTotal > maxOther)
				MaxTotal = maxOther;
			if (MaxTotal < Offset.Zero)
				MaxTotal = Offset.Zero;
			CurrTotal = Offset.Zero;
		}
		public void Tracking(int movement) {
			// The movement is relative to the last call. The total is clamped, and repeating the
			// same clamped total does nothing.
			Offset nextTotal = CurrTotal + (Offset)movement;
			if (nextTotal > MaxTotal)
				nextTotal = MaxTotal;
			else if (nextTotal < MinTotal)
				nextTotal = MinTotal;
			if (nextTotal == CurrTotal)
				return;
			Offset sharedAdjustment = nextTotal;
			// The total is spread from the splitter toward the start. Each panel takes as much as
			// its limits allow, nearest first.
			for (int i = TrackingIndex; i >= 0; --i) {
				Offset next = sharedAdjustment;
				if (next > MaxNew[i])
					next = MaxNew[i];
				else if (next < MinNew[i])
					next = MinNew[i];
				sharedAdjustment -= next;
				LocalAdjustments[i] = next;
			}
			// The after side receives the opposite amount, again nearest panel first.
			sharedAdjustment = -nextTotal;
			{
				int max = (int)PanelCount;
				for (int i = TrackingIndex + 1; i < max; ++i) {
					Offset next = sharedAdjustment;
					if (next > MaxNew[i])
						next = MaxNew[i];
					else if (next < MinNew[i])
						next = MinNew[i];
					sharedAdjustment -= next;
					LocalAdjustments[i] = next;
				}
			}
			CurrTotal = nextTotal;
			ApplyAdjustments();
		}
		public void EndTracking(bool cancel) {
			TrackingIndex = -1;
			// ignore the result when cancel==false; just commit
			if (cancel) {
				// Set Adjustments back to what it was when we started
				LocalAdjustments = null;
				ApplyAdjustments();
			}
			LocalAdjustments = null;
			OriginalAdjustments = null;
			BasisAdjustments = null;
			NewAdjustments = null;
			MinNew = null;
			MaxNew = null;
		}
		private void ApplyAdjustments() {
			if (LocalAdjustments == null) {
				SizeAdjustments = OriginalAdjustments;
				NormalizedSizeAdjustments = BasisAdjustments;
			} else {
				for (int i = (int)PanelCount; --i >= 0; )
					NewNormalizedAdjustments[i] = NewAdjustments[i] = BasisAdjustments[i] + LocalAdjustments[i];
				SizeAdjustments = NewAdjustments;
				NormalizedSizeAdjustments = NewNormalizedAdjustments;
			}
			LastNormalizationDistance = ContainerDistanceProvider.Distance;
			OnInfoChanged();
		}

		// these are only valid when tracking
		// the sum (stored in CurrTotal) of the LocalAjdustments[i] for 0 < i in the controllable
		// region--we enforce that, when tracking, no redistribution can move a forbidden region
		// either partially or entirely outside the adjustable ones.
		private int TrackingIndex = -1;
		private Offset[] OriginalAdjustments;
		private Offset[] BasisAdjustments;
		private Offset[] LocalAdjustments;
		private Offset[] NewAdjustments;
		private Offset[] NewNormalizedAdjustments;
		private Offset MinTotal;
		private Offset MaxTotal;
		private Offset CurrTotal;
		private Offset[] MinNew;
		private Offset[] MaxNew;
		#endregion
	}
}
