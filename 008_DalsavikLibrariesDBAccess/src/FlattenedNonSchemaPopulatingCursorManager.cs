using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;

using Dalsavik.Libraries.DataFlow;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Collections;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.XAF.Database.Service;
using Session = Dalsavik.Libraries.DBILibrary.Session;
using Server = Dalsavik.Libraries.DBILibrary.Server;

namespace Dalsavik.Libraries.DBAccess {

	/// <summary>
	/// This is a replacement for XAF.Database.CursorManager which provides a DataSet-style, unschematized view of a particular view of the database
	/// in which the user can specify expressions to calculate new columns, and can refresh when the DB changes,
	/// but the rows will not appear/disappear unless the "positioners" for the two sets are the same.
	/// </summary>

	// This caches the ResultSet of a SelectSpecification, without any exclusions.
	public partial class FlattenedNonSchemaPopulatingCursorManager : Positioner, IDisposable, IPopulatingCursorManager {
		private const string DebugCategory = null;

		readonly XAFClient DB;
		readonly DBI_Table RootTableSchema;
		readonly DataTable Table;
		readonly DataColumn KeyColumn;
		readonly DataTablePositioner Positioner;
		readonly DataSet Data;

		#region public interface of Constructor and GetSource methods

		[Obsolete("This class is being replaced due to a design error (with respect to update propagation). Please use a different implementation of this class, or switch your feature over to use AViewDisplayManager")]
		public FlattenedNonSchemaPopulatingCursorManager(XAFClient db, DBI_Table rootTable) {
			DB = db;
			RootTableSchema = rootTable;
			Data = new DataSet();
			CacheSubscriber = new Subscriber(this, db.UpdatePropagator);
			CacheGenerator = new Generator(this, db.UpdatePropagator) { Enabled = true };

			Table = new DataTable("QueryData");
			Data.Tables.Add(Table);
			BufferManagerForVariables = new DynamicBufferManager(db, rootTable.Database, false);
			// Variable changes can alter any filter or expression, so the whole cache is marked
			// out of date and refilled if it is being kept updated.
			BufferManagerForVariables.GoingOutOfDate += delegate (DynamicBufferManager.Query sender) { SetAllOutOfDate(); };

			// RowInfo adds its Id column to Table through ResultColumnInfo, so Table must exist
			// first.
			RootRowInfo = new RowInfo(this, null, null, RootTableSchema); // Important: This call must come after Table has been assigned
			KeyColumn = GetPathColumn(RootTableSchema.InternalId).ResultColumn;
			// The root Id is the primary key; Rows.Find and Merge both depend on it.
			Table.PrimaryKey = new DataColumn[] { KeyColumn };
			Positioner = new DataTablePositioner(Table); // The full view contains no filter conditions so all rows are in the right order
		}
		/// <summary>
		/// In-scope columns come from table root (usually created/caused by GetPathColumn()). We do not key off the schema because it may be a derived Alias table which
		/// we do not see as distinct.
		/// </summary>
		ColumnInfo GetPathColumn(DBI_Path path) {
			ColumnInfo path2Col;

			// Check to see if we already have the desired column
			if (PathDictionary.TryGetValue(path, out path2Col)) {
				return path2Col;
			}

			RowInfo pathData;

			if (path.IsSimple)
				pathData = RootRowInfo;
			else {
				// Paths are resolved one link at a time, so each link gets one RowInfo per
				// referring column and referenced column, and the copies are shared.
				ColumnInfo rowLinkColumn = GetPathColumn(path.AllButLastLink);
				DBI_Column linkSimpleColumn = path.PathToContainingRow.LastReferencedColumn;

				// Check if we have the right context to link to next
				if (!rowLinkColumn.ReferencedRows.TryGetValue(linkSimpleColumn, out pathData)) {
					// We don't have this context, make a new one
					pathData = new RowInfo(this, rowLinkColumn, linkSimpleColumn, path.ReferencedTable);
				}
			}

			path2Col = pathData.GetColumn(path.ReferencedColumn);
			return path2Col;
		}
		/// <summary>
		/// Return a Source which is either based on the path as indicated by expr or it is a calculated result 
		/// which needs to be currently locked to the given expression rather than be alterable
		/// </summary>
		/// <param name="expr"></param>
		/// <returns></returns>
		public Source GetExpressionSource(SqlExpression expr) {
			if (expr.Op == SqlExpression.OpName.Path)
				return GetPathSource(expr.Path);
			return GetAlterableDataColumnSource(expr);
		}
		/// <summary>
		/// Returns a Source that you can modify via Data.SetData iff it is declared as SetDataAccess.Full when you wire up views to it,
		/// and whose expression you can alter with a call to AlterColumnExpression
		/// </summary>
		/// <param name="expr"></param>
		/// <returns></returns>
		public Source GetAlterableDataColumnSource(SqlExpression expr) {
			// The key comes from the dictionary count, so each new expression column gets a
			// distinct name such as Expr0, then Expr1.
			string key = Dalsavik.Libraries.Translation.GeneralKeyBuilder.I("Expr") + ExpressionDictionary.Count.ToString();
			return new ExpressionInfo(this, key, expr).Source;
		}
		public void AlterColumnExpression(Source source, SqlExpression expr) {
			ExpressionDictionary[source].AlterExpression(expr);
			// Flag everything out of date because until it gets refreshed we don't know what rows we can believe in.
			QuietSetAllOutOfDate();
		}
		/// <summary>
		/// Provide a value source for a (requested) data source. 
		/// NB: will be useful for the outside world to get a source when you know the path but don't know the expression.
		/// </summary>
		/// <param name="path"></param>
		/// <returns></returns>
		public Source GetPathSource(DBI_Path path) {
			return GetPathColumn(path).Source;
		}
		public Source GetVariableSource(DBI_Variable v) {
			return BufferManagerForVariables.Add(v);
		}
		#endregion

		public void SetDataSetName(string name) {
			Data.DataSetName = name;
		}
		public void Dispose() {
			if (CacheSubscriber != null)
				CacheSubscriber.Cleanup();
			Data.Dispose();
			BufferManagerForVariables.Dispose();
		}
		#region Code to run the queries to get the update for ourself

		/// <summary>
		/// Return a string that can be used as a debug identifier for this CursorManager.
		/// </summary>
		string DebugIdentifier {
			get {
				return Data.DataSetName + "." + RootTableSchema.Name;
			}
		}

		public event PopulatingCursorManager.GoingOutOfDateHandler GoingOutOfDate;
		public event PopulatingCursorManager.GoingOutOfDateHandler ExceptionDuringRefresh;
		/// <summary>
		/// Call this passing the selection criteria to use (specified as a filter on the root set of rows) to load the data and keep it updated.
		/// </summary>
		/// <param name="serverSideFilter"></param>
		public void SetRootFilters(SqlExpression serverSideFilter) {
			filter = serverSideFilter;
			QuietSetAllOutOfDate();
			// The filter's table and column references are collected again, because change
			// handling uses them to decide how much to invalidate.
			ColumnsUsedByFilter.Clear();
			TablesUsedByFilter.Clear();
			serverSideFilter.TransformLeafNodes(new ReferenceCollector(TablesUsedByFilter, ColumnsUsedByFilter), 0);
		}
		public void SetAllKeepUpdated(bool keepUpdated) {
			keepUpToDate = keepUpdated;
			try {
				BufferManagerForVariables.SetAllKeepUpdated(keepUpdated);
			}
			catch {
				// keepUpToDate is cleared before the exception is rethrown, and handlers may set
				// it back to true through the ref argument.
				HandleRefreshException();
				throw;
			}
			Reupdate();
		}
		void HandleRefreshException() {
			keepUpToDate = false;
			// The flag is passed by ref so a handler can decide whether updating carries on.
			ExceptionDuringRefresh?.Invoke(ref keepUpToDate);
		}
		public void DiscardAllContents() {
			Table.Clear();
			SetAllOutOfDate();
		}
		void QuietSetAllOutOfDate() {
			if (!allOutOfDate)
				SetAllOutOfDate();
		}
		public void SetAllOutOfDate() {
			InnerSetAllOutOfDate();
			Reupdate();
		}
		public List<DBI_PathToRow> PathsToRow(object rowId, DBI_Table tableSchema) {
			var result = new List<DBI_PathToRow>();
			if (TableDictionary.TryGetValue(tableSchema, out var rowInfos)) {
				foreach (RowInfo ri in rowInfos)
					if (tableSchema.InternalIdColumn.EffectiveType.GenericEquals(ri.IdColumnInfo.Source.GetValue(), rowId))
						result.Add(ri.PathToRow);
			}
			return result;
		}
		public event DataChanged VariableChanged {
			[Dalsavik.Libraries.TranslatableExceptionFlow(NoExceptionsAllowed = true)]
			add {
				BufferManagerForVariables.VariableChanged += value;
			}
			[Dalsavik.Libraries.TranslatableExceptionFlow(NoExceptionsAllowed = true)]
			remove {
				BufferManagerForVariables.VariableChanged -= value;
			}
		}
		static string DebugIdList(Set<object> ids) {
			if (ids.Count < 100)
				return string.Join(",", ids.ToList());
			// A large id list is cut to the first ten plus a count, to keep debug text short.
			return string.Join(",", ids.Take(10).Concat(new string[] { Strings.IFormat(" and others, total {0}", ids.Count) }).ToList());
		}
		public void ShowOutOfDateQueries(string tag) {
			BufferManagerForVariables.AnyOutOfDate();
		}

