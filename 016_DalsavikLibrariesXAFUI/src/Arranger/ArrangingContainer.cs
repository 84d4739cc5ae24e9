using System;
using System.Collections;
using System.Drawing;
using Dalsavik.Libraries;
using Dalsavik.Libraries.Drawing;

namespace Dalsavik.Libraries.XAF.UI.Arranger
{
	/// <summary>
	/// This class plays the role of MFC's sibling relationship among CExtControlBar
	/// objects. It recursively calculates arranger information of the Arrangeables appended to this instance
	/// and provides a Mediator (Engine) that allows the arrangers to layout the arranged objects
	/// once their bounds are known. Since this object derives from Arrangeable it can also act
	/// as a grouping object so that these arrangements may be nested as necessary.
	/// </summary>
	public abstract class ArrangingContainer : Arrangeable
	{
		/// <summary>
		/// Create a new ArrangingContainer.
		/// </summary>
		public ArrangingContainer()
		{
			// The collection only wraps this container's list, so it is made once here and always
			// reflects the current children.
			pChildren = new ArrangedChildCollection(this);
		}

		/// <summary>
		/// Get the set of Children of this Container: modifying the returned object alters the children set of this container.
		/// </summary>
		public ArrangedChildCollection Children
		{
			get
			{
				return pChildren;
			}
		}

		/// <summary>
		/// Add a new child to newChildren
		/// Notice that there is no way to insert a new child in the middle of the list.
		/// </summary>
		public void Add(Object newChild)
		{
			if (newChild == null)
				return;
			// The provider check runs first, so an object that is both a provider and an
			// Arrangeable is added through its provider's Arranger.
			if (newChild is IArrangeableProvider)
				Add((IArrangeableProvider)newChild);
			else if (newChild is Arrangeable)
				Add((Arrangeable)newChild);
			else
				throw new InvalidCastException(Strings.IFormat("Child added to ArrangingContainer is neither Arrangeable nor IArrangeableProvider, but is {0}", newChild.GetType()));
		}

		/// <summary>
		/// Add the Arrangeable of the given provider at the end of the children.
		/// Notice that information queried before this insertion
		/// becomes invalid.
		/// </summary>
		public void Add(IArrangeableProvider newChild)
		{
			// A provider that is null throws here, unlike a null Arrangeable, which is ignored.
			Add(newChild.Arranger);
		}
		/// <summary>
		/// Add an Arrangeable derived object at the end of the children.
		/// Notice that information queried before this insertion
		/// becomes invalid.
		/// </summary>
		public void Add(Arrangeable newChild)
		{
			if (newChild == null)
				return;
			// Adding the same Arrangeable twice stores it twice, and its Parent is simply set
			// again to this container.
			newChildren.Add(newChild);
			newChild.SetParent(this);
			if (ChildCountChanged != null)
				ChildCountChanged(ChangeType.Add, newChildren.Count - 1);
			// Invalidating last means listeners of ChildCountChanged run before the cached size is
			// dropped.
			InvalidateArrangerInformation();
		}

		/// <summary>
		/// Remove the very first reference to a given object
		/// from this container.
		/// </summary>
		public void Remove(Object childToRemove)
		{
			if (childToRemove == null)
				return;
			// Uses the same order as Add: a provider takes precedence over being an Arrangeable.
			if (childToRemove is IArrangeableProvider)
				Remove((IArrangeableProvider)childToRemove);
			else if (childToRemove is Arrangeable)
				Remove((Arrangeable)childToRemove);
			else
				throw new InvalidCastException(Strings.IFormat("Child removed from ArrangingContainer is neither Arrangeable nor IArrangeableProvider, but is {0}", childToRemove.GetType()));
		}

		/// <summary>
		/// Remove the child from this container if it's found. Does nothing if it's
		/// not currently in the container.
		/// </summary>
		public void Remove(IArrangeableProvider childToRemove)
		{
			Remove(childToRemove.Arranger);
		}
		/// <summary>
		/// Remove the child from this container if it's found. Does nothing if it's
		/// not currently in the container.
		/// </summary>
		public void Remove(Arrangeable childToRemove)
		{
			if (childToRemove == null)
				return;
			// Only the first occurrence is removed, so an element added twice stays in the list
			// and keeps this container as its Parent.
			int i = newChildren.IndexOf(childToRemove);
			if (i >= 0)
			{
				newChildren.RemoveAt(i);
				// Detaching stops a later invalidation in the removed child from walking up into
				// this container.
				childToRemove.SetParent(null);
				if (ChildCountChanged != null)
					ChildCountChanged(ChangeType.Remove, i);
				InvalidateArrangerInformation();
			}
		}

