/*
 * Defines the ItemAdjustmentCode table schema: Id, Code, Hidden, Desc, Comment and a CostCenterID
 * column. The constructor registers the table name and an ItemAdjustmentCodeDataTable factory.
 * SetupVariables stores the six columns in private fields and then creates the F accessor over
 * them.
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
			public class DBI_ItemAdjustmentCode : DBI_Table {
				public FAccessor F;
				private DBI_Column __Id;
				private DBI_Column __Code;
				private DBI_Column __Hidden;
				private DBI_Column __Desc;
				private DBI_Column __Comment;
				private DBI_Column __CostCenterID;
				internal DBI_ItemAdjustmentCode() : base("ItemAdjustmentCode", delegate(DBI_Table tableSchema, IServer s) {return new ItemAdjustmentCodeDataTable(tableSchema, s);}) {}
				public override void SetupVariables() {
					this.__Id = this.Columns["Id"];
					this.__Code = this.Columns["Code"];
					this.__Hidden = this.Columns["Hidden"];
					this.__Desc = this.Columns["Desc"];
					this.__Comment = this.Columns["Comment"];
					// CostCenterID is the only column here beyond the Code, Hidden, Desc and
					// Comment set this table shares with Item.
					this.__CostCenterID = this.Columns["CostCenterID"];
					this.F = new FAccessor(this);
				}
				[InvariantAttribute()]
				public struct FAccessor {
					public FAccessor(DBI_ItemAdjustmentCode this_table) {
						this.this_table = this_table;
					}
					/// <summary>
					/// F stays usable as long as the table object does. Its copies don't go stale,
					/// because they read the columns through this reference.
					/// </summary>
					private DBI_ItemAdjustmentCode this_table;
					public DBI_Column Id { get { return this_table.__Id; } }
					public DBI_Column Code { get { return this_table.__Code; } }
					public DBI_Column Hidden { get { return this_table.__Hidden; } }
					public DBI_Column Desc { get { return this_table.__Desc; } }
					public DBI_Column Comment { get { return this_table.__Comment; } }
					public DBI_Column CostCenterID { get { return this_table.__CostCenterID; } }
				}
			}
		}
	}
}
