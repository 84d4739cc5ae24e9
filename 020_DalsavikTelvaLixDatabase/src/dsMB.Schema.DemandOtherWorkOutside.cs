/*
 * Defines the DemandOtherWorkOutside table schema. Its six columns include OrderQuantity alongside
 * Quantity and ActualQuantity. SetupVariables binds them by name, and F exposes them. The
 * constructor registers the table name with a factory that makes a DemandOtherWorkOutsideDataTable
 * for a schema and server.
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
			public class DBI_DemandOtherWorkOutside : DBI_Table {
				public FAccessor F;
				private DBI_Column __Id;
				private DBI_Column __DemandID;
				private DBI_Column __OtherWorkOutsideID;
				private DBI_Column __Quantity;
				private DBI_Column __ActualQuantity;
				private DBI_Column __OrderQuantity;
				internal DBI_DemandOtherWorkOutside() : base("DemandOtherWorkOutside", delegate(DBI_Table tableSchema, IServer s) {return new DemandOtherWorkOutsideDataTable(tableSchema, s);}) {}
				public override void SetupVariables() {
					this.__Id = this.Columns["Id"];
					this.__DemandID = this.Columns["DemandID"];
					this.__OtherWorkOutsideID = this.Columns["OtherWorkOutsideID"];
					this.__Quantity = this.Columns["Quantity"];
					this.__ActualQuantity = this.Columns["ActualQuantity"];
					this.__OrderQuantity = this.Columns["OrderQuantity"];
					// Each SetupVariables call builds a new accessor. Because an accessor reads
					// the fields through the table reference, any earlier copy of F still points
					// at the same table and sees the updated columns.
					this.F = new FAccessor(this);
				}
				[InvariantAttribute()]
				public struct FAccessor {
					public FAccessor(DBI_DemandOtherWorkOutside this_table) {
						this.this_table = this_table;
					}
					private DBI_DemandOtherWorkOutside this_table;
					public DBI_Column Id { get { return this_table.__Id; } }
					public DBI_Column DemandID { get { return this_table.__DemandID; } }
					public DBI_Column OtherWorkOutsideID { get { return this_table.__OtherWorkOutsideID; } }
					public DBI_Column Quantity { get { return this_table.__Quantity; } }
					public DBI_Column ActualQuantity { get { return this_table.__ActualQuantity; } }
					/// <summary>
					/// Callers reach the getters by name, so their order in the struct has no
					/// effect.
					/// </summary>
					public DBI_Column OrderQuantity { get { return this_table.__OrderQuantity; } }
				}
			}
		}
	}
}
