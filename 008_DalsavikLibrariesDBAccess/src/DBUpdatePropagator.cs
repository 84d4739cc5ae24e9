using System.Collections.Generic;
using System.Data;
using System.Linq;

using Dalsavik.Libraries.Collections;
using Dalsavik.Libraries.DBILibrary;

namespace Dalsavik.Libraries.DBAccess {
	/// <summary>
	/// The UpdatePropagator of a DBClient, whose generators and subscribers are the DBDataSets (and cursor managers) using that DBClient.
	/// </summary>
	public class DBUpdatePropagator : UpdatePropagator {
		public DBUpdatePropagator(DBClient dbClient, DBI_Database schema)
			: base(dbClient, schema) {
			Client = dbClient;
		}
		private readonly DBClient Client;
		/// <summary>
		/// Reports what a data set learned from the database, or sent to it, so the other data sets can follow.
		/// </summary>
		public class Generator : UpdatePropagator.Generator {
			public Generator(DataSet dbDataSet, DBUpdatePropagator propagator)
				: base(dbDataSet, propagator) {
				Propagator = propagator;
			}
			private readonly DBUpdatePropagator Propagator;
			public override void ChangeMergeComplete(ChangeSet changeBatch) {
			}
			/// <summary>
			/// Rows fetched from the database that differ from what the data set held: other data sets may not have them, or have them with other values.
			/// </summary>
			internal void Fetched(DataRow[] rows) {
				foreach (var tableRows in rows.GroupBy(r => r.Table))
					ChangesToPerform.AddChange(((DBIDataTable)tableRows.Key).Schema, tableRows.ToList(), null, true);
				SchedulePropagate();
			}
			/// <summary>
			/// The rows of table with the given ids were fetched, in another form than the table's: the rows themselves are read again.
			/// </summary>
			protected void Fetched(DBI_Table table, IEnumerable<object> ids) {
				var idSet = new Set<object>(table.InternalIdColumn.EffectiveType);
				idSet.UnionWith(ids);
				if (idSet.Count != 0)
					Fetched(table.GetDataTable(Propagator.Client.Session.View(table, new SqlExpression(table.InternalId).In(SqlExpression.Constant(idSet)), null, null)).Rows.Cast<DataRow>().ToArray());
			}
			internal void FetchedWholeTable(DBIDataTable entireNewTable) {
				Fetched(entireNewTable.Rows.Cast<DataRow>().ToArray());
			}
			/// <summary>
			/// The changes (added, modified and deleted rows) were written to the database.
			/// </summary>
			internal void UpdatedToDB(DataSet changes) {
				foreach (DataTable t in changes.Tables)
					ChangesToPerform.AddChange(((DBIDataSet)dbDataSet).DBISchema.Tables[t.TableName], t);
				SchedulePropagate();
			}
		}
		/// <summary>
		/// Keeps the tables of a data set that mirror the database (see setSync) up to date with the changes other data sets report.
		/// </summary>
		public class Subscriber : UpdatePropagator.Subscriber {
			public Subscriber(DataSet dbDataSet, DBUpdatePropagator propagator)
				: base(dbDataSet, propagator) {
			}
			/// <summary>
			/// Raised for a table in the data set whose content may have changed in ways only a new fetch can tell.
			/// </summary>
			public event RefreshEventHandler RefreshView;
			/// <summary>
			/// If set, a change to a row is applied only when this returns true.
			/// </summary>
			public RowSynchronizationTester CanSynchronizeRow;
			private readonly HashSet<DBI_Table> SynchronizedTables = new HashSet<DBI_Table>();
			/// <summary>
			/// Mark whether the rows of table in the data set are a plain copy of the database (true), or are being edited (false).
			/// </summary>
			internal void setSync(DBI_Table table, bool synchronized) {
				if (synchronized)
					SynchronizedTables.Add(table);
				else
					SynchronizedTables.Remove(table);
			}
			public override void MergeChangeBatch(ChangeSet currentChangeBatch) {
				foreach (ChangeSet.TableChange tc in currentChangeBatch) {
					DataTable dt = dbDataSet.Tables[tc.TableSchema.Name];
					if (dt == null || !SynchronizedTables.Contains(tc.TableSchema))
						continue;
					foreach (var change in tc.RowChangeTypes) {
						DataRow mine = dt.Rows.Find(change.Key);
						// A row deleted from the database goes whatever the tester would say of it (its values can no longer be read).
						if (change.Value == Session.RowChangeTypes.Deleted) {
							if (mine != null && mine.RowState == DataRowState.Unchanged) {
								mine.Delete();
								mine.AcceptChanges();
							}
							continue;
						}
						DataRow source = tc.GetDataRowContents(change.Key);
						if (CanSynchronizeRow != null && !CanSynchronizeRow(tc.TableSchema, change.Key, change.Value, source))
							continue;
						if (mine == null) {
							mine = dt.NewRow();
							CopyValues(mine, source);
							dt.Rows.Add(mine);
							mine.AcceptChanges();
						}
						else if (mine.RowState == DataRowState.Unchanged) {
							// Rows being edited here keep their edits.
							mine.BeginEdit();
							CopyValues(mine, source);
							mine.EndEdit();
							mine.AcceptChanges();
						}
					}
				}
			}
			public override void UpdateDependentTable(DBI_Table view, Set<object> affectedRowIds) {
				if (dbDataSet.Tables[view.Name] != null)
					RefreshView?.Invoke(dbDataSet, new RefreshEventArgs(view));
			}
			public override void UpdateDependentColumns(DBI_Table calculatedTable, Dictionary<DBI_Column, Set<object>> calculatedColumns, DataTable sourceTable) {
				DataTable dt = dbDataSet.Tables[calculatedTable.Name];
				if (dt == null)
					return;
				foreach (DataRow source in sourceTable.Rows) {
					DataRow mine = dt.Rows.Find(calculatedTable.InternalIdColumn[source]);
					if (mine == null || mine.RowState != DataRowState.Unchanged)
						continue;
					foreach (DBI_Column c in calculatedColumns.Keys)
						SetValue(mine, dt.Columns[c.Name], source[c.Name]);
					mine.AcceptChanges();
				}
			}
			public override SqlExpression WantCalculatedColumnUpdates(Dictionary<DBI_Column, Set<object>> changedColumns) {
				foreach (DBI_Column c in changedColumns.Keys.ToList())
					if (dbDataSet.Tables[c.Table.Name] == null || !dbDataSet.Tables[c.Table.Name].Columns.Contains(c.Name))
						changedColumns.Remove(c);
				return changedColumns.Count == 0 ? null : SqlExpression.Constant(true);
			}
			private static void CopyValues(DataRow target, DataRow source) {
				foreach (DataColumn c in target.Table.Columns)
					if (source.Table.Columns.Contains(c.ColumnName))
						SetValue(target, c, source[c.ColumnName]);
			}
			private static void SetValue(DataRow target, DataColumn c, object value) {
				bool ro = c.ReadOnly;
				try {
					c.ReadOnly = false;
					target[c] = value;
				}
				finally {
					c.ReadOnly = ro;
				}
			}
		}
	}
}
