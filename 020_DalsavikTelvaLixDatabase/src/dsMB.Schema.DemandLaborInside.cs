/*
 * Defines the DemandLaborInside table schema. The constructor supplies the table name and a
 * delegate that creates a DemandLaborInsideDataTable for a schema and server. SetupVariables
 * stores five looked-up columns in private fields, and the F struct exposes them. Callers use
 * F.LaborInsideID and similar, which works only after SetupVariables has run.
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
			public class DBI_DemandLaborInside : DBI_Table {
				public FAccessor F;
				private DBI_Column __Id;
				private DBI_Column __DemandID;
				private DBI_Column __LaborInsideID;
				private DBI_Column __Quantity;
				private DBI_Column __ActualQuantity;
				/// <summary>
				/// The constructor is internal, so only code in this assembly can create the table
				/// object. The delegate builds a data table only when something invokes it.
				/// </summary>
				internal DBI_DemandLaborInside() : base("DemandLaborInside", delegate(DBI_Table tableSchema, IServer s) {return new DemandLaborInsideDataTable(tableSchema, s);}) {}
				public override void SetupVariables() {
					this.__Id = this.Columns["Id"];
					this.__DemandID = this.Columns["DemandID"];
					this.__LaborInsideID = this.Columns["LaborInsideID"];
					this.__Quantity = this.Columns["Quantity"];
					this.__ActualQuantity = this.Columns["ActualQuantity"];
					this.F = new FAccessor(this);
				}
				[InvariantAttribute()]
				public struct FAccessor {
					public FAccessor(DBI_DemandLaborInside this_table) {
						this.this_table = this_table;
					}
					/// <summary>
					/// F holds a reference to the table, not copies of its columns. Each getter
					/// reads the table's field when it is called, so a copied struct still sees the
					/// same columns.
					/// </summary>
					private DBI_DemandLaborInside this_table;
					public DBI_Column Id { get { return this_table.__Id; } }
					public DBI_Column DemandID { get { return this_table.__DemandID; } }
					public DBI_Column LaborInsideID { get { return this_table.__LaborInsideID; } }
					public DBI_Column Quantity { get { return this_table.__Quantity; } }
					public DBI_Column ActualQuantity { get { return this_table.__ActualQuantity; } }
				}
			}
		}
	}
}
