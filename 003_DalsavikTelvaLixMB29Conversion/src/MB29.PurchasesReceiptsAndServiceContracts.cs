using System;
using System.ComponentModel;
using System.Data;
using System.Security.Permissions;
using System.Xml.Serialization;

using Dalsavik.Libraries;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.XAF.Database.Layout;

namespace Dalsavik.TelvaLix.MB29Conversion {
	/// <summary>
	/// Represents the strongly named DataSet class.
	///</summary>
	[global::System.Serializable()]
	[global::System.ComponentModel.DesignerCategoryAttribute("code")]
	[global::System.ComponentModel.ToolboxItem(true)]
	[Dalsavik.Libraries.Translation.Invariant()]
	public partial class MB29 : Dalsavik.Libraries.DBAccess.XAFDataSet {

		///<summary>
		///Represents an AutoInc Id DataTable subtype
		///</summary>
		[Dalsavik.Libraries.Translation.Invariant]
		public partial class PurchasesDataTable : Dalsavik.Libraries.DBILibrary.DBIDataTable{


			internal partial class FAccessor {
				public FAccessor(PurchasesDataTable t) {
					// Each column is looked up by its legacy name once, and the result is cast to
					// DBIDataColumn. A name that is not in the table gives null, because the cast
					// of a null lookup result does not fail.
					this.RECNO = (DBIDataColumn)t.Columns["RECNO"];
					this.Id = (DBIDataColumn)t.Columns["Id"];
					this.KEY = (DBIDataColumn)t.Columns["KEY"];
					this.PONUM = (DBIDataColumn)t.Columns["PONUM"];
					this.VENDOR = (DBIDataColumn)t.Columns["VENDOR"];
					this.ORDERNUM = (DBIDataColumn)t.Columns["ORDERNUM"];
					this.COSTCENTER = (DBIDataColumn)t.Columns["COSTCENTER"];
					this.NEEDED = (DBIDataColumn)t.Columns["NEEDED"];
					this.EXPECTED = (DBIDataColumn)t.Columns["EXPECTED"];
					this.COMMENT = (DBIDataColumn)t.Columns["COMMENT"];
					this.STATE = (DBIDataColumn)t.Columns["STATE"];
					this.VOID = (DBIDataColumn)t.Columns["VOID"];
					this.CREATED = (DBIDataColumn)t.Columns["CREATED"];
					this.CREATET = (DBIDataColumn)t.Columns["CREATET"];
					this.COMPLETED = (DBIDataColumn)t.Columns["COMPLETED"];
					this.COMPLETET = (DBIDataColumn)t.Columns["COMPLETET"];
					this.SUBMITD = (DBIDataColumn)t.Columns["SUBMITD"];
					this.SUBMITT = (DBIDataColumn)t.Columns["SUBMITT"];
					this.CLOSED = (DBIDataColumn)t.Columns["CLOSED"];
					this.CLOSET = (DBIDataColumn)t.Columns["CLOSET"];
					this.SHIPPING = (DBIDataColumn)t.Columns["SHIPPING"];
					this.TERMS = (DBIDataColumn)t.Columns["TERMS"];
					this.VCOMMENT = (DBIDataColumn)t.Columns["VCOMMENT"];
					this.SHIPTO = (DBIDataColumn)t.Columns["SHIPTO"];
					this.DESC = (DBIDataColumn)t.Columns["DESC"];
					this.NEEDPRINT = (DBIDataColumn)t.Columns["NEEDPRINT"];
					this.ORIGINATOR = (DBIDataColumn)t.Columns["ORIGINATOR"];
				}
			}
		}
		
		///<summary>
		///Represents strongly named DataRow class.
		///</summary>
		[Dalsavik.Libraries.Translation.Invariant]
		public class PurchasesRow : global::System.Data.DataRow {

			private PurchasesRow.FAccessor _F;
#pragma warning disable 109
			/// <summary>
			/// The row accessor is built on first use and kept for the life of the row. It captures
			/// the row's table at that moment, so it assumes the row stays in the same table.
			/// </summary>
			public new PurchasesRow.FAccessor F => _F ?? (_F = new PurchasesRow.FAccessor(this));
#pragma warning restore 109
			internal PurchasesRow(global::System.Data.DataRowBuilder rb) : 
					base(rb) {
			}
			