		#region Positioner
		public Dalsavik.Libraries.TypeInfo.TypeInfo IdType {
			get {
				return Positioner.IdType;
			}
		}
		public Position CurrentPosition {
			get {
				return Positioner.CurrentPosition;
			}
			set {
				Positioner.CurrentPosition = value;
			}
		}
		public Position StartPosition {
			get {
				return Positioner.StartPosition;
			}
		}
		public Position EndPosition {
			get {
				return Positioner.EndPosition;
			}
		}
		public Position PositionOfId(object Id) {
			return Positioner.PositionOfId(Id);
		}
		public event DataChanged Changed {
			add {
				Positioner.Changed += value;
			}
			remove {
				Positioner.Changed -= value;
			}
		}
		public PositionClientDataAccessor<T> CreateClientData<T>() {
			return Positioner.CreateClientData<T>();
		}
		#endregion

		void NotifyGoingOutOfDate(bool wasUpToDate) {
			if (!wasUpToDate)
				return;
			GoingOutOfDate?.Invoke(ref keepUpToDate);
		}

		/// <summary>
		/// Mark our contents out of date (via event notifications to views) but do not empty the cache.
		/// This and the other ...OutOfDate methods are only called while we are in the middle of handling
		/// an event or prepare/complete update processing, so doing extra processing here doesn't affect the
		/// correctness of update propagation.
		/// </summary>
		void InnerSetAllOutOfDate() {
			if (allOutOfDate)
				return;
			// UpToDate is read before any state changes, so GoingOutOfDate fires only on the move
			// from current to stale.
			bool wasUpToDate = UpToDate;
			allOutOfDate = true;
			// When everything is stale the partial sets are dropped, since a full refill covers
			// them.
			SpecificRowsToUpdate = null;
			SpecificExpressionColumnsToUpdate = null;
			SpecificChildRowsToUpdate = null;

			NotifyGoingOutOfDate(wasUpToDate);
		}
		/// <summary>
		/// Mark rows with the matching ids out of date (via event notifications to views) but do not empty the cache.
		/// If rootIds == null, all rows are marked.
		/// </summary>
		/// <param name="rootIds"></param>
		void SetSpecificOutOfDate(IEnumerable<object> rootIds) {
			if (allOutOfDate)
				return;
			if (rootIds == null) {
				InnerSetAllOutOfDate();
				return;
			}
			bool wasUpToDate = UpToDate;
			if (SpecificRowsToUpdate == null)
				SpecificRowsToUpdate = new Set<object>(RootTableSchema.InternalIdColumn.EffectiveType);
			SpecificRowsToUpdate.UnionWith(rootIds);

			NotifyGoingOutOfDate(wasUpToDate);
		}
		void SetExpressionSpecificOutOfDate(ExpressionInfo value, IEnumerable<object> rootIds) {
			if (allOutOfDate)
				return;
			bool wasUpToDate = UpToDate;
			if (SpecificExpressionColumnsToUpdate == null)
				SpecificExpressionColumnsToUpdate = new Dictionary<ExpressionInfo, Set<object>>();
			// A null row set for an expression means every row; once it is null, later specific
			// ids are not added to it.
			if (rootIds == null)
				SpecificExpressionColumnsToUpdate[value] = null;
			else {
				if (SpecificExpressionColumnsToUpdate.TryGetValue(value, out var rowSet)) {
					if (rowSet != null)
						rowSet.UnionWith(rootIds);
				}
				else
					SpecificExpressionColumnsToUpdate.Add(value, new Set<object>(rootIds, RootTableSchema.InternalIdColumn.EffectiveType));
			}

			NotifyGoingOutOfDate(wasUpToDate);
		}
		void SetChildSpecificOutOfDate(DBI_Column linkedChildColumnschema, IEnumerable<object> linkedChildColumnValues) {
			if (allOutOfDate)
				return;
			if (linkedChildColumnValues == null) {
				InnerSetAllOutOfDate();
				return;
			}
			bool wasUpToDate = UpToDate;
			if (SpecificChildRowsToUpdate == null)
				SpecificChildRowsToUpdate = new Dictionary<DBI_Table, Dictionary<DBI_Column, Set<object>>>();
			if (!SpecificChildRowsToUpdate.TryGetValue(linkedChildColumnschema.Table, out var x))
				SpecificChildRowsToUpdate.Add(linkedChildColumnschema.Table, x = new Dictionary<DBI_Column, Set<object>>());
			if (!x.TryGetValue(linkedChildColumnschema, out var y))
				x.Add(linkedChildColumnschema, y = new Set<object>(linkedChildColumnschema.EffectiveType));
			y.UnionWith(linkedChildColumnValues);

			NotifyGoingOutOfDate(wasUpToDate);
		}

