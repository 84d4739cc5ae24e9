/*
 * Defines the DemandLaborOutside table schema. It adds an OrderQuantity column to the Id,
 * DemandID, link ID, Quantity and ActualQuantity set that DemandLaborInside uses. The constructor
 * registers the name and a DemandLaborOutsideDataTable factory. SetupVariables binds six columns
 * by name, and the F accessor exposes them once setup is done.
 */
using System.Data;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.DBILibrary.MSSql;
using Dalsavik.Libraries.Translation;
namespace Dalsavik.TelvaLix.Database {
	/// <summary>
	/// Typed DataSet class for accessing TelvaLix records
	/// </summary>
	public partial class dsMB : XAFDataSet
	{
		public partial class SchemaClass : DBI_Database {
			public class DBI_DemandLaborOutside : DBI_Table {
				public FAccessor F;
				private DBI_Column __Id;
				private DBI_Column __DemandID;
				private DBI_Column __LaborOutsideID;
				private DBI_Column __Quantity;
				private DBI_Column __ActualQuantity;
				private DBI_Column __OrderQuantity;
				internal DBI_DemandLaborOutside() : base("DemandLaborOutside", delegate(DBI_Table tableSchema, IServer s) {return new DemandLaborOutsideDataTable(tableSchema, s);}) {}
				public override void SetupVariables() {
					this.__Id = this.Columns["Id"];
					this.__DemandID = this.Columns["DemandID"];
					this.__LaborOutsideID = this.Columns["LaborOutsideID"];
					this.__Quantity = this.Columns["Quantity"];
					this.__ActualQuantity = this.Columns["ActualQuantity"];
					// Adding a column takes three edits kept in step: a private field, a lookup
					// here with the exact column name, and a getter in FAccessor. Skipping the
					// lookup leaves the getter returning null.
					this.__OrderQuantity = this.Columns["OrderQuantity"];
					this.F = new FAccessor(this);
				}
				[InvariantAttribute()]
				public struct FAccessor {
					public FAccessor(DBI_DemandLaborOutside this_table) {
						this.this_table = this_table;
					}
					private DBI_DemandLaborOutside this_table;
					public DBI_Column Id { get { return this_table.__Id; } }
					public DBI_Column DemandID { get { return this_table.__DemandID; } }
					public DBI_Column LaborOutsideID { get { return this_table.__LaborOutsideID; } }
					public DBI_Column Quantity { get { return this_table.__Quantity; } }
					public DBI_Column ActualQuantity { get { return this_table.__ActualQuantity; } }
					public DBI_Column OrderQuantity { get { return this_table.__OrderQuantity; } }
				}
			}
		}
	}
}
