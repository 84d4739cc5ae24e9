using System;
using System.Collections.Generic;
using System.Data;

using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Translation;
namespace Dalsavik.Libraries.DBAccess {
	/// <summary>
	/// Extend the basic data set object with some database-specific functionality (see the propagation of changes during Merge processing).
	/// For the most part, it's just a data table cache for a specific database, extended with an understanding of a schema and primary table
	/// and with functions to propagate new changes in the database based on what we see in this data
	/// </summary>
	[System.ComponentModel.DesignerCategory("Code")]
	public class DBDataSet : DBIDataSet {
		private DBClient pDB;
		public DBClient DB {
			get {
				return this.pDB;
			}
		}
		/// <summary>
		/// Parameterless constructor for derived classes; no schema, server or update propagation is set up.
		/// </summary>
		protected DBDataSet() : base(null, null) {
		}
		/// <summary>
		/// This constructor just creates a dataset and does not establish any updating or association with a physical database or server.
		/// Used primarily in the query result dataset kept by QueryReport.
		/// </summary>
		/// <param name="schema"></param>
		public DBDataSet(DBI_Database schema, IServer server)
			: base(schema, server) {
		}

		/// <summary>
		/// This constructor sets up a call-back into declarative update propagation management (see UpdatePropagator mechanism).
		/// </summary>
		/// <param name="db">The database we're setting up for and are associated with.</param>
		public DBDataSet(DBI_Database schema, DBClient db) : this(schema, db==null?null:db.Session.Server) {
			pDB = db;
			// Propagation is set up only when a DB is given and its cache manager accepts this
			// schema. Otherwise the generator and subscriber stay null, and every member that uses
			// them turns into a no-op.
			if (DB != null && DB.CompatibleCacheManagerSchema(DBISchema)) {
				pUpdatePropagatorGenerator = new DBUpdatePropagator.Generator(this, DB.UpdatePropagator);
				UpdatePropagatorGenerator.Enabled = true;
				pUpdatePropagatorSubscriber = new DBUpdatePropagator.Subscriber(this, DB.UpdatePropagator);
			}
		}

		/// <summary>
		/// Create a clone as we would normally, then copy the DB association into the new one.
		/// </summary>
		/// <returns></returns>
		public override DataSet Clone() {
			var c = (DBDataSet)base.Clone();
			// Only the DB association is copied. The clone gets no generator or subscriber from
			// this method, so it does not take part in update propagation.
			c.pDB = pDB;
			return c;
		}
		/// <summary>
		/// This removes the link to the UpdatePropagator subscriber used through the RefreshView event that refreshes the DB "shared views"
		/// and disables any <see cref="UpdatePropagatorGenerator"/> that informs the DB "shared views" of cascaded changes.
		///
		/// Use this if you want to access this dataset independently of the normal
		/// data of the associated database, for example to get a new version of the same data.
		/// </summary>
		public void DisableUpdatePropagation() {
			if (this.UpdatePropagatorSubscriber != null) {
				// The subscriber is cleaned up and released, so RefreshView additions and removals
				// after this point are ignored.
				this.UpdatePropagatorSubscriber.Cleanup();
				this.pUpdatePropagatorSubscriber = null;
			}
			if (this.UpdatePropagatorGenerator != null) {
				// The generator is kept but disabled, not released, so UpdatePropagatorGenerator
				// stays non-null.
				this.UpdatePropagatorGenerator.Enabled = false;
			}
		}

		/// <summary>
		/// Obtain an update propagation deferral from the generator, or null if there is no generator.
		/// </summary>
		public IDisposable UpdatePropagationDeferral() {
			// A null result can be used directly in a using statement, so callers need no separate
			// check.
			if (this.UpdatePropagatorGenerator != null)
				return UpdatePropagatorGenerator.UpdatePropagationDeferral();
			else
				return null;
		}

