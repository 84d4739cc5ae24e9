/*
 * Describes the WorkOrderPurchaseOrderView table, which has nine columns: Id, TableEnum,
 * LinkedWorkOrderID, LinkedPurchaseOrderID, WorkOrderID, PurchaseOrderID,
 * WorkOrderPurchaseOrderID, POLineID and AccountingTransactionID. The constructor passes the table
 * name and a factory producing a WorkOrderPurchaseOrderViewDataTable from a schema and an IServer.
 * SetupVariables looks each column up by name, caches it in a private field and finally creates F.
 * F's getters return those cached columns, so callers use typed properties instead of name
 * strings.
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
			public class DBI_WorkOrderPurchaseOrderView : DBI_Table
			{
				/// <summary>
				/// F stays a default struct with a null table until SetupVariables runs, so any
				/// getter used before then throws NullReferenceException.
				/// </summary>
				public FAccessor F;

				/// <summary>
				/// These fields remain null until SetupVariables assigns them; F reads them but
				/// never writes them.
				/// </summary>
				private DBI_Column __Id;
				private DBI_Column __TableEnum;
				private DBI_Column __LinkedWorkOrderID;
				private DBI_Column __LinkedPurchaseOrderID;
				private DBI_Column __WorkOrderID;
				private DBI_Column __PurchaseOrderID;
				private DBI_Column __WorkOrderPurchaseOrderID;
				private DBI_Column __POLineID;
				private DBI_Column __AccountingTransactionID;

				/// <summary>
				/// Gets called by constructor(s) inside DBI_Table.
				/// Associate our DBI_... (global) fields with our columns for fast access and for having a mapping in one place in case names change.
				/// </summary>
				public override void SetupVariables()
				{
					__Id = Columns["Id"];
					__TableEnum = Columns["TableEnum"];
					__LinkedWorkOrderID = Columns["LinkedWorkOrderID"];
					__LinkedPurchaseOrderID = Columns["LinkedPurchaseOrderID"];
					__WorkOrderID = Columns["WorkOrderID"];
					__PurchaseOrderID = Columns["PurchaseOrderID"];
					__WorkOrderPurchaseOrderID = Columns["WorkOrderPurchaseOrderID"];
					__POLineID = Columns["POLineID"];
					__AccountingTransactionID = Columns["AccountingTransactionID"];
					// F is created after all nine lookups, and its getters read the fields through
					// this table at call time, so it always reflects these assignments.
					F = new FAccessor(this);
				}
				[Invariant]
				public struct FAccessor
				{
					/// <summary>
					/// A nested type may read the table's private fields, which is how each getter
					/// returns its column without a string lookup.
					/// </summary>
					private DBI_WorkOrderPurchaseOrderView this_table;

					public FAccessor(SchemaClass.DBI_WorkOrderPurchaseOrderView this_table)
					{
						this.this_table = this_table;
					}
					public DBI_Column Id { get { return this_table.__Id; } }
					public DBI_Column TableEnum { get { return this_table.__TableEnum; } }
					public DBI_Column LinkedWorkOrderID { get { return this_table.__LinkedWorkOrderID; } }
					public DBI_Column LinkedPurchaseOrderID { get { return this_table.__LinkedPurchaseOrderID; } }
					public DBI_Column WorkOrderID { get { return this_table.__WorkOrderID; } }
					public DBI_Column PurchaseOrderID { get { return this_table.__PurchaseOrderID; } }
					public DBI_Column WorkOrderPurchaseOrderID { get { return this_table.__WorkOrderPurchaseOrderID; } }
					public DBI_Column POLineID { get { return this_table.__POLineID; } }
					public DBI_Column AccountingTransactionID { get { return this_table.__AccountingTransactionID; } }
				}
				/// <summary>
				/// The lambda is handed to the base constructor to build the data table for a given
				/// schema and server, and is not called here.
				/// </summary>
				internal DBI_WorkOrderPurchaseOrderView()
					: base("WorkOrderPurchaseOrderView", (DBI_Table tableSchema, IServer s) => { return new WorkOrderPurchaseOrderViewDataTable(tableSchema, s); })
				{
				}
			}
		}
	}
}
