/*
 * Describes the PurchaseOrdersWithAssignments table. SetupVariables resolves its three columns,
 * Id, PurchaseOrderID and PurchaseOrderAssignmentID, by name, and F exposes them. The constructor
 * passes the table name and a factory that builds a PurchaseOrdersWithAssignmentsDataTable from a
 * schema and an IServer.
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
			public class DBI_PurchaseOrdersWithAssignments : DBI_Table
			{
				/// <summary>
				/// F is usable only after SetupVariables. Before that it is a default struct whose
				/// getters would dereference a null table.
				/// </summary>
				public FAccessor F;

				private DBI_Column __Id;
				private DBI_Column __PurchaseOrderID;
				private DBI_Column __PurchaseOrderAssignmentID;

				/// <summary>
				/// Gets called by constructor(s) inside DBI_Table.
				/// Associate our DBI_... (global) fields with our columns for fast access and for having a mapping in one place in case names change.
				/// </summary>
				public override void SetupVariables()
				{
					__Id = Columns["Id"];
					__PurchaseOrderID = Columns["PurchaseOrderID"];
					__PurchaseOrderAssignmentID = Columns["PurchaseOrderAssignmentID"];
					// Because the accessor reads the fields through the table reference at each
					// get, it reflects these three assignments whenever it is used.
					F = new FAccessor(this);
				}
				[Invariant]
				public struct FAccessor
				{
					private DBI_PurchaseOrdersWithAssignments this_table;

					public FAccessor(SchemaClass.DBI_PurchaseOrdersWithAssignments this_table)
					{
						this.this_table = this_table;
					}
					public DBI_Column Id { get { return this_table.__Id; } }
					public DBI_Column PurchaseOrderID { get { return this_table.__PurchaseOrderID; } }
					public DBI_Column PurchaseOrderAssignmentID { get { return this_table.__PurchaseOrderAssignmentID; } }
				}
				/// <summary>
				/// The factory lambda goes to the base class and is not called here.
				/// </summary>
				internal DBI_PurchaseOrdersWithAssignments()
					: base("PurchaseOrdersWithAssignments", (DBI_Table tableSchema, IServer s) => { return new PurchaseOrdersWithAssignmentsDataTable(tableSchema, s); })
				{
				}
			}
		}
	}
}
