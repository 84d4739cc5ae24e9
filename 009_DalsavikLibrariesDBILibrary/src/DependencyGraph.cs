using System.Collections.Generic;

using Dalsavik.Libraries.Collections;
using Dalsavik.Libraries.XAF.Database.Layout;

namespace Dalsavik.Libraries.DBILibrary {
	/// <summary>
	/// Useful operations on <see cref="DBI_DependencyCondition"/> objects.
	/// </summary>
	public static class DBI_DependencyCondition_Extensions {
		/// <summary>
		/// Merges two alternative explanations to get an explanation that should satisfy both.
		/// Returns null if no such combining rule is known.
		/// </summary>
		/// <param name="left"></param>
		/// <param name="right"></param>
		/// <returns></returns>
		public static DBI_DependencyCondition Or(this DBI_DependencyCondition left, DBI_DependencyCondition right) {
			// Null means unconditional, because IsSubsetOf treats a null superset as covering
			// every condition. A null on either side, or two different paths, widens the result to
			// unconditional. Only identical paths keep the narrower condition.
			if (left == null || right == null)
				return null;
			else if (left.PathToAffectedRow == right.PathToAffectedRow)
				return left;
			else
				return null;
		}
		/// <summary>
		/// Returns true if possibleSubset is "no more general" than possibleSuperset.
		/// </summary>
		/// <param name="possibleSubset"></param>
		/// <param name="possibleSuperset"></param>
		/// <returns></returns>
		public static bool IsSubsetOf(this DBI_DependencyCondition possibleSubset, DBI_DependencyCondition possibleSuperset) {
			// A null subset is unconditional, so only a null superset covers it.
			if (possibleSuperset == null)
				return true;
			else if (possibleSubset == null)
				return false;
			else
				return possibleSuperset.PathToAffectedRow == possibleSubset.PathToAffectedRow;
		}

		/// <summary>
		/// Returns an explanation for dependency for "this DependencyCondition is in effect, and then another appears"
		/// </summary>
		/// <param name="precedingCondition"></param>
		/// <param name="subsequentCondition"></param>
		/// <returns></returns>
		public static DBI_DependencyCondition Then(this DBI_DependencyCondition precedingCondition, DBI_DependencyCondition subsequentCondition) {
			if (precedingCondition == null || subsequentCondition == null)
				return null;
			else
				return new DBI_DependencyCondition(new DBI_PathToRow(precedingCondition.PathToAffectedRow, subsequentCondition.PathToAffectedRow));
		}

		/// <summary>
		/// Returns a DBI_DependencyCondition for the newSchema (after a CopyInto to obtain the copy in newSchema)
		/// that corresponds to the <paramref name="conditionInOldSchema"/> object.
		/// </summary>
		/// <param name="conditionInOldSchema">The DependencyCondition from a ManagedObject in oldSchema</param>
		/// <param name="newSchema">The new schema containing the copy of conditionInOldSchema's Owner to this Underlying DependencyCondition</param>
		/// <returns></returns>
		public static DBI_DependencyCondition ReferenceInOtherDatabase(this DBI_DependencyCondition conditionInOldSchema, DBI_Database newSchema) {
			if (conditionInOldSchema == null)
				return null;
			else
				return new DBI_DependencyCondition(conditionInOldSchema.PathToAffectedRow.ReferenceInOtherDatabase(newSchema));
		}
	}

	/// <summary>
	/// To record dependencies, we need a set of IDBI_DependencyObjects,
	/// and to track the minimal conditions under which each object depends
	/// on the source of the dependency collection.
	/// </summary>
	public class DBI_DependencyCollection : IEnumerable<KeyValuePair<IDBI_DependencyObject, DBI_DependencyCondition>> {
		readonly Dictionary<IDBI_DependencyObject, DBI_DependencyCondition> Contents;

		public DBI_DependencyCollection() : base() {
			// Keys compare by reference, so two distinct schema objects stay separate entries even
			// if Equals would call them equal.
			Contents = new Dictionary<IDBI_DependencyObject, DBI_DependencyCondition>(ObjectByReferenceEqualityComparer<IDBI_DependencyObject>.Instance);
		}

