using System;

using Dalsavik.Libraries.Drawing;

namespace Dalsavik.Libraries.XAF.UI.Arranger {
	/// <summary>
	/// This arranges a panel such that the prefered sizes of all
	/// children are requested.  The panel will want to shrink below the minimum if
	/// necessary to accomodate the request.
	/// VO are left justified and centered in their area.
	/// If the caller supplies a BaselineProvider and the child supply a baseline
	/// the children are aligned along the baseline top to bottom, after the baseline
	/// </summary>
	public class JustifyingOneDimensionalArranger : IOneDimensionalArrangerEngine {
		public JustifyingOneDimensionalArranger() {
		}
		public JustifyingOneDimensionalArranger(IArrayElementProvider<Justifications> justification) {
			Justification = justification;
		}
		public uint EndMargin {
			get {
				return endMargin;
			}
			set {
				endMargin = value;
				OnInfoChanged();
			}
		}
		public uint StartMargin {
			get {
				return startMargin;
			}
			set {
				startMargin = value;
				OnInfoChanged();
			}
		}
		public PermitGrowBeyondMaximumAllowed GrowBeyondMaximumAllowed {
			get {
				return growBeyondMaximum;
			}
			set {
				growBeyondMaximum = value;
				OnInfoChanged();
			}
		}
		public PermitShrinkBelowMinimumAllowed ShrinkBelowMinimumAllowed {
			get {
				return shrinkBelowMinimum;
			}
			set {
				shrinkBelowMinimum = value;
				OnInfoChanged();
			}
		}

		/// <summary>
		/// Set ths property to control the child alignment.  The elements should be one of the
		/// following constants: JustifyToStart, JustifyToEnd, or Center. If a justification is not
		/// given for an element, the last justification in this array is used.  If the array is
		/// empty, JustifyToStart is used.
		/// </summary>
		public IArrayElementProvider<Justifications> Justification {
			get {
				return justification;
			}
			set {
				if (justification != null)
					justification.InfoChanged -= OnInfoChanged;
				justification = value;
				if (justification != null)
					justification.InfoChanged += OnInfoChanged;
			}
		}

		/// <summary>
		/// Set this property if you want a givne child to use the arranger's overall size
		/// for calculations of the overall size (perpendicular to the "1-D" in 1DA). See
		/// also the "cross" parameters in CalculateArrangerInformation and CalculateChildArrangement.
		/// </summary>
		public IArrayElementProvider<bool> CrossInclusion {
			get {
				return crossInclusion;
			}
			set {
				if (crossInclusion != null)
					crossInclusion.InfoChanged -= OnInfoChanged;
				crossInclusion = value;
				if (crossInclusion != null)
					crossInclusion.InfoChanged += OnInfoChanged;
			}
		}

		public Justifications BaselineJustification {
			get {
				return pBaselineJustification;
			}
			set {
				pBaselineJustification = value;
				OnInfoChanged();
			}
		}

