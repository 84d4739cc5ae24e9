using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlTypes;
using System.Security.Permissions;
using System.Collections.Generic;
using Dalsavik.Libraries;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.Database.Layout;
namespace  Dalsavik.TelvaLix.Database {
	[Dalsavik.Libraries.Translation.Invariant()]
	public partial class dsMB : Dalsavik.Libraries.DBAccess.XAFDataSet {
		public partial class ItemLocationReportRow : System.Data.DataRow {
			/// <summary>
			/// The parent lookups go through the schema path for this report's link columns, and
			/// each returns whatever row that path resolves for the current link value.
			/// </summary>
			public dsMB.ActualItemLocationRow ActualItemLocationIDParentRow{
				get {
					return ((dsMB.ActualItemLocationRow)(dsMB.Path.T.ItemLocationReport.F.ActualItemLocationID.GetParentRow(this)));
				}
			}
			public dsMB.ItemRow ItemIDParentRow{
				get {
					return ((dsMB.ItemRow)(dsMB.Path.T.ItemLocationReport.F.ItemID.GetParentRow(this)));
				}
			}
			public dsMB.PermanentItemLocationRow PermanentItemLocationIDParentRow{
				get {
					return ((dsMB.PermanentItemLocationRow)(dsMB.Path.T.ItemLocationReport.F.PermanentItemLocationID.GetParentRow(this)));
				}
			}
			public dsMB.TemporaryItemLocationRow TemporaryItemLocationIDParentRow{
				get {
					return ((dsMB.TemporaryItemLocationRow)(dsMB.Path.T.ItemLocationReport.F.TemporaryItemLocationID.GetParentRow(this)));
				}
			}
			public dsMB.WorkOrderRow WorkOrderIDParentRow{
				get {
					return ((dsMB.WorkOrderRow)(dsMB.Path.T.ItemLocationReport.F.WorkOrderID.GetParentRow(this)));
				}
			}
			/// <summary>
			/// Typed getters and setters over one report row. Each getter converts the stored
			/// column value through the schema's effective type into the native type. Non-nullable
			/// properties assume the column holds a value, and nullable ones return null when it
			/// does not.
			/// </summary>
			[Dalsavik.Libraries.Translation.Invariant()]
			public class FAccessor {
				readonly dsMB.ItemLocationReportRow this_row;
				readonly dsMB.ItemLocationReportDataTable this_table;
				/// <summary>
				/// The table is captured once, so the row must already belong to an
				/// ItemLocationReport table when F is first read, or the cast throws.
				/// </summary>
				public FAccessor(dsMB.ItemLocationReportRow this_row) {
					this_table=((dsMB.ItemLocationReportDataTable)(this_row.Table));
					this.this_row=this_row;
				}
				/// <summary>
				/// Id has no setter; the key is read-only through this accessor.
				/// </summary>
				public System.Guid Id{
					get {
						return (System.Guid)(Dalsavik.TelvaLix.Database.dsMB.Schema.T.ItemLocationReport.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid)));
					}
				}
				public System.Guid ItemLocationID{
					get {
						return (System.Guid)(Dalsavik.TelvaLix.Database.dsMB.Schema.T.ItemLocationReport.F.ItemLocationID.EffectiveType.GenericAsNativeType(this_table.F.ItemLocationID[this_row], typeof(System.Guid)));
					}
					set {
						this_table.F.ItemLocationID[this_row] = value;
					}
				}
				public System.Guid ActualItemLocationID{
					get {
						return (System.Guid)(Dalsavik.TelvaLix.Database.dsMB.Schema.T.ItemLocationReport.F.ActualItemLocationID.EffectiveType.GenericAsNativeType(this_table.F.ActualItemLocationID[this_row], typeof(System.Guid)));
					}
					set {
						this_table.F.ActualItemLocationID[this_row] = value;
					}
				}
				public System.Guid ItemID{
					get {
						return (System.Guid)(Dalsavik.TelvaLix.Database.dsMB.Schema.T.ItemLocationReport.F.ItemID.EffectiveType.GenericAsNativeType(this_table.F.ItemID[this_row], typeof(System.Guid)));
					}
					set {
						this_table.F.ItemID[this_row] = value;
					}
				}
				/// <summary>
				/// The permanent location, temporary location and work order links are nullable, so
				/// a report row may carry any of them or none.
				/// </summary>
				public System.Guid? PermanentItemLocationID{
					get {
						return (System.Guid?)(Dalsavik.TelvaLix.Database.dsMB.Schema.T.ItemLocationReport.F.PermanentItemLocationID.EffectiveType.GenericAsNativeType(this_table.F.PermanentItemLocationID[this_row], typeof(System.Guid?)));
					}
					set {
						this_table.F.PermanentItemLocationID[this_row] = value;
					}
				}
				public System.Guid? TemporaryItemLocationID{
					get {
						return (System.Guid?)(Dalsavik.TelvaLix.Database.dsMB.Schema.T.ItemLocationReport.F.TemporaryItemLocationID.EffectiveType.GenericAsNativeType(this_table.F.TemporaryItemLocationID[this_row], typeof(System.Guid?)));
					}
					set {
						this_table.F.TemporaryItemLocationID[this_row] = value;
					}
				}
				public System.Guid? WorkOrderID{
					get {
						return (System.Guid?)(Dalsavik.TelvaLix.Database.dsMB.Schema.T.ItemLocationReport.F.WorkOrderID.EffectiveType.GenericAsNativeType(this_table.F.WorkOrderID[this_row], typeof(System.Guid?)));
					}
					set {
						this_table.F.WorkOrderID[this_row] = value;
					}
				}
				public System.Int32 SuggestedRestockingQTY{
					get {
						return (System.Int32)(Dalsavik.TelvaLix.Database.dsMB.Schema.T.ItemLocationReport.F.SuggestedRestockingQTY.EffectiveType.GenericAsNativeType(this_table.F.SuggestedRestockingQTY[this_row], typeof(System.Int32)));
					}
					set {
						this_table.F.SuggestedRestockingQTY[this_row] = value;
					}
				}
				public System.Int32 AboveMinimumQTY{
					get {
						return (System.Int32)(Dalsavik.TelvaLix.Database.dsMB.Schema.T.ItemLocationReport.F.AboveMinimumQTY.EffectiveType.GenericAsNativeType(this_table.F.AboveMinimumQTY[this_row], typeof(System.Int32)));
					}
					set {
						this_table.F.AboveMinimumQTY[this_row] = value;
					}
				}
			}
		}

		/// <summary>
		/// Typed table over the ItemPricing rows, with cached column handles and add, create and
		/// remove helpers.
		/// </summary>
		[Dalsavik.Libraries.Translation.Invariant()]
		public class ItemPricingDataTable : Dalsavik.Libraries.DBILibrary.DBIDataTable {
			/// <summary>
			/// Holds one column handle per field, looked up by name, so the row accessors avoid
			/// repeated name lookups.
			/// </summary>
			internal class FAccessor {
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Id;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn TableEnum;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn ItemPriceID;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn ReceiveItemPOID;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn ReceiveItemNonPOID;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn ItemID;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn VendorID;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn PurchaseOrderText;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Quantity;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Cost;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn UnitCost;
				public FAccessor(dsMB.ItemPricingDataTable t) {
					Id=((DBIDataColumn)t.Columns["Id"]);
					TableEnum=((DBIDataColumn)t.Columns["TableEnum"]);
					ItemPriceID=((DBIDataColumn)t.Columns["ItemPriceID"]);
					ReceiveItemPOID=((DBIDataColumn)t.Columns["ReceiveItemPOID"]);
					ReceiveItemNonPOID=((DBIDataColumn)t.Columns["ReceiveItemNonPOID"]);
					ItemID=((DBIDataColumn)t.Columns["ItemID"]);
					VendorID=((DBIDataColumn)t.Columns["VendorID"]);
					PurchaseOrderText=((DBIDataColumn)t.Columns["PurchaseOrderText"]);
					Quantity=((DBIDataColumn)t.Columns["Quantity"]);
					Cost=((DBIDataColumn)t.Columns["Cost"]);
					UnitCost=((DBIDataColumn)t.Columns["UnitCost"]);
				}
			}
			private dsMB.ItemPricingDataTable.FAccessor _F;
			/// <summary>Constructs an instance of dsMB.ItemPricingDataTable with the specified schema tableSchema and a schema server object.</summary>
			/// <pseudofunction>new()</pseudofunction>
			internal ItemPricingDataTable(Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s) : base(tableSchema, s) {
				// The columns have to exist before anything reads F, because the accessor looks
				// each column up by name and a missing name gives it a null field.
				this.Schema.InitColumns(this);
				// Any change to the column collection drops the cached column accessor, so the
				// next use of F looks the columns up again by name and never holds a column that
				// was removed or replaced.
				Columns.CollectionChanged+=delegate(object sender, System.ComponentModel.CollectionChangeEventArgs ea) {
					this._F=null;
				};
			}
			/// <summary>
			/// The column accessor is built on first use and kept until the column collection
			/// changes, so repeated field reads skip the by-name lookup.
			/// </summary>
			internal dsMB.ItemPricingDataTable.FAccessor F{get{
				if(this._F==null) {
				
					this._F=new dsMB.ItemPricingDataTable.FAccessor(this);
				}
				return this._F;
			}}
			/// <summary>Returns an instance of dsMB.ItemPricingDataTable. Appropriate for use by constructors and methods with return type DataTable.</summary>
			/// <pseudofunction>new()</pseudofunction>
			protected override System.Data.DataTable CreateInstance() {
				// The copy shares this table's schema and server object, so clones keep the same
				// column layout and the same back end.
				return new dsMB.ItemPricingDataTable(this.Schema, this.Server);
			}
			/// <summary>
			/// Returns the number of ItemPricingRows in this Table.
			/// </summary>
			[System.ComponentModel.Browsable(false)]
			public int Count{
				get {
					return this.Rows.Count;
				}
			}
			/// <summary>
			/// Returns an indexer (default Property in VB.NET) to fetch the ItemPricingRows in this Table.
			/// </summary>
			public dsMB.ItemPricingRow this[int index] {
				get {
					return (dsMB.ItemPricingRow)(this.Rows[index]);
				}
			}
			/// <summary>
			/// Adds a <see cref="T:dsMB.ItemPricingRow"/> object to the this table. 
			/// </summary>
			/// <param name="row">A dsMB.ItemPricingRow object created with this table's NewRow method.</param>
			public void AddItemPricingRow(dsMB.ItemPricingRow row) {
				// The row must come from this table's NewRow; a row from another table, or one
				// already added, is refused by the rows collection.
				this.Rows.Add(row);
			}
			/// <summary>
			/// Adds a new <see cref="T:dsMB.ItemPricingRow"/> object to this table's collection of rows.
			/// See <see cref="M:dsMB.ItemPricingDataTable.NewRow"/> for notes on accessing the newly created row.
			/// </summary>
			/// <returns>
			/// The new <see cref="T:dsMB.ItemPricingRow"/> object.
			/// </returns>
			public dsMB.ItemPricingRow AddNewItemPricingRow() {
				// The new row is created through the database layer's AddNewRowAndBases with the
				// data set that owns this table, not through NewRow. The cast to DBDataSet fails
				// when the table does not belong to such a data set, and a table with no data set
				// at all fails before the call is made.
				return (dsMB.ItemPricingRow)(((Dalsavik.Libraries.DBAccess.DBDataSet)(this.DataSet)).DB.AddNewRowAndBases(((Dalsavik.Libraries.DBAccess.DBDataSet)(this.DataSet)), dsMB.Schema.T.ItemPricing));
			}
			/// <summary>Construct a new DataRow in this table from a provided DataRowBuilder, identifying this instance as the Owner of the new row.
			/// See <see cref="ItemPricingRow"/>.
			///</summary>
			protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
				// This table's rows are always ItemPricingRow instances, which is what makes the
				// casts in the indexer and in the row accessors hold.
				return new dsMB.ItemPricingRow(builder);
			}
			/// <summary>Returns a <see cref="Type"/> representing the underlying type of values in this ItemPricingDataTable.</summary>
			protected override System.Type GetRowType() {
				return typeof(dsMB.ItemPricingRow);
			}
			/// <summary>
			/// Removes a <see cref="T:dsMB.ItemPricingRow"/> object from this table.
			/// </summary>
			/// <param name="row">The <see cref="T:dsMB.ItemPricingRow"/> object created with this table's 
			///  <see cref="M:dsMB.ItemPricingDataTable.NewRow"/>.</param>
			public void RemoveItemPricingRow(dsMB.ItemPricingRow row) {
				// Remove takes the row out of the collection entirely, so nothing is recorded for
				// it as a deletion. Use Delete when the removal has to be sent to the database.
				Rows.Remove(row);
			}
		}

		[Dalsavik.Libraries.Translation.Invariant()]
		public class ItemPricingRow : System.Data.DataRow {
			private dsMB.ItemPricingRow.FAccessor _F;
			internal ItemPricingRow(System.Data.DataRowBuilder rb) : base (rb) {
			}
			/// <summary>
			/// Built on first read and kept for the life of the row, so it is bound to the table
			/// the row was in at that moment.
			/// </summary>
			public Dalsavik.TelvaLix.Database.dsMB.ItemPricingRow.FAccessor F{get{
				if(this._F==null) {
				
					this._F=new dsMB.ItemPricingRow.FAccessor(this);
				}
				return this._F;
			}}
			public dsMB.ItemPriceRow ItemPriceIDParentRow{
				get {
					return ((dsMB.ItemPriceRow)(dsMB.Path.T.ItemPricing.F.ItemPriceID.GetParentRow(this)));
				}
			}
			public dsMB.ReceiveItemPORow ReceiveItemPOIDParentRow{
				get {
					return ((dsMB.ReceiveItemPORow)(dsMB.Path.T.ItemPricing.F.ReceiveItemPOID.GetParentRow(this)));
				}
			}
			public dsMB.ReceiveItemNonPORow ReceiveItemNonPOIDParentRow{
				get {
					return ((dsMB.ReceiveItemNonPORow)(dsMB.Path.T.ItemPricing.F.ReceiveItemNonPOID.GetParentRow(this)));
				}
			}
			public dsMB.ItemRow ItemIDParentRow{
				get {
					return ((dsMB.ItemRow)(dsMB.Path.T.ItemPricing.F.ItemID.GetParentRow(this)));
				}
			}
			public dsMB.VendorRow VendorIDParentRow{
				get {
					return ((dsMB.VendorRow)(dsMB.Path.T.ItemPricing.F.VendorID.GetParentRow(this)));
				}
			}
			/// <summary>
			/// Typed getters and setters over one pricing row. Only Id is read-only; the three
			/// source links ItemPriceID, ReceiveItemPOID and ReceiveItemNonPOID are all nullable.
			/// </summary>
			[Dalsavik.Libraries.Translation.Invariant()]
			public class FAccessor {
				readonly dsMB.ItemPricingRow this_row;
				readonly dsMB.ItemPricingDataTable this_table;
				public FAccessor(dsMB.ItemPricingRow this_row) {
					this_table=((dsMB.ItemPricingDataTable)(this_row.Table));
					this.this_row=this_row;
				}
				public System.Guid Id{
					get {
						return (System.Guid)(Dalsavik.TelvaLix.Database.dsMB.Schema.T.ItemPricing.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid)));
					}
				}
				/// <summary>
				/// TableEnum is stored as a signed byte, so it ranges from -128 to 127.
				/// </summary>
				public System.SByte TableEnum{
					get {
						return (System.SByte)(Dalsavik.TelvaLix.Database.dsMB.Schema.T.ItemPricing.F.TableEnum.EffectiveType.GenericAsNativeType(this_table.F.TableEnum[this_row], typeof(System.SByte)));
					}
					set {
						this_table.F.TableEnum[this_row] = value;
					}
				}
				public System.Guid? ItemPriceID{
					get {
						return (System.Guid?)(Dalsavik.TelvaLix.Database.dsMB.Schema.T.ItemPricing.F.ItemPriceID.EffectiveType.GenericAsNativeType(this_table.F.ItemPriceID[this_row], typeof(System.Guid?)));
					}
					set {
						this_table.F.ItemPriceID[this_row] = value;
					}
				}
				public System.Guid? ReceiveItemPOID{
					get {
						return (System.Guid?)(Dalsavik.TelvaLix.Database.dsMB.Schema.T.ItemPricing.F.ReceiveItemPOID.EffectiveType.GenericAsNativeType(this_table.F.ReceiveItemPOID[this_row], typeof(System.Guid?)));
					}
					set {
						this_table.F.ReceiveItemPOID[this_row] = value;
					}
				}
				public System.Guid? ReceiveItemNonPOID{
					get {
						return (System.Guid?)(Dalsavik.TelvaLix.Database.dsMB.Schema.T.ItemPricing.F.ReceiveItemNonPOID.EffectiveType.GenericAsNativeType(this_table.F.ReceiveItemNonPOID[this_row], typeof(System.Guid?)));
					}
					set {
						this_table.F.ReceiveItemNonPOID[this_row] = value;
					}
				}
				public System.Guid ItemID{
					get {
						return (System.Guid)(Dalsavik.TelvaLix.Database.dsMB.Schema.T.ItemPricing.F.ItemID.EffectiveType.GenericAsNativeType(this_table.F.ItemID[this_row], typeof(System.Guid)));
					}
					set {
						this_table.F.ItemID[this_row] = value;
					}
				}
				public System.Guid? VendorID{
					get {
						return (System.Guid?)(Dalsavik.TelvaLix.Database.dsMB.Schema.T.ItemPricing.F.VendorID.EffectiveType.GenericAsNativeType(this_table.F.VendorID[this_row], typeof(System.Guid?)));
					}
					set {
						this_table.F.VendorID[this_row] = value;
					}
				}
				public System.String PurchaseOrderText{
					get {
						return (System.String)(Dalsavik.TelvaLix.Database.dsMB.Schema.T.ItemPricing.F.PurchaseOrderText.EffectiveType.GenericAsNativeType(this_table.F.PurchaseOrderText[this_row], typeof(System.String)));
					}
					set {
						this_table.F.PurchaseOrderText[this_row] = value;
					}
				}
				public System.Int32 Quantity{
					get {
						return (System.Int32)(Dalsavik.TelvaLix.Database.dsMB.Schema.T.ItemPricing.F.Quantity.EffectiveType.GenericAsNativeType(this_table.F.Quantity[this_row], typeof(System.Int32)));
					}
					set {
						this_table.F.Quantity[this_row] = value;
					}
				}
				public decimal Cost{
					get {
						return (decimal)(Dalsavik.TelvaLix.Database.dsMB.Schema.T.ItemPricing.F.Cost.EffectiveType.GenericAsNativeType(this_table.F.Cost[this_row], typeof(decimal)));
					}
					set {
						this_table.F.Cost[this_row] = value;
					}
				}
				/// <summary>
				/// UnitCost is nullable while Cost and Quantity are not, so a pricing row can hold
				/// a total with no per-unit figure.
				/// </summary>
				public decimal? UnitCost{
					get {
						return (decimal?)(Dalsavik.TelvaLix.Database.dsMB.Schema.T.ItemPricing.F.UnitCost.EffectiveType.GenericAsNativeType(this_table.F.UnitCost[this_row], typeof(decimal?)));
					}
					set {
						this_table.F.UnitCost[this_row] = value;
					}
				}
			}
		}

		/// <summary>
		/// Typed table over the ItemReceiving rows, with cached column handles and add, create and
		/// remove helpers.
		/// </summary>
		[Dalsavik.Libraries.Translation.Invariant()]
		public class ItemReceivingDataTable : Dalsavik.Libraries.DBILibrary.DBIDataTable {
			internal class FAccessor {
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Id;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn TableEnum;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn AccountingTransactionID;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn ItemID;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn ParentID;
				public FAccessor(dsMB.ItemReceivingDataTable t) {
					Id=((DBIDataColumn)t.Columns["Id"]);
					TableEnum=((DBIDataColumn)t.Columns["TableEnum"]);
					AccountingTransactionID=((DBIDataColumn)t.Columns["AccountingTransactionID"]);
					ItemID=((DBIDataColumn)t.Columns["ItemID"]);
					ParentID=((DBIDataColumn)t.Columns["ParentID"]);
				}
			}
			private dsMB.ItemReceivingDataTable.FAccessor _F;
			/// <summary>Constructs an instance of dsMB.ItemReceivingDataTable with the specified schema tableSchema and a schema server object.</summary>
			/// <pseudofunction>new()</pseudofunction>
			internal ItemReceivingDataTable(Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s) : base(tableSchema, s) {
				this.Schema.InitColumns(this);
				Columns.CollectionChanged+=delegate(object sender, System.ComponentModel.CollectionChangeEventArgs ea) {
					this._F=null;
				};
			}
			internal dsMB.ItemReceivingDataTable.FAccessor F{get{
				if(this._F==null) {
				
					this._F=new dsMB.ItemReceivingDataTable.FAccessor(this);
				}
				return this._F;
			}}
			/// <summary>Returns an instance of dsMB.ItemReceivingDataTable. Appropriate for use by constructors and methods with return type DataTable.</summary>
			/// <pseudofunction>new()</pseudofunction>
			protected override System.Data.DataTable CreateInstance() {
				// The copy shares this table's schema and server object, so clones keep the same
				// column layout and the same back end.
				return new dsMB.ItemReceivingDataTable(this.Schema, this.Server);
			}
			/// <summary>
			/// Returns the number of ItemReceivingRows in this Table.
			/// </summary>
			[System.ComponentModel.Browsable(false)]
			public int Count{
				get {
					return this.Rows.Count;
				}
			}
			/// <summary>
			/// Returns an indexer (default Property in VB.NET) to fetch the ItemReceivingRows in this Table.
			/// </summary>
			public dsMB.ItemReceivingRow this[int index] {
				get {
					return (dsMB.ItemReceivingRow)(this.Rows[index]);
				}
			}
			/// <summary>
			/// Adds a <see cref="T:dsMB.ItemReceivingRow"/> object to the this table. 
			/// </summary>
			/// <param name="row">A dsMB.ItemReceivingRow object created with this table's NewRow method.</param>
			public void AddItemReceivingRow(dsMB.ItemReceivingRow row) {
				this.Rows.Add(row);
			}
			/// <summary>
			/// Adds a new <see cref="T:dsMB.ItemReceivingRow"/> object to this table's collection of rows.
			/// See <see cref="M:dsMB.ItemReceivingDataTable.NewRow"/> for notes on accessing the newly created row.
			/// </summary>
			/// <returns>
			/// The new <see cref="T:dsMB.ItemReceivingRow"/> object.
			/// </returns>
			public dsMB.ItemReceivingRow AddNewItemReceivingRow() {
				// The new row is created through the database layer's AddNewRowAndBases with the
				// data set that owns this table, not through NewRow. The cast fails when the
				// owning data set is not a DBDataSet.
				return (dsMB.ItemReceivingRow)(((Dalsavik.Libraries.DBAccess.DBDataSet)(this.DataSet)).DB.AddNewRowAndBases(((Dalsavik.Libraries.DBAccess.DBDataSet)(this.DataSet)), dsMB.Schema.T.ItemReceiving));
			}
			/// <summary>Construct a new DataRow in this table from a provided DataRowBuilder, identifying this instance as the Owner of the new row.
			/// See <see cref="ItemReceivingRow"/>.
			///</summary>
			protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
				// This table's rows are always ItemReceivingRow instances, which is what makes the
				// casts in the indexer and in the row accessors hold.
				return new dsMB.ItemReceivingRow(builder);
			}
			/// <summary>Returns a <see cref="Type"/> representing the underlying type of values in this ItemReceivingDataTable.</summary>
			protected override System.Type GetRowType() {
				return typeof(dsMB.ItemReceivingRow);
			}
			/// <summary>
			/// Removes a <see cref="T:dsMB.ItemReceivingRow"/> object from this table.
			/// </summary>
			/// <param name="row">The <see cref="T:dsMB.ItemReceivingRow"/> object created with this table's 
			///  <see cref="M:dsMB.ItemReceivingDataTable.NewRow"/>.</param>
			public void RemoveItemReceivingRow(dsMB.ItemReceivingRow row) {
				// Remove takes the row out of the collection entirely, so nothing is recorded for
				// it as a deletion. Use Delete when the removal has to be sent to the database.
				Rows.Remove(row);
			}
		}

		[Dalsavik.Libraries.Translation.Invariant()]
		public class ItemReceivingRow : System.Data.DataRow {
			private dsMB.ItemReceivingRow.FAccessor _F;
			internal ItemReceivingRow(System.Data.DataRowBuilder rb) : base (rb) {
			}
			public Dalsavik.TelvaLix.Database.dsMB.ItemReceivingRow.FAccessor F{get{
				if(this._F==null) {
				
					this._F=new dsMB.ItemReceivingRow.FAccessor(this);
				}
				return this._F;
			}}
			public dsMB.AccountingTransactionRow AccountingTransactionIDParentRow{
				get {
					return ((dsMB.AccountingTransactionRow)(dsMB.Path.T.ItemReceiving.F.AccountingTransactionID.GetParentRow(this)));
				}
			}
			public dsMB.ItemRow ItemIDParentRow{
				get {
					return ((dsMB.ItemRow)(dsMB.Path.T.ItemReceiving.F.ItemID.GetParentRow(this)));
				}
			}
			/// <summary>
			/// ParentID links back into this same table, so receiving rows form a tree. A row with
			/// a null ParentID has no parent and sits at the top.
			/// </summary>
			public dsMB.ItemReceivingRow ParentIDParentRow{
				get {
					return ((dsMB.ItemReceivingRow)(dsMB.Path.T.ItemReceiving.F.ParentID.GetParentRow(this)));
				}
			}
			/// <summary>
			/// Returns the receiving rows whose ParentID points at this row, which is the reverse
			/// of ParentIDParentRow.
			/// </summary>
			public dsMB.ItemReceivingRow[] GetItemReceivingParentIDChildRows() {
				return ((dsMB.ItemReceivingRow[])(dsMB.Path.T.ItemReceiving.F.ParentID.GetChildRows(this)));
			}
			/// <summary>
			/// Typed getters and setters over one receiving row. Id is read-only, ParentID is the
			/// only nullable link, and the accounting transaction and item links must hold values.
			/// </summary>
			[Dalsavik.Libraries.Translation.Invariant()]
			public class FAccessor {
				readonly dsMB.ItemReceivingRow this_row;
				readonly dsMB.ItemReceivingDataTable this_table;
				public FAccessor(dsMB.ItemReceivingRow this_row) {
					this_table=((dsMB.ItemReceivingDataTable)(this_row.Table));
					this.this_row=this_row;
				}
				public System.Guid Id{
					get {
						return (System.Guid)(Dalsavik.TelvaLix.Database.dsMB.Schema.T.ItemReceiving.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid)));
					}
				}
				public System.SByte TableEnum{
					get {
						return (System.SByte)(Dalsavik.TelvaLix.Database.dsMB.Schema.T.ItemReceiving.F.TableEnum.EffectiveType.GenericAsNativeType(this_table.F.TableEnum[this_row], typeof(System.SByte)));
					}
					set {
						this_table.F.TableEnum[this_row] = value;
					}
				}
				public System.Guid AccountingTransactionID{
					get {
						return (System.Guid)(Dalsavik.TelvaLix.Database.dsMB.Schema.T.ItemReceiving.F.AccountingTransactionID.EffectiveType.GenericAsNativeType(this_table.F.AccountingTransactionID[this_row], typeof(System.Guid)));
					}
					set {
						this_table.F.AccountingTransactionID[this_row] = value;
					}
				}
				public System.Guid ItemID{
					get {
						return (System.Guid)(Dalsavik.TelvaLix.Database.dsMB.Schema.T.ItemReceiving.F.ItemID.EffectiveType.GenericAsNativeType(this_table.F.ItemID[this_row], typeof(System.Guid)));
					}
					set {
						this_table.F.ItemID[this_row] = value;
					}
				}
				public System.Guid? ParentID{
					get {
						return (System.Guid?)(Dalsavik.TelvaLix.Database.dsMB.Schema.T.ItemReceiving.F.ParentID.EffectiveType.GenericAsNativeType(this_table.F.ParentID[this_row], typeof(System.Guid?)));
					}
					set {
						this_table.F.ParentID[this_row] = value;
					}
				}
			}
		}

		/// <summary>
		/// Typed table over the ItemRestocking rows. Its column set has no TableEnum, unlike the
		/// pricing and receiving tables.
		/// </summary>
		[Dalsavik.Libraries.Translation.Invariant()]
		public class ItemRestockingDataTable : Dalsavik.Libraries.DBILibrary.DBIDataTable {
			internal class FAccessor {
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Id;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn ItemID;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn ItemLocationID;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn ItemPriceID;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn AccountingTransactionID;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn ParentID;
				public FAccessor(dsMB.ItemRestockingDataTable t) {
					Id=((DBIDataColumn)t.Columns["Id"]);
					ItemID=((DBIDataColumn)t.Columns["ItemID"]);
					ItemLocationID=((DBIDataColumn)t.Columns["ItemLocationID"]);
					ItemPriceID=((DBIDataColumn)t.Columns["ItemPriceID"]);
					AccountingTransactionID=((DBIDataColumn)t.Columns["AccountingTransactionID"]);
					ParentID=((DBIDataColumn)t.Columns["ParentID"]);
				}
			}
			private dsMB.ItemRestockingDataTable.FAccessor _F;
			/// <summary>Constructs an instance of dsMB.ItemRestockingDataTable with the specified schema tableSchema and a schema server object.</summary>
			/// <pseudofunction>new()</pseudofunction>
			internal ItemRestockingDataTable(Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s) : base(tableSchema, s) {
				this.Schema.InitColumns(this);
				Columns.CollectionChanged+=delegate(object sender, System.ComponentModel.CollectionChangeEventArgs ea) {
					this._F=null;
				};
			}
			internal dsMB.ItemRestockingDataTable.FAccessor F{get{
				if(this._F==null) {
				
					this._F=new dsMB.ItemRestockingDataTable.FAccessor(this);
				}
				return this._F;
			}}
			/// <summary>Returns an instance of dsMB.ItemRestockingDataTable. Appropriate for use by constructors and methods with return type DataTable.</summary>
			/// <pseudofunction>new()</pseudofunction>
			protected override System.Data.DataTable CreateInstance() {
				// The copy shares this table's schema and server object, so clones keep the same
				// column layout and the same back end.
				return new dsMB.ItemRestockingDataTable(this.Schema, this.Server);
			}
			/// <summary>
			/// Returns the number of ItemRestockingRows in this Table.
			/// </summary>
			[System.ComponentModel.Browsable(false)]
			public int Count{
				get {
					return this.Rows.Count;
				}
			}
			/// <summary>
			/// Returns an indexer (default Property in VB.NET) to fetch the ItemRestockingRows in this Table.
			/// </summary>
			public dsMB.ItemRestockingRow this[int index] {
				get {
					return (dsMB.ItemRestockingRow)(this.Rows[index]);
				}
			}
			/// <summary>
			/// Adds a <see cref="T:dsMB.ItemRestockingRow"/> object to the this table. 
			/// </summary>
			/// <param name="row">A dsMB.ItemRestockingRow object created with this table's NewRow method.</param>
			public void AddItemRestockingRow(dsMB.ItemRestockingRow row) {
				this.Rows.Add(row);
			}
			/// <summary>
			/// Adds a new <see cref="T:dsMB.ItemRestockingRow"/> object to this table's collection of rows.
			/// See <see cref="M:dsMB.ItemRestockingDataTable.NewRow"/> for notes on accessing the newly created row.
			/// </summary>
			/// <returns>
			/// The new <see cref="T:dsMB.ItemRestockingRow"/> object.
			/// </returns>
			public dsMB.ItemRestockingRow AddNewItemRestockingRow() {
				// The new row is created through the database layer's AddNewRowAndBases with the
				// data set that owns this table, not through NewRow. The cast fails when the
				// owning data set is not a DBDataSet.
				return (dsMB.ItemRestockingRow)(((Dalsavik.Libraries.DBAccess.DBDataSet)(this.DataSet)).DB.AddNewRowAndBases(((Dalsavik.Libraries.DBAccess.DBDataSet)(this.DataSet)), dsMB.Schema.T.ItemRestocking));
			}
			/// <summary>Construct a new DataRow in this table from a provided DataRowBuilder, identifying this instance as the Owner of the new row.
			/// See <see cref="ItemRestockingRow"/>.
			///</summary>
			protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
				// This table's rows are always ItemRestockingRow instances, which is what makes
				// the casts in the indexer and in the row accessors hold.
				return new dsMB.ItemRestockingRow(builder);
			}
			/// <summary>Returns a <see cref="Type"/> representing the underlying type of values in this ItemRestockingDataTable.</summary>
			protected override System.Type GetRowType() {
				return typeof(dsMB.ItemRestockingRow);
			}
			/// <summary>
			/// Removes a <see cref="T:dsMB.ItemRestockingRow"/> object from this table.
			/// </summary>
			/// <param name="row">The <see cref="T:dsMB.ItemRestockingRow"/> object created with this table's 
			///  <see cref="M:dsMB.ItemRestockingDataTable.NewRow"/>.</param>
			public void RemoveItemRestockingRow(dsMB.ItemRestockingRow row) {
				// Remove takes the row out of the collection entirely, so nothing is recorded for
				// it as a deletion. Use Delete when the removal has to be sent to the database.
				Rows.Remove(row);
			}
		}

		[Dalsavik.Libraries.Translation.Invariant()]
		public partial class ItemRestockingRow : System.Data.DataRow {
			private dsMB.ItemRestockingRow.FAccessor _F;
			internal ItemRestockingRow(System.Data.DataRowBuilder rb) : base (rb) {
			}
			/// <summary>
			/// Built on first read and kept for the life of the row, so it is bound to the table
			/// the row was in at that moment.
			/// </summary>
			public Dalsavik.TelvaLix.Database.dsMB.ItemRestockingRow.FAccessor F{get{
				if(this._F==null) {
				
					this._F=new dsMB.ItemRestockingRow.FAccessor(this);
				}
				return this._F;
			}}
		}

	}
}
