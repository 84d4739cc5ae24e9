using System.Drawing;
using Dalsavik.Libraries;
using Dalsavik.Libraries.Drawing;

namespace Dalsavik.Libraries.XAF.UI.Arranger
{
	/// <summary>
	/// A class derived from Arrangeable represents generic "layout" components.
	/// An auxilliary class that uses these components to lay-out parts of the user-interface should
	/// think of instances of this class as "black boxes" that have a rectangular form and want to
	/// receive a rectangle in which they would like to lay-out themselves.
	/// Instances of this class determine how much room they would like to have in order to be laid
	/// out and may express different needs depending on the actual rectangle size they receive.
	/// This for example makes it easy to express the fact that a text box wants to be as wide as
	/// needed to display its text on one line, while displaying it consumes a minimum amount of height
	/// (one line at appropriate spacing) but that more height is allowable also if that would reduce
	/// the width.
	/// </summary>
	public abstract class Arrangeable
	{
		/// <summary>
		/// Each virtual method/property that does work at the behest of an arranger object uses this attribute.
		/// Since the arranger object maintains a cache and sometimes does not actually invalidate that cache
		/// right away, the cache is likely to return the results of certain methods when in fact other methods had
		/// been called in the meantime. When some cache returns a result computed at some earlier time but based
		/// on different "properties" being set into the arranger objects, this is referred to as "results being
		/// returned" due to "using a cached value after it has become stale". The point at which any such cache
		/// becomes stale is hard to identify and debugging the results is also difficult. To debug problems with
		/// these cached objects, set a break-point on calls to methods that have these attributes.
		///
		/// FYI, there is nothing particularly significant about the category name "Arranger" used here:
		/// it can be any string.
		/// </summary>
		public const string DebugCategory = "Arranger";// Category names get used as keys.

		/// <summary>
		/// Calculate the arranger information for this Arrangeable. The result is cached by the Info property.
		/// </summary>
		/// <returns></returns>
		protected abstract ArrangerInformation CalculateArrangerInformation();

		/// <summary>
		/// Place the Arrangeable, in Parent coordinates (the Parent being the Arrangeable's parent container)
		/// Specifying a width (right-left) less than Info.Minimum.Width is not permitted.
		/// Specifying a height (bottom-top) less than Info.Minimum.Height is not permitted.
		/// Specifying a width (right-left) greater than Info.Maximum.Width is not permitted.
		/// Specifying a height (bottom-top) greater than Info.Maximum.Height is not permitted.
		/// </summary>
		public abstract void SetBounds(Position left, Position top, Position right, Position bottom);

		/// <summary>
		/// Return the As-Arranged display width (including any "need"s expressed as Additional Space.
		/// If the display is "cramped" Width may return a value less than CalculateArrangerInformation().Preferred.Width
		/// The values for Width and Height are only queried after SetBounds() has been called so they can be
		/// fixed values or can be based on the value of the args of SetBounds() itself.
		/// </summary>
		/// <value></value>
		public abstract Distance Width { get; }

