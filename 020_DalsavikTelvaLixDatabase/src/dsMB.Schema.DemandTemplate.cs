/*
 * Describes the DemandTemplate table to the DBI layer and gives typed access to its eleven
 * columns. The internal constructor gives the base DBI_Table the table name and a factory delegate
 * that builds a dsMB.DemandTemplateDataTable for a given schema and server. SetupVariables then
 * looks up each column by name in the inherited Columns collection, caches it in a private field,
 * and only afterwards creates F. Callers read columns as F.Id, F.EstimateCost and so on, and those
 * reads go through the cached fields.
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

			public class DBI_DemandTemplate : Dalsavik.Libraries.DBILibrary.DBI_Table
			{
				/// <summary>
				/// Holds a default FAccessor with a null table reference until SetupVariables
				/// assigns it, so reading any column through F before then throws
				/// NullReferenceException.
				/// </summary>
				public FAccessor F;
				/// <summary>
				/// Cached column objects, one per schema column; they stay null until
				/// SetupVariables fills them, and outside code reaches them only through F.
				/// </summary>
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Id;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __WorkOrderTemplateID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __DemandActualCalculationInitValue;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __WorkOrderExpenseCategoryID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __EstimateCost;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __DemandLaborOutsideTemplateID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __DemandOtherWorkOutsideTemplateID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __DemandLaborInsideTemplateID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __DemandOtherWorkInsideTemplateID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __DemandItemTemplateID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __DemandMiscellaneousWorkOrderCostTemplateID;
				/// <summary>
				/// The delegate is handed to the base constructor, not called here; given a table
				/// schema and a server, it returns a new dsMB.DemandTemplateDataTable.
				/// </summary>
				internal DBI_DemandTemplate() : base("DemandTemplate", delegate(Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s) { return new dsMB.DemandTemplateDataTable(tableSchema, s); }) {}
                /// <summary>
                /// Resolves every column by its literal name, so each string here has to match a
                /// column name in the Columns collection; the names mirror the field names without
                /// the leading underscores.
                /// </summary>
                public override void SetupVariables()
				{
					__Id = Columns["Id"];
					__WorkOrderTemplateID = Columns["WorkOrderTemplateID"];
					__DemandActualCalculationInitValue = Columns["DemandActualCalculationInitValue"];
					__WorkOrderExpenseCategoryID = Columns["WorkOrderExpenseCategoryID"];
					__EstimateCost = Columns["EstimateCost"];
					__DemandLaborOutsideTemplateID = Columns["DemandLaborOutsideTemplateID"];
					__DemandOtherWorkOutsideTemplateID = Columns["DemandOtherWorkOutsideTemplateID"];
					__DemandLaborInsideTemplateID = Columns["DemandLaborInsideTemplateID"];
					__DemandOtherWorkInsideTemplateID = Columns["DemandOtherWorkInsideTemplateID"];
					__DemandItemTemplateID = Columns["DemandItemTemplateID"];
					__DemandMiscellaneousWorkOrderCostTemplateID = Columns["DemandMiscellaneousWorkOrderCostTemplateID"];
					// Built last, after all column fields are set; the accessor keeps only a
					// reference to this table and reads the fields at each property get, so later
					// reassignments of the fields are also seen through F.
					F = new FAccessor(this);
				}
			

				/// <summary>
				/// A value type wrapping a single table reference, so copying F copies only that
				/// reference and every copy reads the same cached columns.
				/// </summary>
				[Invariant]
				public struct FAccessor
				{
					private DBI_DemandTemplate this_table;
					public FAccessor(DBI_DemandTemplate this_table)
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
					public Dalsavik.Libraries.DBILibrary.DBI_Column WorkOrderTemplateID
					{
						get
						{
							return this_table.__WorkOrderTemplateID;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column DemandActualCalculationInitValue
					{
						get
						{
							return this_table.__DemandActualCalculationInitValue;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column WorkOrderExpenseCategoryID
					{
						get
						{
							return this_table.__WorkOrderExpenseCategoryID;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column EstimateCost
					{
						get
						{
							return this_table.__EstimateCost;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column DemandLaborOutsideTemplateID
					{
						get
						{
							return this_table.__DemandLaborOutsideTemplateID;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column DemandOtherWorkOutsideTemplateID
					{
						get
						{
							return this_table.__DemandOtherWorkOutsideTemplateID;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column DemandLaborInsideTemplateID
					{
						get
						{
							return this_table.__DemandLaborInsideTemplateID;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column DemandOtherWorkInsideTemplateID
					{
						get
						{
							return this_table.__DemandOtherWorkInsideTemplateID;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column DemandItemTemplateID
					{
						get
						{
							return this_table.__DemandItemTemplateID;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column DemandMiscellaneousWorkOrderCostTemplateID
					{
						get
						{
							return this_table.__DemandMiscellaneousWorkOrderCostTemplateID;
						}
					}
				}
			}
		}
	}
}
