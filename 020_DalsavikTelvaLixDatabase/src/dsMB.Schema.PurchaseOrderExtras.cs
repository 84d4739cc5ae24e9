/*
 * Describes the PurchaseOrderExtras table, which has thirteen columns keyed by Id and tied to a
 * PurchaseOrderID. The constructor gives the base table its name and a factory that builds a
 * PurchaseOrderExtrasDataTable from a schema and an IServer. SetupVariables resolves all thirteen
 * columns by name into private fields and then creates F. F's properties return those fields, so
 * code reads each column through F instead of repeating the string lookup.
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
			public class DBI_PurchaseOrderExtras : DBI_Table
			{
				/// <summary>
				/// This value-type wrapper around the table is unusable until SetupVariables
				/// assigns it, because its default value carries a null table.
				/// </summary>
				public FAccessor F;

				/// <summary>
				/// Each of these fields stays null until SetupVariables fills it, and no other code
				/// in this class writes them.
				/// </summary>
				private DBI_Column __Id;
				private DBI_Column __PurchaseOrderID;
				private DBI_Column __CreatedDate;
				private DBI_Column __IssuedDate;
				private DBI_Column __EndedDateIfEnded;
				private DBI_Column __EarliestIssuedDate;
				private DBI_Column __EarliestEndDate;
				private DBI_Column __InNewDuration;
				private DBI_Column __InIssuedDuration;
				private DBI_Column __Lifetime;
				private DBI_Column __VarianceInReceiveTime;
				private DBI_Column __PurchaseOrderAssigneesAsText;
				private DBI_Column __CompletedNormally;

				/// <summary>
				/// Gets called by constructor(s) inside DBI_Table.
				/// Associate our DBI_... (global) fields with our columns for fast access and for having a mapping in one place in case names change.
				/// </summary>
				public override void SetupVariables()
				{
					__Id = Columns["Id"];
					__PurchaseOrderID = Columns["PurchaseOrderID"];
					__CreatedDate = Columns["CreatedDate"];
					__IssuedDate = Columns["IssuedDate"];
					__EndedDateIfEnded = Columns["EndedDateIfEnded"];
					__EarliestIssuedDate = Columns["EarliestIssuedDate"];
					__EarliestEndDate = Columns["EarliestEndDate"];
					__InNewDuration = Columns["InNewDuration"];
					__InIssuedDuration = Columns["InIssuedDuration"];
					__Lifetime = Columns["Lifetime"];
					__VarianceInReceiveTime = Columns["VarianceInReceiveTime"];
					__PurchaseOrderAssigneesAsText = Columns["PurchaseOrderAssigneesAsText"];
					__CompletedNormally = Columns["CompletedNormally"];
					// F is created after the lookups. Because FAccessor copies only the table
					// reference, a getter returns the field's current value rather than a value
					// captured here.
					F = new FAccessor(this);
				}
				/// <summary>
				/// Every copy of this struct points at the same table, so passing F by value
				/// neither duplicates nor freezes the column handles.
				/// </summary>
				[Invariant]
				public struct FAccessor
				{
					private DBI_PurchaseOrderExtras this_table;

					public FAccessor(SchemaClass.DBI_PurchaseOrderExtras this_table)
					{
						this.this_table = this_table;
					}
					public DBI_Column Id { get { return this_table.__Id; } }
					public DBI_Column PurchaseOrderID { get { return this_table.__PurchaseOrderID; } }
					public DBI_Column CreatedDate { get { return this_table.__CreatedDate; } }
					public DBI_Column IssuedDate { get { return this_table.__IssuedDate; } }
					public DBI_Column EndedDateIfEnded { get { return this_table.__EndedDateIfEnded; } }
					public DBI_Column EarliestIssuedDate { get { return this_table.__EarliestIssuedDate; } }
					public DBI_Column EarliestEndDate { get { return this_table.__EarliestEndDate; } }
					public DBI_Column InNewDuration { get { return this_table.__InNewDuration; } }
					public DBI_Column InIssuedDuration { get { return this_table.__InIssuedDuration; } }
					public DBI_Column Lifetime { get { return this_table.__Lifetime; } }
					public DBI_Column VarianceInReceiveTime { get { return this_table.__VarianceInReceiveTime; } }
					public DBI_Column PurchaseOrderAssigneesAsText { get { return this_table.__PurchaseOrderAssigneesAsText; } }
					public DBI_Column CompletedNormally { get { return this_table.__CompletedNormally; } }
				}
				/// <summary>
				/// The lambda goes to the base class to create a PurchaseOrderExtrasDataTable for a
				/// schema and server, and it is not invoked here.
				/// </summary>
				internal DBI_PurchaseOrderExtras()
					: base("PurchaseOrderExtras", (DBI_Table tableSchema, IServer s) => { return new PurchaseOrderExtrasDataTable(tableSchema, s); })
				{
				}
			}
		}
	}
}