		/// <summary>
		/// Refill the cache if we are supposed to be kept up to date and currently are not.
		/// </summary>
		void Reupdate() {
			// Refill runs only when updating is on; otherwise stale flags just build up until the
			// next enable or refresh.
			if (keepUpToDate && !UpToDate) {
				try {
					Refill();
				}
				catch {
					HandleRefreshException();
					throw;
				}
			}
		}
		void Refill() {
			ShowOutOfDateQueries(null);

			// If all the data is outdated, just read it in all at once as that is faster than executing many small queries
			while (!UpToDate) { // Merges can make further updates necessary, so keep going until nothing is out of date.
				if (allOutOfDate) {
					// A full refill reads every result column with the current filter in a single
					// query. MergeFlattenedRows with null ids treats cached rows the query did not
					// return as deleted.
					DataTable sourceTable = DB.Session.ExecuteCommandReturningTable(new SelectSpecification(RootTableSchema, ResultColumns.ConvertAll(ci => ci.Expression).ToArray(), filter, null), null).Tables[0];
					MergeFlattenedRows(sourceTable, null);
					Table.AcceptChanges();
					allOutOfDate = false;
				}
				else if (SpecificRowsToUpdate != null) {
					if (SpecificRowsToUpdate.Count > 0) {
						// The filter is ANDed with an Id IN list, so rows that now fail the filter
						// do not come back and MergeFlattenedRows deletes them.
						SqlExpression whereClause = SqlExpression.And(filter, new SqlExpression(RootTableSchema.InternalId).In(SqlExpression.Constant(SpecificRowsToUpdate)));
						DataTable sourceTable = DB.Session.ExecuteCommandReturningTable(new SelectSpecification(RootTableSchema, ResultColumns.ConvertAll(ci => ci.Expression).ToArray(), whereClause, null), null).Tables[0];
						// The rows just re-read bring every expression column up to date, so they
						// are removed from the pending per-expression sets. A null set means a
						// full refresh and is left as it is.
						if (SpecificExpressionColumnsToUpdate != null) {
							foreach (Set<object> oldSet in SpecificExpressionColumnsToUpdate.Values)
								oldSet?.ExceptWith(SpecificRowsToUpdate);
						}
						MergeFlattenedRows(sourceTable, SpecificRowsToUpdate);
						Table.AcceptChanges();
					}
					SpecificRowsToUpdate = null;
				}
				else if (SpecificExpressionColumnsToUpdate != null) {
					// An expression mapped to null needs all its rows refreshed, in which case the row specifics of the other expressions can be ignored.
					Set<object> allRows = new Set<object>(RootRowInfo.IdColumnInfo.Schema.EffectiveType);
					List<ResultColumnInfo> columns = new List<ResultColumnInfo>();
					columns.Add(RootRowInfo.IdColumnInfo);
					foreach (KeyValuePair<ExpressionInfo, Set<object>> exprKey in SpecificExpressionColumnsToUpdate) {
						if (exprKey.Value == null) {
							allRows = null;
							columns.Add(exprKey.Key);
						}
						else if (exprKey.Value.Count > 0) {
							if (allRows != null)
								allRows.UnionWith(exprKey.Value);
							columns.Add(exprKey.Key);
						}
					}
					// Count above 1 means at least one expression besides the Id column needs
					// work. An empty row set with no null entry needs no query.
					if (columns.Count > 1) {
						if (allRows == null || allRows.Count > 0) {
							SqlExpression whereClause = SqlExpression.And(filter, allRows == null ? null : new SqlExpression(RootTableSchema.InternalId).In(SqlExpression.Constant(allRows)));
							DataTable sourceTable = DB.Session.ExecuteCommandReturningTable(new SelectSpecification(RootTableSchema, columns.ConvertAll(ci => ci.Expression).ToArray(), whereClause, null), null).Tables[0];
							MergeFlattenedRows(sourceTable, allRows);
							Table.AcceptChanges();
						}
					}
					SpecificExpressionColumnsToUpdate = null;
				}
				else {
					// The field is cleared before the loop because SetFields inside
					// MergeSingleChangedRow can record more child changes; the outer while loop
					// then handles them.
					var tableChanges = SpecificChildRowsToUpdate;
					SpecificChildRowsToUpdate = null;
					foreach (KeyValuePair<DBI_Table, Dictionary<DBI_Column, Set<object>>> tableChange in tableChanges) {
						SqlExpression whereClause = null;
						foreach (KeyValuePair<DBI_Column, Set<object>> columnChanges in tableChange.Value) {
							// A null value set for any column means the whole linked table must be
							// re-read, so the where clause is dropped.
							if (columnChanges.Value == null) {
								whereClause = null;
								break;
							}
							else if (columnChanges.Value.Count > 0)
								whereClause = SqlExpression.Or(whereClause, new SqlExpression(new DBI_Path(columnChanges.Key)).In(SqlExpression.Constant(columnChanges.Value)));
						}

						Set<object> updatedAnything = new Set<object>(tableChange.Key.InternalIdColumn.EffectiveType);
						using (XAFDataSet ds = XAFDataSet.New(RootTableSchema.Database, DB)) {
							DB.ViewOnlyRows(ds, tableChange.Key, whereClause, null, null);
							foreach (DataRow row in tableChange.Key.GetDataTable(ds).Rows) {
								updatedAnything.Add(tableChange.Key.InternalIdColumn[row]);
								MergeSingleChangedRow(tableChange.Key, row, null);
							}
						}

						// ChangeSet.GetAffectedRows is allowed to give false positives but not false negatives so we need to add the deleted rows from the working table to the list of changes to merge
						foreach (RowInfo rowInfo in TableDictionary[tableChange.Key]) {
							Dictionary<ColumnInfo, Set<object>> rowChanges = null;
							if (whereClause != null) {
								rowChanges = new Dictionary<ColumnInfo, Set<object>>();
								foreach (KeyValuePair<DBI_Column, Set<object>> colChange in tableChange.Value) {
									ColumnInfo resultColumnInfo = null;
									foreach (ColumnInfo ci in RootRowInfo.ContainedColumnInfos)
										if (ci.Schema == colChange.Key) {
											resultColumnInfo = ci;
											break;
										}
									if (resultColumnInfo == null && colChange.Key == rowInfo.ReferencedColumn)
										resultColumnInfo = rowInfo.ReferringColumnInfo;
									if (resultColumnInfo == null) {
										rowChanges = null;
										break;
									}
									rowChanges.Add(resultColumnInfo, colChange.Value);
								}
								if (rowChanges == null)
									// We couldn't identify the row some way; skip this copy of the table
									continue;
							}
							// Clear the fields of missing rows in DataTable
							foreach (DataRow row in Table.Rows) {
								if (whereClause != null) {
									bool skip = false;
									foreach (KeyValuePair<ColumnInfo, Set<object>> kvp in rowChanges) {
										if (kvp.Value.Contains(kvp.Key[row])) {
											skip = true;
											break;
										}
									}
									if (!skip)
										continue;
								}
								if (!updatedAnything.Contains(rowInfo.IdColumnInfo[row]))
									ClearFieldsRecursively(row, rowInfo);
							}
						}
						Table.AcceptChanges();
					}
				}
			}
		}

		#endregion

