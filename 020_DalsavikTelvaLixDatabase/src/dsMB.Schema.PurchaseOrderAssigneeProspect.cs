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
			public partial class DBI_PurchaseOrderAssigneeProspect : DBI_Table
			{
				/// <summary>
				/// Gets called by constructor(s) inside DBI_Table.
				/// Associate our DBI_... (global) fields with our columns for fast access and for having a mapping in one place in case names change.
				/// </summary>
				public override void SetupVariables()
				{
					// The fields and F are declared in another part of this partial class; these
					// lookups fill them in.
					__Id = Columns["Id"];
					__TableEnum = Columns["TableEnum"];
					__PurchaseOrderID = Columns["PurchaseOrderID"];
					__ContactID = Columns["ContactID"];
					// Created after the four lookups so its properties return assigned columns.
					F = new FAccessor(this);
				}
				[Invariant]
				public struct FAccessor
				{
					private DBI_PurchaseOrderAssigneeProspect this_table;

					/// <summary>
					/// Stores the owning table reference; accessor reads are live, not snapshots.
					/// </summary>
					public FAccessor(SchemaClass.DBI_PurchaseOrderAssigneeProspect this_table)
					{
						this.this_table = this_table;
					}
					public DBI_Column Id { get { return this_table.__Id; } }
					public DBI_Column TableEnum { get { return this_table.__TableEnum; } }
					public DBI_Column PurchaseOrderID { get { return this_table.__PurchaseOrderID; } }
					public DBI_Column ContactID { get { return this_table.__ContactID; } }
				}
			}
		}
	}
}
