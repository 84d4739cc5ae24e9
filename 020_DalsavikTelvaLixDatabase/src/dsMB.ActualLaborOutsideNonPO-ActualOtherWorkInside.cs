/*
 * Typed table and row classes for several record kinds of the dsMB dataset, built on DBIDataTable
 * and DataRow. Each table caches its columns in a lazily built column accessor that is thrown away
 * whenever the column collection changes. Each row has a lazily built field accessor that reads
 * through those cached columns, converting values via the schema field's effective type, and
 * writes straight into them. Rows come either from NewRowFromBuilder, so ordinary DataTable row
 * creation yields typed rows, or from AddNew...Row, which hands creation to the dataset's DB
 * object. Relation helpers walk from a row to referenced parent rows, including self-references
 * through CorrectionID, and to AccountingTransaction child rows.
 */
using System;
using System.Data;
using System.Data.SqlTypes;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Collections.Generic;
using Dalsavik.Libraries;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.XAF.Database.Layout;
#pragma warning disable 1591
namespace Dalsavik.TelvaLix.Database {
	public partial class dsMB : XAFDataSet {
		public partial class ActualLaborOutsideNonPORow : DataRow {
			/// <summary>
			/// Per-row typed view of one ActualLaborOutsideNonPO row. It keeps the row and its
			/// owning table, and every property goes through the table's cached column for that
			/// field, so reads and writes hit the same storage that untyped DataRow code sees.
			/// </summary>
			[Invariant]
			public class FAccessor {
				/// <summary>
				/// Taken from this_row.Table at construction. The table's F cache is read on each
				/// access rather than copied here, so a cache rebuilt after a column change is
				/// picked up.
				/// </summary>
				private readonly ActualLaborOutsideNonPODataTable this_table;
				private readonly ActualLaborOutsideNonPORow this_row;
				public FAccessor(ActualLaborOutsideNonPORow this_row) {
					this_table = (ActualLaborOutsideNonPODataTable)this_row.Table;
					this.this_row = this_row;
				}
				public System.Guid Id {
					get {
						// Reads the raw column value for this row and asks the schema field's
						// effective type to turn it into a Guid; the result is then unboxed. Id
						// has no setter, so this accessor cannot change it.
						return (System.Guid)dsMB.Schema.T.ActualLaborOutsideNonPO.F.Id.EffectiveType.GenericAsNativeType(this.this_table.F.Id[this.this_row], typeof(System.Guid));
					}
				}
				public System.Guid AccountingTransactionID {
					get {
						// AccountingTransactionID is likewise read-only through this accessor.
						return (System.Guid)dsMB.Schema.T.ActualLaborOutsideNonPO.F.AccountingTransactionID.EffectiveType.GenericAsNativeType(this.this_table.F.AccountingTransactionID[this.this_row], typeof(System.Guid));
					}
				}
				public System.Guid DemandLaborOutsideID {
					get {
						return (System.Guid)dsMB.Schema.T.ActualLaborOutsideNonPO.F.DemandLaborOutsideID.EffectiveType.GenericAsNativeType(this.this_table.F.DemandLaborOutsideID[this.this_row], typeof(System.Guid));
					}
					// Setters put the value straight into the column without passing through the
					// effective type; the DataRow indexer applies only its own column-type
					// conversion.
					set {
						this.this_table.F.DemandLaborOutsideID[this.this_row] = value;
					}
				}
				public System.Guid VendorID {
					get {
						return (System.Guid)dsMB.Schema.T.ActualLaborOutsideNonPO.F.VendorID.EffectiveType.GenericAsNativeType(this.this_table.F.VendorID[this.this_row], typeof(System.Guid));
					}
					set {
						this.this_table.F.VendorID[this.this_row] = value;
					}
				}
				public System.TimeSpan? Quantity {
					get {
						// The nullable cast lets a null result from the conversion come back as
						// null, where the Guid properties unbox to a non-nullable value.
						return (System.TimeSpan?)dsMB.Schema.T.ActualLaborOutsideNonPO.F.Quantity.EffectiveType.GenericAsNativeType(this.this_table.F.Quantity[this.this_row], typeof(System.TimeSpan?));
					}
					set {
						this.this_table.F.Quantity[this.this_row] = value;
					}
				}
				public System.Guid CorrectionID {
					get {
						return (System.Guid)dsMB.Schema.T.ActualLaborOutsideNonPO.F.CorrectionID.EffectiveType.GenericAsNativeType(this.this_table.F.CorrectionID[this.this_row], typeof(System.Guid));
					}
					set {
						this.this_table.F.CorrectionID[this.this_row] = value;
					}
				}
				/// <summary>
				/// CorrectedQuantity and CorrectedCost expose only getters and cannot be assigned
				/// through this accessor.
				/// </summary>
				public System.TimeSpan? CorrectedQuantity {
					get {
						return (System.TimeSpan?)dsMB.Schema.T.ActualLaborOutsideNonPO.F.CorrectedQuantity.EffectiveType.GenericAsNativeType(this.this_table.F.CorrectedQuantity[this.this_row], typeof(System.TimeSpan?));
					}
				}
				public Decimal? CorrectedCost {
					get {
						return (Decimal?)dsMB.Schema.T.ActualLaborOutsideNonPO.F.CorrectedCost.EffectiveType.GenericAsNativeType(this.this_table.F.CorrectedCost[this.this_row], typeof(Decimal?));
					}
				}
			}
			
