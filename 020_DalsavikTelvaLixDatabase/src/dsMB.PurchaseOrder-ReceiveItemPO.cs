/*
 * Provides strongly typed access to the purchase order, PO item receipt and non-PO item receipt
 * tables of the dsMB dataset. Each typed table keeps a lazily built FAccessor that looks up its
 * DBIDataColumn objects by name once, and drops it whenever the table's column collection changes.
 * Each row's FAccessor reads a cell through those cached columns and converts it with the schema
 * field's effective type into a CLR value. Setters write the value straight back into the cell.
 * Rows reach related rows in both directions through relation objects under Path.T, and new rows
 * are created through the owning DBDataSet's DB object.
 */
#pragma warning disable 1591						// Ignore the spurious warnings about missing docs
#pragma warning disable 1572						// ...
#pragma warning disable 1573						// ...
namespace Dalsavik.TelvaLix.Database
{
	/// <summary>
	///Represents a strongly typed in-memory cache of data.
	///</summary>
	public partial class dsMB : global::Dalsavik.Libraries.DBAccess.XAFDataSet
	{
		///<summary>
		///Represents strongly named DataRow class.
		///</summary>
		public partial class PurchaseOrderRow : global::System.Data.DataRow
		{
			///<summary>Access the fields of a data row without member names.</summary>
			public partial class FAccessor {
				/// <summary>Access the field containing the column VendorID in this row.</summary>
				public System.Guid VendorID {
					// Reads the raw cell through the table's cached column, then lets the schema
					// field's effective type convert it to the requested native type. The cast
					// unboxes to a non-nullable Guid, so a null result here throws rather than
					// returning a default.
					get {
						return (System.Guid)Schema.T.PurchaseOrder.F.VendorID.EffectiveType.GenericAsNativeType(this_table.F.VendorID[this_row], typeof(System.Guid));
					}
					// Writes the value straight into the cell. Unlike the getter, it does not
					// route the value through the effective type.
					set {
						this_table.F.VendorID[this_row] = value;
					}
				}
				/// <summary>Access the field containing the column ShipToLocationID in this row.</summary>
				public System.Nullable<System.Guid> ShipToLocationID {
					// The target type is Nullable<Guid>, so a null result from the conversion
					// passes through the cast instead of throwing as it would for VendorID.
					get {
						return (System.Nullable<System.Guid>)Schema.T.PurchaseOrder.F.ShipToLocationID.EffectiveType.GenericAsNativeType(this_table.F.ShipToLocationID[this_row], typeof(System.Nullable<System.Guid>));
					}
					set {
						this_table.F.ShipToLocationID[this_row] = value;
					}
				}
				/// <summary>Access the field containing the column ShippingModeID in this row.</summary>
				public System.Nullable<System.Guid> ShippingModeID {
					get {
						return (System.Nullable<System.Guid>)Schema.T.PurchaseOrder.F.ShippingModeID.EffectiveType.GenericAsNativeType(this_table.F.ShippingModeID[this_row], typeof(System.Nullable<System.Guid>));
					}
					set {
						this_table.F.ShippingModeID[this_row] = value;
					}
				}
				/// <summary>Access the field containing the column PaymentTermID in this row.</summary>
				public System.Nullable<System.Guid> PaymentTermID {
					get {
						return (System.Nullable<System.Guid>)Schema.T.PurchaseOrder.F.PaymentTermID.EffectiveType.GenericAsNativeType(this_table.F.PaymentTermID[this_row], typeof(System.Nullable<System.Guid>));
					}
					set {
						this_table.F.PaymentTermID[this_row] = value;
					}
				}
				/// <summary>Access the field containing the column PurchaseOrderCategoryID in this row.</summary>
				public System.Nullable<System.Guid> PurchaseOrderCategoryID {
					get {
						return (System.Nullable<System.Guid>)Schema.T.PurchaseOrder.F.PurchaseOrderCategoryID.EffectiveType.GenericAsNativeType(this_table.F.PurchaseOrderCategoryID[this_row], typeof(System.Nullable<System.Guid>));
					}
					set {
						this_table.F.PurchaseOrderCategoryID[this_row] = value;
					}
				}
				/// <summary>Access the field containing the column ProjectID in this row.</summary>
				public System.Nullable<System.Guid> ProjectID {
					get {
						return (System.Nullable<System.Guid>)Schema.T.PurchaseOrder.F.ProjectID.EffectiveType.GenericAsNativeType(this_table.F.ProjectID[this_row], typeof(System.Nullable<System.Guid>));
					}
					set {
						this_table.F.ProjectID[this_row] = value;
					}
				}
				/// <summary>Access the field containing the column CommentToVendor in this row.</summary>
				public string CommentToVendor {
					get {
						return (string)Schema.T.PurchaseOrder.F.CommentToVendor.EffectiveType.GenericAsNativeType(this_table.F.CommentToVendor[this_row], typeof(string));
					}
					set {
						this_table.F.CommentToVendor[this_row] = value;
					}
				}
				/// <summary>Access the field containing the column SelectPrintFlag in this row.</summary>
				public bool SelectPrintFlag {
					// SelectPrintFlag is read and written here as a plain bool, so the conversion
					// must yield a bool for the cast to succeed.
					get {
						return (bool)Schema.T.PurchaseOrder.F.SelectPrintFlag.EffectiveType.GenericAsNativeType(this_table.F.SelectPrintFlag[this_row], typeof(bool));
					}
					set {
						this_table.F.SelectPrintFlag[this_row] = value;
					}
				}
				/// <summary>Access the field containing the column HasReceiving in this row.</summary>
				public bool HasReceiving {
					// HasReceiving, TotalPurchase and TotalReceive have getters only, so callers
					// can read these columns through the accessor but cannot assign them.
					get {
						return (bool)Schema.T.PurchaseOrder.F.HasReceiving.EffectiveType.GenericAsNativeType(this_table.F.HasReceiving[this_row], typeof(bool));
					}
				}
				/// <summary>Access the field containing the column TotalPurchase in this row.</summary>
				public decimal TotalPurchase {
					get {
						return (decimal)Schema.T.PurchaseOrder.F.TotalPurchase.EffectiveType.GenericAsNativeType(this_table.F.TotalPurchase[this_row], typeof(decimal));
					}
				}
				/// <summary>Access the field containing the column TotalReceive in this row.</summary>
				public decimal TotalReceive {
					get {
						return (decimal)Schema.T.PurchaseOrder.F.TotalReceive.EffectiveType.GenericAsNativeType(this_table.F.TotalReceive[this_row], typeof(decimal));
					}
				}
			}
		}
		///<summary>
		///Represents the strongly named DataTable class.
		///</summary>
		[global::Dalsavik.Libraries.Translation.Invariant]
		public class ReceiveItemNonPODataTable : global::Dalsavik.Libraries.DBILibrary.DBIDataTable
		{
			/// <summary>
			/// Holds the cached column lookup. A null value means the cache must be rebuilt on the
			/// next access of F.
			/// </summary>
			private FAccessor _F;
			internal ReceiveItemNonPODataTable(global::Dalsavik.Libraries.DBILibrary.DBI_Table/*!*/ tableSchema, global::Dalsavik.Libraries.DBILibrary.IServer/*!*/ s) : base(tableSchema, s) {
				// Columns are created from the schema before anything else. The accessor built
				// later looks columns up by name and would find none if this step came after it.
				Schema.InitColumns(this);
				// Clears the cache on any column add or remove. Without this, the accessor would
				// keep references to columns that are no longer in the table.
				Columns.CollectionChanged += delegate (object sender, System.ComponentModel.CollectionChangeEventArgs ea) {
					_F = null;
				};
			}
			/// <summary>
			/// Builds the accessor on first use, or after a column change, and reuses it until the
			/// columns change again.
			/// </summary>
			internal FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			/// <summary>
			/// Lets DataTable's clone and copy operations produce this typed table with the same
			/// schema and server instead of a plain DataTable.
			/// </summary>
			protected override global::System.Data.DataTable CreateInstance()
			{
				return new ReceiveItemNonPODataTable(Schema, Server);
			}
			/// <summary>
			/// Hidden from property browsers, and simply mirrors the number of rows in the
			/// collection, including rows whose state is Deleted.
			/// </summary>
			[global::System.ComponentModel.Browsable(false)]
			public int Count
			{
				get
				{
					return Rows.Count;
				}
			}
			/// <summary>
			/// The cast always succeeds for rows the table created itself, because
			/// NewRowFromBuilder makes each of them a ReceiveItemNonPORow. An index outside
			/// 0..Count-1 throws from the Rows collection.
			/// </summary>
			public ReceiveItemNonPORow this[int index]
			{
				get
				{
					return (ReceiveItemNonPORow)Rows[index];
				}
			}
			/// <summary>
			/// Attaches an existing row to the collection. DataRowCollection.Add rejects a row that
			/// already belongs to a table.
			/// </summary>
			public void AddReceiveItemNonPORow(ReceiveItemNonPORow row)
			{
				Rows.Add(row);
			}
			public ReceiveItemNonPORow AddNewReceiveItemNonPORow()
			{
				// Creation is delegated to the dataset's DB object together with the
				// ReceiveItemNonPO schema table. The table must therefore sit inside a DBDataSet;
				// otherwise the cast fails, or DataSet is null and the DB access throws.
				return (ReceiveItemNonPORow)((DBAccess.DBDataSet)DataSet).DB.AddNewRowAndBases((DBAccess.DBDataSet)DataSet, dsMB.Schema.T.ReceiveItemNonPO);
			}

