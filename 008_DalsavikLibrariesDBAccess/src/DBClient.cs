using System;
using System.Collections.Generic;
using System.Data;

using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.OperationHandling;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.Collections;
using Dalsavik.Libraries.Licensing;
using static Dalsavik.Libraries.Translation.GeneralKeyBuilder;

namespace Dalsavik.Libraries.DBAccess {
	/// <summary>
	/// DBClient is intended to encapsulate the connectivity to the DB for applications doing DataSet based access to the database.
	/// The name of the class is a historical artifact from a 2-tier client/server model that is much less utilitarian these days
	/// but remains. As a convenient coincidence, since the class is a client (client/server type) of the database we overload
	/// its use as a term for clients of data in memory as opposed to synchronizing data in memory with the view masters want to see.
	/// </summary>
	public class DBClient {
		/// <summary>
		/// Why a client registers a session handle record (see XAFClient.ObtainSession).
		/// </summary>
		public enum ObtainReasons {
			AdministrationSession
		}
		/// <summary>
		/// Returns the values of all the non-readonly columns of the row, in column order.
		/// </summary>
		/// <param name="row"></param>
		/// <returns></returns>
		public static object[] GetWriteableItemArray(DataRow row) {
			int count=0;
			// Two passes over the columns: the first sizes the array, the second fills it from the
			// end, so values keep their column order. E.g. columns A(readonly), B, C give [B, C].
			for(int i=row.Table.Columns.Count; --i>=0;) {
				if(!row.Table.Columns[i].ReadOnly)
					++count;
			}
			object[] result=new object[count];
			for(int i=row.Table.Columns.Count; --i>=0;) {
				if(!row.Table.Columns[i].ReadOnly)
					result[--count]=row[i];
			}
			return result;
		}
		/// <summary>
		/// Sets the non-readonly columns of the row from values as returned by GetWriteableItemArray; readonly columns are left unchanged.
		/// </summary>
		/// <param name="row"></param>
		/// <param name="values"></param>
		public static void SetWriteableItemArray(DataRow row, object[] values) {
			object[] items=new object[row.Table.Columns.Count];
			int valueIndex=values.Length;
			// Values are consumed from the end, matching GetWriteableItemArray's order. Readonly
			// slots are left null, which ItemArray treats as keep the current value. values must
			// hold exactly one entry per writeable column, or an index error or misalignment
			// follows.
			for(int i=items.Length; --i>=0;) {
				if(!row.Table.Columns[i].ReadOnly)
					items[i]=values[--valueIndex];
			}
			row.ItemArray=items;
		}
		/// <summary>
		/// Sets the value of a column in the row even if the column is readonly.
		/// </summary>
		/// <param name="row"></param>
		/// <param name="col"></param>
		/// <param name="val"></param>
		public static void SetReadOnlyColumn(DataRow row, DBILibrary.DBI_Column col, object val) {
			DataColumn column=row.Table.Columns[col.Name];
			bool wasReadOnly=column.ReadOnly;
			// ReadOnly is lifted only inside the edit and then restored to what it was before; an
			// exception from the setter would skip the restore.
			row.BeginEdit();
			column.ReadOnly=false;
			col[row]=val;
			column.ReadOnly=wasReadOnly;
			row.EndEdit();
		}

		public DBILibrary.ISession Session {
			get;
			private set;
		}

		/// <summary>
		/// Returns the operation control within which this instance is operating (mostly of concern to initialization code).
		/// </summary>
		public Dalsavik.Libraries.OperationHandling.OperationControl TransactionOperationControl {
			get {
				return Session.TransactionOperationControl;
			}
		}

		/// <summary>
		/// Perform transaction within proper context
		/// </summary>
		/// <param name="commitBeforeReturn"></param>
		/// <param name="trans"></param>
		public void PerformTransaction(bool commitBeforeReturn, DBILibrary.Server.Transaction trans) {
			// Each transaction runs in a new controlled operation of the propagator, so
			// propagation triggered during the transaction is grouped with it.
			using (UpdatePropagator.operationControl.NewControlledOperation()) {
				Session.PerformTransaction(commitBeforeReturn, trans);
			}
		}
		public void PerformTransaction(bool commitBeforeReturn, System.Data.IsolationLevel level, DBILibrary.Server.Transaction trans) {
			using (UpdatePropagator.operationControl.NewControlledOperation()) {
				Session.PerformTransaction(commitBeforeReturn, level, trans);
			}
		}

		/// <summary>
		/// Close the connection
		/// </summary>
		public virtual void CloseDatabase() {
			Session.CloseDatabase();
		}

		#region Properties
		//////////////////////////////////////////////////////////////////////
		public TimeSpan Timeout {
			get {
				return Session.Timeout;
			}
			set {
				Session.Timeout=value;
			}
		}
		public string DatabaseServerProductIdentification {
			get {
				return Session.ServerIdentification;
			}
		}

		/// <summary>
		/// In derived classes that need special exception handling, this original exception is transformed into an appropriate one.
		/// It is split out to allow all use of the exceptions to *not* re-translate messages provided by this class.
		/// </summary>
		/// <param name="e"></param>
		/// <returns></returns>
		protected virtual Exception InterpretException(Exception e) {
			return e;
		}
		#endregion Properties

		#region TableRowCountLimit
		public class Connection {
			public Connection(DBILibrary.IConnectionInformation connectionInformation, DBILibrary.DBI_Database schema) {
				ConnectionInformation = connectionInformation;
				Schema = schema;
			}
			public readonly DBILibrary.DBI_Database Schema;
			public readonly DBILibrary.IConnectionInformation ConnectionInformation;
			public string DisplayName {
				[return: Dalsavik.Libraries.Translation.Translated]
				get {
					return ConnectionInformation.DisplayName;
				}
			}
			public string DisplayNameLowercase {
				[return: Dalsavik.Libraries.Translation.Translated]
				get {
					return ConnectionInformation.DisplayNameLowercase;
				}
			}
		}
		public DBClient(Connection connection)
			: this(connection, null) {
		}
		protected readonly DBILibrary.IServer Server;

