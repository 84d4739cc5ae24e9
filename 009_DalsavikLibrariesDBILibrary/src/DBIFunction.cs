using System;
using System.Collections.Generic;

using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.XAF.Database.Layout;

namespace Dalsavik.Libraries.DBILibrary {
	/// <summary>
	/// Although source on a DBMS is in the form of <i>stored procedures</i> for some DBMS software,
	/// we call those schema source fragments <i>Functions</i> because some internal functions are written
	/// in a C language and build up SQL queries rather than in the language used in the DBMS itself.
	/// Functions, unlike the Procedures defined elsewhere, have a single value result.
	/// The body of the function has an XML fragment to specify the result type, and SQL for the rest to define
	/// the operation of the function. This SQL fragment is the sequence of one or more statements allowed
	/// for a <i>CREATE PROCEDURE</i> statement, in the syntax of the destination DBMS.
	/// </summary>
	public class DBI_Function : ExtensionObject, IDBI_DependencyObject {
		string pBody;
		DBI_DependencyObjectImplementation pDependencyObjectImplementation;

		public DBI_Function(string name)
			: base(name)
		{
			pDependencyObjectImplementation = new DBI_DependencyObjectImplementation(this);
		}
		#region implementation of abstract methods from parent class

		public override string Classname {
			get { return "function"; }
		}
		#endregion
		#region ExtensionObject overrides

		/// <summary>
		/// Turns the dependson and references strings read from XML into objects.
		/// </summary>
		public override void FinalizeLayoutChanges()
		{
			DependencyObjectImplementation.Resolve();
		}

		protected override void FromXmlExtension(string name, string content) {
			if (name == "body") {
				// A second "body" extension throws.
				if (Body != null)
					throw new GeneralException(GeneralKeyBuilder.T(@"<extension name=""body""> specified multiple times"));
				pBody = content;
			}
			else
				DependencyObjectImplementation.FromXmlExtension(name, content);
		}

		/// <summary>
		/// The body is taken from the source only when none is set, and two different non-null
		/// bodies throw. Sources that are not functions still reach the base merge.
		/// </summary>
		protected override void MergeExtensionsFrom(ExtensionObject from) {
			var dfrom = from as DBI_Function;
			if (dfrom != null) {
				// DEVELOPERS: This would OVERRIDE any values created in the database, and should only be used for RoutineLibraries added from a
				// compile/link library combination that is external to and not intended to be persisted with the schema database created. Once this has
				// been set in a Database instance, it should never be set to any different value.
				if (pBody == null)
					pBody = dfrom.Body;
				else if (dfrom.Body != null && dfrom.Body != pBody)
					throw new GeneralException(GeneralKeyBuilder.T("conflicting <extension name=\"body\">"));
				DependencyObjectImplementation.MergeExtensionsFrom(dfrom);
			}
			base.MergeExtensionsFrom(from);
		}
		#endregion

		public string Body {
			get { return pBody; }
		}

		/// <summary>
		/// The implementation object calls back here for names it does not handle. It goes to
		/// ExtensionObject's handler rather than the override above, which would pass the name back
		/// again.
		/// </summary>
		public void BaseFromXmlExtension(string name, string content) {
			base.FromXmlExtension(name, content);
		}
		public DBI_Database Database {
			get { return (DBI_Database)Container.Database; }
		}
		#region IDependencyObject Members

		IDBI_DependencyObject IDBI_DependencyObject.ReferenceInOtherDatabase(DBI_Database otherDatabase) {
			return ReferenceInOtherDatabase(otherDatabase);
		}

		// Redundant to base class, but useful to have access to the return method
		public new DBI_Function ReferenceInOtherDatabase(DBI_Database otherDatabase) {
			// Looked up by name and class in the other database. The cast throws
			// InvalidCastException if that name holds another class.
			return (DBI_Function)otherDatabase.ExtensionObjects.Reference(Name, Classname);
		}

		public DBI_DependencyObjectImplementation DependencyObjectImplementation {
			get { return pDependencyObjectImplementation; }
		}

		#endregion
	}

	/// <summary>
	/// Abstract base class for all "path" flavours.
	/// </summary>
	[Invariant]
	public abstract class DBI_PathGeneric {
		/// <summary>
		/// Columns alternate. An even position is a column in the current row, and the odd position
		/// after it is the column it links to in the next table. Example: "T.a.b" gives [a, link
		/// target of a, b], and a path may end on either parity.
		/// </summary>
		protected readonly internal DBI_Column[] pColumns;
		// For an empty set, assign any non-null table value.
		protected readonly DBI_Table RootTableSchema;

