/*
 * Describes the WorkOrderPurchaseOrder table with its Id, WorkOrderID and PurchaseOrderID columns.
 * The internal constructor hands the base DBI_Table the name and a delegate producing a
 * dsMB.WorkOrderPurchaseOrderDataTable for a schema and server. SetupVariables caches the three
 * columns by name and then builds F, through which callers reach them.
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

			public class DBI_WorkOrderPurchaseOrder : Dalsavik.Libraries.DBILibrary.DBI_Table
			{
				public FAccessor F;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Id;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __WorkOrderID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __PurchaseOrderID;
				internal DBI_WorkOrderPurchaseOrder() : base("WorkOrderPurchaseOrder", delegate(Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s) { return new dsMB.WorkOrderPurchaseOrderDataTable(tableSchema, s); }) {}
                public override void SetupVariables()
				{
					__Id = Columns["Id"];
					__WorkOrderID = Columns["WorkOrderID"];
					__PurchaseOrderID = Columns["PurchaseOrderID"];
					// Assigned after the three lookups; before this, F has no table and its
					// getters throw NullReferenceException.
					F = new FAccessor(this);
				}
			

				/// <summary>
				/// Copies of this struct share the one table reference, so they all see the same
				/// columns.
				/// </summary>
				[Invariant]
				public struct FAccessor
				{
					private DBI_WorkOrderPurchaseOrder this_table;
					public FAccessor(DBI_WorkOrderPurchaseOrder this_table)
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
					public Dalsavik.Libraries.DBILibrary.DBI_Column WorkOrderID
					{
						get
						{
							return this_table.__WorkOrderID;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column PurchaseOrderID
					{
						get
						{
							return this_table.__PurchaseOrderID;
						}
					}
				}
			}
		}
	}
}
