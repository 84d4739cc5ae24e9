/*
 * Describes the WorkOrderStateHistoryReport table with columns Id, WorkOrderStateHistoryID and
 * PreviousWorkOrderStateHistoryID. Construction gives the base DBI_Table the name and a delegate
 * that makes a dsMB.WorkOrderStateHistoryReportDataTable from a schema and a server. After
 * SetupVariables caches the three columns by name and creates F, callers read them as F.Id,
 * F.WorkOrderStateHistoryID and F.PreviousWorkOrderStateHistoryID.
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

			public class DBI_WorkOrderStateHistoryReport : Dalsavik.Libraries.DBILibrary.DBI_Table
			{
				/// <summary>
				/// Unset until SetupVariables runs; a default accessor has a null table reference,
				/// so its getters throw NullReferenceException.
				/// </summary>
				public FAccessor F;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Id;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __WorkOrderStateHistoryID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __PreviousWorkOrderStateHistoryID;
				internal DBI_WorkOrderStateHistoryReport() : base("WorkOrderStateHistoryReport", delegate(Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s) { return new dsMB.WorkOrderStateHistoryReportDataTable(tableSchema, s); }) {}
                public override void SetupVariables()
				{
					__Id = Columns["Id"];
					__WorkOrderStateHistoryID = Columns["WorkOrderStateHistoryID"];
					__PreviousWorkOrderStateHistoryID = Columns["PreviousWorkOrderStateHistoryID"];
					// Because the accessor reads the fields at each get, this assignment is what
					// makes F usable; it does not take a snapshot of the columns.
					F = new FAccessor(this);
				}
			

				[Invariant]
				public struct FAccessor
				{
					private DBI_WorkOrderStateHistoryReport this_table;
					public FAccessor(DBI_WorkOrderStateHistoryReport this_table)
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
					public Dalsavik.Libraries.DBILibrary.DBI_Column WorkOrderStateHistoryID
					{
						get
						{
							return this_table.__WorkOrderStateHistoryID;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column PreviousWorkOrderStateHistoryID
					{
						get
						{
							return this_table.__PreviousWorkOrderStateHistoryID;
						}
					}
				}
			}
		}
	}
}