		#region Utilities used to compose paths by combining with another path
		/// <summary>
		/// Shorten the first sequence by those elements at the the end of "first" containing a LINK field
		/// that link to rows that are also mentioned in the second sequence, starting at the beginning.
		/// The next elt of first does not link to the next elt of the second as indicated by the
		/// definition of "links", and the "other end" of the link (possibly switching to the next elt of the
		/// first sequence before evaluating the condition (which switches when called again).
		/// The joinAtRow argument specifies whether to begin by using the next row of the "other end of
		/// the link" in the next test for "links" or whether to begin by testing against the elements
		/// in the first sequence.
		/// To specify that a row on one side of the path is to be taken from the next element of
		/// the second path, the following rule is used:
		/// The index below is the POSITION (first position is 0) of an element in the second array.
		/// And to "take advantage" of anything UNAMBIGUOUSLY LINKED on each side of the "boundary":
		///		for (firstEnd >=firstStart; secondStart<=secondEnd; ++secondStart)
		///			if (first[firstEnd].ECType of a ROW also acceptable as secondStart of the second path)
		///				--firstEnd,joinAtRow=!joinAtRow;
		///		at the very end, handle all 4 possibilities by applying "via different link whose end types overlap"
		///
		/// That is, the elements of both paths just need to contain one extra optional array position to be compatible,
		/// and the compatible elements don't need to be identical. Thus, if all the links are unambiguous on both sides,
		/// the paths can be completely overlapped. In that case, "the row being constructed" does not change its type until
		/// the paths diverge, in which case the type must be consistent with the type of the link column. Some variations
		/// are given.
		/// </summary>
		/// <param name="first"></param>
		/// <param name="firstStart"></param>
		/// <param name="firstEnd"></param>
		/// <param name="second"></param>
		/// <param name="secondStart"></param>
		/// <param name="secondEnd"></param>
		/// <param name="joinAtRow"></param>
		static protected void TrimColumns(DBI_Column[] first, int firstStart, ref int firstEnd, DBI_Column[] second, ref int secondStart, int secondEnd, bool joinAtRow, bool assumeFirstLinks) {
			// Walks backwards over first and forwards over second in lockstep, dropping one column
			// from each per step. It stops at the first pair that cannot be overlapped. joinAtRow
			// flips every step, so the tests alternate between the row side and the link side of
			// the boundary.
			while (firstEnd >= firstStart && secondStart <= secondEnd) {
				if (joinAtRow) {
					// On the row side the two columns must be the same object. In addition, either
					// assumeFirstLinks holds, or the preceding type in first, alone or intersected
					// with the next type of second and made non-null, must be a subtype of this
					// column's type.
					if ((!assumeFirstLinks || first[firstEnd] != second[secondStart])
						&& (firstEnd <= firstStart || first[firstEnd] != second[secondStart] || !first[firstEnd - 1].EffectiveType.SubtypeOf(first[firstEnd].EffectiveType.IntersectCompatible(ObjectTypeInfo.NonNullUniverse)))
						&& (firstEnd <= firstStart || secondStart >= secondEnd || first[firstEnd] != second[secondStart] || !first[firstEnd - 1].EffectiveType.IntersectCompatible(second[secondStart + 1].EffectiveType).IntersectCompatible(ObjectTypeInfo.NonNullUniverse).SubtypeOf(first[firstEnd].EffectiveType)))
						break;
				}
				else {
					// On the link side, a column repeated twice at the end of first is dropped as
					// a pair, without advancing second, when the type rule holds. Otherwise the
					// columns must be the same and must not allow null.
					if (firstEnd > (firstStart + 1) && first[firstEnd - 1] == first[firstEnd] && first[firstEnd - 2].EffectiveType.IntersectCompatible(second[secondStart].EffectiveType).IntersectCompatible(ObjectTypeInfo.NonNullUniverse).SubtypeOf(first[firstEnd - 1].EffectiveType)) {
						firstEnd -= 2;
						continue;
					}
					else if (first[firstEnd] != second[secondStart] || first[firstEnd].EffectiveType.AllowNull)
						break;
				}
				--firstEnd;
				++secondStart;
				joinAtRow = !joinAtRow;
			}
		}
		static protected DBI_Column[] JoinColumnArrays(DBI_Column[] first, DBI_Column[] second, bool assumeValidLinkagesInFirst, bool joinAtRow = true) {
			return JoinColumnArrays(first, first.Length, second, assumeValidLinkagesInFirst, joinAtRow);
		}

