/*
 * Gives typed access to several database tables on top of ADO.NET DataTable and DataRow: purchase
 * order state transitions, state history statuses, state history reports, purchase order sequence
 * counters and receipt activities. Each table class keeps a lazily built accessor holding its
 * DBIDataColumn objects, looked up once by name. Each row class has its own accessor that reads a
 * raw cell through those columns and converts it with the schema field's EffectiveType into the
 * property's native type. Rows reach related rows through Path relations, and new rows are created
 * through the owning DBDataSet's DB object, so a table must belong to a DBAccess.DBDataSet before
 * AddNew calls work.
 */
using System; 
using System.Data; 
using System.ComponentModel; 
using Dalsavik.Libraries.Translation; 
using Dalsavik.Libraries;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.XAF.Database.Layout;
namespace Dalsavik.TelvaLix.Database {
	public partial class dsMB: XAFDataSet {
		public partial class PurchaseOrderStateTransitionRow: DataRow {
			public partial class FAccessor {
#pragma warning disable 219 
				/// <summary>
				/// Read-only here: the raw cell is fetched through the table's cached column,
				/// converted by the schema field's EffectiveType, then unboxed. If the conversion
				/// returned null, unboxing to Guid would throw NullReferenceException.
				/// </summary>
				public System.Guid Id {
					get {
						return (System.Guid)Schema.T.PurchaseOrderStateTransition.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row],typeof(System.Guid));
					}
				}
				/// <summary>
				/// Get and set are not symmetric: the getter converts through EffectiveType, while
				/// the setter stores the assigned key into the cell exactly as given.
				/// </summary>
				public Dalsavik.Libraries.Translation.SimpleKey Operation {
					get {
						return (Dalsavik.Libraries.Translation.SimpleKey)Schema.T.PurchaseOrderStateTransition.F.Operation.EffectiveType.GenericAsNativeType(this_table.F.Operation[this_row],typeof(Dalsavik.Libraries.Translation.SimpleKey));
					}
					set { this_table.F.Operation[this_row]=value; }
				}
				public Dalsavik.Libraries.Translation.SimpleKey OperationHint {
					get {
						return (Dalsavik.Libraries.Translation.SimpleKey)Schema.T.PurchaseOrderStateTransition.F.OperationHint.EffectiveType.GenericAsNativeType(this_table.F.OperationHint[this_row],typeof(Dalsavik.Libraries.Translation.SimpleKey));
					}
					set { this_table.F.OperationHint[this_row]=value; }
				}
				/// <summary>
				/// The getter unboxes to bool, so the conversion must return a boxed Boolean; a
				/// null result throws instead of reading as false.
				/// </summary>
				public System.Boolean CanTransitionWithoutUI {
					get {
						return (System.Boolean)Schema.T.PurchaseOrderStateTransition.F.CanTransitionWithoutUI.EffectiveType.GenericAsNativeType(this_table.F.CanTransitionWithoutUI[this_row],typeof(System.Boolean));
					}
					set { this_table.F.CanTransitionWithoutUI[this_row]=value; }
				}
				public System.Boolean CopyStatusFromPrevious {
					get {
						return (System.Boolean)Schema.T.PurchaseOrderStateTransition.F.CopyStatusFromPrevious.EffectiveType.GenericAsNativeType(this_table.F.CopyStatusFromPrevious[this_row],typeof(System.Boolean));
					}
					set { this_table.F.CopyStatusFromPrevious[this_row]=value; }
				}
				/// <summary>
				/// FromStateID and ToStateID are non-nullable Guids, so a transition row is
				/// expected to have both end states set before these getters are read.
				/// </summary>
				public System.Guid FromStateID {
					get {
						return (System.Guid)Schema.T.PurchaseOrderStateTransition.F.FromStateID.EffectiveType.GenericAsNativeType(this_table.F.FromStateID[this_row],typeof(System.Guid));
					}
					set { this_table.F.FromStateID[this_row]=value; }
				}
				public System.Guid ToStateID {
					get {
						return (System.Guid)Schema.T.PurchaseOrderStateTransition.F.ToStateID.EffectiveType.GenericAsNativeType(this_table.F.ToStateID[this_row],typeof(System.Guid));
					}
					set { this_table.F.ToStateID[this_row]=value; }
				}
				/// <summary>
				/// Unboxing requires an exact type match: the conversion must yield a boxed Int16.
				/// A boxed Int32 of value 3, for example, would throw InvalidCastException here
				/// even though 3 fits in a short.
				/// </summary>
				public System.Int16 Rank {
					get {
						return (System.Int16)Schema.T.PurchaseOrderStateTransition.F.Rank.EffectiveType.GenericAsNativeType(this_table.F.Rank[this_row],typeof(System.Int16));
					}
					set { this_table.F.Rank[this_row]=value; }
				}
				/// <summary>
				/// A reference-type cast, so a null result from the conversion passes through as a
				/// null string.
				/// </summary>
				public System.String RightName {
					get {
						return (System.String)Schema.T.PurchaseOrderStateTransition.F.RightName.EffectiveType.GenericAsNativeType(this_table.F.RightName[this_row],typeof(System.String));
					}
					set { this_table.F.RightName[this_row]=value; }
				}
			}
		}
