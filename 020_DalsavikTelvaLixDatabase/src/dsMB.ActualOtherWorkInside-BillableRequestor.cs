/*
 * Typed ADO.NET row and table classes for several tables of the dsMB data set: the
 * ActualOtherWorkInside rows, the non-PO and PO variants of outside other work, and billable
 * requestors. Each table class lets Schema.InitColumns build its columns, caches an F object
 * holding its column references, and discards that cache when the column set changes. Each full
 * row class lazily creates its own F object, whose getters read a column through the table's
 * cached references and convert the value with the schema field's EffectiveType, while setters
 * store values directly. Parent and child navigation goes through the relationship objects in
 * dsMB.Path rather than through DataRelation names.
 */
using System;
using System.ComponentModel;
using System.Data;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.TelvaLix.Database {
	public partial class dsMB {
		public partial class ActualOtherWorkInsideRow : DataRow {
			/// <summary>
			/// Returns the demand row that this row's DemandOtherWorkInsideID refers to, found
			/// through the relationship in dsMB.Path and cast to the demand row type.
			/// </summary>
			public dsMB.DemandOtherWorkInsideRow DemandOtherWorkInsideIDParentRow {
				get {
					return (dsMB.DemandOtherWorkInsideRow)dsMB.Path.T.ActualOtherWorkInside.F.DemandOtherWorkInsideID.GetParentRow(this);
				}
			}
			/// <summary>
			/// CorrectionID refers to a row in this same table, so correction rows form links
			/// within the table. This returns the row that the link points at.
			/// </summary>
			public dsMB.ActualOtherWorkInsideRow CorrectionIDParentRow {
				get {
					return (dsMB.ActualOtherWorkInsideRow)dsMB.Path.T.ActualOtherWorkInside.F.CorrectionID.GetParentRow(this);
				}
			}
			/// <summary>
			/// Reverse of CorrectionIDParentRow: returns the rows in this table whose CorrectionID
			/// points at this row.
			/// </summary>
			public dsMB.ActualOtherWorkInsideRow[] GetActualOtherWorkInsideCorrectionIDChildRows() {
				return (dsMB.ActualOtherWorkInsideRow[])dsMB.Path.T.ActualOtherWorkInside.F.CorrectionID.GetChildRows(this);
			}
			/// <summary>
			/// Returns the AccountingTransaction rows whose ActualOtherWorkInsideID refers to this
			/// row.
			/// </summary>
			public dsMB.AccountingTransactionRow[] GetAccountingTransactionActualOtherWorkInsideIDChildRows() {
				return (dsMB.AccountingTransactionRow[])dsMB.Path.T.AccountingTransaction.F.ActualOtherWorkInsideID.GetChildRows(this);
			}
			/// <summary>
			/// Typed view over one row's columns. It keeps both the row and its table so that each
			/// property can use the table's cached column objects as indexers on the row.
			/// </summary>
			[Invariant]
			public class FAccessor {
				private readonly dsMB.ActualOtherWorkInsideDataTable this_table;
				private readonly dsMB.ActualOtherWorkInsideRow this_row;
				public FAccessor(dsMB.ActualOtherWorkInsideRow this_row) {
					// The cast requires the row to belong to an ActualOtherWorkInsideDataTable,
					// and it throws InvalidCastException for any other table.
					this_table = (dsMB.ActualOtherWorkInsideDataTable)this_row.Table;
					this.this_row = this_row;
				}
				public Guid Id {
					get {
						// The stored value is first converted by the schema field's EffectiveType
						// to the requested CLR type, then unboxed. Id, AccountingTransactionID,
						// CorrectedQuantity and CorrectedCost have getters only.
						return (Guid)dsMB.Schema.T.ActualOtherWorkInside.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(Guid));
					}
				}
				public Guid AccountingTransactionID {
					get {
						return (Guid)dsMB.Schema.T.ActualOtherWorkInside.F.AccountingTransactionID.EffectiveType.GenericAsNativeType(this_table.F.AccountingTransactionID[this_row], typeof(Guid));
					}
				}
				/// <summary>
				/// The setter writes the Guid straight into the column. No EffectiveType conversion
				/// is applied on the way in.
				/// </summary>
				public Guid DemandOtherWorkInsideID {
					get {
						return (Guid)dsMB.Schema.T.ActualOtherWorkInside.F.DemandOtherWorkInsideID.EffectiveType.GenericAsNativeType(this_table.F.DemandOtherWorkInsideID[this_row], typeof(Guid));
					}
					set {
						this_table.F.DemandOtherWorkInsideID[this_row] = value;
					}
				}
				/// <summary>
				/// The value is unboxed as a non-nullable int, so a null returned by the conversion
				/// throws here instead of giving a default.
				/// </summary>
				public int Quantity {
					get {
						return (int)dsMB.Schema.T.ActualOtherWorkInside.F.Quantity.EffectiveType.GenericAsNativeType(this_table.F.Quantity[this_row], typeof(int));
					}
					set {
						this_table.F.Quantity[this_row] = value;
					}
				}
				public Guid CorrectionID {
					get {
						return (Guid)dsMB.Schema.T.ActualOtherWorkInside.F.CorrectionID.EffectiveType.GenericAsNativeType(this_table.F.CorrectionID[this_row], typeof(Guid));
					}
					set {
						this_table.F.CorrectionID[this_row] = value;
					}
				}
				/// <summary>
				/// The value is requested and cast as int?, so a null from the conversion comes
				/// back as null rather than throwing as the Quantity getter would.
				/// </summary>
				public int? CorrectedQuantity {
					get {
						return (int?)dsMB.Schema.T.ActualOtherWorkInside.F.CorrectedQuantity.EffectiveType.GenericAsNativeType(this_table.F.CorrectedQuantity[this_row], typeof(int?));
					}
				}
				/// <summary>
				/// Read-only nullable decimal, handled the same way as CorrectedQuantity.
				/// </summary>
				public decimal? CorrectedCost {
					get {
						return (decimal?)dsMB.Schema.T.ActualOtherWorkInside.F.CorrectedCost.EffectiveType.GenericAsNativeType(this_table.F.CorrectedCost[this_row], typeof(decimal?));
					}
				}
			}
		}

		/// <summary>
		/// Typed table for the non-PO outside work records; each row carries a demand reference and
		/// a vendor reference.
		/// </summary>
		[Invariant]
		public class ActualOtherWorkOutsideNonPODataTable : DBIDataTable {
			/// <summary>
			/// Column-reference cache. It is null until F is first read and is reset to null
			/// whenever the column collection changes.
			/// </summary>
			private dsMB.ActualOtherWorkOutsideNonPODataTable.FAccessor _F;
			/// <summary>
			/// InitColumns adds the schema's columns first. The handler then clears _F on any later
			/// column add or remove, so F never keeps a reference to a column that has been removed
			/// or replaced.
			/// </summary>
			internal ActualOtherWorkOutsideNonPODataTable(DBI_Table tableSchema, IServer s)
				: base(tableSchema, s) {
				Schema.InitColumns(this);
				Columns.CollectionChanged += (sender, ea) => _F = null;
			}
			/// <summary>
			/// Builds the column accessor on first use after construction or after a column change.
			/// It resolves column references by name once instead of on each row access.
			/// </summary>
			internal dsMB.ActualOtherWorkOutsideNonPODataTable.FAccessor F {
				get {
					if (_F == null)
						_F = new dsMB.ActualOtherWorkOutsideNonPODataTable.FAccessor(this);
					return _F;
				}
			}
			/// <summary>
			/// DataTable calls this when the table is cloned or copied, so the new table is of this
			/// typed class and uses the same schema and server.
			/// </summary>
			protected override DataTable CreateInstance() {
				return new dsMB.ActualOtherWorkOutsideNonPODataTable(Schema, Server);
			}
			/// <summary>
			/// Same as Rows.Count. Browsable(false) hides it from property grids.
			/// </summary>
			[Browsable(false)]
			public int Count {
				get {
					return Rows.Count;
				}
			}
			/// <summary>
			/// Casts the row at the given position. An index outside 0 to Count-1 throws from the
			/// Rows indexer.
			/// </summary>
			public dsMB.ActualOtherWorkOutsideNonPORow this[int index] {
				get {
					return (dsMB.ActualOtherWorkOutsideNonPORow)Rows[index];
				}
			}
			/// <summary>
			/// Adds an existing row. The row must have been created by this table, since
			/// DataRowCollection.Add rejects rows that belong to another table.
			/// </summary>
			public void AddActualOtherWorkOutsideNonPORow(dsMB.ActualOtherWorkOutsideNonPORow row) {
				Rows.Add(row);
			}
			/// <summary>
			/// Creates the row through DB.AddNewRowAndBases with this table's schema instead of
			/// calling NewRow. The table must belong to a DBDataSet, because the cast or the DB
			/// access fails otherwise.
			/// </summary>
			public dsMB.ActualOtherWorkOutsideNonPORow AddNewActualOtherWorkOutsideNonPORow() {
				DBDataSet ds = (DBDataSet)DataSet;
				return (dsMB.ActualOtherWorkOutsideNonPORow)ds.DB.AddNewRowAndBases(ds, dsMB.Schema.T.ActualOtherWorkOutsideNonPO);
			}
			/// <summary>
			/// DataTable routes all row creation through this method, so every row in this table is
			/// an ActualOtherWorkOutsideNonPORow and the casts in this class succeed.
			/// </summary>
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				return new dsMB.ActualOtherWorkOutsideNonPORow(builder);
			}
			protected override Type GetRowType() {
				return typeof(dsMB.ActualOtherWorkOutsideNonPORow);
			}
			/// <summary>
			/// Removes the row from the collection itself, unlike Delete, which would only mark it
			/// for deletion.
			/// </summary>
			public void RemoveActualOtherWorkOutsideNonPORow(dsMB.ActualOtherWorkOutsideNonPORow row) {
				Rows.Remove(row);
			}
			/// <summary>
			/// Column references looked up by name. DataColumnCollection returns null for a name
			/// that is not present, so a missing column leaves its field null instead of throwing
			/// here.
			/// </summary>
			internal class FAccessor {
				public readonly DBIDataColumn Id;
				public readonly DBIDataColumn AccountingTransactionID;
				public readonly DBIDataColumn DemandOtherWorkOutsideID;
				public readonly DBIDataColumn VendorID;
				public readonly DBIDataColumn Quantity;
				public readonly DBIDataColumn CorrectionID;
				public readonly DBIDataColumn CorrectedQuantity;
				public readonly DBIDataColumn CorrectedCost;
				public FAccessor(dsMB.ActualOtherWorkOutsideNonPODataTable t) {
					Id = (DBIDataColumn)t.Columns["Id"];
					AccountingTransactionID = (DBIDataColumn)t.Columns["AccountingTransactionID"];
					DemandOtherWorkOutsideID = (DBIDataColumn)t.Columns["DemandOtherWorkOutsideID"];
					VendorID = (DBIDataColumn)t.Columns["VendorID"];
					Quantity = (DBIDataColumn)t.Columns["Quantity"];
					CorrectionID = (DBIDataColumn)t.Columns["CorrectionID"];
					CorrectedQuantity = (DBIDataColumn)t.Columns["CorrectedQuantity"];
					CorrectedCost = (DBIDataColumn)t.Columns["CorrectedCost"];
				}
			}
		}

		/// <summary>
		/// Typed row for the non-PO outside work table. Field access goes through F, and the
		/// relationship properties below navigate to the related rows.
		/// </summary>
		[Invariant]
		public class ActualOtherWorkOutsideNonPORow : DataRow {
			private dsMB.ActualOtherWorkOutsideNonPORow.FAccessor _F;
			/// <summary>
			/// Created on first access and kept for the life of the row. The accessor itself keeps
			/// no values, so it always reads the current column contents.
			/// </summary>
			public dsMB.ActualOtherWorkOutsideNonPORow.FAccessor F {
				get {
					if (_F == null)
						_F = new dsMB.ActualOtherWorkOutsideNonPORow.FAccessor(this);
					return _F;
				}
			}
			/// <summary>
			/// Internal, so rows come only from the table's NewRowFromBuilder.
			/// </summary>
			internal ActualOtherWorkOutsideNonPORow(DataRowBuilder rb)
				: base(rb) {
			}
			/// <summary>
			/// Returns the AccountingTransaction row referenced by this row's
			/// AccountingTransactionID.
			/// </summary>
			public dsMB.AccountingTransactionRow AccountingTransactionIDParentRow {
				get {
					return (dsMB.AccountingTransactionRow)dsMB.Path.T.ActualOtherWorkOutsideNonPO.F.AccountingTransactionID.GetParentRow(this);
				}
			}
			public dsMB.DemandOtherWorkOutsideRow DemandOtherWorkOutsideIDParentRow {
				get {
					return (dsMB.DemandOtherWorkOutsideRow)dsMB.Path.T.ActualOtherWorkOutsideNonPO.F.DemandOtherWorkOutsideID.GetParentRow(this);
				}
			}
			/// <summary>
			/// Returns the vendor row referenced by VendorID, a reference that the PO variant does
			/// not have.
			/// </summary>
			public dsMB.VendorRow VendorIDParentRow {
				get {
					return (dsMB.VendorRow)dsMB.Path.T.ActualOtherWorkOutsideNonPO.F.VendorID.GetParentRow(this);
				}
			}
			/// <summary>
			/// Returns the row in this same table that CorrectionID points at.
			/// </summary>
			public dsMB.ActualOtherWorkOutsideNonPORow CorrectionIDParentRow {
				get {
					return (dsMB.ActualOtherWorkOutsideNonPORow)dsMB.Path.T.ActualOtherWorkOutsideNonPO.F.CorrectionID.GetParentRow(this);
				}
			}
			/// <summary>
			/// Returns the rows in this table whose CorrectionID refers to this row.
			/// </summary>
			public dsMB.ActualOtherWorkOutsideNonPORow[] GetActualOtherWorkOutsideNonPOCorrectionIDChildRows() {
				return (dsMB.ActualOtherWorkOutsideNonPORow[])dsMB.Path.T.ActualOtherWorkOutsideNonPO.F.CorrectionID.GetChildRows(this);
			}
			/// <summary>
			/// Returns AccountingTransaction rows that point back at this row through their
			/// ActualOtherWorkOutsideNonPOID column.
			/// </summary>
			public dsMB.AccountingTransactionRow[] GetAccountingTransactionActualOtherWorkOutsideNonPOIDChildRows() {
				return (dsMB.AccountingTransactionRow[])dsMB.Path.T.AccountingTransaction.F.ActualOtherWorkOutsideNonPOID.GetChildRows(this);
			}
			[Invariant]
			public class FAccessor {
				private readonly dsMB.ActualOtherWorkOutsideNonPODataTable this_table;
				private readonly dsMB.ActualOtherWorkOutsideNonPORow this_row;
				public FAccessor(dsMB.ActualOtherWorkOutsideNonPORow this_row) {
					// Throws InvalidCastException if the row is not in an
					// ActualOtherWorkOutsideNonPODataTable.
					this_table = (dsMB.ActualOtherWorkOutsideNonPODataTable)this_row.Table;
					this.this_row = this_row;
				}
				public Guid Id {
					get {
						return (Guid)dsMB.Schema.T.ActualOtherWorkOutsideNonPO.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(Guid));
					}
				}
				public Guid AccountingTransactionID {
					get {
						return (Guid)dsMB.Schema.T.ActualOtherWorkOutsideNonPO.F.AccountingTransactionID.EffectiveType.GenericAsNativeType(this_table.F.AccountingTransactionID[this_row], typeof(Guid));
					}
				}
				public Guid DemandOtherWorkOutsideID {
					get {
						return (Guid)dsMB.Schema.T.ActualOtherWorkOutsideNonPO.F.DemandOtherWorkOutsideID.EffectiveType.GenericAsNativeType(this_table.F.DemandOtherWorkOutsideID[this_row], typeof(Guid));
					}
					set {
						this_table.F.DemandOtherWorkOutsideID[this_row] = value;
					}
				}
				/// <summary>
				/// Settable vendor reference. The new Guid is stored as given, without any
				/// conversion.
				/// </summary>
				public Guid VendorID {
					get {
						return (Guid)dsMB.Schema.T.ActualOtherWorkOutsideNonPO.F.VendorID.EffectiveType.GenericAsNativeType(this_table.F.VendorID[this_row], typeof(Guid));
					}
					set {
						this_table.F.VendorID[this_row] = value;
					}
				}
				/// <summary>
				/// Non-nullable int, so a null from the conversion throws when it is unboxed.
				/// </summary>
				public int Quantity {
					get {
						return (int)dsMB.Schema.T.ActualOtherWorkOutsideNonPO.F.Quantity.EffectiveType.GenericAsNativeType(this_table.F.Quantity[this_row], typeof(int));
					}
					set {
						this_table.F.Quantity[this_row] = value;
					}
				}
				public Guid CorrectionID {
					get {
						return (Guid)dsMB.Schema.T.ActualOtherWorkOutsideNonPO.F.CorrectionID.EffectiveType.GenericAsNativeType(this_table.F.CorrectionID[this_row], typeof(Guid));
					}
					set {
						this_table.F.CorrectionID[this_row] = value;
					}
				}
				/// <summary>
				/// Read-only and nullable, so a null stored value is returned as null.
				/// </summary>
				public int? CorrectedQuantity {
					get {
						return (int?)dsMB.Schema.T.ActualOtherWorkOutsideNonPO.F.CorrectedQuantity.EffectiveType.GenericAsNativeType(this_table.F.CorrectedQuantity[this_row], typeof(int?));
					}
				}
				public decimal? CorrectedCost {
					get {
						return (decimal?)dsMB.Schema.T.ActualOtherWorkOutsideNonPO.F.CorrectedCost.EffectiveType.GenericAsNativeType(this_table.F.CorrectedCost[this_row], typeof(decimal?));
					}
				}
			}
		}

		/// <summary>
		/// Typed table for outside work done against a purchase order. Its structure matches the
		/// non-PO table, but a PO line and a receipt take the place of the demand and vendor
		/// columns.
		/// </summary>
		[Invariant]
		public class ActualOtherWorkOutsidePODataTable : DBIDataTable {
			private dsMB.ActualOtherWorkOutsidePODataTable.FAccessor _F;
			internal ActualOtherWorkOutsidePODataTable(DBI_Table tableSchema, IServer s)
				: base(tableSchema, s) {
				// Clears the cached column accessor whenever columns are added or removed, for the
				// same reason as in the non-PO table.
				Schema.InitColumns(this);
				Columns.CollectionChanged += (sender, ea) => _F = null;
			}
			internal dsMB.ActualOtherWorkOutsidePODataTable.FAccessor F {
				get {
					if (_F == null)
						_F = new dsMB.ActualOtherWorkOutsidePODataTable.FAccessor(this);
					return _F;
				}
			}
			/// <summary>
			/// Lets Clone and Copy keep this typed class, its schema and its server.
			/// </summary>
			protected override DataTable CreateInstance() {
				return new dsMB.ActualOtherWorkOutsidePODataTable(Schema, Server);
			}
			[Browsable(false)]
			public int Count {
				get {
					return Rows.Count;
				}
			}
			public dsMB.ActualOtherWorkOutsidePORow this[int index] {
				get {
					return (dsMB.ActualOtherWorkOutsidePORow)Rows[index];
				}
			}
			public void AddActualOtherWorkOutsidePORow(dsMB.ActualOtherWorkOutsidePORow row) {
				Rows.Add(row);
			}
			/// <summary>
			/// Uses DB.AddNewRowAndBases instead of NewRow. The table must be inside a DBDataSet.
			/// </summary>
			public dsMB.ActualOtherWorkOutsidePORow AddNewActualOtherWorkOutsidePORow() {
				DBDataSet ds = (DBDataSet)DataSet;
				return (dsMB.ActualOtherWorkOutsidePORow)ds.DB.AddNewRowAndBases(ds, dsMB.Schema.T.ActualOtherWorkOutsidePO);
			}
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				return new dsMB.ActualOtherWorkOutsidePORow(builder);
			}
			protected override Type GetRowType() {
				return typeof(dsMB.ActualOtherWorkOutsidePORow);
			}
			public void RemoveActualOtherWorkOutsidePORow(dsMB.ActualOtherWorkOutsidePORow row) {
				Rows.Remove(row);
			}
			/// <summary>
			/// Column references resolved once by name. A name that is absent leaves its field
			/// null.
			/// </summary>
			internal class FAccessor {
				public readonly DBIDataColumn Id;
				public readonly DBIDataColumn AccountingTransactionID;
				public readonly DBIDataColumn POLineOtherWorkID;
				public readonly DBIDataColumn ReceiptID;
				public readonly DBIDataColumn Quantity;
				public readonly DBIDataColumn CorrectionID;
				public readonly DBIDataColumn CorrectedQuantity;
				public readonly DBIDataColumn CorrectedCost;
				public FAccessor(dsMB.ActualOtherWorkOutsidePODataTable t) {
					Id = (DBIDataColumn)t.Columns["Id"];
					AccountingTransactionID = (DBIDataColumn)t.Columns["AccountingTransactionID"];
					POLineOtherWorkID = (DBIDataColumn)t.Columns["POLineOtherWorkID"];
					ReceiptID = (DBIDataColumn)t.Columns["ReceiptID"];
					Quantity = (DBIDataColumn)t.Columns["Quantity"];
					CorrectionID = (DBIDataColumn)t.Columns["CorrectionID"];
					CorrectedQuantity = (DBIDataColumn)t.Columns["CorrectedQuantity"];
					CorrectedCost = (DBIDataColumn)t.Columns["CorrectedCost"];
				}
			}
		}

		/// <summary>
		/// Typed row for PO-based outside work. Its relationship properties reach the PO line, the
		/// receipt, the accounting transaction and correction rows in this table.
		/// </summary>
		[Invariant]
		public class ActualOtherWorkOutsidePORow : DataRow {
			private dsMB.ActualOtherWorkOutsidePORow.FAccessor _F;
			/// <summary>
			/// Lazily created and then reused for this row.
			/// </summary>
			public dsMB.ActualOtherWorkOutsidePORow.FAccessor F {
				get {
					if (_F == null)
						_F = new dsMB.ActualOtherWorkOutsidePORow.FAccessor(this);
					return _F;
				}
			}
			internal ActualOtherWorkOutsidePORow(DataRowBuilder rb)
				: base(rb) {
			}
			public dsMB.AccountingTransactionRow AccountingTransactionIDParentRow {
				get {
					return (dsMB.AccountingTransactionRow)dsMB.Path.T.ActualOtherWorkOutsidePO.F.AccountingTransactionID.GetParentRow(this);
				}
			}
			/// <summary>
			/// Returns the PO line row referenced by POLineOtherWorkID.
			/// </summary>
			public dsMB.POLineOtherWorkRow POLineOtherWorkIDParentRow {
				get {
					return (dsMB.POLineOtherWorkRow)dsMB.Path.T.ActualOtherWorkOutsidePO.F.POLineOtherWorkID.GetParentRow(this);
				}
			}
			/// <summary>
			/// Returns the receipt row referenced by ReceiptID.
			/// </summary>
			public dsMB.ReceiptRow ReceiptIDParentRow {
				get {
					return (dsMB.ReceiptRow)dsMB.Path.T.ActualOtherWorkOutsidePO.F.ReceiptID.GetParentRow(this);
				}
			}
			/// <summary>
			/// Returns the row in this same table that CorrectionID refers to.
			/// </summary>
			public dsMB.ActualOtherWorkOutsidePORow CorrectionIDParentRow {
				get {
					return (dsMB.ActualOtherWorkOutsidePORow)dsMB.Path.T.ActualOtherWorkOutsidePO.F.CorrectionID.GetParentRow(this);
				}
			}
			/// <summary>
			/// Returns the rows in this table whose CorrectionID points at this row.
			/// </summary>
			public dsMB.ActualOtherWorkOutsidePORow[] GetActualOtherWorkOutsidePOCorrectionIDChildRows() {
				return (dsMB.ActualOtherWorkOutsidePORow[])dsMB.Path.T.ActualOtherWorkOutsidePO.F.CorrectionID.GetChildRows(this);
			}
			/// <summary>
			/// Returns AccountingTransaction rows whose ActualOtherWorkOutsidePOID refers to this
			/// row.
			/// </summary>
			public dsMB.AccountingTransactionRow[] GetAccountingTransactionActualOtherWorkOutsidePOIDChildRows() {
				return (dsMB.AccountingTransactionRow[])dsMB.Path.T.AccountingTransaction.F.ActualOtherWorkOutsidePOID.GetChildRows(this);
			}
			[Invariant]
			public class FAccessor {
				private readonly dsMB.ActualOtherWorkOutsidePODataTable this_table;
				private readonly dsMB.ActualOtherWorkOutsidePORow this_row;
				/// <summary>
				/// The row must belong to an ActualOtherWorkOutsidePODataTable, or the cast throws.
				/// </summary>
				public FAccessor(dsMB.ActualOtherWorkOutsidePORow this_row) {
					this_table = (dsMB.ActualOtherWorkOutsidePODataTable)this_row.Table;
					this.this_row = this_row;
				}
				public Guid Id {
					get {
						return (Guid)dsMB.Schema.T.ActualOtherWorkOutsidePO.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(Guid));
					}
				}
				public Guid AccountingTransactionID {
					get {
						return (Guid)dsMB.Schema.T.ActualOtherWorkOutsidePO.F.AccountingTransactionID.EffectiveType.GenericAsNativeType(this_table.F.AccountingTransactionID[this_row], typeof(Guid));
					}
				}
				/// <summary>
				/// Reads convert the value through the schema type, while writes store the Guid
				/// directly.
				/// </summary>
				public Guid POLineOtherWorkID {
					get {
						return (Guid)dsMB.Schema.T.ActualOtherWorkOutsidePO.F.POLineOtherWorkID.EffectiveType.GenericAsNativeType(this_table.F.POLineOtherWorkID[this_row], typeof(Guid));
					}
					set {
						this_table.F.POLineOtherWorkID[this_row] = value;
					}
				}
				/// <summary>
				/// Receipt reference. It can be set, and reads go through the same conversion as
				/// the other Guid columns.
				/// </summary>
				public Guid ReceiptID {
					get {
						return (Guid)dsMB.Schema.T.ActualOtherWorkOutsidePO.F.ReceiptID.EffectiveType.GenericAsNativeType(this_table.F.ReceiptID[this_row], typeof(Guid));
					}
					set {
						this_table.F.ReceiptID[this_row] = value;
					}
				}
				public int Quantity {
					get {
						return (int)dsMB.Schema.T.ActualOtherWorkOutsidePO.F.Quantity.EffectiveType.GenericAsNativeType(this_table.F.Quantity[this_row], typeof(int));
					}
					set {
						this_table.F.Quantity[this_row] = value;
					}
				}
				public Guid CorrectionID {
					get {
						return (Guid)dsMB.Schema.T.ActualOtherWorkOutsidePO.F.CorrectionID.EffectiveType.GenericAsNativeType(this_table.F.CorrectionID[this_row], typeof(Guid));
					}
					set {
						this_table.F.CorrectionID[this_row] = value;
					}
				}
				/// <summary>
				/// Nullable read-only value, so null is returned as null instead of throwing.
				/// </summary>
				public int? CorrectedQuantity {
					get {
						return (int?)dsMB.Schema.T.ActualOtherWorkOutsidePO.F.CorrectedQuantity.EffectiveType.GenericAsNativeType(this_table.F.CorrectedQuantity[this_row], typeof(int?));
					}
				}
				/// <summary>
				/// Read-only nullable decimal, converted through the schema like the other columns.
				/// </summary>
				public decimal? CorrectedCost {
					get {
						return (decimal?)dsMB.Schema.T.ActualOtherWorkOutsidePO.F.CorrectedCost.EffectiveType.GenericAsNativeType(this_table.F.CorrectedCost[this_row], typeof(decimal?));
					}
				}
			}
		}

		[Invariant]
		public partial class BillableRequestorDataTable : DBIDataTable {
			/// <summary>
			/// Column-reference cache, cleared by the constructor's handler whenever the column set
			/// changes.
			/// </summary>
			private dsMB.BillableRequestorDataTable.FAccessor _F;
			/// <summary>
			/// Builds its columns from the schema, then resets the cached accessor on any column
			/// change, following the same pattern as the other tables.
			/// </summary>
			internal BillableRequestorDataTable(DBI_Table tableSchema, IServer s)
				: base(tableSchema, s) {
				Schema.InitColumns(this);
				Columns.CollectionChanged += (sender, ea) => _F = null;
			}
			/// <summary>
			/// Creates the column accessor on first use after construction or after a column
			/// change.
			/// </summary>
			internal dsMB.BillableRequestorDataTable.FAccessor F {
				get {
					if (_F == null)
						_F = new dsMB.BillableRequestorDataTable.FAccessor(this);
					return _F;
				}
			}
			/// <summary>
			/// Keeps the typed class, schema and server when the table is cloned.
			/// </summary>
			protected override DataTable CreateInstance() {
				return new dsMB.BillableRequestorDataTable(Schema, Server);
			}
			[Browsable(false)]
			public int Count {
				get {
					return Rows.Count;
				}
			}
			public dsMB.BillableRequestorRow this[int index] {
				get {
					return (dsMB.BillableRequestorRow)Rows[index];
				}
			}
			public void AddBillableRequestorRow(dsMB.BillableRequestorRow row) {
				Rows.Add(row);
			}
			/// <summary>
			/// Creates the row through DB.AddNewRowAndBases with the BillableRequestor schema. The
			/// table must belong to a DBDataSet.
			/// </summary>
			public dsMB.BillableRequestorRow AddNewBillableRequestorRow() {
				DBDataSet ds = (DBDataSet)DataSet;
				return (dsMB.BillableRequestorRow)ds.DB.AddNewRowAndBases(ds, dsMB.Schema.T.BillableRequestor);
			}
			/// <summary>
			/// Ensures every row in this table is a BillableRequestorRow, so the indexer's cast
			/// holds.
			/// </summary>
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				return new dsMB.BillableRequestorRow(builder);
			}
			protected override Type GetRowType() {
				return typeof(dsMB.BillableRequestorRow);
			}
			public void RemoveBillableRequestorRow(dsMB.BillableRequestorRow row) {
				Rows.Remove(row);
			}
			internal partial class FAccessor {
				/// <summary>
				/// Column references for this table, read only after they are assigned.
				/// </summary>
				public readonly DBIDataColumn Id;
				public readonly DBIDataColumn Hidden;
				public readonly DBIDataColumn ContactID;
				public readonly DBIDataColumn Comment;
				public readonly DBIDataColumn AccountsReceivableCostCenterID;
			}
		}
	}
}