		static protected DBI_Column[] JoinColumnArrays(DBI_Column[] first, int firstLen, DBI_Column[] second, bool assumeValidLinkagesInFirst, bool joinAtRow = true) {
			int firstEnd = firstLen - 1, secondStart = 0;
			// Trimming never reaches an unpaired trailing column of second. (Length & ~1) - 1
			// gives 3 for a length of 4 or 5, and -1 for a length of 1, which disables trimming.
			TrimColumns(first, 0, ref firstEnd, second, ref secondStart, (second.Length & ~1) - 1, joinAtRow, assumeValidLinkagesInFirst);
			// firstEnd was the index of the last kept column; adding one turns it into a count.
			// Example: a first of length 4 trimmed by one step leaves firstEnd at 2. Then 3
			// columns of first are kept, followed by second from index 1 on.
			++firstEnd;
			DBI_Column[] result = new DBI_Column[firstEnd + second.Length - secondStart];
			Array.Copy(first, result, firstEnd);
			Array.Copy(second, secondStart, result, firstEnd, second.Length - secondStart);
			return result;

		}
		/// <summary>
		/// first and last are both inclusive, so 2 and 4 give three columns.
		/// </summary>
		static protected DBI_Column[] TrimColumnArray(DBI_Column[] columns, int first, int last) {
			if (last >= columns.Length)
				last = columns.Length - 1;
			DBI_Column[] result = new DBI_Column[last - first + 1];
			Array.Copy(columns, first, result, 0, last - first + 1);
			return result;
		}
		#endregion

		#region Xml field resolution utility
		/// <summary>
		/// Assume +Row is a LHT or RHT specification, and if startsAtRow is false,
		/// the singular even position is a valid link specification that is NOT ambiguous.
		/// Return true if all -> positions are NOT UNIQUELY LINK CONSTRAINED to a UNIQUE set of rows.
		/// </summary>
		/// <param name="columns"></param>
		/// <param name="startsAtRow"></param>
		/// <returns></returns>
		static protected bool HasAmbiguousLinkage(DBI_Column[] columns, bool startsAtRow) {
			// Checks every second column, from 1 when startsAtRow and from 0 otherwise. Returns
			// true if any checked column lacks a unique constraint or its constraint covers more
			// than one field.
			for (int i = startsAtRow ? 1 : 0; i < columns.Length; i += 2) {
				if (columns[i].UConstrainedBy == null || columns[i].UConstrainedBy.ConstrainedFields.Count > 1)
					return true;
			}
			return false;
		}
		#endregion

		protected DBI_PathGeneric(DBI_Table rootTableSchema, DBI_Column[] columns) {
			pColumns = columns;
			RootTableSchema = rootTableSchema;
		}

		#region Object properties and basic utilities such as Equals, ToString, etc.
		public DBI_Table Table {
			get { return RootTableSchema; }
		}
		/// <summary>
		/// Return all Columns referenced in this path, in the order in which they occur along the path, with
		/// even numbers being the first column
		/// </summary>
		/// <value>The enumeration of columns in this path.</value>
		public IEnumerable<DBI_Column> AllReferencingColumns => new PathColumnEnumerable(pColumns, 0, pColumns.Length - 1);
		/// <summary>
		/// Return all Columns referenced in this path, in the order in which they occur along the path, with
		/// even numbers excluded.
		/// </summary>
		/// <value>The enumeration of columns in this path, excluding the columns that started all the rows that this path traverses.</value>
		public IEnumerable<DBI_Column> AllReferencedColumns => new PathColumnEnumerable(pColumns, 1, pColumns.Length - 1);

		public IReadOnlyList<DBI_Column> AllColumns => pColumns;

		public bool HasPrefix(DBI_PathToRow path) {
			return FindTailStart(path, false) >= 0;
		}

		public bool HasPrefixAssured(DBI_PathToRow path) {
			return FindTailStart(path, true) >= 0;
		}

