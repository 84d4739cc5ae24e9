/*
 * Defines the Item table schema, the widest in this set with thirteen columns. They cover identity
 * and descriptive fields, category and unit-of-measure links, the stock columns OnHand, OnReserve,
 * OnOrder and Available, and two cost columns. The constructor registers the name and an
 * ItemDataTable factory. SetupVariables resolves each column by name, and F then exposes them as
 * DBI_Column properties, so callers must wait for SetupVariables before reading F.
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
			public class DBI_Item : DBI_Table {
				public FAccessor F;
				private DBI_Column __Id;
				private DBI_Column __Code;
				private DBI_Column __Hidden;
				private DBI_Column __Desc;
				private DBI_Column __Comment;
				private DBI_Column __ItemCategoryID;
				private DBI_Column __UnitOfMeasureID;
				private DBI_Column __OnHand;
				private DBI_Column __OnReserve;
				private DBI_Column __OnOrder;
				private DBI_Column __Available;
				private DBI_Column __TotalCost;
				private DBI_Column __UnitCost;
				internal DBI_Item() : base("Item", delegate(DBI_Table tableSchema, IServer s) {return new ItemDataTable(tableSchema, s);}) {}
				/// <summary>
				/// Each of the thirteen lookups uses a string that matches its field name minus the
				/// double underscore. This keeps the field, the column name and the F property
				/// aligned.
				/// </summary>
				public override void SetupVariables() {
					this.__Id = this.Columns["Id"];
					this.__Code = this.Columns["Code"];
					this.__Hidden = this.Columns["Hidden"];
					this.__Desc = this.Columns["Desc"];
					this.__Comment = this.Columns["Comment"];
					this.__ItemCategoryID = this.Columns["ItemCategoryID"];
					this.__UnitOfMeasureID = this.Columns["UnitOfMeasureID"];
					this.__OnHand = this.Columns["OnHand"];
					this.__OnReserve = this.Columns["OnReserve"];
					this.__OnOrder = this.Columns["OnOrder"];
					// Available, TotalCost and UnitCost are bound like any other column; this
					// class does no calculation with them.
					this.__Available = this.Columns["Available"];
					this.__TotalCost = this.Columns["TotalCost"];
					this.__UnitCost = this.Columns["UnitCost"];
					this.F = new FAccessor(this);
				}
				[InvariantAttribute()]
				public struct FAccessor {
					public FAccessor(DBI_Item this_table) {
						this.this_table = this_table;
					}
					/// <summary>
					/// Every copy of F shares this single table reference, so passing F by value is
					/// cheap and each copy reads the same fields.
					/// </summary>
					private DBI_Item this_table;
					public DBI_Column Id { get { return this_table.__Id; } }
					public DBI_Column Code { get { return this_table.__Code; } }
					public DBI_Column Hidden { get { return this_table.__Hidden; } }
					public DBI_Column Desc { get { return this_table.__Desc; } }
					public DBI_Column Comment { get { return this_table.__Comment; } }
					public DBI_Column ItemCategoryID { get { return this_table.__ItemCategoryID; } }
					public DBI_Column UnitOfMeasureID { get { return this_table.__UnitOfMeasureID; } }
					public DBI_Column OnHand { get { return this_table.__OnHand; } }
					public DBI_Column OnReserve { get { return this_table.__OnReserve; } }
					public DBI_Column OnOrder { get { return this_table.__OnOrder; } }
					public DBI_Column Available { get { return this_table.__Available; } }
					public DBI_Column TotalCost { get { return this_table.__TotalCost; } }
					public DBI_Column UnitCost { get { return this_table.__UnitCost; } }
				}
			}
		}
	}
}
