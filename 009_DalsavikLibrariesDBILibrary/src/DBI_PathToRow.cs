using System.Collections.Generic;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using Dalsavik.Libraries;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.Database.Layout;
using Dalsavik.Libraries.XAF.Database.Service;
using Dalsavik.Libraries.Collections;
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
	/// This class represents a means for traversing links (a "path") to a DBI_Row; it is like DBI_Path but occurrences of DBI_Path
	/// refer to 1 DBI_Column, not a whole row. It is a superset of DLD_RowClassifierPath.
	/// 
	/// A DBI_PathToRow thus represented a row
	/// with respect to a given Table. It does not represent a unique row of a unique Table;
	/// the same row may be reached via several alternative DBI_PathToRow objects, some of which
	/// have nothing to do with the others in their structural details (though obviously they
	/// must obey RowId linkages). Two DBI_PathToRow objects are the same (both == and Equal())
	/// when both are the same Column object and all route the same Columns encountered along their
	/// way.
	/// </summary>
	/// <remarks>
	/// Because N paths can resolve to a single. referencedColumn, we have developed the following terms
	/// for some common subpaths that occur here
	/// 
	/// CommonLinkage
	///		When we combine two paths common linkag is how we refer to the common portion of the cominbed paths.
	///		For example combining (a.b.c.d) with (e.b.c.f) gives this (e.b.c) or (a.b.c) as the common linkage.
	/// 
	/// BackLinkage
	///		Timing is everything in programming - or at least here, it is. In the same way, the ORDER in which you combine
	///		the two paths (a.b.c.d) and (e.b.c.f) is all important, depending upon what you are trying to do. In this case,
	///		if we were to attempt to form the "from - to" path, we would need to move along the first path since that is where it starts
	///		from -> a.b.c.d to get to the common linkage we began with and then from the common linkage along the second path
	///		(which would be backwards to the first, thus backlinkage) to get to our destination that being (e.b.c.f).
	///		Thus the backlinkage is that path that we will take to get to the common linkage - the first path in this case. It
	///		would be called the second path if, for instance, we were attempting to go from (e.b.c.f) to (a.b.c.d) because then we would
	///		follow the second path around since that is what is being asked of us there
	/// </remarks>
	public class DBI_PathToRow : DBI_PathBase<DBI_PathToRow>
	{
		/// <summary>
		/// Caches built on first use; they assume the columns never change after construction.
		/// </summary>
		private DBI_PathToRow pAllButLastLink;	// cache
		private DBI_Path pPathToReferencingColumn;	// cache
		private DBI_Path pHidingPath;	// cache
		private Set<DBI_Path> pAllHidingPaths;	// cache
		private DBI_Path pPathToReferencedRowId;	// cache
		protected internal DBI_PathToRow(DBI_Table rootTableSchema, DBI_Column[] columns)
			: base(rootTableSchema, columns)
		{
		}
		// This is NOT recursively calling the New() method in DBI_PathToRow because we only want to
		// copy all the properties over and we have no need to re-initialize as New() will
		// due to its dispatching of the correct constructor with its Dictionary look-up
		// which is overhead.
		protected DBI_PathToRow(DBI_PathToRow toCopy)
			: base(toCopy.RootTableSchema, toCopy.pColumns)
		{
		}


		public DBI_PathToRow(DBI_Table t)
			: base(t, new DBI_Column[] { })
		{
		}
		/// <summary>
		/// Create a path from two parts. The second object specifies the entire path from its column to its Table.
		/// The first object specifies how to reach that Table.
		/// </summary>
		/// <param name="first">A path to a row in a table</param>
		/// <param name="second">A path from the indicated row</param>
		public DBI_PathToRow(DBI_PathToRow first, DBI_PathToRow second)
			: base(first.Table, JoinColumnArrays(first.pColumns, second.pColumns, false, true))
		{
		}
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		public static DBI_PathToRow NewFromAssuredPath(DBI_PathToRow first, DBI_PathToRow second)
		{
			return new DBI_PathToRow(first.Table, JoinColumnArrays(first.pColumns, second.pColumns, true, true));
		}

		protected override DBI_PathToRow New(DBI_Table rootTableSchema, DBI_Column[] columns)
		{
			return new DBI_PathToRow(rootTableSchema, columns);
		}

		#region Serialization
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
		public static DBI_PathToRow DeSerialize(DBI_Database db, [Invariant] string path)
		{
			int endStart = path.IndexOfAny(new char[] { '.', '-' });
			if (endStart < 0)
				endStart = path.Length;
			string rootTableName = path.Substring(0, endStart);
			var rootTable = db.Tables[rootTableName];
			if (rootTable == null)
				throw new GeneralException(GeneralKeyBuilder.T("Starting table {0} not found in path {1}"), rootTableName, path);
			// A path to a row may be just a table name, but a trailing separator with nothing
			// after it is refused.
			if (endStart == path.Length - 1)
				throw new GeneralException(GeneralKeyBuilder.T("Starting table {0} must be followed by '.' and a column name in path {1}"), rootTableName, path);
			if (endStart == path.Length)
				return new DBI_PathToRow(rootTable);
			return new DBI_PathToRow(rootTable, DeserializePathColumns(rootTable, path, endStart + 1).ToArray());
		}
		/// <summary>
		/// When we get information out of a string stream we need to reproduce the table and its columns
		/// </summary>
		/// <param name="rootTable"></param>
		/// <param name="path"></param>
		/// <returns></returns>
		public static DBI_PathToRow DeSerialize(DBI_Table rootTable, [Invariant] string path)
		{
			if (path.Length == 0)
				return new DBI_PathToRow(rootTable);
			return new DBI_PathToRow(rootTable, DeserializePathColumns(rootTable, path, 0).ToArray());
		}
		/// <summary>
		/// Parse a path that shouldn't have a starting table already specified.
		/// </summary>
		/// <param name="rootTable"></param>
		/// <param name="path"></param>
		/// <param name="startPosition"></param>
		private static List<DBI_Column> DeserializePathColumns(DBI_Table rootTable, [Invariant] string path, int startPosition)
		{
			var columnList = DBI_PathGeneric.DeserializePathColumns(rootTable, path, startPosition);
			// A path to a row has two columns per link, so an odd count means a path to a column.
			if (columnList.Count % 2 == 1)
				throw new GeneralException(GeneralKeyBuilder.T("Path {0} represents a path-to-column but a path-to-row is required"), path);
			return columnList;
		}
		#endregion

		#region Path Operations
		#endregion

		#region Properties
		/// <summary>
		/// Test if this path only contains the root table -- faster than comparing .Table to .RootTableSchema
		/// </summary>
		public bool IsSimple
		{
			get
			{
				return Length == 0;
			}
		}
		/// <summary>
		/// Test if this is a path into another table.
		/// </summary>
		public bool IsCompound
		{
			get
			{
				return Length > 0;
			}
		}
		public int Length
		{
			get
			{
				// Each link is two columns. For example, 4 columns make 2 links and 0 columns make
				// the root alone.
				return pColumns.Length / 2;
			}
		}

		/// <summary>
		/// Return the referencing column of the first link in the path (the column of the root table). If !IsSimple.
		/// </summary>
		public DBI_Column FirstReferencingColumn
		{
			get
			{
				// These accessors do not check length; a simple path has no columns, so they throw
				// there.
				return pColumns[0];
			}
		}
		/// <summary>
		/// Return the referenced column of the first link in the path (the Id column of the referenced table). If !IsSimple.
		/// </summary>
		public DBI_Column FirstReferencedColumn
		{
			get
			{
				return pColumns[1];
			}
		}
		/// <summary>
		/// Return a Table not a column.
		/// </summary>
		public DBI_Table ReferencedTable
		{
			get
			{
				if (pColumns.Length == 0)
					return RootTableSchema;
				return pColumns[pColumns.Length - 1].Table;
			}
		}
		/// <summary>
		/// Return the Column that contains the Table.Id we refer to here
		/// ie Path("Shifts.UpdatedBy.UserId") then LastReferencedColumn = Users.Id
		///    Path("Shifts.UpdatedBy") then LastReferencedColumn = Users.Id
		/// This column is the last column in the path.
		/// </summary>
		public DBI_Column LastReferencedColumn
		{
			get
			{
				return pColumns[pColumns.Length - 1];
			}
		}
		/// <summary>
		/// Return the Column that originally refers to a Table (ie not the Id column of a table).
		/// This column is the second to last column in the path. See LastReferencedColumn for an example.
		/// </summary>
		public DBI_Column LastReferencingColumn
		{
			get
			{
				return pColumns[pColumns.Length - 2];
			}
		}

		/// <summary>
		/// Return the path of the prefix of ourselves extending to our StartingTableSchema from
		/// the final link referencing column (via the referencing column).
		/// If null is returned, this path is IsSimple
		/// </summary>
		public DBI_PathToRow AllButLastLink
		{
			get
			{
				if (pAllButLastLink == null && pColumns.Length >= 2/*it has at least one link*/)
					pAllButLastLink = new DBI_PathToRow(RootTableSchema, TrimColumnArray(pColumns, 0, pColumns.Length - 3));
				return pAllButLastLink;
			}
		}
		/// <summary>
		/// Return a path that points to the actual column in question (ie give this to BlaBla.ReferencedColumn and you get back
		/// something that is equivalent to "this") which is very often used to call ApplyToReferencedValue
		/// </summary>
		public DBI_Path PathToReferencingColumn
		{
			get
			{
				if (pPathToReferencingColumn == null && pColumns.Length >= 1/*it has at least one link*/)
					pPathToReferencingColumn = new DBI_Path(RootTableSchema, TrimColumnArray(pColumns, 0, pColumns.Length - 2));
				return pPathToReferencingColumn;
			}
		}
		public DBI_Path HidingPath
		{
			get
			{
				// The cache is filled only once a hidden column exists. Until then, every call
				// asks the table again and returns null.
				DBI_Path hiddenColumn = ReferencedTable.PathToHiddenColumn;
				if (pHidingPath == null && hiddenColumn != null)
					pHidingPath = new DBI_Path(this, hiddenColumn);
				return pHidingPath;
			}
		}
		/// <summary>
		/// Return a set containing the same value as HidingPath (if not null) and if ReferencedTable IsVariantBaseTable
		/// include HidingPath of its VariantDerivedRecordIDColumns.
		/// </summary>
		public Set<DBI_Path> AllHidingPaths
		{
			get
			{
				if (pAllHidingPaths == null)
				{
					pAllHidingPaths = new Set<DBI_Path>();
					FindAllHiddenPaths(pAllHidingPaths);
				}
				return pAllHidingPaths;
			}
		}
		void FindAllHiddenPaths(Set<DBI_Path> hiddenPaths)
		{
			var hiddenPath = ReferencedTable.PathToHiddenColumn;
			if (hiddenPath != null)
				hiddenPaths.Add(DBI_Path.NewFromAssuredPath(this, hiddenPath));
			// A base table's rows can also be hidden by each derived variant's own hiding column,
			// so the search goes down into every derived record. The set keeps duplicates out.
			if (ReferencedTable.IsVariantBaseTable)
				foreach (var expected in ReferencedTable.VariantDerivedRecordIDColumns.Values)
					new DBI_Path(this, expected).PathToReferencedRow.FindAllHiddenPaths(hiddenPaths);
		}
		/// <summary>
		/// Return the path to ourselves with the last displayed column replaced with the Internal Id of the referenced table.
		/// This is used when processing in aggregate routines.
		/// </summary>
		public DBI_Path PathToReferencedRowId
		{
			get
			{
				if (pPathToReferencedRowId == null)
				{
					// If the last column already is the referenced table's id, the path to the
					// row's id is this path as it stands. Adding the id again would give a bad
					// link.
					if (IsCompound && LastReferencedColumn == ReferencedTable.InternalIdColumn)
					{	// (simple paths have no InternalIdColumn in common with any other, so we can't use any
						// easier test to indicate that case was already handled if that's the case)
						pPathToReferencedRowId = new DBI_Path(RootTableSchema, TrimColumnArray(pColumns, 0, pColumns.Length - 2));
					}
					else
						pPathToReferencedRowId = new DBI_Path(this, ReferencedTable.InternalIdColumn);
				}
				return pPathToReferencedRowId;
			}
		}
		/// <summary>
		/// Given a row in our predicated table (currentRow) return the row in the referenced table via our path.
		/// </summary>
		/// <param name="currentRow">The row of this path's table</param>
		/// <returns>The row in the referenced table reached by following our path.</returns>
		public DataRow GetParentRow(DataRow currentRow)
		{
			DBIDataSet dataSet = (DBIDataSet)currentRow.Table.DataSet;
			for (int i = 0; i < pColumns.Length; i += 2)
			{
				// A link into an id column is looked up by primary key. Any other target column is
				// found by filtering, and that takes the first match.
				if (pColumns[i + 1].Table.InternalIdColumn == pColumns[i + 1])
					currentRow = pColumns[i + 1].Table.GetDataTable(dataSet).Rows.Find(pColumns[i][currentRow]);
				else
				{
					ColumnExpressionUnparser unparser = new ColumnExpressionUnparser();
					SqlExpression sqlExpression = new SqlExpression(new DBI_Path(pColumns[i + 1]));
					// If no row matches, [0] throws instead of returning null; if several match,
					// only the first is used.
					currentRow = new DataView(pColumns[i + 1].Table.GetDataTable(dataSet), unparser.UnParse(sqlExpression.Eq(SqlExpression.Constant(pColumns[i][currentRow]))), null, DataViewRowState.CurrentRows)[0].Row;
				}
			}
			return currentRow;
		}
		#endregion
	}
}
