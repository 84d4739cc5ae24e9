using System;
using System.Collections.Generic;
using System.Data;

using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.XAF.Database.Layout;

namespace Dalsavik.Libraries.DBAccess {
    /// <summary>
    /// The EnumerableDrivenSessionWithUpdate classes Provides the implementation structure for a Session accessing a foreign
    /// data source that must import and export some form of ItemT objects, pre-represented for effeciency purposes by PreparedItemT
    /// into this XAF model.
    ///
    /// In this model, the idea is that the GetItemEnumerable() method returns an IEnumerable for some specified table (SelectSpecification)
    /// of ItemT objects. For idempotency, this result is an enumerable - to be requested multiple times in the course of the session, rather than
    /// simply a list - as the query must be repeated in the context of updates that may take place in a transaction.
    /// The IEnumerable result objects returned must refer to objects as obtained by some query specified on a given table and filter. The objects
    /// returned are of type ItemT, but before table or filter evaluation are prepared into an objects of type PreparedItemT to permit faster base and
    /// derived table evaluation; the object type returned by the enumerable is still ItemT as an object of type PreparedItemT is associated with
    /// each object which makes this method faster allowing each value to be calculated by calling another method passing in both the original ItemT
    /// and its corresponding PreparedItemT. ItemT objects for querying are prepared into PreparedItemT objects via the PrepareItem method, are
    /// evaluated, and then return the PreparedItemT to their container for disposal by calling UnprepareItem. This model allows efficient implementation
    /// of self-joins in cases where the effeciency of making two enumerations is still better than N^2 evaluation ..
    /// </summary>
    /// <remarks>
    /// ItemT and PreparedItemT must be such that no subject to change between GetItemEnumerable calls, PrepareItem calls on an ItemT (based on its subsequent state
    /// can modify the type or content of the associated PreparedItemT.
    /// </remarks>
    /// <typeparam name="ItemT">The object type associated with the data object involved in each item being enumerated</typeparam>
    /// <typeparam name="PreparedItemT">An enumerated representation for effeciency for each item being enumerated.</typeparam>
    public abstract class EnumerableDrivenSessionWithUpdate<ItemT, PreparedItemT>
        : EnumerableDrivenSession<ItemT, PreparedItemT> {
        /// <summary>
        /// Begin updating a new or modified object before updating the fields.
        /// </summary>
        protected abstract void BeginUpdate(PreparedItemT x);

        /// <summary>
        /// Finish updating a new or modified object after updating the fields.
        /// </summary>
        protected abstract void CommitUpdate(PreparedItemT x);

        //
        // EnumerableDrivenSessionWithUpdate
        //

        /// <summary>
        /// Construct an instance of class EnumerableDrivenSessionWithUpdate.
        /// </summary>
        public EnumerableDrivenSessionWithUpdate(IConnectionInformation connection, IServer server)
            : base(connection, server) {
            // The constructor creates the OperationControl here so that PerformTransaction can
            // always rely on it being present.
            TransactionOperationControl = new Libraries.OperationHandling.OperationControl();
        }

        //
        // EnumerableDrivenSessionWithUpdate
        //

        /// <summary>
        /// Override this function to create a data row containing for the given table 't' numRows rows with a full complement of columns for fields
        /// in the table and its base tables.  Rows are owned by the DBIDataTable for the DBI_Table 't'
        /// </summary>
        public override DBIDataSet New(DBI_Table table, int numRows) {
            // Create a data set to contain numRows of data.
            DBIDataSet ds = new DBIDataSet(table.Database, Server);
            // Constraints are off so rows can be added one table at a time. Links between variant
            // tables are filled in only after the row for each table in the chain exists.
            ds.EnforceConstraints = false;

            // Create a set of rows for a template and default values
            DBIDataSet templateDataSet = new DBIDataSet(table.Database, Server);
            templateDataSet.EnforceConstraints = false;
            DataRow derivedRow = null;
            DBI_Table currTable = table;
            DBI_Table derivedTable = null;

            // Generate a template data set
            do {
                currTable.EnsureDataTableExists(templateDataSet);
                DataTable dataTable = currTable.GetDataTable(templateDataSet);
                DataRow dataRow = dataTable.NewRow();
                currTable.InternalIdColumn[dataRow] = GetNewRowId(currTable);
                dataTable.Rows.Add(dataRow);
                derivedTable = currTable;
                // After the loop ends, derivedRow and derivedTable refer to the base-most table's
                // template row. The template loop only needs one row per table, and these values
                // are reset before the rows are built.
                derivedRow = (derivedTable.GetDataTable(templateDataSet)).Rows[0];
                DBI_Table baseTable = currTable.VariantBaseTable;
                currTable = baseTable;
            } while (currTable != null);

            // Build the set of rows requested
            for (int i = 0; i < numRows; i++) {
                // Each requested record starts again at the given table and walks down through its
                // variant base tables. This gives one row per table in the chain, and each row is
                // linked to the row of the table derived from it.
                derivedRow = null;
                currTable = table;
                derivedTable = null;
                do {
                    currTable.EnsureDataTableExists(ds);
                    DataRow dataRow;
                    DataTable dataTable = currTable.GetDataTable(ds);
                    dataRow = dataTable.NewRow();
                    DataRow templateDataRow = templateDataSet.Tables[currTable.Name].Rows[0];
                    // Every column is copied from the template row, so all rows of one table in a
                    // New call share the template's values. The Id and variant link columns are
                    // then overwritten by setupNewRowColumns.
                    for (int j = dataRow.Table.Columns.Count; --j >= 0; ) {
                        string colName = dataRow.Table.Columns[j].ColumnName;
                        dataRow[colName] = templateDataRow[colName];
                    }
                    setupNewRowColumns(currTable, dataRow, derivedTable, derivedRow);
                    dataTable.Rows.Add(dataRow);
                    derivedRow = dataRow;
                    derivedTable = currTable;
                    DBI_Table baseTable = currTable.VariantBaseTable;
                    currTable = baseTable;
                } while (currTable != null);
            }
            return ds;
        }

        /// <summary>
        /// If an object is to be added (RowState Added) this function supplies the identifier for the new record. The
        /// default behaviour is to return a new Guid.
        /// </summary>
        protected virtual Guid GetGuidId() {
            return Guid.NewGuid();
        }

        // Returns a random Id for the row suitable for the type of the table's Id column.
        /// <summary>
        /// If an object is to be added (RowState Added) this function supplies the identifier for the new record, a value which
        /// will not be found in any preexisting record in the table. The implementation uses GetGuidId and thus only supports
        /// IdTypeInfo and BlobTypeInfo Id columns.
        /// </summary>
        /// <param name="t">The layout.Table whose Id we want to create.</param>
        /// <returns>A value to use for the Id of the indicated record.</returns>
        protected object GetNewRowId(Table t) {
            TypeInfo.TypeInfo typ = t.Id.EffectiveType;
            // Flesh out Ids as they are required
            //
            if (typ is IdTypeInfo)
                return GetGuidId();
            if (typ is BlobTypeInfo) {
                // The Id is a byte array whose minimum length comes from the blob's size type. A
                // Guid gives 16 bytes, so a minimum of 20 returns a 20-byte array with the Guid in
                // the first 16 bytes and zeros after. If the minimum is 16 or less, the 16 Guid
                // bytes are returned unchanged.
                int requiredLength = (int)((BlobTypeInfo)typ).SizeType.NativeMinLimit(typeof(int));
                byte[] returnarray = GetGuidId().ToByteArray();
                if (requiredLength <= returnarray.Length)
                    return returnarray;
                byte[] largerRequired = new byte[requiredLength];
                Array.Copy(returnarray, largerRequired, returnarray.Length);
                return largerRequired;
            }
            if (typ is IntegralTypeInfo)
                throw new NotImplementedException(GeneralKeyBuilder.I("EnumerableDrivenSessionWithUpdate does not support creation of records with integral Ids"));
            throw new NotImplementedException(Strings.IFormat("Unable to create row Ids of type '{0}'", typ.ToString()));
        }

        private void setupNewRowColumns(DBI_Table currTable, DataRow currRow, DBI_Table derivedTable, DataRow derivedRow) {
            // A fresh Id replaces the template's Id, so no two built rows share one. Because of
            // this, the template Id set while the template is built never appears in the returned
            // rows.
            DBClient.SetReadOnlyColumn(currRow, currTable.InternalIdColumn, GetNewRowId(currTable));
            if (derivedRow != null) {
                // The derived row gets the base row's fresh Id as its base record reference. If
                // this table also has a column pointing back to the derived table, that column is
                // filled in the other direction.
                DBClient.SetReadOnlyColumn(derivedRow, derivedTable.VariantBaseRecordIDColumn, currRow[currTable.InternalIdColumn.Name]);
                DBI_Column varDerivedBaseColumn = currTable.VariantDerivedRecordIDColumns[derivedTable];
                if (varDerivedBaseColumn != null)
                    DBClient.SetReadOnlyColumn(currRow, varDerivedBaseColumn, derivedRow[derivedTable.InternalIdColumn.Name]);
            }
        }

        /// <summary>
        /// This function is used by the default implementation of UpdateGivenRowsInSingleTable to add a new behind-the-scenes item.
        /// Derived class can override it to perform the necessary actions, or an override can throw the stub exception which is the current behaviour.
        /// Note that the table handled by this implementation will be solely the specified or Base-most table in the case of a variant table.
        /// </summary>
        /// <param name="items">The enumerable that the data's items can be enumerated from, provided should additional associations be required.</param>
        /// <param name="id">The Id of the newly constructed data object, provided so explicit construction of an object can use it if desired.</param>
        /// <returns>The item representing the newly created behind-the-scenes object. Depending on whether GetItemEnumerable returns a read-only enumerator,
        /// this value may or may not be the value that will be retrieved for additional fields as the rows in the associated data set are scanned. Two implementations
        /// of this function are envisaged. For write enumerables this function will simply create the behind-the-scenes object and will return the item that the
        /// enumeration will yield itself. For read-only enumerations, this function will construct the behind-the-scenes object and another over topping object
        /// suitable to represent the new data in the enumeration and it is that item that will be returned.</returns>
        protected virtual ItemT AddItem(IEnumerable<ItemT> items, object id) {
            throw new NotImplementedException(GeneralKeyBuilder.I("Rows cannot be added"));
        }

        /// <summary>
        /// This function is used by the default implementation of UpdateGivenRowsInSingleTable to delete an item.
        /// Derived class can override it to perform the necessary actions, or an override can throw the stub exception which is the current behaviour.
        /// </summary>
        /// <param name="items">The enumerable from which the items had been previously enumerated; it may now need to be enumerated again to find the items.</param>
        /// <param name="item">The item to be deleted - which may or may not be an item in the enumeration itself - freshly obtained to confirm it still exists.</param>
        protected virtual void DeleteItem(IEnumerable<ItemT> items, ItemT item) {
            throw new NotImplementedException(GeneralKeyBuilder.I("Rows cannot be deleted"));
        }

        public override int UpdateGivenRowsInSingleTable(DBI_Table dbit, DataRow[] rows, Server.UpdateOptions options) {
            int result = 0;
            // With no rows, nothing is enumerated and zero is returned. Otherwise the first row's
            // table supplies the column mapping for every row passed in.
            if (rows.Length == 0)
                return result;
            DBIDataTable dataTable = (DBIDataTable)rows[0].Table;
            IEnumerable<ItemT> items = GetItemEnumerable(dbit);
            if (items == null)
                throw new GeneralException(KB.K("No rows exist to update"));
            // Rows are walked from last to first. Each row that is not Unchanged or Detached
            // counts once toward the result, but a modified or deleted row whose item no longer
            // passes the Id filter is skipped and not counted.
            for (int i = rows.Length; --i >= 0; ) {
                DataRow row = rows[i];
                if (row.RowState != DataRowState.Unchanged && row.RowState != DataRowState.Detached) {
                    // Added rows have no Original version, so their Id is read from Current.
                    // Modified and deleted rows use Original, and a deleted row's Current version
                    // cannot be read at all.
                    object rowId = dbit.InternalIdColumn[row, row.RowState == DataRowState.Added ? DataRowVersion.Current : DataRowVersion.Original];
                    // The Specification is replaced by a filter on this row's Id before the
                    // mapping list and base filter are built. Those calls read it, so this
                    // assignment must come first.
                    Specification = new SelectSpecification(dbit, null, new SqlExpression(dbit.InternalId).Eq(SqlExpression.Constant(rowId)), null);
                    DBI_Table derivedRowTable;
                    IEnumerable<ColumnEvaluator> colEvaluators = BuildMappingList(dataTable, out derivedRowTable);
                    SqlExpression baseFilter = TransformFilter(dbit);
                    ItemT item = default(ItemT);
                    if (row.RowState == DataRowState.Added) {
                        // The item comes from AddItem, not from the enumeration. By default
                        // AddItem throws, so adding rows needs an override.
                        item = AddItem(items, rowId);
                    } else {
                        bool found = false;
                        // The whole enumeration is scanned, with no break. If more than one item
                        // passes the filter, the last one matched is the one updated or deleted.
                        foreach (ItemT x in items) {
                            // CurrentItem must be set before the filter is evaluated.
                            // UnprepareItem runs in the finally, so every prepared item is
                            // released even when evaluation throws or the item is skipped.
                            CurrentItem = PrepareItemForRead(x);
                            try {
                                if (!(bool)baseFilter.Evaluate())
                                    continue;
                            }
                            finally {
                                UnprepareItem(x, CurrentItem);
                            }
                            item = x;
                            found = true;
                        }
                        // A modified or deleted row with no matching item is skipped quietly, so
                        // the row is not updated and not counted.
                        if (!found)
                            continue;
                    }
                    if (row.RowState == DataRowState.Deleted) {
                        DeleteItem(items, item);
                    } else {
                        CurrentItem = PrepareItemForWrite(item);
                        try {
                            BeginUpdate(CurrentItem);
                            foreach (ColumnEvaluator pair in colEvaluators)
                                if (pair.TargetColumn.Schema.LinkageType != DBI_Relation.LinkageTypes.Derived && pair.TargetColumn.Schema != dbit.InternalIdColumn && pair.NormalUpdater != null)
                                    pair.NormalUpdater(CurrentItem, pair.TargetColumn[row]);
                            CommitUpdate(CurrentItem);
                        }
                        finally {
                            UnprepareItem(item, CurrentItem);
                        }
                    }
                    ++result;
                }
            }
            // This is reached only on normal completion. An exception thrown while handling a row
            // leaves the enumerable unclosed.
            CloseItemEnumerable(items);
            return result;
        }

        public override void PerformTransaction(bool commitBeforeReturn, Server.Transaction trans) {
            PerformTransaction(commitBeforeReturn, IsolationLevel.Unspecified, trans);
        }

        public override void PerformTransaction(bool commitBeforeReturn, IsolationLevel level, Server.Transaction trans) {
            // When another transaction is already running, the work joins that outer transaction.
            // It can never commit on its own, so a request to commit here is rejected.
            if (TransactionOperationControl.OperationInProgress) {
                //
                // We are in an operation that controls transactions.
                // If we are being asked to commit within the containing transaction, then this nested
                // transaction is not permitted (it would imply some notion of nesting to simulate a transaction,
                // or a commit/abort step); if this transaction is nested check that we're attempting no commit and just issue
                // the transaction - which in fact is taking care of our caller's transaction as appropriate currently.
                //
                if (commitBeforeReturn)
                    throw new GeneralException(KB.K("Nested transactions are not supported"));
                trans();
            } else {
                // The controlled operation marks a transaction as in progress while trans runs,
                // which is what makes the nested case above detectable. On any exception the
                // operation is marked failed before the exception is rethrown.
                using (Libraries.OperationHandling.OperationControl.Operation ctrlOper = TransactionOperationControl.NewControlledOperation())
                    try {
                        trans();
                    }
                    catch {
                        ctrlOper.Fail();
                        throw;
                    }
            }
        }
    }
}