		/// <summary>
		/// TableRowCountLimits provides a notion of maximum row counts for
		/// particular tables in the schema. This state is mutable by the program
		/// but is not accounted for in UpdatePropagator calculations, so is expected
		/// to be initialized at DBClient construction time and not changed later.
		/// 
		/// This is because these limits are in place for license considerations,
		/// and are only checked against any particular DBClient's checkout of the database state.
		/// Any other (parallel) DBClient checkouts of the DB state may have a different view
		/// of the row counts in that data, and are allowed to over count. Limits are checked at
		/// commit time, and if the database state is found to go over the limit, the operation is rejected
		/// at that point.
		/// </summary>
		private Dictionary<DBILibrary.DBI_Table, TableRowCountLimit> TableRowCountLimits;
		#endregion TableRowCountLimit

		public readonly DBILibrary.DBI_Database Schema;

		// This thread check stack is provided to handle reentrancy, and to somewhat gracefully
		// inform the user that DBClient is single-threaded. The stack retains initiating thread
		// id for any "public" that *might* return control to the outer context and reenter.
		// This would happen if there are extra dialogs for downloading or password prompting,
		// or message box handling that is itself implemented as something like a a dialog
		// box in XML with a datasource through DBClient, for example.
		private Stack<int> ThreadCheck=new Stack<int>();

		internal readonly DBUpdatePropagator UpdatePropagator;
		public DBClient(Connection connection, DBILibrary.ISession service) {
			Server=connection.ConnectionInformation.CreateServer();
			Schema=connection.Schema;
			Session=service ?? Server.OpenSession(connection.ConnectionInformation, Schema);

			UpdatePropagator=new DBUpdatePropagator(this, Schema);
			Session.RowChanged+=Session_RowChanged;
		}

		private void PushThreadCheck() {
			// The same thread may reenter, for example from a dialog; the stack keeps depth so
			// that only the outermost pop releases it. Any other thread is refused while the stack
			// is not empty.
			if(ThreadCheck.Count==0 || ThreadCheck.Peek()==System.Threading.Thread.CurrentThread.ManagedThreadId) {
				ThreadCheck.Push(System.Threading.Thread.CurrentThread.ManagedThreadId);
			}
			else {
				// This plain Exception is thrown inside the try block of callers, so their finally
				// pop still runs; the pop only removes an entry pushed by the current thread.
				throw new System.Exception(I("DBClient: Cross thread operation attempt"));
			}
		}
		private void PopThreadCheck() {
			if(ThreadCheck.Count>0 && ThreadCheck.Peek()==System.Threading.Thread.CurrentThread.ManagedThreadId)
				_=ThreadCheck.Pop();
		}

		/// <summary>
		/// This is intended to respond to actions on the database that are initiated by a different database connection/state,
		/// so we can stay up to date with actions done by other connections (such as transactional things that will roll-back
		/// and have only temporarily changed the server's contents).
		/// </summary>
		/// <param name="tSchema"></param>
		/// <param name="ID"></param>
		/// <param name="chgType"></param>
		private void Session_RowChanged(DBILibrary.DBI_Table tSchema, object ID, DBILibrary.Session.RowChangeTypes chgType) {
			try {
				PushThreadCheck();
				// The ID is cast to Guid, so this handler assumes internal IDs are Guids. If the
				// row is not found (zero rows), nothing is done.
				DBILibrary.DBIDataSet ds=Session.View(tSchema, new SqlExpression(tSchema.InternalId).Eq(SqlExpression.Constant((Guid)ID)), null, null);
				if(tSchema.GetDataTable(ds).Rows.Count==1) {
					DataRow row=tSchema.GetDataTable(ds).Rows[0];
					switch(chgType) {
						case DBILibrary.Session.RowChangeTypes.Deleted:
							row.Delete();
							break;
						case DBILibrary.Session.RowChangeTypes.Added:
						case DBILibrary.Session.RowChangeTypes.Changed:
						case DBILibrary.Session.RowChangeTypes.AddedOrChanged:
							// An empty BeginEdit/EndEdit pair marks the row as modified so the
							// merge below treats it as changed.
							row.BeginEdit();
							row.EndEdit();
							break;
					}
					// A temporary DBDataSet is used only to push this row through the cached
					// merge, so cached copies follow the change made by the other connection.
					using(DBDataSet reactionDS=new DBDataSet(Schema, this)) {
						_=reactionDS.MergeAcceptAndReturnSingleRowCached(tSchema, ds);
					}
				}
			}
			finally {
				PopThreadCheck();
			}
		}
		#region TableRowCountLimit
		/// <summary>
		/// This is a client connection level limit. See TableRowCountLimits for more documentation.
		/// maxCount - the maxmimum of row count for the resultant database after this connection terminates (even if updated to the database) or the largest row count for the database for this connection when it's opened, whichever is larger.
		/// limitOrigin - the origin of the count, such as "Microsoft SQL Server Express"
		/// countedObjects - what is being counted compared with limitOrigin, such as "connections allowed by SQL Server Express Edition"
		/// </summary>
		/// <param name="table"></param>
		/// <param name="maxCount"></param>
		/// <param name="limitOrigin"></param>
		/// <param name="countedObjects"></param>
		/// <param name="allowCountingFailure"></param>
		public void RegisterTableRowCountLimit(DBILibrary.DBI_Table table, uint maxCount, Key limitOrigin, Key countedObjects, bool allowCountingFailure) {
			if(TableRowCountLimits==null) {
				TableRowCountLimits=new Dictionary<DBILibrary.DBI_Table, TableRowCountLimit>();
			}
			TableRowCountLimits[table]=new TableRowCountLimit(maxCount, limitOrigin, countedObjects, table, allowCountingFailure);
		}
		/// <summary>
		///  Unregister's a row count limit. It is less expensive than re-registering new limits over old ones when a table really should have no limit.
		/// </summary>
		/// <param name="table"></param>
		public void UnregisterTableRowCountLimit(DBILibrary.DBI_Table table) {
			if(TableRowCountLimits!=null) {
				_=TableRowCountLimits.Remove(table);
			}
		}
		private class TableRowCountLimit {
			public readonly uint MaxCount;
			public readonly Key LimitOrigin;
			public readonly Key CountedObjects;
			public readonly DBILibrary.DBI_Table TableSchema;
			public readonly bool AllowCountingFailure;
			public uint OriginalCount; // The count of rows in the table before we commence update.
			public TableRowCountLimit(uint maxCount, Key limitOrigin, Key countedObjects, DBILibrary.DBI_Table tableSchema, bool allowCountingFailure) {
				MaxCount=maxCount;
				LimitOrigin=limitOrigin;
				TableSchema=tableSchema;
				CountedObjects=countedObjects;
				AllowCountingFailure=allowCountingFailure;
			}
		}
		#endregion TableRowCountLimit
		public bool CompatibleCacheManagerSchema(DBILibrary.DBI_Database toCheck) {
			// This tests if all tables in the passed in toCheck has a match in this.Schema.
			if(toCheck==Schema)
				return true;
			for(int i=toCheck.Tables.Count; --i>=0;) {
				if(Schema.Tables[toCheck.Tables[i].Name]==null)
					return false;
			}
			return true;
		}
		/// <summary>
		/// Returns an integer that if different from a previous call, indicates the database has probably been updated by this library.
		/// It is not accurate or current with respect to updates done by other users of the database.
		/// Thus it could be used as an indication that reloading any datasets will reflect new database content.
		/// It is currently less useful because all DataSets must contain the latest changes sent to the database should
		/// we support editing multiple simultaneous datasets in the same process space. That could change.
		/// </summary>
		public ulong UpdateSequenceNumber { get { return pUpdateSequenceNumber; } }
		private ulong pUpdateSequenceNumber = 1;