		public DBI_DependencyCollection(DBI_DependencyCollection copyFrom) : base() {
			// The new dictionary holds the same condition objects as copyFrom; only the
			// key-to-condition table is copied.
			Contents = new Dictionary<IDBI_DependencyObject, DBI_DependencyCondition>(copyFrom.Contents, ObjectByReferenceEqualityComparer<IDBI_DependencyObject>.Instance);
		}

		public int Count {
			get { return Contents.Count; }
		}

		public IEnumerable<IDBI_DependencyObject> Objects => Contents.Keys;
		#region Methods that modify, used in building the initial dependencies in a schema
		public void Clear() {
			Contents.Clear();
		}

		public void UnionWith(DBI_DependencyCollection other) {
			foreach (var e in other.Contents)
				Add(e.Key, e.Value);
		}

		// Augment the conditions that arise from other by those needed to explain the laterCondition.
		public void UnionWith(DBI_DependencyCollection other, DBI_DependencyCondition laterCondition) {
			// Then is an extension method, so a null e.Value is passed in and yields null
			// (unconditional) rather than throwing.
			foreach (var e in other.Contents)
				Add(e.Key, e.Value.Then(laterCondition));
		}

		public void ExceptWith(DBI_DependencyCollection other) {
			foreach (var e in other.Contents)
				Remove(e.Key, e.Value);
		}

		#endregion
		#region Methods used after the build phase that must not modify the collections (they used to be used during build)

		/// <summary>
		/// Returns true if this collection contains a dependency on e (the exact object being asked for).
		/// </summary>
		/// <param name="e"></param>
		/// <returns></returns>
		public bool Contains(IDBI_DependencyObject e) {
			return Contents.ContainsKey(e);
		}

		#endregion
		#region methods used during the build phase to add and remove dependencies from a collection of dependencies.

		/// <summary>
		/// Add object o as a dependency, with the condition that needs to be incurred to explain the dependency.
		/// If o is already a dependency, the existing and new conditions are merged by "OR-ing" them.
		/// </summary>
		/// <param name="o"></param>
		/// <param name="condition"></param>
		public void Add(IDBI_DependencyObject o, DBI_DependencyCondition condition) {
			// Conditions here only ever widen: once an entry is null, Or keeps it null. The stored
			// value is only replaced when Or gives back a different condition.
			if (Contents.TryGetValue(o, out var existingCondition)) {
				var newMerged = existingCondition.Or(condition);
				if (newMerged != existingCondition)
					Contents[o] = newMerged;
			}
			else
				Contents.Add(o, condition);
		}
		/// <summary>
		/// Add object <paramref name="o"/> as a dependency, with specified <paramref name="condition"/>  where the <paramref name="o"/> is known
		/// to not already exist in the collection (possibly with a different condition).
		/// </summary>
		/// <param name="o"></param>
		/// <param name="condition"></param>
		public void AddUnique(IDBI_DependencyObject o, DBI_DependencyCondition condition) {
			// Dictionary.Add throws ArgumentException if o is already present, so the collection
			// must have been cleared first.
			Contents.Add(o, condition);
		}

		/// <summary>
		/// Remove as a dependency the object o, under the condition that can be explained by the <paramref name="condition"/> given,
		/// where o == this is itself a dependency or list of dependencies.
		/// </summary>
		/// <param name="o"></param>
		/// <param name="condition"></param>
		public void Remove(IDBI_DependencyObject o, DBI_DependencyCondition condition) {
			// The entry is removed only if the given condition covers the stored one. A null
			// condition removes it whatever it holds, while a stored null is removed only by a
			// null.
			if (Contents.TryGetValue(o, out var existingCondition) && existingCondition.IsSubsetOf(condition)) {
				Contents.Remove(o);
			}
		}

		#endregion
		#region IEnumerable<KeyValuePair<IDBI_DependencyObject,DBI_DependencyCondition>> Members