		#region UpdatePropagation logic
		/// <summary>
		/// The cache is current only when no full refresh and no partial refresh is pending.
		/// </summary>
		bool UpToDate { get { return !allOutOfDate && SpecificRowsToUpdate == null && SpecificExpressionColumnsToUpdate == null && SpecificChildRowsToUpdate == null; } }
		/// <summary>
		/// Merge changedRow into the Table (flattened result table) using the expression/column/table knowledge of how to do this
		/// </summary>
		/// <param name="table">The table that we know the change or deleted row belongs to</param>
		/// <param name="changedRow"></param>
		/// <param name="changedColumns">The list of business columns (not rowid) that changed and thus may need to flip in or out of our query (filters),
		/// or be updated anywhere else the cursor appears (calculated columns)</param>
		void MergeSingleChangedRow(DBI_Table table, DataRow changedRow, Set<DBI_Column> changedColumns) {
			if (!TableDictionary.ContainsKey(table))
				// Stop processing, we have no copy of this table
				return;

			// For each copy of the table (but usually just one), look at the changed columns and update all copies of the changed data
			foreach (RowInfo tableInstance in TableDictionary[table]) {
				// For a linked copy whose linking column changed, the changed row is matched to
				// cached rows in both directions: as the row these rows point to, and through its
				// referenced value.
				if (changedColumns == null || changedColumns.Contains(tableInstance.ReferencedColumn)) {
					if (tableInstance.ReferencedColumn != table.InternalIdColumn && tableInstance.ReferencedColumn != null) { // i.e. this is not an original RootTableSchema, we are the link between parent & child of the table 
						object internalIdOfChangedRow = table.InternalIdColumn[changedRow];
						var rowIdSet = new object[] { internalIdOfChangedRow };

						// First update all child rows that depend on the changed row we are inspecting by virtue of this join
						SortingPositioner p = tableInstance.IdColumnInfo.PositionerByThisColumn;
						Position end = p.PositionOfFirstGreater(rowIdSet);
						// Positions are compared by reference, so the loop runs over exactly the
						// block of rows whose sorted key equals the given id.
						for (Position current = p.PositionOfFirstGreaterOrEqual(rowIdSet); (object)current != (object)end; current = current.Next) {
							DataRow modRow = Table.Rows.Find(current.Id);
							// Verify we have the right row of the target table
							if (tableInstance.ReferencedColumn.EffectiveType.GenericEquals(tableInstance.ReferencedColumn[changedRow], tableInstance.ReferringColumnInfo[modRow])) {
								SetFields(tableInstance, modRow, changedRow, changedColumns);
							}
							else {
								ClearFieldsRecursively(modRow, tableInstance);
							}
						}

						// Next update all parent rows that depend on the changed row by virtue of the same join
						p = tableInstance.ReferringColumnInfo.PositionerByThisColumn;
						rowIdSet = new object[] { tableInstance.ReferencedColumn[changedRow] };
						end = p.PositionOfFirstGreater(rowIdSet);
						for (Position current = p.PositionOfFirstGreaterOrEqual(rowIdSet); (object)current != (object)end; current = current.Next) {
							DataRow modRow = Table.Rows.Find(current.Id);
							// Skip the row that was already updated as the child above, which happens when referenced and referring are the same copy of the table.
							if (!table.InternalIdColumn.EffectiveType.GenericEquals(internalIdOfChangedRow, tableInstance.IdColumnInfo[modRow]))
								SetFields(tableInstance, modRow, changedRow, changedColumns);
						}
						continue;
					}
				}
				if (tableInstance == RootRowInfo) {
					var rowIdSet = new object[] { table.InternalIdColumn[changedRow] };
					SortingPositioner p = tableInstance.IdColumnInfo.PositionerByThisColumn;
					Position end = p.PositionOfFirstGreater(rowIdSet);
					for (Position current = p.PositionOfFirstGreaterOrEqual(rowIdSet); (object)current != (object)end; current = current.Next)
						SetFields(tableInstance, Table.Rows.Find(current.Id), changedRow, changedColumns);
				}
				else {
					// This is a big slowdown when processing updates for many nested queries.
					var rowIdSet = new object[] { table.InternalIdColumn[changedRow] };
					SortingPositioner p = tableInstance.ReferringColumnInfo.PositionerByThisColumn;
					Position end = p.PositionOfFirstGreater(rowIdSet);
					for (Position current = p.PositionOfFirstGreaterOrEqual(rowIdSet); (object)current != (object)end; current = current.Next)
						SetFields(tableInstance, Table.Rows.Find(current.Id), changedRow, changedColumns);
				}
			}
		}
		/// <summary>
		/// Clear the fields of rows that link to a deleted child row
		/// </summary>
		void MergeSingleDeletedChildRow(DBI_Table table, object deletedRowId) {
			if (!TableDictionary.TryGetValue(table, out var tableInstances))
				// Stop processing, we have no copy of this table 
				return;

			foreach (RowInfo tableInstance in tableInstances)
				if (tableInstance != RootRowInfo) {
					var rowIdSet = new object[] { deletedRowId };
					SortingPositioner p = tableInstance.IdColumnInfo.PositionerByThisColumn;
					Position end = p.PositionOfFirstGreater(rowIdSet);
					for (Position current = p.PositionOfFirstGreaterOrEqual(rowIdSet); (object)current != (object)end; current = current.Next)
						ClearFieldsRecursively(Table.Rows.Find(current.Id), tableInstance);
				}
		}
		/// <summary>
		/// Fill in the fields of rows that link to an added child row
		/// </summary>
		void MergeSingleAddedChildRow(DBI_Table table, DataRow addedRow) {
			if (!TableDictionary.TryGetValue(table, out var tableInstances))
				// Stop processing, we have no copy of this table so its addition can't affect the outermost cursor
				return;

			foreach (RowInfo tableInstance in tableInstances)
				if (tableInstance != RootRowInfo) {
					var rowIdSet = new object[] { tableInstance.ReferencedColumn[addedRow] };
					SortingPositioner p = tableInstance.ReferringColumnInfo.PositionerByThisColumn;
					Position end = p.PositionOfFirstGreater(rowIdSet);
					for (Position current = p.PositionOfFirstGreaterOrEqual(rowIdSet); (object)current != (object)end; current = current.Next)
						SetFields(tableInstance, Table.Rows.Find(current.Id), addedRow, null);
				}
		}
		/// <summary>
		/// Used when a row at the end of a link has disappeared, to eliminate the rows that followed it
		/// </summary>
		void ClearFieldsRecursively(DataRow flattenedRow, RowInfo ri) {
			foreach (ColumnInfo col in ri.ContainedColumnInfos) {
				col[flattenedRow] = null;
				foreach (RowInfo child in col.ReferencedRows.Values)
					ClearFieldsRecursively(flattenedRow, child);
			}
		}

		/// <summary>
		/// This assumes that the parent of destRow has never changed
		/// </summary>
		/// <param name="destRow"></param>
		/// <param name="sourceRow"></param>
		/// <param name="validColumns">If not null, specifies the columns that are to be copied (the Id column is always copied)</param>
		void SetFields(RowInfo ri, DataRow destRow, DataRow sourceRow, Set<DBI_Column> validColumns) {
			foreach (ColumnInfo ciCol in ri.ContainedColumnInfos) {
				// The Id column is always copied, so it stays correct even when validColumns lists
				// only business columns.
				if (validColumns == null || ciCol == ciCol.ContainingRow.IdColumnInfo || validColumns.Contains(ciCol.Schema))
					if (!ciCol.Schema.EffectiveType.GenericEquals(ciCol[destRow], ciCol.Schema[sourceRow])) {
						ciCol[destRow] = ciCol.Schema[sourceRow];
						// the rows linked through this column are now out of date
						foreach (RowInfo child in ciCol.ReferencedRows.Values)
							SetChildSpecificOutOfDate(child.ReferencedColumn, new object[] { child.ReferringColumnInfo[destRow] });
					}
			}
		}

		void MergeFlattenedRows(DataTable sourceTable, Set<object> idsOfRequestedRows) {
			// Assume that the column names are identical
			// Use Merge to apply the update
			DataColumn flattenedTableKeyColumn = RootRowInfo.IdColumnInfo.ResultColumn;
			// The source query uses the same column names as the cached table, so the key column
			// is found by name.
			DataColumn sourceTableKeyColumn = sourceTable.Columns[flattenedTableKeyColumn.ColumnName];

			// This is either all the rows in a refreshed query, or a filtered set 
			Set<object> changeRows = new Set<object>(from DataRow srcRow in sourceTable.AsEnumerable()
									   select (object)srcRow[sourceTableKeyColumn],
									   RootRowInfo.IdColumnInfo.Schema.EffectiveType);
			if (idsOfRequestedRows == null)
				idsOfRequestedRows = new Set<object>(from DataRow t in Table.AsEnumerable()
						  select t[flattenedTableKeyColumn]
						  , RootRowInfo.IdColumnInfo.Schema.EffectiveType);
			// Example: cached ids {1,2,3} and returned ids {2,3,4} leave {1}, which is deleted
			// below, while 4 arrives through the merge.
			idsOfRequestedRows.ExceptWith(changeRows);
			// idsOfRequestedRows is now those rows we requested which are no longer returned by the query
			sourceTable.TableName = Table.TableName;
			// Only rows whose contents differ from the cached copy are merged, so rows that did
			// not change raise no change events.
			var differing = (
				from DataRow srcRow in sourceTable.AsEnumerable()
				where !DBDataSet.RowHasChanges(Table.Rows.Find(srcRow[sourceTableKeyColumn]), srcRow)
				select srcRow).ToArray();
			Data.Merge(differing, false, MissingSchemaAction.Error);
			foreach (var x in idsOfRequestedRows) {
				DataRow row = Table.Rows.Find(x);
				row?.Delete();
			}
			// Tell the propagator which fetched rows differed from the cached copy (telling it of them all, two browsers of one table would refill each other endlessly)
			CacheGenerator.InformPropagatorAboutRowIds(differing.Select(r => r[sourceTableKeyColumn]));
		}

		#endregion

		#region Variables and initialization

