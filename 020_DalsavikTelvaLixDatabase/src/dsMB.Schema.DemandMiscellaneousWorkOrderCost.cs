/*
 * Defines the DemandMiscellaneousWorkOrderCost table schema, a three-column table holding its own
 * Id, a DemandID and a MiscellaneousWorkOrderCostID. The constructor registers the name and a
 * factory for DemandMiscellaneousWorkOrderCostDataTable. SetupVariables binds the columns by name,
 * and F exposes them.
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
			public class DBI_DemandMiscellaneousWorkOrderCost : DBI_Table {
				public FAccessor F;
				private DBI_Column __Id;
				private DBI_Column __DemandID;
				private DBI_Column __MiscellaneousWorkOrderCostID;
				/// <summary>
				/// The delegate receives the table schema and an IServer and returns a new data
				/// table for that pair. The constructor only passes the delegate to DBI_Table and
				/// does not call it.
				/// </summary>
				internal DBI_DemandMiscellaneousWorkOrderCost() : base("DemandMiscellaneousWorkOrderCost", delegate(DBI_Table tableSchema, IServer s) {return new DemandMiscellaneousWorkOrderCostDataTable(tableSchema, s);}) {}
				public override void SetupVariables() {
					this.__Id = this.Columns["Id"];
					this.__DemandID = this.Columns["DemandID"];
					this.__MiscellaneousWorkOrderCostID = this.Columns["MiscellaneousWorkOrderCostID"];
					this.F = new FAccessor(this);
				}
				[InvariantAttribute()]
				public struct FAccessor {
					public FAccessor(DBI_DemandMiscellaneousWorkOrderCost this_table) {
						this.this_table = this_table;
					}
					private DBI_DemandMiscellaneousWorkOrderCost this_table;
					public DBI_Column Id { get { return this_table.__Id; } }
					public DBI_Column DemandID { get { return this_table.__DemandID; } }
					public DBI_Column MiscellaneousWorkOrderCostID { get { return this_table.__MiscellaneousWorkOrderCostID; } }
				}
			}
		}
	}
}
