/*
 * Describes the WorkOrderExpenseModelEntry table with four columns: Id, WorkOrderExpenseModelID,
 * WorkOrderExpenseCategoryID and CostCenterID. The constructor gives the base table its name and a
 * factory that builds a WorkOrderExpenseModelEntryDataTable from a schema and an IServer.
 * SetupVariables resolves each column by name into a private field and then creates F, through
 * which callers read the columns.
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
			public class DBI_WorkOrderExpenseModelEntry : DBI_Table
			{
				/// <summary>
				/// F must be assigned by SetupVariables before use, since its default value has no
				/// table to read from.
				/// </summary>
				public FAccessor F;

				private DBI_Column __Id;
				private DBI_Column __WorkOrderExpenseModelID;
				private DBI_Column __WorkOrderExpenseCategoryID;
				private DBI_Column __CostCenterID;

				/// <summary>
				/// Gets called by constructor(s) inside DBI_Table.
				/// Associate our DBI_... (global) fields with our columns for fast access and for having a mapping in one place in case names change.
				/// </summary>
				public override void SetupVariables()
				{
					__Id = Columns["Id"];
					__WorkOrderExpenseModelID = Columns["WorkOrderExpenseModelID"];
					__WorkOrderExpenseCategoryID = Columns["WorkOrderExpenseCategoryID"];
					__CostCenterID = Columns["CostCenterID"];
					// F is assigned last, after every column field it exposes has been resolved.
					F = new FAccessor(this);
				}
				[Invariant]
				public struct FAccessor
				{
					private DBI_WorkOrderExpenseModelEntry this_table;

					public FAccessor(SchemaClass.DBI_WorkOrderExpenseModelEntry this_table)
					{
						// The accessor stores only the table, so copies of F are cheap and all
						// read the same fields.
						this.this_table = this_table;
					}
					public DBI_Column Id { get { return this_table.__Id; } }
					public DBI_Column WorkOrderExpenseModelID { get { return this_table.__WorkOrderExpenseModelID; } }
					public DBI_Column WorkOrderExpenseCategoryID { get { return this_table.__WorkOrderExpenseCategoryID; } }
					public DBI_Column CostCenterID { get { return this_table.__CostCenterID; } }
				}
				/// <summary>
				/// The factory is passed to the base class rather than invoked here.
				/// </summary>
				internal DBI_WorkOrderExpenseModelEntry()
					: base("WorkOrderExpenseModelEntry", (DBI_Table tableSchema, IServer s) => { return new WorkOrderExpenseModelEntryDataTable(tableSchema, s); })
				{
				}
			}
		}
	}
}
