/*
 * Gives typed access to the seven columns of PurchaseOrderFormReport: Id, PurchaseOrderID,
 * StateHistory, InvoiceContactID, POLineID, AccountingTransactionID and CostCenterId. The
 * constructor registers the table name with a factory for PurchaseOrderFormReportDataTable.
 * SetupVariables resolves each column from Columns by name and then builds F. Callers go through
 * F's properties, which read the private fields on every call.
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
			public class DBI_PurchaseOrderFormReport : DBI_Table
			{
				/// <summary>
				/// F holds a null table until SetupVariables runs, so any getter called before then
				/// throws NullReferenceException.
				/// </summary>
				public FAccessor F;

				private DBI_Column __Id;
				private DBI_Column __PurchaseOrderID;
				private DBI_Column __StateHistory;
				private DBI_Column __InvoiceContactID;
				private DBI_Column __POLineID;
				private DBI_Column __AccountingTransactionID;
				private DBI_Column __CostCenterId;

				/// <summary>
				/// Gets called by constructor(s) inside DBI_Table.
				/// Associate our DBI_... (global) fields with our columns for fast access and for having a mapping in one place in case names change.
				/// </summary>
				public override void SetupVariables()
				{
					__Id = Columns["Id"];
					__PurchaseOrderID = Columns["PurchaseOrderID"];
					__StateHistory = Columns["StateHistory"];
					__InvoiceContactID = Columns["InvoiceContactID"];
					__POLineID = Columns["POLineID"];
					__AccountingTransactionID = Columns["AccountingTransactionID"];
					__CostCenterId = Columns["CostCenterId"];
					// F is assigned after all seven lookups, so every property it exposes already
					// has its column once SetupVariables returns.
					F = new FAccessor(this);
				}
				[Invariant]
				public struct FAccessor
				{
					private DBI_PurchaseOrderFormReport this_table;

					/// <summary>
					/// The constructor takes the owning table so that each getter can read, at call
					/// time, the field assigned in SetupVariables.
					/// </summary>
					public FAccessor(SchemaClass.DBI_PurchaseOrderFormReport this_table)
					{
						this.this_table = this_table;
					}
					public DBI_Column Id { get { return this_table.__Id; } }
					public DBI_Column PurchaseOrderID { get { return this_table.__PurchaseOrderID; } }
					public DBI_Column StateHistory { get { return this_table.__StateHistory; } }
					public DBI_Column InvoiceContactID { get { return this_table.__InvoiceContactID; } }
					public DBI_Column POLineID { get { return this_table.__POLineID; } }
					public DBI_Column AccountingTransactionID { get { return this_table.__AccountingTransactionID; } }
					public DBI_Column CostCenterId { get { return this_table.__CostCenterId; } }
				}
				/// <summary>
				/// The factory is handed to the base constructor, not called here, and builds a
				/// PurchaseOrderFormReportDataTable from a schema and an IServer.
				/// </summary>
				internal DBI_PurchaseOrderFormReport()
					: base("PurchaseOrderFormReport", (DBI_Table tableSchema, IServer s) => { return new PurchaseOrderFormReportDataTable(tableSchema, s); })
				{
				}
			}
		}
	}
}