		/// <summary>
		/// This class builds the set of tables and columns involved in an expression
		/// </summary>
		class ReferenceCollector : SqlExpression.ILeafTransformation {
			readonly Dictionary<DBI_Table, Set<DBI_Column>> TablesUsed;
			readonly Set<DBI_Column> ColumnsUsed;
			public ReferenceCollector(Dictionary<DBI_Table, Set<DBI_Column>> tablesUsed, Set<DBI_Column> columnsUsed) {
				TablesUsed = tablesUsed;
				ColumnsUsed = columnsUsed;
			}
			public SqlExpression CustomLeafNode(object customLeafValue, Dalsavik.Libraries.TypeInfo.TypeInfo resultType, int currentScopeDepth) {
				return null;
			}
			public SqlExpression Path(DBI_Path path, int currentScopeDepth, int netScopeDepth) {
				var components = path.AllColumns;
				// Components alternate between column and linked table, so even indexes are the
				// columns of each table along the path. Walking back to front looks at the deepest
				// table first.
				for (int i = components.Count; --i >= 0;) {
					DBI_Column column = components[i];
					ColumnsUsed.Add(column);
					if (i > 0 || netScopeDepth != 0) {
						if (i % 2 == 0) {
							Set<DBI_Column> simpleColumns;
							if (TablesUsed.TryGetValue(column.Table, out simpleColumns) && simpleColumns == null)
								// We already know that the whole table is used
								continue;
							DBI_Column sameRowKey = null;
							// A path of the form Id, link, column from the root can be limited to
							// the rows reached through the link, so that link becomes the key
							// instead of the whole table.
							if (netScopeDepth == 0 && i == 2) {
								if (components[0] == path.Table.InternalIdColumn)
									sameRowKey = components[1];

								// Apply static path equates of the table to recognize hidden equal columns
								if (path.Table.PathEquates != null)
									foreach (DBI_Table.PathEquate pathEquate in path.Table.PathEquates) {
										if (pathEquate.Left.AllColumns.Count == 3 && pathEquate.Left.AllColumns[0] == components[0] && pathEquate.Left.AllColumns[1] == components[1] && pathEquate.Right.IsSimple && pathEquate.Right.ReferencedColumn == path.Table.InternalIdColumn)
											sameRowKey = pathEquate.Left.AllColumns[2];
										if (pathEquate.Right.AllColumns.Count == 3 && pathEquate.Right.AllColumns[0] == components[0] && pathEquate.Right.AllColumns[1] == components[1] && pathEquate.Left.IsSimple && pathEquate.Left.ReferencedColumn == path.Table.InternalIdColumn)
											sameRowKey = pathEquate.Right.AllColumns[2];
									}

								// Find PathEquates which extend the known key column "sameRowKey" to the Id column of its table
								if (sameRowKey != null && sameRowKey.Table.PathEquates != null)
									foreach (DBI_Table.PathEquate pathEquate in sameRowKey.Table.PathEquates) {
										if (pathEquate.Left.IsSimple && pathEquate.Left.ReferencedColumn == sameRowKey && pathEquate.Right.IsSimple && pathEquate.Right.ReferencedColumn == sameRowKey.Table.InternalIdColumn)
											sameRowKey = sameRowKey.Table.InternalIdColumn;
										if (pathEquate.Right.IsSimple && pathEquate.Right.ReferencedColumn == sameRowKey && pathEquate.Left.IsSimple && pathEquate.Left.ReferencedColumn == sameRowKey.Table.InternalIdColumn)
											sameRowKey = sameRowKey.Table.InternalIdColumn;
									}
							}
							// With no key column that identifies rows, any change to the table may
							// matter, and a null entry records this.
							if (sameRowKey == null) {
								// The whole table is used
								TablesUsed[column.Table] = null;
							}
							else if (simpleColumns != null) {
								simpleColumns.Add(sameRowKey);
							}
							else {
								TablesUsed[column.Table] = new Set<DBI_Column>(new DBI_Column[] { sameRowKey });
							}
						}
					}
				}
				return null;
			}
			public SqlExpression DataFlowSource(Source dataFlowSource, int currentScopeDepth) { return null; }
		};
		/// <summary>
		/// Representation of one copy of a table reached through a (single) parent/child link. In the case of the root table, we report no linking information.
		/// </summary>
		class RowInfo {
			public RowInfo(FlattenedNonSchemaPopulatingCursorManager owner, ColumnInfo referringColumn, DBI_Column referencedColumn, DBI_Table schema) {
				Owner = owner;
				ReferringColumnInfo = referringColumn;
				ReferencedColumn = referencedColumn;
				if (ReferringColumnInfo != null)
					ReferringColumnInfo.ReferencedRows.Add(referencedColumn, this);
				Schema = schema;
				// The Id column is created first so that IdColumnInfo, index 0, is always the
				// row's id.
				GetColumn(schema.InternalIdColumn); // the Id column must come before all others
				if (!Owner.TableDictionary.TryGetValue(Schema, out var tableData))
					Owner.TableDictionary.Add(Schema, tableData = new List<RowInfo>());
				tableData.Add(this);
			}
			/// <summary>
			/// Retrieve the column info for a given column, creating a new one if it doesn't already exist.
			/// </summary>
			/// <returns></returns>
			public ColumnInfo GetColumn(DBI_Column c) {
				for (int i = ContainedColumnInfos.Count; --i >= 0;)
					if (ContainedColumnInfos[i].Schema == c) {
						return ContainedColumnInfos[i];
					}
				return new ColumnInfo(Owner, this, new DBI_Path(PathToRow, c));
			}
			public DBI_PathToRow PathToRow {
				get {
					if (ReferringColumnInfo != null)
						return ReferringColumnInfo.PathToColumn.PathThroughLinkage(ReferencedColumn);
					else
						return new DBI_PathToRow(Schema);
				}
			}
			/// <summary>
			/// The constructor always creates the Id column first, so index 0 is always there.
			/// </summary>
			public ColumnInfo IdColumnInfo { get { return ContainedColumnInfos[0]; } }// always have an Id column by construction

			/// <summary>The columns of this table that we have been asked to include in this query or expression</summary>
			public readonly List<ColumnInfo> ContainedColumnInfos = new List<ColumnInfo>();

			public readonly ColumnInfo ReferringColumnInfo;
			public readonly DBI_Column ReferencedColumn;

			/// <summary>The schema of the table we represent</summary>
			public readonly DBI_Table Schema;

			public readonly FlattenedNonSchemaPopulatingCursorManager Owner;
		}

		/// <summary>
		/// This class represents a result column and the knowledge we have built about its structure.
		/// </summary>
		class ResultColumnInfo {
			public readonly DataColumn ResultColumn;
			public SqlExpression Expression;
			public readonly FlattenedNonSchemaPopulatingCursorManager Owner;
			public ResultColumnInfo(FlattenedNonSchemaPopulatingCursorManager owner, [Dalsavik.Libraries.Translation.Invariant] string columnName, Dalsavik.Libraries.TypeInfo.TypeInfo columnType, SqlExpression expr) {
				Owner = owner;
				ResultColumn = Server.CreateDataColumn(owner.DB.Session.Server, columnName, columnType);
				FromDSTypeConverter = (FromDSType)ResultColumn.ExtendedProperties[Dalsavik.Libraries.Translation.GeneralKeyBuilder.I("FromDSType")];
				ToDSTypeConverter = (ToDSType)ResultColumn.ExtendedProperties[Dalsavik.Libraries.Translation.GeneralKeyBuilder.I("ToDSType")];
				Owner.Table.Columns.Add(ResultColumn);
				// Casting and aliasing to the column name lets the query result merge into this
				// column by name.
				Expression = expr.Cast(columnType).As(columnName);
				Owner.ResultColumns.Add(this);
				// Adding a result column means the existing rows lack its values, so a full
				// refresh is needed; it comes once the column exists, so a refill fills it.
				Owner.QuietSetAllOutOfDate();
			}
			readonly FromDSType FromDSTypeConverter;
			readonly ToDSType ToDSTypeConverter;
			/// <summary>All ResultColumns are valid data sources for code to use.</summary>
			public Source Source {
				get {
					if (pSource == null)
						pSource = CreateSource();
					return pSource;
				}
			}

			protected virtual Source CreateSource() {
				return Owner.Positioner.GetDataColumnSource(ResultColumn);
			}
			Source pSource;

			public SortingPositioner PositionerByThisColumn {
				get {
					if (pPositionerByThisColumn == null) {
						// The sorted positioner is built on first use and reused, so each lookup
						// by column value is a range search over the sorted rows.
						ChangedDataTablePositioner changes = new ChangedDataTablePositioner(Owner.Table);
						Source ChangedColumnSource = changes.GetDataColumnSource(ResultColumn);
						pPositionerByThisColumn = new SortingPositioner(changes, new KeyProviderFromSources(new SortKey<Source>[] { new SortKey<Source>(ChangedColumnSource, false) }));
					}
					return pPositionerByThisColumn;
				}
			}
			SortingPositioner pPositionerByThisColumn;

			public object this[DataRow r] {
				get {
					return FromDSTypeConverter(r[ResultColumn]);
				}
				set {
					r[ResultColumn] = ToDSTypeConverter(value);
				}
			}
		}

		/// <summary>
		/// This class represents a result column that holds the value of a database column reached through a path from the root table.
		/// </summary>
		partial class ColumnInfo : ResultColumnInfo {
			public readonly RowInfo ContainingRow;