			///<summary>
			///Access to column values by column name in the enclosing DataTable's schema, for programmatic access to column names.
			///</summary>
			[Dalsavik.Libraries.Translation.Invariant]
			public class FAccessor {				
				private readonly PurchasesRow this_row;
				private readonly PurchasesDataTable this_table;
				public FAccessor(PurchasesRow this_row) {
					// The cast assumes the row belongs to a PurchasesDataTable; a row whose Table
					// is another type fails here with an InvalidCastException.
					this_table = (PurchasesDataTable)this_row.Table;
					this.this_row = this_row;
				}
								
				/// <summary>
				/// DBI Info:	Data type: Integer, Nullable: True
				/// </summary>
				public global::System.Nullable<int> RECNO{
					get {
						// Every getter reads the raw column value through the table's cached
						// column and converts it using the schema's effective type for that field.
						// A nullable column comes back as null rather than as a database null
						// value.
						return (global::System.Nullable<int>)Schema.T.Purchases.F.RECNO.EffectiveType.GenericAsNativeType(this_table.F.RECNO[this_row], typeof(global::System.Nullable<int>));
					}
					set {
						// Every setter writes the typed value straight into the table column, with
						// no conversion back through the schema type.
						this_table.F.RECNO[this_row] = value;
					}
				}
				/// <summary>
				/// Intrinsic key field: 		
				/// DBI Info:	Data type: GUID, Nullable: False
				/// </summary>
				public System.Guid Id{
					get {
						// Id has a getter but no setter, so code using this accessor cannot assign
						// the key. Its value is set elsewhere when the row is created.
						return (System.Guid)Schema.T.Purchases.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid));
					}
				}
				/// <summary>
				/// DBI Info:	Data type: Integer, Nullable: True
				/// </summary>
				public global::System.Nullable<int> KEY{
					get {
						return (global::System.Nullable<int>)Schema.T.Purchases.F.KEY.EffectiveType.GenericAsNativeType(this_table.F.KEY[this_row], typeof(global::System.Nullable<int>));
					}
					set {
						this_table.F.KEY[this_row] = value;
					}
				}
				/// <summary>
				/// DBI Info:	Data type: String, Nullable: True
				/// </summary>
				public string PONUM{
					get {
						return (string)Schema.T.Purchases.F.PONUM.EffectiveType.GenericAsNativeType(this_table.F.PONUM[this_row], typeof(string));
					}
					set {
						this_table.F.PONUM[this_row] = value;
					}
				}
				/// <summary>
				/// DBI Info:	Data type: Integer, Nullable: True
				/// </summary>
				public global::System.Nullable<int> VENDOR{
					get {
						return (global::System.Nullable<int>)Schema.T.Purchases.F.VENDOR.EffectiveType.GenericAsNativeType(this_table.F.VENDOR[this_row], typeof(global::System.Nullable<int>));
					}
					set {
						this_table.F.VENDOR[this_row] = value;
					}
				}
				/// <summary>
				/// DBI Info:	Data type: String, Nullable: True
				/// </summary>
				public string ORDERNUM{
					get {
						return (string)Schema.T.Purchases.F.ORDERNUM.EffectiveType.GenericAsNativeType(this_table.F.ORDERNUM[this_row], typeof(string));
					}
					set {
						this_table.F.ORDERNUM[this_row] = value;
					}
				}
				/// <summary>
				/// DBI Info:	Data type: String, Nullable: True
				/// </summary>
				public string COSTCENTER{
					get {
						return (string)Schema.T.Purchases.F.COSTCENTER.EffectiveType.GenericAsNativeType(this_table.F.COSTCENTER[this_row], typeof(string));
					}
					set {
						this_table.F.COSTCENTER[this_row] = value;
					}
				}
				/// <summary>
				/// DBI Info:	Data type: Date, Nullable: True
				/// </summary>
				public global::System.Nullable<System.DateTime> NEEDED{
					get {
						return (global::System.Nullable<System.DateTime>)Schema.T.Purchases.F.NEEDED.EffectiveType.GenericAsNativeType(this_table.F.NEEDED[this_row], typeof(global::System.Nullable<System.DateTime>));
					}
					set {
						this_table.F.NEEDED[this_row] = value;
					}
				}
				/// <summary>
				/// DBI Info:	Data type: Date, Nullable: True
				/// </summary>
				public global::System.Nullable<System.DateTime> EXPECTED{
					get {
						return (global::System.Nullable<System.DateTime>)Schema.T.Purchases.F.EXPECTED.EffectiveType.GenericAsNativeType(this_table.F.EXPECTED[this_row], typeof(global::System.Nullable<System.DateTime>));
					}
					set {
						this_table.F.EXPECTED[this_row] = value;
					}
				}
				/// <summary>
				/// DBI Info:	Data type: String, Nullable: True
				/// </summary>
				public string COMMENT{
					get {
						return (string)Schema.T.Purchases.F.COMMENT.EffectiveType.GenericAsNativeType(this_table.F.COMMENT[this_row], typeof(string));
					}
					set {
						this_table.F.COMMENT[this_row] = value;
					}
				}
				/// <summary>
				/// DBI Info:	Data type: String, Nullable: True
				/// </summary>
				public string STATE{
					get {
						return (string)Schema.T.Purchases.F.STATE.EffectiveType.GenericAsNativeType(this_table.F.STATE[this_row], typeof(string));
					}
					set {
						this_table.F.STATE[this_row] = value;
					}
				}
				/// <summary>
				/// DBI Info:	Data type: Boolean, Nullable: True
				/// </summary>
				public global::System.Nullable<bool> VOID{
					get {
						return (global::System.Nullable<bool>)Schema.T.Purchases.F.VOID.EffectiveType.GenericAsNativeType(this_table.F.VOID[this_row], typeof(global::System.Nullable<bool>));
					}
					set {
						this_table.F.VOID[this_row] = value;
					}
				}
				/// <summary>
				/// DBI Info:	Data type: Date, Nullable: True
				/// </summary>
				public global::System.Nullable<System.DateTime> CREATED{
					get {
						return (global::System.Nullable<System.DateTime>)Schema.T.Purchases.F.CREATED.EffectiveType.GenericAsNativeType(this_table.F.CREATED[this_row], typeof(global::System.Nullable<System.DateTime>));
					}
					set {
						this_table.F.CREATED[this_row] = value;
					}
				}
				/// <summary>
				/// DBI Info:	Data type: String, Nullable: True
				/// </summary>
				public string CREATET{
					get {
						return (string)Schema.T.Purchases.F.CREATET.EffectiveType.GenericAsNativeType(this_table.F.CREATET[this_row], typeof(string));
					}
					set {
						this_table.F.CREATET[this_row] = value;
					}
				}
				/// <summary>
				/// DBI Info:	Data type: Date, Nullable: True
				/// </summary>
				public global::System.Nullable<System.DateTime> COMPLETED{
					get {
						return (global::System.Nullable<System.DateTime>)Schema.T.Purchases.F.COMPLETED.EffectiveType.GenericAsNativeType(this_table.F.COMPLETED[this_row], typeof(global::System.Nullable<System.DateTime>));
					}
					set {
						this_table.F.COMPLETED[this_row] = value;
					}
				}
				/// <summary>
				/// DBI Info:	Data type: String, Nullable: True
				/// </summary>
				public string COMPLETET{
					get {
						return (string)Schema.T.Purchases.F.COMPLETET.EffectiveType.GenericAsNativeType(this_table.F.COMPLETET[this_row], typeof(string));
					}
					set {
						this_table.F.COMPLETET[this_row] = value;
					}
				}
				/// <summary>
				/// DBI Info:	Data type: Date, Nullable: True
				/// </summary>
				public global::System.Nullable<System.DateTime> SUBMITD{
					get {
						return (global::System.Nullable<System.DateTime>)Schema.T.Purchases.F.SUBMITD.EffectiveType.GenericAsNativeType(this_table.F.SUBMITD[this_row], typeof(global::System.Nullable<System.DateTime>));
					}
					set {
						this_table.F.SUBMITD[this_row] = value;
					}
				}
				/// <summary>
				/// DBI Info:	Data type: String, Nullable: True
				/// </summary>
				public string SUBMITT{
					get {
						return (string)Schema.T.Purchases.F.SUBMITT.EffectiveType.GenericAsNativeType(this_table.F.SUBMITT[this_row], typeof(string));
					}
					set {
						this_table.F.SUBMITT[this_row] = value;
					}
				}
				/// <summary>
				/// DBI Info:	Data type: Date, Nullable: True
				/// </summary>
				public global::System.Nullable<System.DateTime> CLOSED{
					get {
						return (global::System.Nullable<System.DateTime>)Schema.T.Purchases.F.CLOSED.EffectiveType.GenericAsNativeType(this_table.F.CLOSED[this_row], typeof(global::System.Nullable<System.DateTime>));
					}
					set {
						this_table.F.CLOSED[this_row] = value;
					}
				}
				/// <summary>
				/// DBI Info:	Data type: String, Nullable: True
				/// </summary>
				public string CLOSET{
					get {
						return (string)Schema.T.Purchases.F.CLOSET.EffectiveType.GenericAsNativeType(this_table.F.CLOSET[this_row], typeof(string));
					}
					set {
						this_table.F.CLOSET[this_row] = value;
					}
				}
				/// <summary>
				/// DBI Info:	Data type: String, Nullable: True
				/// </summary>
				public string SHIPPING{
					get {
						return (string)Schema.T.Purchases.F.SHIPPING.EffectiveType.GenericAsNativeType(this_table.F.SHIPPING[this_row], typeof(string));
					}
					set {
						this_table.F.SHIPPING[this_row] = value;
					}
				}
				/// <summary>
				/// DBI Info:	Data type: String, Nullable: True
				/// </summary>
				public string TERMS{
					get {
						return (string)Schema.T.Purchases.F.TERMS.EffectiveType.GenericAsNativeType(this_table.F.TERMS[this_row], typeof(string));
					}
					set {
						this_table.F.TERMS[this_row] = value;
					}
				}
				/// <summary>
				/// DBI Info:	Data type: String, Nullable: True
				/// </summary>
				public string VCOMMENT{
					get {
						return (string)Schema.T.Purchases.F.VCOMMENT.EffectiveType.GenericAsNativeType(this_table.F.VCOMMENT[this_row], typeof(string));
					}
					set {
						this_table.F.VCOMMENT[this_row] = value;
					}
				}
				/// <summary>
				/// DBI Info:	Data type: Integer, Nullable: True
				/// </summary>
				public global::System.Nullable<int> SHIPTO{
					get {
						return (global::System.Nullable<int>)Schema.T.Purchases.F.SHIPTO.EffectiveType.GenericAsNativeType(this_table.F.SHIPTO[this_row], typeof(global::System.Nullable<int>));
					}
					set {
						this_table.F.SHIPTO[this_row] = value;
					}
				}
				/// <summary>
				/// DBI Info:	Data type: String, Nullable: True
				/// </summary>
				public string DESC{
					get {
						return (string)Schema.T.Purchases.F.DESC.EffectiveType.GenericAsNativeType(this_table.F.DESC[this_row], typeof(string));
					}
					set {
						this_table.F.DESC[this_row] = value;
					}
				}
				/// <summary>
				/// DBI Info:	Data type: Boolean, Nullable: True
				/// </summary>
				public global::System.Nullable<bool> NEEDPRINT{
					get {
						return (global::System.Nullable<bool>)Schema.T.Purchases.F.NEEDPRINT.EffectiveType.GenericAsNativeType(this_table.F.NEEDPRINT[this_row], typeof(global::System.Nullable<bool>));
					}
					set {
						this_table.F.NEEDPRINT[this_row] = value;
					}
				}
				/// <summary>
				/// DBI Info:	Data type: Integer, Nullable: True
				/// </summary>
				public global::System.Nullable<int> ORIGINATOR{
					get {
						return (global::System.Nullable<int>)Schema.T.Purchases.F.ORIGINATOR.EffectiveType.GenericAsNativeType(this_table.F.ORIGINATOR[this_row], typeof(global::System.Nullable<int>));
					}
					set {
						this_table.F.ORIGINATOR[this_row] = value;
					}
				}
			}
		}
		
		///<summary>
		///Represents an AutoInc Id DataTable subtype
		///</summary>
		[Dalsavik.Libraries.Translation.Invariant]
		public class ReceiptsDataTable : Dalsavik.Libraries.DBILibrary.DBIDataTable{

			private FAccessor _F;
			internal ReceiptsDataTable(DBI_Table tableSchema, IServer s) : base(tableSchema, s) {
				// Columns must be created from the schema before anything touches F, because the
				// accessor reads every column by name once and keeps the result.
				this.Schema.InitColumns(this);
				// Any change to the column collection drops the cached column accessor, so the
				// next use of F looks the columns up again by name. Without this, F would keep
				// pointing at DBIDataColumn objects that are no longer in the table.
				this.Columns.CollectionChanged += (sender, ea) => _F = null;
			}
#pragma warning disable 109
			/// <summary>
			/// The column accessor is built lazily on first use and then reused. Each field is
			/// filled once from Columns by name, so a name missing from the table leaves that field
			/// null instead of failing here.
			/// </summary>
			internal FAccessor F => _F ?? (_F = new FAccessor(this));
#pragma warning restore 109

			/// <summary>
			/// DataTable.Clone and Copy create the new table through this method, so it must pass
			/// the same schema and server. If it returned a plain DataTable, the copies would lose
			/// the typed rows and columns.
			/// </summary>
			protected override DataTable CreateInstance() {
				return new ReceiptsDataTable(Schema, Server);
			}
			
			/// <summary>
			/// Count is hidden from designers and property grids, and it is the same as Rows.Count.
			/// </summary>
			[global::System.ComponentModel.Browsable(false)]
			public int Count {
				get {
					return this.Rows.Count;
				}
			}
			
			public ReceiptsRow this[int index] {
				get {
					// The cast assumes every row in the table is a ReceiptsRow, which holds as
					// long as rows are built through NewRowFromBuilder.
					return ((ReceiptsRow)(this.Rows[index]));
				}
			}
			
			public void AddReceiptsRow(ReceiptsRow row) {
				this.Rows.Add(row);
			}
			
			public ReceiptsRow AddNewReceiptsRow() {
				// The new row is created and added through the dataset's DB object rather than
				// with NewRow. This only works when the table belongs to a DBDataSet; a table with
				// no DataSet or another kind of DataSet throws before the row exists.
				return ((ReceiptsRow)(((DBDataSet)this.DataSet).DB.AddNewRowAndBases(((DBDataSet)this.DataSet), MB29.Schema.T.Receipts)));
			}

			/// <summary>
			/// DataTable.NewRow calls this method, so every row made by this table is a
			/// ReceiptsRow, and the indexer and accessors depend on that.
			/// </summary>
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				return new ReceiptsRow(builder);
			}
			
			/// <summary>
			/// The DataTable base uses this type when it builds rows, so it must match the class
			/// returned by NewRowFromBuilder.
			/// </summary>
			protected override global::System.Type GetRowType() {
				return typeof(ReceiptsRow);
			}
			
			public void RemoveReceiptsRow(ReceiptsRow row) {
				// Rows.Remove takes the row out of the collection straight away instead of marking
				// it Deleted, so it leaves no deleted row behind to be written back later.
				this.Rows.Remove(row);
			}
			/// <summary>
			/// There is one read-only field for each column in the Receipts schema. The fields
			/// never change after construction, and the table replaces the whole accessor when its
			/// columns change.
			/// </summary>
			internal class FAccessor {
				public FAccessor(ReceiptsDataTable t) {
					this.RECNO = (DBIDataColumn)t.Columns["RECNO"];
					this.Id = (DBIDataColumn)t.Columns["Id"];
					this.KEY = (DBIDataColumn)t.Columns["KEY"];
					this.POKEY = (DBIDataColumn)t.Columns["POKEY"];
					this.DATE = (DBIDataColumn)t.Columns["DATE"];
					this.TIME = (DBIDataColumn)t.Columns["TIME"];
					this.WAYBILL = (DBIDataColumn)t.Columns["WAYBILL"];
					this.EXTRACOST = (DBIDataColumn)t.Columns["EXTRACOST"];
					this.COMMENT = (DBIDataColumn)t.Columns["COMMENT"];
				}
				public readonly DBIDataColumn RECNO;
				public readonly DBIDataColumn Id;
				public readonly DBIDataColumn KEY;
				public readonly DBIDataColumn POKEY;
				public readonly DBIDataColumn DATE;
				public readonly DBIDataColumn TIME;
				public readonly DBIDataColumn WAYBILL;
				public readonly DBIDataColumn EXTRACOST;
				public readonly DBIDataColumn COMMENT;
			}
		}
		
		///<summary>
		///Represents strongly named DataRow class.
		///</summary>
		[Dalsavik.Libraries.Translation.Invariant]
		public class ReceiptsRow : global::System.Data.DataRow {

			private ReceiptsRow.FAccessor _F;
#pragma warning disable 109
			/// <summary>
			/// The row accessor is built on first use and kept with the row. It captures the row's
			/// table at that moment, so it assumes the row stays in the same table.
			/// </summary>
			public new ReceiptsRow.FAccessor F => _F ?? (_F = new ReceiptsRow.FAccessor(this));
#pragma warning restore 109
			internal ReceiptsRow(global::System.Data.DataRowBuilder rb) : 
					base(rb) {
			}
			
			///<summary>
			///Access to column values by column name in the enclosing DataTable's schema, for programmatic access to column names.
			///</summary>
			[Dalsavik.Libraries.Translation.Invariant]
			public class FAccessor {				
				private readonly ReceiptsRow this_row;
				private readonly ReceiptsDataTable this_table;
				public FAccessor(ReceiptsRow this_row) {
					// The cast assumes the row belongs to a ReceiptsDataTable; a row whose Table
					// is another type fails here with an InvalidCastException.
					this_table = (ReceiptsDataTable)this_row.Table;
					this.this_row = this_row;
				}
								
				/// <summary>
				/// DBI Info:	Data type: Integer, Nullable: True
				/// </summary>
				public global::System.Nullable<int> RECNO{
					get {
						return (global::System.Nullable<int>)Schema.T.Receipts.F.RECNO.EffectiveType.GenericAsNativeType(this_table.F.RECNO[this_row], typeof(global::System.Nullable<int>));
					}
					set {
						this_table.F.RECNO[this_row] = value;
					}
				}
				/// <summary>
				/// Intrinsic key field: 		
				/// DBI Info:	Data type: GUID, Nullable: False
				/// </summary>
				public System.Guid Id{
					get {
						// Id has a getter but no setter, so code using this accessor cannot assign
						// the key.
						return (System.Guid)Schema.T.Receipts.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid));
					}
				}
				/// <summary>
				/// DBI Info:	Data type: Integer, Nullable: True
				/// </summary>
				public global::System.Nullable<int> KEY{
					get {
						return (global::System.Nullable<int>)Schema.T.Receipts.F.KEY.EffectiveType.GenericAsNativeType(this_table.F.KEY[this_row], typeof(global::System.Nullable<int>));
					}
					set {
						this_table.F.KEY[this_row] = value;
					}
				}
				/// <summary>
				/// DBI Info:	Data type: Integer, Nullable: True
				/// </summary>
				public global::System.Nullable<int> POKEY{
					get {
						return (global::System.Nullable<int>)Schema.T.Receipts.F.POKEY.EffectiveType.GenericAsNativeType(this_table.F.POKEY[this_row], typeof(global::System.Nullable<int>));
					}
					set {
						this_table.F.POKEY[this_row] = value;
					}
				}
				/// <summary>
				/// DBI Info:	Data type: Date, Nullable: True
				/// </summary>
				public global::System.Nullable<System.DateTime> DATE{
					get {
						return (global::System.Nullable<System.DateTime>)Schema.T.Receipts.F.DATE.EffectiveType.GenericAsNativeType(this_table.F.DATE[this_row], typeof(global::System.Nullable<System.DateTime>));
					}
					set {
						this_table.F.DATE[this_row] = value;
					}
				}
				/// <summary>
				/// DBI Info:	Data type: String, Nullable: True
				/// </summary>
				public string TIME{
					get {
						return (string)Schema.T.Receipts.F.TIME.EffectiveType.GenericAsNativeType(this_table.F.TIME[this_row], typeof(string));
					}
					set {
						this_table.F.TIME[this_row] = value;
					}
				}
				/// <summary>
				/// DBI Info:	Data type: String, Nullable: True
				/// </summary>
				public string WAYBILL{
					get {
						return (string)Schema.T.Receipts.F.WAYBILL.EffectiveType.GenericAsNativeType(this_table.F.WAYBILL[this_row], typeof(string));
					}
					set {
						this_table.F.WAYBILL[this_row] = value;
					}
				}
				/// <summary>
				/// DBI Info:	Data type: Integer, Nullable: True
				/// </summary>
				public global::System.Nullable<int> EXTRACOST{
					get {
						// EXTRACOST is read as a nullable int, so any fractional amount that the
						// schema's type conversion would produce cannot be shown here.
						return (global::System.Nullable<int>)Schema.T.Receipts.F.EXTRACOST.EffectiveType.GenericAsNativeType(this_table.F.EXTRACOST[this_row], typeof(global::System.Nullable<int>));
					}
					set {
						this_table.F.EXTRACOST[this_row] = value;
					}
				}
				/// <summary>
				/// DBI Info:	Data type: String, Nullable: True
				/// </summary>
				public string COMMENT{
					get {
						return (string)Schema.T.Receipts.F.COMMENT.EffectiveType.GenericAsNativeType(this_table.F.COMMENT[this_row], typeof(string));
					}
					set {
						this_table.F.COMMENT[this_row] = value;
					}
				}
			}
		}
		
		
		///<summary>
		///Represents an AutoInc Id DataTable subtype
		///</summary>
		[Dalsavik.Libraries.Translation.Invariant]
		public partial class ServiceContractsDataTable : Dalsavik.Libraries.DBILibrary.DBIDataTable{

			private FAccessor _F;
			internal ServiceContractsDataTable(DBI_Table tableSchema, IServer s) : base(tableSchema, s) {
				// Columns must exist before F is first used, because the accessor looks each one
				// up by name only once.
				this.Schema.InitColumns(this);
				// Any change to the column collection drops the cached column accessor, so its
				// fields never refer to columns that are no longer in the table.
				this.Columns.CollectionChanged += (sender, ea) => _F = null;
			}

#pragma warning disable 109
			internal FAccessor F => _F ?? (_F = new FAccessor(this));
#pragma warning restore 109
			protected override DataTable CreateInstance() {
				// DataTable.Clone and Copy create the new table through this method, so it passes
				// the same schema and server to keep the copy typed.
				return new ServiceContractsDataTable(Schema, Server);
			}
			
			[global::System.ComponentModel.Browsable(false)]
			public int Count {
				get {
					return this.Rows.Count;
				}
			}
			
			public ServiceContractsRow this[int index] {
				get {
					return ((ServiceContractsRow)(this.Rows[index]));
				}
			}
			
			public void AddServiceContractsRow(ServiceContractsRow row) {
				this.Rows.Add(row);
			}
			
			public ServiceContractsRow AddNewServiceContractsRow() {
				// The new row is created through the dataset's DB object, which requires the table
				// to belong to a DBDataSet. The cast fails when the table has no DataSet or a
				// different kind of DataSet.
				return ((ServiceContractsRow)(((DBDataSet)this.DataSet).DB.AddNewRowAndBases(((DBDataSet)this.DataSet), MB29.Schema.T.ServiceContracts)));
			}

			/// <summary>
			/// DataTable.NewRow calls this method, so the indexer's cast to ServiceContractsRow
			/// holds for rows made by this table.
			/// </summary>
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				return new ServiceContractsRow(builder);
			}
			
			protected override global::System.Type GetRowType() {
				return typeof(ServiceContractsRow);
			}
			
			public void RemoveServiceContractsRow(ServiceContractsRow row) {
				// Rows.Remove takes the row out of the collection straight away instead of marking
				// it Deleted.
				this.Rows.Remove(row);
			}
			internal partial class FAccessor {
				/// <summary>
				/// There are read-only fields for each ServiceContracts column, filled once when
				/// the accessor is built.
				/// </summary>
				public readonly DBIDataColumn RECNO;
				public readonly DBIDataColumn Id;
				public readonly DBIDataColumn KEY;
				public readonly DBIDataColumn CODE;
				public readonly DBIDataColumn DESC;
				public readonly DBIDataColumn VENDOR;
				public readonly DBIDataColumn STARTDATE;
				public readonly DBIDataColumn EXPIRYDATE;
				public readonly DBIDataColumn PART;
				public readonly DBIDataColumn LABOR;
				public readonly DBIDataColumn COST;
				public readonly DBIDataColumn COMMENT;
			}
		}
	}
}
