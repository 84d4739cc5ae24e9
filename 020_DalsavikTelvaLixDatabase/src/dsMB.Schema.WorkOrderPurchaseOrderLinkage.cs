/*
 * Describes the WorkOrderPurchaseOrderLinkage table and its seven columns: Id, TableEnum,
 * LinkedWorkOrderID, LinkedPurchaseOrderID, WorkOrderPurchaseOrderID, POLineID and
 * AccountingTransactionID. The internal constructor gives the base DBI_Table the table name and a
 * delegate that creates a dsMB.WorkOrderPurchaseOrderLinkageDataTable for a schema and server.
 * SetupVariables resolves the seven columns by name from the inherited Columns collection into
 * private fields and then creates F, so reading columns through F only works after that call.
 */
using System.Diagnostics.CodeAnalysis;
using Dalsavik.Libraries;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Translation;
namespace Dalsavik.TelvaLix.Database
{
	public partial class dsMB : Dalsavik.Libraries.DBAccess.XAFDataSet
	{


		public partial class SchemaClass : Dalsavik.Libraries.DBILibrary.DBI_Database
		{

			public class DBI_WorkOrderPurchaseOrderLinkage : Dalsavik.Libraries.DBILibrary.DBI_Table
			{
				/// <summary>
				/// Default until SetupVariables runs; a default FAccessor carries a null table, so
				/// reading F.TableEnum or any other getter too early throws NullReferenceException.
				/// </summary>
				public FAccessor F;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Id;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __TableEnum;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __LinkedWorkOrderID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __LinkedPurchaseOrderID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __WorkOrderPurchaseOrderID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __POLineID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __AccountingTransactionID;
				/// <summary>
				/// The delegate is not invoked by this constructor; whoever calls it supplies the
				/// schema and server and gets back a new
				/// dsMB.WorkOrderPurchaseOrderLinkageDataTable.
				/// </summary>
				internal DBI_WorkOrderPurchaseOrderLinkage() : base("WorkOrderPurchaseOrderLinkage", delegate(Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s) { return new dsMB.WorkOrderPurchaseOrderLinkageDataTable(tableSchema, s); }) {}
                public override void SetupVariables()
				{
					__Id = Columns["Id"];
					__TableEnum = Columns["TableEnum"];
					__LinkedWorkOrderID = Columns["LinkedWorkOrderID"];
					__LinkedPurchaseOrderID = Columns["LinkedPurchaseOrderID"];
					__WorkOrderPurchaseOrderID = Columns["WorkOrderPurchaseOrderID"];
					__POLineID = Columns["POLineID"];
					__AccountingTransactionID = Columns["AccountingTransactionID"];
					// Created after every lookup above, so F becomes usable only once all seven
					// fields are set.
					F = new FAccessor(this);
				}
			

				[Invariant]
				public struct FAccessor
				{
					private DBI_WorkOrderPurchaseOrderLinkage this_table;
					public FAccessor(DBI_WorkOrderPurchaseOrderLinkage this_table)
					{
						this.this_table = this_table;
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column Id
					{
						get
						{
							return this_table.__Id;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column TableEnum
					{
						get
						{
							return this_table.__TableEnum;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column LinkedWorkOrderID
					{
						get
						{
							return this_table.__LinkedWorkOrderID;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column LinkedPurchaseOrderID
					{
						get
						{
							return this_table.__LinkedPurchaseOrderID;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column WorkOrderPurchaseOrderID
					{
						get
						{
							return this_table.__WorkOrderPurchaseOrderID;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column POLineID
					{
						get
						{
							return this_table.__POLineID;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column AccountingTransactionID
					{
						get
						{
							return this_table.__AccountingTransactionID;
						}
					}
				}
			}
		}
	}
}
