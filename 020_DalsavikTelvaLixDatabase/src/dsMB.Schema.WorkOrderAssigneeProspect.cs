/*
 * Describes the WorkOrderAssigneeProspect table with four columns: Id, TableEnum, WorkOrderID and
 * ContactID. The constructor passes the table name and a factory for
 * WorkOrderAssigneeProspectDataTable to the base class. SetupVariables caches each column from
 * Columns by name and then creates F, whose getters hand those cached columns to callers.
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
			public class DBI_WorkOrderAssigneeProspect : DBI_Table
			{
				/// <summary>
				/// F holds a null table until SetupVariables assigns it, and reading any column
				/// through it before then throws NullReferenceException.
				/// </summary>
				public FAccessor F;

				private DBI_Column __Id;
				private DBI_Column __TableEnum;
				private DBI_Column __WorkOrderID;
				private DBI_Column __ContactID;

				/// <summary>
				/// Gets called by constructor(s) inside DBI_Table.
				/// Associate our DBI_... (global) fields with our columns for fast access and for having a mapping in one place in case names change.
				/// </summary>
				public override void SetupVariables()
				{
					__Id = Columns["Id"];
					__TableEnum = Columns["TableEnum"];
					__WorkOrderID = Columns["WorkOrderID"];
					__ContactID = Columns["ContactID"];
					// F is built after the lookups, but it copies only the table reference, so
					// each getter sees the fields' current values.
					F = new FAccessor(this);
				}
				[Invariant]
				public struct FAccessor
				{
					private DBI_WorkOrderAssigneeProspect this_table;

					public FAccessor(SchemaClass.DBI_WorkOrderAssigneeProspect this_table)
					{
						this.this_table = this_table;
					}
					public DBI_Column Id { get { return this_table.__Id; } }
					public DBI_Column TableEnum { get { return this_table.__TableEnum; } }
					public DBI_Column WorkOrderID { get { return this_table.__WorkOrderID; } }
					public DBI_Column ContactID { get { return this_table.__ContactID; } }
				}
				/// <summary>
				/// The lambda is handed to the base constructor to create the data table for a
				/// schema and server, and it is not run here.
				/// </summary>
				internal DBI_WorkOrderAssigneeProspect()
					: base("WorkOrderAssigneeProspect", (DBI_Table tableSchema, IServer s) => { return new WorkOrderAssigneeProspectDataTable(tableSchema, s); })
				{
				}
			}
		}
	}
}
