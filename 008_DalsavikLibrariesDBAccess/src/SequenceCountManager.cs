using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Threading;

using Dalsavik.Libraries.DBILibrary;
using static Dalsavik.Libraries.DBILibrary.Server;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.XAF.Database.Layout;
using Dalsavik.Libraries.XAF.Database.Service;

namespace Dalsavik.Libraries.DBAccess {
	/// <summary>
	/// This class maintains the backlog of (possibly spoiled) serial numbers that could be assigned to
	/// new records we create. The selection of the next number to use depends on processing that must
	/// occur before creating/updating our records/serial seed and is not part of the normal xaf callback
	/// mechanism.
	/// 
	/// The only way to use this correctly without concurrency problems is as follows:
	/// 
	/// - Create one of these as a data member of the DBApplication or DBClient object
	/// - call ReserveSequence to ensure at least enough numbers (router, inventory) are available.
	///   There is no need to wrap this call in a transaction since the existence of a previous record in the
	///   database (to hold the spoiled serial number) is not required
	/// - Call Checkpoint() at the start of your transaction.
	/// - call ConsumeFirstReservedSequence() at the point you create a new record and use its serial number, or
	///   call ConditionallyConsumeFirstReservedSequence if you are only talking about the serial number of a newly-
	///   created record (not quite the same thing but we do use that as a reserved number).
	/// - if you have a Rollback operation in case an exception occurs during your transaction, invoke Rollback()
	///   just before or after the Rollback operation is started.
	/// - for more context-dependent conditional rollbacks (e.g. for a loop), use GetFormattedFirstReservedSequence()
	///   and a local variable to store the Formatted ID you can use to ConditionallyConsumed instead, then
	///   conditionally rollback when reprocessing occurs (and the seed would be back to the value it was when
	///   the identified value was first (conditionally) consumed). 
	///
	/// Changing the rollback mechanism and adding copies of managers for each application/seed type being resolved
	/// is still possible but more complicated than perhaps necessary; we currently do assume a client does not create
	/// multiple copies of any affected seed values and therefore resolve serials; two copies of this class for one
	/// serial number seed would not be concurrency-safe other than through the actual data update which is
	/// risky because it makes it invalid to reserve number of any kind in creating a different record type
	/// 
	/// Changes to the database seed value are just committed by the ReserveSequence as soon as they are reserved. We
	/// count on any numbers allocated by the transaction that creates the records (ConsumeFirstReservedSequence) to
	/// be committed or rolled back along with the data changes, which is what we'd expect by using the database(s) the
	/// way they were designed to be used.
	/// </summary>
	public class SequenceCountManager {
		/// <summary>
		/// The spoils table must have SpoiledValue and FormattedValue columns. LocalDataSet
		/// collects the pending spoils rows that Destroy commits.
		/// </summary>
		public SequenceCountManager(XAFClient db, DBI_Table spoiledCountTable, DBI_Variable seedVariable, DBI_Variable formatVariable) {
			FormatVariable = formatVariable;
			SpoiledCountTable = spoiledCountTable;
			SpoiledValueColumn = SpoiledCountTable.Columns["SpoiledValue"];
			FormattedValueColumn = SpoiledCountTable.Columns["FormattedValue"];
			SeedVariable = seedVariable;
			LocalDataSet = XAFDataSet.New(SpoiledCountTable.Database, db);
			LocalDataSet.EnsureDataTableExists(SpoiledCountTable);
			LocalSpoiledTable = SpoiledCountTable.GetDataTable(LocalDataSet);
		}
		/// <summary>
		/// This commits the remaining reserved numbers as spoils so that other clients can reuse
		/// them.
		/// </summary>
		public void Destroy() {
			ReturnReservedNumbers();
		}
		private DBDataSet CloneDataSetWithData(DataTable dt) {
			var res = (DBDataSet)dt.DataSet.Clone();
			res.DataSetName = Strings.IFormat("CloneDataSetWithData(\"{0}\")", dt.DataSet.DataSetName);
			res.Merge(dt);
			return res;
		}
		/// <summary>
		/// Proactively acquire a minimum number of serial numbers to ensure ConsumeReservedSequence and ConditionallyConsumeFirstReservedSequence will not block (or raise serialization errors)
		/// </summary>
		/// <param name="ncount"></param>
		public void ReserveSequence(uint ncount) {
			// We should design this to ensure our reads/writes are serializable and not cause deadlocks,
			// well we don't do it exactly that way right now. Hopefully we're in a transaction because
			// we could raise an exception from here that would otherwise be avoided by being in a transaction.
			int deadlockRetryCount = 10;
			// Loops until enough numbers are held. A retried deadlock or lock timeout comes back
			// here with Reserved restored to its count before the attempt, so the attempt starts
			// over cleanly.
			while ((uint)Reserved.Count < ncount) {
				int oldReservedCount = Reserved.Count;
				try {
					// Creating a new dataset avoids reading in data table rows that may be deleted or modified
					// It may or may not require a second read to update the rows we are adding, but we don't need to
					// worry about that.
					using (var contextDataSet = XAFDataSet.New(LocalDataSet.DBISchema, LocalDataSet.DB)) {
						try {
							// RepeatableRead keeps the spoiled rows and the seed that were read
							// locked until commit, so another client cannot take the same spoils
							// or seed range between the read and the update.
							contextDataSet.DB.PerformTransaction(true, IsolationLevel.RepeatableRead, delegate {
								// Get the existing spoiled serials first, to minimize our potential deadlock scenarios
								// We really don't expect more than a couple of rows to exist.
								contextDataSet.DB.ViewAdditionalRows(contextDataSet, SpoiledCountTable);
								// The seed is edited, not just read, so its row is locked before
								// the new seed value is written back.
								contextDataSet.DB.EditVariable(contextDataSet, SeedVariable, FormatVariable);
								string FormatString = (string)contextDataSet.DataVariables[FormatVariable].Value;
								ulong SequenceValue = (ulong)IntegralTypeInfo.AsNativeType(contextDataSet.DataVariables[SeedVariable].Value, typeof(ulong));
								DataTable contextSpoiledTable = SpoiledCountTable.GetDataTable(contextDataSet);
								// could use a select tag for the ordering but this should process fast.
								// Check for and consume existing spoils
								// We should only get one row out of the next statement, but this loop just
								// makes sure we remove everything from the table for the value(s) we consume
								DataView dv = new DataView(contextSpoiledTable, null, new SortExpression(new DBI_Path(SpoiledValueColumn)).ToDataExpressionString(), DataViewRowState.CurrentRows);
								foreach (DataRowView rv in dv) {
									DataRow r = rv.Row;
									ulong v = (ulong)IntegralTypeInfo.AsNativeType(SpoiledValueColumn[r], typeof(ulong));
									string f = Strings.IFormat(FormatString, v);
									// A spoil is reused only if it is below the current seed and
									// still formats to the same text under the current format
									// string. Rows that fail either test are deleted anyway.
									if (v < SequenceValue && f == (string)FormattedValueColumn[r]) {
										AppendReserved(new ReservedNumber(v, f));
									}
									// Every row that is visited is deleted, including the ones
									// that are reused, because each reused number gets its own new
									// row in LocalDataSet through AppendReserved.
									r.Delete();
									// In the rare event that we have more spoils than we will need ever again, just delete the rest
									if ((uint)Reserved.Count >= ncount) {
										break;
									}
								}
								if ((uint)Reserved.Count < ncount) {
									// This takes only the shortfall from the seed. For example,
									// with seed 100, ncount 5 and 2 spoils reused, numbers 100 to
									// 102 are reserved and the seed becomes 103.
									ulong NewSequenceValue = SequenceValue + ncount - (ulong)Reserved.Count;
									for (ulong ccounter = SequenceValue; ccounter < NewSequenceValue; ++ccounter) {
										AppendReserved(new ReservedNumber(ccounter, Strings.IFormat(FormatString, ccounter)));
									}
									// Save the updated seed value
									contextDataSet.DataVariables[SeedVariable.Name].Value = NewSequenceValue;
								}
								// Update the deletes in the spoiled table, and the seed variable.
								contextDataSet.DB.Update(contextDataSet);
							});
						} catch {
							// We will drop the reserved numbers who we added to the Reserved list, but keep
							// any row we might have deleted from the spoils table (it did succeed then this is moot).
							for (int i = Reserved.Count; --i >= oldReservedCount;) {
								Reserved[i].RowInSpoils.Delete();
							}
							Reserved.RemoveRange(oldReservedCount, Reserved.Count - oldReservedCount);
							throw;
						}
					}
				} catch (SqlException error) when ((error.Number == 1205 || error.Number == 1222)
							&& --deadlockRetryCount >= 0) {
						Thread.Sleep(500);
				}
			}
		}
		/// <summary>
		/// This is a struct, so AddReservedRow takes it by ref to set RowInSpoils on the same copy
		/// that then goes into the list.
		/// </summary>
		private struct ReservedNumber {
			public ReservedNumber(ulong counter, string formatted) {
				this.Counter = counter;
				this.Formatted = formatted;
				this.RowInSpoils = null;
			}
			public ulong Counter;
			public string Formatted;
			/// <summary>
			/// If non-null, it is owned by the LocalDataSet's schema's LocalSpoiledTable.DataTable as well as the LocalDataSet
			/// </summary>
			public DataRow RowInSpoils;
		}
		private void AppendReserved(ReservedNumber r) {
			AddReservedRow(ref r);
			Reserved.Add(r);
		}
		private void InsertReserved(ReservedNumber r) {
			AddReservedRow(ref r);
			Reserved.Insert(0, r);
		}
		/// <summary>
		/// Every reserved number also holds a pending row in LocalDataSet. If that row is never
		/// removed, ReturnReservedNumbers writes the number back to the spoils table for reuse.
		/// </summary>
		private void AddReservedRow(ref ReservedNumber r) {
			DataRow dr = LocalDataSet.DB.AddNewRowAndBases(LocalDataSet, SpoiledCountTable);
			dr[SpoiledValueColumn.Name] = r.Counter;
			dr[FormattedValueColumn.Name] = r.Formatted;
			r.RowInSpoils = dr;
		}
		/// <summary>
		/// Get the currently-reserved value (reserving one if needed)
		/// </summary>
		/// <returns></returns>
		public string GetFormattedFirstReservedSequence() {
			// Reserves one number when none are held, so this call can reach the database and can
			// throw.
			if (Reserved.Count <= 0) {
				ReserveSequence(1);
			}
			return Reserved[0].Formatted;
		}
		/// <summary>
		/// Like ConsumeFirstReservedSequence when the argument matches GetFormattedFirstReservedSequence, but not necessary otherwise
		/// Does nothing (doesn't even consume anything) if the string doesn't match.
		/// </summary>
		/// <param name="s"></param>
		public void ConditionallyConsumeFirstReservedSequence(string s) {
			// The count check stops the comparison from reserving a number as a side effect when
			// nothing is reserved.
			if (Reserved.Count > 0 && s == GetFormattedFirstReservedSequence())
				ConsumeFirstReservedSequence();
		}
		/// <summary>
		/// Takes a serial number for use in a new record in such a way that the serial number will no longer be used by this manager.
		/// This also guarantees the next GetFormattedFirstReservedSequence call will return a different value and reserve more numbers automatically
		/// if ReserveSequence() hasn't been called again before that time.
		/// </summary>
		public void ConsumeFirstReservedSequence() {
			// This throws if nothing is reserved. It does not reserve on demand.
			ReservedNumber r = Reserved[0];
			Reserved.RemoveAt(0);
			// Deleting the pending row means a consumed number is never returned as a spoil by
			// ReturnReservedNumbers.
			r.RowInSpoils.Delete();
			r.RowInSpoils = null;
			Consumed.Add(r);
		}
		/// <summary>
		/// Return any reserved spoiled serial numbers for reuse in the future; called at Destroy to return all reserved numbers
		/// but not guaranteed to commit all the work we've done up to this point.
		/// </summary>
		public void ReturnReservedNumbers() {
			// This writes every pending row in LocalDataSet to the spoils table. Those rows are
			// reserved but not yet consumed, plus any numbers that Rollback returned.
			LocalDataSet.DB.Update(LocalDataSet);
		}
		public interface CheckpointData {
		}
		/// <summary>
		/// The snapshot holds the formatted text of every number consumed so far. Rollback gives
		/// back whatever was consumed after it.
		/// </summary>
		public CheckpointData Checkpoint() {
			return new CheckpointDataImplementation(this);
		}
		private class CheckpointDataImplementation : Dalsavik.Libraries.Collections.Set<string>, CheckpointData {
			public CheckpointDataImplementation(SequenceCountManager manager) {
				for (int i = manager.Consumed.Count; --i >= 0;) {
					Add(manager.Consumed[i].Formatted);
				}
			 }
		 }
		 /// <summary>
		 /// An operation that may cause serialization warnings often requires a very low isolation level to avoid them, even if other parts of a transaction require high isolation levels.
		 /// This is the isolation level at which to perform such operations.
		 /// </summary>
		 public static readonly IsolationLevel ClearSpoilsTableIsolationLevel = IsolationLevel.RepeatableRead;
		/// <summary>
		/// Clears the SpoilNumber table, deleting all spoiled serial numbers.
		/// </summary>
		/// <param name="db">connection to the database</param>
		/// <param name="SpoiledCountTable">The table to delete all data from</param>
		public static void ClearSpoilsTable(XAFClient db, DBI_Table SpoiledCountTable) {
				db.Session.ExecuteCommand(new DeleteSpecification(SpoiledCountTable, null), null);
		}
		/// <summary>
		/// Remove from the Consumed numbers list those that are not in the checkpoint data, returning them to the front of the Reserved list.
		/// Note that these items were already read as unused serial numbers and we hope that we are still in a transaction that committed the rest of the
		/// original request that created these numbers. If this transaction rolls back, this rollback won't roll back the database back to the same serial number
		/// state so we do need this Remove method, although it timing could be tricky to arrange correctly.
		/// </summary>
		/// <param name="data"></param>
		public void Rollback(CheckpointData data) {
			// The loop walks backwards so that RemoveAt does not shift entries still to be
			// visited. Each Insert at the front therefore leaves the returned numbers in their
			// original order ahead of the existing reserves.
			for (int i = Consumed.Count; --i >= 0;) {
				ReservedNumber r = Consumed[i];
				// Numbers are matched by formatted text, not by counter.
				if (!((CheckpointDataImplementation)data).Contains(r.Formatted)) {
					Consumed.RemoveAt(i);
					// Avoid database access after we get here so our consumed state gets successfully reset at any point now
					InsertReserved(r);
				}
			}
		}
		DBI_Variable FormatVariable;
		DBI_Table SpoiledCountTable;
		DBI_Column SpoiledValueColumn;
		DBI_Column FormattedValueColumn;
		DBI_Variable SeedVariable;
		XAFDataSet LocalDataSet;
		DataTable LocalSpoiledTable;
		readonly List<ReservedNumber> Reserved = new List<ReservedNumber>();
		readonly List<ReservedNumber> Consumed = new List<ReservedNumber>();
	}
}