			public readonly DBI_Column Schema;
			/// <summary>
			/// The path from the root table to this column.
			/// </summary>
			public readonly DBI_Path PathToColumn;

			// Rows of tables referred to by this column, keyed by the referenced column.
			public Dictionary<DBI_Column, RowInfo> ReferencedRows;
			/// <summary>
			/// If set, the Source for this column allows null even if the column's type does not.
			/// </summary>
			public bool Nullable;

			private class NullableSourceWrapper : Source, Handler {
				private readonly Source UnderlyingSource;
				public NullableSourceWrapper(Source underlying) {
					UnderlyingSource = underlying;
				}
				public object GetValue() {
					return UnderlyingSource.GetValue();
				}
				/// <summary>
				/// The type is widened to allow null, because rows reached through a missing link
				/// have nulls even in columns whose type forbids them.
				/// </summary>
				public Dalsavik.Libraries.TypeInfo.TypeInfo TypeInfo { get { return UnderlyingSource.TypeInfo.UnionCompatible(NullTypeInfo.Universe); } }
			}
			protected override Source CreateSource() {
				Source result = base.CreateSource();
				if (Nullable && !result.TypeInfo.AllowNull)
					result = new NullableSourceWrapper(result);
				return result;
			}
		}
		/// <summary>This class describes a result column calculated from an expression.</summary>
		class ExpressionInfo : ResultColumnInfo {
			readonly Dalsavik.Libraries.TypeInfo.TypeInfo ResultType;

			public ExpressionInfo(FlattenedNonSchemaPopulatingCursorManager owner, [Dalsavik.Libraries.Translation.Invariant] string columnName, SqlExpression expr)
				: base(owner, columnName, expr.ResultType, expr) {
				Owner.ExpressionDictionary.Add(Source, this);
				// Compute table set for shortcutting updates
				ResultType = expr.ResultType;
				expr.TransformLeafNodes(new ReferenceCollector(TablesUsed, ColumnsUsed), 0);
			}

			/// <summary>
			/// Change the expression to another expression, remembering to redo the table/columns used on update
			/// </summary>
			public void AlterExpression(SqlExpression expr) {
				Expression = expr.Cast(ResultType).As(ResultColumn.ColumnName);
				TablesUsed.Clear();
				ColumnsUsed.Clear();
				Expression.TransformLeafNodes(new ReferenceCollector(TablesUsed, ColumnsUsed), 0);
			}
			// The tables this expression relies on, and the columns of each.
			// Note that if a table occurs in here mapping to null, all columns are used
			public Dictionary<DBI_Table, Set<DBI_Column>> TablesUsed = new Dictionary<DBI_Table, Set<DBI_Column>>();
			public Set<DBI_Column> ColumnsUsed = new Set<DBI_Column>();

		}

		/// <summary>
		/// A hashtable of path objects to each ColumnInfo we maintain
		/// </summary>
		readonly Dictionary<DBI_Path, ColumnInfo> PathDictionary = new Dictionary<DBI_Path, ColumnInfo>();
		/// <summary>
		/// Given a Source, lookup the ExpressionInfo for the result column we build for it.
		/// </summary>
		readonly Dictionary<Source, ExpressionInfo> ExpressionDictionary = new Dictionary<Source, ExpressionInfo>(ObjectByReferenceEqualityComparer<Source>.Instance);
		/// <summary>
		/// All the result columns, in the order they are added to the query
		/// </summary>
		readonly List<ResultColumnInfo> ResultColumns = new List<ResultColumnInfo>();
		/// <summary>
		/// DBI Table schemas map to possibly several copies of the table
		/// </summary>
		Dictionary<DBI_Table, List<RowInfo>> TableDictionary = new Dictionary<DBI_Table, List<RowInfo>>();
		/// <summary>
		/// DBI Column schemas map to the ColumnInfos that hold them
		/// </summary>
		Dictionary<DBI_Column, List<ColumnInfo>> ColumnDictionary = new Dictionary<DBI_Column, List<ColumnInfo>>();

		#region First-level Data members
		/// <summary>The RowInfo for the root table</summary>
		readonly RowInfo RootRowInfo;

		/// <summary>
		/// All rows are out of date, they must all be refreshed.
		/// </summary>
		bool allOutOfDate = false;
		/// <summary>
		/// If not null, specifies that we only need to update the given result rows in Table.
		/// </summary>
		Set<object> SpecificRowsToUpdate;

		/// <summary>
		/// If not null, specifies that we only need to update the given root rows for the expression columns in the dictionary.
		/// The value of a key is null if we need to refresh the expression for all rows.
		/// </summary>
		Dictionary<ExpressionInfo, Set<object>> SpecificExpressionColumnsToUpdate;
		/// <summary>
		/// If not null, specifies the linked rows (by table and linking column values) that need to be refreshed.
		/// </summary>
		Dictionary<DBI_Table, Dictionary<DBI_Column, Set<object>>> SpecificChildRowsToUpdate;

		/// <summary>
		/// True iff all the comprising rows are being updated to always match our cached version of their contents.
		/// This does nothing (and itwill not correctly respond to DataSet.Update() or other generated events) if you never call SetAllKeepUpdated(true)
		/// </summary>
		bool keepUpToDate = false;

		/// <summary>These are the filter conditions passed in to us (with <see cref="SetRootFilters"/>) to reduce the scope of the initial query.</summary>
		SqlExpression filter;
		/// <summary>
		/// Support column values and filter functions and constants which compute from the state of the screen (e.g. parameter frame)
		/// </summary>
		readonly DynamicBufferManager BufferManagerForVariables;

		/// <summary>
		/// The <see cref="DBI_Table"/>s used in the filter of this <see cref="FlattenedNonSchemaPopulatingCursorManager"/>.
		/// A key maps to null iff the entire table was referenced.
		/// <para>
		/// Contains <see cref="DBI_Table"/>:<see cref="Set{DBI_Column}"/> pairs.
		/// </para>
		/// </summary>
		readonly Dictionary<DBI_Table, Set<DBI_Column>> TablesUsedByFilter = new Dictionary<DBI_Table, Set<DBI_Column>>();
		/// <summary>
		/// The <see cref="DBI_Column"/>s referenced by the filter of the <see cref="FlattenedNonSchemaPopulatingCursorManager"/>.
		/// Calculated at the time the filter is changed.
		/// </summary>
		readonly Set<DBI_Column> ColumnsUsedByFilter = new Set<DBI_Column>(); // used for change simplification
		#endregion

		#region Variables for generating events and subscribing to other events, such as update and database change.
		readonly Subscriber CacheSubscriber;
		readonly Generator CacheGenerator;
		#endregion

		#endregion

		/// <summary>
		/// Part of UpdatePropagator processing
		/// </summary>
		class Subscriber : UpdatePropagator.Subscriber {
			readonly FlattenedNonSchemaPopulatingCursorManager Manager;
			public Subscriber(FlattenedNonSchemaPopulatingCursorManager manager, UpdatePropagator propagator)
				: base(manager.Data, propagator) {
				Manager = manager;
			}
			/// <summary>
			/// Get the set of all the columns that could change for a given table. (Used when we need to assume that every column has changed)
			/// </summary>
			/// <param name="schema"></param>
			/// <returns></returns>
			Set<DBI_Column> AllChangeableRows(DBI_Table schema) {
				Set<DBI_Column> result = new Set<DBI_Column>();
				foreach (DBI_Column temp in schema.Columns) {
					if (temp != schema.InternalIdColumn) {
						if (temp.LinkageType == DBI_Relation.LinkageTypes.None || temp.LinkageType == DBI_Relation.LinkageTypes.Unspecified || temp.LinkageType == DBI_Relation.LinkageTypes.Property)
							result.Add(temp);
					}
				}
				return result;
			}
			public override void MergeChangeBatch(UpdatePropagator.ChangeSet currentChangeBatch) {
				// Once everything is out of date a full refill will run anyway, so single changes
				// are ignored.
				if (Manager.allOutOfDate) {
					return;
				}

				foreach (UpdatePropagator.ChangeSet.TableChange tableChanges in currentChangeBatch) {
					Set<object> changeRows = new Set<object>(tableChanges.TableSchema.InternalIdColumn.EffectiveType);
					Set<object> deletedRows = new Set<object>(tableChanges.TableSchema.InternalIdColumn.EffectiveType);
					Set<object> addedRows = new Set<object>(tableChanges.TableSchema.InternalIdColumn.EffectiveType);
					foreach (var x in tableChanges.RowChangeTypes) {
						switch (x.Value) {
						case Session.RowChangeTypes.Deleted:
							deletedRows.Add(x.Key);
							break;
						case Session.RowChangeTypes.Added:
							addedRows.Add(x.Key);
							break;
						default:
							changeRows.Add(x.Key);
							break;
						}
					}
					if (changeRows.Count > 0) {
						MergeChangedRows(tableChanges.TableSchema, from x in changeRows select tableChanges.GetDataRowContents(x), changeRows, AllChangeableRows(tableChanges.TableSchema), null);
					}
					// allOutOfDate is checked again because handling the changed rows may have
					// escalated to a full refresh.
					if (!Manager.allOutOfDate && deletedRows.Count > 0)
						MergeDeletedRows(tableChanges.TableSchema, from x in deletedRows select tableChanges.GetDataRowContents(x), deletedRows);
					if (!Manager.allOutOfDate && addedRows.Count > 0)
						MergeAddedRows(tableChanges.TableSchema, from x in addedRows select tableChanges.GetDataRowContents(x), addedRows);
				}
				// Accepting changes after merging leaves no pending edits in the DataSet before
				// any refill.
				Manager.Data.AcceptChanges();
				Manager.Reupdate();
			} // MergeChangeBatch