		/// <summary>
		/// Add/remove event handlers for the data view that uses forwarding of change notifications so they don't need to query the
		/// entire database on every minimal change.
		/// </summary>
		public event UpdatePropagator.RefreshEventHandler RefreshView {
			add {
				// Without a subscriber, handlers are silently discarded and never called.
				if (this.UpdatePropagatorSubscriber != null)
					this.UpdatePropagatorSubscriber.RefreshView += value;
			}
			remove {
				if (this.UpdatePropagatorSubscriber != null)
					this.UpdatePropagatorSubscriber.RefreshView -= value;
			}
		}
		/// <summary>
		/// Set the RowSynchronizationTester for <see cref="UpdatePropagatorSubscriber"/> or ignore if we don't have one
		/// </summary>
		public UpdatePropagator.RowSynchronizationTester CanSynchronizeRow {
			set {
				// Without a subscriber the tester is dropped.
				if (this.UpdatePropagatorSubscriber != null)
					this.UpdatePropagatorSubscriber.CanSynchronizeRow = value;
			}
		}
		internal DBUpdatePropagator.Generator UpdatePropagatorGenerator {
			get {
				return pUpdatePropagatorGenerator;
			}
		}
		private DBUpdatePropagator.Generator pUpdatePropagatorGenerator;
		internal DBUpdatePropagator.Subscriber UpdatePropagatorSubscriber {
			get {
				return pUpdatePropagatorSubscriber;
			}
		}
		private DBUpdatePropagator.Subscriber pUpdatePropagatorSubscriber;

		/// <summary>
		/// Use the DataRow accept method instead of merge to manage updates of our main Table cache.
		/// This is the optimal strategy for a unique primary key table which is populating a cache after an insert query.
		/// </summary>

		internal DataRow MergeAcceptAndReturnSingleRowCached(DBI_Table t, DataSet sourceDs) {
			DataTable sourceTable=sourceDs.Tables[t.Name];
			// An empty result yields null, and the cache is left untouched.
			if (sourceTable.Rows.Count==0)
				return null;
			DataRow sourceRow=sourceTable.Rows[0]; // just so we can use variable name sourceRow instead of sourceTable.Rows[0]
			// we know that the row in sourceDs is in fact in sourceTable, so lets start the search for a corresponding
			// row in cache from there. We know that we can't be working with physical-dataset-specific indexes since this
			// dataset isn't part of the physical server design.
			DataRow cacheRow;
			DataTable cacheTable=this.Tables[t.Name];
			if (cacheTable != null) {
				if (cacheTable.PrimaryKey.Length>0) {
					// Set up the search value array
					object[] keyvalues=new object[sourceTable.PrimaryKey.Length];
					// Key values are taken in the order of the source table's primary key. Find
					// matches them positionally against the cache table's key, so both keys must
					// list their columns in the same order.
					for (int iv=keyvalues.Length; --iv>=0; )
						keyvalues[iv]=sourceRow[sourceTable.PrimaryKey[iv]];
					cacheRow=cacheTable.Rows.Find(keyvalues);
					if (cacheRow != null) {
						// We already have a row in the cache for the key! Lets check if the values changed and
						// interpretate changes to the values according to the type, as the computer would see them.
						bool changedRow=false;
						for (int icv= t.Columns.Count; --icv >=0; ) {
							// Once one column differs, every remaining column is copied without
							// comparing it. The loop runs from the last column down, so columns
							// with lower indexes than the first difference are always overwritten.
							if (changedRow || !cacheRow[icv].Equals(sourceRow[icv])) {
								if (!changedRow) {
									/*
									 * Check for binary data which may have returned an equal value distinct byte array.
									 */

									Type type=cacheTable.Columns[icv].DataType;
									if (type.IsArray) {
										Array cv=sourceRow[icv] as Array;
										Array nv=cacheRow[icv] as Array;
										int i;
										// A null on either side, or differing lengths, is treated
										// as a changed value without comparing elements.
										if (cv==null || nv==null || cv.Length!=nv.Length)
											i=0;
										else if (type==typeof(byte[])) {
											for (i=cv.Length; --i>=0; )
												if (((byte[])cv)[i]!=((byte[])nv)[i])
													break;
										}
										else if (type==typeof(char[])) {
											for (i=cv.Length; --i>=0; )
												if (((char[])cv)[i]!=((char[])nv)[i])
													break;
										}
										else
											for (i=cv.Length; --i>=0; )
												if (!cv.GetValue(i).Equals(nv.GetValue(i)))
													break;
										// i drops below zero only when the element loop ran to the
										// end without a break. That means the arrays have equal
										// length and equal elements, for example two 3-byte arrays
										// leave i at -1. A null array or a length mismatch sets i
										// to 0 and counts as a change.
										if (i < 0) {
											// The values are actually equal!
											continue;
										}
									}
									changedRow=true;
									// Always want to propagate this change as an Update. Otherwise, if the row changes null values to
									// non-null it'll look like an Add.
									cacheRow.BeginEdit();	// Note this does not appear to result in RowChanging and/or RowChanged events.
								}
								// Temporarily clear ReadOnly so the cached value can be replaced.
								bool ro=cacheTable.Columns[icv].ReadOnly;
								try {
									cacheTable.Columns[icv].ReadOnly=false;
									cacheRow[icv]=sourceRow[icv];
								}
								finally {
									cacheTable.Columns[icv].ReadOnly=ro;
								}
							}
						}
						if (changedRow) {
							cacheRow.EndEdit();
							// After EndEdit the row is Modified. Accepting here leaves it
							// Unchanged, so the cache holds no pending changes for the refreshed
							// values.
							cacheRow.AcceptChanges();
							// Since all this work is done before we call the generator..Fetched method, we would have to wait until
							// we're off the call to inform the UpdatePropagator mechanism - there's no point getting into the
							// fray of the partial-update to cached data.
							this.InformUpdatePropagator(new DataRow []{ sourceRow });
						}
						return cacheRow;
					}
				}
			}
			else {
				// The new cache table receives the source's extended properties, which are copied
				// by key and overwrite entries with the same key.
				EnsureDataTableExists(new DBI_Table[]{t});
				cacheTable=this.Tables[t.Name];
				// Unfortunately this doesn't appear to inherit, we will have to fix up primary keys, etc. Sigh.
				foreach (System.Collections.DictionaryEntry de in sourceTable.ExtendedProperties) {
					cacheTable.ExtendedProperties[de.Key]=de.Value;
				}
			}
			// This point is reached when the cache table has no primary key, when no cached row
			// has the key, or when the table was just created.
			cacheRow=cacheTable.NewRow();
			object[] items;
			// With equal counts the whole item array is used. Otherwise only the first
			// t.Columns.Count values are taken. If the source row has fewer columns than that,
			// Array.Copy throws.
			if (t.Columns.Count==sourceRow.Table.Columns.Count) {
				items=sourceRow.ItemArray;
			}
			else {
				// The source row's column count differs from our metadata's; copy only the columns our metadata defines.
				items=new object[t.Columns.Count];
				Array.Copy(sourceRow.ItemArray, items, t.Columns.Count);
			}
			cacheRow.ItemArray=items;
			cacheTable.Rows.Add(cacheRow);
			// The freshly added row goes from Added to Unchanged, so it looks like fetched data
			// rather than a pending insert.
			cacheRow.AcceptChanges();
			// Since all this work is done before we call the generator..Fetched method, we would have to wait until
			// we're off the call to inform the UpdatePropagator mechanism - there's no point getting into the
			// fray of the partial-update to cached data.
			this.InformUpdatePropagator(new DataRow []{ sourceRow });
			return cacheRow;
		}

