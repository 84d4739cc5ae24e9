/*
 * Maps the PurchaseOrderAssignmentReport table's three columns, Id, PurchaseOrderAssigneeID and
 * PurchaseOrderFormReportID, to typed column handles. The constructor registers the table name
 * with a factory for PurchaseOrderAssignmentReportDataTable. SetupVariables resolves the columns
 * from Columns by name, and F exposes them as read-only properties.
 */
using System.Drawing.Printing;
using Dalsavik.Libraries;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.Database.Layout;
namespace Dalsavik.TelvaLix.Database
{
	public partial class dsMB : Dalsavik.Libraries.DBAccess.XAFDataSet
	{
		public partial class SchemaClass : DBI_Database
		{
			public class DBI_PurchaseOrderAssignmentReport : DBI_Table
			{
				public FAccessor F;

				private DBI_Column __Id;
				private DBI_Column __PurchaseOrderAssigneeID;
				private DBI_Column __PurchaseOrderFormReportID;

				/// <summary>
				/// Gets called by constructor(s) inside DBI_Table.
				/// Associate our DBI_... (global) fields with our columns for fast access and for having a mapping in one place in case names change.
				/// </summary>
				public override void SetupVariables()
				{
					__Id = Columns["Id"];
					__PurchaseOrderAssigneeID = Columns["PurchaseOrderAssigneeID"];
					__PurchaseOrderFormReportID = Columns["PurchaseOrderFormReportID"];
					// SetupVariables must have run before F is used. The accessor holds only this
					// reference, so its getters return whatever the private fields hold at call
					// time.
					F = new FAccessor(this);
				}
				[Invariant]
				public struct FAccessor
				{
					private DBI_PurchaseOrderAssignmentReport this_table;

					public FAccessor(SchemaClass.DBI_PurchaseOrderAssignmentReport this_table)
					{
						this.this_table = this_table;
					}
					public DBI_Column Id { get { return this_table.__Id; } }
					public DBI_Column PurchaseOrderAssigneeID { get { return this_table.__PurchaseOrderAssigneeID; } }
					public DBI_Column PurchaseOrderFormReportID { get { return this_table.__PurchaseOrderFormReportID; } }
				}
				/// <summary>
				/// The factory lambda is passed to the base constructor rather than run here. When
				/// invoked, it creates the data table for a given schema and server.
				/// </summary>
				internal DBI_PurchaseOrderAssignmentReport()
					: base("PurchaseOrderAssignmentReport", (DBI_Table tableSchema, IServer s) => { return new PurchaseOrderAssignmentReportDataTable(tableSchema, s); })
				{
				}
			}
		}
	}
}