		[System.Diagnostics.Conditional("DEBUG")]
		private void CheckForMatchingSchema([Invariant] string msg, DBDataSet ds) {
		}

		/// <summary>
		/// Clears a table in the dataset; use instead of dataset.Tables[tableName].Clear, because it internally resets any flags in the corresponding transaction table
		/// </summary>
		/// <param name="ds"></param>
		/// <param name="table"></param>
		public static void Clear(DBDataSet ds, DBILibrary.DBI_Table table) {
			ds.Tables[table.Name].Clear();
			// Clearing marks the table as not synchronized, so the propagator does not consider
			// these rows current.
			if(ds.UpdatePropagatorSubscriber != null)
				ds.UpdatePropagatorSubscriber.setSync(table, false);
		}
		/// <summary>
		/// Clears a table in the dataset; use instead of dataset.Tables[tableName].Clear, because it internally resets any flags in the corresponding transaction table
		/// </summary>
		/// <param name="ds"></param>
		public static void Clear(DBDataSet ds) {
			ds.Clear();
			if(ds.UpdatePropagatorSubscriber != null) {
				foreach(DBILibrary.DBI_Table schemaTable in ds.DBISchema.Tables) {
					if(ds.Tables[schemaTable.Name]!=null)
						ds.UpdatePropagatorSubscriber.setSync(schemaTable, false);
				}
			}
		}

		/// <param name="ds">
		///            DataSet to add new records to
		/// </param>
		/// <param name="table">
		///            Table to be viewed
		/// </param>
		/// <param name="rowFilter">
		///            Condition used to determine rows that should be viewed
		/// </param>
		// Get a single row that was just being viewed.
		public DataRow ViewAdditionalRow(DBDataSet ds, DBILibrary.DBI_Table table, DBILibrary.SqlExpression rowFilter) {
			try {
				PushThreadCheck();
				using(ds.UpdatePropagationDeferral()) {
					System.Data.DataSet returnDS=Session.View(table, rowFilter, null, null);
					// We need matching PossibleChangeSets since this could locally modify the database (derived value computation).
					// Until we have a way to request this be in a shiny new transaction distinct from other updates, it is not
					// safe for BeingUpdatedToDb to be true; there could be an unrelated transaction involved.
					if(ds.UpdatePropagatorSubscriber != null)
						ds.UpdatePropagatorSubscriber.setSync(table, true);
					return ds.MergeAcceptAndReturnSingleRowCached(table, returnDS);
				}
			}
			finally {
				PopThreadCheck();
			}
		}
		/// <param name="ds">
		///            DataSet to add new records to
		/// </param>
		/// <param name="table">
		///            Table to be viewed
		/// </param>
		// Get additional rows of a table that were not in the ds
		public void ViewAdditionalRows(DBDataSet ds, DBILibrary.DBI_Table table) {
			ViewAdditionalRows(ds, table, null);
		}

		/// <param name="ds">
		///            DataSet to add new records to
		/// </param>
		/// <param name="table">
		///            Table to be viewed
		/// </param>
		/// <param name="rowFilter">
		///            Condition used to determine rows that should be viewed
		/// </param>
		// Get additional rows of a table that were not in the ds
		public void ViewAdditionalRows(DBDataSet ds, DBILibrary.DBI_Table table, DBILibrary.SqlExpression rowFilter) {
			ViewAdditionalRows(ds, table, rowFilter, null, null);
		}

