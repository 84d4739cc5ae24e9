using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using System.Data;

using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.OperationHandling;
using Dalsavik.Libraries.XAF.Database.Layout;
using Dalsavik.Libraries.Collections;

using DBI_Database = Dalsavik.Libraries.DBILibrary.DBI_Database;


namespace Dalsavik.Libraries.DBAccess {
	/// <summary>
	/// completely controls changes to the underlying database, but allows multiple DBDataSet instances to maintain themselves automatically.
	/// Propagates updates to actual data in the underlying database as well.
	/// </summary>
	public class UpdatePropagator {
		#region Support for Debug
		/// <summary>
		/// Category name under which propagator diagnostics are written; Generator builds its own
		/// category from this one.
		/// </summary>
		internal const string PropagatorDebugCategory = Application.DiagnosticsCategory + ".UpdatePropagator";
		/// <summary>
		/// Make sure the debug category is defined.
		/// </summary>
		static UpdatePropagator() {
			// Runs once per AppDomain, before the first use of the type, so the category exists
			// before anything is written to it.
			Application.Instance.DebugProvider.DefineOutputCategory(PropagatorDebugCategory, true);
		}
		#endregion
		private readonly DBClient dbClient;
		internal OperationControl operationControl = new OperationControl();
		/// <summary>
		/// Provide for access by our DataSet users for access to the schema (needed in many cases)
		/// </summary>
		protected readonly DBI_Database Schema;
		/// <summary>
		/// Used by the framework to enumerate the subscibers. We expose this through a synthesized IEnumerable
		/// to avoid having the member variable type impacting the signature. Upon enumeration, any "dead" subscribers
		/// are automatically skipped.
		/// </summary>
		private readonly List<WeakReference> Subscribers= new List<WeakReference>();
		/// <summary>
		/// Provides support for an enumerator to proxy for the weakly-referenced private list (skip dead entries and return actual subscribers)
		/// </summary>
		private class EnabledSubscribersClass : IEnumerable<Subscriber> {
			/// <summary>
			/// Wraps the live list rather than a copy, so subscribers added or removed after this
			/// object is built are still seen.
			/// </summary>
			public EnabledSubscribersClass(List<WeakReference> subscribers) {
				_subscribers=subscribers;
			}
			private class EnumeratorClass : IEnumerator<Subscriber> {
				public EnumeratorClass(List<WeakReference> subscribers) {
					_subscribers=subscribers;
					// Enumeration runs from the end of the list towards index 0; MoveNext
					// pre-decrements, so this starts one past the last slot.
					_index=subscribers.Count;
					currentCacheManager=null;
				}
				public Subscriber Current {
					get {
						return currentCacheManager;
					}
				}
				public void Dispose() {
					currentCacheManager=null;
				}
				object IEnumerator.Current {
					get { return currentCacheManager; }
				}
				public bool MoveNext() {
					// Null slots and references whose target has been collected are skipped. The
					// target is held in a field, which keeps it alive until the caller moves on.
					while (--_index>=0) {
						if (_subscribers[_index]!=null) {
							currentCacheManager=(Subscriber)_subscribers[_index].Target;
							if (currentCacheManager!=null)
								return true;
						}
					}
					return false;
				}
				/// <summary>
				/// Restores the starting state of the constructor, so the next MoveNext again
				/// begins with the last slot.
				/// </summary>
				public void Reset() {
					_index=_subscribers.Count;
				}
				private int _index;
				private readonly List<WeakReference> _subscribers;
				private Subscriber currentCacheManager;
			}
			public IEnumerator<Subscriber> GetEnumerator() {
				return new EnumeratorClass(_subscribers);
			}
			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
				return new EnumeratorClass(_subscribers);
			}
			private List<WeakReference> _subscribers;
		}
		/// <summary>
		/// Built once in the constructor over the live list. Every enumeration yields only
		/// subscribers that are still registered and alive, in reverse order of slot.
		/// </summary>
		public readonly IEnumerable<Subscriber> EnabledSubscribers;

		/// <summary>
		/// Given the schema for a table (from which one may obtain the ID column for a table),
		/// the row ID and change type made to the row (see Session.RowChangeTypes
		/// e.g. Row inserted, updated, deleted etc, and the data row
		/// for the affected row. Returns TRUE if the change should be applied, false otherwise.
		/// </summary>
		public delegate bool RowSynchronizationTester(DBI_Table tableSchema, object rowId, Session.RowChangeTypes changeType, System.Data.DataRow row);
		/// <summary>
		/// Given the schema for a table (from which one may obtain the ID column for a table),
		/// return TRUE if the entire table should be refreshed to the DataSet even if no rows have changed.
		/// </summary>
		public delegate bool TableSynchronizationTester(DBI_Table table);

		#region Generator

