/*
 * Describes the WorkOrderTemplateInside table with columns Id, TableEnum, TradeID,
 * DemandTemplateID and ParentID. The internal constructor gives the base DBI_Table the table name
 * and a delegate that builds a dsMB.WorkOrderTemplateInsideDataTable for a schema and server.
 * SetupVariables resolves the five columns by name into private fields and then creates F. Callers
 * then read the columns through F's getters, which fetch the fields on each access.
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

			public class DBI_WorkOrderTemplateInside : Dalsavik.Libraries.DBILibrary.DBI_Table
			{
				/// <summary>
				/// Stays a default struct, with a null table reference, until SetupVariables runs.
				/// </summary>
				public FAccessor F;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Id;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __TableEnum;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __TradeID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __DemandTemplateID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __ParentID;
				internal DBI_WorkOrderTemplateInside() : base("WorkOrderTemplateInside", delegate(Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s) { return new dsMB.WorkOrderTemplateInsideDataTable(tableSchema, s); }) {}
                public override void SetupVariables()
				{
					__Id = Columns["Id"];
					__TableEnum = Columns["TableEnum"];
					__TradeID = Columns["TradeID"];
					__DemandTemplateID = Columns["DemandTemplateID"];
					__ParentID = Columns["ParentID"];
					// Assigned only after all five lookups, so F is usable from this point; the
					// accessor holds this table, not copies of the columns.
					F = new FAccessor(this);
				}
			

				[Invariant]
				public struct FAccessor
				{
					private DBI_WorkOrderTemplateInside this_table;
					public FAccessor(DBI_WorkOrderTemplateInside this_table)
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
					public Dalsavik.Libraries.DBILibrary.DBI_Column TradeID
					{
						get
						{
							return this_table.__TradeID;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column DemandTemplateID
					{
						get
						{
							return this_table.__DemandTemplateID;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column ParentID
					{
						get
						{
							return this_table.__ParentID;
						}
					}
				}
			}
		}
	}
}