			/// <summary>
			/// Follows the CorrectionID relation to the row in this same table that this row's
			/// CorrectionID points at.
			/// </summary>
			public ActualLaborOutsideNonPORow CorrectionIDParentRow { get { return (ActualLaborOutsideNonPORow)Path.T.ActualLaborOutsideNonPO.F.CorrectionID.GetParentRow(this); } }
			/// <summary>
			/// The reverse direction: rows of this table whose CorrectionID points at this row.
			/// </summary>
			public ActualLaborOutsideNonPORow[] GetActualLaborOutsideNonPOCorrectionIDChildRows() { return (ActualLaborOutsideNonPORow[])Path.T.ActualLaborOutsideNonPO.F.CorrectionID.GetChildRows(this); }
			/// <summary>
			/// AccountingTransaction rows whose ActualLaborOutsideNonPOID refers to this row.
			/// </summary>
			public AccountingTransactionRow[] GetAccountingTransactionActualLaborOutsideNonPOIDChildRows() { return (AccountingTransactionRow[])Path.T.AccountingTransaction.F.ActualLaborOutsideNonPOID.GetChildRows(this); }
		}
		[Invariant]
		public partial class ActualLaborOutsidePODataTable : DBIDataTable {
			/// <summary>
			/// Built on first use and cached. The CollectionChanged handler attached in the
			/// constructor clears it, so the next access looks the columns up by name again.
			/// </summary>
			internal FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			private FAccessor _F;
			/// <summary>
			/// Holds the table's column objects, looked up by name once per cache lifetime so field
			/// access avoids string lookups. A name missing from the table leaves its field null,
			/// because the DataColumnCollection string indexer returns null for unknown names.
			/// </summary>
			internal class FAccessor {
				public readonly DBIDataColumn Id;
				public readonly DBIDataColumn AccountingTransactionID;
				public readonly DBIDataColumn POLineLaborID;
				public readonly DBIDataColumn ReceiptID;
				public readonly DBIDataColumn Quantity;
				public readonly DBIDataColumn CorrectionID;
				public readonly DBIDataColumn CorrectedQuantity;
				public readonly DBIDataColumn CorrectedCost;
				public FAccessor(ActualLaborOutsidePODataTable t) {
					Id = (DBIDataColumn)t.Columns["Id"];
					AccountingTransactionID = (DBIDataColumn)t.Columns["AccountingTransactionID"];
					POLineLaborID = (DBIDataColumn)t.Columns["POLineLaborID"];
					ReceiptID = (DBIDataColumn)t.Columns["ReceiptID"];
					Quantity = (DBIDataColumn)t.Columns["Quantity"];
					CorrectionID = (DBIDataColumn)t.Columns["CorrectionID"];
					CorrectedQuantity = (DBIDataColumn)t.Columns["CorrectedQuantity"];
					CorrectedCost = (DBIDataColumn)t.Columns["CorrectedCost"];
				}
			}
			