		/// <summary>
		/// Remove the child in the specified position.
		/// </summary>
		public void RemoveAt(int childIndex)
		{
			((Arrangeable)newChildren[childIndex]).SetParent(null);
			// The child's parent is cleared before removal; a bad index throws on the read above,
			// before anything changes.
			newChildren.RemoveAt(childIndex);
			if (ChildCountChanged != null)
				ChildCountChanged(ChangeType.Remove, childIndex);
			InvalidateArrangerInformation();
		}

		/// <summary>
		/// Remove all children
		/// </summary>
		public void Clear()
		{
			// Every child is detached before the list is emptied, so none keeps invalidating this
			// container afterwards.
			for (int i = newChildren.Count; --i >= 0; )
				((Arrangeable)newChildren[i]).SetParent(null);
			newChildren.Clear();
			if (ChildCountChanged != null)
				ChildCountChanged(ChangeType.Clear, 0);
			InvalidateArrangerInformation();
		}

		/// <summary>
		/// Obtain the arranger information from the Engine and enlarge it so that it is
		/// at least as large as the MinimumChildAreaSize in each direction.
		/// </summary>
		protected sealed override ArrangerInformation CalculateArrangerInformation()
		{
			// The engine's result is raised to the configured minimum child area size, one axis at
			// a time.
			ArrangerInformation rSpacePolicy = pEngine.CalculateArrangerInformation();
			// Get the minimum size of the entire set of child components, include that in the considerations.
			Size MinSize = MinimumChildAreaSize;
			Distance d;
			// A zero or negative minimum on an axis leaves that axis exactly as the engine
			// reported it.
			if ((d = Distance.FromHorizontal(MinSize)) > Distance.Zero)
			{
				OneDimensionalArrangerInformation h = rSpacePolicy.Horizontal;
				// Raising Maximum first keeps Minimum <= Preferred <= Maximum; for example an
				// engine range of 10/20/30 with a minimum area of 25 becomes 25/25/30.
				if (d > h.Maximum)
					h.Maximum = d;
				if (d > h.Preferred)
					h.Preferred = d;
				if (d > h.Minimum)
					h.Minimum = d;
				// Written back because the axis is handled through a local copy, which is how the
				// code treats it.
				rSpacePolicy.Horizontal = h;
			}
			if ((d = Distance.FromVertical(MinSize)) > Distance.Zero)
			{
				OneDimensionalArrangerInformation v = rSpacePolicy.Vertical;
				if (d > v.Maximum)
					v.Maximum = d;
				if (d > v.Preferred)
					v.Preferred = d;
				if (d > v.Minimum)
					v.Minimum = d;
				rSpacePolicy.Vertical = v;
			}
			return rSpacePolicy;
		}
		/// <summary>
		/// Override this for custom behavior; the default returns FixedChildAreaOrigin.
		/// </summary>
		/// <returns></returns>
		protected virtual Point ChildAreaOrigin
		{
			get
			{
				// The default gives the fixed value; overrides that compute it must invalidate on
				// their own when it changes.
				return FixedChildAreaOrigin;
			}
		}
		/// <summary>
		/// Get the current value of the additional space requirement, that space not available for laying-out
		/// children.
		/// Set the new additional space requirement or modifies the additional space requirement.
		/// </summary>
		protected Point FixedChildAreaOrigin
		{
			set
			{
				pFixedChildAreaOrigin = value;
				// The origin moves children but does not change the sizes; invalidating here still
				// sets NeedArrangement, so the next Arrange places them again.
				InvalidateArrangerInformation();
			}
			get
			{
				return pFixedChildAreaOrigin;
			}
		}

		/// <summary>
		/// Override this for custom behavior.
		/// </summary>
		///
		/// <returns></returns>
		protected virtual Size MinimumChildAreaSize
		{
			get
			{
				return FixedMinimumChildAreaSize;
			}
		}
		/// <summary>
		/// Get the current value of the additional space requirement.
		/// Set the new additional space requirement or modifies the additional space requirement.
		/// </summary>
		///
		protected Size FixedMinimumChildAreaSize
		{
			set
			{
				pFixedMinimumChildAreaSize = value;
				// This value becomes part of CalculateArrangerInformation, so the cached info is
				// stale once it changes.
				InvalidateArrangerInformation();
			}
			get
			{
				return pFixedMinimumChildAreaSize;
			}
		}