		/// <summary>
		/// Provided by the application PER CHANGE "SESSION" for which a Subscriber accumulate pending/deferred changes for
		/// propagation when complete.
		/// </summary>
		[System.Diagnostics.DebuggerDisplay("{DebugName}")]
		public abstract class Generator {
			#region Support for Debug
			internal const string ChangeGeneratorDebugCategory = UpdatePropagator.PropagatorDebugCategory+"/change generator";
			/// <summary>
			/// Make sure the debug category is defined.
			/// </summary>
			static Generator() {
				Application.Instance.DebugProvider.DefineOutputCategory(ChangeGeneratorDebugCategory, true);
			}
			#endregion
			/// <summary>
			/// Use of this provides for an easy way to turn off propagation temporarily.
			/// While disabled, accumulated changes are held back rather than propagated.
			/// </summary>
			internal bool Enabled;
			/// <summary>
			/// This object serves to defer the propagation of changes to the rest of those sharing the same record trove so that temporary
			/// exceptions or progress/user-feedback bars can avoid impacting the propagation until the operation is complete.
			/// </summary>
			protected readonly OperationControl operationControl = new OperationControl();
			/// <summary>
			/// If a hander is scheduled, it expects this to exist. Create it on demand.
			/// </summary>
			private ChangeSet changesToPerform;
			internal readonly DataSet dbDataSet;
			protected readonly UpdatePropagator cx;
			/// <summary>
			/// The pending change set, created on demand.
			/// </summary>
			protected ChangeSet ChangesToPerform {
				get {
					if (changesToPerform==null)
						changesToPerform=new ChangeSet(new DBIDataSet(cx.Schema, cx.dbClient.Session.Server));
					return changesToPerform;
				}
			}
			public abstract void ChangeMergeComplete(ChangeSet changeBatch);

			public string DebugName { get { return dbDataSet.DataSetName; } }
			public Generator(DataSet dbDataSet, UpdatePropagator propagator) {
				this.dbDataSet = dbDataSet;
				this.cx=propagator;
				Enabled=false;
			}
			/// <summary>
			/// Starts an operation during which propagation of the accumulated changes is deferred.
			/// </summary>
			internal OperationControl.Operation UpdatePropagationDeferral() {
				return operationControl.NewControlledOperation();
			}
			/// <summary>
			/// Schedules the accumulated changes to be propagated once no deferring operation remains open.
			/// </summary>
			protected void SchedulePropagate() {
				// Runs just before the deferral operation closes. If no deferring operation is
				// open, this depends on how OperationControl handles the handler.
				operationControl.DeferHandler(DeferHandling.Multiple, new DeferredHandler(doSynchronizeRelated));
			}
			private void doSynchronizeRelated() {
				// With nothing recorded there is nothing to send. While disabled, the pending set
				// is kept, not thrown away, and goes out on a later call once Enabled is true.
				if (!Enabled || changesToPerform==null)
					return;
				// Get all 'records' to be merged into a single data table so that updates can be calculated and passed
				// to all subscribers in a single pass.
				ChangeSet changeBatch = changesToPerform;
				// Must be cleared before PropagateChanges runs. Work done during propagation can
				// record new changes, and those have to start a new ChangeSet rather than join the
				// batch already on its way.
				changesToPerform=null; // Since the call to PropagateChanges may generate a new batch.
				cx.PropagateChanges(this, changeBatch);
			}
		}
		#endregion Generator
		#region Subscriber
		[System.Diagnostics.DebuggerDisplay("{DebugName}")]
		public abstract class Subscriber {
			internal readonly DataSet dbDataSet;
			protected readonly UpdatePropagator cy;
			public string DebugName { get { return dbDataSet.DataSetName; } }
			protected Subscriber(DataSet dbDataSet, UpdatePropagator propagator) {
				this.dbDataSet = dbDataSet;
				this.cy= propagator;
				cy.AddSubscriber(this);
			}
			/// <summary>
			/// Frees the subscriber's slot so later broadcasts skip it without waiting for garbage
			/// collection.
			/// </summary>
			internal void Cleanup() {
				cy.RemoveSubscriber(this);
			}
			public abstract void MergeChangeBatch(ChangeSet currentChangeBatch);

			/// <summary>
			/// Updates the table with any rows that are identified as affected by a changed row in any other dependent table.
			/// </summary>
			public abstract void UpdateDependentTable(DBI_Table view, Set<object> affectedRowIds);

			/// <summary>
			/// Updates the table with any rows that were the result of recalculation of a calculated column.
			/// </summary>
			public abstract void UpdateDependentColumns(DBI_Table calculatedTable, Dictionary<DBI_Column, Set<object>> calculatedColumns, DataTable sourceTable);

