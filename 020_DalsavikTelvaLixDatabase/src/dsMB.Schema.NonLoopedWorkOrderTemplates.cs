/*
 * Describes the single-column NonLoopedWorkOrderTemplates table. The internal constructor gives
 * the base DBI_Table its name and a factory delegate for
 * dsMB.NonLoopedWorkOrderTemplatesDataTable, and SetupVariables caches the Id column before
 * creating the F accessor that returns it.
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

			public class DBI_NonLoopedWorkOrderTemplates : Dalsavik.Libraries.DBILibrary.DBI_Table
			{
				public FAccessor F;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Id;
				internal DBI_NonLoopedWorkOrderTemplates() : base("NonLoopedWorkOrderTemplates", delegate(Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s) { return new dsMB.NonLoopedWorkOrderTemplatesDataTable(tableSchema, s); }) {}
                public override void SetupVariables()
				{
					__Id = Columns["Id"];
					// F is created only after __Id is set; until SetupVariables runs, F holds no
					// table reference and F.Id throws NullReferenceException.
					F = new FAccessor(this);
				}
			

				[Invariant]
				public struct FAccessor
				{
					private DBI_NonLoopedWorkOrderTemplates this_table;
					public FAccessor(DBI_NonLoopedWorkOrderTemplates this_table)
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
				}
			}
		}
	}
}