		/// <summary>
		/// Return the As-Arranged display height (including any "need"s expressed as Additional Space.
		/// If the display is "cramped" Height may return a value less than CalculateArrangerInformation().Preferred.Height
		/// The values for Width and Height are only queried after SetBounds() has been called so they can be
		/// fixed values or can be based on the value of the args of SetBounds() itself.
		/// </summary>
		/// <value></value>
		public abstract Distance Height { get; }
		/// <summary>
		/// Set a new value for HorizontalInfiniteGrowth.
		/// HorizontalInfiniteGrowth specifies the ability of this Arrangeable to use
		/// horizontal space beyond its preferred max width. For containers this amounts to whether
		/// the contained children can grow or whether the container itself grows if children can grow.
		/// There is no way to specify growth beyond a certain maximum anywhere
		/// in Arrangeable but those child classes that do implement such a feature can use it in conjunction
		/// with children that specify this flag.
		/// </summary>
		/// <value></value>
		public bool HorizontalInfiniteGrowth
		{
			get
			{
				return horizontalInfiniteGrowth;
			}
			set
			{
				horizontalInfiniteGrowth = value;
				// Changing a growth flag alters the flags merged into Info, so the cached result
				// must be dropped; the base class raises no separate change event.
				InvalidateArrangerInformation();
			}
		}
		private bool horizontalInfiniteGrowth;
		/// <summary>
		/// Set a new value for VerticalInfiniteGrowth.
		/// VerticalInfiniteGrowth specifies the ability of this Arrangeable to use
		/// vertical space beyond its preferred maximum height. For containers this amounts to whether
		/// the contained children can grow or whether the container itself grows if children can grow.
		/// There is no way to specify growth beyond a certain maximum anywhere
		/// in Arrangeable but those child classes that do implement such a feature can use it in conjunction
		/// with children that specify this flag.
		/// </summary>
		/// <value></value>
		public bool VerticalInfiniteGrowth
		{
			get
			{
				return verticalInfiniteGrowth;
			}
			set
			{
				// The vertical flag is merged into Info on the next read, so the cache has to be
				// cleared here for the new value to take effect.
				verticalInfiniteGrowth = value;
				InvalidateArrangerInformation();
			}
		}
		private bool verticalInfiniteGrowth;
		/// <summary>
		/// Set a new value for HorizontalAllowShrink.
		/// HorizontalAllowShrink specifies whether the arranger should or can reduce
		/// the horizontal space given to this Arrangeable below its preferred minimum size.
		/// For containers this amounts to whether the contained children can shrink below their minimum
		/// size or whether the container itself shrinks if children do step below their minimum.
		/// There is no way to specify complete shrinkage anywhere
		/// in Arrangeable but those child classes that do implement such a feature can use it in conjunction
		/// with children that specify this flag.
		/// </summary>
		/// <value></value>
		public bool HorizontalAllowShrink
		{
			get
			{
				return horizontalAllowShrink;
			}
			set
			{
				// Shrink flags only ever turn the merged flags on, so clearing this property takes
				// effect only once Info is recalculated.
				horizontalAllowShrink = value;
				InvalidateArrangerInformation();
			}
		}
		private bool horizontalAllowShrink;
		/// <summary>
		/// Set a new value for VerticalAllowShrink.
		/// VerticalAllowShrink specifies whether the arranger should or can reduce
		/// the vertical space given to this Arrangeable below its preferred minimum size.
		/// For containers this amounts to whether the contained children can shrink below their minimum
		/// size or whether the container itself shrinks if children do step below their minimum.
		/// There is no way to specify complete shrinkage anywhere
		/// in Arrangeable but those child classes that do implement such a feature can use it in conjunction
		/// with children that specify this flag.
		/// </summary>
		/// <value></value>
		public bool VerticalAllowShrink
		{
			get
			{
				return verticalAllowShrink;
			}
			set
			{
				verticalAllowShrink = value;
				InvalidateArrangerInformation();
			}
		}
		private bool verticalAllowShrink;
		/// <summary>
		/// Override this method for more control over the memory allocation policy.
		/// </summary>
		/// <returns></returns>
		protected virtual Size AdditionalSpace
		{
			get
			{
				// The default takes the stored value unchanged; overrides that compute the space
				// must invalidate on their own when their inputs change, since nothing here
				// watches them.
				return FixedAdditionalSpace;
			}
		}
		/// <summary>
		/// Get the current value of the additional space requirement.
		/// Set the new additional space requirement or modifies the additional space requirement.
		/// An arranger should not consume the additional space if it can at all do without it.
		/// It is meant to place the rest of the object in the space that remains.
		/// </summary>
		protected Size FixedAdditionalSpace
		{
			set
			{
				// AdjustCalculatedArrangerInformation adds this size into Info, so the cached
				// result is stale once it changes.
				pFixedAdditionalSpace = value;
				InvalidateArrangerInformation();
			}
			get
			{
				return pFixedAdditionalSpace;
			}
		}