		public OneDimensionalArrangerInformation CalculateArrangerInformation(OneDimensionalArrangerInformation[] childInfo, OneDimensionalArrangerInformation[] childCrossInformation) {
			// Calculate the minimum, maximum, preferred, shrinkability, growablity for each child
			// By summing all the children's min, maxes, and prefs and OR'ing shrink and grow
			// Note a child can override our growability or shrinkability by setting their own value.
			//
			// Calculate the baseline of the control based on the Justifications and the children baselines.
			//
			// Pick out how perpendicular the child is for use when
			// computing the prerpendicular information.
			Distance childBaseline = Distance.Infinity;
			// Keep the largest baseline among the children that report one; Infinity marks a child
			// with no baseline. If none report one, childBaseline stays Infinity.
			for (int i = childInfo.Length; --i >= 0; )
				if (childInfo[i].Baseline != Distance.Infinity)
					if (childBaseline == Distance.Infinity || childBaseline < childInfo[i].Baseline)
						childBaseline = childInfo[i].Baseline;
			Distance leftOfBaseline = Distance.Zero;
			Distance rightOfBaseline = Distance.Zero;
			// Children with a baseline set the extent after the shared baseline, shifted by how
			// far each one's own baseline sits above it. Children without one only raise
			// leftOfBaseline, by their minimum.
			for (int i = childInfo.Length; --i >= 0; ) {
				if (childInfo[i].Baseline != Distance.Infinity) {
					rightOfBaseline.SetMax(childInfo[i].Minimum + (childBaseline - childInfo[i].Baseline));
				} else {
					leftOfBaseline.SetMax(childInfo[i].Minimum);
				}
			}
			// The baseline moves only when the unaligned children need more room than the aligned
			// run. Example: left 30 and right 20 with Center move the baseline 5 further along.
			if (leftOfBaseline > rightOfBaseline)
				switch (BaselineJustification) {
				case Justifications.JustifyToStart:
					break;
				case Justifications.JustifyToEnd:
					childBaseline = childBaseline + (leftOfBaseline - rightOfBaseline);
					break;
				case Justifications.Center:
					childBaseline = childBaseline + (leftOfBaseline - rightOfBaseline) / (uint)2;
					break;
				}

			bool allGrow = true;
			bool someGrow = false;
			bool allShrink = true;
			bool someShrink = false;

			Distance theMin = Distance.Zero;
			Distance theMax = Distance.Zero;
			double theAveragePreferredSq = 0;
			uint theNumWeights = 0;
			for (int i = childInfo.Length; --i >= 0; ) {
				Distance mini = childInfo[i].Minimum;
				Distance maxi = childInfo[i].Maximum;
				Distance prefi = childInfo[i].Preferred;
				if (childInfo[i].Baseline != Distance.Infinity) {
					mini = mini + (childBaseline - childInfo[i].Baseline);
					maxi = maxi + (childBaseline - childInfo[i].Baseline);
					prefi = prefi + (childBaseline - childInfo[i].Baseline);
				}
				// A child's cross-axis preferred size weights its preferred size. With no cross
				// information every child weighs 1.
				uint weight = childCrossInformation == null ? 1 : childCrossInformation[i].Preferred.Value;
				// An excluded child gets weight zero, so it adds nothing to the average and does
				// not raise theMin or theMax. Note that its grow and shrink flags still count.
				if (CrossInclusion == null || CrossInclusion[i]) {
					theMin.SetMax(mini);
					theMax.SetMax(maxi);
					weight *= weight;
				} else
					weight = (uint)0;
				// This is a weighted root-mean-square of preferred sizes. Example: sizes 10 and 20
				// with weights 1 give sqrt((100+400)/2), about 15. A double holds the products,
				// which could overflow uint.
				theAveragePreferredSq += (double)prefi.Value * prefi.Value * weight;
				theNumWeights += weight;
				if (!childInfo[i].GrowBeyondMaximumAllowed) {
					allGrow = false;
				} else {
					someGrow = true;
				}
				if (!childInfo[i].ShrinkBelowMinimumAllowed) {
					allShrink = false;
				} else {
					someShrink = true;
				}
			}
			// With no weight at all the sum stays 0, so preferred starts at 0 and is then clamped
			// into [theMin, theMax].
			if (theNumWeights > 0)
				theAveragePreferredSq /= theNumWeights;
			Distance preferred = (uint)Math.Sqrt(theAveragePreferredSq);
			// The upper clamp runs last, so theMax wins when theMin exceeds it.
			if (preferred < theMin)
				preferred = theMin;
			if (preferred > theMax)
				preferred = theMax;

			bool growable = true;
			// An enum value outside the four cases leaves growable true.
			switch (GrowBeyondMaximumAllowed) {
			case PermitGrowBeyondMaximumAllowed.Always:
				growable = true;
				break;
			case PermitGrowBeyondMaximumAllowed.Never:
				growable = false;
				break;
			case PermitGrowBeyondMaximumAllowed.IfAllChildren:
				growable = allGrow;
				break;
			case PermitGrowBeyondMaximumAllowed.IfAtLeastOneChild:
				growable = someGrow;
				break;
			}

			bool shrinkable = true;
			// An enum value outside the four cases leaves shrinkable true.
			switch (ShrinkBelowMinimumAllowed) {
			case PermitShrinkBelowMinimumAllowed.Always:
				shrinkable = true;
				break;
			case PermitShrinkBelowMinimumAllowed.Never:
				shrinkable = false;
				break;
			case PermitShrinkBelowMinimumAllowed.IfAllChildren:
				shrinkable = allShrink;
				break;
			case PermitShrinkBelowMinimumAllowed.IfAtLeastOneChild:
				shrinkable = someShrink;
				break;
			}

			// N.B. StartMargin and EndMargin count the same in both minimum and maximum sizing.
			return new OneDimensionalArrangerInformation(preferred, theMin, theMax, growable, shrinkable, childBaseline) + (Distance)(StartMargin + EndMargin);
		}
		public Position[] CalculateChildArrangement(Distance total, OneDimensionalArrangerInformation[] childInfo) {
			// We return one member more than 2 per return element because the last element begins where the previous one ends.
			int numChild = childInfo.Length;
			Distance leftOfBaseline = Distance.Zero;
			Distance rightOfBaseline = Distance.Zero;
			for (int i = numChild; --i >= 0; )
				if (childInfo[i].Baseline != Distance.Infinity) {
					if (leftOfBaseline < childInfo[i].Baseline)
						leftOfBaseline = childInfo[i].Baseline;
					// Every baselined child is measured against the full inner span here. That
					// gives the longest run after the baseline, used to place the shared baseline.
					Distance size = total - StartMargin - EndMargin;
					if (size < childInfo[i].Minimum &&
						!childInfo[i].ShrinkBelowMinimumAllowed)
						size = childInfo[i].Minimum;
					if (size > childInfo[i].Maximum &&
						!childInfo[i].GrowBeyondMaximumAllowed)
						size = childInfo[i].Maximum;
					if (size > rightOfBaseline)
						rightOfBaseline = size;
				}
			Distance baseline = StartMargin;
			// The baseline is only justified when the longest baselined run leaves slack.
			// Otherwise it stays at StartMargin plus the largest child baseline.
			if (rightOfBaseline < total - StartMargin - EndMargin)
				switch (BaselineJustification) {
				case Justifications.JustifyToStart:
					break;
				case Justifications.JustifyToEnd:
					baseline = total - EndMargin - rightOfBaseline;
					break;
				case Justifications.Center:
					baseline = StartMargin + (total - StartMargin - EndMargin - rightOfBaseline) / 2;
					break;
				}
			baseline += leftOfBaseline;
			// There are two positions per child, start and end, plus one final position at total.
			Position[] result = new Position[numChild * 2 + 1];
			for (int i = numChild; --i >= 0; ) {
				Distance start = StartMargin;
				// A baselined child starts where its own baseline lines up with the shared one.
				// Everyone else starts at StartMargin.
				if (childInfo[i].Baseline != Distance.Infinity)
					start = baseline - childInfo[i].Baseline;
				Distance totalRemaining = total - start - EndMargin;
				Distance size = totalRemaining;
				if (size < childInfo[i].Minimum &&
					!childInfo[i].ShrinkBelowMinimumAllowed)
					size = childInfo[i].Minimum;
				if (size > childInfo[i].Maximum &&
					!childInfo[i].GrowBeyondMaximumAllowed)
					size = childInfo[i].Maximum;
				Position startp = (Position.Zero + start);
				// Per-child justification applies only to children without a baseline, and only
				// when they don't fill the remaining space. With no Justification set, JustifyToStart is used.
				if (size < totalRemaining && childInfo[i].Baseline == Distance.Infinity && Justification != null)
					switch (Justification[i]) {
					case Justifications.JustifyToStart:
						break;
					case Justifications.JustifyToEnd:
						startp = (Position.Zero + total - EndMargin - size);
						break;
					case Justifications.Center:
						startp = (Position.Zero + start + (totalRemaining - size) / 2);
						break;
					}
				// Children are written as [start, end] pairs at 2i and 2i+1.
				result[i * 2] = startp;
				result[i * 2 + 1] = startp + size;
			}
			result[numChild * 2] = Position.Zero + total;
			return result;
		}