		/// <param name="ds">
		///            DataSet to add new records to
		/// </param>
		/// <param name="table">
		///            Table to be viewed
		/// </param>
		/// <param name="rowFilter">
		///            Condition used to determine rows that should be viewed
		/// </param>
		/// <param name="columnInfo">
		///            SqlExpressions to define the columns of interest for the rowFilter and linkingPaths, ordered the same as in linkingPaths
		/// </param>
		/// <param name="linkingPaths">
		///            Columns that can be used for reporting a link to the main table (columnInfo-ordered)
		/// </param>
		public void ViewAdditionalRows(DBDataSet ds, DBILibrary.DBI_Table table, DBILibrary.SqlExpression rowFilter, DBILibrary.SqlExpression[] columnInfo, DBILibrary.DBI_PathToRow[] linkingPaths) {
			try {
				PushThreadCheck();
				using(ds.UpdatePropagationDeferral()) {
					// We need matching PossibleChangeSets since this could locally modify the database (derived value computation).
					// Until we have a way to request this be in a shiny new transaction distinct from other updates, it is not
					// safe for BeingUpdatedToDb to be true; there could be an unrelated transaction involved.
					if(ds.UpdatePropagatorSubscriber != null)
						ds.UpdatePropagatorSubscriber.setSync(table, true);
					// rowFilter should contain the internal Guid column so this operation should not raise exceptions about the resultant rows overlapping with previously
					// viewed rows that have changes (both because of proper refusal of the view and because the MergeAndAcceptCached should do the right thing anyway).
					ds.MergeAndAcceptCached(Session.View(table, rowFilter, columnInfo, linkingPaths), table, rowFilter != null && !rowFilter.IsConstant(true), columnInfo==null, false);
				}
			}
			finally {
				PopThreadCheck();
			}
		}

		/// <summary>
		/// This is intended for tables that are supposed to be mirrored in memory - this version will either get returned rows that were not yet seen via earlier ViewXXX functions or if
		/// a matching row was viewed previously, will get a merged version and accept all of the changes in it.
		/// </summary>
		/// <param name="ds"></param>
		/// <param name="table"></param>
		/// <param name="rowFilter"></param>
		/// <param name="columnInfo"></param>
		/// <param name="linkingPaths"></param>
		public void ViewOnlyRows(DBDataSet ds, DBILibrary.DBI_Table table, DBILibrary.SqlExpression rowFilter, DBILibrary.SqlExpression[] columnInfo, DBILibrary.DBI_PathToRow[] linkingPaths) {
			try {
				PushThreadCheck();
				using(ds.UpdatePropagationDeferral()) {
					// We need matching PossibleChangeSets since this could locally modify the database (derived value computation).
					// Until we have a way to request this be in a shiny new transaction distinct from other updates, it is not
					// safe for BeingUpdatedToDb to be true; there could be an unrelated transaction involved.
					if(ds.UpdatePropagatorSubscriber != null)
						ds.UpdatePropagatorSubscriber.setSync(table, true);
					// rowFilter should contain the internal Guid column so this operation should not raise exceptions about the resultant rows overlapping with previously
					// viewed rows that have changes (both because of proper refusal of the view and because the MergeAndAcceptCached should do the right thing anyway).
					ds.MergeAndAcceptCached(Session.View(table, rowFilter, columnInfo, linkingPaths), table, rowFilter != null && !rowFilter.IsConstant(true), columnInfo==null, true);
				}
			}
			finally {
				PopThreadCheck();
			}
		}

		/// <summary>
		/// Create a new row in the given table and return it. For the case where the table is a variant, create also new rows in the base tables (recursively) and link the new rows together.
		/// Remember, in the results the additional base rows will be first (in the event that those rows automatically create other rows, e.g. if a Set has the same ID as
		/// its manifestation in the presence of a relationship between the base columns, this exception record needs to be in place before the dependent derived row is added.
		/// </summary>
		/// <param name="ds">DataSet to add new records to</param>
		/// <param name="t">Table to be viewed</param>
		// Get new ids
		public DataRow AddNewRowAndBases(DBDataSet ds, DBILibrary.DBI_Table t) {
			try {
				PushThreadCheck();
				using(ds.UpdatePropagationDeferral()) {
					System.Data.DataSet returnDS=Session.New(t, 1);
					DataRow returnRow=null;
					// In theory we must disable update propagation here until the complete set of created rows is done, but here
					// we do not immediately do any update propagation, we just turn on sync marking for the tables.
					do {
						if(ds.UpdatePropagatorSubscriber != null)
							ds.UpdatePropagatorSubscriber.setSync(t, false);
						DataRow newRow=ds.MergePreserveAndReturnSingleAddedRowCached(t, returnDS);
						// MOSTLY we need the top-level return row, except this does need to handle MergePreserve generating rows
						// on the way and changing the effective row that we return (those rows get returned first).
						if(returnRow==null)
							returnRow=newRow;
						t=t.VariantBaseTable;
					} while(t!=null);
					return returnRow;
				}
			}
			finally {
				PopThreadCheck();
			}
		}

		/// <summary>
		/// Returns a single edited row of a given Table. To process the results of a query this is less efficient than calling Edit and then using the contents
		/// of the returned DataSet, because those entire bodies may already be in the DataSet being generated by the server.
		/// </summary>
		/// <param name="ds">DataSet to add new records to</param>
		/// <param name="table">Table to be viewed</param>
		/// <param name="rowFilter">Condition used to determine rows that should be viewed</param>
		public DataRow EditSingleRow(DBDataSet ds, DBILibrary.DBI_Table table, DBILibrary.SqlExpression rowFilter) {
			try {
				PushThreadCheck();
				using(ds.UpdatePropagationDeferral()) {
					System.Data.DataSet returnDS=Session.View(table, rowFilter, null, null);
					if(ds.UpdatePropagatorSubscriber != null)
						ds.UpdatePropagatorSubscriber.setSync(table, false);
					return ds.MergeAcceptAndReturnSingleRowCached(table, returnDS);
				}
			}
			finally {
				PopThreadCheck();
			}
		}