		/// <summary>
		/// Arrange all AddedChildren and their children
		/// according to our virtual ChildVector Vector() and
		/// then use that information to call the
		/// virtual Arrange(bool AmHorizontal); for all
		/// our children. This method may change the size
		/// information obtained via the Info property.
		/// The bottom-off-arrange method SetChildVector() may
		/// not adjust the size of AreaInfo or else this
		/// may be the start of an infinite recursion.
		/// </summary>
		public void Arrange()
		{
			// The size is taken on every call, so a resize alone causes a new arrangement even
			// when the info is unchanged.
			Size NewSize = GetChildAreaSize();
			if (NeedArrangement || NewSize != PreviousSize)
			{
				// The engine places the children before any child container arranges itself, so
				// each of them sees its new bounds.
				pEngine.ArrangeChildren();
				NeedArrangement = false;
				// PreviousSize starts at int.MinValue on both axes, so the first call always
				// arranges.
				PreviousSize = NewSize;
				// In any case, we should traverse all child arrangeables to make sure they get arranged.
				for (int i = Children.Count - 1; i >= 0; i--)
				{
					// Child containers are arranged only when this one is; a child container that
					// is dirty under an unchanged parent waits until the parent arranges again.
					if (Children[i] is ArrangingContainer Child)
						Child.Arrange();
				}
			}
		}
		/// <summary>
		/// Return the size of the area available for children arrangers,
		/// i.e. the semi-committed size passed down from our parent container),
		/// though without the total size of the AdditionalSpace.
		/// Not cached: no size - dependent calculations are performed
		/// Call this only from a child arranger's Set BoundsDimensions!!!
		/// </summary>
		public Size GetChildAreaSize()
		{
			// Width and Height are meant to be read after SetBounds; for example a width of 200
			// with additional space of 10 leaves 190 for the children.
			return new Size((int)(Width), (int)(Height)) - AdditionalSpace;
		}

		/// <summary>
		/// Called for child number childIndex  from a Container's Arrange() method,
		/// etc when the size of a child in a container is being set.
		/// Converts the coordinates from this container into the child coordinate system.
		/// </summary>
		public void SetChildPosition(int childIndex,
											   Position left,
											   Position top,
											   Position right,
											   Position bottom)
		{
			// Get the "origin" of the area we got from the parent.
			// Shift the coordinates so that that origin is "zero".
			Point ChildAreaBase = ChildAreaOrigin;
			Position XChildAreaBase = Position.FromX(ChildAreaBase);
			Position YChildAreaBase = Position.FromY(ChildAreaBase);
			// Each coordinate is moved to the child area's origin before it reaches the child, so
			// engines can work from zero within the child area.
			left = left.UsingOriginOf(XChildAreaBase);
			right = right.UsingOriginOf(XChildAreaBase);
			top = top.UsingOriginOf(YChildAreaBase);
			bottom = bottom.UsingOriginOf(YChildAreaBase);
			Children[childIndex].SetBounds(left, top, right, bottom);
		}

		/// <summary>
		/// Raised whenever the arranger information of this container is invalidated, marking
		/// the relative arrangement of the children as dirty so that the next call to
		/// Arrange() calculates a whole new arrangement.
		/// </summary>
		public event ArrangerInformationChangedEvent InfoChanged;
		/// <summary>
		/// This override of the Arrangeable class invalidates our own
		/// cached Arrangement AND the cached SizingInformation of the Arrangeable class.
		/// </summary>
		public override void InvalidateArrangerInformation()
		{
			// The flag is set before the base call, because the base returns early when nothing is
			// cached and the arrangement must still be marked dirty.
			NeedArrangement = true;
			base.InvalidateArrangerInformation();
			// Raised on every invalidation, even when no info was cached.
			InfoChanged?.Invoke();
		}

