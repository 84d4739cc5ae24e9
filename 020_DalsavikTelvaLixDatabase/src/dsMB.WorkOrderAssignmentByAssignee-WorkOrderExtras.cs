/*
 * Typed DataTable and DataRow classes for four read-oriented tables: work orders paired with their
 * assignee (or none), work order counts per status, work order counts per priority, and
 * per-end-date work order counts. The file also adds column properties to the
 * WorkOrderAssignmentByAssignee row accessor and a field to WorkOrderExtrasDataTable. Each table
 * resolves its columns by name into an FAccessor cached in _F and drops that cache whenever its
 * column collection changes. Each row's FAccessor reads a cell through the table accessor's
 * column, then converts it with the schema column's EffectiveType; writes assign the value
 * straight to the column. Schema.InitColumns must have run before any F is used, because accessor
 * construction looks columns up by name.
 */
namespace Dalsavik.TelvaLix.Database {
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Data;
	using System.Data.SqlTypes;
	using Dalsavik.Libraries.DBAccess;
	using Dalsavik.Libraries.DBILibrary;
	using Dalsavik.Libraries.Translation;
	using Dalsavik.Libraries.XAF.Database.Layout;
	using TSI = Dalsavik.Libraries.TypeInfo;
	public partial class dsMB : XAFDataSet {
		/// <summary>
		/// An untyped DataTable that exposes any extra data columns that client code would find useful.
		/// </summary>
		[Invariant]
		public partial class WorkOrderExtrasDataTable : DBIDataTable {
			private FAccessor? _F = null;
		}
		/// <summary>
		/// One row of the WorkOrderAssignmentAndUnassignedWorkOrder view, pairing a WorkOrder with its assignee, or with none if the WorkOrder is waiting for assignment
		/// </summary>
		[Invariant]
		public class WorkOrderAssignmentAndUnassignedWorkOrderRow : DataRow {
			/// <summary>
			/// Provides strongly-typed access to the columns of the WorkOrderAssignmentAndUnassignedWorkOrderRow.
			/// </summary>
			[Invariant]
			public class FAccessor(WorkOrderAssignmentAndUnassignedWorkOrderRow this_row) {
				/// <summary>
				/// Captured once when the accessor is built; the cast throws InvalidCastException
				/// if the row's Table is not this table type. Column references are not captured
				/// here, so every read goes through this_table.F and picks up a rebuilt table
				/// accessor after column changes.
				/// </summary>
				private readonly WorkOrderAssignmentAndUnassignedWorkOrderDataTable this_table=((WorkOrderAssignmentAndUnassignedWorkOrderDataTable)this_row.Table);
				private readonly WorkOrderAssignmentAndUnassignedWorkOrderRow this_row=this_row;
				public System.Guid Id {
					get {
						// Read-only: the raw cell comes from the table accessor's column indexed
						// by this row, and GenericAsNativeType converts it to the native type; the
						// outer cast unboxes, so it throws if the conversion does not yield a
						// Guid.
						return (System.Guid)((TypedObject)Schema.T.WorkOrderAssignmentAndUnassignedWorkOrder.F.Id).EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid));
					}
				}
				public System.Guid? WorkOrderAssigneeID {
					get {
						// Nullable because a null WorkOrderAssigneeID marks a work order that has
						// no assignee in this table.
						return (System.Guid?)((TypedObject)Schema.T.WorkOrderAssignmentAndUnassignedWorkOrder.F.WorkOrderAssigneeID).EffectiveType.GenericAsNativeType(this_table.F.WorkOrderAssigneeID[this_row], typeof(System.Guid?));
					}
					set {
						// Writes bypass the EffectiveType conversion used by the getter and hand
						// the value directly to the column indexer.
						this_table.F.WorkOrderAssigneeID[this_row]=value;
					}
				}
				public System.Guid WorkOrderID {
					get {
						return (System.Guid)((TypedObject)Schema.T.WorkOrderAssignmentAndUnassignedWorkOrder.F.WorkOrderID).EffectiveType.GenericAsNativeType(this_table.F.WorkOrderID[this_row], typeof(System.Guid));
					}
					set {
						this_table.F.WorkOrderID[this_row]=value;
					}
				}
			}
			/// <summary>
			/// The WorkOrderAssigneerow referenced by parentrelation[id=WorkOrderAssigneeID] for the current row.
			/// </summary>
			public WorkOrderAssigneeRow? WorkOrderAssigneeIDParentRow {
				get {
					// The result type is nullable, matching the nullable WorkOrderAssigneeID, so
					// callers must handle the unassigned case.
					return (WorkOrderAssigneeRow?)Path.T.WorkOrderAssignmentAndUnassignedWorkOrder.F.WorkOrderAssigneeID.GetParentRow(this);
				}
			}
			/// <summary>
			/// The WorkOrderrow referenced by parentrelation[id=WorkOrderID] for the current row.
			/// </summary>
			public WorkOrderRow WorkOrderIDParentRow {
				get {
					// WorkOrderID is a non-nullable Guid here, so the parent WorkOrder row is cast
					// without a null allowance.
					return (WorkOrderRow)Path.T.WorkOrderAssignmentAndUnassignedWorkOrder.F.WorkOrderID.GetParentRow(this);
				}
			}
			/// <summary>
			/// Per-row accessor cache, built on first read of F and then reused for the life of the
			/// row.
			/// </summary>
			private FAccessor? _F = null;
			/// <summary>
			/// The FAccessor specific to the current type of row.
			/// </summary>
			public FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			/// <summary>
			/// Internal: rows are created by the table's NewRowFromBuilder, not directly by client
			/// code.
			/// </summary>
			internal WorkOrderAssignmentAndUnassignedWorkOrderRow(DataRowBuilder rb) : base(rb) {
			}
		}
		/// <summary>
		/// A typed DataTable that groups WorkOrders by assignee. The WorkOrderAssigneeID of each row is either null, indicating the WorkOrder is unassigned, or is one of the WorkOrderAssignee rows
		/// </summary>
		[Invariant]
		public class WorkOrderAssignmentAndUnassignedWorkOrderDataTable : DBIDataTable {
			/// <summary>
			/// Provides strongly-typed access to the columns of the WorkOrderAssignmentAndUnassignedWorkOrderDataTable.
			/// </summary>
			internal class FAccessor(WorkOrderAssignmentAndUnassignedWorkOrderDataTable t) {
				/// <summary>
				/// A missing column makes the cast yield null, not an exception, so the failure
				/// only shows later as a NullReferenceException on use; a column of another type
				/// throws InvalidCastException here.
				/// </summary>
				public readonly DBIDataColumn Id=(DBIDataColumn)(((DataTable)t).Columns["Id"]!);
				public readonly DBIDataColumn WorkOrderAssigneeID=(DBIDataColumn)(((DataTable)t).Columns["WorkOrderAssigneeID"]!);
				public readonly DBIDataColumn WorkOrderID=(DBIDataColumn)(((DataTable)t).Columns["WorkOrderID"]!);
			}
			/// <summary>
			/// Holds resolved column references; reset to null by the constructor's
			/// CollectionChanged handler so the next F read looks the columns up again.
			/// </summary>
			private FAccessor? _F = null;
			internal FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			internal WorkOrderAssignmentAndUnassignedWorkOrderDataTable(DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s) : base(tableSchema, s) {
				// Must run before F is first read, since FAccessor indexes Columns by name; the
				// handler is attached afterwards, so the columns it adds do not clear the cache.
				Schema.InitColumns(this);
				// Any add, remove or clear of columns discards the cached accessor, e.g. adding a
				// column after F was read makes the next F read build a fresh FAccessor.
				Columns.CollectionChanged += delegate (object sender, System.ComponentModel.CollectionChangeEventArgs ea) {
						_F = null;
					};
			}
			/// <summary>
			/// DataTable.Clone and Copy call CreateInstance, so overriding it keeps clones of the
			/// same typed class with the same schema and server.
			/// </summary>
			protected override DataTable CreateInstance() {
				return new WorkOrderAssignmentAndUnassignedWorkOrderDataTable(Schema, Server);
			}
			/// <summary>
			/// Hidden from designers and property grids; it just mirrors Rows.Count.
			/// </summary>
			[Browsable(false)]
			public int Count {
				get {
					return Rows.Count;
				}
			}
			/// <summary>
			/// Casts the stored row to the typed row; an out-of-range index throws from the Rows
			/// collection.
			/// </summary>
			public WorkOrderAssignmentAndUnassignedWorkOrderRow this[int index] {
				get {
					return (WorkOrderAssignmentAndUnassignedWorkOrderRow)Rows[index];
				}
			}
			public void AddWorkOrderAssignmentAndUnassignedWorkOrderRow(WorkOrderAssignmentAndUnassignedWorkOrderRow row) {
				// DataRowCollection.Add throws if the row already belongs to a table or was
				// created by a different table.
				Rows.Add(row);
			}
			public WorkOrderAssignmentAndUnassignedWorkOrderRow AddNewWorkOrderAssignmentAndUnassignedWorkOrderRow() {
				// Requires the table to live in a DBDataSet: the database object of that set
				// builds and adds the row for this schema table, and the result is cast back to
				// the typed row.
				return (WorkOrderAssignmentAndUnassignedWorkOrderRow)((DBDataSet)DataSet).DB.AddNewRowAndBases((DBDataSet)DataSet, dsMB.Schema.T.WorkOrderAssignmentAndUnassignedWorkOrder);
			}
			/// <summary>
			/// Makes DataTable.NewRow and the builder machinery produce the typed row, which the
			/// indexer and accessors rely on when they cast.
			/// </summary>
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				return new WorkOrderAssignmentAndUnassignedWorkOrderRow(builder);
			}
			protected override Type GetRowType() {
				return typeof(WorkOrderAssignmentAndUnassignedWorkOrderRow);
			}
			public void RemoveWorkOrderAssignmentAndUnassignedWorkOrderRow(WorkOrderAssignmentAndUnassignedWorkOrderRow row) {
				// DataRowCollection.Remove drops the row outright, like Delete followed by
				// AcceptChanges, so no pending deletion is left on the row.
				Rows.Remove(row);
			}
		}
		public partial class WorkOrderAssignmentByAssigneeRow : DataRow {
			public partial class FAccessor {
				/// <summary>
				/// Uses the this_table and this_row fields of the same accessor, and follows the
				/// same read-convert and write-direct pattern as the other row accessors.
				/// </summary>
				public System.Guid Id {
					get {
						return (System.Guid)((TypedObject)Schema.T.WorkOrderAssignmentByAssignee.F.Id).EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid));
					}
				}
				/// <summary>
				/// All three ID columns of this accessor are nullable, so a null stored value comes
				/// back as null after conversion.
				/// </summary>
				public System.Guid? WorkOrderAssignmentID {
					get {
						return (System.Guid?)((TypedObject)Schema.T.WorkOrderAssignmentByAssignee.F.WorkOrderAssignmentID).EffectiveType.GenericAsNativeType(this_table.F.WorkOrderAssignmentID[this_row], typeof(System.Guid?));
					}
					set {
						this_table.F.WorkOrderAssignmentID[this_row]=value;
					}
				}
				public System.Guid? WorkOrderID {
					get {
						return (System.Guid?)((TypedObject)Schema.T.WorkOrderAssignmentByAssignee.F.WorkOrderID).EffectiveType.GenericAsNativeType(this_table.F.WorkOrderID[this_row], typeof(System.Guid?));
					}
					set {
						this_table.F.WorkOrderID[this_row]=value;
					}
				}
				public System.Guid? ContactID {
					get {
						return (System.Guid?)((TypedObject)Schema.T.WorkOrderAssignmentByAssignee.F.ContactID).EffectiveType.GenericAsNativeType(this_table.F.ContactID[this_row], typeof(System.Guid?));
					}
					set {
						this_table.F.ContactID[this_row]=value;
					}
				}
			}
		}
		/// <summary>
		/// One row of the WorkOrderCountsByStatusDataTable.
		/// </summary>
		[Invariant]
		public class WorkOrderCountsByStatusRow : DataRow {
			/// <summary>
			/// Provides strongly-typed access to the columns of the WorkOrderCountsByStatusRow.
			/// </summary>
			[Invariant]
			public class FAccessor(WorkOrderCountsByStatusRow this_row) {
				/// <summary>
				/// Same capture as the other row accessors; it throws InvalidCastException if the
				/// row's table is not a WorkOrderCountsByStatusDataTable.
				/// </summary>
				private readonly WorkOrderCountsByStatusDataTable this_table=((WorkOrderCountsByStatusDataTable)this_row.Table);
				private readonly WorkOrderCountsByStatusRow this_row=this_row;
				public System.Guid Id {
					get {
						return (System.Guid)((TypedObject)Schema.T.WorkOrderCountsByStatus.F.Id).EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid));
					}
				}
				public System.Guid WorkOrderStateHistoryStatusID {
					get {
						// Non-nullable: the getter's unboxing fails if the stored value does not
						// convert to a Guid.
						return (System.Guid)((TypedObject)Schema.T.WorkOrderCountsByStatus.F.WorkOrderStateHistoryStatusID).EffectiveType.GenericAsNativeType(this_table.F.WorkOrderStateHistoryStatusID[this_row], typeof(System.Guid));
					}
					set {
						this_table.F.WorkOrderStateHistoryStatusID[this_row]=value;
					}
				}
				public int WorkOrderCount {
					get {
						// The count comes back as int after EffectiveType conversion; the unboxing
						// cast requires the conversion to yield an int.
						return (int)((TypedObject)Schema.T.WorkOrderCountsByStatus.F.WorkOrderCount).EffectiveType.GenericAsNativeType(this_table.F.WorkOrderCount[this_row], typeof(int));
					}
					set {
						this_table.F.WorkOrderCount[this_row]=value;
					}
				}
			}
			/// <summary>
			/// The WorkOrderStateHistoryStatusrow referenced by parentrelation[id=WorkOrderStateHistoryStatusID] for the current row.
			/// </summary>
			public WorkOrderStateHistoryStatusRow WorkOrderStateHistoryStatusIDParentRow {
				get {
					// Follows the WorkOrderStateHistoryStatusID relation path from this row to the
					// matching status row.
					return (WorkOrderStateHistoryStatusRow)Path.T.WorkOrderCountsByStatus.F.WorkOrderStateHistoryStatusID.GetParentRow(this);
				}
			}
			/// <summary>
			/// Cached per row on first read of F and reused afterwards.
			/// </summary>
			private FAccessor? _F = null;
			/// <summary>
			/// The FAccessor specific to the current type of row.
			/// </summary>
			public FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			internal WorkOrderCountsByStatusRow(DataRowBuilder rb) : base(rb) {
			}
		}
		/// <summary>
		/// A typed DataTable that contains the Id of a WorkOrderStateHistoryStatus and the count of WorkOrders with that status
		/// </summary>
		[Invariant]
		public class WorkOrderCountsByStatusDataTable : DBIDataTable {
			/// <summary>
			/// Provides strongly-typed access to the columns of the WorkOrderCountsByStatusDataTable.
			/// </summary>
			internal class FAccessor(WorkOrderCountsByStatusDataTable t) {
				public readonly DBIDataColumn Id=(DBIDataColumn)(((DataTable)t).Columns["Id"]!);
				/// <summary>
				/// Column names must match those created by Schema.InitColumns; a mismatch leaves
				/// the field null.
				/// </summary>
				public readonly DBIDataColumn WorkOrderStateHistoryStatusID=(DBIDataColumn)(((DataTable)t).Columns["WorkOrderStateHistoryStatusID"]!);
				public readonly DBIDataColumn WorkOrderCount=(DBIDataColumn)(((DataTable)t).Columns["WorkOrderCount"]!);
			}
			private FAccessor? _F = null;
			internal FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			internal WorkOrderCountsByStatusDataTable(DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s) : base(tableSchema, s) {
				// Columns have to exist before the CollectionChanged handler or F is used, so
				// initialisation comes first.
				Schema.InitColumns(this);
				// Clearing the cache here makes the next F read re-resolve all three column
				// references.
				Columns.CollectionChanged += delegate (object sender, System.ComponentModel.CollectionChangeEventArgs ea) {
						_F = null;
					};
			}
			protected override DataTable CreateInstance() {
				// Rebuilds the same typed table from this table's Schema and Server when DataTable
				// clones or copies it.
				return new WorkOrderCountsByStatusDataTable(Schema, Server);
			}
			[Browsable(false)]
			public int Count {
				get {
					return Rows.Count;
				}
			}
			public WorkOrderCountsByStatusRow this[int index] {
				get {
					return (WorkOrderCountsByStatusRow)Rows[index];
				}
			}
			public void AddWorkOrderCountsByStatusRow(WorkOrderCountsByStatusRow row) {
				Rows.Add(row);
			}
			public WorkOrderCountsByStatusRow AddNewWorkOrderCountsByStatusRow() {
				// Needs the table to sit in a DBDataSet; the new row is created for the
				// WorkOrderCountsByStatus schema table and cast to the typed row.
				return (WorkOrderCountsByStatusRow)((DBDataSet)DataSet).DB.AddNewRowAndBases((DBDataSet)DataSet, dsMB.Schema.T.WorkOrderCountsByStatus);
			}
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				// GetRowType below must name the same class, so rows built here and the declared
				// row type agree.
				return new WorkOrderCountsByStatusRow(builder);
			}
			protected override Type GetRowType() {
				return typeof(WorkOrderCountsByStatusRow);
			}
			public void RemoveWorkOrderCountsByStatusRow(WorkOrderCountsByStatusRow row) {
				Rows.Remove(row);
			}
		}
		/// <summary>
		/// One row of the WorkOrderCountsByPriorityDataTable.
		/// </summary>
		[Invariant]
		public class WorkOrderCountsByPriorityRow : DataRow {
			/// <summary>
			/// Provides strongly-typed access to the columns of the WorkOrderCountsByPriorityRow.
			/// </summary>
			[Invariant]
			public class FAccessor(WorkOrderCountsByPriorityRow this_row) {
				/// <summary>
				/// Binds the accessor to its row's table, which must be a
				/// WorkOrderCountsByPriorityDataTable or the cast throws.
				/// </summary>
				private readonly WorkOrderCountsByPriorityDataTable this_table=((WorkOrderCountsByPriorityDataTable)this_row.Table);
				private readonly WorkOrderCountsByPriorityRow this_row=this_row;
				public System.Guid Id {
					get {
						return (System.Guid)((TypedObject)Schema.T.WorkOrderCountsByPriority.F.Id).EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid));
					}
				}
				public System.Guid WorkOrderPriorityID {
					get {
						// Non-nullable Guid, matching the non-nullable parent row property below.
						return (System.Guid)((TypedObject)Schema.T.WorkOrderCountsByPriority.F.WorkOrderPriorityID).EffectiveType.GenericAsNativeType(this_table.F.WorkOrderPriorityID[this_row], typeof(System.Guid));
					}
					set {
						this_table.F.WorkOrderPriorityID[this_row]=value;
					}
				}
				public int WorkOrderCount {
					get {
						// Converted through the schema column's EffectiveType, then unboxed to
						// int.
						return (int)((TypedObject)Schema.T.WorkOrderCountsByPriority.F.WorkOrderCount).EffectiveType.GenericAsNativeType(this_table.F.WorkOrderCount[this_row], typeof(int));
					}
					set {
						this_table.F.WorkOrderCount[this_row]=value;
					}
				}
			}
			/// <summary>
			/// The WorkOrderPriorityrow referenced by parentrelation[id=WorkOrderPriorityID] for the current row.
			/// </summary>
			public WorkOrderPriorityRow WorkOrderPriorityIDParentRow {
				get {
					// Resolves the WorkOrderPriority row that this count row's WorkOrderPriorityID
					// points to.
					return (WorkOrderPriorityRow)Path.T.WorkOrderCountsByPriority.F.WorkOrderPriorityID.GetParentRow(this);
				}
			}
			private FAccessor? _F = null;
			/// <summary>
			/// The FAccessor specific to the current type of row.
			/// </summary>
			public FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			internal WorkOrderCountsByPriorityRow(DataRowBuilder rb) : base(rb) {
			}
		}
		/// <summary>
		/// A typed DataTable that contains the Id of a WorkOrderPriority and the count of WorkOrders with that priority
		/// </summary>
		[Invariant]
		public class WorkOrderCountsByPriorityDataTable : DBIDataTable {
			/// <summary>
			/// Provides strongly-typed access to the columns of the WorkOrderCountsByPriorityDataTable.
			/// </summary>
			internal class FAccessor(WorkOrderCountsByPriorityDataTable t) {
				public readonly DBIDataColumn Id=(DBIDataColumn)(((DataTable)t).Columns["Id"]!);
				/// <summary>
				/// Looked up by name once per accessor build; the result stays valid until the
				/// column collection changes.
				/// </summary>
				public readonly DBIDataColumn WorkOrderPriorityID=(DBIDataColumn)(((DataTable)t).Columns["WorkOrderPriorityID"]!);
				public readonly DBIDataColumn WorkOrderCount=(DBIDataColumn)(((DataTable)t).Columns["WorkOrderCount"]!);
			}
			private FAccessor? _F = null;
			internal FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			internal WorkOrderCountsByPriorityDataTable(DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s) : base(tableSchema, s) {
				// Columns must be initialised before F is first used.
				Schema.InitColumns(this);
				// Any column change resets the cached accessor so stale column references are not
				// used.
				Columns.CollectionChanged += delegate (object sender, System.ComponentModel.CollectionChangeEventArgs ea) {
						_F = null;
					};
			}
			protected override DataTable CreateInstance() {
				return new WorkOrderCountsByPriorityDataTable(Schema, Server);
			}
			[Browsable(false)]
			public int Count {
				get {
					return Rows.Count;
				}
			}
			public WorkOrderCountsByPriorityRow this[int index] {
				get {
					return (WorkOrderCountsByPriorityRow)Rows[index];
				}
			}
			public void AddWorkOrderCountsByPriorityRow(WorkOrderCountsByPriorityRow row) {
				Rows.Add(row);
			}
			public WorkOrderCountsByPriorityRow AddNewWorkOrderCountsByPriorityRow() {
				// The owning DBDataSet's database object creates and adds the row for the
				// WorkOrderCountsByPriority schema table.
				return (WorkOrderCountsByPriorityRow)((DBDataSet)DataSet).DB.AddNewRowAndBases((DBDataSet)DataSet, dsMB.Schema.T.WorkOrderCountsByPriority);
			}
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				return new WorkOrderCountsByPriorityRow(builder);
			}
			protected override Type GetRowType() {
				return typeof(WorkOrderCountsByPriorityRow);
			}
			public void RemoveWorkOrderCountsByPriorityRow(WorkOrderCountsByPriorityRow row) {
				// Removes the row from the collection without leaving it as a pending deletion.
				Rows.Remove(row);
			}
		}
		/// <summary>
		/// One row of the WorkOrderEndDateHistogram.
		/// </summary>
		[Invariant]
		public class WorkOrderEndDateHistogramRow : DataRow {
			/// <summary>
			/// Provides strongly-typed access to the columns of the WorkOrderEndDateHistogramRow.
			/// </summary>
			[Invariant]
			public class FAccessor(WorkOrderEndDateHistogramRow this_row) {
				/// <summary>
				/// Binds the accessor to a WorkOrderEndDateHistogramDataTable; any other table type
				/// makes the cast throw.
				/// </summary>
				private readonly WorkOrderEndDateHistogramDataTable this_table=((WorkOrderEndDateHistogramDataTable)this_row.Table);
				private readonly WorkOrderEndDateHistogramRow this_row=this_row;
				public System.Guid Id {
					get {
						return (System.Guid)((TypedObject)Schema.T.WorkOrderEndDateHistogram.F.Id).EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid));
					}
				}
				public System.DateTime WorkEndDate {
					get {
						// Unboxed to a non-nullable DateTime, so the converted value must be a
						// DateTime.
						return (System.DateTime)((TypedObject)Schema.T.WorkOrderEndDateHistogram.F.WorkEndDate).EffectiveType.GenericAsNativeType(this_table.F.WorkEndDate[this_row], typeof(System.DateTime));
					}
					set {
						this_table.F.WorkEndDate[this_row]=value;
					}
				}
				public int PMWorkOrderCount {
					get {
						// Each of the four counts in this row uses the same read path: column
						// cell, EffectiveType conversion, then unboxing to int.
						return (int)((TypedObject)Schema.T.WorkOrderEndDateHistogram.F.PMWorkOrderCount).EffectiveType.GenericAsNativeType(this_table.F.PMWorkOrderCount[this_row], typeof(int));
					}
					set {
						// Setters write the int straight to the column without the getter's
						// conversion.
						this_table.F.PMWorkOrderCount[this_row]=value;
					}
				}
				public int CMWorkOrderCount {
					get {
						return (int)((TypedObject)Schema.T.WorkOrderEndDateHistogram.F.CMWorkOrderCount).EffectiveType.GenericAsNativeType(this_table.F.CMWorkOrderCount[this_row], typeof(int));
					}
					set {
						this_table.F.CMWorkOrderCount[this_row]=value;
					}
				}
				public int RequestedPMWorkOrderCount {
					get {
						return (int)((TypedObject)Schema.T.WorkOrderEndDateHistogram.F.RequestedPMWorkOrderCount).EffectiveType.GenericAsNativeType(this_table.F.RequestedPMWorkOrderCount[this_row], typeof(int));
					}
					set {
						this_table.F.RequestedPMWorkOrderCount[this_row]=value;
					}
				}
				public int RequestedCMWorkOrderCount {
					get {
						return (int)((TypedObject)Schema.T.WorkOrderEndDateHistogram.F.RequestedCMWorkOrderCount).EffectiveType.GenericAsNativeType(this_table.F.RequestedCMWorkOrderCount[this_row], typeof(int));
					}
					set {
						this_table.F.RequestedCMWorkOrderCount[this_row]=value;
					}
				}
			}
			/// <summary>
			/// Per-row accessor cache; this row type has no parent-row property, so F is the only
			/// way to its columns.
			/// </summary>
			private FAccessor? _F = null;
			/// <summary>
			/// The FAccessor specific to the current type of row.
			/// </summary>
			public FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			internal WorkOrderEndDateHistogramRow(DataRowBuilder rb) : base(rb) {
			}
		}
		/// <summary>
		/// A typed DataTable that contains rows of system data holding pairs of Id's and counts for the WorkOrder end date Histogram.
		/// </summary>
		[Invariant]
		public class WorkOrderEndDateHistogramDataTable : DBIDataTable {
			/// <summary>
			/// Provides strongly-typed access to the columns of the WorkOrderEndDateHistogramDataTable.
			/// </summary>
			internal class FAccessor(WorkOrderEndDateHistogramDataTable t) {
				public readonly DBIDataColumn Id=(DBIDataColumn)(((DataTable)t).Columns["Id"]!);
				public readonly DBIDataColumn WorkEndDate=(DBIDataColumn)(((DataTable)t).Columns["WorkEndDate"]!);
				/// <summary>
				/// One column per count; all six names must exist in the table or the matching
				/// field is null.
				/// </summary>
				public readonly DBIDataColumn PMWorkOrderCount=(DBIDataColumn)(((DataTable)t).Columns["PMWorkOrderCount"]!);
				public readonly DBIDataColumn CMWorkOrderCount=(DBIDataColumn)(((DataTable)t).Columns["CMWorkOrderCount"]!);
				public readonly DBIDataColumn RequestedPMWorkOrderCount=(DBIDataColumn)(((DataTable)t).Columns["RequestedPMWorkOrderCount"]!);
				public readonly DBIDataColumn RequestedCMWorkOrderCount=(DBIDataColumn)(((DataTable)t).Columns["RequestedCMWorkOrderCount"]!);
			}
			private FAccessor? _F = null;
			internal FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			internal WorkOrderEndDateHistogramDataTable(DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s) : base(tableSchema, s) {
				// Schema.InitColumns creates the six columns the accessor looks up by name, so it
				// must come first.
				Schema.InitColumns(this);
				// Adding or removing a column after F was read makes the next F read build a new
				// accessor.
				Columns.CollectionChanged += delegate (object sender, System.ComponentModel.CollectionChangeEventArgs ea) {
						_F = null;
					};
			}
			protected override DataTable CreateInstance() {
				// Keeps clones of this table as the typed histogram table on the same schema and
				// server.
				return new WorkOrderEndDateHistogramDataTable(Schema, Server);
			}
			[Browsable(false)]
			public int Count {
				get {
					return Rows.Count;
				}
			}
			public WorkOrderEndDateHistogramRow this[int index] {
				get {
					return (WorkOrderEndDateHistogramRow)Rows[index];
				}
			}
			public void AddWorkOrderEndDateHistogramRow(WorkOrderEndDateHistogramRow row) {
				Rows.Add(row);
			}
			public WorkOrderEndDateHistogramRow AddNewWorkOrderEndDateHistogramRow() {
				// The owning DBDataSet's database object creates and adds the row for the
				// WorkOrderEndDateHistogram schema table, and the result is cast to the typed row.
				return (WorkOrderEndDateHistogramRow)((DBDataSet)DataSet).DB.AddNewRowAndBases((DBDataSet)DataSet, dsMB.Schema.T.WorkOrderEndDateHistogram);
			}
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				// Lets NewRow produce WorkOrderEndDateHistogramRow instances, which the indexer's
				// cast depends on.
				return new WorkOrderEndDateHistogramRow(builder);
			}
			protected override Type GetRowType() {
				return typeof(WorkOrderEndDateHistogramRow);
			}
			public void RemoveWorkOrderEndDateHistogramRow(WorkOrderEndDateHistogramRow row) {
				// Removes the row outright, without leaving a pending deletion behind.
				Rows.Remove(row);
			}
		}
	}
}