		/// <summary>
		/// Update the given DataSet with all the rows of the given Table matching the condition. The effect is the same as View'ing these rows and marking them for Update
		/// (in the DataSet returned by the next Update call or explicitly). Particularly intended for flagging rows to delete or changing columns to a known value.
		/// </summary>
		/// <param name="ds">DataSet to add new records to</param>
		/// <param name="table">Table to be viewed</param>
		/// <param name="rowFilter">Condition used to determine rows that should be viewed</param>
		public void Edit(DBDataSet ds, DBILibrary.DBI_Table table, DBILibrary.SqlExpression rowFilter) {
			try {
				PushThreadCheck();
				using(ds.UpdatePropagationDeferral()) {
					// We obey a UpdatePropagatable table contract that changes will be local to the server, and we only initiate updates in our own transactions.
					if(ds.UpdatePropagatorSubscriber != null)
						ds.UpdatePropagatorSubscriber.setSync(table, false);
					// rowFilter should contain the internal Guid column so this operation should not raise exceptions about the resultant rows overlapping with previously
					// viewed rows that have changes (both because of proper refusal of the view and because the MergeAndAcceptCached should do the right thing anyway).
					ds.MergeAndAcceptCached(Session.View(table, rowFilter, null, null), table, rowFilter != null && !rowFilter.IsConstant(true), true, false);
				}
			}
			finally {
				PopThreadCheck();
			}
		}

		/// <summary>
		/// Clones a single row of the given Table (and its variant base rows) into the DataSet as new rows, returning the top-level new row.
		/// </summary>
		/// <param name="ds">DataSet to add new records to</param>
		/// <param name="t">Table to be cloned from</param>
		/// <param name="rowFilter">Condition used to determine the row that should be cloned</param>
		public DataRow CloneSingleRowAndBases(DBDataSet ds, DBILibrary.DBI_Table t, DBILibrary.SqlExpression rowFilter) {
			try {
				PushThreadCheck();
				using(ds.UpdatePropagationDeferral()) {
					System.Data.DataSet returnDS=Session.Clone(t, rowFilter);
					DataRow returnRow=null;
					do {
						if(ds.UpdatePropagatorSubscriber != null)
							ds.UpdatePropagatorSubscriber.setSync(t, false);
						DataRow newRow=ds.MergePreserveAndReturnSingleAddedRowCached(t, returnDS);
						// MOSTLY we need the top-level return row, except this does need to handle MergePreserve generating rows
						// on the way and changing the effective row that we return (those rows get returned first).
						if(returnRow==null)
							returnRow=newRow;
						t=t.VariantBaseTable;
					} while(t!=null);
					return returnRow;
				}
			}
			finally {
				PopThreadCheck();
			}
		}

		public uint CountRowsMatchingOriginalValues(DataRow row, IEnumerable<DBILibrary.DBI_Column> columnsToCompare) {
			return Session.CountRowsMatchingOriginalValues(row, columnsToCompare);
		}
		public uint CountNonDeletedRows(DBILibrary.DBI_Table dbit) {
			// With hidden-column deletion, rows whose hidden column is set count as deleted. Other
			// tables count every row.
			return Session.CountRows(dbit, dbit.DeleteMethod==DBILibrary.DBI_Table.DeleteMethods.Hide ? new SqlExpression(dbit.PathToHiddenColumn).IsNull() : null, null);
		}
		public uint CountRows(DBILibrary.DBI_Table dbit, SqlExpression filter, SqlExpression countDistinctWhat) {
			return Session.CountRows(dbit, filter, countDistinctWhat);
		}
		public void Update(DBDataSet ds, DBILibrary.Server.UpdateOptions options = DBILibrary.Server.UpdateOptions.Normal) {
			try {
				PushThreadCheck();
				// The main check we are after is if DBDataSets have internal references to the DB - in order to forbid subsequent Updates
				// and transactional aborts, they must all refer to the same DB check management object, and check its state to prohibit the
				// operation if the changed data sets are mixed among incarnations of the database their internal links are to.
				// (internal side note: alternatives exist involving the object which records the instance of the DB the changed dataset belongs to as
				// the one that prohibits update, but this technique makes a consistency check easy, and the random (every time new?) new state of
				// DBClient makes sure the DBDataSets are discarded promptly after database incarnations changes).
				System.Data.DataSet changes=GetChanges(ds);

				// We no longer call DBDataSet.AcceptChanges here. In the past it was explictly called since the update would get rid of all local
				// Changed information - if it succeeded. Now the expectation is that whatever it takes to commit updates will require successful
				// commitment of a transaction. We can handle all of that by doing here *after* commit - it is more complicated to try and handle
				// transactional issues. Actually a commit that reflects more than local database updates, may not be appropriate for AcceptChanges

				if(changes==null)
					return;
				try {
					// The transaction works on a separate copy because UpdateX rejects and
					// re-deletes rows and so changes their state. This way the caller's dataset
					// and the changes set passed to UpdatedToDB keep their original RowStates.
					System.Data.DataSet workDataSet=CloneDataSetWithData(changes);
					try {
						PerformTransaction(false, new DBILibrary.Server.Transaction(() => {
							// Order matters here: counts are taken before UpdateX sends anything
							// and checked after it, all inside one transaction, so a limit breach
							// throws and the whole update rolls back.
							PrepareTableLimitChecks(workDataSet, ds.DBISchema);
							UpdateX(workDataSet, options);
							EnforceTableLimitChecks();

							foreach (DataTable t in workDataSet.Tables)
								PostUpdate(t, ds.DBISchema);

							// These operations are not reversed if the transaction fails - the database thinks it has
							// made these updates before we know whether the transaction succeeds, so the resulting state is
							// irrelevant. This ensures local UpdatePropagatees will update any current locally cached information
							// that was just sent to the database. If an update does change some other cached in memory databases,
							// those corresponding tables must be marked as changed for update propagation.
							pUpdateSequenceNumber++;

							// The remaining work is deferred until the end of the transaction's operation control.
							TransactionOperationControl.DeferHandler(realUpdateOperation);

							void realUpdateOperation() {
								if(ds.UpdatePropagatorGenerator != null) {
									ds.UpdatePropagatorGenerator.UpdatedToDB(changes);
								}
								ds.AcceptChanges();
							}
						}));
					}
					finally {
						// Disposing here is safe because the deferred handler uses changes, not
						// workDataSet.
						workDataSet?.Dispose();
					}
				}
				catch(Exception e) {
					// Only an interpreted database exception replaces the original; any other
					// exception is rethrown with its own stack trace.
					if(InterpretException(e) is DBILibrary.InterpretedDbException idbe) {
						throw idbe;
					}
					throw;
				}
				finally {
					// This should NOT do AcceptChanges for a record that was in the changes dataset (since there could be multiple DBDataSet
					// instances sharing a change - which succeeded - but changes introduced since we did the GetChanges).
					changes?.Dispose();
				}
			}
			finally {
				PopThreadCheck();
			}
		}