		/// <summary>
		/// If we didn't have the existing row in cache then we still might want to do an Add w/o a Fetch. In this
		/// case we'll want to create a new row and add it to the cache, avoiding a Merge (and the possible non-fatal
		/// but really nasty error raised by Merge if the source had columns the cache does not have).
		/// </summary>
		/// <param name="t"></param>
		/// <param name="sourceDs"></param>
		/// <returns></returns>
		internal DataRow MergePreserveAndReturnSingleAddedRowCached(DBI_Table t, DataSet sourceDs) {
			DataTable sourceTable=sourceDs.Tables[t.Name];
			if (sourceTable.Rows.Count==0)
				return null;
			DataRow sourceRow=sourceTable.Rows[0]; // name variable sourceRow to avoid notational confusion about what we're looking at
			DataTable cacheTable=this.Tables[t.Name];
			if (cacheTable == null) {
				EnsureDataTableExists(new DBI_Table[]{t});
				cacheTable=this.Tables[t.Name];
				// Unfortunately this doesn't appear to inherit, we will have to fix up primary keys, etc. Sigh.
				foreach (System.Collections.DictionaryEntry de in sourceTable.ExtendedProperties) {
					cacheTable.ExtendedProperties[de.Key]=de.Value;
				}
			}
			DataRow cacheRow=cacheTable.NewRow();
			object[] items;
			if (t.Columns.Count==sourceRow.Table.Columns.Count) {
				items=sourceRow.ItemArray;
			}
			else {
				// The source row's column count differs from our metadata's; copy only the columns our metadata defines.
				items=new object[t.Columns.Count];
				Array.Copy(sourceRow.ItemArray, items, t.Columns.Count);
			}
			cacheRow.ItemArray=items;
			// Skip the step of accepting changes for the new row, which would otherwise cause us to loose any distinct row state
			// already recorded - we want to preserve it as is.
			cacheTable.Rows.Add(cacheRow);
			return cacheRow;
		}

