/*
 * Defines the ItemAdjustment table schema with seven columns: Id, the AccountingTransactionID,
 * ItemLocationID and ItemAdjustmentCodeID columns, and Quantity, TotalQuantity and TotalCost. The
 * constructor hands DBI_Table the table name and an ItemAdjustmentDataTable factory.
 * SetupVariables binds each column by name, and the F accessor exposes them. No values are read or
 * computed here; the class only names columns.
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
			public class DBI_ItemAdjustment : DBI_Table {
				public FAccessor F;
				private DBI_Column __Id;
				private DBI_Column __AccountingTransactionID;
				private DBI_Column __ItemLocationID;
				private DBI_Column __ItemAdjustmentCodeID;
				private DBI_Column __Quantity;
				private DBI_Column __TotalQuantity;
				private DBI_Column __TotalCost;
				/// <summary>
				/// The factory delegate uses the schema object passed to it rather than capturing
				/// this. It builds a fresh data table for whichever server it is given.
				/// </summary>
				internal DBI_ItemAdjustment() : base("ItemAdjustment", delegate(DBI_Table tableSchema, IServer s) {return new ItemAdjustmentDataTable(tableSchema, s);}) {}
				public override void SetupVariables() {
					this.__Id = this.Columns["Id"];
					this.__AccountingTransactionID = this.Columns["AccountingTransactionID"];
					this.__ItemLocationID = this.Columns["ItemLocationID"];
					this.__ItemAdjustmentCodeID = this.Columns["ItemAdjustmentCodeID"];
					this.__Quantity = this.Columns["Quantity"];
					this.__TotalQuantity = this.Columns["TotalQuantity"];
					this.__TotalCost = this.Columns["TotalCost"];
					// F is assigned after the column fields, as in every schema class here.
					this.F = new FAccessor(this);
				}
				[InvariantAttribute()]
				public struct FAccessor {
					public FAccessor(DBI_ItemAdjustment this_table) {
						this.this_table = this_table;
					}
					private DBI_ItemAdjustment this_table;
					public DBI_Column Id { get { return this_table.__Id; } }
					public DBI_Column AccountingTransactionID { get { return this_table.__AccountingTransactionID; } }
					public DBI_Column ItemLocationID { get { return this_table.__ItemLocationID; } }
					public DBI_Column ItemAdjustmentCodeID { get { return this_table.__ItemAdjustmentCodeID; } }
					public DBI_Column Quantity { get { return this_table.__Quantity; } }
					public DBI_Column TotalQuantity { get { return this_table.__TotalQuantity; } }
					public DBI_Column TotalCost { get { return this_table.__TotalCost; } }
				}
			}
		}
	}
}