[Invariant("")]
		public partial class PurchaseOrderStateHistoryStatusDataTable: DBIDataTable {
			/// <summary>
			/// The accessor is built on first use and reused until the column set changes.
			/// </summary>
			internal FAccessor F {
				get {
					if (_F==null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			/// <summary>
			/// Holds the cached column accessor; null means it must be rebuilt on the next read of
			/// F.
			/// </summary>
			private FAccessor _F=null;

			/// <summary>
			/// InitColumns must run before anything reads F, because the accessor looks columns up
			/// by name. The handler drops the cache whenever columns are added or removed, so the
			/// next read of F resolves the column objects again.
			/// </summary>
			internal PurchaseOrderStateHistoryStatusDataTable(DBI_Table tableSchema, DBILibrary.IServer s): base(tableSchema, s) {
				Schema.InitColumns(this);
				Columns.CollectionChanged+=(object sender, System.ComponentModel.CollectionChangeEventArgs ea)=>{_F=null;};
			}
			/// <summary>
			/// DataTable calls this when cloning or copying, so copies stay this typed class with
			/// the same schema and server.
			/// </summary>
			protected override DataTable CreateInstance() {
				return new PurchaseOrderStateHistoryStatusDataTable(Schema, Server);
			}
			/// <summary>
			/// Hidden from property browsers; it only mirrors Rows.Count.
			/// </summary>
			[Browsable(false)]
			public int Count { get { return Rows.Count; } }
			/// <summary>
			/// Casts the row at that position to the typed row. An index outside 0 to Count-1
			/// throws from the Rows collection.
			/// </summary>
			public PurchaseOrderStateHistoryStatusRow this[int index] {
				get { return((PurchaseOrderStateHistoryStatusRow)Rows[index]); }
			}
			public void AddPurchaseOrderStateHistoryStatusRow(PurchaseOrderStateHistoryStatusRow row) { Rows.Add(row); }
			/// <summary>
			/// Creation is delegated to the dataset's DB object with this table's schema entry, and
			/// the result is cast to the typed row. If DataSet is not a DBAccess.DBDataSet, the
			/// cast throws InvalidCastException.
			/// </summary>
			public PurchaseOrderStateHistoryStatusRow AddNewPurchaseOrderStateHistoryStatusRow() { return((PurchaseOrderStateHistoryStatusRow)((DBAccess.DBDataSet)DataSet).DB.AddNewRowAndBases((DBAccess.DBDataSet)DataSet, dsMB.Schema.T.PurchaseOrderStateHistoryStatus)); }

			/// <summary>
			/// DataTable.NewRow goes through this override, so every row the table builds is a
			/// PurchaseOrderStateHistoryStatusRow.
			/// </summary>
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new PurchaseOrderStateHistoryStatusRow(builder); }
			protected override System.Type GetRowType() { return typeof(PurchaseOrderStateHistoryStatusRow); }

			/// <summary>
			/// Rows.Remove takes the row out of the collection outright, unlike DataRow.Delete,
			/// which leaves a Deleted row behind for a later update.
			/// </summary>
			public void RemovePurchaseOrderStateHistoryStatusRow(PurchaseOrderStateHistoryStatusRow row) { Rows.Remove(row); }
			#pragma warning disable 8618 
			/// <summary>
			/// Each field holds the column with the matching name. The string indexer on Columns
			/// returns null for an absent name, so a missing column only shows up later when the
			/// field is used.
			/// </summary>
			internal class FAccessor {
				public readonly DBILibrary.DBIDataColumn Id;
				public readonly DBILibrary.DBIDataColumn Code;
				public readonly DBILibrary.DBIDataColumn Hidden;
				public readonly DBILibrary.DBIDataColumn Desc;
				public readonly DBILibrary.DBIDataColumn Comment;

				public FAccessor(PurchaseOrderStateHistoryStatusDataTable t) {
					Id = (DBILibrary.DBIDataColumn)t.Columns["Id"];
					Code = (DBILibrary.DBIDataColumn)t.Columns["Code"];
					Hidden = (DBILibrary.DBIDataColumn)t.Columns["Hidden"];
					Desc = (DBILibrary.DBIDataColumn)t.Columns["Desc"];
					Comment = (DBILibrary.DBIDataColumn)t.Columns["Comment"];
				}
			}
		}
[Invariant("")]
		public partial class PurchaseOrderStateHistoryStatusRow: DataRow {
			/// <summary>
			/// Built on first use. It captures the row's table at that moment and serves every
			/// typed property read and write.
			/// </summary>
			public FAccessor F {
				get {
					if (_F==null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			private FAccessor _F=null;
			#pragma warning restore
			/// <summary>
			/// Internal, so rows are normally created through the table's NewRowFromBuilder rather
			/// than directly.
			/// </summary>
			internal PurchaseOrderStateHistoryStatusRow(DataRowBuilder rb): base(rb) {}
			/// <summary>
			/// Returns the history rows whose PurchaseOrderStateHistoryStatusID refers to this
			/// status row, found through the Path relation for that column.
			/// </summary>
			public PurchaseOrderStateHistoryRow[] GetPurchaseOrderStateHistoryPurchaseOrderStateHistoryStatusIDChildRows() {
				return (PurchaseOrderStateHistoryRow[])(Path.T.PurchaseOrderStateHistory.F.PurchaseOrderStateHistoryStatusID.GetChildRows(this));
			}

			[Invariant("")]
			public class FAccessor {


#pragma warning disable 219 
				/// <summary>
				/// The owning table, taken from the row when the accessor is constructed, so that
				/// column lookups go through its cached F.
				/// </summary>
				private dsMB.PurchaseOrderStateHistoryStatusDataTable				this_table;
#pragma warning restore
				private dsMB.PurchaseOrderStateHistoryStatusRow					this_row;
				/// <summary>
				/// Casts the row's Table to the typed table. A row from any other table type would
				/// throw InvalidCastException here.
				/// </summary>
				public FAccessor(dsMB.PurchaseOrderStateHistoryStatusRow this_row) {
					this.this_table = (dsMB.PurchaseOrderStateHistoryStatusDataTable)this_row.Table;
					this.this_row = this_row;
				}
				public System.Guid Id {
					get {
						return (System.Guid)Schema.T.PurchaseOrderStateHistoryStatus.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row],typeof(System.Guid));
					}
				}
				/// <summary>
				/// Code, Desc and Comment share one pattern: reads convert through the schema
				/// field, and writes store the string unchanged.
				/// </summary>
				public System.String Code {
					get {
						return (System.String)Schema.T.PurchaseOrderStateHistoryStatus.F.Code.EffectiveType.GenericAsNativeType(this_table.F.Code[this_row],typeof(System.String));
					}
					set { this_table.F.Code[this_row]=value; }
				}
				/// <summary>
				/// Declared as DateTime?, so a null result from the conversion casts to a null
				/// DateTime? instead of throwing as the Guid getters would.
				/// </summary>
				public System.DateTime? Hidden {
					get {
						return (System.DateTime?)Schema.T.PurchaseOrderStateHistoryStatus.F.Hidden.EffectiveType.GenericAsNativeType(this_table.F.Hidden[this_row],typeof(System.DateTime?));
					}
					set { this_table.F.Hidden[this_row]=value; }
				}
				public System.String Desc {
					get {
						return (System.String)Schema.T.PurchaseOrderStateHistoryStatus.F.Desc.EffectiveType.GenericAsNativeType(this_table.F.Desc[this_row],typeof(System.String));
					}
					set { this_table.F.Desc[this_row]=value; }
				}
				public System.String Comment {
					get {
						return (System.String)Schema.T.PurchaseOrderStateHistoryStatus.F.Comment.EffectiveType.GenericAsNativeType(this_table.F.Comment[this_row],typeof(System.String));
					}
					set { this_table.F.Comment[this_row]=value; }
				}
			}
		}
[Invariant("")]
		public partial class PurchaseOrderStateHistoryReportDataTable: DBIDataTable {
			/// <summary>
			/// Same lazy column cache as the status table. It is reset by the CollectionChanged
			/// handler registered in the constructor.
			/// </summary>
			internal FAccessor F {
				get {
					if (_F==null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			private FAccessor _F=null;

			/// <summary>
			/// InitColumns runs first so that the column names used by FAccessor exist before F is
			/// read.
			/// </summary>
			internal PurchaseOrderStateHistoryReportDataTable(DBI_Table tableSchema, DBILibrary.IServer s): base(tableSchema, s) {
				Schema.InitColumns(this);
				Columns.CollectionChanged+=(object sender, System.ComponentModel.CollectionChangeEventArgs ea)=>{_F=null;};
			}
			protected override DataTable CreateInstance() {
				return new PurchaseOrderStateHistoryReportDataTable(Schema, Server);
			}
			[Browsable(false)]
			public int Count { get { return Rows.Count; } }
			public PurchaseOrderStateHistoryReportRow this[int index] {
				get { return((PurchaseOrderStateHistoryReportRow)Rows[index]); }
			}
			public void AddPurchaseOrderStateHistoryReportRow(PurchaseOrderStateHistoryReportRow row) { Rows.Add(row); }
			/// <summary>
			/// Uses the same DB.AddNewRowAndBases path, passing the report table's schema entry.
			/// </summary>
			public PurchaseOrderStateHistoryReportRow AddNewPurchaseOrderStateHistoryReportRow() { return((PurchaseOrderStateHistoryReportRow)((DBAccess.DBDataSet)DataSet).DB.AddNewRowAndBases((DBAccess.DBDataSet)DataSet, dsMB.Schema.T.PurchaseOrderStateHistoryReport)); }

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new PurchaseOrderStateHistoryReportRow(builder); }
			protected override System.Type GetRowType() { return typeof(PurchaseOrderStateHistoryReportRow); }

			public void RemovePurchaseOrderStateHistoryReportRow(PurchaseOrderStateHistoryReportRow row) { Rows.Remove(row); }
			#pragma warning disable 8618 
			/// <summary>
			/// Three columns: the row's Id plus two references to state history rows.
			/// </summary>
			internal class FAccessor {
				public readonly DBILibrary.DBIDataColumn Id;
				public readonly DBILibrary.DBIDataColumn PurchaseOrderStateHistoryID;
				public readonly DBILibrary.DBIDataColumn PreviousPurchaseOrderStateHistoryID;

				public FAccessor(PurchaseOrderStateHistoryReportDataTable t) {
					Id = (DBILibrary.DBIDataColumn)t.Columns["Id"];
					PurchaseOrderStateHistoryID = (DBILibrary.DBIDataColumn)t.Columns["PurchaseOrderStateHistoryID"];
					PreviousPurchaseOrderStateHistoryID = (DBILibrary.DBIDataColumn)t.Columns["PreviousPurchaseOrderStateHistoryID"];
				}
			}
		}
[Invariant("")]
		public partial class PurchaseOrderStateHistoryReportRow: DataRow {
			public FAccessor F {
				get {
					if (_F==null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			private FAccessor _F=null;
			#pragma warning restore
			internal PurchaseOrderStateHistoryReportRow(DataRowBuilder rb): base(rb) {}
			/// <summary>
			/// Follows PurchaseOrderStateHistoryID through its Path relation and casts the parent
			/// it returns to a PurchaseOrderStateHistoryRow.
			/// </summary>
			public PurchaseOrderStateHistoryRow PurchaseOrderStateHistoryIDParentRow {
				get {
					return (PurchaseOrderStateHistoryRow)(Path.T.PurchaseOrderStateHistoryReport.F.PurchaseOrderStateHistoryID.GetParentRow(this));
				}
			}
			/// <summary>
			/// Uses the second reference column, so one report row can reach two different history
			/// rows.
			/// </summary>
			public PurchaseOrderStateHistoryRow PreviousPurchaseOrderStateHistoryIDParentRow {
				get {
					return (PurchaseOrderStateHistoryRow)(Path.T.PurchaseOrderStateHistoryReport.F.PreviousPurchaseOrderStateHistoryID.GetParentRow(this));
				}
			}

			[Invariant("")]
			public class FAccessor {


#pragma warning disable 219 
				private dsMB.PurchaseOrderStateHistoryReportDataTable				this_table;
#pragma warning restore
				private dsMB.PurchaseOrderStateHistoryReportRow					this_row;
				public FAccessor(dsMB.PurchaseOrderStateHistoryReportRow this_row) {
					this.this_table = (dsMB.PurchaseOrderStateHistoryReportDataTable)this_row.Table;
					this.this_row = this_row;
				}
				public System.Guid Id {
					get {
						return (System.Guid)Schema.T.PurchaseOrderStateHistoryReport.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row],typeof(System.Guid));
					}
				}
				/// <summary>
				/// Non-nullable Guid, so a null conversion result would throw on unboxing.
				/// </summary>
				public System.Guid PurchaseOrderStateHistoryID {
					get {
						return (System.Guid)Schema.T.PurchaseOrderStateHistoryReport.F.PurchaseOrderStateHistoryID.EffectiveType.GenericAsNativeType(this_table.F.PurchaseOrderStateHistoryID[this_row],typeof(System.Guid));
					}
					set { this_table.F.PurchaseOrderStateHistoryID[this_row]=value; }
				}
				/// <summary>
				/// Nullable Guid: the previous-history reference can read as null, unlike
				/// PurchaseOrderStateHistoryID.
				/// </summary>
				public System.Guid? PreviousPurchaseOrderStateHistoryID {
					get {
						return (System.Guid?)Schema.T.PurchaseOrderStateHistoryReport.F.PreviousPurchaseOrderStateHistoryID.EffectiveType.GenericAsNativeType(this_table.F.PreviousPurchaseOrderStateHistoryID[this_row],typeof(System.Guid?));
					}
					set { this_table.F.PreviousPurchaseOrderStateHistoryID[this_row]=value; }
				}
			}
		}
[Invariant("")]
		public partial class PurchaseOrderSequenceCounterDataTable: DBIDataTable {
			/// <summary>
			/// Same cache and invalidation rule as the other tables in this dataset.
			/// </summary>
			internal FAccessor F {
				get {
					if (_F==null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			private FAccessor _F=null;

			internal PurchaseOrderSequenceCounterDataTable(DBI_Table tableSchema, DBILibrary.IServer s): base(tableSchema, s) {
				Schema.InitColumns(this);
				Columns.CollectionChanged+=(object sender, System.ComponentModel.CollectionChangeEventArgs ea)=>{_F=null;};
			}
			protected override DataTable CreateInstance() {
				return new PurchaseOrderSequenceCounterDataTable(Schema, Server);
			}
			[Browsable(false)]
			public int Count { get { return Rows.Count; } }
			public PurchaseOrderSequenceCounterRow this[int index] {
				get { return((PurchaseOrderSequenceCounterRow)Rows[index]); }
			}
			public void AddPurchaseOrderSequenceCounterRow(PurchaseOrderSequenceCounterRow row) { Rows.Add(row); }
			/// <summary>
			/// Creates the row through the dataset's DB with the sequence counter schema entry; it
			/// needs a DBDataSet owner like the other AddNew methods.
			/// </summary>
			public PurchaseOrderSequenceCounterRow AddNewPurchaseOrderSequenceCounterRow() { return((PurchaseOrderSequenceCounterRow)((DBAccess.DBDataSet)DataSet).DB.AddNewRowAndBases((DBAccess.DBDataSet)DataSet, dsMB.Schema.T.PurchaseOrderSequenceCounter)); }

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new PurchaseOrderSequenceCounterRow(builder); }
			protected override System.Type GetRowType() { return typeof(PurchaseOrderSequenceCounterRow); }

			public void RemovePurchaseOrderSequenceCounterRow(PurchaseOrderSequenceCounterRow row) { Rows.Remove(row); }
			#pragma warning disable 8618 
			/// <summary>
			/// Columns Id, SpoiledValue and FormattedValue, resolved by name when the accessor is
			/// built.
			/// </summary>
			internal class FAccessor {
				public readonly DBILibrary.DBIDataColumn Id;
				public readonly DBILibrary.DBIDataColumn SpoiledValue;
				public readonly DBILibrary.DBIDataColumn FormattedValue;

				public FAccessor(PurchaseOrderSequenceCounterDataTable t) {
					Id = (DBILibrary.DBIDataColumn)t.Columns["Id"];
					SpoiledValue = (DBILibrary.DBIDataColumn)t.Columns["SpoiledValue"];
					FormattedValue = (DBILibrary.DBIDataColumn)t.Columns["FormattedValue"];
				}
			}
		}
[Invariant("")]
		public partial class PurchaseOrderSequenceCounterRow: DataRow {
			public FAccessor F {
				get {
					if (_F==null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			private FAccessor _F=null;
			#pragma warning restore
			/// <summary>
			/// This row class has no relation navigators; only its F accessor reaches the data.
			/// </summary>
			internal PurchaseOrderSequenceCounterRow(DataRowBuilder rb): base(rb) {}

			[Invariant("")]
			public class FAccessor {


#pragma warning disable 219 
				/// <summary>
				/// Captured once in the constructor below; it supplies the cached table columns
				/// used by every getter and setter.
				/// </summary>
				private dsMB.PurchaseOrderSequenceCounterDataTable				this_table;
#pragma warning restore
				private dsMB.PurchaseOrderSequenceCounterRow					this_row;
				public FAccessor(dsMB.PurchaseOrderSequenceCounterRow this_row) {
					this.this_table = (dsMB.PurchaseOrderSequenceCounterDataTable)this_row.Table;
					this.this_row = this_row;
				}
				public System.Guid Id {
					get {
						return (System.Guid)Schema.T.PurchaseOrderSequenceCounter.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row],typeof(System.Guid));
					}
				}
				/// <summary>
				/// Unboxed as Int64, so the schema conversion must produce a boxed long; any other
				/// numeric box throws InvalidCastException.
				/// </summary>
				public System.Int64 SpoiledValue {
					get {
						return (System.Int64)Schema.T.PurchaseOrderSequenceCounter.F.SpoiledValue.EffectiveType.GenericAsNativeType(this_table.F.SpoiledValue[this_row],typeof(System.Int64));
					}
					set { this_table.F.SpoiledValue[this_row]=value; }
				}
				/// <summary>
				/// Stored and returned as a string; nothing here derives it from SpoiledValue or
				/// keeps the two in step.
				/// </summary>
				public System.String FormattedValue {
					get {
						return (System.String)Schema.T.PurchaseOrderSequenceCounter.F.FormattedValue.EffectiveType.GenericAsNativeType(this_table.F.FormattedValue[this_row],typeof(System.String));
					}
					set { this_table.F.FormattedValue[this_row]=value; }
				}
			}
		}
[Invariant("")]
		public partial class ReceiptActivityDataTable: DBIDataTable {
			/// <summary>
			/// Lazily built column cache for receipt activities, cleared whenever the Columns
			/// collection changes.
			/// </summary>
			internal FAccessor F {
				get {
					if (_F==null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			private FAccessor _F=null;

			/// <summary>
			/// Column setup comes first, then the invalidation handler, the same order used by
			/// every table in this dataset.
			/// </summary>
			internal ReceiptActivityDataTable(DBI_Table tableSchema, DBILibrary.IServer s): base(tableSchema, s) {
				Schema.InitColumns(this);
				Columns.CollectionChanged+=(object sender, System.ComponentModel.CollectionChangeEventArgs ea)=>{_F=null;};
			}
			protected override DataTable CreateInstance() {
				return new ReceiptActivityDataTable(Schema, Server);
			}
			[Browsable(false)]
			public int Count { get { return Rows.Count; } }
			public ReceiptActivityRow this[int index] {
				get { return((ReceiptActivityRow)Rows[index]); }
			}
			public void AddReceiptActivityRow(ReceiptActivityRow row) { Rows.Add(row); }
			/// <summary>
			/// Delegates to DB.AddNewRowAndBases with the ReceiptActivity schema entry and casts
			/// the result to ReceiptActivityRow.
			/// </summary>
			public ReceiptActivityRow AddNewReceiptActivityRow() { return((ReceiptActivityRow)((DBAccess.DBDataSet)DataSet).DB.AddNewRowAndBases((DBAccess.DBDataSet)DataSet, dsMB.Schema.T.ReceiptActivity)); }

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new ReceiptActivityRow(builder); }
			protected override System.Type GetRowType() { return typeof(ReceiptActivityRow); }

			public void RemoveReceiptActivityRow(ReceiptActivityRow row) { Rows.Remove(row); }
			#pragma warning disable 8618 
			/// <summary>
			/// Besides Id, holds TableEnum, ParentID and four reference columns that the row's
			/// parent navigators below correspond to.
			/// </summary>
			internal class FAccessor {
				public readonly DBILibrary.DBIDataColumn Id;
				public readonly DBILibrary.DBIDataColumn TableEnum;
				public readonly DBILibrary.DBIDataColumn AccountingTransactionID;
				public readonly DBILibrary.DBIDataColumn POLineID;
				public readonly DBILibrary.DBIDataColumn ReceiptID;
				public readonly DBILibrary.DBIDataColumn WorkOrderExpenseModelEntryID;
				public readonly DBILibrary.DBIDataColumn ParentID;

				public FAccessor(ReceiptActivityDataTable t) {
					Id = (DBILibrary.DBIDataColumn)t.Columns["Id"];
					TableEnum = (DBILibrary.DBIDataColumn)t.Columns["TableEnum"];
					AccountingTransactionID = (DBILibrary.DBIDataColumn)t.Columns["AccountingTransactionID"];
					POLineID = (DBILibrary.DBIDataColumn)t.Columns["POLineID"];
					ReceiptID = (DBILibrary.DBIDataColumn)t.Columns["ReceiptID"];
					WorkOrderExpenseModelEntryID = (DBILibrary.DBIDataColumn)t.Columns["WorkOrderExpenseModelEntryID"];
					ParentID = (DBILibrary.DBIDataColumn)t.Columns["ParentID"];
				}
			}
		}
[Invariant("")]
		public partial class ReceiptActivityRow: DataRow {
			/// <summary>
			/// Built on first access and reused for the life of this row object.
			/// </summary>
			public FAccessor F {
				get {
					if (_F==null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			private FAccessor _F=null;
			#pragma warning restore
			internal ReceiptActivityRow(DataRowBuilder rb): base(rb) {}
			/// <summary>
			/// Each navigator goes through a Path relation for one reference column and casts the
			/// parent row it returns to that column's typed row.
			/// </summary>
			public AccountingTransactionRow AccountingTransactionIDParentRow {
				get {
					return (AccountingTransactionRow)(Path.T.ReceiptActivity.F.AccountingTransactionID.GetParentRow(this));
				}
			}
			/// <summary>
			/// Reaches the purchase order line that this receipt activity refers to through
			/// POLineID.
			/// </summary>
			public POLineRow POLineIDParentRow {
				get {
					return (POLineRow)(Path.T.ReceiptActivity.F.POLineID.GetParentRow(this));
				}
			}
			/// <summary>
			/// Reaches the receipt row through the ReceiptID relation.
			/// </summary>
			public ReceiptRow ReceiptIDParentRow {
				get {
					return (ReceiptRow)(Path.T.ReceiptActivity.F.ReceiptID.GetParentRow(this));
				}
			}
			/// <summary>
			/// Reaches the work order expense model entry through its relation, in the same way as
			/// the three navigators above.
			/// </summary>
			public WorkOrderExpenseModelEntryRow WorkOrderExpenseModelEntryIDParentRow {
				get {
					return (WorkOrderExpenseModelEntryRow)(Path.T.ReceiptActivity.F.WorkOrderExpenseModelEntryID.GetParentRow(this));
				}
			}

		}
	}
}