		/// <summary>
		/// A plain column-by-column comparison; unlike the DBI_PathToRow overload, no link
		/// reasoning is applied.
		/// </summary>
		public bool HasPrefix(DBI_Path path) {
			if (pColumns.Length < path.pColumns.Length)
				return false;
			var i = path.pColumns.Length;
			while (--i >= 0)
				if (pColumns[i] != path.pColumns[i])
					return false;
			return true;
		}
		/// <summary>
		/// Returns if the Table source of other is a possible prefix of this.
		/// Does not consider variant table local linkages as ambiguity sources! (SEE CODE BELOW)
		/// </summary>
		/// <param name="possiblePrefix"></param>
		/// <param name="assured"></param>
		/// <returns></returns>
		protected int FindTailStart(DBI_PathToRow possiblePrefix, bool assured) {
			// Returns the index in this path where the tail starts, or -1. A prefix that matches
			// column for column returns its full length.
			int i = 0;
			while (i < pColumns.Length && i < possiblePrefix.pColumns.Length && possiblePrefix.pColumns[i] == pColumns[i])
				++i;
			if (i == possiblePrefix.pColumns.Length)
				return i;

			// just started iterating past a common section, so if the last elt of the common section
			// was a LINK...
			if ((i % 2) == 1) // next one matched, so this one was a non-null linkage value, thus ambiguous, so must go backwards
				--i;

			// Now, i is odd because the two columns at pColumns[i-1],other[i-1] join just before element i,
			// or i==0 if the first columns don't match (for PathToRows starting at different tables).
			// Since the prefix being mentioned is a prefix of both, after this point, any linkages must either be "hardwired", pointing to the known ending
			// place (prefix followed by remainder of this table if other is getting bigger...) or unique given the previous rows
			// (UNIQUE is local to the NON-BASE TABLE of the relationship) or else the prefix is not a prefix after all...

			var prefixTable = possiblePrefix.pColumns[i].Table;
			// i is now even: an odd common length was stepped back, so checking starts at a link
			// column rather than its target. Every remaining link in the prefix must be a Base
			// linkage to its ConstrainedBy, or with assured set a Derived one that meets the table
			// rules below. A trailing unpaired column is not checked.
			for (var j = i; j < possiblePrefix.pColumns.Length - 1; j += 2) {
				var c = possiblePrefix.pColumns[j];
				if (c.LinkageType != DBI_Relation.LinkageTypes.Base || possiblePrefix.pColumns[j + 1] != c.ConstrainedBy) {
					if (assured && c.LinkageType == DBI_Relation.LinkageTypes.Derived && possiblePrefix.pColumns[j + 1] == c.ConstrainedBy) {
						// If the base table is an ancestor of the current table, this linkage goes to a satisfactory base row, so keep going
						// If the base table is this table, we wandered the wrong way - give up
						// If the base table is not related, we fail as before.
						var nextTable = possiblePrefix.pColumns[j + 1].Table;
						if (nextTable != prefixTable && nextTable.IsVariantIndirectBaseTableOf(prefixTable) && nextTable.VariantBaseTable != prefixTable)
							// This is an assured test and it goes past the boundary Derived Table LINK to a base.
							// One could take the link back but it is not assured. This assured test fails.
							return -1;
						else if (nextTable.VariantBaseTable == prefixTable) // still an assured test, but we went the wrong way, this time.
							prefixTable = nextTable;
					}
					else
						return -1; // the call to FindTailStart must have assured that a null value will NEVER cause the <other> path to wander from <this>. This one goes the wrong way.
				}
			}
			return i;
		}
		#endregion
		#region Simple things like Equals, GetHashCode, etc.
		// Params: similar slanted towards set operations like containment, intersection, unions - ambiguous GetHashCode
		// means that all functional (dependent or column dependency (the two types DEFINED SOLELY IN TERMS OF PathToCol),
		// objects all have to list every relation! And you can't check subset or disjoint or anything on paths because they don't start
		// at the same base table all the time! Key implications here
		public override bool Equals(object obj) {
			// obj is typed object, so this == uses reference equality rather than the overloaded
			// operator, and cannot recurse.
			if (this == obj)
				return true;
			var path = obj as DBI_PathGeneric;
			// Only the columns are compared, not the root table or the runtime type. So two empty
			// paths are equal whatever their tables.
			if (path == null || path.pColumns.Length != pColumns.Length)
				return false;
			var i = pColumns.Length;
			while (--i >= 0)
				if (pColumns[i] != path.pColumns[i])
					return false;
			return true;
		}
		public override int GetHashCode() {
			// XOR makes the hash order-insensitive, which stays consistent with Equals because
			// equal paths hold the same columns. A column that appears twice cancels out, so [a,
			// b, a] hashes as b.
			var result = 0;
			// Not guaranteed the same for all paths with the same length...
			foreach (var c in pColumns)
				result ^= c.GetHashCode();
			return result;
		}
		public static bool operator ==(DBI_PathGeneric first, DBI_PathGeneric second) {
			// Uses "is null" so the overloaded operator is not called again.
			if (first is null)
				return second is null;
			else
				return first.Equals(second);
		}
		public static bool operator !=(DBI_PathGeneric first, DBI_PathGeneric second) {
			if (first is null)
				return !(second is null);
			else
				return !first.Equals(second);
		}

