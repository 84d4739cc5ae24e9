using System;
using System.Transactions;
using System.Data;
using System.ComponentModel;
using Dalsavik.Libraries;
using Dalsavik.Libraries.Collections;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.Database.Layout;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using System.Data.Common;
namespace Dalsavik.TelvaLix.Database {
	/// <summary>
	/// Represents a strongly typed in-memory cache of data.
	/// </summary>
	public partial class dsMB : XAFDataSet {
		public partial class VendorRow : DataRow {
			[Invariant]
			public class FAccessor {
				/// <summary>
				/// Captures the owning table once; a row detached from its table has a null Table,
				/// making the field null and every property fail.
				/// </summary>
				public FAccessor(VendorRow this_row) {
					this_table = (VendorDataTable)this_row.Table;
					this.this_row = this_row;
				}
				readonly VendorDataTable this_table;
				readonly VendorRow this_row;
				public System.Guid Id {
					// Values are converted by the schema field's effective type, so a stored
					// DBNull becomes null for nullable properties. Id has no setter: the key is
					// read only here.
					get { return (System.Guid)dsMB.Schema.T.Vendor.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid)); }
				}
				public string Code {
					get { return (string)dsMB.Schema.T.Vendor.F.Code.EffectiveType.GenericAsNativeType(this_table.F.Code[this_row], typeof(string)); }
					set { this_table.F.Code[this_row] = value; }
				}
				public global::System.Nullable<System.DateTime> Hidden {
					// Null means the record is not hidden; a date value marks it as hidden.
					get { return (System.Nullable<System.DateTime>)dsMB.Schema.T.Vendor.F.Hidden.EffectiveType.GenericAsNativeType(this_table.F.Hidden[this_row], typeof(System.Nullable<System.DateTime>)); }
					set { this_table.F.Hidden[this_row] = value; }
				}
				public string Desc {
					get { return (string)dsMB.Schema.T.Vendor.F.Desc.EffectiveType.GenericAsNativeType(this_table.F.Desc[this_row], typeof(string)); }
					set { this_table.F.Desc[this_row] = value; }
				}
				public string Comment {
					get { return (string)dsMB.Schema.T.Vendor.F.Comment.EffectiveType.GenericAsNativeType(this_table.F.Comment[this_row], typeof(string)); }
					set { this_table.F.Comment[this_row] = value; }
				}
				public global::System.Nullable<System.Guid> SalesContactID {
					get { return (System.Nullable<System.Guid>)dsMB.Schema.T.Vendor.F.SalesContactID.EffectiveType.GenericAsNativeType(this_table.F.SalesContactID[this_row], typeof(System.Nullable<System.Guid>)); }
					set { this_table.F.SalesContactID[this_row] = value; }
				}
				public global::System.Nullable<System.Guid> ServiceContactID {
					get { return (System.Nullable<System.Guid>)dsMB.Schema.T.Vendor.F.ServiceContactID.EffectiveType.GenericAsNativeType(this_table.F.ServiceContactID[this_row], typeof(System.Nullable<System.Guid>)); }
					set { this_table.F.ServiceContactID[this_row] = value; }
				}
				public global::System.Nullable<System.Guid> PayablesContactID {
					get { return (System.Nullable<System.Guid>)dsMB.Schema.T.Vendor.F.PayablesContactID.EffectiveType.GenericAsNativeType(this_table.F.PayablesContactID[this_row], typeof(System.Nullable<System.Guid>)); }
					set { this_table.F.PayablesContactID[this_row] = value; }
				}
				public global::System.Nullable<System.Guid> VendorCategoryID {
					get { return (System.Nullable<System.Guid>)dsMB.Schema.T.Vendor.F.VendorCategoryID.EffectiveType.GenericAsNativeType(this_table.F.VendorCategoryID[this_row], typeof(System.Nullable<System.Guid>)); }
					set { this_table.F.VendorCategoryID[this_row] = value; }
				}
				public string AccountNumber {
					get { return (string)dsMB.Schema.T.Vendor.F.AccountNumber.EffectiveType.GenericAsNativeType(this_table.F.AccountNumber[this_row], typeof(string)); }
					set { this_table.F.AccountNumber[this_row] = value; }
				}
				public System.Guid AccountsPayableCostCenterID {
					// Non-nullable, unlike the other reference fields, so the row must carry a
					// value before this is read or the conversion to Guid fails.
					get { return (System.Guid)dsMB.Schema.T.Vendor.F.AccountsPayableCostCenterID.EffectiveType.GenericAsNativeType(this_table.F.AccountsPayableCostCenterID[this_row], typeof(System.Guid)); }
					set { this_table.F.AccountsPayableCostCenterID[this_row] = value; }
				}
				public global::System.Nullable<System.Guid> PaymentTermID {
					get { return (System.Nullable<System.Guid>)dsMB.Schema.T.Vendor.F.PaymentTermID.EffectiveType.GenericAsNativeType(this_table.F.PaymentTermID[this_row], typeof(System.Nullable<System.Guid>)); }
					set { this_table.F.PaymentTermID[this_row] = value; }
				}
			}
		}
		[Invariant]
		public class VoidCodeDataTable : DBIDataTable {
			#region Constructors

			internal VoidCodeDataTable(DBI_Table tableSchema, IServer s) : base(tableSchema, s) {
				// Columns must be created from the schema before F is first read, since the
				// accessor looks each column up by name and a missing name leaves that field null.
				Schema.InitColumns(this);
				// The cached column accessor holds direct column references, so any add or remove
				// of a column discards it; the next read of F rebuilds it from the current Columns
				// collection.
				Columns.CollectionChanged += delegate (object sender, CollectionChangeEventArgs ea) {
					_F = null;
					};
			}

			#endregion

			#region Metadata
			/// <summary>
			/// Built lazily on first use and rebuilt after any column change. The field is not
			/// synchronised, so concurrent first reads may each build an accessor, each equally
			/// valid.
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
			/// Caches each column by name once so property access avoids a by-name lookup per read.
			/// Any column absent from the table is stored as null.
			/// </summary>
			internal class FAccessor {
				public FAccessor(VoidCodeDataTable t) {
					Id = (DBIDataColumn)t.Columns["Id"];
					Code = (DBIDataColumn)t.Columns["Code"];
					Hidden = (DBIDataColumn)t.Columns["Hidden"];
					Desc = (DBIDataColumn)t.Columns["Desc"];
					Comment = (DBIDataColumn)t.Columns["Comment"];
				}
				public readonly DBIDataColumn Id;
				public readonly DBIDataColumn Code;
				public readonly DBIDataColumn Hidden;
				public readonly DBIDataColumn Desc;
				public readonly DBIDataColumn Comment;
			}
			#endregion
			#region DataTable overrides
			/// <summary>
			/// Create the same kind of DataTable as a prototype, with all the initialization from the present instance
			/// </summary>
			protected override DataTable CreateInstance() {
				// The copy is built from this table's schema and server, so clones and copies keep
				// the same columns and server binding.
				return new VoidCodeDataTable(this.Schema, this.Server);
			}
			#endregion
			/// <summary>
			/// Returns the number of rows in the DataRowCollection. For strongly typed dataset tables,
			/// we hide this member for users work with DataTables.
			/// </summary>
			[Browsable(false)]
			public int Count {
				get {
					return this.Rows.Count;
				}
			}
			/// <summary>
			/// Provides row-indexed access to the DataRows contained in the DataRowCollection
			/// </summary>
			public VoidCodeRow this[int index] {
				get {
					return ((VoidCodeRow)(this.Rows[index]));
				}
			}
			/// <summary>
			/// Adds a VoidCodeRow with the specified column types to the VoidCodeTable.
			/// </summary>
			/// <exception cref="ArgumentNullException">row is null.</exception>
			public void AddVoidCodeRow(VoidCodeRow row) {
				// Appends an already created row; unlike AddNewVoidCodeRow, no base rows are
				// created.
				this.Rows.Add(row);
			}
			public VoidCodeRow AddNewVoidCodeRow() {
				// Unlike AddVoidCodeRow, this creates the row through the database layer together
				// with any base rows the schema requires. The table must belong to a DBDataSet or
				// the cast throws.
				return (VoidCodeRow)((DBDataSet)this.DataSet).DB.AddNewRowAndBases((DBDataSet)this.DataSet, dsMB.Schema.T.VoidCode);
			}
			/// <summary>
			/// DataTable calls this for every new row, so rows of this table are always VoidCodeRow
			/// instances and the casts in the indexer hold.
			/// </summary>
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				return new VoidCodeRow(builder);
			}
			protected override global::System.Type GetRowType() {
				return typeof(VoidCodeRow);
			}
			/// <summary>
			/// Removes the specified VoidCodeRow from the VoidCodeDataTable.
			/// </summary>
			public void RemoveVoidCodeRow(VoidCodeRow row) {
				// Removes the row from the collection outright instead of marking it deleted, so
				// no delete is sent to the database for it.
				this.Rows.Remove(row);
			}

		}

		/// <summary>
		///Represents strongly named DataRow class.
		///</summary>
		[Invariant]
		public class VoidCodeRow : DataRow {
			#region Constructors

			internal VoidCodeRow(DataRowBuilder rb) : base(rb) {
			}
			#endregion
			#region Metadata
			/// <summary>
			/// Created on first use and kept for the life of the row; it caches the table it saw
			/// then, so moving the row to another table is not reflected.
			/// </summary>
			public FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			private FAccessor _F;
			#endregion

			#region Accessors to child rows
			/// <summary>
			/// Get the child rows of this row
			/// </summary>
			public dsMB.ItemCountValueVoidRow[] GetItemCountValueVoidVoidCodeIDChildRows() {
				// Returns the void-count rows whose VoidCodeID refers to this row; an empty array
				// if none.
				return (dsMB.ItemCountValueVoidRow[])dsMB.Path.T.ItemCountValueVoid.F.VoidCodeID.GetChildRows(this);
			}
			#endregion
			[Invariant]
			public class FAccessor {
				/// <summary>
				/// Captures the owning table once; a row whose Table is null at this point leaves
				/// every property unusable.
				/// </summary>
				public FAccessor(VoidCodeRow this_row) {
					this_table = (VoidCodeDataTable)this_row.Table;
					this.this_row = this_row;
				}
				readonly VoidCodeDataTable this_table;
				readonly VoidCodeRow this_row;
				public System.Guid Id {
					// No setter: the row key is read only through this accessor.
					get { return (System.Guid)dsMB.Schema.T.VoidCode.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid)); }
				}
				public string Code {
					get { return (string)dsMB.Schema.T.VoidCode.F.Code.EffectiveType.GenericAsNativeType(this_table.F.Code[this_row], typeof(string)); }
					set { this_table.F.Code[this_row] = value; }
				}
				public global::System.Nullable<System.DateTime> Hidden {
					// Null means the record is not hidden; a date value marks it as hidden.
					get { return (System.Nullable<System.DateTime>)dsMB.Schema.T.VoidCode.F.Hidden.EffectiveType.GenericAsNativeType(this_table.F.Hidden[this_row], typeof(System.Nullable<System.DateTime>)); }
					set { this_table.F.Hidden[this_row] = value; }
				}
				public string Desc {
					get { return (string)dsMB.Schema.T.VoidCode.F.Desc.EffectiveType.GenericAsNativeType(this_table.F.Desc[this_row], typeof(string)); }
					set { this_table.F.Desc[this_row] = value; }
				}
				public string Comment {
					get { return (string)dsMB.Schema.T.VoidCode.F.Comment.EffectiveType.GenericAsNativeType(this_table.F.Comment[this_row], typeof(string)); }
					set { this_table.F.Comment[this_row] = value; }
				}
			}
		}
		[Invariant]
		public class WorkOrderDataTable : DBIDataTable {
			#region Constructors

			internal WorkOrderDataTable(DBI_Table tableSchema, IServer s) : base(tableSchema, s) {
				// Initialise the columns before anything reads F; FAccessor looks columns up by
				// name and stores null for any name not yet present.
				Schema.InitColumns(this);
				// Adding or removing a column invalidates the cached accessor so it never holds a
				// column that is no longer in this table.
				Columns.CollectionChanged += delegate (object sender, CollectionChangeEventArgs ea) {
					_F = null;
					};
			}

			#endregion

			#region Metadata
			/// <summary>
			/// Built lazily on first use and rebuilt after any column change; two threads may both
			/// build one, with the same result.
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
			/// Column names here must match the schema names exactly; a mismatch leaves that field
			/// null and the matching row property fails on first use.
			/// </summary>
			internal class FAccessor {
				public FAccessor(WorkOrderDataTable t) {
					Id = (DBIDataColumn)t.Columns["Id"];
					CurrentWorkOrderStateHistoryID = (DBIDataColumn)t.Columns["CurrentWorkOrderStateHistoryID"];
					Number = (DBIDataColumn)t.Columns["Number"];
					UnitLocationID = (DBIDataColumn)t.Columns["UnitLocationID"];
					PMGenerationBatchID = (DBIDataColumn)t.Columns["PMGenerationBatchID"];
					Subject = (DBIDataColumn)t.Columns["Subject"];
					Description = (DBIDataColumn)t.Columns["Description"];
					ClosingComment = (DBIDataColumn)t.Columns["ClosingComment"];
					RequestorID = (DBIDataColumn)t.Columns["RequestorID"];
					WorkCategoryID = (DBIDataColumn)t.Columns["WorkCategoryID"];
					WorkOrderExpenseModelID = (DBIDataColumn)t.Columns["WorkOrderExpenseModelID"];
					AccessCodeID = (DBIDataColumn)t.Columns["AccessCodeID"];
					ProjectID = (DBIDataColumn)t.Columns["ProjectID"];
					WorkOrderPriorityID = (DBIDataColumn)t.Columns["WorkOrderPriorityID"];
					CloseCodeID = (DBIDataColumn)t.Columns["CloseCodeID"];
					Downtime = (DBIDataColumn)t.Columns["Downtime"];
					StartDateEstimate = (DBIDataColumn)t.Columns["StartDateEstimate"];
					EndDateEstimate = (DBIDataColumn)t.Columns["EndDateEstimate"];
					WorkDueDate = (DBIDataColumn)t.Columns["WorkDueDate"];
					SelectPrintFlag = (DBIDataColumn)t.Columns["SelectPrintFlag"];
					TotalDemand = (DBIDataColumn)t.Columns["TotalDemand"];
					TotalActual = (DBIDataColumn)t.Columns["TotalActual"];
					TemporaryStorageEmpty = (DBIDataColumn)t.Columns["TemporaryStorageEmpty"];
				}
				public readonly DBIDataColumn Id;
				public readonly DBIDataColumn CurrentWorkOrderStateHistoryID;
				public readonly DBIDataColumn Number;
				public readonly DBIDataColumn UnitLocationID;
				public readonly DBIDataColumn PMGenerationBatchID;
				public readonly DBIDataColumn Subject;
				public readonly DBIDataColumn Description;
				public readonly DBIDataColumn ClosingComment;
				public readonly DBIDataColumn RequestorID;
				public readonly DBIDataColumn WorkCategoryID;
				public readonly DBIDataColumn WorkOrderExpenseModelID;
				public readonly DBIDataColumn AccessCodeID;
				public readonly DBIDataColumn ProjectID;
				public readonly DBIDataColumn WorkOrderPriorityID;
				public readonly DBIDataColumn CloseCodeID;
				public readonly DBIDataColumn Downtime;
				public readonly DBIDataColumn StartDateEstimate;
				public readonly DBIDataColumn EndDateEstimate;
				public readonly DBIDataColumn WorkDueDate;
				public readonly DBIDataColumn SelectPrintFlag;
				public readonly DBIDataColumn TotalDemand;
				public readonly DBIDataColumn TotalActual;
				public readonly DBIDataColumn TemporaryStorageEmpty;
			}
			#endregion
			#region DataTable overrides
			/// <summary>
			/// Create the same kind of DataTable as a prototype, with all the initialization from the present instance
			/// </summary>
			protected override DataTable CreateInstance() {
				// The copy is built from this table's schema and server, so clones and copies keep
				// the same columns and server binding.
				return new WorkOrderDataTable(this.Schema, this.Server);
			}
			#endregion
			/// <summary>
			/// Returns the number of rows in the DataRowCollection. For strongly typed dataset tables,
			/// we hide this member for users work with DataTables.
			/// </summary>
			[Browsable(false)]
			public int Count {
				get {
					return this.Rows.Count;
				}
			}
			/// <summary>
			/// Provides row-indexed access to the DataRows contained in the DataRowCollection
			/// </summary>
			public WorkOrderRow this[int index] {
				get {
					return ((WorkOrderRow)(this.Rows[index]));
				}
			}
			/// <summary>
			/// Adds a WorkOrderRow with the specified column types to the WorkOrderTable.
			/// </summary>
			/// <exception cref="ArgumentNullException">row is null.</exception>
			public void AddWorkOrderRow(WorkOrderRow row) {
				// Appends an already created row; unlike AddNewWorkOrderRow, no base rows are
				// created.
				this.Rows.Add(row);
			}
			public WorkOrderRow AddNewWorkOrderRow() {
				// Creates the row through the database layer together with any base rows the
				// schema requires, rather than just appending to Rows. The table must belong to a
				// DBDataSet or the cast throws.
				return (WorkOrderRow)((DBDataSet)this.DataSet).DB.AddNewRowAndBases((DBDataSet)this.DataSet, dsMB.Schema.T.WorkOrder);
			}
			/// <summary>
			/// DataTable calls this for every new row, so rows of this table are always
			/// WorkOrderRow instances and the casts in the indexer and parent/child accessors hold.
			/// </summary>
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				return new WorkOrderRow(builder);
			}
			protected override global::System.Type GetRowType() {
				return typeof(WorkOrderRow);
			}
			/// <summary>
			/// Removes the specified WorkOrderRow from the WorkOrderDataTable.
			/// </summary>
			public void RemoveWorkOrderRow(WorkOrderRow row) {
				// Removes the row from the collection outright instead of marking it deleted, so
				// no delete is sent to the database for it.
				this.Rows.Remove(row);
			}

		}

		/// <summary>
		///Represents strongly named DataRow class.
		///</summary>
		[Invariant]
		public partial class WorkOrderRow : DataRow {
			#region Constructors

			internal WorkOrderRow(DataRowBuilder rb) : base(rb) {
			}
			#endregion
			#region Metadata
			/// <summary>
			/// Created on first use and kept for the life of the row, holding the table seen at
			/// that moment.
			/// </summary>
			public FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			private FAccessor _F;
			#endregion

			#region Accessors to parent rows
			/// <summary>
			/// Get the parent row of this row
			/// </summary>
			public dsMB.LocationRow UnitLocationIDParentRow {
				get {
					// Each parent accessor returns null when the reference field is null or no
					// matching parent row is loaded.
					return (dsMB.LocationRow)dsMB.Path.T.WorkOrder.F.UnitLocationID.GetParentRow(this);
				}
			}
			/// <summary>
			/// Get the parent row of this row
			/// </summary>
			public dsMB.PMGenerationBatchRow PMGenerationBatchIDParentRow {
				get {
					return (dsMB.PMGenerationBatchRow)dsMB.Path.T.WorkOrder.F.PMGenerationBatchID.GetParentRow(this);
				}
			}
			/// <summary>
			/// Get the parent row of this row
			/// </summary>
			public dsMB.WorkOrderStateHistoryRow CurrentWorkOrderStateHistoryIDParentRow {
				get {
					// The work order refers to its current state history record, while
					// GetWorkOrderStateHistoryWorkOrderIDChildRows returns the whole history for
					// this order.
					return (dsMB.WorkOrderStateHistoryRow)dsMB.Path.T.WorkOrder.F.CurrentWorkOrderStateHistoryID.GetParentRow(this);
				}
			}
			/// <summary>
			/// Get the parent row of this row
			/// </summary>
			public dsMB.RequestorRow RequestorIDParentRow {
				get {
					return (dsMB.RequestorRow)dsMB.Path.T.WorkOrder.F.RequestorID.GetParentRow(this);
				}
			}
			/// <summary>
			/// Get the parent row of this row
			/// </summary>
			public dsMB.WorkCategoryRow WorkCategoryIDParentRow {
				get {
					return (dsMB.WorkCategoryRow)dsMB.Path.T.WorkOrder.F.WorkCategoryID.GetParentRow(this);
				}
			}
			/// <summary>
			/// Get the parent row of this row
			/// </summary>
			public dsMB.WorkOrderExpenseModelRow WorkOrderExpenseModelIDParentRow {
				get {
					return (dsMB.WorkOrderExpenseModelRow)dsMB.Path.T.WorkOrder.F.WorkOrderExpenseModelID.GetParentRow(this);
				}
			}
			/// <summary>
			/// Get the parent row of this row
			/// </summary>
			public dsMB.AccessCodeRow AccessCodeIDParentRow {
				get {
					return (dsMB.AccessCodeRow)dsMB.Path.T.WorkOrder.F.AccessCodeID.GetParentRow(this);
				}
			}
			/// <summary>
			/// Get the parent row of this row
			/// </summary>
			public dsMB.ProjectRow ProjectIDParentRow {
				get {
					return (dsMB.ProjectRow)dsMB.Path.T.WorkOrder.F.ProjectID.GetParentRow(this);
				}
			}
			/// <summary>
			/// Get the parent row of this row
			/// </summary>
			public dsMB.WorkOrderPriorityRow WorkOrderPriorityIDParentRow {
				get {
					return (dsMB.WorkOrderPriorityRow)dsMB.Path.T.WorkOrder.F.WorkOrderPriorityID.GetParentRow(this);
				}
			}
			/// <summary>
			/// Get the parent row of this row
			/// </summary>
			public dsMB.CloseCodeRow CloseCodeIDParentRow {
				get {
					return (dsMB.CloseCodeRow)dsMB.Path.T.WorkOrder.F.CloseCodeID.GetParentRow(this);
				}
			}
			#endregion

			#region Accessors to child rows
			/// <summary>
			/// Get the child rows of this row
			/// </summary>
			public dsMB.ExternalTagRow[] GetExternalTagWorkOrderIDChildRows() {
				return (dsMB.ExternalTagRow[])dsMB.Path.T.ExternalTag.F.WorkOrderID.GetChildRows(this);
			}
			/// <summary>
			/// Get the child rows of this row
			/// </summary>
			public dsMB.ItemLocationReportRow[] GetItemLocationReportWorkOrderIDChildRows() {
				return (dsMB.ItemLocationReportRow[])dsMB.Path.T.ItemLocationReport.F.WorkOrderID.GetChildRows(this);
			}
			/// <summary>
			/// Get the child rows of this row
			/// </summary>
			public dsMB.TemporaryItemLocationRow[] GetTemporaryItemLocationWorkOrderIDChildRows() {
				return (dsMB.TemporaryItemLocationRow[])dsMB.Path.T.TemporaryItemLocation.F.WorkOrderID.GetChildRows(this);
			}
			/// <summary>
			/// Get the child rows of this row
			/// </summary>
			public dsMB.ReceivingReportRow[] GetReceivingReportWorkOrderIDChildRows() {
				return (dsMB.ReceivingReportRow[])dsMB.Path.T.ReceivingReport.F.WorkOrderID.GetChildRows(this);
			}
			/// <summary>
			/// Get the child rows of this row
			/// </summary>
			public dsMB.RequestedWorkOrderRow[] GetRequestedWorkOrderWorkOrderIDChildRows() {
				return (dsMB.RequestedWorkOrderRow[])dsMB.Path.T.RequestedWorkOrder.F.WorkOrderID.GetChildRows(this);
			}
			/// <summary>
			/// Get the child rows of this row
			/// </summary>
			public dsMB.ChargebackRow[] GetChargebackWorkOrderIDChildRows() {
				return (dsMB.ChargebackRow[])dsMB.Path.T.Chargeback.F.WorkOrderID.GetChildRows(this);
			}
			/// <summary>
			/// Get the child rows of this row
			/// </summary>
			public dsMB.DemandRow[] GetDemandWorkOrderIDChildRows() {
				return (dsMB.DemandRow[])dsMB.Path.T.Demand.F.WorkOrderID.GetChildRows(this);
			}
			/// <summary>
			/// Get the child rows of this row
			/// </summary>
			public dsMB.WorkOrderTemporaryStorageRow[] GetWorkOrderTemporaryStorageWorkOrderIDChildRows() {
				return (dsMB.WorkOrderTemporaryStorageRow[])dsMB.Path.T.WorkOrderTemporaryStorage.F.WorkOrderID.GetChildRows(this);
			}
			/// <summary>
			/// Get the child rows of this row
			/// </summary>
			public dsMB.WorkOrderMiscellaneousRow[] GetWorkOrderMiscellaneousWorkOrderIDChildRows() {
				return (dsMB.WorkOrderMiscellaneousRow[])dsMB.Path.T.WorkOrderMiscellaneous.F.WorkOrderID.GetChildRows(this);
			}
			/// <summary>
			/// Get the child rows of this row
			/// </summary>
			public dsMB.WorkOrderAssigneeProspectRow[] GetWorkOrderAssigneeProspectWorkOrderIDChildRows() {
				return (dsMB.WorkOrderAssigneeProspectRow[])dsMB.Path.T.WorkOrderAssigneeProspect.F.WorkOrderID.GetChildRows(this);
			}
			/// <summary>
			/// Get the child rows of this row
			/// </summary>
			public dsMB.WorkOrderAssignmentRow[] GetWorkOrderAssignmentWorkOrderIDChildRows() {
				return (dsMB.WorkOrderAssignmentRow[])dsMB.Path.T.WorkOrderAssignment.F.WorkOrderID.GetChildRows(this);
			}
			/// <summary>
			/// Get the child rows of this row
			/// </summary>
			public dsMB.WorkOrderAssignmentByAssigneeRow[] GetWorkOrderAssignmentByAssigneeWorkOrderIDChildRows() {
				return (dsMB.WorkOrderAssignmentByAssigneeRow[])dsMB.Path.T.WorkOrderAssignmentByAssignee.F.WorkOrderID.GetChildRows(this);
			}
			/// <summary>
			/// Get the child rows of this row
			/// </summary>
			public dsMB.WorkOrderAssignmentAllRow[] GetWorkOrderAssignmentAllWorkOrderIDChildRows() {
				return (dsMB.WorkOrderAssignmentAllRow[])dsMB.Path.T.WorkOrderAssignmentAll.F.WorkOrderID.GetChildRows(this);
			}
			/// <summary>
			/// Get the child rows of this row
			/// </summary>
			public dsMB.WorkOrderAssignmentAndUnassignedWorkOrderRow[] GetWorkOrderAssignmentAndUnassignedWorkOrderWorkOrderIDChildRows() {
				return (dsMB.WorkOrderAssignmentAndUnassignedWorkOrderRow[])dsMB.Path.T.WorkOrderAssignmentAndUnassignedWorkOrder.F.WorkOrderID.GetChildRows(this);
			}
			/// <summary>
			/// Get the child rows of this row
			/// </summary>
			public dsMB.WorkOrderAssignmentNotificationRow[] GetWorkOrderAssignmentNotificationWorkOrderIDChildRows() {
				return (dsMB.WorkOrderAssignmentNotificationRow[])dsMB.Path.T.WorkOrderAssignmentNotification.F.WorkOrderID.GetChildRows(this);
			}
			/// <summary>
			/// Get the child rows of this row
			/// </summary>
			public dsMB.WorkOrderExtrasRow[] GetWorkOrderExtrasWorkOrderIDChildRows() {
				return (dsMB.WorkOrderExtrasRow[])dsMB.Path.T.WorkOrderExtras.F.WorkOrderID.GetChildRows(this);
			}
			/// <summary>
			/// Get the child rows of this row
			/// </summary>
			public dsMB.WorkOrderStateHistoryRow[] GetWorkOrderStateHistoryWorkOrderIDChildRows() {
				return (dsMB.WorkOrderStateHistoryRow[])dsMB.Path.T.WorkOrderStateHistory.F.WorkOrderID.GetChildRows(this);
			}
			/// <summary>
			/// Get the child rows of this row
			/// </summary>
			public dsMB.WorkOrderFormReportRow[] GetWorkOrderFormReportWorkOrderIDChildRows() {
				return (dsMB.WorkOrderFormReportRow[])dsMB.Path.T.WorkOrderFormReport.F.WorkOrderID.GetChildRows(this);
			}
			/// <summary>
			/// Get the child rows of this row
			/// </summary>
			public dsMB.WorkOrderFormReportRow[] GetWorkOrderFormReportNoLabelWorkOrderIDChildRows() {
				// Same row type as the previous method, but follows the NoLabelWorkOrderID path
				// instead of WorkOrderID, so it can return a different set of rows.
				return (dsMB.WorkOrderFormReportRow[])dsMB.Path.T.WorkOrderFormReport.F.NoLabelWorkOrderID.GetChildRows(this);
			}
			/// <summary>
			/// Get the child rows of this row
			/// </summary>
			public dsMB.WorkOrderPurchaseOrderRow[] GetWorkOrderPurchaseOrderWorkOrderIDChildRows() {
				return (dsMB.WorkOrderPurchaseOrderRow[])dsMB.Path.T.WorkOrderPurchaseOrder.F.WorkOrderID.GetChildRows(this);
			}
			/// <summary>
			/// Get the child rows of this row
			/// </summary>
			public dsMB.WorkOrderPurchaseOrderLinkageRow[] GetWorkOrderPurchaseOrderLinkageLinkedWorkOrderIDChildRows() {
				// Follows the LinkedWorkOrderID reference rather than WorkOrderID.
				return (dsMB.WorkOrderPurchaseOrderLinkageRow[])dsMB.Path.T.WorkOrderPurchaseOrderLinkage.F.LinkedWorkOrderID.GetChildRows(this);
			}
			#endregion
		}
	}
}
