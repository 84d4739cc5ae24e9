/*
 * Gives the WorkOrderStateHistory table schema named handles for its nine columns. The constructor
 * registers the table name and a factory for WorkOrderStateHistoryDataTable with the base class.
 * SetupVariables looks each column up in Columns by name, stores it in a private field and
 * finishes by creating F. F's properties return those fields through a reference to this table, so
 * they reflect the last SetupVariables run.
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
			public class DBI_WorkOrderStateHistory : DBI_Table {
				/// <summary>
				/// Default until SetupVariables sets it. Properties read from that default throw a
				/// NullReferenceException, since its table reference is null.
				/// </summary>
				public FAccessor F;

				private DBI_Column
					__Id,
					__WorkOrderID,
					__EffectiveDate,
					__EntryDate,
					__UserID,
					__EffectiveDateReadonly,
					__WorkOrderStateID,
					__WorkOrderStateHistoryStatusID,
					__Comment;

				internal DBI_WorkOrderStateHistory() : base("WorkOrderStateHistory"
				, delegate(DBI_Table tableSchema, IServer s) { return new WorkOrderStateHistoryDataTable(tableSchema, s); }
				) {
				}

				public override void SetupVariables() {
					__Id = Columns["Id"];
					__WorkOrderID = Columns["WorkOrderID"];
					__EffectiveDate = Columns["EffectiveDate"];
					__EntryDate = Columns["EntryDate"];
					__UserID = Columns["UserID"];
					__EffectiveDateReadonly = Columns["EffectiveDateReadonly"];
					__WorkOrderStateID = Columns["WorkOrderStateID"];
					__WorkOrderStateHistoryStatusID = Columns["WorkOrderStateHistoryStatusID"];
					__Comment = Columns["Comment"];
					F = new FAccessor(this);
				}

				[Invariant]
				public struct FAccessor {
					private DBI_WorkOrderStateHistory this_table;

					/// <summary>
					/// Takes the table whose fields the properties will read. Only the table
					/// reference is kept, not the columns themselves.
					/// </summary>
					public FAccessor(DBI_WorkOrderStateHistory this_table) {
						this.this_table = this_table;
					}
					public DBI_Column Id { get { return this_table.__Id; } }
					public DBI_Column WorkOrderID { get { return this_table.__WorkOrderID; } }
					public DBI_Column EffectiveDate { get { return this_table.__EffectiveDate; } }
					public DBI_Column EntryDate { get { return this_table.__EntryDate; } }
					public DBI_Column UserID { get { return this_table.__UserID; } }
					public DBI_Column EffectiveDateReadonly { get { return this_table.__EffectiveDateReadonly; } }
					public DBI_Column WorkOrderStateID { get { return this_table.__WorkOrderStateID; } }
					public DBI_Column WorkOrderStateHistoryStatusID { get { return this_table.__WorkOrderStateHistoryStatusID; } }
					public DBI_Column Comment { get { return this_table.__Comment; } }
				}
			}
		}
	}
}