			/// <summary>
			/// Called while the propagator's knowledge of the present batch of accumulated updates is
			/// current, to collect the calculated columns affected by the update being processed.
			/// Returns the expression that will be included in a test to say what calculated columns dependent on these changes
			/// should be refreshed.
			/// </summary>
			public abstract SqlExpression WantCalculatedColumnUpdates(Dictionary<DBI_Column, Set<object>> changedColumns);
		}
		#endregion Subscriber
		/// <summary>
		/// Prefers the Original version, so a row whose key was edited is still filed under the key
		/// it had before. Deleted rows have only an Original version, and new rows have only
		/// Proposed or Current. Only the first primary-key column is used, so the table must have a
		/// single-column key.
		/// </summary>
		protected static object GetRawRowID(DBI_Table dbit, System.Data.DataRow row) {
			var id = row.Table.PrimaryKey[0];
			if (row.HasVersion(DataRowVersion.Original))
				return row[id, DataRowVersion.Original];
			else if (row.HasVersion(DataRowVersion.Proposed))
				return row[id, DataRowVersion.Proposed];
			else if (row.HasVersion(DataRowVersion.Current))
				return row[id, DataRowVersion.Current];
			else
				return null;
		}
		#region RefreshEvent
		public class RefreshEventArgs : EventArgs {
			DBI_Table table;
			public DBI_Table Table {
				get {
					return table;
				}
			}
			public RefreshEventArgs(DBI_Table table) {
				this.table=table;
			}
		}
		public delegate void RefreshEventHandler(object sender, RefreshEventArgs e);
		#endregion
		#region ChangeSet
		/// <summary>
		/// This object accumulates information about the types of changes made to rows in a Session.
		/// Within a changed table, each row is listed along with an enum that says how it was changed. If we know the row exists,
		/// we may still note it as Changed if any of its columns/cells were changed even if they were set back to their original
		/// values (or to the same value).
		/// New rows and deleted rows are only indicated if we know exactly what is was before/after.
		/// </summary>
		public class ChangeSet : IEnumerable<ChangeSet.TableChange> {
			/// <summary>
			/// Holds per-row change types for one table, plus running counts so callers can tell
			/// which kinds of change exist without scanning all rows.
			/// </summary>
			public class TableChange {
				public readonly DBI_Table TableSchema;
				readonly ChangeSet Owner;
				/// <summary>
				/// The change type of each changed row, keyed by row ID and compared using the ID column's type.
				/// </summary>
				public readonly Dictionary<object, Session.RowChangeTypes> RowChangeTypes;
				/// <summary>
				/// Additional information used to compute the dependents. These counts are a speed optimization that permit us to avoid a count
				/// loop over the RowChangeTypes to decide what tables might be dependent upon us.
				/// </summary>
				public int NAddedOrDeleted {
					get;
					private set;
				}
				public int NChanged {
					get;
					private set;
				}
				private DBIDataTable pTable;
				private DBIDataTable Table {
					get {
						if (pTable == null)
							pTable=TableSchema.GetDataTable(Owner.ChangedRows);
						return pTable;
					}
				}
				public TableChange(DBI_Table table, ChangeSet owner) {
					TableSchema=table;
					Owner=owner;
					// The dictionary compares keys using the id column's effective type, so ids of
					// equal value but different boxed types are treated as the same row.
					RowChangeTypes=new Dictionary<object, Session.RowChangeTypes>(table.Id.EffectiveType);
					NAddedOrDeleted=0;
					NChanged=0;
				}
				public DataRow GetDataRowContents(object id) {
					// Rows.Find does not return rows in the Deleted state, so deleted rows are
					// found with a linear scan on their Original key.
					var dr=Table.Rows.Find(id);
					if (dr != null)
						return dr;
					else {
						var pk=Table.PrimaryKey[0];
						foreach (DataRow r in Table.Rows)
							if (r.RowState == DataRowState.Deleted && Equals(id, r[pk, DataRowVersion.Original]))
								return r;
					}
					return null;
				}
				/// <summary>
				/// Merges a new change type into the one already recorded. The invariant is that
				/// NAddedOrDeleted counts Added and Deleted entries, NChanged counts Changed
				/// entries, and all other entries are AddedOrChanged. Example: Added, Changed and
				/// AddedOrChanged entries give counts 1 and 1 against a Count of 3.
				/// </summary>
				public void SetRowChangeType(object id, Session.RowChangeTypes changeType) {
					Session.RowChangeTypes already;
					if (!RowChangeTypes.TryGetValue(id, out already)) {
						RowChangeTypes.Add(id, changeType);
						switch (changeType) {
							case Session.RowChangeTypes.Added:
							case Session.RowChangeTypes.Deleted:
								++NAddedOrDeleted;
								break;
							case Session.RowChangeTypes.Changed:
								++NChanged;
								break;
						}
					}
					else if (changeType != already) {
						switch (already) {
							case Session.RowChangeTypes.Added:
								if (changeType == Session.RowChangeTypes.Deleted) {
									// Added then Deleted cancels out: the row was never in the old
									// version and is gone from the new one, so the entry is
									// removed completely.
									RowChangeTypes.Remove(id);
									--NAddedOrDeleted;
								}
								else if (changeType==Session.RowChangeTypes.Changed)
									; // DO NOT chang from Added to Changed since it changes meaning from (exists in newversion but not in old)
								else {
									// This branch is reached when an Added row is reported again
									// as AddedOrChanged, so the row leaves the Added/Deleted
									// count.
									--NAddedOrDeleted; // It's being added
									RowChangeTypes[id]=Session.RowChangeTypes.AddedOrChanged;
								}
								break;
							case Session.RowChangeTypes.Deleted:
								// Deleted then Added becomes AddedOrChanged. Deleted followed by
								// Changed leaves the entry as Deleted.
								if (changeType == Session.RowChangeTypes.Added) {
									--NAddedOrDeleted;
									RowChangeTypes[id]=Session.RowChangeTypes.AddedOrChanged;
								}
								break;
							case Session.RowChangeTypes.Changed:
								// The row always stops being counted as Changed: it turns into
								// Deleted, or into AddedOrChanged for either Added or
								// AddedOrChanged.
								--NChanged;
								if (changeType == Session.RowChangeTypes.Deleted) {
									RowChangeTypes[id]=Session.RowChangeTypes.Deleted;
									++NAddedOrDeleted;
								}
								else
									RowChangeTypes[id]=Session.RowChangeTypes.AddedOrChanged;
								break;
							case Session.RowChangeTypes.AddedOrChanged:
								// Only a later Deletion overrides AddedOrChanged. Every other type
								// leaves the entry as it is.
								if (changeType == Session.RowChangeTypes.Deleted) {
									RowChangeTypes[id]=Session.RowChangeTypes.Deleted;
									++NAddedOrDeleted;
								}
								break;
						}
					}
				}
			}
			/// <summary>
			/// Contains the .DataTable for each table that was changed. That DataTable contains only the rows in
			/// RowChangeTypes in our owner TableChange instance.
			/// </summary>
			private readonly DBIDataSet ChangedRows;