		/// <summary>
		/// Provide the object that takes charge of arranging the children under control of the cached ArrangerInformation. The Container passes to the Engine
		/// the cached ArrangerInformation from the previous call to the ArrangingContainer's CalculateArrangerInformation, along with the size
		/// that the container has been arranged on (and later on the set of ArrangerInformations any child container calculated for themselves).
		/// </summary>
		public IContainerArrangerEngine Engine
		{
			get
			{
				return pEngine;
			}
			set
			{
				// Un-hook the ArrangingContainer from the InfoChanged event of the existing IContainerArrangerEngine if any.
				// The IContainerArrangerEngine can send the event at any time, including after it has been told to ArrangeChildren and
				// before it has gone around and asked each child for its Arrangeable.Info or informed the ArrangingContainer via a call to SetChildArrangeableVector
				if (pEngine != null)
					pEngine.InfoChanged -= InvalidateArrangerInformation;
				// CalculateArrangerInformation and Arrange use this field directly, so the engine
				// must be set before either is called.
				pEngine = value;
				// Register for an InfoChanged event from the new IContainerArrangerEngine (in case one has been provided).
				if (pEngine != null)
					pEngine.InfoChanged += InvalidateArrangerInformation;
			}
		}
		/// <summary>
		/// Provide a count provider that reports the number of children of this container and signals when it changes.
		/// </summary>
		public ICountProvider ChildCount
		{
			get
			{
				// Made on first use and kept; it subscribes to ChildCountChanged, so it lives as
				// long as this container.
				if (pChildCountProvider == null)
					pChildCountProvider = new ChildCountProvider(this);
				return pChildCountProvider;
			}
		}

		/// <summary>
		/// The type of this argument can be used as the Dependency key.
		/// </summary>
		public delegate void ArrangingContainerContentsChanged(ChangeType t, int index);

		/// <summary>
		/// The kind of change made to the set of children.
		/// </summary>
		public enum ChangeType
		{
			Add = 0,
			Remove = 1,
			Clear = 2
		}

		private bool NeedArrangement = true;
		private ArrangedChildCollection pChildren;
		private IContainerArrangerEngine pEngine;
		private Point pFixedChildAreaOrigin = new Point(0, 0);
		private Size pFixedMinimumChildAreaSize = new Size(0, 0);
		private ICountProvider pChildCountProvider;
		// The PositionResult is valid as long as we don't pay any attention to the argument of SetBoundsDimensions,
		// or if we do (and we therefore cache some extra info) as long as the argument matches PreviousSize.
		private Size PreviousSize = new Size(int.MinValue, int.MinValue);
		/// <summary>
		/// Holds Arrangeable elements only, since both Add overloads let nothing else through; the
		/// casts elsewhere rely on that.
		/// </summary>
		private ArrayList newChildren = new ArrayList();
		private class ChildCountProvider : ICountProvider
		{
			public ChildCountProvider(ArrangingContainer container)
			{
				Container = container;
				// Any add, remove or clear becomes an InfoChanged, with no detail about which kind
				// it was.
				Container.ChildCountChanged += ChildCountChanged;
			}
			public uint Count
			{
				get
				{
					// The signed count is converted to unsigned; a list count is never negative.
					return (uint)Container.Children.Count;
				}
			}
			public event ArrangerInformationChangedEvent InfoChanged;

			private ArrangingContainer Container;
			private void ChildCountChanged(ChangeType t, int index)
			{
				InfoChanged?.Invoke();
			}
		}
		/// <summary>
		/// An ArrangedChildCollection is an extension of ArrayList that simply (I don't
		/// understand why this can't be done by directly extending an ArrayList) mediates
		/// the access and virtual calls for this arranger.
		/// The reason we can't generate an ArrangedChildCollection from an ArrayList is
		/// that ArrayList has no virtual methods, so all its operations just access its
		/// base implementation ignoring any new implementations we try to introduce.
		/// </summary>
		public class ArrangedChildCollection : ICollection
		{
			public Arrangeable this[int childIndex]
			{
				get
				{
					// Reads only: the collection has no add or remove, so changes must go through
					// the container to keep Parent and the notifications in step.
					return (Arrangeable)Owner.newChildren[childIndex];
				}
			}
			public bool IsSynchronized
			{
				get
				{
					return Owner.newChildren.IsSynchronized;
				}
			}
			public int Count
			{
				get
				{
					return Owner.newChildren.Count;
				}
			}
			public void CopyTo(System.Array array, int index)
			{
				Owner.newChildren.CopyTo(array, index);
			}
			public object SyncRoot
			{
				get
				{
					return Owner.newChildren.SyncRoot;
				}
			}
			public IEnumerator GetEnumerator()
			{
				return Owner.newChildren.GetEnumerator();
			}

			private ArrangingContainer Owner;

			internal ArrangedChildCollection(ArrangingContainer owner)
			{
				Owner = owner;
			}
		}
		internal event ArrangingContainerContentsChanged ChildCountChanged;
	}
}