			/// <summary>
			/// Schema.InitColumns fills in the columns before the handler is attached. Any later
			/// add or remove of a column sets _F to null, so cached column references never outlive
			/// the collection state they were read from.
			/// </summary>
			internal ActualLaborOutsidePODataTable(DBI_Table tableSchema, IServer s) : base(tableSchema, s) {
				Schema.InitColumns(this);
				Columns.CollectionChanged += delegate(object sender, System.ComponentModel.CollectionChangeEventArgs ea){_F = null;};
			}
			/// <summary>
			/// DataTable.Clone and Copy create the new table through this method; passing the same
			/// schema and server keeps copies bound like the source.
			/// </summary>
			protected override DataTable CreateInstance() {
				return new ActualLaborOutsidePODataTable(Schema, Server);
			}
			
			/// <summary>
			/// Hidden from design-time browsing. It is the raw row count, which includes rows
			/// marked deleted but not yet accepted.
			/// </summary>
			[System.ComponentModel.Browsable(false)]
			public int Count {
				get {
					return this.Rows.Count;
				}
			}
			
			/// <summary>
			/// Casts the row at that position to the typed row; an index outside 0 to Count-1 makes
			/// Rows throw.
			/// </summary>
			public ActualLaborOutsidePORow this[int index] {
				get {
					return ((ActualLaborOutsidePORow)(this.Rows[index]));
				}
			}

			/// <summary>
			/// Adds a row already created for this table, for example by NewRow;
			/// DataRowCollection.Add rejects a row that belongs to another table or is already in
			/// one.
			/// </summary>
			public void AddActualLaborOutsidePORow(ActualLaborOutsidePORow row) {
				this.Rows.Add(row);
			}

			/// <summary>
			/// Creation goes to the DB object of the owning DBDataSet, together with this table's
			/// schema entry, and the result is cast to the typed row. The table must sit in a
			/// DBDataSet or the cast fails.
			/// </summary>
			public ActualLaborOutsidePORow AddNewActualLaborOutsidePORow() {
				return ((ActualLaborOutsidePORow)(((DBDataSet)this.DataSet).DB.AddNewRowAndBases((DBDataSet)this.DataSet, dsMB.Schema.T.ActualLaborOutsidePO)));
			}

			/// <summary>
			/// DataTable calls this whenever it builds a row, so NewRow and loading produce
			/// ActualLaborOutsidePORow instead of a plain DataRow.
			/// </summary>
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				return new ActualLaborOutsidePORow(builder);
			}
			
			/// <summary>
			/// Tells DataTable which row type to use when it allocates row arrays.
			/// </summary>
			protected override Type GetRowType() {
				return typeof(ActualLaborOutsidePORow);
			}
			
