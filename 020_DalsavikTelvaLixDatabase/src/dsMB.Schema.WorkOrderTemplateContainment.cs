/*
 * Describes the WorkOrderTemplateContainment table, whose columns are Id,
 * ContainedWorkOrderTemplateID, ContainingWorkOrderTemplateID and Depth. The internal constructor
 * passes the base DBI_Table the table name and a delegate that creates a
 * dsMB.WorkOrderTemplateContainmentDataTable from a schema and server. SetupVariables caches each
 * column by name and then assigns F, whose getters return the cached fields.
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

			public class DBI_WorkOrderTemplateContainment : Dalsavik.Libraries.DBILibrary.DBI_Table
			{
				/// <summary>
				/// A default FAccessor until SetupVariables assigns it; reading F.Depth or any
				/// other column before then throws NullReferenceException.
				/// </summary>
				public FAccessor F;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Id;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __ContainedWorkOrderTemplateID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __ContainingWorkOrderTemplateID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Depth;
				internal DBI_WorkOrderTemplateContainment() : base("WorkOrderTemplateContainment", delegate(Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s) { return new dsMB.WorkOrderTemplateContainmentDataTable(tableSchema, s); }) {}
                public override void SetupVariables()
				{
					__Id = Columns["Id"];
					// The contained and containing columns are looked up separately by name;
					// swapping these two strings would swap what F.ContainedWorkOrderTemplateID
					// and F.ContainingWorkOrderTemplateID return.
					__ContainedWorkOrderTemplateID = Columns["ContainedWorkOrderTemplateID"];
					__ContainingWorkOrderTemplateID = Columns["ContainingWorkOrderTemplateID"];
					__Depth = Columns["Depth"];
					F = new FAccessor(this);
				}
			

				[Invariant]
				public struct FAccessor
				{
					private DBI_WorkOrderTemplateContainment this_table;
					public FAccessor(DBI_WorkOrderTemplateContainment this_table)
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
					public Dalsavik.Libraries.DBILibrary.DBI_Column ContainedWorkOrderTemplateID
					{
						get
						{
							return this_table.__ContainedWorkOrderTemplateID;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column ContainingWorkOrderTemplateID
					{
						get
						{
							return this_table.__ContainingWorkOrderTemplateID;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column Depth
					{
						get
						{
							return this_table.__Depth;
						}
					}
				}
			}
		}
	}
}