		/// <summary>
		/// Writes the syntax DeserializePathColumns reads. A link target that is the previous
		/// column's ConstrainedBy stays implicit, as in "T.a.b". Any other target is written as
		/// "-&gt;" plus its full name. A path ending on an implicit target ends in "-&gt;", as in
		/// "T.a-&gt;".
		/// </summary>
		public override string ToString() {
			var sb = new System.Text.StringBuilder(Table.Name);
			for (var i = 0; i < pColumns.Length; ++i)
				// ReSharper disable LoopCanBeConvertedToQuery
				if ((i % 2) == 0)
					sb.Append('.').Append(pColumns[i].Name);
				else if (!pColumns[i - 1].IsConstrained || pColumns[i] != pColumns[i - 1].ConstrainedBy)
					sb.Append("->").Append(pColumns[i].FullName);
				else if (i == (pColumns.Length - 1))
					sb.Append("->");
			// ReSharper restore LoopCanBeConvertedToQuery
			return sb.ToString();
		}
		#endregion
		#region Xml structure resolution code

		/// <summary>
		/// Yields every second column from First to Last inclusive: AllReferencingColumns gives 0,
		/// 2, 4 and AllReferencedColumns gives 1, 3, 5. For an empty array Last is -1, so the first
		/// MoveNext returns false.
		/// </summary>
		private class PathColumnEnumerable : IEnumerable<DBI_Column> {
			readonly DBI_Column[] Cols;
			readonly int First;
			readonly int Last;
			internal PathColumnEnumerable(DBI_Column[] cols, int first, int last) {
				Cols = cols;
				First = first;
				Last = last;
			}
			public IEnumerator<DBI_Column> GetEnumerator() {
				return new PathColumnEnumerator(this);
			}
			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
				return new PathColumnEnumerator(this);
			}
			class PathColumnEnumerator : IEnumerator<DBI_Column> {
				readonly PathColumnEnumerable Owner;
				int CurrentIndex = -1;
				public PathColumnEnumerator(PathColumnEnumerable owner) {
					Owner = owner;
				}
				/// <summary>
				/// Gets the current element in the collection.
				/// </summary>
				/// <returns>
				/// The current element in the collection.
				/// </returns>
				public DBI_Column Current => Owner.Cols[CurrentIndex];
				/// <summary>
				/// Releases all resources used by this <see cref="T:System.Collections.Generic.IEnumerator`1"/>.
				/// </summary>
				public void Dispose() {
				}
				/// <summary>
				/// Gets the current element in the collection.
				/// </summary>
				/// <returns>
				/// The current element in the collection.
				/// </returns>
				/// <exception cref="T:System.InvalidOperationException">
				/// The enumerator is positioned before the first element of the collection or after
				/// the last element.
				/// </exception>
				object System.Collections.IEnumerator.Current => Owner.Cols[CurrentIndex];

