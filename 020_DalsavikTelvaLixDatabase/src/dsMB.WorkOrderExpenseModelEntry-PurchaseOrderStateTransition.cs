/*
 * Provides typed access to rows and columns of three tables: expense model entries, purchase order
 * extras and purchase order state transitions. Each table class holds a lazily built FAccessor
 * that caches its DBIDataColumn objects, found by column name, and drops that cache whenever the
 * column collection changes. Each row class holds its own lazily built FAccessor. Its getters read
 * the raw value through the table's cached column and convert it through the schema column's
 * EffectiveType; its setters write the value straight back through the same column. Parent and
 * child lookups go through the relation columns under Path.T instead of DataRelation names.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics.CodeAnalysis;

using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.TelvaLix.Database {
	using FDOD_DB_Table = DBI_Table;

	partial class dsMB {
		#region Expense Models
		public partial class WorkOrderExpenseModelEntryDataTable : DBIDataTable {
			#region Data Access and Operations on FieldAccess
			internal partial class FAccessor {
				/// <summary>
				/// Looks up each column by name once. DataColumnCollection returns null for an
				/// unknown name, so a column absent from the table leaves its field null rather
				/// than throwing here; the failure only appears when that field is first used.
				/// </summary>
				public FAccessor(WorkOrderExpenseModelEntryDataTable t) {
					Id = (DBIDataColumn)t.Columns["Id"];
					WorkOrderExpenseModelID = (DBIDataColumn)t.Columns["WorkOrderExpenseModelID"];
					WorkOrderExpenseCategoryID = (DBIDataColumn)t.Columns["WorkOrderExpenseCategoryID"];
					CostCenterID = (DBIDataColumn)t.Columns["CostCenterID"];
				}
			}
			#endregion
		}
		/// <summary>
		/// Typed row for an expense model entry. It adds typed field access, parent lookups and a
		/// set of child-row queries on top of DataRow.
		/// </summary>
		[Invariant]
		public class WorkOrderExpenseModelEntryRow : DataRow {
			#region Generic Field Accessors
			/// <summary>
			/// Cached row accessor, created on first use of F and kept for the row's lifetime.
			/// </summary>
			private FAccessor _F;
			/// <summary>
			/// Lazy creation means rows that are never read through F never allocate an accessor.
			/// </summary>
			public FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			#endregion
			#region Construction
			/// <summary>
			/// Internal, so rows are only created through a DataRowBuilder supplied by the
			/// DataTable machinery, not by callers directly.
			/// </summary>
			internal WorkOrderExpenseModelEntryRow(System.Data.DataRowBuilder rb)
				: base(rb) {
			}
			#endregion
			#region Foreign Table Accessors
			/// <summary>
			/// Resolves the referenced expense model by following this row's
			/// WorkOrderExpenseModelID relation column. The result is cast to the typed parent row.
			/// </summary>
			public WorkOrderExpenseModelRow WorkOrderExpenseModelIDParentRow {
				get {
					return (WorkOrderExpenseModelRow)Path.T.WorkOrderExpenseModelEntry.F.WorkOrderExpenseModelID.GetParentRow(this);
				}
			}
			/// <summary>
			/// Same parent lookup as above, following the WorkOrderExpenseCategoryID column
			/// instead.
			/// </summary>
			public WorkOrderExpenseCategoryRow WorkOrderExpenseCategoryIDParentRow {
				get {
					return (WorkOrderExpenseCategoryRow)Path.T.WorkOrderExpenseModelEntry.F.WorkOrderExpenseCategoryID.GetParentRow(this);
				}
			}
			/// <summary>
			/// Same parent lookup, following the CostCenterID column.
			/// </summary>
			public CostCenterRow CostCenterIDParentRow {
				get {
					return (CostCenterRow)Path.T.WorkOrderExpenseModelEntry.F.CostCenterID.GetParentRow(this);
				}
			}
			#endregion
			#region Child Table Accessors
			/// <summary>
			/// Returns the purchase order lines whose WorkOrderExpenseModelEntryID refers to this
			/// entry. The cast needs GetChildRows to return an array typed for that child table.
			/// </summary>
			public PurchaseOrderLineRow[] GetPurchaseOrderLineWorkOrderExpenseModelEntryIDChildRows() {
				return (PurchaseOrderLineRow[])Path.T.PurchaseOrderLine.F.WorkOrderExpenseModelEntryID.GetChildRows(this);
			}
			public ReceiptActivityRow[] GetReceiptActivityWorkOrderExpenseModelEntryIDChildRows() {
				return (ReceiptActivityRow[])Path.T.ReceiptActivity.F.WorkOrderExpenseModelEntryID.GetChildRows(this);
			}
			public DemandWorkOrderExpenseModelEntryRow[] GetDemandWorkOrderExpenseModelEntryWorkOrderExpenseModelEntryIDChildRows() {
				return (DemandWorkOrderExpenseModelEntryRow[])Path.T.DemandWorkOrderExpenseModelEntry.F.WorkOrderExpenseModelEntryID.GetChildRows(this);
			}
			public WorkOrderInsideRow[] GetWorkOrderInsideWorkOrderExpenseModelEntryIDChildRows() {
				return (WorkOrderInsideRow[])Path.T.WorkOrderInside.F.WorkOrderExpenseModelEntryID.GetChildRows(this);
			}
			public WorkOrderItemsRow[] GetWorkOrderItemsWorkOrderExpenseModelEntryIDChildRows() {
				return (WorkOrderItemsRow[])Path.T.WorkOrderItems.F.WorkOrderExpenseModelEntryID.GetChildRows(this);
			}
			public WorkOrderMiscellaneousRow[] GetWorkOrderMiscellaneousWorkOrderExpenseModelEntryIDChildRows() {
				return (WorkOrderMiscellaneousRow[])Path.T.WorkOrderMiscellaneous.F.WorkOrderExpenseModelEntryID.GetChildRows(this);
			}
			public WorkOrderOutsideRow[] GetWorkOrderOutsideWorkOrderExpenseModelEntryIDChildRows() {
				return (WorkOrderOutsideRow[])Path.T.WorkOrderOutside.F.WorkOrderExpenseModelEntryID.GetChildRows(this);
			}
			/// <summary>
			/// An expense model row can point at this entry through six different default columns
			/// (item, hourly inside, hourly outside, per-job inside, per-job outside,
			/// miscellaneous). Each column has its own accessor. A model naming this entry in two
			/// of them appears in both results.
			/// </summary>
			public WorkOrderExpenseModelRow[] GetWorkOrderExpenseModelDefaultItemExpenseModelEntryIDChildRows() {
				return (WorkOrderExpenseModelRow[])Path.T.WorkOrderExpenseModel.F.DefaultItemExpenseModelEntryID.GetChildRows(this);
			}
			public WorkOrderExpenseModelRow[] GetWorkOrderExpenseModelDefaultHourlyInsideExpenseModelEntryIDChildRows() {
				return (WorkOrderExpenseModelRow[])Path.T.WorkOrderExpenseModel.F.DefaultHourlyInsideExpenseModelEntryID.GetChildRows(this);
			}
			public WorkOrderExpenseModelRow[] GetWorkOrderExpenseModelDefaultHourlyOutsideExpenseModelEntryIDChildRows() {
				return (WorkOrderExpenseModelRow[])Path.T.WorkOrderExpenseModel.F.DefaultHourlyOutsideExpenseModelEntryID.GetChildRows(this);
			}
			public WorkOrderExpenseModelRow[] GetWorkOrderExpenseModelDefaultPerJobInsideExpenseModelEntryIDChildRows() {
				return (WorkOrderExpenseModelRow[])Path.T.WorkOrderExpenseModel.F.DefaultPerJobInsideExpenseModelEntryID.GetChildRows(this);
			}
			public WorkOrderExpenseModelRow[] GetWorkOrderExpenseModelDefaultPerJobOutsideExpenseModelEntryIDChildRows() {
				return (WorkOrderExpenseModelRow[])Path.T.WorkOrderExpenseModel.F.DefaultPerJobOutsideExpenseModelEntryID.GetChildRows(this);
			}
			public WorkOrderExpenseModelRow[] GetWorkOrderExpenseModelDefaultMiscellaneousExpenseModelEntryIDChildRows() {
				return (WorkOrderExpenseModelRow[])Path.T.WorkOrderExpenseModel.F.DefaultMiscellaneousExpenseModelEntryID.GetChildRows(this);
			}
			public WorkOrderTemplateItemsRow[] GetWorkOrderTemplateItemsWorkOrderExpenseModelEntryIDChildRows() {
				return (WorkOrderTemplateItemsRow[])Path.T.WorkOrderTemplateItems.F.WorkOrderExpenseModelEntryID.GetChildRows(this);
			}
			#endregion
			#region Data Access and Operations on FieldAccess
			/// <summary>
			/// Per-row field accessor. It pairs the row with its table so each property can reach
			/// the table's cached column objects.
			/// </summary>
			[Invariant]
			public class FAccessor {
				private readonly WorkOrderExpenseModelEntryDataTable this_table;
				private readonly WorkOrderExpenseModelEntryRow this_row;
				/// <summary>
				/// Captures the row's table once. A row detached from its table would give a null
				/// Table here, and the cast would then store null.
				/// </summary>
				public FAccessor(WorkOrderExpenseModelEntryRow this_row) {
					this_table = (WorkOrderExpenseModelEntryDataTable)this_row.Table;
					this.this_row = this_row;
				}

				/// <summary>
				/// Read-only through this accessor: there is no setter, so the key cannot be
				/// changed here.
				/// </summary>
				public Guid Id {
					get {
						// Reads the raw column value and converts it through the schema column's
						// EffectiveType. Unboxing to Guid needs a non-null result from that
						// conversion.
						return (Guid)Schema.T.WorkOrderExpenseModelEntry.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(Guid));
					}
				}
				/// <summary>
				/// The getter converts through the schema type; the setter stores the Guid as
				/// given, without that conversion.
				/// </summary>
				public Guid WorkOrderExpenseModelID {
					get {
						return (Guid)Schema.T.WorkOrderExpenseModelEntry.F.WorkOrderExpenseModelID.EffectiveType.GenericAsNativeType(this_table.F.WorkOrderExpenseModelID[this_row], typeof(Guid));
					}
					set {
						this_table.F.WorkOrderExpenseModelID[this_row] = value;
					}
				}
				public Guid WorkOrderExpenseCategoryID {
					get {
						return (Guid)Schema.T.WorkOrderExpenseModelEntry.F.WorkOrderExpenseCategoryID.EffectiveType.GenericAsNativeType(this_table.F.WorkOrderExpenseCategoryID[this_row], typeof(Guid));
					}
					set {
						this_table.F.WorkOrderExpenseCategoryID[this_row] = value;
					}
				}
				public Guid CostCenterID {
					get {
						return (Guid)Schema.T.WorkOrderExpenseModelEntry.F.CostCenterID.EffectiveType.GenericAsNativeType(this_table.F.CostCenterID[this_row], typeof(Guid));
					}
					set {
						this_table.F.CostCenterID[this_row] = value;
					}
				}
			}
			#endregion
		}
		#endregion
		#region PurchaseOrderExtras
		/// <summary>
		/// Typed table for purchase order extras rows, linked to a purchase order through
		/// PurchaseOrderID.
		/// </summary>
		[Invariant]
		public class PurchaseOrderExtrasDataTable : DBIDataTable {
			#region Construction
			[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
			internal PurchaseOrderExtrasDataTable(FDOD_DB_Table tableSchema, IServer s) : base(tableSchema, s) {
				Schema.InitColumns(this);
				Columns.CollectionChanged += delegate (object sender, System.ComponentModel.CollectionChangeEventArgs ea) {
					// The cached FAccessor holds column references taken at construction. Clearing
					// it after any add or remove forces the next F access to look the columns up
					// again, so a replaced or removed column is never used through a stale
					// reference.
					_F = null;
				};
			}
			#endregion
			#region Data Access and Operations on FieldAccess

			/// <summary>
			/// Holds one column reference per field of the table, looked up by name in the
			/// constructor below.
			/// </summary>
			internal class FAccessor {
				public readonly DBIDataColumn Id;
				public readonly DBIDataColumn PurchaseOrderID;
				public readonly DBIDataColumn CreatedDate;
				public readonly DBIDataColumn IssuedDate;
				public readonly DBIDataColumn EndedDateIfEnded;
				public readonly DBIDataColumn EarliestIssuedDate;
				public readonly DBIDataColumn EarliestEndDate;
				public readonly DBIDataColumn InNewDuration;
				public readonly DBIDataColumn InIssuedDuration;
				public readonly DBIDataColumn Lifetime;
				public readonly DBIDataColumn VarianceInReceiveTime;
				public readonly DBIDataColumn PurchaseOrderAssigneesAsText;
				public readonly DBIDataColumn CompletedNormally;

				public FAccessor(PurchaseOrderExtrasDataTable t) {
					Id = (DBIDataColumn)t.Columns["Id"];
					PurchaseOrderID = (DBIDataColumn)t.Columns["PurchaseOrderID"];
					CreatedDate = (DBIDataColumn)t.Columns["CreatedDate"];
					IssuedDate = (DBIDataColumn)t.Columns["IssuedDate"];
					EndedDateIfEnded = (DBIDataColumn)t.Columns["EndedDateIfEnded"];
					EarliestIssuedDate = (DBIDataColumn)t.Columns["EarliestIssuedDate"];
					EarliestEndDate = (DBIDataColumn)t.Columns["EarliestEndDate"];
					InNewDuration = (DBIDataColumn)t.Columns["InNewDuration"];
					InIssuedDuration = (DBIDataColumn)t.Columns["InIssuedDuration"];
					Lifetime = (DBIDataColumn)t.Columns["Lifetime"];
					VarianceInReceiveTime = (DBIDataColumn)t.Columns["VarianceInReceiveTime"];
					PurchaseOrderAssigneesAsText = (DBIDataColumn)t.Columns["PurchaseOrderAssigneesAsText"];
					CompletedNormally = (DBIDataColumn)t.Columns["CompletedNormally"];
				}
			}
			/// <summary>
			/// Null until first use and again after any column change.
			/// </summary>
			private FAccessor _F;
			/// <summary>
			/// Rebuilds on demand. Two reads with no column change in between return the same
			/// instance.
			/// </summary>
			internal /*new*/ FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			#endregion
			#region Basic table properties
			[System.ComponentModel.Browsable(false)]
			public int Count {
				get {
					return Rows.Count;
				}
			}

			/// <summary>
			/// DataTable calls this when cloning or copying. The new table is built with the same
			/// schema and server, so it gets the same columns through InitColumns.
			/// </summary>
			protected override DataTable/*!*/ CreateInstance() {
				return new PurchaseOrderExtrasDataTable(Schema, Server);
			}
			#endregion
			#region Row accessors
			/// <summary>
			/// Casts the collection entry to the typed row. An index outside 0 to Count−1 throws
			/// from Rows.
			/// </summary>
			public PurchaseOrderExtrasRow this[int index] {
				get {
					return (PurchaseOrderExtrasRow)Rows[index];
				}
			}
			/// <summary>
			/// Adds a row created for this table. A row that already belongs to a table is rejected
			/// by Rows.Add.
			/// </summary>
			public void AddPurchaseOrderExtrasRow(PurchaseOrderExtrasRow row) {
				Rows.Add(row);
			}
			/// <summary>
			/// Row creation goes through the DB object of the owning data set, passing this table's
			/// schema entry. The table must belong to a DBDataSet; otherwise the cast or the DB
			/// access fails.
			/// </summary>
			public PurchaseOrderExtrasRow AddNewPurchaseOrderExtrasRow() {
				return (PurchaseOrderExtrasRow)((DBDataSet)DataSet).DB.AddNewRowAndBases((DBDataSet)DataSet, dsMB.Schema.T.PurchaseOrderExtras);
			}

			/// <summary>
			/// Makes every row this table builds a PurchaseOrderExtrasRow, which the indexer and
			/// the child and parent casts depend on.
			/// </summary>
			protected override DataRow/*!*/ NewRowFromBuilder(DataRowBuilder/*!*/ builder) {
				return new PurchaseOrderExtrasRow(builder);
			}

			/// <summary>
			/// Tells DataTable which row type to use when it creates row arrays for this table.
			/// </summary>
			protected override Type/*!*/ GetRowType() {
				return typeof(PurchaseOrderExtrasRow);
			}

			/// <summary>
			/// Takes the row out of the collection entirely instead of marking it Deleted, so no
			/// deleted-state row stays behind.
			/// </summary>
			public void RemovePurchaseOrderExtrasRow(PurchaseOrderExtrasRow row) {
				Rows.Remove(row);
			}
			#endregion
		}
		/// <summary>
		/// Typed row for purchase order extras, exposing each column as a typed property through F.
		/// </summary>
		[Invariant]
		public class PurchaseOrderExtrasRow : DataRow {
			#region Generic Field Accessors 
			private FAccessor _F;
			/// <summary>
			/// Hides the inherited F with this row's own accessor type, created once per row.
			/// </summary>
			public new FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			#endregion
			#region Construction
			internal PurchaseOrderExtrasRow(System.Data.DataRowBuilder rb)
				: base(rb) {
			}
			#endregion
			#region Foreign Table Accessors
			/// <summary>
			/// Follows PurchaseOrderID to the owning purchase order row.
			/// </summary>
			public PurchaseOrderRow PurchaseOrderIDParentRow {
				get {
					return (PurchaseOrderRow)Path.T.PurchaseOrderExtras.F.PurchaseOrderID.GetParentRow(this);
				}
			}
			#endregion
			#region Data Access and Operations on FieldAccess
			[Invariant]
			[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Generated interface, cannot be modified")]
			public class FAccessor {
				private PurchaseOrderExtrasDataTable this_table;
				private PurchaseOrderExtrasRow this_row;
				public FAccessor(PurchaseOrderExtrasRow this_row) {
					this_table = (PurchaseOrderExtrasDataTable)/*this.*/this_row.Table;
					this.this_row = this_row;
				}

				public Guid Id {
					get {
						return (Guid)Schema.T.PurchaseOrderExtras.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(Guid));
					}
				}
				/// <summary>
				/// Gets the Guid through the schema conversion; the setter stores the Guid
				/// directly.
				/// </summary>
				public Guid PurchaseOrderID {
					get {
						return (Guid)Schema.T.PurchaseOrderExtras.F.PurchaseOrderID.EffectiveType.GenericAsNativeType(this_table.F.PurchaseOrderID[this_row], typeof(Guid));
					}
					set {
						this_table.F.PurchaseOrderID[this_row] = value;
					}
				}
				/// <summary>
				/// Nullable, so the cast accepts a null conversion result and yields a Nullable
				/// with no value.
				/// </summary>
				public Nullable<DateTime> CreatedDate {
					get {
						return (Nullable<DateTime>)Schema.T.PurchaseOrderExtras.F.CreatedDate.EffectiveType.GenericAsNativeType(this_table.F.CreatedDate[this_row], typeof(Nullable<DateTime>));
					}
					set {
						this_table.F.CreatedDate[this_row] = value;
					}
				}
				public Nullable<DateTime> IssuedDate {
					get {
						return (Nullable<DateTime>)Schema.T.PurchaseOrderExtras.F.IssuedDate.EffectiveType.GenericAsNativeType(this_table.F.IssuedDate[this_row], typeof(Nullable<DateTime>));
					}
					set {
						this_table.F.IssuedDate[this_row] = value;
					}
				}
				public Nullable<DateTime> EndedDateIfEnded {
					get {
						return (Nullable<DateTime>)Schema.T.PurchaseOrderExtras.F.EndedDateIfEnded.EffectiveType.GenericAsNativeType(this_table.F.EndedDateIfEnded[this_row], typeof(Nullable<DateTime>));
					}
					set {
						this_table.F.EndedDateIfEnded[this_row] = value;
					}
				}
				public Nullable<DateTime> EarliestIssuedDate {
					get {
						return (Nullable<DateTime>)Schema.T.PurchaseOrderExtras.F.EarliestIssuedDate.EffectiveType.GenericAsNativeType(this_table.F.EarliestIssuedDate[this_row], typeof(Nullable<DateTime>));
					}
					set {
						this_table.F.EarliestIssuedDate[this_row] = value;
					}
				}
				public Nullable<DateTime> EarliestEndDate {
					get {
						return (Nullable<DateTime>)Schema.T.PurchaseOrderExtras.F.EarliestEndDate.EffectiveType.GenericAsNativeType(this_table.F.EarliestEndDate[this_row], typeof(Nullable<DateTime>));
					}
					set {
						this_table.F.EarliestEndDate[this_row] = value;
					}
				}
				/// <summary>
				/// Durations are read as Nullable TimeSpan, converted through the schema type of
				/// the InNewDuration column.
				/// </summary>
				public Nullable<TimeSpan> InNewDuration {
					get {
						return (Nullable<TimeSpan>)Schema.T.PurchaseOrderExtras.F.InNewDuration.EffectiveType.GenericAsNativeType(this_table.F.InNewDuration[this_row], typeof(Nullable<TimeSpan>));
					}
					set {
						this_table.F.InNewDuration[this_row] = value;
					}
				}
				public Nullable<TimeSpan> InIssuedDuration {
					get {
						return (Nullable<TimeSpan>)Schema.T.PurchaseOrderExtras.F.InIssuedDuration.EffectiveType.GenericAsNativeType(this_table.F.InIssuedDuration[this_row], typeof(Nullable<TimeSpan>));
					}
					set {
						this_table.F.InIssuedDuration[this_row] = value;
					}
				}
				/// <summary>
				/// Read and write follow the same pattern as the other duration columns, using the
				/// Lifetime column.
				/// </summary>
				public Nullable<TimeSpan> Lifetime {
					get {
						return (Nullable<TimeSpan>)Schema.T.PurchaseOrderExtras.F.Lifetime.EffectiveType.GenericAsNativeType(this_table.F.Lifetime[this_row], typeof(Nullable<TimeSpan>));
					}
					set {
						this_table.F.Lifetime[this_row] = value;
					}
				}
				public Nullable<TimeSpan> VarianceInReceiveTime {
					get {
						return (Nullable<TimeSpan>)Schema.T.PurchaseOrderExtras.F.VarianceInReceiveTime.EffectiveType.GenericAsNativeType(this_table.F.VarianceInReceiveTime[this_row], typeof(Nullable<TimeSpan>));
					}
					set {
						this_table.F.VarianceInReceiveTime[this_row] = value;
					}
				}
				/// <summary>
				/// Reference type, so a null conversion result comes back as a null string.
				/// </summary>
				public string PurchaseOrderAssigneesAsText {
					get {
						return (string)Schema.T.PurchaseOrderExtras.F.PurchaseOrderAssigneesAsText.EffectiveType.GenericAsNativeType(this_table.F.PurchaseOrderAssigneesAsText[this_row], typeof(string));
					}
					set {
						this_table.F.PurchaseOrderAssigneesAsText[this_row] = value;
					}
				}
				/// <summary>
				/// Three-valued: true, false, or no value when the conversion yields null.
				/// </summary>
				public Nullable<bool> CompletedNormally {
					get {
						return (Nullable<bool>)Schema.T.PurchaseOrderExtras.F.CompletedNormally.EffectiveType.GenericAsNativeType(this_table.F.CompletedNormally[this_row], typeof(Nullable<bool>));
					}
					set {
						this_table.F.CompletedNormally[this_row] = value;
					}
				}
			}
			#endregion
		}
		#endregion
		#region PurchaseOrderStateTransition
		/// <summary>
		/// Typed table for purchase order state transitions. Each row links a from state to a to
		/// state, with an operation, a rank and a right name.
		/// </summary>
		[Invariant]
		public class PurchaseOrderStateTransitionDataTable : DBIDataTable {
			#region Construction
			[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
			internal PurchaseOrderStateTransitionDataTable(FDOD_DB_Table tableSchema, IServer s) : base(tableSchema, s) {
				Schema.InitColumns(this);
				Columns.CollectionChanged += delegate (object sender, System.ComponentModel.CollectionChangeEventArgs ea) {
					// Forces the column references to be looked up again after the column set
					// changes.
					_F = null;
				};
			}
			#endregion
			#region Data Access and Operations on FieldAccess

			/// <summary>
			/// Caches the nine transition columns by name. Any that are absent stay null.
			/// </summary>
			internal class FAccessor {
				public readonly DBIDataColumn Id;
				public readonly DBIDataColumn Operation;
				public readonly DBIDataColumn OperationHint;
				public readonly DBIDataColumn CanTransitionWithoutUI;
				public readonly DBIDataColumn CopyStatusFromPrevious;
				public readonly DBIDataColumn FromStateID;
				public readonly DBIDataColumn ToStateID;
				public readonly DBIDataColumn Rank;
				public readonly DBIDataColumn RightName;

				public FAccessor(PurchaseOrderStateTransitionDataTable t) {
					Id = (DBIDataColumn)t.Columns["Id"];
					Operation = (DBIDataColumn)t.Columns["Operation"];
					OperationHint = (DBIDataColumn)t.Columns["OperationHint"];
					CanTransitionWithoutUI = (DBIDataColumn)t.Columns["CanTransitionWithoutUI"];
					CopyStatusFromPrevious = (DBIDataColumn)t.Columns["CopyStatusFromPrevious"];
					FromStateID = (DBIDataColumn)t.Columns["FromStateID"];
					ToStateID = (DBIDataColumn)t.Columns["ToStateID"];
					Rank = (DBIDataColumn)t.Columns["Rank"];
					RightName = (DBIDataColumn)t.Columns["RightName"];
				}
			}
			/// <summary>
			/// Null until first use or after a column change.
			/// </summary>
			private FAccessor _F;
			internal /*new*/ FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			#endregion
			#region Basic table properties
			[System.ComponentModel.Browsable(false)]
			public int Count {
				get {
					return Rows.Count;
				}
			}

			/// <summary>
			/// Clones share this table's schema and server.
			/// </summary>
			protected override DataTable/*!*/ CreateInstance() {
				return new PurchaseOrderStateTransitionDataTable(Schema, Server);
			}
			#endregion
			#region Row accessors
			/// <summary>
			/// Out-of-range indexes throw from Rows.
			/// </summary>
			public PurchaseOrderStateTransitionRow this[int index] {
				get {
					return (PurchaseOrderStateTransitionRow)Rows[index];
				}
			}
			public void AddPurchaseOrderStateTransitionRow(PurchaseOrderStateTransitionRow row) {
				Rows.Add(row);
			}
			/// <summary>
			/// Needs the table to sit in a DBDataSet. The new row is produced by that data set's DB
			/// object for this table's schema entry.
			/// </summary>
			public PurchaseOrderStateTransitionRow AddNewPurchaseOrderStateTransitionRow() {
				return (PurchaseOrderStateTransitionRow)((DBDataSet)DataSet).DB.AddNewRowAndBases((DBDataSet)DataSet, dsMB.Schema.T.PurchaseOrderStateTransition);
			}

			/// <summary>
			/// Keeps every row in this table typed as PurchaseOrderStateTransitionRow.
			/// </summary>
			protected override DataRow/*!*/ NewRowFromBuilder(DataRowBuilder/*!*/ builder) {
				return new PurchaseOrderStateTransitionRow(builder);
			}

			protected override Type/*!*/ GetRowType() {
				return typeof(PurchaseOrderStateTransitionRow);
			}

			/// <summary>
			/// Removes the row from the collection outright rather than marking it deleted.
			/// </summary>
			public void RemovePurchaseOrderStateTransitionRow(PurchaseOrderStateTransitionRow row) {
				Rows.Remove(row);
			}
			#endregion
		}
		[Invariant]
		public partial class PurchaseOrderStateTransitionRow : DataRow {
			#region Generic Field Accessors 
			private FAccessor _F;
			public new FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			#endregion
			#region Construction
			internal PurchaseOrderStateTransitionRow(System.Data.DataRowBuilder rb)
				: base(rb) {
			}
			#endregion
			#region Foreign Table Accessors
			/// <summary>
			/// Both FromStateID and ToStateID point into the purchase order state table, so a
			/// transition from a state to itself returns the same row from both properties.
			/// </summary>
			public PurchaseOrderStateRow FromStateIDParentRow {
				get {
					return (PurchaseOrderStateRow)Path.T.PurchaseOrderStateTransition.F.FromStateID.GetParentRow(this);
				}
			}
			/// <summary>
			/// Resolves the destination state through the ToStateID relation column.
			/// </summary>
			public PurchaseOrderStateRow ToStateIDParentRow {
				get {
					return (PurchaseOrderStateRow)Path.T.PurchaseOrderStateTransition.F.ToStateID.GetParentRow(this);
				}
			}
			#endregion
			#region Data Access and Operations on FieldAccess
			[Invariant]
			[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Generated interface, cannot be modified")]
			public partial class FAccessor {
				private PurchaseOrderStateTransitionDataTable this_table;
				private PurchaseOrderStateTransitionRow this_row;
				/// <summary>
				/// Captures the row's table so field properties can reach its cached column
				/// objects.
				/// </summary>
				public FAccessor(PurchaseOrderStateTransitionRow this_row) {
					this_table = (PurchaseOrderStateTransitionDataTable)/*this.*/this_row.Table;
					this.this_row = this_row;
				}
			}
			#endregion
		}
		#endregion
	}
}
