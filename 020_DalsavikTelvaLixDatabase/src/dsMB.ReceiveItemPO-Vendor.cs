namespace Dalsavik.TelvaLix.Database {
	using System;

	public partial class dsMB {
		public partial class ReceiveItemPORow : global::System.Data.DataRow {
			/// <summary>
			/// The FAccessor object provides you with schema safe access to the Row contents.
			/// </summary>
			public partial class  FAccessor {
				/// <summary>
				/// Represents field TotalQuantity
				/// </summary>
				public int TotalQuantity {
					// Getter only, so this accessor gives read-only access to the field.
					get {
						// Unboxing to int throws if the conversion yields null, so this may only
						// be read when the field holds a value. Fields that may be empty, such as
						// CorrectedQuantity, use int? instead.
						return (int) Schema.T.ReceiveItemPO.F.TotalQuantity.EffectiveType.GenericAsNativeType(this_table.F.TotalQuantity[this_row], typeof(int));
					}
				}

				/// <summary>
				/// Represents field TotalCost
				/// </summary>
				public decimal TotalCost {
					get {
						return (decimal) Schema.T.ReceiveItemPO.F.TotalCost.EffectiveType.GenericAsNativeType(this_table.F.TotalCost[this_row], typeof(decimal));
					}
				}

			}
		}
		/// <summary>
		/// Represents strongly named DataTable class.
		/// </summary>
		[Dalsavik.Libraries.Translation.Invariant()]
		public partial class ReceiveMiscellaneousPODataTable : global::Dalsavik.Libraries.DBILibrary.DBIDataTable {
			private FAccessor _F;
			internal ReceiveMiscellaneousPODataTable(Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s) : 
					base(tableSchema, s) {
				// Columns must exist before F is first read, because FAccessor looks each one up
				// by name. If a name is missing, the lookup yields null and the failure shows up
				// only when that field is used.
				this.Schema.InitColumns(this);
				// FAccessor copies column references once, when it is built. Clearing the cache on
				// any column add or remove makes the next F access rebuild it, so lookups never
				// use columns that are out of date.
				this.Columns.CollectionChanged+= delegate(object sender, System.ComponentModel.CollectionChangeEventArgs ea) {_F= null;};
			}

			/// <summary>
			/// The F object provides you with schema safe access to the Row contents.
			/// </summary>
			internal FAccessor F {
				get {
					// Built lazily and rebuilt after the column set changes, which resets _F to
					// null.
					_F = _F ?? new FAccessor(this);
					return _F;
				}
			}

			protected override global::System.Data.DataTable CreateInstance() {
				// DataTable.Clone and Copy build the new table through CreateInstance. Passing the
				// same Schema and Server keeps the copy the same typed table with the same
				// columns.
				return new ReceiveMiscellaneousPODataTable(Schema, Server);
			}

			/// <summary>
			/// Represents number of Rows in the Table
			/// </summary>
			[System.ComponentModel.Browsable(false)]
			public int Count {
				get {
					// Rows.Count still includes rows marked deleted until their changes are
					// accepted.
					return this.Rows.Count;
				}
			}

			/// <summary>
			/// Represents strongly named DataRow indexer.
			/// </summary>
			public ReceiveMiscellaneousPORow this[int index] {
				get {
					// Throws if index is outside 0 to Count - 1. The cast always holds because
					// NewRowFromBuilder makes every row a ReceiveMiscellaneousPORow.
					return ((ReceiveMiscellaneousPORow)(this.Rows[index]));
				}
			}

			public void AddReceiveMiscellaneousPORow(ReceiveMiscellaneousPORow row) {
				// DataRowCollection.Add throws if the row already belongs to this table or to
				// another one.
				this.Rows.Add(row);
			}

			public ReceiveMiscellaneousPORow AddNewReceiveMiscellaneousPORow() {
				// The row is created through the database object from the table schema rather than
				// by NewRow, and any other rows it adds are handled there. The cast assumes it
				// returns a row of this table's type.
				return (ReceiveMiscellaneousPORow)((DBAccess.DBDataSet)DataSet).DB.AddNewRowAndBases((DBAccess.DBDataSet)DataSet, dsMB.Schema.T.ReceiveMiscellaneousPO);
			}

			protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
				// DataTable builds every new row through this method. That is why every row in
				// Rows can be cast to ReceiveMiscellaneousPORow by the indexer and by row
				// accessors.
				return new ReceiveMiscellaneousPORow(builder);
			}

			protected override global::System.Type GetRowType() {
				// DataTable uses this type when it allocates arrays of rows. An array created as
				// plain DataRow[] could not be cast to ReceiveMiscellaneousPORow[].
				return typeof(ReceiveMiscellaneousPORow);
			}

			public void RemoveReceiveMiscellaneousPORow(ReceiveMiscellaneousPORow row) {
				// DataRowCollection.Remove takes the row out of the table entirely, so no deletion
				// is recorded for a later update. To keep the deletion pending, the row must be
				// deleted instead.
				this.Rows.Remove(row);
			}

			/// <summary>
			/// The F object provides you with schema safe access to the Table contents.
			/// </summary>
			internal class  FAccessor {
				/// <summary>
				/// Represents Field Id
				/// </summary>
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Id;
				/// <summary>
				/// Represents Field AccountingTransactionID
				/// </summary>
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn AccountingTransactionID;
				/// <summary>
				/// Represents Field POLineMiscellaneousID
				/// </summary>
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn POLineMiscellaneousID;
				/// <summary>
				/// Represents Field ReceiptID
				/// </summary>
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn ReceiptID;
				/// <summary>
				/// Represents Field Quantity
				/// </summary>
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Quantity;
				/// <summary>
				/// Represents Field CorrectionID
				/// </summary>
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn CorrectionID;
				/// <summary>
				/// Represents Field CorrectedQuantity
				/// </summary>
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn CorrectedQuantity;
				/// <summary>
				/// Represents Field CorrectedCost
				/// </summary>
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn CorrectedCost;
				/// <summary>
				/// Column references are fixed here once. The table drops this object when its
				/// columns change, so a fresh one picks up the new set.
				/// </summary>
				public FAccessor(ReceiveMiscellaneousPODataTable t) {
					//lock down all the fields.
					//F fields (regular fields)
					Id= (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Id"];
					AccountingTransactionID= (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["AccountingTransactionID"];
					POLineMiscellaneousID= (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["POLineMiscellaneousID"];
					ReceiptID= (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["ReceiptID"];
					Quantity= (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Quantity"];
					CorrectionID= (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["CorrectionID"];
					CorrectedQuantity= (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["CorrectedQuantity"];
					CorrectedCost= (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["CorrectedCost"];
				}
			}
		}
		/// <summary>
		/// Represents strongly named DataRow class.
		/// </summary>
		[Dalsavik.Libraries.Translation.Invariant()]
		public partial class ReceiveMiscellaneousPORow : global::System.Data.DataRow {
			private FAccessor _F;
			/// <summary>
			/// The F object provides you with schema safe access to the Row contents.
			/// </summary>
			public FAccessor F {
				get {
					// No invalidation is needed here, because this accessor keeps only the row and
					// its table, never column references.
					_F = _F ?? new FAccessor(this);
					return _F;
				}
			}
			internal ReceiveMiscellaneousPORow(global::System.Data.DataRowBuilder rb) : 
					base(rb) {
			}

			/// <summary>
			/// Represents Parent row AccountingTransactionIDParentRow
			/// </summary>
			public AccountingTransactionRow AccountingTransactionIDParentRow {
				get {
					// The parent is resolved through the AccountingTransactionID link path, and
					// the result is cast to AccountingTransactionRow.
					return (AccountingTransactionRow)Path.T.ReceiveMiscellaneousPO.F.AccountingTransactionID.GetParentRow(this);
				}
			}

			/// <summary>
			/// Represents Parent row POLineMiscellaneousIDParentRow
			/// </summary>
			public POLineMiscellaneousRow POLineMiscellaneousIDParentRow {
				get {
					return (POLineMiscellaneousRow)Path.T.ReceiveMiscellaneousPO.F.POLineMiscellaneousID.GetParentRow(this);
				}
			}

			/// <summary>
			/// Represents Parent row ReceiptIDParentRow
			/// </summary>
			public ReceiptRow ReceiptIDParentRow {
				get {
					return (ReceiptRow)Path.T.ReceiveMiscellaneousPO.F.ReceiptID.GetParentRow(this);
				}
			}

			/// <summary>
			/// Represents Parent row CorrectionIDParentRow
			/// </summary>
			public ReceiveMiscellaneousPORow CorrectionIDParentRow {
				get {
					// This link points into the same table: the parent is another
					// ReceiveMiscellaneousPO row.
					return (ReceiveMiscellaneousPORow)Path.T.ReceiveMiscellaneousPO.F.CorrectionID.GetParentRow(this);
				}
			}

			/// <summary>
			/// Represents Child rows GetReceiveMiscellaneousPOCorrectionIDChildRows
			/// </summary>
			public ReceiveMiscellaneousPORow[] GetReceiveMiscellaneousPOCorrectionIDChildRows() {
				// Returns the rows whose CorrectionID refers to this row, the reverse of
				// CorrectionIDParentRow. The cast to the typed array works only if the array was
				// created with this element type, not as a plain DataRow[].
				return (ReceiveMiscellaneousPORow[])Path.T.ReceiveMiscellaneousPO.F.CorrectionID.GetChildRows(this);
			}

			/// <summary>
			/// Represents Child rows GetAccountingTransactionReceiveMiscellaneousPOIDChildRows
			/// </summary>
			public AccountingTransactionRow[] GetAccountingTransactionReceiveMiscellaneousPOIDChildRows() {
				// These rows point back at this row through
				// AccountingTransaction.ReceiveMiscellaneousPOID. That is a separate link from
				// this row's own AccountingTransactionID.
				return (AccountingTransactionRow[])Path.T.AccountingTransaction.F.ReceiveMiscellaneousPOID.GetChildRows(this);
			}

			/// <summary>
			/// The F object provides you with schema safe access to the Row contents.
			/// </summary>
			[Dalsavik.Libraries.Translation.Invariant()]
			public class  FAccessor {
				private readonly ReceiveMiscellaneousPODataTable this_table;
				private readonly ReceiveMiscellaneousPORow this_row;

				public FAccessor(ReceiveMiscellaneousPORow this_row) {
					// A row's Table is fixed when the row is built, so caching it is sound. The
					// cast assumes the row came from a ReceiveMiscellaneousPODataTable.
					this_table= (ReceiveMiscellaneousPODataTable)this_row.Table;
					this.this_row= this_row;
				}

				/// <summary>
				/// Represents field Id
				/// </summary>
				public System.Guid Id {
					get {
						// Reads go through the table's current F rather than columns kept here, so
						// this row accessor stays valid after the table rebuilds its column cache.
						return (System.Guid) Schema.T.ReceiveMiscellaneousPO.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid));
					}
				}

				/// <summary>
				/// Represents field AccountingTransactionID
				/// </summary>
				public System.Guid AccountingTransactionID {
					get {
						// Getter only, unlike the link fields below, so this reference cannot be
						// changed through the accessor.
						return (System.Guid) Schema.T.ReceiveMiscellaneousPO.F.AccountingTransactionID.EffectiveType.GenericAsNativeType(this_table.F.AccountingTransactionID[this_row], typeof(System.Guid));
					}
				}

				/// <summary>
				/// Represents field POLineMiscellaneousID
				/// </summary>
				public System.Guid POLineMiscellaneousID {
					get {
						return (System.Guid) Schema.T.ReceiveMiscellaneousPO.F.POLineMiscellaneousID.EffectiveType.GenericAsNativeType(this_table.F.POLineMiscellaneousID[this_row], typeof(System.Guid));
					}

					set {
						// The setter stores the value as given and does not convert it through
						// EffectiveType as the getter does. The column itself must accept a Guid.
						this_table.F.POLineMiscellaneousID[this_row]= value;
					}
				}
				/// <summary>
				/// Represents field ReceiptID
				/// </summary>
				public System.Guid ReceiptID {
					get {
						return (System.Guid) Schema.T.ReceiveMiscellaneousPO.F.ReceiptID.EffectiveType.GenericAsNativeType(this_table.F.ReceiptID[this_row], typeof(System.Guid));
					}

					set {
						this_table.F.ReceiptID[this_row]= value;
					}
				}
				/// <summary>
				/// Represents field Quantity
				/// </summary>
				public int Quantity {
					get {
						return (int) Schema.T.ReceiveMiscellaneousPO.F.Quantity.EffectiveType.GenericAsNativeType(this_table.F.Quantity[this_row], typeof(int));
					}

					set {
						this_table.F.Quantity[this_row]= value;
					}
				}
				/// <summary>
				/// Represents field CorrectionID
				/// </summary>
				public System.Guid CorrectionID {
					get {
						return (System.Guid) Schema.T.ReceiveMiscellaneousPO.F.CorrectionID.EffectiveType.GenericAsNativeType(this_table.F.CorrectionID[this_row], typeof(System.Guid));
					}

					set {
						this_table.F.CorrectionID[this_row]= value;
					}
				}
				/// <summary>
				/// Represents field CorrectedQuantity
				/// </summary>
				public int? CorrectedQuantity {
					get {
						// Nullable, so an empty field reads as null rather than throwing. There is
						// no setter, so the value can only be read here.
						return (int?) Schema.T.ReceiveMiscellaneousPO.F.CorrectedQuantity.EffectiveType.GenericAsNativeType(this_table.F.CorrectedQuantity[this_row], typeof(int?));
					}
				}

				/// <summary>
				/// Represents field CorrectedCost
				/// </summary>
				public decimal? CorrectedCost {
					get {
						return (decimal?) Schema.T.ReceiveMiscellaneousPO.F.CorrectedCost.EffectiveType.GenericAsNativeType(this_table.F.CorrectedCost[this_row], typeof(decimal?));
					}
				}

			}
		}
		/// <summary>
		/// Represents strongly named DataTable class.
		/// </summary>
		[Dalsavik.Libraries.Translation.Invariant()]
		public partial class RequestorDataTable : global::Dalsavik.Libraries.DBILibrary.DBIDataTable {
			private FAccessor _F;
			internal RequestorDataTable(Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s) : 
					base(tableSchema, s) {
				this.Schema.InitColumns(this);
				// The cached FAccessor holds column references taken when it was built, so any
				// change to the column set drops it and the next F access rebuilds it.
				this.Columns.CollectionChanged+= delegate(object sender, System.ComponentModel.CollectionChangeEventArgs ea) {_F= null;};
			}

			/// <summary>
			/// The F object provides you with schema safe access to the Row contents.
			/// </summary>
			internal FAccessor F {
				get {
					_F = _F ?? new FAccessor(this);
					return _F;
				}
			}

			protected override global::System.Data.DataTable CreateInstance() {
				// Clone and Copy call this, so the copy keeps this table's schema and server.
				return new RequestorDataTable(Schema, Server);
			}

			/// <summary>
			/// Represents number of Rows in the Table
			/// </summary>
			[System.ComponentModel.Browsable(false)]
			public int Count {
				get {
					return this.Rows.Count;
				}
			}

			/// <summary>
			/// Represents strongly named DataRow indexer.
			/// </summary>
			public RequestorRow this[int index] {
				get {
					return ((RequestorRow)(this.Rows[index]));
				}
			}

			public void AddRequestorRow(RequestorRow row) {
				this.Rows.Add(row);
			}

			public RequestorRow AddNewRequestorRow() {
				// The row is created through the database object with the Requestor schema. The
				// cast assumes a RequestorRow comes back.
				return (RequestorRow)((DBAccess.DBDataSet)DataSet).DB.AddNewRowAndBases((DBAccess.DBDataSet)DataSet, dsMB.Schema.T.Requestor);
			}

			protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
				return new RequestorRow(builder);
			}

			protected override global::System.Type GetRowType() {
				return typeof(RequestorRow);
			}

			public void RemoveRequestorRow(RequestorRow row) {
				// Removes the row outright with no pending deletion left behind, unlike deleting
				// the row.
				this.Rows.Remove(row);
			}

			/// <summary>
			/// The F object provides you with schema safe access to the Table contents.
			/// </summary>
			internal class  FAccessor {
				/// <summary>
				/// Represents Field Id
				/// </summary>
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Id;
				/// <summary>
				/// Represents Field Hidden
				/// </summary>
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Hidden;
				/// <summary>
				/// Represents Field ContactID
				/// </summary>
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn ContactID;
				/// <summary>
				/// Represents Field Comment
				/// </summary>
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Comment;
				/// <summary>
				/// Represents Field ReceiveAcknowledgement
				/// </summary>
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn ReceiveAcknowledgement;
				/// <summary>
				/// Column references are fixed here once and replaced only when the table's column
				/// set changes.
				/// </summary>
				public FAccessor(RequestorDataTable t) {
					//lock down all the fields.
					//F fields (regular fields)
					Id= (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Id"];
					Hidden= (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Hidden"];
					ContactID= (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["ContactID"];
					Comment= (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Comment"];
					ReceiveAcknowledgement= (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["ReceiveAcknowledgement"];
				}
			}
		}
		/// <summary>
		/// Represents strongly named DataRow class.
		/// </summary>
		[Dalsavik.Libraries.Translation.Invariant()]
		public partial class RequestorRow : global::System.Data.DataRow {
			public bool IsHiddenNull() {
				return this.IsNull(((RequestorDataTable)Table).F.Hidden);
			}
			private FAccessor _F;
			/// <summary>
			/// The F object provides you with schema safe access to the Row contents.
			/// </summary>
			public FAccessor F {
				get {
					_F = _F ?? new FAccessor(this);
					return _F;
				}
			}
			internal RequestorRow(global::System.Data.DataRowBuilder rb) : 
					base(rb) {
			}

			/// <summary>
			/// Represents Parent row ContactIDParentRow
			/// </summary>
			public ContactRow ContactIDParentRow {
				get {
					return (ContactRow)Path.T.Requestor.F.ContactID.GetParentRow(this);
				}
			}

			/// <summary>
			/// Represents Child rows GetActiveRequestorRequestorIDChildRows
			/// </summary>
			public ActiveRequestorRow[] GetActiveRequestorRequestorIDChildRows() {
				return (ActiveRequestorRow[])Path.T.ActiveRequestor.F.RequestorID.GetChildRows(this);
			}

			/// <summary>
			/// Represents Child rows GetRequestRequestorIDChildRows
			/// </summary>
			public RequestRow[] GetRequestRequestorIDChildRows() {
				return (RequestRow[])Path.T.Request.F.RequestorID.GetChildRows(this);
			}

			/// <summary>
			/// Represents Child rows GetRequestAcknowledgementRequestorIDChildRows
			/// </summary>
			public RequestAcknowledgementRow[] GetRequestAcknowledgementRequestorIDChildRows() {
				return (RequestAcknowledgementRow[])Path.T.RequestAcknowledgement.F.RequestorID.GetChildRows(this);
			}

			/// <summary>
			/// Represents Child rows GetWorkOrderRequestorIDChildRows
			/// </summary>
			public WorkOrderRow[] GetWorkOrderRequestorIDChildRows() {
				return (WorkOrderRow[])Path.T.WorkOrder.F.RequestorID.GetChildRows(this);
			}

			/// <summary>
			/// Represents Child rows GetContactFunctionsRequestorIDChildRows
			/// </summary>
			public ContactFunctionsRow[] GetContactFunctionsRequestorIDChildRows() {
				return (ContactFunctionsRow[])Path.T.ContactFunctions.F.RequestorID.GetChildRows(this);
			}

			/// <summary>
			/// The F object provides you with schema safe access to the Row contents.
			/// </summary>
			[Dalsavik.Libraries.Translation.Invariant()]
			public class  FAccessor {
				private readonly RequestorDataTable this_table;
				private readonly RequestorRow this_row;

				public FAccessor(RequestorRow this_row) {
					this_table= (RequestorDataTable)this_row.Table;
					this.this_row= this_row;
				}

				/// <summary>
				/// Represents field Id
				/// </summary>
				public System.Guid Id {
					get {
						return (System.Guid) Schema.T.Requestor.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid));
					}
				}

				/// <summary>
				/// Represents field Hidden
				/// </summary>
				public System.DateTime? Hidden {
					get {
						// Nullable, so an empty field reads as null.
						return (System.DateTime?) Schema.T.Requestor.F.Hidden.EffectiveType.GenericAsNativeType(this_table.F.Hidden[this_row], typeof(System.DateTime?));
					}

					set {
						this_table.F.Hidden[this_row]= value;
					}
				}
				/// <summary>
				/// Represents field ContactID
				/// </summary>
				public System.Guid ContactID {
					get {
						return (System.Guid) Schema.T.Requestor.F.ContactID.EffectiveType.GenericAsNativeType(this_table.F.ContactID[this_row], typeof(System.Guid));
					}

					set {
						this_table.F.ContactID[this_row]= value;
					}
				}
				/// <summary>
				/// Represents field Comment
				/// </summary>
				public string Comment {
					get {
						// A null result passes through the string cast unchanged.
						return (string) Schema.T.Requestor.F.Comment.EffectiveType.GenericAsNativeType(this_table.F.Comment[this_row], typeof(string));
					}

					set {
						this_table.F.Comment[this_row]= value;
					}
				}
				/// <summary>
				/// Represents field ReceiveAcknowledgement
				/// </summary>
				public bool ReceiveAcknowledgement {
					get {
						// Unboxing to bool throws if the conversion yields null, so the field must
						// hold a value when read.
						return (bool) Schema.T.Requestor.F.ReceiveAcknowledgement.EffectiveType.GenericAsNativeType(this_table.F.ReceiveAcknowledgement[this_row], typeof(bool));
					}

					set {
						this_table.F.ReceiveAcknowledgement[this_row]= value;
					}
				}

			}
		}
		/// <summary>
		/// Represents strongly named DataTable class.
		/// </summary>
		[Dalsavik.Libraries.Translation.Invariant()]
		public partial class VendorDataTable : global::Dalsavik.Libraries.DBILibrary.DBIDataTable {
			private FAccessor _F;
			internal VendorDataTable(Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s) : 
					base(tableSchema, s) {
				this.Schema.InitColumns(this);
				// The cached FAccessor holds column references taken when it was built, so any
				// change to the column set drops it and the next F access rebuilds it.
				this.Columns.CollectionChanged+= delegate(object sender, System.ComponentModel.CollectionChangeEventArgs ea) {_F= null;};
			}

			/// <summary>
			/// The F object provides you with schema safe access to the Row contents.
			/// </summary>
			internal FAccessor F {
				get {
					_F = _F ?? new FAccessor(this);
					return _F;
				}
			}

			protected override global::System.Data.DataTable CreateInstance() {
				// Clone and Copy call this, so the copy keeps this table's schema and server.
				return new VendorDataTable(Schema, Server);
			}

			/// <summary>
			/// Represents number of Rows in the Table
			/// </summary>
			[System.ComponentModel.Browsable(false)]
			public int Count {
				get {
					return this.Rows.Count;
				}
			}

			/// <summary>
			/// Represents strongly named DataRow indexer.
			/// </summary>
			public VendorRow this[int index] {
				get {
					return ((VendorRow)(this.Rows[index]));
				}
			}

			public void AddVendorRow(VendorRow row) {
				this.Rows.Add(row);
			}

			public VendorRow AddNewVendorRow() {
				// The row is created through the database object with the Vendor schema. The cast
				// assumes a VendorRow comes back.
				return (VendorRow)((DBAccess.DBDataSet)DataSet).DB.AddNewRowAndBases((DBAccess.DBDataSet)DataSet, dsMB.Schema.T.Vendor);
			}

			protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
				return new VendorRow(builder);
			}

			protected override global::System.Type GetRowType() {
				return typeof(VendorRow);
			}

			public void RemoveVendorRow(VendorRow row) {
				// Removes the row outright with no pending deletion left behind, unlike deleting
				// the row.
				this.Rows.Remove(row);
			}

			/// <summary>
			/// The F object provides you with schema safe access to the Table contents.
			/// </summary>
			internal class  FAccessor {
				/// <summary>
				/// Represents Field Id
				/// </summary>
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Id;
				/// <summary>
				/// Represents Field Code
				/// </summary>
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Code;
				/// <summary>
				/// Represents Field Hidden
				/// </summary>
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Hidden;
				/// <summary>
				/// Represents Field Desc
				/// </summary>
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Desc;
				/// <summary>
				/// Represents Field Comment
				/// </summary>
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Comment;
				/// <summary>
				/// Represents Field SalesContactID
				/// </summary>
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn SalesContactID;
				/// <summary>
				/// Represents Field ServiceContactID
				/// </summary>
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn ServiceContactID;
				/// <summary>
				/// Represents Field PayablesContactID
				/// </summary>
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn PayablesContactID;
				/// <summary>
				/// Represents Field VendorCategoryID
				/// </summary>
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn VendorCategoryID;
				/// <summary>
				/// Represents Field AccountNumber
				/// </summary>
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn AccountNumber;
				/// <summary>
				/// Represents Field AccountsPayableCostCenterID
				/// </summary>
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn AccountsPayableCostCenterID;
				/// <summary>
				/// Represents Field PaymentTermID
				/// </summary>
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn PaymentTermID;
				/// <summary>
				/// Column references are fixed here once and replaced only when the table's column
				/// set changes.
				/// </summary>
				public FAccessor(VendorDataTable t) {
					//lock down all the fields.
					//F fields (regular fields)
					Id= (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Id"];
					Code= (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Code"];
					Hidden= (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Hidden"];
					Desc= (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Desc"];
					Comment= (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Comment"];
					SalesContactID= (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["SalesContactID"];
					ServiceContactID= (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["ServiceContactID"];
					PayablesContactID= (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["PayablesContactID"];
					VendorCategoryID= (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["VendorCategoryID"];
					AccountNumber= (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["AccountNumber"];
					AccountsPayableCostCenterID= (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["AccountsPayableCostCenterID"];
					PaymentTermID= (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["PaymentTermID"];
				}
			}
		}
		/// <summary>
		/// Represents strongly named DataRow class.
		/// </summary>
		[Dalsavik.Libraries.Translation.Invariant()]
		public partial class VendorRow : global::System.Data.DataRow {
			private FAccessor _F;
			/// <summary>
			/// The F object provides you with schema safe access to the Row contents.
			/// </summary>
			public FAccessor F {
				get {
					_F = _F ?? new FAccessor(this);
					return _F;
				}
			}
			internal VendorRow(global::System.Data.DataRowBuilder rb) : 
					base(rb) {
			}

			/// <summary>
			/// Represents Parent row SalesContactIDParentRow
			/// </summary>
			public ContactRow SalesContactIDParentRow {
				get {
					// SalesContactID, ServiceContactID and PayablesContactID all lead to
					// ContactRow, each through its own link, so they may name different contacts
					// or the same one.
					return (ContactRow)Path.T.Vendor.F.SalesContactID.GetParentRow(this);
				}
			}

			/// <summary>
			/// Represents Parent row ServiceContactIDParentRow
			/// </summary>
			public ContactRow ServiceContactIDParentRow {
				get {
					return (ContactRow)Path.T.Vendor.F.ServiceContactID.GetParentRow(this);
				}
			}

			/// <summary>
			/// Represents Parent row PayablesContactIDParentRow
			/// </summary>
			public ContactRow PayablesContactIDParentRow {
				get {
					return (ContactRow)Path.T.Vendor.F.PayablesContactID.GetParentRow(this);
				}
			}

			/// <summary>
			/// Represents Parent row VendorCategoryIDParentRow
			/// </summary>
			public VendorCategoryRow VendorCategoryIDParentRow {
				get {
					return (VendorCategoryRow)Path.T.Vendor.F.VendorCategoryID.GetParentRow(this);
				}
			}

			/// <summary>
			/// Represents Parent row AccountsPayableCostCenterIDParentRow
			/// </summary>
			public CostCenterRow AccountsPayableCostCenterIDParentRow {
				get {
					return (CostCenterRow)Path.T.Vendor.F.AccountsPayableCostCenterID.GetParentRow(this);
				}
			}

			/// <summary>
			/// Represents Parent row PaymentTermIDParentRow
			/// </summary>
			public PaymentTermRow PaymentTermIDParentRow {
				get {
					return (PaymentTermRow)Path.T.Vendor.F.PaymentTermID.GetParentRow(this);
				}
			}

			/// <summary>
			/// Represents Child rows GetItemPriceVendorIDChildRows
			/// </summary>
			public ItemPriceRow[] GetItemPriceVendorIDChildRows() {
				return (ItemPriceRow[])Path.T.ItemPrice.F.VendorID.GetChildRows(this);
			}

			/// <summary>
			/// Represents Child rows GetItemPricingVendorIDChildRows
			/// </summary>
			public ItemPricingRow[] GetItemPricingVendorIDChildRows() {
				return (ItemPricingRow[])Path.T.ItemPricing.F.VendorID.GetChildRows(this);
			}

			/// <summary>
			/// Represents Child rows GetPurchaseOrderTemplateVendorIDChildRows
			/// </summary>
			public PurchaseOrderTemplateRow[] GetPurchaseOrderTemplateVendorIDChildRows() {
				return (PurchaseOrderTemplateRow[])Path.T.PurchaseOrderTemplate.F.VendorID.GetChildRows(this);
			}

			/// <summary>
			/// Represents Child rows GetPurchaseOrderVendorIDChildRows
			/// </summary>
			public PurchaseOrderRow[] GetPurchaseOrderVendorIDChildRows() {
				return (PurchaseOrderRow[])Path.T.PurchaseOrder.F.VendorID.GetChildRows(this);
			}

			/// <summary>
			/// Represents Child rows GetReceiveItemNonPOVendorIDChildRows
			/// </summary>
			public ReceiveItemNonPORow[] GetReceiveItemNonPOVendorIDChildRows() {
				return (ReceiveItemNonPORow[])Path.T.ReceiveItemNonPO.F.VendorID.GetChildRows(this);
			}

			/// <summary>
			/// Represents Child rows GetReceivingReportVendorIDChildRows
			/// </summary>
			public ReceivingReportRow[] GetReceivingReportVendorIDChildRows() {
				return (ReceivingReportRow[])Path.T.ReceivingReport.F.VendorID.GetChildRows(this);
			}

			/// <summary>
			/// Represents Child rows GetActualLaborOutsideNonPOVendorIDChildRows
			/// </summary>
			public ActualLaborOutsideNonPORow[] GetActualLaborOutsideNonPOVendorIDChildRows() {
				return (ActualLaborOutsideNonPORow[])Path.T.ActualLaborOutsideNonPO.F.VendorID.GetChildRows(this);
			}

			/// <summary>
			/// Represents Child rows GetActualOtherWorkOutsideNonPOVendorIDChildRows
			/// </summary>
			public ActualOtherWorkOutsideNonPORow[] GetActualOtherWorkOutsideNonPOVendorIDChildRows() {
				return (ActualOtherWorkOutsideNonPORow[])Path.T.ActualOtherWorkOutsideNonPO.F.VendorID.GetChildRows(this);
			}

			/// <summary>
			/// Represents Child rows GetContactFunctionsVendorIDChildRows
			/// </summary>
			public ContactFunctionsRow[] GetContactFunctionsVendorIDChildRows() {
				return (ContactFunctionsRow[])Path.T.ContactFunctions.F.VendorID.GetChildRows(this);
			}

			/// <summary>
			/// Represents Child rows GetLaborOutsideVendorIDChildRows
			/// </summary>
			public LaborOutsideRow[] GetLaborOutsideVendorIDChildRows() {
				return (LaborOutsideRow[])Path.T.LaborOutside.F.VendorID.GetChildRows(this);
			}

			/// <summary>
			/// Represents Child rows GetOtherWorkOutsideVendorIDChildRows
			/// </summary>
			public OtherWorkOutsideRow[] GetOtherWorkOutsideVendorIDChildRows() {
				return (OtherWorkOutsideRow[])Path.T.OtherWorkOutside.F.VendorID.GetChildRows(this);
			}

			/// <summary>
			/// Represents Child rows GetExistingAndForecastResourcesVendorIDChildRows
			/// </summary>
			public ExistingAndForecastResourcesRow[] GetExistingAndForecastResourcesVendorIDChildRows() {
				return (ExistingAndForecastResourcesRow[])Path.T.ExistingAndForecastResources.F.VendorID.GetChildRows(this);
			}

			/// <summary>
			/// Represents Child rows GetUnitPurchaseVendorIDChildRows
			/// </summary>
			public UnitRow[] GetUnitPurchaseVendorIDChildRows() {
				// The link column on Unit is PurchaseVendorID, not VendorID as on the other child
				// tables.
				return (UnitRow[])Path.T.Unit.F.PurchaseVendorID.GetChildRows(this);
			}

			/// <summary>
			/// Represents Child rows GetServiceContractVendorIDChildRows
			/// </summary>
			public ServiceContractRow[] GetServiceContractVendorIDChildRows() {
				return (ServiceContractRow[])Path.T.ServiceContract.F.VendorID.GetChildRows(this);
			}

		}
	}
}