			/// <summary>
			/// DataRowCollection.Remove drops the row outright, like Delete followed by
			/// AcceptChanges, so no deleted state is left for a later update to act on.
			/// </summary>
			public void RemoveActualLaborOutsidePORow(ActualLaborOutsidePORow row) {
				this.Rows.Remove(row);
			}

		}
		[Invariant]
		public partial class ActualLaborOutsidePORow : DataRow {
			/// <summary>
			/// Typed field view for a PO-based row: POLineLaborID, ReceiptID, Quantity and
			/// CorrectionID are writable, and the rest are read-only.
			/// </summary>
			[Invariant]
			public class FAccessor {
				private readonly ActualLaborOutsidePODataTable this_table;
				private readonly ActualLaborOutsidePORow this_row;
				public FAccessor(ActualLaborOutsidePORow this_row) {
					this_table = (ActualLaborOutsidePODataTable)this_row.Table;
					this.this_row = this_row;
				}
				public System.Guid Id {
					get {
						// Same read path as the other getters: raw column value, then
						// effective-type conversion, then unboxing.
						return (System.Guid)dsMB.Schema.T.ActualLaborOutsidePO.F.Id.EffectiveType.GenericAsNativeType(this.this_table.F.Id[this.this_row], typeof(System.Guid));
					}
				}
				public System.Guid AccountingTransactionID {
					get {
						return (System.Guid)dsMB.Schema.T.ActualLaborOutsidePO.F.AccountingTransactionID.EffectiveType.GenericAsNativeType(this.this_table.F.AccountingTransactionID[this.this_row], typeof(System.Guid));
					}
				}
				public System.Guid POLineLaborID {
					get {
						return (System.Guid)dsMB.Schema.T.ActualLaborOutsidePO.F.POLineLaborID.EffectiveType.GenericAsNativeType(this.this_table.F.POLineLaborID[this.this_row], typeof(System.Guid));
					}
					set {
						this.this_table.F.POLineLaborID[this.this_row] = value;
					}
				}
				public System.Guid ReceiptID {
					get {
						return (System.Guid)dsMB.Schema.T.ActualLaborOutsidePO.F.ReceiptID.EffectiveType.GenericAsNativeType(this.this_table.F.ReceiptID[this.this_row], typeof(System.Guid));
					}
					set {
						this.this_table.F.ReceiptID[this.this_row] = value;
					}
				}
				public System.TimeSpan? Quantity {
					get {
						return (System.TimeSpan?)dsMB.Schema.T.ActualLaborOutsidePO.F.Quantity.EffectiveType.GenericAsNativeType(this.this_table.F.Quantity[this.this_row], typeof(System.TimeSpan?));
					}
					set {
						this.this_table.F.Quantity[this.this_row] = value;
					}
				}
				public System.Guid CorrectionID {
					get {
						return (System.Guid)dsMB.Schema.T.ActualLaborOutsidePO.F.CorrectionID.EffectiveType.GenericAsNativeType(this.this_table.F.CorrectionID[this.this_row], typeof(System.Guid));
					}
					set {
						this.this_table.F.CorrectionID[this.this_row] = value;
					}
				}
				public System.TimeSpan? CorrectedQuantity {
					get {
						return (System.TimeSpan?)dsMB.Schema.T.ActualLaborOutsidePO.F.CorrectedQuantity.EffectiveType.GenericAsNativeType(this.this_table.F.CorrectedQuantity[this.this_row], typeof(System.TimeSpan?));
					}
				}
				public Decimal? CorrectedCost {
					get {
						return (Decimal?)dsMB.Schema.T.ActualLaborOutsidePO.F.CorrectedCost.EffectiveType.GenericAsNativeType(this.this_table.F.CorrectedCost[this.this_row], typeof(Decimal?));
					}
				}
			}
			
			/// <summary>
			/// Created on first access and kept for the row's lifetime. It needs no reset, since it
			/// stores only the row and table and fetches columns through the table's cache each
			/// time.
			/// </summary>
			public FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			private FAccessor _F;
			
			/// <summary>
			/// Internal, so typed rows are made only through the table's NewRowFromBuilder, which
			/// supplies the builder.
			/// </summary>
			internal ActualLaborOutsidePORow(DataRowBuilder rb) : base(rb) {
			}
			public AccountingTransactionRow AccountingTransactionIDParentRow { get { return (AccountingTransactionRow)Path.T.ActualLaborOutsidePO.F.AccountingTransactionID.GetParentRow(this); } }
			/// <summary>
			/// Follows POLineLaborID to the referenced POLineLabor row.
			/// </summary>
			public POLineLaborRow POLineLaborIDParentRow { get { return (POLineLaborRow)Path.T.ActualLaborOutsidePO.F.POLineLaborID.GetParentRow(this); } }
			/// <summary>
			/// Follows ReceiptID to the referenced Receipt row.
			/// </summary>
			public ReceiptRow ReceiptIDParentRow { get { return (ReceiptRow)Path.T.ActualLaborOutsidePO.F.ReceiptID.GetParentRow(this); } }
			/// <summary>
			/// Self-reference: the row in this table that this row's CorrectionID points at.
			/// </summary>
			public ActualLaborOutsidePORow CorrectionIDParentRow { get { return (ActualLaborOutsidePORow)Path.T.ActualLaborOutsidePO.F.CorrectionID.GetParentRow(this); } }
			/// <summary>
			/// Rows of this table whose CorrectionID points back at this row.
			/// </summary>
			public ActualLaborOutsidePORow[] GetActualLaborOutsidePOCorrectionIDChildRows() { return (ActualLaborOutsidePORow[])Path.T.ActualLaborOutsidePO.F.CorrectionID.GetChildRows(this); }
			/// <summary>
			/// AccountingTransaction rows whose ActualLaborOutsidePOID refers to this row.
			/// </summary>
			public AccountingTransactionRow[] GetAccountingTransactionActualLaborOutsidePOIDChildRows() { return (AccountingTransactionRow[])Path.T.AccountingTransaction.F.ActualLaborOutsidePOID.GetChildRows(this); }
		}
		[Invariant]
		public partial class ActualMiscellaneousWorkOrderCostDataTable : DBIDataTable {
			/// <summary>
			/// Column cache for miscellaneous cost rows, which carry only a cost correction and no
			/// quantity columns.
			/// </summary>
			internal class FAccessor {
				public readonly DBIDataColumn Id;
				public readonly DBIDataColumn AccountingTransactionID;
				public readonly DBIDataColumn DemandMiscellaneousWorkOrderCostID;
				public readonly DBIDataColumn CorrectionID;
				public readonly DBIDataColumn CorrectedCost;
				public FAccessor(ActualMiscellaneousWorkOrderCostDataTable t) {
					Id = (DBIDataColumn)t.Columns["Id"];
					AccountingTransactionID = (DBIDataColumn)t.Columns["AccountingTransactionID"];
					DemandMiscellaneousWorkOrderCostID = (DBIDataColumn)t.Columns["DemandMiscellaneousWorkOrderCostID"];
					CorrectionID = (DBIDataColumn)t.Columns["CorrectionID"];
					CorrectedCost = (DBIDataColumn)t.Columns["CorrectedCost"];
				}
			}
			
