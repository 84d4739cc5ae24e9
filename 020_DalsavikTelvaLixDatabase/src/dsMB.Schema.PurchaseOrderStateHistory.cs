/*
 * Gives the PurchaseOrderStateHistory table schema named handles for its nine columns. The base
 * constructor receives the table name and a factory for PurchaseOrderStateHistoryDataTable.
 * SetupVariables fills the column fields from Columns by name and then builds F. F is only built
 * at the end of SetupVariables, so reading it earlier yields a default FAccessor whose properties
 * throw a NullReferenceException.
 */
using Dalsavik.Libraries;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.Database.Layout;
using Dalsavik.Libraries.XAF.Database.Service;

namespace Dalsavik.TelvaLix.Database {
	public partial class dsMB : Dalsavik.Libraries.DBAccess.XAFDataSet {
		public partial class SchemaClass : DBI_Database {
			public class DBI_PurchaseOrderStateHistory : DBI_Table {
				public FAccessor F;

				private DBI_Column
					__Id,
					__PurchaseOrderID,
					__EffectiveDate,
					__Comment,
					__EntryDate,
					__UserID,
					__EffectiveDateReadonly,
					__PurchaseOrderStateID,
					__PurchaseOrderStateHistoryStatusID;

				internal DBI_PurchaseOrderStateHistory() : base("PurchaseOrderStateHistory"
				, delegate(DBI_Table tableSchema, IServer s) { return new PurchaseOrderStateHistoryDataTable(tableSchema, s); }
				) {
				}

				public override void SetupVariables() {
					__Id = Columns["Id"];
					__PurchaseOrderID = Columns["PurchaseOrderID"];
					__EffectiveDate = Columns["EffectiveDate"];
					__Comment = Columns["Comment"];
					__EntryDate = Columns["EntryDate"];
					__UserID = Columns["UserID"];
					__EffectiveDateReadonly = Columns["EffectiveDateReadonly"];
					__PurchaseOrderStateID = Columns["PurchaseOrderStateID"];
					__PurchaseOrderStateHistoryStatusID = Columns["PurchaseOrderStateHistoryStatusID"];
					// Created last, after all nine lookups, and replaces any previous F. A copy of
					// F taken earlier still points to this same table, so it reads the current
					// fields.
					F = new FAccessor(this);
				}

				[Invariant]
				public struct FAccessor {
					private DBI_PurchaseOrderStateHistory this_table;

					/// <summary>
					/// Keeps only the table reference and copies no column, so each property reads
					/// the table's field at the moment it is called.
					/// </summary>
					public FAccessor(DBI_PurchaseOrderStateHistory this_table) {
						this.this_table = this_table;
					}
					public DBI_Column Id { get { return this_table.__Id; } }
					public DBI_Column PurchaseOrderID { get { return this_table.__PurchaseOrderID; } }
					public DBI_Column EffectiveDate { get { return this_table.__EffectiveDate; } }
					public DBI_Column Comment { get { return this_table.__Comment; } }
					public DBI_Column EntryDate { get { return this_table.__EntryDate; } }
					public DBI_Column UserID { get { return this_table.__UserID; } }
					public DBI_Column EffectiveDateReadonly { get { return this_table.__EffectiveDateReadonly; } }
					public DBI_Column PurchaseOrderStateID { get { return this_table.__PurchaseOrderStateID; } }
					public DBI_Column PurchaseOrderStateHistoryStatusID { get { return this_table.__PurchaseOrderStateHistoryStatusID; } }
				}
			}
		}
	}
}
