/*
 * Describes the PurchaseOrderLinkedWorkOrdersTreeview table, with columns Id, FilterID, DisplayID
 * and IsPrimary. Construction passes the base DBI_Table the table name and a delegate that creates
 * a dsMB.PurchaseOrderLinkedWorkOrdersTreeviewDataTable from a schema and a server. SetupVariables
 * has to run before columns are read: it looks each column up by name in Columns, caches it, then
 * creates the F accessor whose properties return the cached fields.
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

			public class DBI_PurchaseOrderLinkedWorkOrdersTreeview : Dalsavik.Libraries.DBILibrary.DBI_Table
			{
				/// <summary>
				/// Left as a default struct until SetupVariables runs, so any F property read
				/// before then fails on a null table reference.
				/// </summary>
				public FAccessor F;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Id;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __FilterID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __DisplayID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __IsPrimary;
				internal DBI_PurchaseOrderLinkedWorkOrdersTreeview() : base("PurchaseOrderLinkedWorkOrdersTreeview", delegate(Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s) { return new dsMB.PurchaseOrderLinkedWorkOrdersTreeviewDataTable(tableSchema, s); }) {}
                public override void SetupVariables()
				{
					__Id = Columns["Id"];
					__FilterID = Columns["FilterID"];
					__DisplayID = Columns["DisplayID"];
					__IsPrimary = Columns["IsPrimary"];
					F = new FAccessor(this);
				}
			

				/// <summary>
				/// Read-only view of the four cached columns; it holds one table reference, and
				/// each getter reads the current field value rather than a copy taken at
				/// construction.
				/// </summary>
				[Invariant]
				public struct FAccessor
				{
					private DBI_PurchaseOrderLinkedWorkOrdersTreeview this_table;
					public FAccessor(DBI_PurchaseOrderLinkedWorkOrdersTreeview this_table)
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
					public Dalsavik.Libraries.DBILibrary.DBI_Column FilterID
					{
						get
						{
							return this_table.__FilterID;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column DisplayID
					{
						get
						{
							return this_table.__DisplayID;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column IsPrimary
					{
						get
						{
							return this_table.__IsPrimary;
						}
					}
				}
			}
		}
	}
}