			/// <summary>
			/// Same lazy build and reset-on-column-change scheme as the other tables.
			/// </summary>
			internal FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			private FAccessor _F;
			/// <summary>
			/// Columns are set up from the schema before the reset handler is attached, as in the
			/// other tables.
			/// </summary>
			internal ActualMiscellaneousWorkOrderCostDataTable(DBI_Table tableSchema, IServer s) : base(tableSchema, s) {
				Schema.InitColumns(this);
				Columns.CollectionChanged += delegate(object sender, System.ComponentModel.CollectionChangeEventArgs ea){_F = null;};
			}
			protected override DataTable CreateInstance() {
				return new ActualMiscellaneousWorkOrderCostDataTable(Schema, Server);
			}
			
			[System.ComponentModel.Browsable(false)]
			public int Count {
				get {
					return this.Rows.Count;
				}
			}
			
			public ActualMiscellaneousWorkOrderCostRow this[int index] {
				get {
					return ((ActualMiscellaneousWorkOrderCostRow)(this.Rows[index]));
				}
			}

			public void AddActualMiscellaneousWorkOrderCostRow(ActualMiscellaneousWorkOrderCostRow row) {
				this.Rows.Add(row);
			}

			/// <summary>
			/// Goes through the dataset's DB object with this table's schema entry; the table must
			/// belong to a DBDataSet.
			/// </summary>
			public ActualMiscellaneousWorkOrderCostRow AddNewActualMiscellaneousWorkOrderCostRow() {
				return ((ActualMiscellaneousWorkOrderCostRow)(((DBDataSet)this.DataSet).DB.AddNewRowAndBases((DBDataSet)this.DataSet, dsMB.Schema.T.ActualMiscellaneousWorkOrderCost)));
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				return new ActualMiscellaneousWorkOrderCostRow(builder);
			}
			
			protected override Type GetRowType() {
				return typeof(ActualMiscellaneousWorkOrderCostRow);
			}
			
