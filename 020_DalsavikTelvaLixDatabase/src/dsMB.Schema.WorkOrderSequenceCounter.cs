/*
 * Describes the WorkOrderSequenceCounter table with columns Id, SpoiledValue and FormattedValue.
 * The internal constructor passes the base DBI_Table the table name and a delegate that builds a
 * dsMB.WorkOrderSequenceCounterDataTable. SetupVariables caches the three columns by name and then
 * creates F, whose getters return those cached fields.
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

			public class DBI_WorkOrderSequenceCounter : Dalsavik.Libraries.DBILibrary.DBI_Table
			{
				public FAccessor F;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Id;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __SpoiledValue;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __FormattedValue;
				internal DBI_WorkOrderSequenceCounter() : base("WorkOrderSequenceCounter", delegate(Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s) { return new dsMB.WorkOrderSequenceCounterDataTable(tableSchema, s); }) {}
                /// <summary>
                /// Each literal name here has to match an entry in Columns; the getters in
                /// FAccessor return whatever these lookups stored.
                /// </summary>
                public override void SetupVariables()
				{
					__Id = Columns["Id"];
					__SpoiledValue = Columns["SpoiledValue"];
					__FormattedValue = Columns["FormattedValue"];
					F = new FAccessor(this);
				}
			

				/// <summary>
				/// Holds just a table reference; each getter reads the field at call time rather
				/// than copying it at construction.
				/// </summary>
				[Invariant]
				public struct FAccessor
				{
					private DBI_WorkOrderSequenceCounter this_table;
					public FAccessor(DBI_WorkOrderSequenceCounter this_table)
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
					public Dalsavik.Libraries.DBILibrary.DBI_Column SpoiledValue
					{
						get
						{
							return this_table.__SpoiledValue;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column FormattedValue
					{
						get
						{
							return this_table.__FormattedValue;
						}
					}
				}
			}
		}
	}
}
