/*
 * Defines the DemandOtherWorkInside table schema. It has the same five-column shape as
 * DemandLaborInside and differs only in its OtherWorkInsideID link column. The constructor hands
 * DBI_Table the table name and a DemandOtherWorkInsideDataTable factory. SetupVariables must
 * resolve the columns before the F accessor is read.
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
			public class DBI_DemandOtherWorkInside : DBI_Table {
				public FAccessor F;
				private DBI_Column __Id;
				private DBI_Column __DemandID;
				private DBI_Column __OtherWorkInsideID;
				private DBI_Column __Quantity;
				private DBI_Column __ActualQuantity;
				internal DBI_DemandOtherWorkInside() : base("DemandOtherWorkInside", delegate(DBI_Table tableSchema, IServer s) {return new DemandOtherWorkInsideDataTable(tableSchema, s);}) {}
				/// <summary>
				/// This override is the base class's setup hook. Each lookup uses a literal column
				/// name, so the strings here must match the names held in the table's column
				/// collection, or the fields get whatever the indexer returns instead.
				/// </summary>
				public override void SetupVariables() {
					this.__Id = this.Columns["Id"];
					this.__DemandID = this.Columns["DemandID"];
					this.__OtherWorkInsideID = this.Columns["OtherWorkInsideID"];
					this.__Quantity = this.Columns["Quantity"];
					this.__ActualQuantity = this.Columns["ActualQuantity"];
					this.F = new FAccessor(this);
				}
				[InvariantAttribute()]
				public struct FAccessor {
					public FAccessor(DBI_DemandOtherWorkInside this_table) {
						this.this_table = this_table;
					}
					private DBI_DemandOtherWorkInside this_table;
					public DBI_Column Id { get { return this_table.__Id; } }
					public DBI_Column DemandID { get { return this_table.__DemandID; } }
					public DBI_Column OtherWorkInsideID { get { return this_table.__OtherWorkInsideID; } }
					public DBI_Column Quantity { get { return this_table.__Quantity; } }
					public DBI_Column ActualQuantity { get { return this_table.__ActualQuantity; } }
				}
			}
		}
	}
}