				/// <summary>
				/// Advances the enumerator to the next element of the collection.
				/// </summary>
				/// <returns>
				/// true if the enumerator was successfully advanced to the next element; false if
				/// the enumerator has passed the end of the collection.
				/// </returns>
				public bool MoveNext() {
					if (CurrentIndex == -1)
						CurrentIndex = Owner.First;
					else
						CurrentIndex += 2;
					return CurrentIndex <= Owner.Last;
				}
				/// <summary>
				/// Sets the enumerator to its initial position, which is before the first element
				/// in the collection.
				/// </summary>
				/// <exception cref="T:System.InvalidOperationException">
				/// The collection was modified after the enumerator was created.
				/// </exception>
				/// <filterpriority>2</filterpriority>
				public void Reset() {
					CurrentIndex = -1;
				}
			}
		}
		/// <summary>
		/// Convert a text path representation into an array of DBI_Column objects that represent the path.
		///
		/// Notes:
		///
		/// IDs within derived tables behave a little differently when tables are deserialized as paths. A derived table t LINKS TO (nearest name
		/// TWIN of) the id field of ITS TABLE, not its parents table's id field. So if you apply a Derived->id path to a different variant table
		/// than the original one of that field id, you get the TWIN id of the table it belongs in, not the parent table twin.
		///
		/// These semantics are: understood, accepted, documented as the convention of the IDBI layer.
		/// </summary>
		/// <param name="rootTable">The Table object, must be non-null</param>
		/// <param name="path">The string text of the path</param>
		/// <param name="startPosition">The position of the path from which to (de-)serialize</param>
		/// <returns>A list of columns, not yet an array to be most useful for "incorporating" into another list of columns...</returns>
		public static List<DBI_Column> DeserializePathColumns(DBI_Table rootTable, [Invariant] string path, int startPosition) {
			var db = rootTable.Database;
			var columns = new List<DBI_Column>();
			var i = startPosition;
			while (i < path.Length) {
				// broken is the index of the next '.' or '-'. GetColumnFromName turns -1 into
				// path.Length.
				var broken = path.IndexOfAny(new[] { '.', '-' }, i);
				var column = GetColumnFromName(rootTable, path, i, ref broken);
				columns.Add(column);
				i = broken;
				if (i == path.Length)
					break;
				// A '.' or a trailing "->" follows the column's own link field. Any other "->"
				// must name a table explicitly.
				if ((i == path.Length - 2 && path.EndsWith("->")) || path[i] == '.') {
					if (!column.IsConstrained)
						throw new GeneralException(GeneralKeyBuilder.T("Column {0} does not link to another table at position {1} in path {2}"), column.FullName, i, path);
					var to = (DBI_Column)column.LinkField;
					// For a Derived linkage the pair recorded is the table's internal id column
					// and the base record id column of the target's table. They replace the column
					// and its link field.
					if (column.LinkageType == DBI_Relation.LinkageTypes.Derived) {
						// Must remove the previous Column so that the is positive LINK to id is recorded instead
						// of the the negative linkage recorded.
						columns[columns.Count - 1] = column.Table.InternalIdColumn;
						// Also the constrain/constrainedby fields are negative, so the positive for the previous table is obtained by the
						// base table link constraint.
						to = to.Table.VariantBaseRecordIDColumn;
					}
					columns.Add(to);

					// A trailing "->" makes the link target the last column.
					if (path[i] != '.')
						break;
					rootTable = to.Table;
				}
				else if (i < path.Length - 1 && path[i + 1] == '>') {
					// This is the "->T.c" form: the table name runs up to the next '.', and c is
					// resolved in T. rootTable becomes T, so later names are resolved there too.
					var possibleEnd = broken = path.IndexOf('.', i + 2);
					if (possibleEnd < 0)
						throw new GeneralException(GeneralKeyBuilder.T(@"'->' is not followed by a table name and '.' at position {0} in path {1}"), i, path);
					var t = path.Substring(i + 2, possibleEnd - i - 2);
					rootTable = db.Tables[t];
					if (rootTable == null)
						throw new GeneralException(GeneralKeyBuilder.T(@"Table {0} not found at position {1} in path {2}"), t, i, path);
					i = possibleEnd + 1;
					broken = path.IndexOf('.', i);
					var q = GetColumnFromName(rootTable, path, i, ref broken);
					// A Derived column adds three entries: its link field, the base record id of
					// that field's table, and the internal id of T. This keeps the even/odd
					// alternation.
					if (q.LinkageType == DBI_Relation.LinkageTypes.Derived) {
						columns.Add((DBI_Column)q.LinkField);
						columns.Add(((DBI_Column)q.LinkField).Table.VariantBaseRecordIDColumn);
						q = rootTable.InternalIdColumn;
					}
					columns.Add(q);
				}
				else
					throw new GeneralException(GeneralKeyBuilder.T(@"'-' not followed by '>' at position {0} in path {1}"), i, path);
				// Skips the separator. When none was left, broken is path.Length and the loop
				// ends.
				i = broken + 1;
			}
			return columns;
		}

		/// <summary>
		/// A negative breakAt means the name runs to the end of path, and the caller's index is
		/// updated to match.
		/// </summary>
		private static DBI_Column GetColumnFromName(DBI_Table rootTable, string path, int startPosition, ref int breakAt) {
			if (breakAt < 0)
				breakAt = path.Length;
			var t = path.Substring(startPosition, breakAt - startPosition);
			var column = rootTable.Columns[t];
			if (column == null)
				throw new GeneralException(GeneralKeyBuilder.T("Column {0} not found in table {1} at position {2} in path {3}"), t, rootTable.FullName, startPosition, path);
			return column;
		}
		#endregion

	}
}
