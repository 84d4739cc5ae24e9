/*
 * Exposes the four columns of the RequestAssignment table schema as typed members. The constructor
 * hands the table name and a RequestAssignmentDataTable factory to the base class. SetupVariables
 * looks up Id, RequestAssigneeID, RequestID and LastNotificationDate in Columns before creating F
 * to read them back.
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
			public class DBI_RequestAssignment : DBI_Table {
				public FAccessor F;

				private DBI_Column
					__Id,
					__RequestAssigneeID,
					__RequestID,
					__LastNotificationDate;

				internal DBI_RequestAssignment() : base("RequestAssignment"
				, delegate(DBI_Table tableSchema, IServer s) { return new RequestAssignmentDataTable(tableSchema, s); }
				) {
				}

				public override void SetupVariables() {
					__Id = Columns["Id"];
					__RequestAssigneeID = Columns["RequestAssigneeID"];
					__RequestID = Columns["RequestID"];
					__LastNotificationDate = Columns["LastNotificationDate"];
					F = new FAccessor(this);
				}

				[Invariant]
				public struct FAccessor {
					private DBI_RequestAssignment this_table;

					public FAccessor(DBI_RequestAssignment this_table) {
						this.this_table = this_table;
					}
					/// <summary>
					/// For example, F.RequestID returns the DBI_Column that Columns["RequestID"]
					/// gave during the last SetupVariables run, read through the stored table
					/// reference.
					/// </summary>
					public DBI_Column Id { get { return this_table.__Id; } }
					public DBI_Column RequestAssigneeID { get { return this_table.__RequestAssigneeID; } }
					public DBI_Column RequestID { get { return this_table.__RequestID; } }
					public DBI_Column LastNotificationDate { get { return this_table.__LastNotificationDate; } }
				}
			}
		}
	}
}