		/// <summary>
		/// A clone of a DataSet with all the same rows and state including RowStates.
		/// </summary>
		/// <param name="ds"></param>
		/// <returns></returns>
		private System.Data.DataSet CloneDataSetWithData(DataSet ds) {
			DataSet ret=ds.Clone();
			ret.DataSetName = Strings.IFormat("CloneDataSetWithData(\"{0}\")", ds.DataSetName);
			ret.Merge(ds);
			return ret;
		}
		/// <summary>
		/// Calls ds.GetChanges() and if the result is non-null, removes any DataTables in the dataset with no DataRows in them.
		/// Returns null if no tables remain.
		/// </summary>
		/// <param name="ds"></param>
		/// <returns></returns>
		private System.Data.DataSet GetChanges(DataSet ds) {
			DataSet ret=ds.GetChanges();
			if(ret==null)
				return null;
			ret.DataSetName = Strings.IFormat("GetChanges(\"{0}\")", ret.DataSetName);
			// Iterating backwards keeps indexes valid while removing tables.
			for(int i=ret.Tables.Count; --i>=0;) {
				if(ret.Tables[i].Rows.Count==0)
					ret.Tables.RemoveAt(i);
			}
			if(ret.Tables.Count==0)
				return null;
			return ret;
		}

		/// <summary>
		/// hook in derived classes to post process db update results.
		/// </summary>
		/// <param name="changes">The changes that were requested, since rows that did not require changes were removed
		/// from them, removing a table from the changes DataSet indicates there was no determination of a need for update for
		/// that table.
		/// </param>
		/// <param name="schema">Valid only for the duration of the call. Normally the schema for DataSet ds.</param>
		protected virtual void PostUpdate(DataTable changes, DBILibrary.DBI_Database schema) {
		}

		private List<TableRowCountLimit> LimitsToVerifyAfterUpdate;