		/// <summary>
		/// Override this method for more control over the memory allocation policy.
		/// </summary>
		/// <returns></returns>
		protected virtual Size AdditionalBaseline
		{
			get
			{
				// Like AdditionalSpace, this feeds AdjustCalculatedArrangerInformation, and
				// overrides that vary it must invalidate on their own.
				return FixedAdditionalBaseline;
			}
		}
		/// <summary>
		/// Get the current value of the additional space requirement for baseline alignment
		/// Set the new additional space requirement for baseline alignment or modifies the additional space requirement.
		/// </summary>
		protected Size FixedAdditionalBaseline
		{
			set
			{
				pFixedAdditionalBaseline = value;
				InvalidateArrangerInformation();
			}
			get
			{
				return pFixedAdditionalBaseline;
			}
		}
		/// <summary>
		/// Get the current Arranger Information.
		/// The information is cached and re-acquired for each new query after the cache has been invalidated,
		/// for instance when setting properties like HorizontalInfiniteGrowth.
		/// The information is created by calling the virtual CalculateArrangerInformation() method and adding to it according
		/// to the properties HorizontalInfiniteGrowth, VerticalInfiniteGrowth, HorizontalAllowShrink and VerticalAllowShrink.
		/// </summary>
		///
		public ArrangerInformation Info
		{
			get
			{
				if (pInfo == null)
				{
					// The calculation runs only while the cache is null, so repeated reads reuse
					// one object until something invalidates it.
					ArrangerInformation info = CalculateArrangerInformation();
					// Flags are only ever set to true here, never cleared, so a calculation that
					// already reports growth or shrink keeps it even when the property is false.
					if (HorizontalInfiniteGrowth)
						info.GrowBeyondMaximumWidth = true;
					if (VerticalInfiniteGrowth)
						info.GrowBeyondMaximumHeight = true;
					if (HorizontalAllowShrink)
						info.ShrinkBelowMinimumWidth = true;
					if (VerticalAllowShrink)
						info.ShrinkBelowMinimumHeight = true;
					// Runs after the flags are merged, so an override sees the final flags, and
					// the added space lands in the same cached object.
					AdjustCalculatedArrangerInformation(info);
					// Stored last, so a throw in either step above leaves the cache empty and the
					// next read retries.
					pInfo = info;
				}
				return pInfo;
			}
		}

		/// <summary>
		/// Called (by the caching implementation inside this Arrangeable) to adjust the Arranger Information
		/// freshly acquired from calling the virtual CalculateArrangerInformation().
		/// The default implementation adds the AdditionalSpace and AdditionalBaseline values to the dimensions.
		/// This method is called after the growth and shrink flags have been applied.
		/// </summary>
		/// <param name="info"></param>
		protected virtual void AdjustCalculatedArrangerInformation(ArrangerInformation info)
		{
			// Both sizes go into the cached info together, so a zero size (the default) leaves the
			// calculated dimensions as they are.
			info.AddSpace(AdditionalSpace, AdditionalBaseline);
		}

		/// <summary>
		/// Removes the cached ArrangerInformation so the next set of Arranger Information will be computed
		/// from scratch through a call to the virtual CalculateArrangerInformation, and invalidates the parent as well.
		/// If there is no cached information, this operation does nothing (and should be fast)
		/// </summary>
		public virtual void InvalidateArrangerInformation()
		{
			// Clearing and walking up happen only when something was cached, so a chain that is
			// already empty stops early instead of climbing every ancestor again.
			if (pInfo != null)
			{
				pInfo = null;
				// The parent's info sums its children's, so it must be invalidated as well; its
				// override also marks its arrangement dirty.
				ArrangingContainer p = Parent;
				if (p != null)
					p.InvalidateArrangerInformation();
			}
		}
		/// <summary>
		/// Get the parent of this Arrangeable. The Parent is an ArrangingContainer.
		/// </summary>
		public ArrangingContainer Parent
		{
			get
			{
				return pParent;
			}
		}
		internal void SetParent(ArrangingContainer parent)
		{
			// Set only by the container's add and remove methods, which keep it in step with the
			// child list; null means the element is detached.
			pParent = parent;
		}
		private ArrangerInformation pInfo;
		private ArrangingContainer pParent;
		/// <summary>
		/// A zero default means plain elements add no space until a subclass sets one.
		/// </summary>
		private Size pFixedAdditionalSpace = new Size(0, 0);
		private Size pFixedAdditionalBaseline = new Size(0, 0);

		/// <summary>
		/// Override this method (or set the property) to return a string describing this element
		/// uniquely for diagnostic and statistics purposes. The string should be valid as a "StringID=" value in .ini files.
		/// The value is returned only wehn needed to report on the structure of the arrangement:
		/// under normal usage where this is not queried, this string need not be set.
		/// </summary>
		public virtual string DebuggingIdentifier
		{
			get
			{
				// Null means no identifier; callers that report on the arrangement must allow for
				// it.
				return null;
			}
		}
	}
}