		internal void MergeAndAcceptCached(DataSet sourceDs, DBI_Table primaryTable, bool isFiltered, bool containsTrueColumns, bool deleteUnfetchedRowsFromTable) {
			foreach (DBIDataTable sourceTable in sourceDs.Tables) {
				// Here we must find the target table by name since the fetch code doesn't have a reference to the DBI_Table
				// from the query.
				DBI_Table bst=DBISchema.Tables[sourceTable];
				/*
				 * Ensure there is at least an empty table of the right schema (without importing from source).
				 */
				EnsureDataTableExists(new DBI_Table[]{bst});
				// The table is looked up after EnsureDataTableExists, so it is present even when
				// the cache did not yet hold it.
				DataTable cacheTable=bst.GetDataTable(this);
				/*
				 * Collect the rows in sourceTable which are deleted or differ from the corresponding row in the cache;
				 * only these are merged and reported to the update propagator.
				 */
				List<DataRow> mergeList=new List<DataRow>();
				foreach (DataRow dr in sourceTable.Rows) {
					// Deleted source rows are always merged. A row with no cached counterpart also
					// fails RowsEqual, because Find returns null, so it is merged too.
					if (dr.RowState == DataRowState.Deleted || !RowsEqual(dr, cacheTable.Rows.Find(bst.InternalIdColumn[dr])))
						mergeList.Add(dr);
				}
				if (mergeList.Count > 0) {
					DataRow[] mergeArray=mergeList.ToArray();
					// MissingSchema=Error to handle the case where we added a trigger column and forgot to change the cached schema.
					Merge(mergeArray, false, MissingSchemaAction.Error);
					// Inform the propagator for non-primary tables, or for the primary table when it has true columns.
					if (bst != primaryTable || containsTrueColumns) {
						InformUpdatePropagator(mergeArray);
					}
				}
				/*
				 * Remove from the cache any rows which do not appear in the fetched data.
				 */
				if (deleteUnfetchedRowsFromTable) {
					// The loop walks backwards because Delete followed by AcceptChanges removes
					// the row from the collection. A forward walk would skip the row that shifts
					// into the freed index.
					int i=cacheTable.Rows.Count;
					while (--i>=0) {
						DataRow cacheRow=cacheTable.Rows[i];
						if (cacheRow.RowState != DataRowState.Deleted) {
							DataRow fetchedRow=sourceTable.Rows.Find(bst.InternalIdColumn[cacheRow]);
							if (fetchedRow==null) {
								cacheRow.Delete();
								// Deleting a row that was still Added detaches it at once. Only
								// rows still attached need AcceptChanges to drop out of the table.
								if (cacheRow.RowState != DataRowState.Detached)
									cacheRow.AcceptChanges();
							}
						}
					}
				}
				/*
				 * An unfiltered fetch of the primary table with true columns is a complete reading of that table.
				 */
				if (bst == primaryTable  && !isFiltered && containsTrueColumns) {
					// This is called after deletion of unfetched rows, so the cache already
					// matches the full table when the propagator is informed.
					InformUpdatePropagatorOfEntireRowset(sourceTable);
				}
			} // The end of the foreach loop for each table
		}