			/// <summary>
			/// Every row that DataTable builds for this table comes through here, which is what
			/// makes the typed casts in the indexer and in the row code valid.
			/// </summary>
			protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder)
			{
				return new ReceiveItemNonPORow(builder);
			}
			/// <summary>
			/// Reports the typed row class to DataTable so that row arrays it creates use this
			/// element type.
			/// </summary>
			protected override global::System.Type GetRowType() {
				return typeof(dsMB.ReceiveItemNonPORow);
			}
			public void RemoveReceiveItemNonPORow(ReceiveItemNonPORow row)
			{
				// Removes the row from the collection at once. Unlike DataRow.Delete, this leaves
				// no deleted row behind to be sent to the database later.
				Rows.Remove(row);
			}
			///<summary>Grant faster access to your DataColumns and their DataType information.</summary>
			internal class FAccessor {
				/// <summary>
				/// Each field holds the column found by name when the accessor was built. A name
				/// not present in the table leaves its field null, and any row access through that
				/// field then fails.
				/// </summary>
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn Id;
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn AccountingTransactionID;
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn ItemLocationID;
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn VendorID;
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn PaymentTermID;
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn Quantity;
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn CorrectionID;
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn CorrectedQuantity;
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn CorrectedCost;
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn TotalQuantity;
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn TotalCost;
				public FAccessor(ReceiveItemNonPODataTable t) {
					// All eleven string lookups run once per accessor instance. That is the saving
					// over indexing Columns by name on every cell access.
					Id = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Id"]; AccountingTransactionID = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["AccountingTransactionID"]; ItemLocationID = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["ItemLocationID"]; VendorID = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["VendorID"]; PaymentTermID = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["PaymentTermID"]; Quantity = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Quantity"]; CorrectionID = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["CorrectionID"]; CorrectedQuantity = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["CorrectedQuantity"]; CorrectedCost = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["CorrectedCost"]; TotalQuantity = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["TotalQuantity"]; TotalCost = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["TotalCost"];
				}
			}
		}
		///<summary>
		///Represents strongly named DataRow class.
		///</summary>
		[global::Dalsavik.Libraries.Translation.Invariant]
		public class ReceiveItemNonPORow : global::System.Data.DataRow
		{
			/// <summary>
			/// The row's own accessor cache, created on first use of F and never reset.
			/// </summary>
			private FAccessor _F;
			/// <summary>Access the fields of a data row without member names.</summary>
			[global::Dalsavik.Libraries.Translation.Invariant]
			public class FAccessor {
#pragma warning disable 0649
				/// <summary>
				/// The typed owning table, captured once at construction. DataRow.Table still
				/// returns the creating table after the row is removed, so this stays set for a
				/// detached row.
				/// </summary>
				private readonly dsMB.ReceiveItemNonPODataTable this_table;
				private readonly dsMB.ReceiveItemNonPORow this_row;
#pragma warning restore 0649
				public FAccessor(ReceiveItemNonPORow this_row)
				{
					// The cast requires that the row was created by a ReceiveItemNonPODataTable,
					// which NewRowFromBuilder guarantees for rows of that table.
					this_table = (ReceiveItemNonPODataTable)this_row.Table;
					this.this_row = this_row;
				}
				/// <summary>Access the field containing the column Id in this row.</summary>
				public System.Guid Id {
					// Id and AccountingTransactionID have getters only, so they cannot be assigned
					// through this accessor.
					get {
						return (System.Guid)Schema.T.ReceiveItemNonPO.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid));
					}

				}
				/// <summary>Access the field containing the column AccountingTransactionID in this row.</summary>
				public System.Guid AccountingTransactionID {
					get {
						return (System.Guid)Schema.T.ReceiveItemNonPO.F.AccountingTransactionID.EffectiveType.GenericAsNativeType(this_table.F.AccountingTransactionID[this_row], typeof(System.Guid));
					}

				}
				/// <summary>Access the field containing the column ItemLocationID in this row.</summary>
				public System.Guid ItemLocationID {
					get {
						return (System.Guid)Schema.T.ReceiveItemNonPO.F.ItemLocationID.EffectiveType.GenericAsNativeType(this_table.F.ItemLocationID[this_row], typeof(System.Guid));
					}
					set {
						this_table.F.ItemLocationID[this_row] = value;
					}
				}
				/// <summary>Access the field containing the column VendorID in this row.</summary>
				public System.Guid VendorID {
					get {
						return (System.Guid)Schema.T.ReceiveItemNonPO.F.VendorID.EffectiveType.GenericAsNativeType(this_table.F.VendorID[this_row], typeof(System.Guid));
					}
					set {
						this_table.F.VendorID[this_row] = value;
					}
				}
				/// <summary>Access the field containing the column PaymentTermID in this row.</summary>
				public System.Nullable<System.Guid> PaymentTermID {
					get {
						return (System.Nullable<System.Guid>)Schema.T.ReceiveItemNonPO.F.PaymentTermID.EffectiveType.GenericAsNativeType(this_table.F.PaymentTermID[this_row], typeof(System.Nullable<System.Guid>));
					}
					set {
						this_table.F.PaymentTermID[this_row] = value;
					}
				}
				/// <summary>Access the field containing the column Quantity in this row.</summary>
				public int Quantity {
					// Quantity is unboxed to a non-nullable int, so a null from the conversion
					// throws rather than reading as zero.
					get {
						return (int)Schema.T.ReceiveItemNonPO.F.Quantity.EffectiveType.GenericAsNativeType(this_table.F.Quantity[this_row], typeof(int));
					}
					set {
						this_table.F.Quantity[this_row] = value;
					}
				}
				/// <summary>Access the field containing the column CorrectionID in this row.</summary>
				public System.Guid CorrectionID {
					get {
						return (System.Guid)Schema.T.ReceiveItemNonPO.F.CorrectionID.EffectiveType.GenericAsNativeType(this_table.F.CorrectionID[this_row], typeof(System.Guid));
					}
					set {
						this_table.F.CorrectionID[this_row] = value;
					}
				}
				/// <summary>Access the field containing the column CorrectedQuantity in this row.</summary>
				public System.Nullable<int> CorrectedQuantity {
					// CorrectedQuantity, CorrectedCost, TotalQuantity and TotalCost are read-only
					// here. The two corrected values are nullable; the two totals are unboxed as
					// non-nullable int and decimal.
					get {
						return (System.Nullable<int>)Schema.T.ReceiveItemNonPO.F.CorrectedQuantity.EffectiveType.GenericAsNativeType(this_table.F.CorrectedQuantity[this_row], typeof(System.Nullable<int>));
					}
				}
				/// <summary>Access the field containing the column CorrectedCost in this row.</summary>
				public System.Nullable<decimal> CorrectedCost {
					get {
						return (System.Nullable<decimal>)Schema.T.ReceiveItemNonPO.F.CorrectedCost.EffectiveType.GenericAsNativeType(this_table.F.CorrectedCost[this_row], typeof(System.Nullable<decimal>));
					}
				}
				/// <summary>Access the field containing the column TotalQuantity in this row.</summary>
				public int TotalQuantity {
					get {
						return (int)Schema.T.ReceiveItemNonPO.F.TotalQuantity.EffectiveType.GenericAsNativeType(this_table.F.TotalQuantity[this_row], typeof(int));
					}
				}
				/// <summary>Access the field containing the column TotalCost in this row.</summary>
				public decimal TotalCost {
					get {
						return (decimal)Schema.T.ReceiveItemNonPO.F.TotalCost.EffectiveType.GenericAsNativeType(this_table.F.TotalCost[this_row], typeof(decimal));
					}
				}
			}
			/// <summary>
			/// Internal, so callers outside the assembly get rows only through the table, which
			/// supplies the DataRowBuilder.
			/// </summary>
			internal ReceiveItemNonPORow(global::System.Data.DataRowBuilder rb)
				: base(rb)
			{
			}
			/// <summary>Grant rapid access to your columns.</summary>
			public FAccessor/*!*/ F {
				// The row accessor is never invalidated. It is safe to reuse because each property
				// fetches this_table.F afresh, so a rebuilt column cache is picked up
				// automatically.
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			/// <summary>
			/// Finds the parent row through the AccountingTransactionID relation path and casts it
			/// to the typed parent row class.
			/// </summary>
			public AccountingTransactionRow AccountingTransactionIDParentRow {
				get {
					return (AccountingTransactionRow)Path.T.ReceiveItemNonPO.F.AccountingTransactionID.GetParentRow(this);
				}
			}
			public ItemLocationRow ItemLocationIDParentRow {
				get {
					return (ItemLocationRow)Path.T.ReceiveItemNonPO.F.ItemLocationID.GetParentRow(this);
				}
			}
			public VendorRow VendorIDParentRow {
				get {
					return (VendorRow)Path.T.ReceiveItemNonPO.F.VendorID.GetParentRow(this);
				}
			}
			public PaymentTermRow PaymentTermIDParentRow {
				get {
					return (PaymentTermRow)Path.T.ReceiveItemNonPO.F.PaymentTermID.GetParentRow(this);
				}
			}
			/// <summary>
			/// CorrectionID points back into this same table, so the parent here is another
			/// ReceiveItemNonPORow. GetReceiveItemNonPOCorrectionIDChildRows walks the same link in
			/// the other direction.
			/// </summary>
			public ReceiveItemNonPORow CorrectionIDParentRow {
				get {
					return (ReceiveItemNonPORow)Path.T.ReceiveItemNonPO.F.CorrectionID.GetParentRow(this);
				}
			}
			/// <summary>
			/// Child lookups go through the relation on the child table's foreign-key field and
			/// return a typed array of the rows that reference this one.
			/// </summary>
			public ItemPricingRow[] GetItemPricingReceiveItemNonPOIDChildRows()
			{
				return (ItemPricingRow[])Path.T.ItemPricing.F.ReceiveItemNonPOID.GetChildRows(this);
			}
			public ReceiveItemNonPORow[] GetReceiveItemNonPOCorrectionIDChildRows()
			{
				return (ReceiveItemNonPORow[])Path.T.ReceiveItemNonPO.F.CorrectionID.GetChildRows(this);
			}
			/// <summary>
			/// Returns the accounting transactions whose ReceiveItemNonPOID refers to this row.
			/// This is separate from the single transaction this row points to through
			/// AccountingTransactionIDParentRow.
			/// </summary>
			public AccountingTransactionRow[] GetAccountingTransactionReceiveItemNonPOIDChildRows()
			{
				return (AccountingTransactionRow[])Path.T.AccountingTransaction.F.ReceiveItemNonPOID.GetChildRows(this);
			}
		}
		///<summary>
		///Represents the strongly named DataTable class.
		///</summary>
		[global::Dalsavik.Libraries.Translation.Invariant]
		public class ReceiveItemPODataTable : global::Dalsavik.Libraries.DBILibrary.DBIDataTable
		{
			/// <summary>
			/// Cached column lookup for the PO receipt table, handled exactly like the non-PO
			/// table's cache: null means rebuild on the next access.
			/// </summary>
			private FAccessor _F;
			internal ReceiveItemPODataTable(global::Dalsavik.Libraries.DBILibrary.DBI_Table/*!*/ tableSchema, global::Dalsavik.Libraries.DBILibrary.IServer/*!*/ s) : base(tableSchema, s) {
				// Columns must exist before the first F access, because the accessor resolves them
				// by name.
				Schema.InitColumns(this);
				// Discards the column cache on any change to the column set, so the next access
				// rebuilds it against the current columns.
				Columns.CollectionChanged += delegate (object sender, System.ComponentModel.CollectionChangeEventArgs ea) {
					_F = null;
				};
			}
			internal FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			/// <summary>
			/// Keeps clones and copies of this table typed and bound to the same schema and server.
			/// </summary>
			protected override global::System.Data.DataTable CreateInstance()
			{
				return new ReceiveItemPODataTable(Schema, Server);
			}
			[global::System.ComponentModel.Browsable(false)]
			public int Count
			{
				get
				{
					return Rows.Count;
				}
			}
			/// <summary>
			/// Relies on NewRowFromBuilder having created every row in this table as a
			/// ReceiveItemPORow.
			/// </summary>
			public ReceiveItemPORow this[int index]
			{
				get
				{
					return (ReceiveItemPORow)Rows[index];
				}
			}
			public void AddReceiveItemPORow(ReceiveItemPORow row)
			{
				Rows.Add(row);
			}
			public ReceiveItemPORow AddNewReceiveItemPORow()
			{
				// Row creation goes through the dataset's DB object with the ReceiveItemPO schema
				// table, so this table must belong to a DBDataSet.
				return (ReceiveItemPORow)((DBAccess.DBDataSet)DataSet).DB.AddNewRowAndBases((DBAccess.DBDataSet)DataSet, dsMB.Schema.T.ReceiveItemPO);
			}

			/// <summary>
			/// The single place where DataTable gets its row objects, which keeps every row in Rows
			/// castable to ReceiveItemPORow.
			/// </summary>
			protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder)
			{
				return new ReceiveItemPORow(builder);
			}
			protected override global::System.Type GetRowType() {
				return typeof(dsMB.ReceiveItemPORow);
			}
			public void RemoveReceiveItemPORow(ReceiveItemPORow row)
			{
				// Drops the row from the collection immediately instead of marking it deleted for
				// a later database update.
				Rows.Remove(row);
			}
			///<summary>Grant faster access to your DataColumns and their DataType information.</summary>
			internal class FAccessor {
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn Id;
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn AccountingTransactionID;
				/// <summary>
				/// Compared with the non-PO table, these columns replace VendorID and PaymentTermID
				/// with POLineItemID and ReceiptID, which link a receipt line to the order line and
				/// the receipt it belongs to.
				/// </summary>
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn POLineItemID;
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn ItemLocationID;
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn ReceiptID;
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn Quantity;
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn CorrectionID;
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn CorrectedQuantity;
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn CorrectedCost;
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn TotalQuantity;
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn TotalCost;
				public FAccessor(ReceiveItemPODataTable t) {
					// Resolves every column once by name. A name the table lacks yields a null
					// field that fails only when it is later used.
					Id = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Id"]; AccountingTransactionID = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["AccountingTransactionID"]; POLineItemID = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["POLineItemID"]; ItemLocationID = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["ItemLocationID"]; ReceiptID = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["ReceiptID"]; Quantity = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Quantity"]; CorrectionID = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["CorrectionID"]; CorrectedQuantity = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["CorrectedQuantity"]; CorrectedCost = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["CorrectedCost"]; TotalQuantity = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["TotalQuantity"]; TotalCost = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["TotalCost"];
				}
			}
		}
		///<summary>
		///Represents strongly named DataRow class.
		///</summary>
		[global::Dalsavik.Libraries.Translation.Invariant]
		public partial class ReceiveItemPORow : global::System.Data.DataRow
		{
			/// <summary>
			/// Lazily created per-row accessor, kept for the row's lifetime.
			/// </summary>
			private FAccessor _F;
			/// <summary>Access the fields of a data row without member names.</summary>
			[global::Dalsavik.Libraries.Translation.Invariant]
			public partial class FAccessor {
#pragma warning disable 0649
				private readonly dsMB.ReceiveItemPODataTable this_table;
				private readonly dsMB.ReceiveItemPORow this_row;
#pragma warning restore 0649
				public FAccessor(ReceiveItemPORow this_row)
				{
					// Captures the typed owning table. The cast holds because this table's
					// NewRowFromBuilder only creates ReceiveItemPORow instances.
					this_table = (ReceiveItemPODataTable)this_row.Table;
					this.this_row = this_row;
				}
				/// <summary>Access the field containing the column Id in this row.</summary>
				public System.Guid Id {
					get {
						// Id and AccountingTransactionID are get-only, while the link and quantity
						// fields that follow can be assigned.
						return (System.Guid)Schema.T.ReceiveItemPO.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid));
					}

				}
				/// <summary>Access the field containing the column AccountingTransactionID in this row.</summary>
				public System.Guid AccountingTransactionID {
					get {
						return (System.Guid)Schema.T.ReceiveItemPO.F.AccountingTransactionID.EffectiveType.GenericAsNativeType(this_table.F.AccountingTransactionID[this_row], typeof(System.Guid));
					}

				}
				/// <summary>Access the field containing the column POLineItemID in this row.</summary>
				public System.Guid POLineItemID {
					// Non-nullable Guid. A null returned by the conversion makes the unboxing cast
					// throw.
					get {
						return (System.Guid)Schema.T.ReceiveItemPO.F.POLineItemID.EffectiveType.GenericAsNativeType(this_table.F.POLineItemID[this_row], typeof(System.Guid));
					}
					set {
						this_table.F.POLineItemID[this_row] = value;
					}
				}
				/// <summary>Access the field containing the column ItemLocationID in this row.</summary>
				public System.Guid ItemLocationID {
					get {
						return (System.Guid)Schema.T.ReceiveItemPO.F.ItemLocationID.EffectiveType.GenericAsNativeType(this_table.F.ItemLocationID[this_row], typeof(System.Guid));
					}
					set {
						this_table.F.ItemLocationID[this_row] = value;
					}
				}
				/// <summary>Access the field containing the column ReceiptID in this row.</summary>
				public System.Guid ReceiptID {
					get {
						return (System.Guid)Schema.T.ReceiveItemPO.F.ReceiptID.EffectiveType.GenericAsNativeType(this_table.F.ReceiptID[this_row], typeof(System.Guid));
					}
					set {
						this_table.F.ReceiptID[this_row] = value;
					}
				}
				/// <summary>Access the field containing the column Quantity in this row.</summary>
				public int Quantity {
					get {
						return (int)Schema.T.ReceiveItemPO.F.Quantity.EffectiveType.GenericAsNativeType(this_table.F.Quantity[this_row], typeof(int));
					}
					set {
						this_table.F.Quantity[this_row] = value;
					}
				}
				/// <summary>Access the field containing the column CorrectionID in this row.</summary>
				public System.Guid CorrectionID {
					get {
						return (System.Guid)Schema.T.ReceiveItemPO.F.CorrectionID.EffectiveType.GenericAsNativeType(this_table.F.CorrectionID[this_row], typeof(System.Guid));
					}
					set {
						this_table.F.CorrectionID[this_row] = value;
					}
				}
				/// <summary>Access the field containing the column CorrectedQuantity in this row.</summary>
				public System.Nullable<int> CorrectedQuantity {
					// CorrectedQuantity and CorrectedCost are nullable and read-only through this
					// accessor.
					get {
						return (System.Nullable<int>)Schema.T.ReceiveItemPO.F.CorrectedQuantity.EffectiveType.GenericAsNativeType(this_table.F.CorrectedQuantity[this_row], typeof(System.Nullable<int>));
					}
				}
				/// <summary>Access the field containing the column CorrectedCost in this row.</summary>
				public System.Nullable<decimal> CorrectedCost {
					get {
						return (System.Nullable<decimal>)Schema.T.ReceiveItemPO.F.CorrectedCost.EffectiveType.GenericAsNativeType(this_table.F.CorrectedCost[this_row], typeof(System.Nullable<decimal>));
					}
				}
			}
			/// <summary>
			/// Rows are only built by the table through a DataRowBuilder, never constructed
			/// directly by outside code.
			/// </summary>
			internal ReceiveItemPORow(global::System.Data.DataRowBuilder rb)
				: base(rb)
			{
			}
			/// <summary>Grant rapid access to your columns.</summary>
			public FAccessor/*!*/ F {
				// Reused for the row's lifetime. Each property looks up the table's current column
				// cache on every call, so column changes are still seen.
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			public AccountingTransactionRow AccountingTransactionIDParentRow {
				get {
					return (AccountingTransactionRow)Path.T.ReceiveItemPO.F.AccountingTransactionID.GetParentRow(this);
				}
			}
			/// <summary>
			/// Returns the purchase order line this receipt line references through POLineItemID.
			/// </summary>
			public POLineItemRow POLineItemIDParentRow {
				get {
					return (POLineItemRow)Path.T.ReceiveItemPO.F.POLineItemID.GetParentRow(this);
				}
			}
			public ItemLocationRow ItemLocationIDParentRow {
				get {
					return (ItemLocationRow)Path.T.ReceiveItemPO.F.ItemLocationID.GetParentRow(this);
				}
			}
			public ReceiptRow ReceiptIDParentRow {
				get {
					return (ReceiptRow)Path.T.ReceiveItemPO.F.ReceiptID.GetParentRow(this);
				}
			}
			/// <summary>
			/// CorrectionID links to another row of this same table.
			/// GetReceiveItemPOCorrectionIDChildRows returns the rows that point at this one.
			/// </summary>
			public ReceiveItemPORow CorrectionIDParentRow {
				get {
					return (ReceiveItemPORow)Path.T.ReceiveItemPO.F.CorrectionID.GetParentRow(this);
				}
			}
			/// <summary>
			/// Returns the item pricing rows whose ReceiveItemPOID refers to this receipt line, as
			/// a typed array.
			/// </summary>
			public ItemPricingRow[] GetItemPricingReceiveItemPOIDChildRows()
			{
				return (ItemPricingRow[])Path.T.ItemPricing.F.ReceiveItemPOID.GetChildRows(this);
			}
			public ReceiveItemPORow[] GetReceiveItemPOCorrectionIDChildRows()
			{
				return (ReceiveItemPORow[])Path.T.ReceiveItemPO.F.CorrectionID.GetChildRows(this);
			}
			/// <summary>
			/// Returns the accounting transactions that reference this row through their
			/// ReceiveItemPOID field. This is the reverse direction of
			/// AccountingTransactionIDParentRow.
			/// </summary>
			public AccountingTransactionRow[] GetAccountingTransactionReceiveItemPOIDChildRows()
			{
				return (AccountingTransactionRow[])Path.T.AccountingTransaction.F.ReceiveItemPOID.GetChildRows(this);
			}
		}
	}
}
