/*
 * Gives typed access to rows of the receipt activity, receiving report and trade tables in the
 * dsMB data set. Each table builds an accessor on demand that caches its DBIDataColumn objects,
 * looked up by name, and drops that cache whenever its column collection changes. Each row
 * likewise builds an accessor on first use. That accessor's getters read a cell through the
 * table's cached column and convert it to the declared CLR type with the schema column's
 * EffectiveType; its setters write the value straight back to that column. Parent and child
 * navigation goes through the relation paths under Path.T, and new rows come from the data set's
 * DB through AddNewRowAndBases.
 */
using System;
using System.ComponentModel;
using System.Data.Common;

using Dalsavik.Libraries;
using Dalsavik.Libraries.DataFlow;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.XAF.Database.Layout;
using Dalsavik.Libraries.XAF.Database.Service;
using System.Collections.Generic;
using Dalsavik.Libraries.Translation;
using System.Data;
using System.Resources;

namespace Dalsavik.TelvaLix.Database {
	public partial class dsMB : XAFDataSet {
		public partial class ReceiptActivityRow : DataRow {
			/// <summary>
			/// Follows ParentID to another row of this same ReceiptActivity table, so receipt
			/// activities can form a parent-child hierarchy inside one table.
			/// </summary>
			public ReceiptActivityRow ParentIDParentRow {
				get {
					return (ReceiptActivityRow)(Path.T.ReceiptActivity.F.ParentID.GetParentRow(this));
				}
			}
			/// <summary>
			/// Reverse of ParentIDParentRow: the rows whose ParentID refers to this row. The array
			/// cast only succeeds if the path returns an array whose element type is
			/// ReceiptActivityRow or a type derived from it.
			/// </summary>
			public ReceiptActivityRow[] GetReceiptActivityParentIDChildRows() {
				return (ReceiptActivityRow[])(Path.T.ReceiptActivity.F.ParentID.GetChildRows(this));
			}
			/// <summary>
			/// Per-row typed view. Each getter reads the raw cell through the table's column
			/// accessor and converts it with the matching schema column's EffectiveType, so callers
			/// get Guid, sbyte and similar values rather than object.
			/// </summary>
			[Invariant]
			public class FAccessor {
				private readonly ReceiptActivityDataTable this_table;
				private readonly ReceiptActivityRow this_row;
				public FAccessor(ReceiptActivityRow this_row) {
					// The row's table is cast once here; building this accessor for a row whose
					// Table is not a ReceiptActivityDataTable throws InvalidCastException.
					this_table = (ReceiptActivityDataTable)this_row.Table;
					this.this_row = this_row;
				}
				/// <summary>
				/// Only a getter is offered, so the key cannot be changed through this accessor.
				/// </summary>
				public System.Guid Id {
					get {
						return (System.Guid)Schema.T.ReceiptActivity.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid));
					}
				}
				public sbyte TableEnum {
					get {
						return (sbyte)Schema.T.ReceiptActivity.F.TableEnum.EffectiveType.GenericAsNativeType(this_table.F.TableEnum[this_row], typeof(sbyte));
					}
					// Setters assign the value to the column as given; only the getters pass
					// through GenericAsNativeType.
					set {
						this_table.F.TableEnum[this_row] = value;
					}
				}
				public System.Guid AccountingTransactionID {
					get {
						// The converted value is unboxed to a non-nullable Guid, so if the
						// conversion returns null the cast throws NullReferenceException. The
						// nullable properties below do not have this edge.
						return (System.Guid)Schema.T.ReceiptActivity.F.AccountingTransactionID.EffectiveType.GenericAsNativeType(this_table.F.AccountingTransactionID[this_row], typeof(System.Guid));
					}
					set {
						this_table.F.AccountingTransactionID[this_row] = value;
					}
				}
				public System.Guid POLineID {
					get {
						return (System.Guid)Schema.T.ReceiptActivity.F.POLineID.EffectiveType.GenericAsNativeType(this_table.F.POLineID[this_row], typeof(System.Guid));
					}
					set {
						this_table.F.POLineID[this_row] = value;
					}
				}
				public System.Guid ReceiptID {
					get {
						return (System.Guid)Schema.T.ReceiptActivity.F.ReceiptID.EffectiveType.GenericAsNativeType(this_table.F.ReceiptID[this_row], typeof(System.Guid));
					}
					set {
						this_table.F.ReceiptID[this_row] = value;
					}
				}
				/// <summary>
				/// Declared Nullable&lt;Guid&gt;, and the converter is asked for that nullable
				/// target type, so a null conversion result comes back as null instead of failing
				/// the cast.
				/// </summary>
				public System.Nullable<System.Guid> WorkOrderExpenseModelEntryID {
					get {
						return (System.Nullable<System.Guid>)Schema.T.ReceiptActivity.F.WorkOrderExpenseModelEntryID.EffectiveType.GenericAsNativeType(this_table.F.WorkOrderExpenseModelEntryID[this_row], typeof(System.Nullable<System.Guid>));
					}
					set {
						this_table.F.WorkOrderExpenseModelEntryID[this_row] = value;
					}
				}
				/// <summary>
				/// This is the column that ParentIDParentRow and
				/// GetReceiptActivityParentIDChildRows navigate.
				/// </summary>
				public System.Nullable<System.Guid> ParentID {
					get {
						return (System.Nullable<System.Guid>)Schema.T.ReceiptActivity.F.ParentID.EffectiveType.GenericAsNativeType(this_table.F.ParentID[this_row], typeof(System.Nullable<System.Guid>));
					}
					set {
						this_table.F.ParentID[this_row] = value;
					}
				}
			}
		}

		/// <summary>
		/// Typed receiving report table. Its columns are created from the schema in the
		/// constructor, and F caches the column objects looked up by name.
		/// </summary>
		[Invariant]
		public class ReceivingReportDataTable : DBIDataTable {
			/// <summary>
			/// Null means the column cache must be rebuilt on the next access to F.
			/// </summary>
			private FAccessor _F = null;
			internal ReceivingReportDataTable(DBI_Table tableSchema, IServer s) : base(tableSchema, s) {
				// Must run before F is first used, because FAccessor looks each column up by name
				// in Columns.
				Schema.InitColumns(this);
				// Any add or remove of a column clears the cache, so F is rebuilt against the
				// current columns. Without this, F could keep DBIDataColumn objects that are no
				// longer in the table.
				this.Columns.CollectionChanged += delegate (object sender, System.ComponentModel.CollectionChangeEventArgs ea) {
					_F = null;
				};
			}
			/// <summary>
			/// Built on first access after construction or after a column change, then reused until
			/// the next change.
			/// </summary>
			internal FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			/// <summary>
			/// DataTable calls CreateInstance when it needs an empty table of the same type, as in
			/// Clone. Passing the same Schema and Server keeps the new table tied to the same table
			/// description and server.
			/// </summary>
			protected override System.Data.DataTable CreateInstance() {
				return new ReceivingReportDataTable(Schema, Server);
			}
			// Strongly typed accessors
			[Browsable(false)]
			public int Count {
				get {
					return Rows.Count;
				}
			}
			/// <summary>
			/// Uses the DataRowCollection indexer, which throws IndexOutOfRangeException for an
			/// index outside 0 to Count-1.
			/// </summary>
			public ReceivingReportRow this[int index] {
				get {
					return (ReceivingReportRow)Rows[index];
				}
			}

			/// <summary>
			/// Adds a row that was already created. Rows.Add throws ArgumentException if the row
			/// already belongs to this or another table.
			/// </summary>
			public void AddReceivingReportRow(ReceivingReportRow row) {
				Rows.Add(row);
			}

			/// <summary>
			/// Creates the row through the data set's DB instead of NewRow and passes the
			/// ReceivingReport schema table. The table must belong to a DBDataSet: with no DataSet
			/// the cast yields null and the .DB access throws NullReferenceException. The result is
			/// cast to ReceivingReportRow.
			/// </summary>
			public ReceivingReportRow AddNewReceivingReportRow() {
				return (ReceivingReportRow)((DBDataSet)this.DataSet).DB.AddNewRowAndBases((DBDataSet)this.DataSet, dsMB.Schema.T.ReceivingReport);
			}
			/// <summary>
			/// DataTable calls this for every row it creates, so every row of this table is a
			/// ReceivingReportRow; the row casts in this file rely on that.
			/// </summary>
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				return new ReceivingReportRow(builder);
			}
			/// <summary>
			/// Reported to DataTable as the element type it uses when it allocates row arrays for
			/// this table.
			/// </summary>
			protected override System.Type GetRowType() {
				return typeof(ReceivingReportRow);
			}
			/// <summary>
			/// Rows.Remove takes the row out of the table at once instead of marking it Deleted, so
			/// no pending deletion is left for it.
			/// </summary>
			public void RemoveReceivingReportRow(ReceivingReportRow row) {
				Rows.Remove(row);
			}
			/// <summary>
			/// Holds each column, looked up once by name. A name absent from Columns makes the
			/// indexer return null, so that field stays null and only fails later, when a row
			/// accessor indexes through it.
			/// </summary>
			internal class FAccessor {
				public readonly DBIDataColumn Id;
				public readonly DBIDataColumn AccountingTransactionID;
				public readonly DBIDataColumn Correction;
				public readonly DBIDataColumn ReceiptID;
				public readonly DBIDataColumn POLineID;
				public readonly DBIDataColumn VendorID;
				public readonly DBIDataColumn ItemLocationID;
				public readonly DBIDataColumn LaborOutsideID;
				public readonly DBIDataColumn OtherWorkOutsideID;
				public readonly DBIDataColumn MiscellaneousID;
				public readonly DBIDataColumn WorkOrderID;
				public readonly DBIDataColumn Code;
				public readonly DBIDataColumn TradeID;
				public readonly DBIDataColumn QuantityCount;
				public readonly DBIDataColumn QuantityDuration;
				public readonly DBIDataColumn OriginalOrderedQuantity;
				public readonly DBIDataColumn OriginalOrderedLabor;
				public readonly DBIDataColumn UnitCost;

				/// <summary>
				/// Each string must match the column name that Schema.InitColumns created; a rename
				/// there needs the matching string here changed too.
				/// </summary>
				public FAccessor(ReceivingReportDataTable t) {
					Id = (DBIDataColumn)t.Columns["Id"];
					AccountingTransactionID = (DBIDataColumn)t.Columns["AccountingTransactionID"];
					Correction = (DBIDataColumn)t.Columns["Correction"];
					ReceiptID = (DBIDataColumn)t.Columns["ReceiptID"];
					POLineID = (DBIDataColumn)t.Columns["POLineID"];
					VendorID = (DBIDataColumn)t.Columns["VendorID"];
					ItemLocationID = (DBIDataColumn)t.Columns["ItemLocationID"];
					LaborOutsideID = (DBIDataColumn)t.Columns["LaborOutsideID"];
					OtherWorkOutsideID = (DBIDataColumn)t.Columns["OtherWorkOutsideID"];
					MiscellaneousID = (DBIDataColumn)t.Columns["MiscellaneousID"];
					WorkOrderID = (DBIDataColumn)t.Columns["WorkOrderID"];
					Code = (DBIDataColumn)t.Columns["Code"];
					TradeID = (DBIDataColumn)t.Columns["TradeID"];
					QuantityCount = (DBIDataColumn)t.Columns["QuantityCount"];
					QuantityDuration = (DBIDataColumn)t.Columns["QuantityDuration"];
					OriginalOrderedQuantity = (DBIDataColumn)t.Columns["OriginalOrderedQuantity"];
					OriginalOrderedLabor = (DBIDataColumn)t.Columns["OriginalOrderedLabor"];
					UnitCost = (DBIDataColumn)t.Columns["UnitCost"];
				}
			}
		}
		/// <summary>
		/// Typed receiving report row. Each ID column other than Id has a parent-row property here,
		/// and the typed cell values are reached through F.
		/// </summary>
		[Invariant]
		public class ReceivingReportRow : DataRow {
			/// <summary>
			/// Cached row accessor. Unlike the table's cache, it is never cleared, and it keeps the
			/// table reference taken when it was first built.
			/// </summary>
			private FAccessor _F = null;
			public FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			/// <summary>
			/// Only code in this assembly can construct one; NewRowFromBuilder on the table is the
			/// path shown here.
			/// </summary>
			internal ReceivingReportRow(DataRowBuilder rb) : base(rb) {
			}
			/// <summary>
			/// Each ParentRow property follows one foreign key column through its Path relation and
			/// casts the result to that parent's row type.
			/// </summary>
			public AccountingTransactionRow AccountingTransactionIDParentRow {
				get {
					return (AccountingTransactionRow)(Path.T.ReceivingReport.F.AccountingTransactionID.GetParentRow(this));
				}
			}
			/// <summary>
			/// ReceiptID, POLineID and the other nullable keys may be empty, so these parents are
			/// optional. AccountingTransactionID and VendorID are read as non-nullable Guids.
			/// </summary>
			public ReceiptRow ReceiptIDParentRow {
				get {
					return (ReceiptRow)(Path.T.ReceivingReport.F.ReceiptID.GetParentRow(this));
				}
			}
			public POLineRow POLineIDParentRow {
				get {
					return (POLineRow)(Path.T.ReceivingReport.F.POLineID.GetParentRow(this));
				}
			}
			public VendorRow VendorIDParentRow {
				get {
					return (VendorRow)(Path.T.ReceivingReport.F.VendorID.GetParentRow(this));
				}
			}
			public ItemLocationRow ItemLocationIDParentRow {
				get {
					return (ItemLocationRow)(Path.T.ReceivingReport.F.ItemLocationID.GetParentRow(this));
				}
			}
			public LaborOutsideRow LaborOutsideIDParentRow {
				get {
					return (LaborOutsideRow)(Path.T.ReceivingReport.F.LaborOutsideID.GetParentRow(this));
				}
			}
			public OtherWorkOutsideRow OtherWorkOutsideIDParentRow {
				get {
					return (OtherWorkOutsideRow)(Path.T.ReceivingReport.F.OtherWorkOutsideID.GetParentRow(this));
				}
			}
			public MiscellaneousRow MiscellaneousIDParentRow {
				get {
					return (MiscellaneousRow)(Path.T.ReceivingReport.F.MiscellaneousID.GetParentRow(this));
				}
			}
			public WorkOrderRow WorkOrderIDParentRow {
				get {
					return (WorkOrderRow)(Path.T.ReceivingReport.F.WorkOrderID.GetParentRow(this));
				}
			}
			public TradeRow TradeIDParentRow {
				get {
					return (TradeRow)(Path.T.ReceivingReport.F.TradeID.GetParentRow(this));
				}
			}
			/// <summary>
			/// Same read-through-and-convert pattern as the receipt activity accessor, over the
			/// eighteen ReceivingReport columns.
			/// </summary>
			[Invariant]
			public class FAccessor {
				private readonly ReceivingReportDataTable this_table;
				private readonly ReceivingReportRow this_row;
				public FAccessor(ReceivingReportRow this_row) {
					// Throws InvalidCastException if the row's Table is not a
					// ReceivingReportDataTable.
					this_table = (ReceivingReportDataTable)this_row.Table;
					this.this_row = this_row;
				}
				public System.Guid Id {
					get {
						return (System.Guid)Schema.T.ReceivingReport.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid));
					}
				}
				public System.Guid AccountingTransactionID {
					get {
						return (System.Guid)Schema.T.ReceivingReport.F.AccountingTransactionID.EffectiveType.GenericAsNativeType(this_table.F.AccountingTransactionID[this_row], typeof(System.Guid));
					}
					set {
						this_table.F.AccountingTransactionID[this_row] = value;
					}
				}
				/// <summary>
				/// Read back as a non-nullable bool, so a null conversion result makes the unboxing
				/// cast throw.
				/// </summary>
				public bool Correction {
					get {
						return (bool)Schema.T.ReceivingReport.F.Correction.EffectiveType.GenericAsNativeType(this_table.F.Correction[this_row], typeof(bool));
					}
					set {
						this_table.F.Correction[this_row] = value;
					}
				}
				public System.Nullable<System.Guid> ReceiptID {
					get {
						return (System.Nullable<System.Guid>)Schema.T.ReceivingReport.F.ReceiptID.EffectiveType.GenericAsNativeType(this_table.F.ReceiptID[this_row], typeof(System.Nullable<System.Guid>));
					}
					set {
						this_table.F.ReceiptID[this_row] = value;
					}
				}
				public System.Nullable<System.Guid> POLineID {
					get {
						return (System.Nullable<System.Guid>)Schema.T.ReceivingReport.F.POLineID.EffectiveType.GenericAsNativeType(this_table.F.POLineID[this_row], typeof(System.Nullable<System.Guid>));
					}
					set {
						this_table.F.POLineID[this_row] = value;
					}
				}
				public System.Guid VendorID {
					get {
						return (System.Guid)Schema.T.ReceivingReport.F.VendorID.EffectiveType.GenericAsNativeType(this_table.F.VendorID[this_row], typeof(System.Guid));
					}
					set {
						this_table.F.VendorID[this_row] = value;
					}
				}
				public System.Nullable<System.Guid> ItemLocationID {
					get {
						return (System.Nullable<System.Guid>)Schema.T.ReceivingReport.F.ItemLocationID.EffectiveType.GenericAsNativeType(this_table.F.ItemLocationID[this_row], typeof(System.Nullable<System.Guid>));
					}
					set {
						this_table.F.ItemLocationID[this_row] = value;
					}
				}
				public System.Nullable<System.Guid> LaborOutsideID {
					get {
						return (System.Nullable<System.Guid>)Schema.T.ReceivingReport.F.LaborOutsideID.EffectiveType.GenericAsNativeType(this_table.F.LaborOutsideID[this_row], typeof(System.Nullable<System.Guid>));
					}
					set {
						this_table.F.LaborOutsideID[this_row] = value;
					}
				}
				public System.Nullable<System.Guid> OtherWorkOutsideID {
					get {
						return (System.Nullable<System.Guid>)Schema.T.ReceivingReport.F.OtherWorkOutsideID.EffectiveType.GenericAsNativeType(this_table.F.OtherWorkOutsideID[this_row], typeof(System.Nullable<System.Guid>));
					}
					set {
						this_table.F.OtherWorkOutsideID[this_row] = value;
					}
				}
				public System.Nullable<System.Guid> MiscellaneousID {
					get {
						return (System.Nullable<System.Guid>)Schema.T.ReceivingReport.F.MiscellaneousID.EffectiveType.GenericAsNativeType(this_table.F.MiscellaneousID[this_row], typeof(System.Nullable<System.Guid>));
					}
					set {
						this_table.F.MiscellaneousID[this_row] = value;
					}
				}
				public System.Nullable<System.Guid> WorkOrderID {
					get {
						return (System.Nullable<System.Guid>)Schema.T.ReceivingReport.F.WorkOrderID.EffectiveType.GenericAsNativeType(this_table.F.WorkOrderID[this_row], typeof(System.Nullable<System.Guid>));
					}
					set {
						this_table.F.WorkOrderID[this_row] = value;
					}
				}
				/// <summary>
				/// A string can be null, so no nullable wrapper is needed here.
				/// </summary>
				public string Code {
					get {
						return (string)Schema.T.ReceivingReport.F.Code.EffectiveType.GenericAsNativeType(this_table.F.Code[this_row], typeof(string));
					}
					set {
						this_table.F.Code[this_row] = value;
					}
				}
				public System.Nullable<System.Guid> TradeID {
					get {
						return (System.Nullable<System.Guid>)Schema.T.ReceivingReport.F.TradeID.EffectiveType.GenericAsNativeType(this_table.F.TradeID[this_row], typeof(System.Nullable<System.Guid>));
					}
					set {
						this_table.F.TradeID[this_row] = value;
					}
				}
				/// <summary>
				/// Quantity is split over two nullable columns: a count as int here and a duration
				/// as TimeSpan in QuantityDuration. OriginalOrderedQuantity and
				/// OriginalOrderedLabor repeat the same split.
				/// </summary>
				public System.Nullable<int> QuantityCount {
					get {
						return (System.Nullable<int>)Schema.T.ReceivingReport.F.QuantityCount.EffectiveType.GenericAsNativeType(this_table.F.QuantityCount[this_row], typeof(System.Nullable<int>));
					}
					set {
						this_table.F.QuantityCount[this_row] = value;
					}
				}
				public System.Nullable<TimeSpan> QuantityDuration {
					get {
						return (System.Nullable<TimeSpan>)Schema.T.ReceivingReport.F.QuantityDuration.EffectiveType.GenericAsNativeType(this_table.F.QuantityDuration[this_row], typeof(System.Nullable<TimeSpan>));
					}
					set {
						this_table.F.QuantityDuration[this_row] = value;
					}
				}
				public System.Nullable<int> OriginalOrderedQuantity {
					get {
						return (System.Nullable<int>)Schema.T.ReceivingReport.F.OriginalOrderedQuantity.EffectiveType.GenericAsNativeType(this_table.F.OriginalOrderedQuantity[this_row], typeof(System.Nullable<int>));
					}
					set {
						this_table.F.OriginalOrderedQuantity[this_row] = value;
					}
				}
				public System.Nullable<TimeSpan> OriginalOrderedLabor {
					get {
						return (System.Nullable<TimeSpan>)Schema.T.ReceivingReport.F.OriginalOrderedLabor.EffectiveType.GenericAsNativeType(this_table.F.OriginalOrderedLabor[this_row], typeof(System.Nullable<TimeSpan>));
					}
					set {
						this_table.F.OriginalOrderedLabor[this_row] = value;
					}
				}
				/// <summary>
				/// Stored as decimal, and null when no cost is set.
				/// </summary>
				public System.Nullable<decimal> UnitCost {
					get {
						return (System.Nullable<decimal>)Schema.T.ReceivingReport.F.UnitCost.EffectiveType.GenericAsNativeType(this_table.F.UnitCost[this_row], typeof(System.Nullable<decimal>));
					}
					set {
						this_table.F.UnitCost[this_row] = value;
					}
				}
			}
		}

		/// <summary>
		/// Typed Trade table with the same lazy column cache and clear-on-change rule as
		/// ReceivingReportDataTable.
		/// </summary>
		[Invariant]
		public class TradeDataTable : DBIDataTable {
			private FAccessor _F = null;
			internal TradeDataTable(DBI_Table tableSchema, IServer s) : base(tableSchema, s) {
				// Creates the columns before F can look them up by name.
				Schema.InitColumns(this);
				// Clears the cached columns whenever the column collection changes.
				this.Columns.CollectionChanged += delegate (object sender, System.ComponentModel.CollectionChangeEventArgs ea) {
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
			protected override System.Data.DataTable CreateInstance() {
				return new TradeDataTable(Schema, Server);
			}
			// Strongly typed accessors
			[Browsable(false)]
			public int Count {
				get {
					return Rows.Count;
				}
			}
			public TradeRow this[int index] {
				get {
					return (TradeRow)Rows[index];
				}
			}

			public void AddTradeRow(TradeRow row) {
				Rows.Add(row);
			}

			/// <summary>
			/// Like AddNewReceivingReportRow, this needs the table to sit in a DBDataSet and passes
			/// the Trade schema table to AddNewRowAndBases.
			/// </summary>
			public TradeRow AddNewTradeRow() {
				return (TradeRow)((DBDataSet)this.DataSet).DB.AddNewRowAndBases((DBDataSet)this.DataSet, dsMB.Schema.T.Trade);
			}
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				return new TradeRow(builder);
			}
			protected override System.Type GetRowType() {
				return typeof(TradeRow);
			}
			public void RemoveTradeRow(TradeRow row) {
				Rows.Remove(row);
			}
			/// <summary>
			/// Caches the five Trade columns by name; a missing name leaves its field null.
			/// </summary>
			internal class FAccessor {
				public readonly DBIDataColumn Id;
				public readonly DBIDataColumn Code;
				public readonly DBIDataColumn Hidden;
				public readonly DBIDataColumn Desc;
				public readonly DBIDataColumn Comment;

				public FAccessor(TradeDataTable t) {
					Id = (DBIDataColumn)t.Columns["Id"];
					Code = (DBIDataColumn)t.Columns["Code"];
					Hidden = (DBIDataColumn)t.Columns["Hidden"];
					Desc = (DBIDataColumn)t.Columns["Desc"];
					Comment = (DBIDataColumn)t.Columns["Comment"];
				}
			}
		}
		[Invariant]
		public partial class TradeRow : DataRow {
			/// <summary>
			/// Built on first access and kept for the life of the row.
			/// </summary>
			private FAccessor _F = null;
			public FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			internal TradeRow(DataRowBuilder rb) : base(rb) {
			}
			/// <summary>
			/// Each Get…TradeIDChildRows method returns the rows of one table whose TradeID refers
			/// to this trade, through that table's TradeID path. This first one is the reverse of
			/// ReceivingReportRow.TradeIDParentRow.
			/// </summary>
			public ReceivingReportRow[] GetReceivingReportTradeIDChildRows() {
				return (ReceivingReportRow[])(Path.T.ReceivingReport.F.TradeID.GetChildRows(this));
			}
			public WorkOrderInsideRow[] GetWorkOrderInsideTradeIDChildRows() {
				return (WorkOrderInsideRow[])(Path.T.WorkOrderInside.F.TradeID.GetChildRows(this));
			}
			public WorkOrderOutsideRow[] GetWorkOrderOutsideTradeIDChildRows() {
				return (WorkOrderOutsideRow[])(Path.T.WorkOrderOutside.F.TradeID.GetChildRows(this));
			}
			public WorkOrderFormReportRow[] GetWorkOrderFormReportTradeIDChildRows() {
				return (WorkOrderFormReportRow[])(Path.T.WorkOrderFormReport.F.TradeID.GetChildRows(this));
			}
			public WorkOrderTemplateInsideRow[] GetWorkOrderTemplateInsideTradeIDChildRows() {
				return (WorkOrderTemplateInsideRow[])(Path.T.WorkOrderTemplateInside.F.TradeID.GetChildRows(this));
			}
			public WorkOrderTemplateOutsideRow[] GetWorkOrderTemplateOutsideTradeIDChildRows() {
				return (WorkOrderTemplateOutsideRow[])(Path.T.WorkOrderTemplateOutside.F.TradeID.GetChildRows(this));
			}
			public LaborInsideRow[] GetLaborInsideTradeIDChildRows() {
				return (LaborInsideRow[])(Path.T.LaborInside.F.TradeID.GetChildRows(this));
			}
			public LaborOutsideRow[] GetLaborOutsideTradeIDChildRows() {
				return (LaborOutsideRow[])(Path.T.LaborOutside.F.TradeID.GetChildRows(this));
			}
			public OtherWorkInsideRow[] GetOtherWorkInsideTradeIDChildRows() {
				return (OtherWorkInsideRow[])(Path.T.OtherWorkInside.F.TradeID.GetChildRows(this));
			}
			public OtherWorkOutsideRow[] GetOtherWorkOutsideTradeIDChildRows() {
				return (OtherWorkOutsideRow[])(Path.T.OtherWorkOutside.F.TradeID.GetChildRows(this));
			}
			/// <summary>
			/// This covers eleven child tables in all; a new table with a TradeID column gets no
			/// entry here unless one is added.
			/// </summary>
			public ExistingAndForecastResourcesRow[] GetExistingAndForecastResourcesTradeIDChildRows() {
				return (ExistingAndForecastResourcesRow[])(Path.T.ExistingAndForecastResources.F.TradeID.GetChildRows(this));
			}
			[Invariant]
			public partial class FAccessor {
				/// <summary>
				/// Table and row that this trade accessor was built for.
				/// </summary>
				private readonly TradeDataTable this_table;
				private readonly TradeRow this_row;
			}
		}
	}
}