		/// <summary>
		/// Submit information about changes to the dataset to the DBUpdatePropagator transaction to influence and inform refreshes to any viewing objects, by passing the modified rows.
		/// If there is a generator setup, call its Fetched method, deferred through the DB's transaction operation control. Otherwise assume not being used.
		/// </summary>
		/// <param name="changes"></param>
		private void InformUpdatePropagator(DataRow[] changes) {
			if (UpdatePropagatorGenerator != null) {
				// The callback is deferred through the transaction operation control. The
				// generator therefore sees the changes only after the current operation has
				// finished updating the cache, not in the middle of a partial update.
				DB.TransactionOperationControl.DeferHandler(Dalsavik.Libraries.OperationHandling.DeferHandling.Multiple, delegate () {
					UpdatePropagatorGenerator.Fetched(changes);
				});
			}
		}
		/// <summary>
		/// Inform DBUpdatePropagator about the fetch of an entire table. This should only be called as the
		/// result of fetching an entire table without any filtering.
		/// </summary>
		/// <param name="entireNewTable"></param>
		private void InformUpdatePropagatorOfEntireRowset(DBIDataTable entireNewTable) {
			if (UpdatePropagatorGenerator != null) {
				DB.TransactionOperationControl.DeferHandler(Dalsavik.Libraries.OperationHandling.DeferHandling.Multiple, delegate () {
					UpdatePropagatorGenerator.FetchedWholeTable(entireNewTable);
				});
			}
		}
		/// <summary>
		/// Columns are compared by position, not by name. A null row makes the result false, so a
		/// missing cached row always counts as different.
		/// </summary>
		public static bool RowsEqual(DataRow row1, DataRow row2) {
			if (row1 == null || row2 == null)
				return false;
			if (row1.Table.Columns.Count != row2.Table.Columns.Count)
				return false;
			for (int ic = row1.Table.Columns.Count; --ic >= 0; ) {
				Type t1 = row1.Table.Columns[ic].DataType;
				if (t1 != row2.Table.Columns[ic].DataType)
					return false;
				if (!ColumnValueEqual(t1, row1[ic], row2[ic]))
					return false;
			}
			return true;
		}
		/// <summary>
		/// Returns true only if every column of possibleChangesRow exists in baseRow with the same data type and an equal value.
		/// Returns false if either row is null.
		/// </summary>
		/// <param name="baseRow"></param>
		/// <param name="possibleChangesRow"></param>
		/// <returns></returns>
		public static bool RowHasChanges(DataRow baseRow, DataRow possibleChangesRow) {
			if (baseRow == null || possibleChangesRow == null)
				return false;
			for (int ic = possibleChangesRow.Table.Columns.Count; --ic >= 0; ) {
				DataColumn cBase;
				cBase = baseRow.Table.Columns[possibleChangesRow.Table.Columns[ic].ColumnName];
				if (cBase == null)
					return false;
				Type t1 = possibleChangesRow.Table.Columns[ic].DataType;
				if (t1 != cBase.DataType)
					return false;
				if (!ColumnValueEqual(t1, baseRow[cBase], possibleChangesRow[possibleChangesRow.Table.Columns[ic]]))
					return false;
			}
			return true;
		}

		private static bool ColumnValueEqual(Type columnDataType1, object val1, object val2) {
			// Equals on the boxed values covers scalars and DBNull against DBNull. Arrays reach
			// the element comparison below only when they are distinct instances.
			if (!val1.Equals(val2)) {
				if (!columnDataType1.IsArray)
					return false;
				// Arrays are never DBNull.Value but may well be null.
				if (val1 is DBNull || val2 is DBNull)
					return false;
				Array v1 = (Array)val1;
				Array v2 = (Array)val2;
				if (v1.Length != v2.Length)
					return false;
				if (columnDataType1 == typeof(byte[])) {
					for (int ic = v1.Length; --ic >= 0; )
						if (((byte[])v1)[ic] != ((byte[])v2)[ic])
							return false;
				}
				else if (columnDataType1 == typeof(char[])) {
					for (int ic = v1.Length; --ic >= 0; )
						if (((char[])v1)[ic] != ((char[])v2)[ic])
							return false;
				}
				else {
					for (int ic = v1.Length; --ic >= 0; )
						if (!v1.GetValue(ic).Equals(v2.GetValue(ic)))
							return false;
				}
			}
			return true;
		}
		protected override void Dispose(bool disposing) {
			// The generator is disabled before the subscriber is cleaned up, so nothing new is
			// generated while the subscriber detaches.
			if (UpdatePropagatorGenerator != null) {
				this.UpdatePropagatorGenerator.Enabled=false;
			}
			if (UpdatePropagatorSubscriber != null) {
				this.UpdatePropagatorSubscriber.Cleanup();
			}
			base.Dispose(disposing);
		}
	}
}