			public override void UpdateDependentTable(DBI_Table schema, Set<object> affectedRowIds) {
				if (Manager.allOutOfDate)
					return;

				// Blanket out-of-date on tables which otherwise would not allow us to know about complex changes to their columns.
				if (Manager.TablesUsedByFilter.TryGetValue(schema, out var rootLinkages)) {
					// A single-column set holding just the table's Id column means the filter
					// touches only rows it can name by Id, so only those root rows are marked; any
					// other linkage can pull rows in or out of the result, so everything is marked
					// out of date.
					if (rootLinkages != null && rootLinkages.Count == 1 && rootLinkages.AnyElement == schema.InternalIdColumn) {
						Manager.SetSpecificOutOfDate(affectedRowIds);
					}
					else {
						Manager.InnerSetAllOutOfDate();
					}
				}
				if (Manager.allOutOfDate)
					return;
				foreach (var ei in Manager.ExpressionDictionary.Values) {
					if (ei.TablesUsed.TryGetValue(schema, out rootLinkages)) {
						if (rootLinkages != null && rootLinkages.Count == 1 && rootLinkages.AnyElement == schema.InternalIdColumn) {
							Manager.SetExpressionSpecificOutOfDate(ei, affectedRowIds);
						}
						else {
							Manager.SetExpressionSpecificOutOfDate(ei, null);
						}
					}
				}
				if (Manager.TableDictionary.ContainsKey(schema)) {
					if (schema == Manager.RootTableSchema)
						Manager.SetSpecificOutOfDate(affectedRowIds);
					// Child rows are marked when the table is not the root, or when the root table
					// is also reached through a link, since both copies need refreshing.
					if (schema != Manager.RootTableSchema || Manager.TableDictionary[schema].Count > 1)
						Manager.SetChildSpecificOutOfDate(schema.InternalIdColumn, affectedRowIds);
				}
				Manager.Reupdate();
			} // UpdateDependentTable

			public override SqlExpression WantCalculatedColumnUpdates(Dictionary<DBI_Column, Set<object>> columns) {
				if (Manager.allOutOfDate)
					// We are already entirely out of date; call our clients back with false to avoid a loop
					return SqlExpression.Constant(false);

				DBI_Table calculatedTable = columns.Keys.FirstOrDefault()?.Table;
				Set<DBI_Column> filterColumnsToInvestigate = Manager.ColumnsUsedByFilter.Clone();
				filterColumnsToInvestigate.IntersectWith(columns.Keys);
				if (filterColumnsToInvestigate.Count > 0) {
					if (calculatedTable == Manager.RootTableSchema) {
						foreach (DBI_Column c in filterColumnsToInvestigate)
							Manager.SetSpecificOutOfDate(columns[c]);
					}
					if (Manager.TablesUsedByFilter.TryGetValue(calculatedTable, out var rss)) {
						if (rss != null && rss.Count == 1 && rss.AnyElement == calculatedTable.InternalIdColumn) {
							foreach (DBI_Column c in filterColumnsToInvestigate)
								Manager.SetSpecificOutOfDate(columns[c]);
						}
						else {
							Manager.InnerSetAllOutOfDate();
						}
					}
					if (Manager.allOutOfDate)
						// We are already entirely out of date; call our clients back with false to avoid a loop
						return SqlExpression.Constant(false);
				}
				// Check out all our expressions; selectively update any which will not be completely out of date with this change.
				foreach (var ei in Manager.ExpressionDictionary.Values) {
					var columnsUsedByExpression = ei.ColumnsUsed.Clone();
					columnsUsedByExpression.IntersectWith(columns.Keys);
					if (columnsUsedByExpression.Count > 0) {
						if (calculatedTable == Manager.RootTableSchema) {
							foreach (DBI_Column c in columnsUsedByExpression)
								Manager.SetExpressionSpecificOutOfDate(ei, columns[c]);
						}
						if (ei.TablesUsed.TryGetValue(calculatedTable, out var rss)) {
							if (rss != null && rss.Count == 1 && rss.AnyElement == calculatedTable.InternalIdColumn) {
								foreach (DBI_Column c in columnsUsedByExpression)
									Manager.SetExpressionSpecificOutOfDate(ei, columns[c]);
							}
							else {
								Manager.SetExpressionSpecificOutOfDate(ei, null);
							}
						}
					}
				}
				// See if we can trivially rule out updates to our result set
				Set<DBI_Column> columnsNotHeld = null;
				bool unclearableOrOtherwiseQueryable = false;
				foreach (var kvp in columns) {
					// A change to a column that links a copy of this table to its parent is
					// recorded as a child refresh; if that falls back to marking everything out of
					// date, the batch stops here and reports false.
					if (Manager.TableDictionary.ContainsKey(calculatedTable) && Manager.TableDictionary[calculatedTable].Select(ti => ti.ReferencedColumn).Contains(kvp.Key)) {
						Manager.SetChildSpecificOutOfDate(kvp.Key, kvp.Value);
						if (!Manager.allOutOfDate)
							continue;
						// When SetChildSpecificOutOfDate falls back on InnerSetAllOutOfDate, it does not call Reupdate()
						Manager.Reupdate();
						return SqlExpression.Constant(false);
					}
					if (Manager.ColumnDictionary.ContainsKey(kvp.Key)) {
						if (kvp.Value == null)
							unclearableOrOtherwiseQueryable = true;
					}
					else {
						if (columnsNotHeld == null)
							columnsNotHeld = new Set<DBI_Column>();
						columnsNotHeld.Add(kvp.Key);
					}
				}
				// Drop the columns we do not hold
				if (columnsNotHeld != null)
					foreach (DBI_Column c in columnsNotHeld)
						columns.Remove(c);
				// When no changed column is held in the result, nothing needs recalculating and
				// false is returned.
				if (columns.Count == 0) {
					Manager.Reupdate();
					return SqlExpression.Constant(false);
				}
				else if (unclearableOrOtherwiseQueryable) {
					SqlExpression result = null;
					List<DBI_Column> columnsFullyProcessed = new List<DBI_Column>();

					foreach (var column in columns.Keys) {
						columnsFullyProcessed.Add(column);
						foreach (var rowInfo in Manager.ColumnDictionary[column].OfType<ColumnInfo>().Select(ci => ci.ContainingRow)) {
							result = SqlExpression.Or(result, rowInfo.ReferringColumnInfo == null ? Manager.filter : new SqlExpression(new DBI_Path(rowInfo.ReferencedColumn)).In(new SelectSpecification(Manager.RootTableSchema, new SqlExpression[] { new SqlExpression(rowInfo.ReferringColumnInfo.PathToColumn) }, Manager.filter, null)));
						}
					}
					// Setting each processed column to null hands the whole column back to the
					// caller, to be limited by the returned expression.
					foreach (DBI_Column c in columnsFullyProcessed)
						columns[c] = null;
					Manager.Reupdate();
					return result;
				}
				else {
					// Otherwise each requested id set is cut down to the ids actually held in the
					// cache, and true is returned so the caller recalculates just those.
					Dictionary<DBI_Column, Set<object>> resultIntersection = new Dictionary<DBI_Column, Set<object>>();
					foreach (var cvas in columns) {
						List<ColumnInfo> cis = Manager.ColumnDictionary[cvas.Key];
						// Collect the ids of the rows we hold, then restrict the requested set to them.
						Set<object> thoseRows = new Set<object>(cis[0].ContainingRow.IdColumnInfo.Schema.EffectiveType);
						foreach (ColumnInfo idColumn in cis.Select(ci => ci.ContainingRow.IdColumnInfo)) {
							var key = new object[1];
							SortingPositioner spositioner = idColumn.PositionerByThisColumn;
							// This walks the distinct values of the id column in sorted order. The
							// search starts at a null key, and each step asks for the first value
							// greater than the last one seen, so each id is read once, however
							// many rows share it.
							for (; ; ) {
								Position cp = spositioner.PositionOfFirstGreater(key);
								if ((object)cp == (object)spositioner.EndPosition)
									break;
								DataRow column = Manager.Table.Rows.Find(cp.Id);
								object value = idColumn[column];
								thoseRows.Add(value);
								key[0] = value;
							}
						}
						thoseRows.IntersectWith(cvas.Value);
						resultIntersection[cvas.Key] = thoseRows;
					}
					foreach (var x in resultIntersection)
						columns[x.Key] = x.Value;
					Manager.Reupdate();
					return SqlExpression.Constant(true);
				}
			}
			public override void UpdateDependentColumns(DBI_Table calculatedTable, Dictionary<DBI_Column, Set<object>> calculatedColumns, DataTable sourceTable) {
				if (Manager.allOutOfDate)
					return;

				Set<DBI_Column> changedColumns = new Set<DBI_Column>(calculatedColumns.Keys);
				Set<DBI_Column> availableColumns = changedColumns.Clone();
				availableColumns.Add(calculatedTable.InternalIdColumn);
				MergeChangedRows(calculatedTable, sourceTable.AsEnumerable(), from r in sourceTable.AsEnumerable() select (object)calculatedTable.InternalIdColumn[r], changedColumns, availableColumns);
				Manager.Data.AcceptChanges();
				Manager.Reupdate();
			} // UpdateDependentColumns

