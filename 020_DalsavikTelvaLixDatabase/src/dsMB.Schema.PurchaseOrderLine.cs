/*
 * Declares the PurchaseOrderLine table descriptor with seven columns: Id, TableEnum,
 * AccountingTransactionID, POLineID, PurchaseOrderID, WorkOrderExpenseModelEntryID and ParentID.
 * The constructor hands the base table its name and a factory that produces a
 * PurchaseOrderLineDataTable from a schema and an IServer. SetupVariables looks the columns up by
 * name, stores them in private fields and finally creates F. The accessor's getters then return
 * those fields, giving callers typed column handles without string lookups.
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
			public class DBI_PurchaseOrderLine : DBI_Table
			{
				/// <summary>
				/// F is unset until SetupVariables runs: its default value holds a null table, so
				/// any getter called on it throws NullReferenceException.
				/// </summary>
				public FAccessor F;

				private DBI_Column __Id;
				private DBI_Column __TableEnum;
				private DBI_Column __AccountingTransactionID;
				private DBI_Column __POLineID;
				private DBI_Column __PurchaseOrderID;
				private DBI_Column __WorkOrderExpenseModelEntryID;
				private DBI_Column __ParentID;

				/// <summary>
				/// Gets called by constructor(s) inside DBI_Table.
				/// Associate our DBI_... (global) fields with our columns for fast access and for having a mapping in one place in case names change.
				/// </summary>
				public override void SetupVariables()
				{
					__Id = Columns["Id"];
					__TableEnum = Columns["TableEnum"];
					__AccountingTransactionID = Columns["AccountingTransactionID"];
					__POLineID = Columns["POLineID"];
					__PurchaseOrderID = Columns["PurchaseOrderID"];
					__WorkOrderExpenseModelEntryID = Columns["WorkOrderExpenseModelEntryID"];
					__ParentID = Columns["ParentID"];
					F = new FAccessor(this);
				}
				[Invariant]
				public struct FAccessor
				{
					/// <summary>
					/// This reference is the accessor's only state, so every copy of F shares this
					/// table's fields.
					/// </summary>
					private DBI_PurchaseOrderLine this_table;

					public FAccessor(SchemaClass.DBI_PurchaseOrderLine this_table)
					{
						this.this_table = this_table;
					}
					public DBI_Column Id { get { return this_table.__Id; } }
					public DBI_Column TableEnum { get { return this_table.__TableEnum; } }
					public DBI_Column AccountingTransactionID { get { return this_table.__AccountingTransactionID; } }
					public DBI_Column POLineID { get { return this_table.__POLineID; } }
					public DBI_Column PurchaseOrderID { get { return this_table.__PurchaseOrderID; } }
					public DBI_Column WorkOrderExpenseModelEntryID { get { return this_table.__WorkOrderExpenseModelEntryID; } }
					public DBI_Column ParentID { get { return this_table.__ParentID; } }
				}
				/// <summary>
				/// Being internal, the descriptor can be constructed only from within this
				/// assembly. The lambda is passed to the base constructor rather than called here.
				/// </summary>
				internal DBI_PurchaseOrderLine()
					: base("PurchaseOrderLine", (DBI_Table tableSchema, IServer s) => { return new PurchaseOrderLineDataTable(tableSchema, s); })
				{
				}
			}
		}
	}
}
