using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.Permissions {
	/// <summary>
	/// RightsGroupItem defines the placement of an object in a hierarchy of RightsGroupItem objects.
	/// </summary>
	public abstract class RightsGroupItem {
		public readonly RightsGroup Owner;
		public readonly string Name;
		/// <summary>
		/// Create and attach a RightsGroupItem (group or right) to its containing RightsGroup.
		/// </summary>
		protected RightsGroupItem(RightsGroup/*!*/ owner, [Invariant] string/*!*/  name) {
			// Keys are lower-cased, so two names differing only in case collide and Dictionary.Add
			// throws.
			owner.Contents.Add(name.ToLower(), this);
			Owner = owner;
			Name = name;
		}
		protected RightsGroupItem() {
			Owner = null;
			Name = null;
		}

		/// <summary>
		/// A RightsGroupItem represents either a group of other RightsGroupItems or a specific licensed Right. The UI collects
		/// together the set of RightsGroupItems needed in a particular situation by locating them relative to a parent RightsGroupItem.
		/// This property gives the user a qualified name relative to the placement of the user's RightsGroup item, which is often this:
		/// a value such as [RightsGroup name].[RightsGroup name].[Right name].
		/// </summary>
		public string QualifiedName {
			get {
				var sb = new StringBuilder();
				BuildQualifiedName(sb);
				return sb.ToString();
			}
		}
		void BuildQualifiedName(StringBuilder/*!*/ sb) {
			if (Owner != null) {
				Owner.BuildQualifiedName(sb);
				// Names of containers may be the empty string, do not create .blah when the parent contributed nothing.
				if (sb.Length > 0)
					sb.Append('.');
			}
			sb.Append(Name);
		}
	}

	/// <summary>
	/// Right represents a license to perform some specific operation that a User might license .
	/// </summary>
	public class Right: RightsGroupItem {
		/// <summary>
		/// Create and attach a right to its containing RightsGroup.
		/// </summary>
		public Right(RightsGroup/*!*/ owner, [Invariant] string/*!*/  rightName)
			: base(owner, rightName) {
		}
	}

	/// <summary>
	/// Instances are always derived from this class but are more specifically defined by LookupRightsGroup<T> or NamedRightsGroup (e.g. when a class
	/// must require instances of a particular RightsGroup subclass, or another is a dictionary of just anonymous RightsGroup elements).
	/// </summary>
	public abstract class RightsGroup : RightsGroupItem, IEnumerable<RightsGroupItem> {
		/// <summary>
		/// Child types made through CreateChild must have a public constructor taking (RightsGroup,
		/// string). Otherwise GetConstructor returns null and the call throws.
		/// </summary>
		static readonly Type[] ctorSignature = new Type[] {
			typeof(RightsGroup),
			typeof(string),
		};
		/// <summary>
		/// Override this method to returned a correctly contructed object corresponding to the FindDirectChild function name.
		/// </summary>
		public abstract RightsGroupItem FindDirectChild([Invariant] string/*!*/  childName);

		/// <summary>
		/// The concrete containment of all subobjects of a RightsGroup.
		/// </summary>
		internal Dictionary<string/*!*/, RightsGroupItem/*!*/>/*!*/ Contents = new Dictionary<string/*!*/, RightsGroupItem/*!*/>();
		protected RightsGroup(RightsGroup/*!*/ owner, [Invariant] string/*!*/  groupName)
			: base(owner, groupName) {
		}
		protected RightsGroup() {
		}

		protected RightsGroupItem CreateChild(Type/*!*/ childType, [Invariant] string/*!*/ childName) {
			// The new child attaches itself to this group inside its own constructor, so the
			// returned item is already in Contents.
			return (RightsGroupItem)childType.GetConstructor(ctorSignature).Invoke(new object[] { this, childName });
		}

		/// <summary>
		/// Find a rights object with what we think must be an available name (or throw)
		/// </summary>
		/// <param name="name">a dot-separated QualifiedName path</param>
		public Right/*!*/ FindRightByName([Invariant] string/*!*/  name) {
			var path = name.Split(SplitOnDot, 2);
			// Lookup goes through FindDirectChild, so a lookup group creates missing children on
			// demand, while a named group returns null and the method throws.
			var found = FindDirectChild(path[0].ToLower());
			if (found == null)
				throw new GeneralException(KB.K("Entry '{0}' not found in Rights Group '{1}'"), path[0], QualifiedName);
			var fg = found as RightsGroup;
			if (fg == null) {
				if (path.Length > 1)
					throw new GeneralException(KB.K("Entry '{0}' in Rights Group '{1}' is a Right, so sub-entry '{2}' cannot exist"), path[0], QualifiedName, path[1]);
				return (Right)found;
			}
			if (path.Length == 1)
				throw new GeneralException(KB.K("Entry '{0}' in Rights Group '{1}' is a Rights Group, but a Right was expected"), path[0], QualifiedName);
			// Each level resolves one segment. For example, "Reports.Print" finds group "Reports"
			// and then right "Print" inside it.
			return fg.FindRightByName(path[1]);
		}

		#region IEnumerable<RightsGroupItem> Members
		/// <summary>
		/// Gets the enumerator for the contents of the RightsGroup.
		/// </summary>
		public IEnumerator<RightsGroupItem/*!*/>/*!*/ GetEnumerator() {
			return Contents.Values.GetEnumerator();
		}

		#endregion

		#region IEnumerable Members

		IEnumerator/*!*/ IEnumerable.GetEnumerator() {
			return Contents.Values.GetEnumerator();
		}

		#endregion
		/// <summary>
		/// Used by FindRightByName, which splits off only the first segment per level.
		/// </summary>
		static readonly char[] SplitOnDot = new char[] { '.' };

		/// <summary>
		/// Access a direct child of this Rights group by name without creating it; null is returned if no such child exists.
		/// </summary>
		public RightsGroupItem/*?*/ this[[Invariant] string/*!*/ childName] {
			get {
				RightsGroupItem child;
				if (Contents.TryGetValue(childName.ToLower(), out child))
					return child;
				return null;
			}
		}
	}

	/// <summary>
	/// LookupRightsGroup represents a collection of Right objects of the same type identified by a child object's Name from various lookups.
	/// </summary>
	/// <typeparam name="containedT"></typeparam>
	public class LookupRightsGroup<containedT>: RightsGroup
		where containedT :RightsGroupItem {
		/// <summary>
		/// Create and attach a LookupRightsGroup<T> to its containing RightsGroup.
		/// </summary>
		public LookupRightsGroup(RightsGroup/*!*/ owner, [Invariant] string/*!*/  groupName)
			: base(owner, groupName) {
		}
		protected LookupRightsGroup() {
		}
		public override RightsGroupItem FindDirectChild([Invariant] string/*!*/  childName) {
			RightsGroupItem child;
			if (Contents.TryGetValue(childName.ToLower(), out child))
				return child;
			else {
				// The original casing of the requested name is kept as the child's Name, while the
				// key is lower-cased.
				return CreateChild(typeof(containedT), childName);
			}

		}

		/// <summary>
		/// Access a child of a plural Rights object (if it has already been found), without creating it.
		/// </summary>
		public containedT/*?*/ this[[Invariant] string/*!*/ childName] {

			get {
				RightsGroupItem child;
				if (Contents.TryGetValue(childName.ToLower(), out child))
					return (containedT)child;
				return default(containedT);
			}
		}
	}
	/// <summary>
	/// <para>NamedRightsGroup represents a collection of Right objects of the same type identified by a child object's Name from various lookups.</para>
	/// <para>Note that the intent is the rights group definition shows the expected Rights as a set of fields, like a PermissionsGroup.</para>
	/// </summary>
	public abstract class NamedRightsGroup : RightsGroup {
		protected NamedRightsGroup(RightsGroup/*!*/ owner, [Invariant] string/*!*/  groupName)
			: base(owner, groupName) {
			CreateMembers();
		}
		protected NamedRightsGroup() {
			CreateMembers();
		}
		/// <summary>
		/// Each public instance field declared in a subclass whose type is a rights item is filled
		/// with a child named after the field. This runs from the base constructor, so subclass
		/// field initializers have already run and are overwritten.
		/// </summary>
		void CreateMembers() {
			var fields = GetType().GetFields(BindingFlags.Instance | BindingFlags.Public);
			foreach (var f in fields) {
				if (f.DeclaringType.IsSubclassOf(typeof(NamedRightsGroup)) && f.FieldType.IsSubclassOf(typeof(RightsGroupItem))) {
					f.SetValue(this, CreateChild(f.FieldType, f.Name));
				}
			}
		}
		/// <summary>
		/// Named groups hold only the members made from fields; unknown names give null rather than
		/// a new child.
		/// </summary>
		public override RightsGroupItem FindDirectChild([Invariant] string/*!*/  childName) {
			RightsGroupItem child;
			if (Contents.TryGetValue(childName.ToLower(), out child))
				return child;
			return null;
		}

	}
}