			/// <summary>
			/// Removes the row outright, with no deleted state left behind.
			/// </summary>
			public void RemoveActualMiscellaneousWorkOrderCostRow(ActualMiscellaneousWorkOrderCostRow row) {
				this.Rows.Remove(row);
			}

		}
		[Invariant]
		public partial class ActualMiscellaneousWorkOrderCostRow : DataRow {
			/// <summary>
			/// Field view for one miscellaneous cost row; DemandMiscellaneousWorkOrderCostID and
			/// CorrectionID can be set, the others only read.
			/// </summary>
			[Invariant]
			public class FAccessor {
				private readonly ActualMiscellaneousWorkOrderCostDataTable this_table;
				private readonly ActualMiscellaneousWorkOrderCostRow this_row;
				public FAccessor(ActualMiscellaneousWorkOrderCostRow this_row) {
					this_table = (ActualMiscellaneousWorkOrderCostDataTable)this_row.Table;
					this.this_row = this_row;
				}
				public System.Guid Id {
					get {
						return (System.Guid)dsMB.Schema.T.ActualMiscellaneousWorkOrderCost.F.Id.EffectiveType.GenericAsNativeType(this.this_table.F.Id[this.this_row], typeof(System.Guid));
					}
				}
				public System.Guid AccountingTransactionID {
					get {
						return (System.Guid)dsMB.Schema.T.ActualMiscellaneousWorkOrderCost.F.AccountingTransactionID.EffectiveType.GenericAsNativeType(this.this_table.F.AccountingTransactionID[this.this_row], typeof(System.Guid));
					}
				}
				public System.Guid DemandMiscellaneousWorkOrderCostID {
					get {
						return (System.Guid)dsMB.Schema.T.ActualMiscellaneousWorkOrderCost.F.DemandMiscellaneousWorkOrderCostID.EffectiveType.GenericAsNativeType(this.this_table.F.DemandMiscellaneousWorkOrderCostID[this.this_row], typeof(System.Guid));
					}
					set {
						this.this_table.F.DemandMiscellaneousWorkOrderCostID[this.this_row] = value;
					}
				}
				public System.Guid CorrectionID {
					get {
						return (System.Guid)dsMB.Schema.T.ActualMiscellaneousWorkOrderCost.F.CorrectionID.EffectiveType.GenericAsNativeType(this.this_table.F.CorrectionID[this.this_row], typeof(System.Guid));
					}
					set {
						this.this_table.F.CorrectionID[this.this_row] = value;
					}
				}
				/// <summary>
				/// Read-only; a null result from the conversion comes back as null through the
				/// nullable cast.
				/// </summary>
				public Decimal? CorrectedCost {
					get {
						return (Decimal?)dsMB.Schema.T.ActualMiscellaneousWorkOrderCost.F.CorrectedCost.EffectiveType.GenericAsNativeType(this.this_table.F.CorrectedCost[this.this_row], typeof(Decimal?));
					}
				}
			}
			
			public FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			private FAccessor _F;
			
			internal ActualMiscellaneousWorkOrderCostRow(DataRowBuilder rb) : base(rb) {
			}
			public AccountingTransactionRow AccountingTransactionIDParentRow { get { return (AccountingTransactionRow)Path.T.ActualMiscellaneousWorkOrderCost.F.AccountingTransactionID.GetParentRow(this); } }
			/// <summary>
			/// Follows DemandMiscellaneousWorkOrderCostID to the referenced row.
			/// </summary>
			public DemandMiscellaneousWorkOrderCostRow DemandMiscellaneousWorkOrderCostIDParentRow { get { return (DemandMiscellaneousWorkOrderCostRow)Path.T.ActualMiscellaneousWorkOrderCost.F.DemandMiscellaneousWorkOrderCostID.GetParentRow(this); } }
			/// <summary>
			/// Self-reference through CorrectionID within this table.
			/// </summary>
			public ActualMiscellaneousWorkOrderCostRow CorrectionIDParentRow { get { return (ActualMiscellaneousWorkOrderCostRow)Path.T.ActualMiscellaneousWorkOrderCost.F.CorrectionID.GetParentRow(this); } }
			/// <summary>
			/// Rows of this table whose CorrectionID refers to this row.
			/// </summary>
			public ActualMiscellaneousWorkOrderCostRow[] GetActualMiscellaneousWorkOrderCostCorrectionIDChildRows() { return (ActualMiscellaneousWorkOrderCostRow[])Path.T.ActualMiscellaneousWorkOrderCost.F.CorrectionID.GetChildRows(this); }
			/// <summary>
			/// AccountingTransaction rows whose ActualMiscellaneousWorkOrderCostID refers to this
			/// row.
			/// </summary>
			public AccountingTransactionRow[] GetAccountingTransactionActualMiscellaneousWorkOrderCostIDChildRows() { return (AccountingTransactionRow[])Path.T.AccountingTransaction.F.ActualMiscellaneousWorkOrderCostID.GetChildRows(this); }
		}
		[Invariant]
		public partial class ActualOtherWorkInsideDataTable : DBIDataTable {
			/// <summary>
			/// Column cache for inside-work rows: like the labor tables it carries Quantity and
			/// CorrectedQuantity as well as CorrectedCost.
			/// </summary>
			internal class FAccessor {
				public readonly DBIDataColumn Id;
				public readonly DBIDataColumn AccountingTransactionID;
				public readonly DBIDataColumn DemandOtherWorkInsideID;
				public readonly DBIDataColumn Quantity;
				public readonly DBIDataColumn CorrectionID;
				public readonly DBIDataColumn CorrectedQuantity;
				public readonly DBIDataColumn CorrectedCost;
				public FAccessor(ActualOtherWorkInsideDataTable t) {
					Id = (DBIDataColumn)t.Columns["Id"];
					AccountingTransactionID = (DBIDataColumn)t.Columns["AccountingTransactionID"];
					DemandOtherWorkInsideID = (DBIDataColumn)t.Columns["DemandOtherWorkInsideID"];
					Quantity = (DBIDataColumn)t.Columns["Quantity"];
					CorrectionID = (DBIDataColumn)t.Columns["CorrectionID"];
					CorrectedQuantity = (DBIDataColumn)t.Columns["CorrectedQuantity"];
					CorrectedCost = (DBIDataColumn)t.Columns["CorrectedCost"];
				}
			}
			