			/// <summary>
			/// Called by the client of AddChange/AddDeletions to ensure there is a TableChange instance for the given table.
			/// </summary>
			private TableChange GetTableChange(DBI_Table tableSchema) {
				TableChange tc;
				if (!Changes.TryGetValue(tableSchema, out tc)) {
					tc = new TableChange(tableSchema, this);
					Changes.Add(tableSchema, tc);
				}
				return tc;
			}
			private readonly Dictionary<DBI_Table, TableChange> Changes = new Dictionary<DBI_Table, TableChange>();

			/// <summary>
			/// Constraints are turned off because the container receives partial sets of rows from
			/// different tables. Related rows may not be present, and rows may be merged more than
			/// once.
			/// </summary>
			public ChangeSet(DBIDataSet container) {
				ChangedRows = container;
				ChangedRows.EnforceConstraints = false;
			}
			/// <summary>
			/// Merges the given changes in.
			/// </summary>
			public void AddChange(DBI_Table table, System.Data.DataTable changes) {
				TableChange tc = GetTableChange(table);
				// Unchanged and Detached rows are ignored. The merge below still copies every row
				// of changes into ChangedRows.
				foreach (System.Data.DataRow r in changes.Rows) {
					Session.RowChangeTypes t;
					switch (r.RowState) {
						case DataRowState.Added:
							t = Session.RowChangeTypes.Added;
							break;
						case DataRowState.Deleted:
							t = Session.RowChangeTypes.Deleted;
							break;
						case DataRowState.Modified:
							t = Session.RowChangeTypes.Changed;
							break;
						default:
							continue;
					}
					tc.SetRowChangeType(GetRawRowID(table, r), t);
				}
				// Rows are recorded first using their original-key ids, then merged with existing
				// values preserved and the schema added along with keys when the table is missing.
				ChangedRows.Merge(changes, true, MissingSchemaAction.AddWithKey);
			}
			/// <summary>
			/// For the specified table, the changed rows are given as "added" and "changed" lists.
			/// This method merges them into the accumulated knowledge.
			/// </summary>
			/// <param name="added">Null OR rows that both exist in the "new version" of the table but do not exist in the "old version" of the table</param>
			/// <param name="addedCouldBeChanged">If true, the added rows are recorded as added or changed</param>
			public void AddChange(DBI_Table table, List<System.Data.DataRow> added, List<System.Data.DataRow> changed, bool addedCouldBeChanged) {
				TableChange tc=GetTableChange(table);
				if (added != null) {
					foreach (DataRow r in added)
						tc.SetRowChangeType(GetRawRowID(table, r), addedCouldBeChanged ? Session.RowChangeTypes.AddedOrChanged : Session.RowChangeTypes.Added);
					ChangedRows.Merge(added.ToArray(), true, MissingSchemaAction.AddWithKey);
				}
				if (changed != null) {
					foreach (DataRow r in changed)
						tc.SetRowChangeType(GetRawRowID(table, r), Session.RowChangeTypes.Changed);
					ChangedRows.Merge(changed.ToArray(), true, MissingSchemaAction.AddWithKey);
				}
			}
			/// <summary>
			/// "invent" rows in a dataset under construction to represent 
			/// the result of "deleting" the rows with the given IDs.
			/// </summary>
			/// <param name="table"></param>
			/// <param name="idsOfDeleted"></param>
			public void AddDeletions(DBI_Table table, List<object> idsOfDeleted) {
				TableChange tc = GetTableChange(table);
				table.EnsureDataTableExists(ChangedRows);
				var dt = ChangedRows.Tables[table.Name];
				// The key column has to be writable, because the invented rows below get their id
				// assigned after they are added.
				dt.PrimaryKey[0].ReadOnly=false;
				for (int i = idsOfDeleted.Count; --i >= 0; ) {
					object id = idsOfDeleted[i];
					tc.SetRowChangeType(id, Session.RowChangeTypes.Deleted);
					DataRow r = dt.Rows.Find(id);
					// A row with only its id is invented when none exists. AcceptChanges makes it
					// Unchanged, so that Delete marks it Deleted and keeps it. Deleting a row that
					// is still Added would remove it from the table, and GetDataRowContents could
					// then no longer find it.
					if (r==null) {
						r=dt.NewRow();
						dt.Rows.Add(r);
						r[dt.PrimaryKey[0]] = id;
						r.AcceptChanges();
					}
					r.Delete();
				}
			}
			#region IEnumerable<TableChange> Members

