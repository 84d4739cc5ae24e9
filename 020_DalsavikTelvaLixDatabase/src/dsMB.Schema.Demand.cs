/*
 * Adds ten column getters to the Demand table's partial F accessor. Each getter reads the matching
 * double-underscore column field of the table the accessor refers to, at the moment of the call,
 * so the result is whatever the table's setup has assigned.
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
			public partial class DBI_Demand : DBI_Table {
				public partial struct FAccessor {
					/// <summary>
					/// A nested struct may read the private fields of its enclosing table, so these
					/// getters reach the columns without the table exposing public members.
					/// </summary>
					public DBI_Column WorkOrderExpenseCategoryID { get { return this_table.__WorkOrderExpenseCategoryID; } }
					public DBI_Column EntryDate { get { return this_table.__EntryDate; } }
					public DBI_Column CostEstimate { get { return this_table.__CostEstimate; } }
					public DBI_Column ActualCost { get { return this_table.__ActualCost; } }
					public DBI_Column DemandItemID { get { return this_table.__DemandItemID; } }
					public DBI_Column DemandLaborInsideID { get { return this_table.__DemandLaborInsideID; } }
					public DBI_Column DemandLaborOutsideID { get { return this_table.__DemandLaborOutsideID; } }
					public DBI_Column DemandMiscellaneousWorkOrderCostID { get { return this_table.__DemandMiscellaneousWorkOrderCostID; } }
					public DBI_Column DemandOtherWorkInsideID { get { return this_table.__DemandOtherWorkInsideID; } }
					public DBI_Column DemandOtherWorkOutsideID { get { return this_table.__DemandOtherWorkOutsideID; } }
				}
			}
		}
	}
}
