/*
 * Defines the DemandItem table schema. The internal constructor registers the table name with a
 * factory delegate that builds a DemandItemDataTable for a given table schema and server.
 * SetupVariables later looks up five columns by name and stores them in private fields. The F
 * accessor turns those fields into named properties, so callers don't repeat column-name strings.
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
			public class DBI_DemandItem : DBI_Table {
				public FAccessor F;
				private DBI_Column __Id;
				private DBI_Column __Quantity;
				private DBI_Column __ActualQuantity;
				private DBI_Column __ItemLocationID;
				private DBI_Column __DemandID;
				internal DBI_DemandItem() : base("DemandItem", delegate(DBI_Table tableSchema, IServer s) {return new DemandItemDataTable(tableSchema, s);}) {}
				public override void SetupVariables() {
					this.__Id = this.Columns["Id"];
					this.__Quantity = this.Columns["Quantity"];
					this.__ActualQuantity = this.Columns["ActualQuantity"];
					this.__ItemLocationID = this.Columns["ItemLocationID"];
					this.__DemandID = this.Columns["DemandID"];
					// F is assigned last. Before SetupVariables runs, F is a default struct whose
					// table reference is null, so reading any F property at that point throws a
					// NullReferenceException.
					this.F = new FAccessor(this);
				}
				[InvariantAttribute()]
				public struct FAccessor {
					public FAccessor(DBI_DemandItem this_table) {
						this.this_table = this_table;
					}
					private DBI_DemandItem this_table;
					public DBI_Column Id { get { return this_table.__Id; } }
					public DBI_Column Quantity { get { return this_table.__Quantity; } }
					public DBI_Column ActualQuantity { get { return this_table.__ActualQuantity; } }
					public DBI_Column ItemLocationID { get { return this_table.__ItemLocationID; } }
					public DBI_Column DemandID { get { return this_table.__DemandID; } }
				}
			}
		}
	}
}