			public IEnumerator<TableChange> GetEnumerator() {
				return Changes.Values.GetEnumerator();
			}

			#endregion

			#region IEnumerable Members

			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
				return Changes.Values.GetEnumerator();
			}

			#endregion
		}
		#endregion ChangeSet


		/// <summary>
		/// This member is a list of generators in the order added. We store the generator and associated change with
		/// the deferral
		/// </summary>
		List<Generator> deferredGenerators=new List<Generator>();
		/// <summary>
		/// This is the list of changes to match up with deferredGenerators.
		/// </summary>
		List<ChangeSet> deferredChangeSets=new List<ChangeSet>();
		/// <summary>
		/// The callback that posts the change. Obtains the list of pending changes from lists, swaps them for "empty" lists of pending changes
		/// and then does the actual synchronization.
		/// </summary>
		private void PropagateChanges(Generator origin, ChangeSet currentChangeBatch) {
			// These two lists are kept index-aligned: entry i of deferredChangeSets is the batch
			// from generator i. Batches are processed in the order they arrived.
			deferredGenerators.Add(origin);
			deferredChangeSets.Add(currentChangeBatch);
			operationControl.DeferHandler(DeferHandling.Multiple, new DeferredHandler(() => {
				// The lists are swapped out before processing. Propagation can queue further
				// batches, and those go into the new lists for a later handler instead of changing
				// the lists being iterated here.
				List<Generator> curGenerators = deferredGenerators;
				List<ChangeSet> curChangeSets = deferredChangeSets;
				deferredGenerators=new List<Generator>();
				deferredChangeSets=new List<ChangeSet>();
				// any Op create by an operation in doPropagateChanges will result in operationControl Op's that are examined
				// by the triggered PropagateChanges calls.
				using (operationControl.NewControlledOperation()) {
					for (int i=0; i<curGenerators.Count; ++i)
						doPropagateChanges(curGenerators[i], curChangeSets[i]);
				}
			}));

		}
		/// <summary>
		/// Used to merge sets by UPDATING existing sets but only if they existed. A null set of row IDs means all rows are affected.
		/// Returns false if the given set of row IDs is empty.
		/// </summary>
		private static bool AccumulateAffectedObjects<OT>(Dictionary<OT, Set<object>> affectedObjects, OT affectedObject, Set<object> affectedRowIds) {
			if (affectedRowIds==null)
				affectedObjects[affectedObject] = null;
			else {
				if (affectedRowIds.Count==0)
					return false;
				Set<object> exist;
				if (!affectedObjects.TryGetValue(affectedObject, out exist))
					affectedObjects[affectedObject]=affectedRowIds;
				else if (exist!=null)
					exist.UnionWith(affectedRowIds);
			}
			return true;
		}

		/// <summary>
		/// For each table, the objects that depend on the table or on any of its columns.
		/// </summary>
		Dictionary<DBI_Table, DBI_DependencyCollection> ObjectsDependentOnTableOrItsColumns = new Dictionary<DBI_Table, DBI_DependencyCollection>();
		/// <summary>
		/// For each table, the objects that depend on its ordinary stored columns.
		/// </summary>
		Dictionary<DBI_Table, DBI_DependencyCollection> ObjectsDependentOnTablesColumns = new Dictionary<DBI_Table, DBI_DependencyCollection>();

		public UpdatePropagator(DBClient dbClient, DBI_Database schema) {
			this.dbClient=dbClient;
			Schema=schema;
			EnabledSubscribers=new EnabledSubscribersClass(Subscribers);
			// For each table, two collections are built in advance: dependents reached through
			// qualifying columns, and a separate copy that also adds the table's own transitive
			// dependents. The first collection is not affected when the copy is extended.
			foreach (DBI_Table t in Schema.Tables) {
				DBI_DependencyCollection affectingColumnChangesInTable = new DBI_DependencyCollection();
				foreach (DBI_Column c in t.Columns) {
					// The internal id column and derived linkage columns add no dependents here.
					if (c != t.InternalIdColumn) {
						switch (c.LinkageType) {
							case DBI_Relation.LinkageTypes.Derived:
								break;
							default:
								if (c.Value == null)
									affectingColumnChangesInTable.UnionWith(c.DependencyObjectImplementation.TransitiveDependents);
								break;
						}
					}
				}
				ObjectsDependentOnTablesColumns.Add(t, affectingColumnChangesInTable);
				affectingColumnChangesInTable = new DBI_DependencyCollection(affectingColumnChangesInTable);
				affectingColumnChangesInTable.UnionWith(t.DependencyObjectImplementation.TransitiveDependents);
				ObjectsDependentOnTableOrItsColumns.Add(t, affectingColumnChangesInTable);
			}
		}
		/// <summary>
		/// Add a Subscriber to the list of subscribers broadcast to on every change, reusing a slot of a dead subscriber if there is one.
		/// </summary>
		internal void AddSubscriber(Subscriber subscriber) {
			System.WeakReference newRef= new WeakReference(subscriber);
			int i = Subscribers.Count;
			// Searches from the end for a null or dead slot to reuse, so the list only grows when
			// no slot is free.
			while(--i >= 0) {
				if (Subscribers[i] == null || Subscribers[i].Target == null) {
					Subscribers[i] = newRef;
					return;
				}
			}
			Subscribers.Add(newRef);
		}
		/// <summary>
		/// Remove a Subscriber from the list of subscribers broadcast to on every change.
		/// </summary>
		internal void RemoveSubscriber(Subscriber subscriber) {
			int i = Subscribers.Count;
			while (--i >= 0) {
				if (Subscribers[i] != null && Subscribers[i].Target==subscriber) {
					// The slot is set to null rather than removed, so an enumeration that is
					// running keeps valid indexes.
					Subscribers[i]=null;
					return;
				}
			}
		}
		/// <summary>
		/// Passes the change batch to all other subscribers, then determines the dependent tables and calculated columns
		/// affected by the changes and has the subscribers refresh them.
		/// </summary>
		private void doPropagateChanges(UpdatePropagator.Generator origin, ChangeSet currentChangeBatch) {
			// The originator is excluded only from the raw merge, since its data set already holds
			// these rows. It still gets the dependent-table and calculated-column refreshes below.
			foreach (Subscriber s in EnabledSubscribers)
				if (s.dbDataSet != origin.dbDataSet) // we don't want to do this to the originator.
					s.MergeChangeBatch(currentChangeBatch);
			// propagate changes to dependent VIEWS.
			// As we step through tables, use existing info if present about other affected tables or add affected tables
			var affectedTableDependents=new Dictionary<DBI_Table, Set<object>>();
			var affectedColumnDependents = new Dictionary<DBI_Table, Dictionary<DBI_Column, Set<object>>>();
			foreach (ChangeSet.TableChange info in currentChangeBatch) {
				DBI_Table dbit = info.TableSchema;
				// A table can go through up to three passes, one for each kind of change it
				// contains. Deleted rows are handled in the Added pass. The third pass runs only
				// when AddedOrChanged entries exist, which the count gap reveals.
				if (info.NAddedOrDeleted != 0)
					CalculateAffectedDependents(info, dbit.DependencyObjectImplementation.TransitiveDependents, Session.RowChangeTypes.Added, affectedTableDependents, affectedColumnDependents);
				if (info.NChanged != 0)
					CalculateAffectedDependents(info, dbit.DependencyObjectImplementation.TransitiveDependents, Session.RowChangeTypes.Changed, affectedTableDependents, affectedColumnDependents);
				if (info.NAddedOrDeleted + info.NChanged != info.RowChangeTypes.Count)
					CalculateAffectedDependents(info, dbit.DependencyObjectImplementation.TransitiveDependents, Session.RowChangeTypes.AddedOrChanged, affectedTableDependents, affectedColumnDependents);
				// Variable-table keys are variable names and are cast to string. Every table or
				// column that depends on a changed variable is marked as fully affected (null
				// set).
				if (dbit == dbit.Database.VariablesTable) {
					// Changes to a variable affect everything that depends on that particular variable.
					foreach (var rti in info.RowChangeTypes) {
						if (rti.Value == Session.RowChangeTypes.Changed || rti.Value == Session.RowChangeTypes.AddedOrChanged) {
							var varKey = (string)rti.Key;
							var v = dbit.Database.Variables[varKey];
							foreach (var od in v.DependencyObjectImplementation.TransitiveDependents.Objects) {
								var dt = od as DBI_Table;
								if (dt != null)
									affectedTableDependents[dt] = null;
								else {
									var dc = od as DBI_Column;
									if (dc != null) {
										Dictionary<DBI_Column, Set<object>> dco;
										if (!affectedColumnDependents.TryGetValue(dc.Table, out dco))
											affectedColumnDependents.Add(dc.Table, dco=new Dictionary<DBI_Column, Set<object>>());
										dco[dc]=null;
									}
								}

							}
						}
					}
				}
			}


			// Now that we know what all the actually dependent tables and the rows affected in each of those tables,
			// pass the information to each subscriber.
			foreach (Subscriber s in EnabledSubscribers)
				foreach (var vr in affectedTableDependents)
					s.UpdateDependentTable(vr.Key, vr.Value);

			// For each table with affected calculated columns, ask each subscriber which columns it wants refreshed and
			// fetch the new values for all of those subscribers in a single query.

			var dbDataLoad=new DBDataSet(Schema, dbClient.Session.Server);
			dbDataLoad.EnforceConstraints = false;
			foreach (DBI_Table t in affectedColumnDependents.Keys) {
				SqlExpression whereToRefetchCalculatedColumns = null;
				Dictionary<DBI_Column, Set<object>> colsToCalc = affectedColumnDependents[t];
				var colsToCalcForSubscribers = new Dictionary<DBI_Column, Set<object>>();
				var subscribers = new List<Subscriber>();
				foreach (Subscriber s in EnabledSubscribers) {
					// Each subscriber gets its own copy, because WantCalculatedColumnUpdates may
					// narrow it. The per-table map has to stay intact for the next subscriber.
					var changedColumns =new Dictionary<DBI_Column, Set<object>>(colsToCalc);
					SqlExpression refreshColumnsTest = s.WantCalculatedColumnUpdates(changedColumns);
					// A subscriber is skipped if its test is null or always false, or if no
					// columns are left after narrowing.
					if (refreshColumnsTest != null && !refreshColumnsTest.IsConstant(false) && changedColumns.Count != 0) {
						bool anyForSubscriber = false;
						foreach (var changedElement in changedColumns) {
							if (AccumulateAffectedObjects(colsToCalcForSubscribers, changedElement.Key, changedElement.Value))
								anyForSubscriber = true;
						}
						if (anyForSubscriber) {
							subscribers.Add(s);
							// The subscribers' conditions are OR-ed together, so one query fetches
							// the rows that all of them want.
							whereToRefetchCalculatedColumns=SqlExpression.Or(whereToRefetchCalculatedColumns, refreshColumnsTest);
						}
					}
				}
				if (subscribers.Count != 0) {
					dbDataLoad.EnsureDataTableExists(t);
					// The table is cleared first, so rows loaded for an earlier table or pass do
					// not mix into this refetch.
					DBClient.Clear(dbDataLoad, t);
					// Determine what id rows to use. If all calculations require all
					// rows, we avoid asking for a restricted row count OR collecting the IDs into a lict:
					Set<object> whatRows = new Set<object>(t.InternalIdColumn.EffectiveType);
					// Reminder - the columns themselves will have the values to match against.
					// Also included the list of column paths to actually pass to (re)calc.
					var columnPaths = new SqlExpression[1+colsToCalcForSubscribers.Count];
					int i=1;
					columnPaths[0]=new SqlExpression(t.InternalId);
					foreach (var cc in colsToCalcForSubscribers) {
						columnPaths[i++]=new SqlExpression(new DBI_Path(cc.Key));

						// If any column needs all rows, whatRows becomes null and no id
						// restriction is added. Otherwise the restriction is the union of all
						// requested ids.
						if (whatRows!=null) {
							if (cc.Value==null)
								whatRows=null;
							else
								whatRows.UnionWith(cc.Value);
						}
					}
					if (whatRows != null)
						whereToRefetchCalculatedColumns=SqlExpression.And(whereToRefetchCalculatedColumns, new SqlExpression(t.InternalId).In(SqlExpression.Constant(whatRows)));
					dbClient.ViewAdditionalRows(dbDataLoad, t, whereToRefetchCalculatedColumns, columnPaths, null);
					System.Data.DataTable dt=t.GetDataTable(dbDataLoad);
					foreach (Subscriber s in subscribers)
						s.UpdateDependentColumns(t, colsToCalcForSubscribers, dt);
				}
			}
			// The originator is told only after every subscriber has merged the batch and
			// refreshed its dependents.
			origin.ChangeMergeComplete(currentChangeBatch);
		}
		/// <summary>
		/// Adds to the two maps the rows of each dependent table or column affected by rows of
		/// change type rct in info. A null set means every row of that dependent.
		/// </summary>
		private static void CalculateAffectedDependents(ChangeSet.TableChange info, DBI_DependencyCollection affectedDependents, Session.RowChangeTypes rct, Dictionary<DBI_Table, Set<object>> affectedTableDependents, Dictionary<DBI_Table, Dictionary<DBI_Column, Set<object>>> affectedColumnDependents) {
			foreach (KeyValuePair<IDBI_DependencyObject, DBI_DependencyCondition> adk in affectedDependents) {
				var dt = adk.Key as DBI_Table;  // we want NULL if adk.Key was a column not a table
				var dc = adk.Key as DBI_Column; // we want NULL if adk.Key was a table not a column
				if (dt != null || dc != null) {
					// A null set means no subset of the rows in the dependent could be identified as "the affected rows"
					// so everything in it is considered affected.
					Set<object> adkValues = null;
					if (adk.Value != null) {
						DBI_PathToRow tableColumn=adk.Value.PathToAffectedRow;
						// A path of length zero means the dependent is keyed by the changed rows'
						// own ids.
						if (tableColumn.Length==0) {
							// The affected rows are the changed rows themselves.
							adkValues = new Set<object>(tableColumn.Table.InternalIdColumn.EffectiveType);
							adkValues.UnionWith(info.RowChangeTypes.Where(kvp2 => kvp2.Value == rct || rct == Session.RowChangeTypes.Added && kvp2.Value == Session.RowChangeTypes.Deleted).Select(kvp2 => kvp2.Key));
						}
						else if (tableColumn.Length==1) {
							DBI_Column referencedColumn=tableColumn.LastReferencedColumn;
							DBI_Column idOfThisTable=tableColumn.ReferencedTable.InternalIdColumn;
							// If the referenced column is equated to the id column in a join, treat it as the id column.
							if (referencedColumn != idOfThisTable) {
								foreach (DBI_Table.PathEquate pe in referencedColumn.Table.PathEquates) {
									if (pe.Left.IsSimple && pe.Left.Column==referencedColumn && pe.Right.IsSimple && pe.Right.Column==idOfThisTable
										|| pe.Right.IsSimple && pe.Right.Column==referencedColumn && pe.Left.IsSimple && pe.Left.Column==idOfThisTable) {
											referencedColumn=idOfThisTable;
											break;
									}
								}
							}
							if (referencedColumn == idOfThisTable) {
								adkValues = new Set<object>(idOfThisTable.EffectiveType);
								foreach (KeyValuePair<object, Session.RowChangeTypes> kvp2 in info.RowChangeTypes) {
									// In the Added pass, a deleted row can only be followed when
									// the referencing column is the row's own id. Otherwise the
									// whole dependent is marked as affected.
									if (rct==Session.RowChangeTypes.Added && kvp2.Value==Session.RowChangeTypes.Deleted) {
										// A deleted row can only be followed if the referencing column is the row's own id.
										if (tableColumn.LastReferencingColumn!=tableColumn.Table.InternalIdColumn) {
											adkValues=null;
											break;
										}
									}
									else if (kvp2.Value != rct)
										continue;
									DataRow dr = info.GetDataRowContents(kvp2.Key);
									// The value of the referencing column in the stored change row
									// gives the id of the affected row in the dependent table.
									object value = tableColumn.LastReferencingColumn[dr];
									adkValues.Add(value);
								}
							}
						}
					}
					if (dt != null)
						AccumulateAffectedObjects(affectedTableDependents, dt, adkValues);
					else {
						Dictionary<DBI_Column, Set<object>> thisRound;
						if (!affectedColumnDependents.TryGetValue(dc.Table, out thisRound))
							affectedColumnDependents.Add(dc.Table, thisRound=new Dictionary<DBI_Column, Set<object>>());
						AccumulateAffectedObjects(thisRound, dc, adkValues);
					}
				}
			}
		}
	}
}