		public event ArrangerInformationChangedEvent InfoChanged;
		private void OnInfoChanged() {
			if (InfoChanged != null)
				InfoChanged();
		}

		private uint endMargin = 0;
		private uint startMargin = 0;
		private PermitShrinkBelowMinimumAllowed shrinkBelowMinimum = PermitShrinkBelowMinimumAllowed.IfAtLeastOneChild;
		private PermitGrowBeyondMaximumAllowed growBeyondMaximum = PermitGrowBeyondMaximumAllowed.IfAllChildren;
		private IArrayElementProvider<Justifications> justification;
		private IArrayElementProvider<bool> crossInclusion;
		private Justifications pBaselineJustification = Justifications.Center;


		public enum PermitShrinkBelowMinimumAllowed {
			Never = 1,
			Always,
			IfAtLeastOneChild,
			IfAllChildren
		}
		public enum PermitGrowBeyondMaximumAllowed {
			Never = 1,
			Always,
			IfAtLeastOneChild,
			IfAllChildren
		}

		/// <summary>
		/// Typesafe enumeration values for use with the Justification array
		/// </summary>
		/// <summary>
		/// Gives the justification of each child.
		/// </summary>
		public interface IJustificationProvider : IArrayElementProvider<Justifications> {
		}
		public enum Justifications {
			JustifyToStart,
			JustifyToEnd,
			Center
		}
	}
}