		public IEnumerator<KeyValuePair<IDBI_DependencyObject, DBI_DependencyCondition>> GetEnumerator() {
			return Contents.GetEnumerator();
		}

		#endregion
		#region IEnumerable Members

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
			return Contents.GetEnumerator();
		}
		#endregion
	}

	/// <summary>
	/// A class used to make an object to track DependencyObject-specific fields in a delegation manner, which permits
	/// multiple inheritance constructions in other places of the code (this code wants DBI_Function and DBI_Table to derive from other
	/// classes, and to to act as dependency objects).
	/// </summary>
	public class DBI_DependencyObjectImplementation {
		private readonly IDBI_DependencyObject ManagedObject;
		private List<string> DependencyStrings = null;
		private List<string> ReferenceStrings = null;

		public readonly DBI_DependencyCollection Dependencies = new DBI_DependencyCollection();
		public readonly DBI_DependencyCollection TransitiveDependencies = new DBI_DependencyCollection();
		public readonly DBI_DependencyCollection Dependents = new DBI_DependencyCollection();
		public readonly DBI_DependencyCollection TransitiveDependents = new DBI_DependencyCollection();
		public readonly Set<IDBI_DependencyObject> References = new Set<IDBI_DependencyObject>();

		public DBI_DependencyObjectImplementation(IDBI_DependencyObject managedObject) {
			ManagedObject = managedObject;
		}

		#region Xml resolution code
		/// <summary>
		/// Names other than "dependson" and "references" go to the owner's own handler.
		/// </summary>
		public void FromXmlExtension(string name, string content) {
			if (name == "dependson") {
				if (DependencyStrings == null)
					DependencyStrings = new List<string>();
				DependencyStrings.Add(content);
			}
			else if (name == "references") {
				if (ReferenceStrings == null)
					ReferenceStrings = new List<string>();
				ReferenceStrings.Add(content);
			}
			else
				ManagedObject.BaseFromXmlExtension(name, content);
		}
		/// <summary>
		/// Names are looked up only here, so every named object must be in ManagedObject.Database
		/// by the time this runs. Both lists are set to null afterwards, so a second call adds
		/// nothing again.
		/// </summary>
		public void Resolve() {
			IDBI_DependencyObject dep;
			DBI_DependencyCondition cond;
			if (DependencyStrings != null)
				foreach (var e in DependencyStrings) {
					dep = FindDependencyObject(ManagedObject.Database, e, out cond);
					AddDependency(dep, cond);
				}
			DependencyStrings = null;
			if (ReferenceStrings != null)
				foreach (var e in ReferenceStrings) {
					dep = FindDependencyObject(ManagedObject.Database, e, out cond);
					// References are kept in a set without conditions, so an '@' condition there
					// is rejected.
					if (cond != null) {
						throw new GeneralException(KB.K("Dependency conditions are not allowed in \"<extension name=\"references\">\""));
					}
					References.Add(dep);
				}
			ReferenceStrings = null;
		}

		/// <summary>
		/// Finds the object named in the content, as well as an optional condition that gives a path from the dependency to the owner of the dependency list.
		/// A name containing "." or bracketed by "(" and ")" names a field or variable, a name with suffix "()" names a function,
		/// a name with suffix "[]" names a procedure, and any other name names a table.
		/// The condition, indicated by an "@" followed by a path starting at the table of the referenced object, may only be used
		/// when the dependency is a column or table.
		/// </summary>
		/// <param name="schema"></param>
		/// <param name="content"></param>
		/// <param name="condition"></param>
		/// <returns></returns>
		public static IDBI_DependencyObject FindDependencyObject(DBI_Database schema, string content, out DBI_DependencyCondition condition) {
			// Only the first '@' splits the text. Everything after it is the condition path, and
			// without an '@' the whole string is the name.
			var contextSeparator = content.IndexOf('@');
			string conditionPath = null;
			if (contextSeparator >= 0) {
				conditionPath = content.Substring(contextSeparator + 1);
				content = content.Substring(0, contextSeparator);
			}
			else
				condition = null;

			IDBI_DependencyObject result;
			// The order of the tests matters: any name containing '.' is a field or variable, even
			// if it ends in "()" or "[]". So "(v)" looks up "v", "f()" the function "f", "p[]" the
			// procedure "p", and a bare "T" the table "T". The casts throw InvalidCastException if
			// the name holds another kind of object.
			if (content.IndexOf('.') >= 0)
				result = (DBI_Value)schema.QualifiedFieldOrVariable(content);
			else if (content.StartsWith("(") && content.EndsWith(")"))
				result = (DBI_Value)schema.QualifiedFieldOrVariable(content.Substring(1, content.Length - 2));
			else if (content.EndsWith("()"))
				result = (DBI_Function)schema.ExtensionObjects.Reference(content.Substring(0, content.Length - 2), "function");
			else if (content.EndsWith("[]"))
				result = (DBI_Procedure)schema.ExtensionObjects.Reference(content.Substring(0, content.Length - 2), "procedure");
			else {
				var t = schema.Tables[content];
				if (t == null)
					throw new GeneralException(KB.K("Cannot find dependency {0}"), content);
				result = t;
			}

			if (conditionPath != null) {
				var t = result as DBI_Table ?? (result as DBI_Column)?.Table;
				if (t == null) {
					throw new GeneralException(KB.K("Dependency conditions can only be used when the dependency is a column or table"));
				}
				condition = new DBI_DependencyCondition(DBI_PathToRow.DeSerialize(t.Database, conditionPath));
			}
			else
				condition = null;

			return result;
		}

		/// <summary>
		/// Each dependency and its condition are translated into ManagedObject.Database and go
		/// through AddDependency. The table checks are therefore repeated against the new schema,
		/// and duplicates merge through Or.
		/// </summary>
		public void MergeExtensionsFrom(IDBI_DependencyObject from) {
			// Replicate dependencies in the new database
			foreach (var e in from.DependencyObjectImplementation.Dependencies)
				AddDependency(e.Key.ReferenceInOtherDatabase(ManagedObject.Database), e.Value.ReferenceInOtherDatabase(ManagedObject.Database));
			// Replicate references in the new database
			foreach (var e in from.DependencyObjectImplementation.References)
				References.Add(e.ReferenceInOtherDatabase(ManagedObject.Database));
			// Names not yet resolved in the source (a schema merged as loaded) are resolved in the new database
			if (from.DependencyObjectImplementation.DependencyStrings != null)
				(DependencyStrings ?? (DependencyStrings = new List<string>())).AddRange(from.DependencyObjectImplementation.DependencyStrings);
			if (from.DependencyObjectImplementation.ReferenceStrings != null)
				(ReferenceStrings ?? (ReferenceStrings = new List<string>())).AddRange(from.DependencyObjectImplementation.ReferenceStrings);
		}

		#endregion
		#region DBI_Function/DBI_Table code to add and remove dependencies dynamically to the schema

		/// <summary>
		/// Add the indicated dependency and condition, checking that the condition is un-rooted, or rooted at this ManagedObject.
		/// (This only makes sense for Table and Column objects.)
		/// </summary>
		/// <param name="dependency"></param>
		/// <param name="condition"></param>
		public void AddDependency(IDBI_DependencyObject dependency, DBI_DependencyCondition condition) {
			// Checks run only when a condition is given, and a null condition is accepted for any
			// kind of object. Example: a column in table Order that depends on a column in table
			// Line needs a condition path that starts at Line and ends at Order.
			if (condition != null)
			{
				var depTable = dependency as DBI_Table ?? (dependency as DBI_Column)?.Table;
				if (depTable == null)
				{
					throw new GeneralException(KB.K("<extension name=\"dependson\"> cannot contain a condition because the dependency is not a field or table"));
				}

				if (condition.PathToAffectedRow.Table != depTable)
				{
					throw new GeneralException(KB.K("<extension name=\"dependson\"> condition is rooted at table {0} but dependency is in table {1}"), condition.PathToAffectedRow.Table.Name, depTable.Name);
				}

				var selTable = ManagedObject as DBI_Table ?? (ManagedObject as DBI_Column)?.Table;
				if (selTable == null)
				{
					throw new GeneralException(KB.K("<extension name=\"dependson\"> cannot contain a condition because the dependent object is not a field or table"));
				}

				if (condition.PathToAffectedRow.ReferencedTable != selTable) {
					throw new GeneralException(KB.K("<extension name=\"dependson\"> condition ends at table {0} but dependent object is in table {1}"), condition.PathToAffectedRow.ReferencedTable.Name, selTable.Name);
				}
			}
			Dependencies.Add(dependency, condition);
		}

		/// <summary>
		/// The reference is removed regardless of condition; the dependency only if the given
		/// condition covers the stored one.
		/// </summary>
		public void RemoveDependency(IDBI_DependencyObject dependency, DBI_DependencyCondition condition) {
			Dependencies.Remove(dependency, condition);
			References.Remove(dependency);
		}

		public void RemoveAllDependencies() {
			Dependencies.Clear();
			References.Clear();
		}
		#endregion
		#region methods used during the layout build phase that must modify the private fields of this object.

		/// <summary>
		/// Builds the closure breadth first. Each round records the frontier, then builds the next
		/// one from the direct dependencies of the objects just recorded. An object reached again
		/// is dropped by ExceptWith once its recorded condition covers the new one. Or widens two
		/// differing paths to null, which covers everything, so an object enters the frontier at
		/// most twice and a cycle ends. ManagedObject is not excluded, so it appears here when it
		/// lies on a cycle.
		/// </summary>
		internal void BuildTransitiveDependencies() {
			// for each dependency, add ITSELF and its transitive dependencies (since those will be updated when the instance is updated, and
			// therefore affect the dependent.
			TransitiveDependencies.Clear();
			var current = new DBI_DependencyCollection();
			var next = new DBI_DependencyCollection();
			current.UnionWith(ManagedObject.DependencyObjectImplementation.Dependencies);
			do {
				// Merge in those new dependencies that give others that have not yet been accounted for.
				TransitiveDependencies.UnionWith(current);
				// Swaps the two buffers: next holds the frontier just recorded, and current can be
				// cleared and refilled without allocating.
				var t = next;
				next = current;
				current = t;
				// And for every dependency discovered, include the objects, with the conditions to reach the new dependency.
				current.Clear();
				// The deeper object's condition comes first and e.Value after it, so the combined
				// path runs from the deeper object's table to ManagedObject's table. A null on
				// either side makes the entry unconditional.
				foreach (var e in next)
					current.UnionWith(e.Key.DependencyObjectImplementation.Dependencies, e.Value);
				// Remove from consideration those dependent objects that have already been discovered, since the original must
				// explain this object's dependencies as well as those on the object itself.
				current.ExceptWith(TransitiveDependencies);
			} while (current.Count > 0);
		}

		/// <summary>
		/// Must run on every object before any object's BuildReverseDependencies. Those write into
		/// other objects' collections through AddUnique, which throws on a second entry for the
		/// same object.
		/// </summary>
		internal void PrepareToBuildReverseDependencies() {
			Dependents.Clear();
			TransitiveDependents.Clear();
		}

		/// <summary>
		/// Create the dependents of this object.
		/// </summary>
		internal void BuildReverseDependencies() {
			// Writes into each dependency's collections, not this one's. ManagedObject lands at
			// most once in each of them because the keys of Dependencies are unique.
			foreach (var e in Dependencies)
				e.Key.DependencyObjectImplementation.Dependents.AddUnique(ManagedObject, e.Value);
			foreach (var e in TransitiveDependencies)
				e.Key.DependencyObjectImplementation.TransitiveDependents.AddUnique(ManagedObject, e.Value);
		}
		#endregion
	}
}
