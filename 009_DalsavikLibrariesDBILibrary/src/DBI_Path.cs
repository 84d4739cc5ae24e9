using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Dalsavik.Libraries;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.XAF.Database.Layout;
using Dalsavik.Libraries.XAF.Database.Service;
using XLAT = Dalsavik.Libraries.Translation.XlatAttribute;

namespace Dalsavik.Libraries.DBILibrary
{
	/// <summary>
	/// A combination/extension of DLD Path and a few functions in their corresponding classes too.  We are re-doing this code
	/// since SqlExpression can understand DBI_Path, but can't interface with DLD_Table, and DLD_Table can't yet be extended
	/// to interface with SqlExpression, since in its current form we putting the class back into an older namespace will cause
	/// circular references (SqlBaseExpression would reference the new class and the new class would reference deeper SqlExpression
	/// classes.
	/// 
	/// The biggest change is the removal of "TableName" and "TableNameIndex" from the text stream, since that's not a path,
	/// its prefix information, and shouldn't be part of path.
	/// 
	/// This class represents a path to one and only one Column of a known Table. It is the element of appearance of a
	/// Column in a Table (as opposed to the Column or Table objects themselves, which are unique). The Column
	/// path is thus a supplement to the uniquely referenced Column; it describes HOW a scattered (more than one
	/// Table across the tree) Column is reached. Hence Equals(), GetHashCode(), ==, and != are all overriden
	/// to check both reference of Table and Column and the exact same path in-between.
	/// </summary>
	public class DBI_Path : DBI_PathBase<DBI_Path>
	{
		/// <summary>
		/// Caches filled on first use; pColumns must not change after construction or these go
		/// stale.
		/// </summary>
		private DBI_Path pAllButLastLink;
		private DBI_Path pAllButLastLinkWithDerivedLinkages;
		private DBI_PathToRow pPathToContainingRow; // cache
		private DBI_PathToRow pPathToReferencedRow; // cache
		/// <summary>
		/// Called by DBI_PathToRow to avoid re-dispatching expensive loop and check costs.
		/// </summary>
		/// <param name="rootTableSchema">The starting Table of the path</param>
		/// <param name="columns">The Columns to use in the path</param>
		internal DBI_Path(DBI_Table rootTableSchema, DBI_Column[] columns)
			: base(rootTableSchema, columns)
		{
		}
		public DBI_Path(DBI_Column c)
			: base(c.Table, new DBI_Column[] { c })
		{
		}
		public DBI_Path(DBI_PathToRow l, DBI_Column c)
			: base(l.Table, JoinColumnArrays(l.pColumns, new DBI_Column[] { c }, false, true))
		{
		}
		/// <summary>
		/// Create a path from two parts. The second object specifies the entire path from its Table to the referenced Column.
		/// The first object specifies how to reach that Table. Since DBI_PathToRow objects don't necessarily end up to a Column,
		/// this is the standard way to extend them.
		/// </summary>
		/// <param name="first">A path to a row in a table</param>
		/// <param name="second">A path from the indicated row</param>
		public DBI_Path(DBI_PathToRow first, DBI_Path second)
			: base(first.Table, JoinColumnArrays(first.pColumns, second.pColumns, false, true))
		{
		}
		/// <summary>
		/// Create a path from two parts.  This assumes the two parts are correctly and uniquely formed and
		/// does NOT perform the normal checks for errors. It is just a hack to force the issue until ambiguous joins are properly
		/// addressed and can be used wherever they can be used (as defined in the definition of those joins).
		/// </summary>
		/// <param name="first">A path to a row in a table</param>
		/// <param name="second">A path from the indicated row</param>
		public static DBI_Path NewFromAssuredPath(DBI_PathToRow first, DBI_Path second)
		{
			// Passing true for the first join flag is what skips the normal consistency checks
			// that the public constructor applies.
			return new DBI_Path(first.Table, JoinColumnArrays(first.pColumns, second.pColumns, true, true));
		}
		protected override DBI_Path New(DBI_Table rootTableSchema, DBI_Column[] columns)
		{
			return new DBI_Path(rootTableSchema, columns);
		}
		public string Serialize()
		{
			return base.ToString();
		}
		/// <summary>
		/// When we get information out of a string stream we need to reproduce the table and its columns
		/// </summary>
		/// <param name="db"></param>
		/// <param name="path"></param>
		/// <returns></returns>
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "db")]
		public static DBI_Path DeSerialize(DBI_Database db, [Invariant] string path)
		{
			// The root table name runs up to the first '.' or '-'; a string with neither is taken
			// to be a table name alone.
			int endStart = path.IndexOfAny(new char[] { '.', '-' });
			if (endStart < 0)
				endStart = path.Length;
			string rootTableName = path.Substring(0, endStart);
			var rootTable = db.Tables[rootTableName];
			if (rootTable == null)
				throw new GeneralException(GeneralKeyBuilder.T("Starting table {0} not found in path {1}"), rootTableName, path);
			// A table name alone, or one followed only by a separator, is refused, because a path
			// to a column needs at least one column name.
			if (endStart >= path.Length - 1)
				throw new GeneralException(GeneralKeyBuilder.T("Starting table {0} must be followed by '.' and a column name in path {1}"), rootTableName, path);
			return new DBI_Path(rootTable, DeserializePathColumns(rootTable, path, endStart + 1).ToArray());
		}
		/// <summary>
		/// When we get information out of a string stream we need to reproduce the table and its columns
		/// </summary>
		/// <param name="rootTable"></param>
		/// <param name="path"></param>
		/// <returns></returns>
		public static DBI_Path DeSerialize(DBI_Table rootTable, [Invariant] string path)
		{
			if (path.Length == 0)
				throw new GeneralException(GeneralKeyBuilder.T("Path must contain at least one column name"));
			return new DBI_Path(rootTable, DeserializePathColumns(rootTable, path, 0).ToArray());
		}
		/// <summary>
		/// Parse a path that shouldn't have a starting table already specified.
		/// </summary>
		/// <param name="rootTable"></param>
		/// <param name="path"></param>
		/// <param name="startPosition"></param>
		private static List<DBI_Column> DeserializePathColumns(DBI_Table rootTable, [Invariant] string path, int startPosition)
		{
			var cl = DBI_PathGeneric.DeserializePathColumns(rootTable, path, startPosition);
			// A path to a column has an odd number of columns: the final column plus two per link.
			// An even count would mean a path to a row.
			if (cl.Count % 2 == 0)
				throw new GeneralException(GeneralKeyBuilder.T("Path {0} represents a path-to-row but a path-to-column is required"), path);
			return cl;
		}
		#region Properties
		#region Length and Table and Column
		/// <summary>
		/// Return true if this path has no links (just a column)
		/// </summary>
		public bool IsSimple
		{
			get
			{
				return Length == 0;
			}
		}
		/// <summary>
		/// Return true if this path has links (not just a column)
		/// </summary>
		public bool IsCompound
		{
			get
			{
				return Length > 0;
			}
		}
		/// <summary>
		/// Return the number of of links in your path, the direct object satisfies IsSimple.
		/// </summary>
		public int Length
		{
			get
			{
				// Columns are the final column plus two per link. For example, 5 columns make (5 -
				// 1) / 2 = 2 links.
				return (pColumns.Length - 1) / 2;
			}
		}
		/// <summary>
		/// Return the first column in your path
		/// </summary>
		public DBI_Column Column
		{
			get
			{
				return pColumns[0];
			}
		}
		/// <summary>
		/// Get the first column guaranteeing a simple path
		/// </summary>
		/// <exception cref="InvalidOperationException">If the Path is not too simple.</exception>
		public DBI_Column SimpleColumn
		{
			get
			{
				if (IsCompound)
					throw new InvalidOperationException(GeneralKeyBuilder.I("Path is not a simple path"));
				return Column;
			}
		}
		/// <summary>
		/// Return the last column in your path. To return a column,
		/// it therefore describes a round trip from any column that links to a table
		/// (or a table-entry, which is like a column pre-sorted
		/// into name and entry paths), to the final table
		/// we want to examine.
		/// </summary>
		public DBI_Column ReferencedColumn
		{
			get
			{
				return pColumns[pColumns.Length - 1];
			}
		}
		/// <summary>
		/// Return the last table in your path
		/// </summary>
		public DBI_Table ReferencedTable
		{
			get
			{
				return ReferencedColumn.Table;
			}
		}
		/// <summary>
		/// Return the type of the referenced value, duplicating the final Null on null paths.
		/// </summary>
		public TypeInfo.TypeInfo ReferencedType
		{
			get
			{
				TypeInfo.TypeInfo referencedType = ReferencedColumn.EffectiveType;
				return AccountForNullableLinkages(referencedType);
			}
		}
		public TypeInfo.TypeInfo ReferencedTypeWithSelfLinkage
		{
			get
			{
				TypeInfo.TypeInfo referencedType = ReferencedColumn.EffectiveType;
				if (ReferencedColumn == ReferencedColumn.Table.InternalIdColumn)
					referencedType = new LinkedTypeInfo(false, ReferencedColumn);

				return AccountForNullableLinkages(referencedType);
			}
		}
		private TypeInfo.TypeInfo AccountForNullableLinkages(TypeInfo.TypeInfo referencedType)
		{
			// A type that already allows null needs no widening.
			if (referencedType.AllowNull)
				return referencedType;

			DBI_Column lastColumn = null;
			for (int i = 0; i < pColumns.Length; ++i)
			{
				// Even indexes are referencing columns; any nullable one makes the whole result
				// nullable.
				if ((i & 1) == 0)
				{
					lastColumn = pColumns[i];
					if (lastColumn.EffectiveType.AllowNull)
						return referencedType.UnionCompatible(NullTypeInfo.Universe);
				}
				else
				{
					// An odd index is the referenced end of a link. If the previous column is not
					// constrained by exactly this column, the row might not be found, so the
					// result is treated as nullable.
					if (!lastColumn.IsConstrained || lastColumn.ConstrainedBy != pColumns[i])
						return referencedType.UnionCompatible(NullTypeInfo.Universe);
				}
			}
			return referencedType;
		}
		#endregion Properties Length and Table and Column
		#region AllButLastLink
		/// <summary>
		/// Return the prefix that extends the containing record to the primary key (InternalIdColumn),
		/// or a path from the RootTableSchema to that Table's InternalIdColumn if we are simple.
		/// This is the prefix needed to get to the PathToReferencedRowId.
		/// </summary>
		public DBI_Path AllButLastLink
		{
			get
			{
				if (pAllButLastLink == null && !IsSimple)
					pAllButLastLink = new DBI_Path(RootTableSchema, TrimColumnArray(pColumns, 0, pColumns.Length - 3));
				return pAllButLastLink;
			}
		}
		/// <summary>
		/// Since this is only used for resolving icons in the Field Editor it is here for convience since we need a path to the table containing
		///  the field that this path is pointing to i.e. if the ReferencedTable of a DBI_Path is a corporate database global table
		///  then we need to get the icon from the corporate global database. The only distinction is the need to handle the special
		///  case where we have a DBI_Path which is linking back to itself from a base. ie DBI_Path "Users.BaseUserId.UserId" to "Users.UserId"
		///  the extra extention removing the "BaseUserId.UserId" breaks the intent in this case.
		/// </summary>
		public DBI_Path AllButLastLinkWithDerivedLinkages
		{
			get
			{
				if (pAllButLastLinkWithDerivedLinkages == null && !IsSimple)
				{
					// what is the base table of the above referenced table?
					var referencedTable = pColumns[pColumns.Length - 1].Table;
					// The special case covers a path that reaches the referenced table through a
					// base-variant hop back from its own base. Trimming in the usual way there
					// would lose the self-link, so the base table is needed to detect it.
					var baseTable = referencedTable.VariantBaseTable;
					// if the final column is not the internal ID of the table AND it is a link
					if (pColumns[pColumns.Length - 1] != referencedTable.InternalIdColumn
						&& pColumns[pColumns.Length - 2].LinkageType == DBI_Relation.LinkageTypes.Base
						// AND the link prior to final link is  variant we have a special case
						// 1-link the prior variant link is the ID of the same table it linked from
						&& ((pColumns[pColumns.Length - 3].Table == baseTable
							 && pColumns[pColumns.Length - 3] == pColumns[pColumns.Length - 3].Table.InternalIdColumn)
						// 2-link prior variant link points to baseTable's RecordId
							|| (pColumns[pColumns.Length - 3].EffectiveType is LinkedTypeInfo
								&& ((LinkedTypeInfo)pColumns[pColumns.Length - 3].EffectiveType).LinkTo == baseTable.InternalIdColumn)
					   )
					 )
					// create a path from the :
					// 1 - base path to but not inclusive of the last link
					// 2 - hardconnect the link to the final link being the ID of the base table
						pAllButLastLinkWithDerivedLinkages = new DBI_Path(new DBI_PathToRow(RootTableSchema, TrimColumnArray(pColumns, 0, pColumns.Length - 2)), referencedTable.InternalIdColumn);
					else
						pAllButLastLinkWithDerivedLinkages = AllButLastLink;
				}
				return pAllButLastLinkWithDerivedLinkages;
			}
		}
		#endregion AllButLastLink
		#region PathToContainingRow and PathToReferencedRow
		/// <summary>
		/// Return the path to a row indicated by all but the displayed column in this path
		/// (which always ends with a Link Column -- that's one of the invariants of this
		/// class)
		/// </summary>
		public DBI_PathToRow PathToContainingRow
		{
			get
			{
				if (pPathToContainingRow == null)
					pPathToContainingRow = new DBI_PathToRow(RootTableSchema, TrimColumnArray(pColumns, 0, pColumns.Length - 2));
				return pPathToContainingRow;
			}
		}
		/// <summary>
		/// Return the path to a row indicated by all but the displayed column in this path
		/// (which always ends with a Link Column -- that's one of the invariants of this
		/// class)
		/// </summary>
		/// <remarks>
		/// Do not try switching to return the ReferencedColumn if it is a LinkColumn - look how
		/// desktop does it versus ServerService and also look at how it is used and what DBI_Row
		/// does with the path to make sure no one was referencing the old logic
		/// </remarks>
		public DBI_PathToRow PathToReferencedRow
		{
			get
			{
				if (pPathToReferencedRow == null)
				{
					// Identical code in DBI_Path.PathThroughLinkage
					int trimArray = pColumns.Length - 1;
					DBI_Column[] addedSuffix;
					if (ReferencedColumn.LinkageType != DBI_Relation.LinkageTypes.Derived)
					{
						addedSuffix = new DBI_Column[] { ReferencedColumn.ConstrainedBy };
						++trimArray;
					}
					else
						addedSuffix = new DBI_Column[] { ReferencedColumn.Table.InternalIdColumn, ReferencedColumn.ConstrainedBy.Table.VariantBaseRecordIDColumn };
					// The second argument is how many leading columns of pColumns are kept before
					// the suffix is added.
					pPathToReferencedRow = NewPathToRow(RootTableSchema, JoinColumnArrays(pColumns, trimArray, addedSuffix, false, true));
				}
				return pPathToReferencedRow;
			}
		}
		/// <summary>
		/// This routine can be overridden to force the creation of specialized path to row types.
		/// This may actually be useful. This is used in PathToReferenceRow.
		/// </summary>
		protected virtual DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns)
		{
			return new DBI_PathToRow(rootTableSchema, columns);
		}
		/// <summary>
		/// Construct the extended path to row one link prefix to the column (used by ReferencedByPathFinderVisitor)
		/// </summary>
		/// <param name="linkTo"></param>
		public DBI_PathToRow PathThroughLinkage(DBI_Column linkTo)
		{
			// Identical code in DBI_Path.PathToReferencedRow
			int trimArray = pColumns.Length - 1;
			DBI_Column[] addedSuffix;
			if (ReferencedColumn.LinkageType != DBI_Relation.LinkageTypes.Derived)
			{
				addedSuffix = new DBI_Column[] { linkTo };
				++trimArray;
			}
			else if (linkTo == ReferencedColumn.ConstrainedBy)
				addedSuffix = new DBI_Column[] { ReferencedColumn.Table.InternalIdColumn, ReferencedColumn.ConstrainedBy.Table.VariantBaseRecordIDColumn };
			else
				addedSuffix = new DBI_Column[] { ReferencedColumn.Table.InternalIdColumn, ReferencedColumn.ConstrainedBy.Table.VariantBaseRecordIDColumn, ReferencedColumn.ConstrainedBy, linkTo
						/*This is an error if it is a base because with pathtoreferencedrow we added a link: ReferencedColumn.ConstrainedBy.Table.VariantBaseRecordIDColumn */ };
			return new DBI_PathToRow(RootTableSchema, JoinColumnArrays(pColumns, trimArray, addedSuffix, false, true));
		}
		#endregion PathToContainingRow and PathToReferencedRow
		/// <summary>
		/// Get the hiding path (path from containing row information to the value that determines whether it's hidden),
		/// guaranteed to be non-null.
		/// Manufacture it if necessary
		/// 
		/// The hiding path is retrieved from the table, relative to the root (since all hiding is currently on stand-alone colums, or at the beginning of view definitions).
		///CorrespondingHidingPath() simply takes that path and tacks it onto the containing-row path to get a path from this column to the value that indicates hiding.
		///CorrespondingHidingPath() would be used from DBI_Path in cases where we don't already have a Table but need the corresponding HidingPath for a column determined via a column path.
		///		(For pathToRow.HidingPath we know that the pathToRow is relative to the table it references, and thus there's no need to apply it to the path from the rowNode to read the hiding value.
		///The HidingPath is a single column that determines if the value is hidden or not.
		/// </summary>
		public DBI_Path CorrespondingHidingPath()
		{
			return PathToContainingRow.HidingPath;
		}
		/// <summary>
		/// If this path is prefixed with the given prefix, clone the path with the prefix replaced by the given new prefix.
		/// </summary>
		/// <param name="originalPrefix">A path that is a prefix of this path</param>
		/// <param name="replacementPrefix">The prefix to substitute for the original in our result</param>
		/// <returns>The new path</returns>
		public override DBI_Path TryReplacePrefix(DBI_Path originalPrefix, DBI_Path replacementPrefix)
		{
			if (this == originalPrefix)
				return replacementPrefix;
			return base.TryReplacePrefix(originalPrefix, replacementPrefix);

		}
		/// <summary>
		/// Given a row in the containing table, return the row of this path's ColumnName's table that
		/// the constraining link leads to. Equivalent to GetParentRow
		/// returns the row containing our column.  Obviously this only makes sense on our ColumnPath, not another one.
		/// </summary>
		/// <param name="currentRow"></param>
		/// <returns></returns>
		public DataRow GetParentRow(DataRow currentRow)
		{
			// This uses SimpleColumn, so it throws on a compound path; only one level of link is
			// followed.
			return SimpleColumn.ConstrainedBy.Table.GetDataTable((DBIDataSet)currentRow.Table.DataSet).Rows.Find(currentRow[SimpleColumn.Name]);
		}
		/// <summary>
		/// Retrieve the row(s) in the referenced table whose rows constrain the given row in this column's table
		/// </summary>
		/// <param name="currentRow">The row to interpret in this column's table</param>
		/// <returns>An array of rows in the referenced table that have their link columns set to "our" row.</returns>
		public System.Data.DataRow[] GetChildRows(System.Data.DataRow currentRow)
		{
			// ReferencedTable is the table that the column is in, we switch that to the table referred by the column.
			return ReferencedTable.GetDataTable((DBIDataSet)currentRow.Table.DataSet).Select(new ColumnExpressionUnparser().UnParse(new SqlExpression(this).Eq((SqlExpression)(Guid)SimpleColumn.ConstrainedBy[currentRow])));
		}
		/// <summary>
		/// This delegate signature is used for routines passed into ApplyToReferencedValue; the signature (via the generic T) describes the expected calling
		/// signature which acts as a callback to the delegate.
		/// 
		///	The idea here is to create an automatic way of retrieving the "actual" row and column from the database schema instead
		///	of having to manually create these routines for each individual relationship in the dtabase (and given some of these relationships involve a 
		///	one-to-many, it's best not to do that at all in case multiple rows are returned). That way we can centralize some of the code here and cut out
		///	quite a few functions in our XAF to us unobvious paths.
		/// </summary>
		public delegate T ColumnAccessorT<T>(DataRow r, DBI_Column c);
		/// <summary>
		/// The generic void version of ColumnAccessorT
		/// </summary>
		public delegate void ColumnAccessor(DataRow r, DBI_Column c);
		/// <summary>
		/// Main function for accessing data in a referenced object. Makes the call on the passed delegate after getting the appropriate
		/// row and column.
		/// </summary>
		/// <typeparam name="T">The return type of the delegate</typeparam>
		/// <param name="r">The row to interpret as the reference row of this path. It will be accessed via the path to its referenced row in the foolwing way:
		///		1.- Via PathToRow.GetParentRow on the pathtocontainingrow of this path, thus returning the table for which the column is constrained. 
		///		2.- passed to the routine passed as an argument (callee). </param>
		/// <param name="callee">ColumnAccessor delegate that is to be called when this routine decomposes the Path to get the correct table and column.
		/// </param>
		/// <returns>The value returned by the delegate</returns>
		public T ApplyToReferencedValue<T>(DataRow r, ColumnAccessorT<T> callee)
		{
			// The containing row is found first, so the callee always receives the row that owns
			// ReferencedColumn, not the row that was passed in.
			return callee(PathToContainingRow.GetParentRow(r), ReferencedColumn);
		}
		/// <summary>
		/// The void version of ApplyToReferencedValue.
		/// </summary>
		/// <param name="r">The same as the generic version of this</param>
		/// <param name="callee">The same as the generic version of this</param>
		public void ApplyToReferencedValue(DataRow r, ColumnAccessor callee)
		{
			callee(PathToContainingRow.GetParentRow(r), ReferencedColumn);
		}
		/// <summary>
		/// The most common specilization of all the above generic routines. Here the delegate returns the resultant value
		/// as an object.
		/// </summary>
		/// <param name="row">The row to interpret. Similar to ApplyToReferenceValue's R parameter.</param>
		/// <returns>The value of the referenced object once the appropriate row has been found.</returns>
		public Object GetReferencedValue(DataRow row)
		{
			return ApplyToReferencedValue<object>(row, delegate(DataRow r, DBI_Column c) { return c[r]; });
		}
		/// <summary>
		/// Get the set of labels for the columns involved in the path
		/// </summary>
		public Key Key()
		{
			List<Key> columnLabelKeys = new List<Key>();
			// Walks only the even positions backwards from the end; these are the final column and
			// each link's referencing column. For example, 5 columns visit indexes 4, 2 and 0.
			for (int i = AllColumns.Count - 1; i >= 0; i -= 2)
			{
				DBI_Column column = AllColumns[i];
				// Variant hops and id columns are structural, not user-facing, so they add no
				// label.
				if (column.LinkageType == DBI_Relation.LinkageTypes.Base || column.LinkageType == DBI_Relation.LinkageTypes.Derived || column == column.Table.Id)
					continue;

				Key columnKey = column.LabelKey;
				if (columnKey != null)
					columnLabelKeys.Add(columnKey);
			}
			return XKey.New(columnLabelKeys.ToArray());
		}
		/// <summary>
		/// Return the Key for the table referenced by this path (as if it was a path to a DBI_PathToRow).
		/// This is true if it is a column of a table (in which case it's the name of that table), or the
		/// Id field of a table (so we have a path to the table itself).
		/// </summary>
		public Key ReferencedRowTableKey()
		{
			if (ReferencedColumn.IsConstrained)
				return ReferencedColumn.ConstrainedBy.Table.LabelKey;
			else if (ReferencedColumn == ReferencedTable.InternalIdColumn)
				return ReferencedTable.LabelKey;
			// Any column that is neither constrained nor the internal id has no row table to name.
			throw new System.NotImplementedException(GeneralKeyBuilder.I("DBI_Path.ReferencedRowTableKey cannot determine result for path"));
		}
		#endregion
	}
}
