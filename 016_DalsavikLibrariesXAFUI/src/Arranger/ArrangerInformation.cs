using System;
using System.Drawing;
using Dalsavik.Libraries;
using Dalsavik.Libraries.Drawing;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.XAF.UI.Arranger {
	/// <summary>
	/// Stores the sizing information needed for a layout algorithm. Conceptually it consists of two instances of OneDimensionalLayoutInformation and
	/// also includes the OneDimensionalLayoutInformation for each axis.
	/// </summary>
	public class ArrangerInformation : IFormattable {
		#region Data
		private Distance preferredWidth;
		private Distance minimumWidth;
		private Distance maximumWidth;
		private bool growBeyondMaximumWidth;
		private bool shrinkBelowMinimumWidth;
		private Distance baselineWidth;
		private Distance preferredHeight;
		private Distance minimumHeight;
		private Distance maximumHeight;
		private bool growBeyondMaximumHeight;
		private bool shrinkBelowMinimumHeight;
		private Distance baselineHeight;
		#endregion
		#region Properties
		/// <summary>
		/// Width and height travel as int in a Size but are stored as Distance through a uint cast,
		/// so a negative component wraps to a very large unsigned value instead of being rejected.
		/// </summary>
		public Size Preferred {
			get {
				return new Size((int)preferredWidth, (int)preferredHeight);
			}
			set {
				// Height is assigned before width here and in the other setters; the two writes
				// are independent, so the order carries no meaning.
				preferredHeight = (Distance)(uint)value.Height;
				preferredWidth = (Distance)(uint)value.Width;
			}
		}

		public Size Minimum {
			get {
				return new Size((int)minimumWidth, (int)minimumHeight);
			}
			set {
				minimumHeight = (Distance)(uint)value.Height;
				minimumWidth = (Distance)(uint)value.Width;
			}
		}
		public Size Maximum {
			get {
				// Distance.Infinity maps back to int.MaxValue, the same sentinel the setter and
				// constructors accept, so an unbounded maximum survives a get/set round trip.
				return new Size(maximumWidth == Distance.Infinity ? int.MaxValue : (int)maximumWidth, maximumHeight == Distance.Infinity ? int.MaxValue : (int)maximumHeight);
			}
			set {
				// Only exactly int.MaxValue means unbounded; any other large value is kept as a
				// finite distance.
				maximumHeight = value.Height == int.MaxValue ? Distance.Infinity : (Distance)(uint)value.Height;
				maximumWidth = value.Width == int.MaxValue ? Distance.Infinity : (Distance)(uint)value.Width;
			}
		}
		/// <summary>
		/// Contains always rejects this value, so it can be offered to mean "no constraint" without
		/// ever matching a real range.
		/// </summary>
		public static readonly Size SizeUnbounded = new Size(int.MaxValue, int.MaxValue);

		/// <summary>
		/// Returns the setting used as a default. If true, it means that sufficient space exists that the GrowBeyond properties could be assumed to be
		/// true and the value if false is only useful as indicating the possibility that a caller might ignore preferred and maximum sizes and
		/// "grow beyond" them in situations where it is able to use more space.
		/// </summary>
		public bool GrowBeyondMaximumWidth {
			get {
				return growBeyondMaximumWidth;
			}
			set {
				growBeyondMaximumWidth = value;
			}
		}
		public bool GrowBeyondMaximumHeight {
			get {
				return growBeyondMaximumHeight;
			}
			set {
				growBeyondMaximumHeight = value;
			}
		}

		/// <summary>
		/// Returns the setting used as a default. If true, it means that sufficient space exists that the ShrinkBelow properties could be assume to be
		/// true and the value if false is only useful as indicating the possibility that a caller might ignore minimum sizes and "shrinkt below" them
		/// in situations where it could potentially work but it would appear ugly to do so.
		/// </summary>
		public bool ShrinkBelowMinimumWidth {
			get {
				return shrinkBelowMinimumWidth;
			}
			set {
				shrinkBelowMinimumWidth = value;
			}
		}
		public bool ShrinkBelowMinimumHeight {
			get {
				return shrinkBelowMinimumHeight;
			}
			set {
				shrinkBelowMinimumHeight = value;
			}
		}

		/// <summary>
		/// Horizontal and Vertical return a fresh struct built from the fields, so changing the
		/// returned value does not change this object; assign it back through the setter.
		/// </summary>
		public OneDimensionalArrangerInformation Horizontal {
			get {
				return new OneDimensionalArrangerInformation(preferredWidth, minimumWidth, maximumWidth, growBeyondMaximumWidth, shrinkBelowMinimumWidth, baselineWidth);
			}
			set {
				preferredWidth = value.Preferred;
				minimumWidth = value.Minimum;
				maximumWidth = value.Maximum;
				growBeyondMaximumWidth = value.GrowBeyondMaximumAllowed;
				shrinkBelowMinimumWidth = value.ShrinkBelowMinimumAllowed;
				baselineWidth = value.Baseline;
			}
		}
		public OneDimensionalArrangerInformation Vertical {
			get {
				return new OneDimensionalArrangerInformation(preferredHeight, minimumHeight, maximumHeight, growBeyondMaximumHeight, shrinkBelowMinimumHeight, baselineHeight);
			}
			set {
				preferredHeight = value.Preferred;
				minimumHeight = value.Minimum;
				maximumHeight = value.Maximum;
				growBeyondMaximumHeight = value.GrowBeyondMaximumAllowed;
				shrinkBelowMinimumHeight = value.ShrinkBelowMinimumAllowed;
				baselineHeight = value.Baseline;
			}
		}
		public Distance BaselineWidth {
			get {
				return baselineWidth;
			}
			set {
				baselineWidth = value;
			}
		}
		public Distance BaselineHeight {
			get {
				return baselineHeight;
			}
			set {
				baselineHeight = value;
			}
		}
		#endregion

		#region Methods
		/// <summary>
		/// Adds space as is wise for increasing Width and Height by the same amount everywhere.
		/// </summary>
		public ArrangerInformation AddSpace(Size space, Size baseline) {
			// Margins are added to preferred, minimum and maximum alike. The maximum is not
			// guarded, so an Infinity maximum is added to as well, unlike the baseline below.
			preferredWidth += (Distance)(uint)space.Width;
			preferredHeight += (Distance)(uint)space.Height;
			minimumWidth += (Distance)(uint)space.Width;
			minimumHeight += (Distance)(uint)space.Height;
			maximumWidth += (Distance)(uint)space.Width;
			maximumHeight += (Distance)(uint)space.Height;
			// A baseline of Distance.Infinity means no baseline, so it is left as Infinity rather
			// than shifted by the offset.
			if (baselineHeight != Distance.Infinity)
				baselineHeight += (Distance)(uint)baseline.Height;
			if (baselineWidth != Distance.Infinity)
				baselineWidth += (Distance)(uint)baseline.Width;
			// Returns this after changing it in place so calls can be chained; it does not make a
			// copy.
			return this;
		}

		/// <summary>
		/// Checks the inclusive [minimum, maximum] range on both axes. The Grow and Shrink flags
		/// are ignored, so a size outside the range fails even when those flags allow it.
		/// </summary>
		public bool Contains(Size s) {
			// Unconditionally rule out SizeUnbounded
			if (s == SizeUnbounded)
				return false;
			// Horizontal first for cache locality since that seems the more natural axis for the initial offer to be making
			if (Horizontal.Contains((Distance)(uint)s.Width))
				return Vertical.Contains((Distance)(uint)s.Height);
			else
				return false;
		}
		#endregion
		#region Construction
		/// <summary>
		/// Use this constructor for fixed-size objects.
		/// </summary>
		/// <param name="sameForAll">The size used for the preferred, minimum, and maximum sizes.</param>
		/// <remarks>GrowBeyondMaximum and ShrinkBelowMinimum are set false so you may not get the same size you request.</remarks>
		public ArrangerInformation(Size sameForAll)
			: this(sameForAll, sameForAll, sameForAll) {
		}

		/// <summary>
		/// Use this constructor to specify a fixed minimum and preferred size and a larger maximum.
		/// </summary>
		/// <param name="minAndPreferred">The size used for the minimum and preferred sizes.</param>
		/// <param name="max">The value for the maximum size. If it is to be unbounded the maximum value of the appropriate type should be requested.</param>
		/// <remarks>GrowBeyondMaximum and ShrinkBelowMinimum are set false so you may not get the same size you request.</remarks>
		public ArrangerInformation(Size minAndPreferred, Size max)
			: this(minAndPreferred, minAndPreferred, max) {
		}

		/// <summary>
		/// Use this constructor to specify the exact range of sizes wherein a component can fit.
		/// </summary>
		/// <param name="min">The minimum size.</param>
		/// <param name="preferred">The preferred size.</param>
		/// <param name="max">The maximum size. If it is to be unbounded the maximum value of the appropriate type should be requested.</param>
		public ArrangerInformation(Size min, Size preferred, Size max) {
			minimumHeight = (Distance)(uint)min.Height;
			preferredHeight = (Distance)(uint)preferred.Height;
			maximumHeight = max.Height == int.MaxValue ? Distance.Infinity : (Distance)(uint)max.Height;
			// Both baselines default to Infinity, which means no text baseline. These constructors
			// leave the Grow and Shrink flags false.
			baselineHeight = Distance.Infinity;
			minimumWidth = (Distance)(uint)min.Width;
			preferredWidth = (Distance)(uint)preferred.Width;
			maximumWidth = max.Width == int.MaxValue ? Distance.Infinity : (Distance)(uint)max.Width;
			baselineWidth = Distance.Infinity;
		}

		/// <summary>
		/// More flexible constructor for cases requiring some fixed aspect and other flexible aspects.
		/// </summary>
		/// <param name="horizontal">The information for the horizontal axis.</param>
		/// <param name="vertical">The information for the vertical axis.</param>
		public ArrangerInformation(OneDimensionalArrangerInformation horizontal, OneDimensionalArrangerInformation vertical) {
			preferredHeight = vertical.Preferred;
			minimumHeight = vertical.Minimum;
			maximumHeight = vertical.Maximum;
			growBeyondMaximumHeight = vertical.GrowBeyondMaximumAllowed;
			shrinkBelowMinimumHeight = vertical.ShrinkBelowMinimumAllowed;
			baselineHeight = vertical.Baseline;
			preferredWidth = horizontal.Preferred;
			minimumWidth = horizontal.Minimum;
			maximumWidth = horizontal.Maximum;
			growBeyondMaximumWidth = horizontal.GrowBeyondMaximumAllowed;
			shrinkBelowMinimumWidth = horizontal.ShrinkBelowMinimumAllowed;
			baselineWidth = horizontal.Baseline;
		}
		#endregion

		#region IFormattable Members

		public override string ToString() {
			return ToString(null);
		}
		string System.IFormattable.ToString(string format, System.IFormatProvider formatProvider) {
			return ToString(formatProvider);
		}

		/// <summary>
		/// Formats as "{horizontal, vertical}"; each axis uses its own format below. The format
		/// string of the IFormattable overload is ignored.
		/// </summary>
		private string ToString(IFormatProvider formatProvider) {
			return string.Format(formatProvider, GeneralKeyBuilder.I("{{{0}, {1}}}"), Horizontal, Vertical);
		}

		#endregion
	}
	/// <summary>
	/// Contains sizing information needed by CD-independent layout arrangers along one axis.
	/// </summary>
	public struct OneDimensionalArrangerInformation : IFormattable {
		#region Data
		private Distance preferred;
		private Distance minimum;
		private Distance maximum;
		private bool growBeyondMaximumAllowed;
		private bool shrinkBelowMinimumAllowed;
		private Distance baseline;
		#endregion
		#region Properties
		/// <summary>
		/// The distance the element prefers to have as its size when that does not conflict with the other contents of its container.
		/// </summary>
		public Distance Preferred {
			get {
				return preferred;
			}
			set {
				preferred = value;
			}
		}
		/// <summary>
		/// The minimum distance for the element. It is best if it does not go below this size but it can do that in some cases.
		/// </summary>
		public Distance Minimum {
			get {
				return minimum;
			}
			set {
				minimum = value;
			}
		}
		/// <summary>
		/// The maximum size for the element. It can expect not to be given a larger size.
		/// </summary>
		public Distance Maximum {
			get {
				return maximum;
			}
			set {
				maximum = value;
			}
		}
		/// <summary>
		/// If true, the element expects to be just the maximum size and will not benefit from being grown larger. When true, Maximum is considered
		/// unbounded and the largest distance gauge element will be requested.
		/// </summary>
		public bool GrowBeyondMaximumAllowed {
			get {
				return growBeyondMaximumAllowed;
			}
			set {
				growBeyondMaximumAllowed = value;
			}
		}
		/// <summary>
		/// A boolean specifying whether the element expects to be given at least the minimum size and at most the maximum size (GrowBeyondMaximum is false)
		/// rather than some smaller size as needed if more optimum space conditions are not available.
		/// </summary>
		public bool ShrinkBelowMinimumAllowed {
			get {
				return shrinkBelowMinimumAllowed;
			}
			set {
				shrinkBelowMinimumAllowed = value;
			}
		}
		/// <summary>
		/// A distance specifying how far from the default position for the Yorigin the text baseline is.
		/// If this is Distance.Infinity, the text is out of alignment.
		/// </summary>
		public Distance Baseline {
			get {
				return baseline;
			}
			set {
				baseline = value;
			}
		}
		#endregion

		#region Methods
		// Might eventually need more ops. It is important this be efficient.

		/// <summary>
		/// Addition operator typically uses to offset the sizing contraints by the size of non-client area space.
		/// </summary>
		/// <param name="left">The base constraints.</param>
		/// <param name="right">The space to add to them.</param>
		public static OneDimensionalArrangerInformation operator +(OneDimensionalArrangerInformation left, Distance right) {
			// Only preferred, minimum and maximum are offset; the flags and the baseline pass
			// through unchanged. For example, 10…20…30 + 4 gives 14…24…34.
			left.preferred = left.preferred + right;
			left.minimum += right;
			left.maximum += right;
			return left;
		}
		/// <summary>
		/// Adds two axes component by component, for example 10…20…30 + 1…2…3 gives 11…22…33. The
		/// left operand's flags and baseline are kept.
		/// </summary>
		public static OneDimensionalArrangerInformation operator +(OneDimensionalArrangerInformation left, OneDimensionalArrangerInformation right) {
			// Note that we do not currently bother to combine Border or Baseline elements. Should we?
			left.preferred = left.preferred + right.preferred;
			left.minimum += right.minimum;
			left.maximum += right.maximum;
			return left;
		}
		/// <summary>
		/// Subtraction operator typically uses to subtract the size of non-client area space from sizing contraints when proposing size to children.
		/// </summary>
		/// <param name="left">The base constraints.</param>
		/// <param name="right">The space to subtract from them.</param>
		public static OneDimensionalArrangerInformation operator -(OneDimensionalArrangerInformation left, Distance right) {
			// Subtracts the same amount from all three bounds, for example 14…24…34 − 4 gives
			// 10…20…30. How Distance behaves below zero is decided by Distance, not here.
			left.preferred = left.preferred - right;
			left.minimum -= right;
			left.maximum -= right;
			return left;
		}
		/// <summary>
		/// Reset the current object's values to be at least as much as the corresponding values in the given object.
		/// </summary>
		/// <param name="other">The information to compare against.</param>
		public void SetMax(OneDimensionalArrangerInformation other) {
			preferred.SetMax(other.preferred);
			minimum.SetMax(other.minimum);
			maximum.SetMax(other.maximum);
		}
		/// <summary>
		/// Returns true if the distance supplied is in the range [minimum,maximum].
		/// </summary>
		public bool Contains(Distance d) {
			// Both ends are inclusive, so a fixed-size axis contains exactly its one size.
			return d >= minimum && d <= maximum;
		}

		#endregion
		#region Construction
		/// <summary>
		/// Use this constructor for fixed-size objects.
		/// </summary>
		/// <param name="sameForAll">The size used for the preferred, minimum, and maximum sizes.</param>
		/// <remarks>GrowBeyondMaximum and ShrinkBelowMinimum are set false so you may not get the same size you request.</remarks>
		public OneDimensionalArrangerInformation(uint sameForAll) {
			preferred = minimum = maximum = (Distance)sameForAll;
			growBeyondMaximumAllowed = false;
			shrinkBelowMinimumAllowed = false;
			baseline = Distance.Infinity;
		}
		/// <summary>
		/// Use this constructor for fixed-size objects.
		/// </summary>
		/// <param name="sameForAll">The size used for the preferred, minimum, and maximum sizes.</param>
		/// <remarks>GrowBeyondMaximum and ShrinkBelowMinimum are set false so you may not get the same size you request.</remarks>
		public OneDimensionalArrangerInformation(Distance sameForAll) {
			preferred = minimum = maximum = sameForAll;
			growBeyondMaximumAllowed = false;
			shrinkBelowMinimumAllowed = false;
			baseline = Distance.Infinity;
		}
		/// <summary>
		/// Use this constructor to allow both shrinking and growing independent of the size being minimum, preferred, or maximum.
		/// </summary>
		/// <param name="sameForAll">The size used for the preferred, minimum, and maximum sizes.</param>
		/// <param name="growBeyondMaximumAllowed">True if the the preferred and maximum sizes are lower limits and the actual provided size may be larger.</param>
		/// <param name="shrinkBelowMinimumAllowed">True if the the preferred and minimum sizes are upper limits and the actual provided size may be smaller.</param>
		public OneDimensionalArrangerInformation(uint sameForAll, bool growBeyondMaximumAllowed, bool shrinkBelowMinimumAllowed)
			: this(sameForAll) {
			this.growBeyondMaximumAllowed = growBeyondMaximumAllowed;
			this.shrinkBelowMinimumAllowed = shrinkBelowMinimumAllowed;
		}
		/// <summary>
		/// Use this constructor to allow both shrinking and growing independent of the size being minimum, preferred, or maximum.
		/// </summary>
		/// <param name="sameForAll">The size used for the preferred, minimum, and maximum sizes.</param>
		/// <param name="growBeyondMaximumAllowed">True if the the preferred and maximum sizes are lower limits and the actual provided size may be larger.</param>
		/// <param name="shrinkBelowMinimumAllowed">True if the the preferred and minimum sizes are upper limits and the actual provided size may be smaller.</param>
		public OneDimensionalArrangerInformation(Distance sameForAll, bool growBeyondMaximumAllowed, bool shrinkBelowMinimumAllowed)
			: this(sameForAll) {
			this.growBeyondMaximumAllowed = growBeyondMaximumAllowed;
			this.shrinkBelowMinimumAllowed = shrinkBelowMinimumAllowed;
		}
		/// <summary>
		/// Use this constructor to allow both shrinking and growing independent of the size being minimum, preferred, or maximum.
		/// </summary>
		/// <param name="preferred">The preferred size.</param>
		/// <param name="minimum">The minimum acceptable size size.</param>
		/// <param name="maximum">The maximum acceptable size.</param>
		/// <param name="growBeyondMaximumAllowed">True if the the preferred and maximum sizes are lower limits and the actual provided size may be larger.</param>
		/// <param name="shrinkBelowMinimumAllowed">True if the the preferred and minimum sizes are upper limits and the actual provided size may be smaller.</param>
		public OneDimensionalArrangerInformation(Distance preferred, Distance minimum, Distance maximum, bool growBeyondMaximumAllowed, bool shrinkBelowMinimumAllowed) {
			this.preferred = preferred;
			this.minimum = minimum;
			this.maximum = maximum;
			this.growBeyondMaximumAllowed = growBeyondMaximumAllowed;
			this.shrinkBelowMinimumAllowed = shrinkBelowMinimumAllowed;
			baseline = Distance.Infinity;
		}
		/// <summary>
		/// Use this constructor to allow both shrinking and growing independent of the size being minimum, preferred, or maximum.
		/// </summary>
		/// <param name="preferred">The preferred size.</param>
		/// <param name="minimum">The minimum acceptable size size.</param>
		/// <param name="maximum">The maximum acceptable size.</param>
		/// <param name="growBeyondMaximumAllowed">True if the the preferred and maximum sizes are lower limits and the actual provided size may be larger.</param>
		/// <param name="shrinkBelowMinimumAllowed">True if the the preferred and minimum sizes are upper limits and the actual provided size may be smaller.</param>
		/// <param name="baseline">The distance to the text baseline, or Distance.Infinity if there is none.</param>
		public OneDimensionalArrangerInformation(Distance preferred, Distance minimum, Distance maximum, bool growBeyondMaximumAllowed, bool shrinkBelowMinimumAllowed, Distance baseline)
			: this(preferred, minimum, maximum, growBeyondMaximumAllowed, shrinkBelowMinimumAllowed) {
			this.baseline = baseline;
		}
		#endregion

		#region IFormattable Members

		public override string ToString() {
			return ToString(null);
		}
		string System.IFormattable.ToString(string format, System.IFormatProvider formatProvider) {
			return ToString(formatProvider);
		}

		/// <summary>
		/// Shrink and grow permissions appear as "∞," before the range and ",∞" after it, and a
		/// baseline appears after "/", for example "[∞,10…20…30/5]".
		/// </summary>
		private string ToString(IFormatProvider formatProvider) {
			return baseline == Distance.Infinity ?
				string.Format(formatProvider, GeneralKeyBuilder.I("[{0}{1}…{2}…{3}{4}]"), shrinkBelowMinimumAllowed ? GeneralKeyBuilder.I("∞,") : "", minimum, preferred, maximum, growBeyondMaximumAllowed ? GeneralKeyBuilder.I(",∞") : "") :
				string.Format(formatProvider, GeneralKeyBuilder.I("[{0}{1}…{2}…{3}{4}/{5}]"), shrinkBelowMinimumAllowed ? GeneralKeyBuilder.I("∞,") : "", minimum, preferred, maximum, growBeyondMaximumAllowed ? GeneralKeyBuilder.I(",∞") : "", baseline)
				;
		}

		#endregion
	}
}