			private void MergeChangedRows(DBI_Table schema, IEnumerable<DataRow> changedRows, IEnumerable<object> changedRowIds, Set<DBI_Column> changedColumns, Set<DBI_Column> availableColumns) {
				// The filter reads one of the changed columns, so the changed rows may now fall
				// into or out of the result.
				if (Manager.ColumnsUsedByFilter.Intersects(changedColumns)) {
					if (schema == Manager.RootTableSchema)
						Manager.SetSpecificOutOfDate(changedRowIds);
					if (Manager.TablesUsedByFilter.TryGetValue(schema, out var rss)) {
						// If the whole table is used, or the linking columns are not all in
						// availableColumns, the affected root rows cannot be worked out from these
						// rows, so everything is refreshed.
						if (rss == null || (availableColumns != null && !rss.IsSubsetOf(availableColumns)))
							Manager.InnerSetAllOutOfDate();
						else
							Manager.SetSpecificOutOfDate(from row in changedRows from c in rss select c[row]);
					}
				}
				foreach (var ei in Manager.ExpressionDictionary.Values) {
					if (ei.ColumnsUsed.Intersects(changedColumns)) {
						if (schema == Manager.RootTableSchema)
							Manager.SetExpressionSpecificOutOfDate(ei, changedRowIds);
						if (ei.TablesUsed.TryGetValue(schema, out var rss)) {
							if (rss == null || (availableColumns != null && !rss.IsSubsetOf(availableColumns)))
								Manager.SetExpressionSpecificOutOfDate(ei, null);
							else
								Manager.SetExpressionSpecificOutOfDate(ei, from row in changedRows from c in rss select c[row]);
						}
					}
				}

				foreach (var row in changedRows)
					Manager.MergeSingleChangedRow(schema, row, changedColumns);
			} // MergeChangedRows

			/// <summary>
			/// Mark out of date whatever depends on the deleted rows, remove deleted root rows and clear the fields that followed deleted linked rows.
			/// </summary>
			/// <param name="schema"></param>
			/// <param name="deletedRows"></param>
			/// <param name="deletedRowIds"></param>
			private void MergeDeletedRows(DBI_Table schema, IEnumerable<DataRow> deletedRows, Set<object> deletedRowIds) {
				// Deleting a row the filter depends on can add rows to the result or remove them,
				// so this is handled before rows are removed. Once everything is out of date, the
				// steps below would do nothing and are skipped.
				if (Manager.TablesUsedByFilter.TryGetValue(schema, out var restrictedColumns)) {
					if (restrictedColumns == null)
						Manager.InnerSetAllOutOfDate();
					else
						Manager.SetSpecificOutOfDate(from row in deletedRows from c in restrictedColumns select c[row]);
					if (Manager.allOutOfDate)
						return;
				}
				foreach (var ei in Manager.ExpressionDictionary.Values) {
					if (ei.TablesUsed.TryGetValue(schema, out restrictedColumns)) {
						if (restrictedColumns == null)
							Manager.SetExpressionSpecificOutOfDate(ei, null);
						else
							Manager.SetExpressionSpecificOutOfDate(ei, from row in deletedRows from c in restrictedColumns select c[row]);
						if (Manager.allOutOfDate)
							return;
					}
				}
				if (schema == Manager.RootTableSchema) {
					foreach (var x in deletedRowIds) {
						DataRow row = Manager.Table.Rows.Find(x);
						row?.Delete();
					}
				}
				// Deleted ids are also cleared from every linked copy of the table, including when
				// the schema is the root reached again through a link.
				foreach (var x in deletedRowIds) {
					Manager.MergeSingleDeletedChildRow(schema, x);
				}
			} // MergeDeletedRows

			private void MergeAddedRows(DBI_Table schema, IEnumerable<DataRow> addedRows, IEnumerable<object> addedRowIds) {
				if (Manager.TablesUsedByFilter.TryGetValue(schema, out var restrictedColumns)) {
					if (restrictedColumns == null)
						Manager.InnerSetAllOutOfDate();
					else
						Manager.SetSpecificOutOfDate(from row in addedRows from c in restrictedColumns select c[row]);
					if (Manager.allOutOfDate)
						return;
				}
				foreach (var ei in Manager.ExpressionDictionary.Values) {
					if (ei.TablesUsed.TryGetValue(schema, out restrictedColumns)) {
						if (restrictedColumns == null)
							Manager.SetExpressionSpecificOutOfDate(ei, null);
						else
							Manager.SetExpressionSpecificOutOfDate(ei, from row in addedRows from c in restrictedColumns select c[row]);
						if (Manager.allOutOfDate)
							return;
					}
				}

				// Added root rows are not inserted here; they are marked so that Refill queries
				// them through the filter, which decides whether they belong.
				if (schema == Manager.RootTableSchema)
					Manager.SetSpecificOutOfDate(addedRowIds);
				if (Manager.allOutOfDate)
					return;
				foreach (var row in addedRows)
					Manager.MergeSingleAddedChildRow(schema, row);
			} // MergeAddedRows
		}; // class Subscriber

		class Generator : DBUpdatePropagator.Generator {
			readonly FlattenedNonSchemaPopulatingCursorManager Manager;
			public Generator(FlattenedNonSchemaPopulatingCursorManager manager, DBUpdatePropagator propagator)
				: base(manager.Data, propagator) {
				Manager = manager;
			}
			public void InformPropagatorAboutRowIds(IEnumerable<object> ids) {
				Fetched(Manager.RootTableSchema, ids);
			}
			public override void ChangeMergeComplete(UpdatePropagator.ChangeSet changeBatch) {
			}
		}; // class Generator
	}// class FlattenedNonSchemaPopulatingCursorManager
} // namespace
