/*
 * Maps the WorkOrderAssignmentNotification table schema's four columns to typed handles. The base
 * constructor takes the table name and a factory for WorkOrderAssignmentNotificationDataTable.
 * SetupVariables looks up Id, WorkOrderAssigneeID, WorkOrderID and LastNotificationDate by name,
 * and F then returns them through a reference to this table.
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
			public class DBI_WorkOrderAssignmentNotification : DBI_Table {
				public FAccessor F;

				private DBI_Column
					__Id,
					__WorkOrderAssigneeID,
					__WorkOrderID,
					__LastNotificationDate;

				internal DBI_WorkOrderAssignmentNotification() : base("WorkOrderAssignmentNotification"
				, delegate(DBI_Table tableSchema, IServer s) { return new WorkOrderAssignmentNotificationDataTable(tableSchema, s); }
				) {
				}

				public override void SetupVariables() {
					__Id = Columns["Id"];
					__WorkOrderAssigneeID = Columns["WorkOrderAssigneeID"];
					__WorkOrderID = Columns["WorkOrderID"];
					__LastNotificationDate = Columns["LastNotificationDate"];
					// Assigned only after the four lookups. Before this, F is a default struct
					// whose properties throw a NullReferenceException because its table reference
					// is null.
					F = new FAccessor(this);
				}

				[Invariant]
				public struct FAccessor {
					private DBI_WorkOrderAssignmentNotification this_table;

					public FAccessor(DBI_WorkOrderAssignmentNotification this_table) {
						this.this_table = this_table;
					}
					public DBI_Column Id { get { return this_table.__Id; } }
					public DBI_Column WorkOrderAssigneeID { get { return this_table.__WorkOrderAssigneeID; } }
					public DBI_Column WorkOrderID { get { return this_table.__WorkOrderID; } }
					public DBI_Column LastNotificationDate { get { return this_table.__LastNotificationDate; } }
				}
			}
		}
	}
}
