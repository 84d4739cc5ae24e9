/*
 * Describes the PurchaseOrderAssignmentByAssignee table to the schema layer. The constructor gives
 * the base table its name and a factory lambda that builds a
 * PurchaseOrderAssignmentByAssigneeDataTable from a table schema and an IServer. SetupVariables
 * then looks up four columns by name and caches them in private fields. Callers reach those
 * columns through F, whose getters read the cached fields on each access.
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
			public class DBI_PurchaseOrderAssignmentByAssignee : DBI_Table
			{
				/// <summary>
				/// Until SetupVariables assigns it, this is a default struct with a null table
				/// reference, so reading a column through F before then throws
				/// NullReferenceException.
				/// </summary>
				public FAccessor F;

				private DBI_Column __Id;
				private DBI_Column __PurchaseOrderAssignmentID;
				private DBI_Column __PurchaseOrderID;
				private DBI_Column __ContactID;

				/// <summary>
				/// Gets called by constructor(s) inside DBI_Table.
				/// Associate our DBI_... (global) fields with our columns for fast access and for having a mapping in one place in case names change.
				/// </summary>
				public override void SetupVariables()
				{
					__Id = Columns["Id"];
					__PurchaseOrderAssignmentID = Columns["PurchaseOrderAssignmentID"];
					__PurchaseOrderID = Columns["PurchaseOrderID"];
					__ContactID = Columns["ContactID"];
					// The accessor keeps only this table reference and reads the column fields at
					// each get, so it always returns what the fields hold at that moment.
					F = new FAccessor(this);
				}
				[Invariant]
				public struct FAccessor
				{
					private DBI_PurchaseOrderAssignmentByAssignee this_table;

					public FAccessor(SchemaClass.DBI_PurchaseOrderAssignmentByAssignee this_table)
					{
						this.this_table = this_table;
					}
					public DBI_Column Id { get { return this_table.__Id; } }
					public DBI_Column PurchaseOrderAssignmentID { get { return this_table.__PurchaseOrderAssignmentID; } }
					public DBI_Column PurchaseOrderID { get { return this_table.__PurchaseOrderID; } }
					public DBI_Column ContactID { get { return this_table.__ContactID; } }
				}
				/// <summary>
				/// The lambda is not run here; it is handed to the base constructor to build the
				/// matching data table for a schema and server.
				/// </summary>
				internal DBI_PurchaseOrderAssignmentByAssignee()
					: base("PurchaseOrderAssignmentByAssignee", (DBI_Table tableSchema, IServer s) => { return new PurchaseOrderAssignmentByAssigneeDataTable(tableSchema, s); })
				{
				}
			}
		}
	}
}