			internal FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			private FAccessor _F;
			/// <summary>
			/// Columns come from the schema first; the handler then clears the cache on any later
			/// column change.
			/// </summary>
			internal ActualOtherWorkInsideDataTable(DBI_Table tableSchema, IServer s) : base(tableSchema, s) {
				Schema.InitColumns(this);
				Columns.CollectionChanged += delegate(object sender, System.ComponentModel.CollectionChangeEventArgs ea){_F = null;};
			}
			protected override DataTable CreateInstance() {
				return new ActualOtherWorkInsideDataTable(Schema, Server);
			}
			
			[System.ComponentModel.Browsable(false)]
			public int Count {
				get {
					return this.Rows.Count;
				}
			}
			
			public ActualOtherWorkInsideRow this[int index] {
				get {
					return ((ActualOtherWorkInsideRow)(this.Rows[index]));
				}
			}

			public void AddActualOtherWorkInsideRow(ActualOtherWorkInsideRow row) {
				this.Rows.Add(row);
			}

			/// <summary>
			/// Same creation path as the other tables: dataset DB object plus this table's schema
			/// entry, result cast to the typed row.
			/// </summary>
			public ActualOtherWorkInsideRow AddNewActualOtherWorkInsideRow() {
				return ((ActualOtherWorkInsideRow)(((DBDataSet)this.DataSet).DB.AddNewRowAndBases((DBDataSet)this.DataSet, dsMB.Schema.T.ActualOtherWorkInside)));
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				return new ActualOtherWorkInsideRow(builder);
			}
			
			protected override Type GetRowType() {
				return typeof(ActualOtherWorkInsideRow);
			}
			
			public void RemoveActualOtherWorkInsideRow(ActualOtherWorkInsideRow row) {
				this.Rows.Remove(row);
			}

		}
		[Invariant]
		public partial class ActualOtherWorkInsideRow : DataRow {
			/// <summary>
			/// Created the first time it is read and reused for all later field access on this row.
			/// </summary>
			public FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			private FAccessor _F;
			
			/// <summary>
			/// Only the table's NewRowFromBuilder creates these rows.
			/// </summary>
			internal ActualOtherWorkInsideRow(DataRowBuilder rb) : base(rb) {
			}
			/// <summary>
			/// Follows AccountingTransactionID to the referenced AccountingTransaction row.
			/// </summary>
			public AccountingTransactionRow AccountingTransactionIDParentRow { get { return (AccountingTransactionRow)Path.T.ActualOtherWorkInside.F.AccountingTransactionID.GetParentRow(this); } }
		}
	}
}
#pragma warning restore 1591