		// Check if there is a limit on how many rows will exist in the db for the given operation, then
		// prepare so that when we finish the transaction we can run the check (and abort the transaction
		// if it would exceed the limit. Note that the limit is most directly checked by checking if the
		// tables changed by the transaction change directly or indirectly, and if so, then check
		// all registered limits.
		private void PrepareTableLimitChecks(DataSet changesDS, DBILibrary.DBI_Database schema) {
			// Get counts for any of the tables in the state prior to update, and then check after
			// update they have not grown too much - but only if it has violated the limit.
			// A table may be reached multiple times, so we count and check each limit only once.
			LimitsToVerifyAfterUpdate = null;
			if (TableRowCountLimits == null) {
				return;
			}
			Set<DBILibrary.DBI_Table> changedSchemaTables=new Set<DBILibrary.DBI_Table>();
			foreach(DBIDataTable changedDataTable in changesDS.Tables) {
				DBILibrary.DBI_Table changedSchemaTable=changedDataTable.Schema;
				_=changedSchemaTables.Add(changedSchemaTable);
				foreach(DBILibrary.DBI_Table potentialTableToTest in schema.Tables) {
					// Any table whose rows depend, directly or indirectly, on a changed table can
					// change too, so it also gets its limit counted.
					if(potentialTableToTest.DependencyObjectImplementation.TransitiveDependencies.Contains(changedSchemaTable)) {
						_=changedSchemaTables.Add(potentialTableToTest);
					}
				}
			}
			foreach(DBILibrary.DBI_Table tableUpdateTouched in changedSchemaTables) {
				if(TableRowCountLimits.TryGetValue(tableUpdateTouched, out TableRowCountLimit rcl)) {
					// A limit holds its table, and that table shows up only once in the set, so
					// the Contains check skips a limit seen twice. When a count fails and
					// AllowCountingFailure is set, the limit is left out and is not enforced after
					// the update.
					if(LimitsToVerifyAfterUpdate==null)
						LimitsToVerifyAfterUpdate=new List<TableRowCountLimit>();
					else if(LimitsToVerifyAfterUpdate.Contains(rcl))
						continue;
					// Must count BEFORE any changes are made
					try {
						// Capture count of existing records in the table(s) BEFORE any changes are made
						rcl.OriginalCount=CountNonDeletedRows(rcl.TableSchema);
						LimitsToVerifyAfterUpdate.Add(rcl);
					}
					catch {
						// If the table counting for the limits fails, the transaction may be allowed to proceed
						// if the registered limit allows counting failure.
						if(!rcl.AllowCountingFailure) {
							throw;
						}
					}
				}
			}
		}
		// Check for tables with count limits on them to see if they have exceeded their quotas.
		// This will throw an exception not "InterpretedDBException" so it will be handled as
		// a straight program bug.
		private void EnforceTableLimitChecks() {
			if(LimitsToVerifyAfterUpdate==null)
				return;
			foreach(TableRowCountLimit rcl in LimitsToVerifyAfterUpdate) {
				uint ndrows=CountNonDeletedRows(rcl.TableSchema);
				// Exceeding the limit is allowed if the count did not grow past what was already
				// there. E.g. MaxCount 10, OriginalCount 12, 12 rows now: passes. 13 rows: throws.
				// MaxCount 10, OriginalCount 8, 11 rows: throws.
				if(ndrows > rcl.MaxCount && ndrows > rcl.OriginalCount)
					throw LicenseCountExceededException.NewOperationWillExceedLimit(rcl.LimitOrigin, rcl.CountedObjects, rcl.MaxCount, ndrows);
			}
		}
		private class RowUpdateInfo {
			public RowUpdateInfo(DataRow r, DBILibrary.DBI_Table schema) {
				Row=r;
				Schema=schema;
				PrecedentCount=0;
				DependentRowInfos=new List<RowUpdateInfo>();
			}
			public readonly DataRow Row;
			public readonly DBILibrary.DBI_Table Schema;
			// PrecedentCount is a count of the rows that must be sent to the database before this one. Once it reaches zero
			// the row can be sent.
			public int PrecedentCount;
			// This information is recorded to be able to decrement the precedent counts of rows that depend on this one, once
			// this one is also in the database.
			public List<RowUpdateInfo> DependentRowInfos;
		}
		private void UpdateX(DataSet changes, DBILibrary.Server.UpdateOptions options) {
			if(changes == null)
				return;

			Dictionary<DataRow, RowUpdateInfo> UpdatedRows=new Dictionary<DataRow, RowUpdateInfo>();
			// For now we group our work package by table so not too many distinct calls are made to the server, but
			// this restriction should go away some day if we find a reason the server would like to see separate
			// requests for certain tables, at higher message traffic granularity.
			Dictionary<DBILibrary.DBI_Table, Set<RowUpdateInfo>> TableUpdateGroups=new Dictionary<DBILibrary.DBI_Table, Set<RowUpdateInfo>>();
			foreach(DBIDataTable dt in changes.Tables) {
				DBILibrary.DBI_Table table_schema=dt.Schema;
				Set<RowUpdateInfo> tableRows=new Set<RowUpdateInfo>();
				TableUpdateGroups[table_schema]=tableRows;
				foreach(DataRow r in dt.Rows) {
					// Deleted rows are included here; Unchanged and Detached rows send nothing.
					if(r.RowState!=DataRowState.Unchanged && r.RowState!=DataRowState.Detached) { // Ignore detached rows - they are not going to the server at all and usually a sign they always wanted to be detached.
						RowUpdateInfo rui=new RowUpdateInfo(r, table_schema);
						UpdatedRows[r]=rui;
						tableRows.AddUnique(rui);
						// special case for deleted rows - they need to be treated as unchanged just to establish any constraint connections.
						if(r.RowState==DataRowState.Deleted)
							r.RejectChanges();
					}
				}
			}
			if(UpdatedRows.Count==0)
				return;
			// Check the added rows for links to other added rows, since we must insert rows in link order.
			// When a row references another added row, we record (in the referenced row) that the referencing row depends on its
			// presence, so it can be sent once all of its dependencies have been sent.
			foreach(KeyValuePair<DataRow, RowUpdateInfo> rowtoUpdate in UpdatedRows) {
				// First pass, for added and modified rows: every constrained column that points at
				// another added row in this changeset makes this row wait for that row. A row
				// leaves its table group the first time its PrecedentCount goes above zero and
				// comes back only when the count returns to zero.
				if(rowtoUpdate.Key.RowState==DataRowState.Modified || rowtoUpdate.Key.RowState==DataRowState.Added) {
					// Check for all constraint or link type columns if there are the appropriate entries. To do this we need to examine
					// the type of the column, and its constraint - if it is not properly set up, no constraints/links are necessary.
					foreach(DBILibrary.DBI_Column col in rowtoUpdate.Value.Schema.Columns) {
						// A derived record's base link makes it wait for its new base record; the base record's Derived back-link
						// (not stored) is left out, or the pair would wait for each other.
						if(col.IsConstrained && col.LinkageType!=DBILibrary.DBI_Relation.LinkageTypes.Derived) {
							// a constraint of a column column 'x' in the schema lets us find the DBI_Table 't' that is constrained; we have to look in the dataset for the
							// corresponding data table (since we only put data tables in that are involved in this update). 't' in the dataset may not be present at all if no rows referencing it have been modified. Otherwise we can
							// find out constraint logic by looking up the given foreign key value (obtained from 'x' in the row 'r' of the row we are examining).
							DataTable constraintTable=changes.Tables[col.ConstrainedBy.Table.Name];
							if(constraintTable!=null) {
								Object value=rowtoUpdate.Key[col.Name];
								if(value != null) {
									// Rows.Find needs a primary key on the changes table and looks
									// the value up by that key.
									DataRow constraintRow=constraintTable.Rows.Find(value);
									if(constraintRow!=null) {
										// the row we found will be handled by this algorithm if added, but if it is unchanged then we are dealing with
										// a constraint to an existing row in the server. This will already be resolved so skip it.
										// A modified record goes first when its added record or derived record links to it: their triggers may rewrite it (a new
										// state history record makes itself its work order's current one; a postal address's code is its location's).
										if(
											(constraintRow.RowState==DataRowState.Added || constraintRow.RowState==DataRowState.Modified && (rowtoUpdate.Key.RowState==DataRowState.Added || col.LinkageType==DBILibrary.DBI_Relation.LinkageTypes.Base))
											&& constraintRow!=rowtoUpdate.Key // a row constraining itself imposes no ordering.
										)
										{
											RowUpdateInfo constraintRowInfo=UpdatedRows[constraintRow];
											constraintRowInfo.DependentRowInfos.Add(rowtoUpdate.Value);
											// Take the row out of its ready set only on the first
											// precedent; later precedents just raise the count.
											if(rowtoUpdate.Value.PrecedentCount==0)
												_=TableUpdateGroups[rowtoUpdate.Value.Schema].Remove(rowtoUpdate.Value);
											rowtoUpdate.Value.PrecedentCount++;
										}

									}
								}
							}
						}
					}
				}
				// Second pass, for modified rows and to-be-deleted rows (shown as Unchanged after
				// RejectChanges): a row that this row originally referenced and that is also being
				// deleted must wait until this row is sent, so the referenced row is deleted only
				// after its last reference changes or goes away.
				if(rowtoUpdate.Key.RowState==DataRowState.Modified || rowtoUpdate.Key.RowState==DataRowState.Unchanged) {
					// Check for all constraint links in Modified and Unchanged (i.e. to-be-deleted) rows: a row that this row originally
					// referenced and that is itself to be deleted must wait until this row has been updated.
					foreach(DBILibrary.DBI_Column col in rowtoUpdate.Value.Schema.Columns) {
						if(col.IsConstrained && col.LinkageType!=DBILibrary.DBI_Relation.LinkageTypes.Derived) {
							DataTable tableMightConstrain=changes.Tables[col.ConstrainedBy.Table.Name];
							if(tableMightConstrain!=null) {
								// The Original version is read because the stored database value,
								// not the edited one, is what still holds the reference on the
								// server.
								Object value=rowtoUpdate.Key[col.Name, DataRowVersion.Original];
								if(value != null) {
									DataRow constraintRow=tableMightConstrain.Rows.Find(value);
									if(constraintRow!=null) {
										if(
											constraintRow.RowState==DataRowState.Unchanged
											&& constraintRow!=rowtoUpdate.Key // a row constraining itself imposes no ordering.
										) {
											RowUpdateInfo constraintRowInfo=UpdatedRows[constraintRow];
											rowtoUpdate.Value.DependentRowInfos.Add(constraintRowInfo);
											if(constraintRowInfo.PrecedentCount==0)
												_=TableUpdateGroups[constraintRowInfo.Schema].Remove(constraintRowInfo);
											constraintRowInfo.PrecedentCount++;
										}

									}
								}
							}
						}
					}
				}
			}
			// Rows were undeleted only to let Rows.Find and RowState checks see their values;
			// delete them again before sending so they reach the server as deletions.
			foreach(KeyValuePair<DataRow, RowUpdateInfo> ru in UpdatedRows) {
				if(ru.Key.RowState==DataRowState.Unchanged) {
					ru.Key.Delete();
				}
			}
			// Topological send loop: each pass picks the first table with ready rows (zero
			// precedents), sends them in one call, and releases their dependents. A dependency
			// cycle leaves every group empty while rows remain, so tableForRowsToUpdate stays null
			// and the TableUpdateGroups lookup throws.
			while(UpdatedRows.Count>0) {
				List<DataRow> DataRowGroup=new List<DataRow>();
				// Find a table that has rows with no outstanding precedents
				DBILibrary.DBI_Table tableForRowsToUpdate=null;
				foreach(KeyValuePair<DBILibrary.DBI_Table, Set<RowUpdateInfo>> t in TableUpdateGroups) {
					if(t.Value.Count>0) {
						tableForRowsToUpdate=t.Key;
						break;
					}
				}
				Set<RowUpdateInfo> rowsInTableForRowsToUpdate=TableUpdateGroups[tableForRowsToUpdate];
				// Rows released into this same table while draining are picked up by repeating the
				// loop, so one server call carries them too. E.g. added parent P and added child C
				// in one table: pass one takes P, C's count drops to 0 and is added back here,
				// pass two takes C, and both go in a single call in the order P, C.
				do {
					// Remove the rows to be updated at once (we were maitaining this list as we went and used a hash to avoid duplicates)
					List<RowUpdateInfo> addedRows=new List<RowUpdateInfo>(rowsInTableForRowsToUpdate);
					rowsInTableForRowsToUpdate.Clear();
					// Add the rows to the actual work group, so we can send it to the server later.
					foreach(RowUpdateInfo ru in addedRows) {
						DataRowGroup.Add(ru.Row);
						// Remove the row from the tables we are dealing with, so we can find the next rows being inserted
						_=UpdatedRows.Remove(ru.Row);
						// Decrement the precedent count for the rows that depend on this one, and add any of them that hit zero to the set of rows
						// to dispatch in the next combined update.
						foreach(RowUpdateInfo dependentRow in ru.DependentRowInfos) {
							// A dependent becomes ready only when its last precedent has been
							// sent; AddUnique keeps it from being queued twice.
							if(--dependentRow.PrecedentCount==0)
								TableUpdateGroups[dependentRow.Schema].AddUnique(dependentRow);
						}
					}
				} while(rowsInTableForRowsToUpdate.Count>0);
				Session.UpdateGivenRowsInSingleTable(tableForRowsToUpdate, DataRowGroup.ToArray(), options);
			}
		}
	}
}
