/*
 * Defines the ItemCountValue table schema. The class and its FAccessor struct are both declared
 * partial. SetupVariables binds seven columns, including Cost, ItemAdjustmentCodeID and
 * VoidingItemCountValueVoidID, and then builds the F accessor. The accessor declared here has a
 * getter only for Id, while SetupVariables fills all seven fields.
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
			public partial class DBI_ItemCountValue : DBI_Table {
				public FAccessor F;
				private DBI_Column __Id;
				private DBI_Column __AccountingTransactionID;
				private DBI_Column __ItemLocationID;
				private DBI_Column __Quantity;
				private DBI_Column __Cost;
				private DBI_Column __ItemAdjustmentCodeID;
				private DBI_Column __VoidingItemCountValueVoidID;
				/// <summary>
				/// This constructor has the same shape as the other schema constructors: the table
				/// name plus a delegate that produces an ItemCountValueDataTable for a schema and
				/// server.
				/// </summary>
				internal DBI_ItemCountValue() : base("ItemCountValue", delegate(DBI_Table tableSchema, IServer s) {return new ItemCountValueDataTable(tableSchema, s);}) {}
				public override void SetupVariables() {
					this.__Id = this.Columns["Id"];
					this.__AccountingTransactionID = this.Columns["AccountingTransactionID"];
					this.__ItemLocationID = this.Columns["ItemLocationID"];
					this.__Quantity = this.Columns["Quantity"];
					this.__Cost = this.Columns["Cost"];
					this.__ItemAdjustmentCodeID = this.Columns["ItemAdjustmentCodeID"];
					this.__VoidingItemCountValueVoidID = this.Columns["VoidingItemCountValueVoidID"];
					this.F = new FAccessor(this);
				}
				[InvariantAttribute()]
				public partial struct FAccessor {
					public FAccessor(DBI_ItemCountValue this_table) {
						this.this_table = this_table;
					}
					private DBI_ItemCountValue this_table;
					public DBI_Column Id { get { return this_table.__Id; } }
				}
			}
		}
	}
}
