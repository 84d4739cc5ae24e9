/*
 * Typed access to four tables of the dsMB dataset (work order assignments, work order state
 * history statuses, assigned work order counts by priority, and work order priorities), plus one
 * field of a fifth table. Each table class has an internal FAccessor that looks up its
 * DBIDataColumn objects by name, and each row class has a public FAccessor that turns those
 * columns into typed properties. A property read goes from row F to table F to find the column,
 * then to the column indexer for the raw value, then through the schema column's
 * EffectiveType.GenericAsNativeType for conversion. A write stores the value in the column with no
 * conversion. Parent and child navigation goes through column paths under dsMB.Path.T.
 */
namespace Dalsavik.TelvaLix.Database {
	public partial class dsMB : Dalsavik.Libraries.DBAccess.XAFDataSet {
		public partial class WorkOrderAssignmentDataTable : Dalsavik.Libraries.DBILibrary.DBIDataTable {
			/// <summary>
			/// Column cache for the assignment table, filled by name when it is built. The row
			/// accessor reads Id, WorkOrderAssigneeID and WorkOrderID through these fields.
			/// </summary>
			internal class FAccessor {
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Id;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn WorkOrderAssigneeID;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn WorkOrderID;
				/// <summary>
				/// Each lookup uses the exact column name. A name missing from Columns gives null
				/// from the collection's string indexer, so that field stays null and the problem
				/// only shows when a row property uses it.
				/// </summary>
				public FAccessor(WorkOrderAssignmentDataTable t) {
					Id = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Id"];
					WorkOrderAssigneeID = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["WorkOrderAssigneeID"];
					WorkOrderID = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["WorkOrderID"];
				}
			}
		}
		/// <summary>
		/// Typed row for an assignment that links one assignee to one work order. It adds parent
		/// lookups for both foreign keys and child lookups for the two tables that point back at
		/// it.
		/// </summary>
		[Dalsavik.Libraries.Translation.Invariant]
		public class WorkOrderAssignmentRow : System.Data.DataRow {
			/// <summary>
			/// Built on first use of F and then kept for the row's lifetime. It holds no column
			/// references of its own, so it stays valid when the table's column cache is rebuilt.
			/// </summary>
			private FAccessor _F;
			public FAccessor F =>
			   _F ?? (_F = new FAccessor(this));
			/// <summary>
			/// Internal: rows are made by the table's row factory, which passes in the builder that
			/// binds the row to its table.
			/// </summary>
			internal WorkOrderAssignmentRow(System.Data.DataRowBuilder rb) : base(rb) {
			}
			/// <summary>
			/// Follows the WorkOrderAssigneeID column path to the matching assignee row. The cast
			/// expects that path to lead to the WorkOrderAssignee table.
			/// </summary>
			public dsMB.WorkOrderAssigneeRow WorkOrderAssigneeIDParentRow {
				get {
					return (dsMB.WorkOrderAssigneeRow)dsMB.Path.T.WorkOrderAssignment.F.WorkOrderAssigneeID.GetParentRow(this);
				}
			}
			public dsMB.WorkOrderRow WorkOrderIDParentRow {
				get {
					return (dsMB.WorkOrderRow)dsMB.Path.T.WorkOrderAssignment.F.WorkOrderID.GetParentRow(this);
				}
			}
			/// <summary>
			/// Each child lookup returns the rows that the named table's WorkOrderAssignmentID
			/// column path links to this assignment, cast to that table's typed row array.
			/// </summary>
			public dsMB.WorkOrderAssignmentByAssigneeRow[] GetWorkOrderAssignmentByAssigneeWorkOrderAssignmentIDChildRows() => (dsMB.WorkOrderAssignmentByAssigneeRow[])dsMB.Path.T.WorkOrderAssignmentByAssignee.F.WorkOrderAssignmentID.GetChildRows(this);
			public dsMB.WorkOrderAssignmentAllRow[] GetWorkOrderAssignmentAllWorkOrderAssignmentIDChildRows() => (dsMB.WorkOrderAssignmentAllRow[])dsMB.Path.T.WorkOrderAssignmentAll.F.WorkOrderAssignmentID.GetChildRows(this);
			/// <summary>
			/// Typed view of one row. It keeps the row and its table, and each property fetches its
			/// column from the table's FAccessor on every call, so it always sees the current
			/// column set.
			/// </summary>
			[Dalsavik.Libraries.Translation.Invariant]
			public class FAccessor {
				private readonly WorkOrderAssignmentDataTable this_table;
				private readonly WorkOrderAssignmentRow this_row;
				/// <summary>
				/// The row's Table is cast to the assignment table type. A row from a table of
				/// another type would fail here with an invalid cast.
				/// </summary>
				public FAccessor(WorkOrderAssignmentRow this_row) {
					this_table = (WorkOrderAssignmentDataTable)this_row.Table;
					this.this_row = this_row;
				}
				/// <summary>
				/// Id has only a getter. The column's raw object is converted by the schema
				/// column's effective type to Guid before the unboxing cast, so that cast depends
				/// on the converter returning a Guid.
				/// </summary>
				public System.Guid Id => (System.Guid)dsMB.Schema.T.WorkOrderAssignment.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid));
				public System.Guid WorkOrderAssigneeID {
					get {
						return (System.Guid)dsMB.Schema.T.WorkOrderAssignment.F.WorkOrderAssigneeID.EffectiveType.GenericAsNativeType(this_table.F.WorkOrderAssigneeID[this_row], typeof(System.Guid));
					}
					// The setter stores the Guid as given. Any checking or conversion happens in
					// the column, not here.
					set {
						this_table.F.WorkOrderAssigneeID[this_row] = value;
					}
				}
				public System.Guid WorkOrderID {
					get {
						return (System.Guid)dsMB.Schema.T.WorkOrderAssignment.F.WorkOrderID.EffectiveType.GenericAsNativeType(this_table.F.WorkOrderID[this_row], typeof(System.Guid));
					}
					set {
						this_table.F.WorkOrderID[this_row] = value;
					}
				}
			}
		}
		/// <summary>
		/// Typed table for work order state history statuses. Its rows expose Code, Hidden, Desc
		/// and Comment, plus child lookups from the state history table and the two count tables.
		/// </summary>
		[Dalsavik.Libraries.Translation.Invariant]
		public class WorkOrderStateHistoryStatusDataTable : Dalsavik.Libraries.DBILibrary.DBIDataTable {
			/// <summary>
			/// Cached column accessor. Null means the next access of F rebuilds it from the current
			/// Columns.
			/// </summary>
			private FAccessor _F;
			internal WorkOrderStateHistoryStatusDataTable(Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s) : base(tableSchema, s) {
				// Columns are created from the table schema before the handler below is attached,
				// so the first F access sees the full column set.
				Schema.InitColumns(this);
				// Any add, remove or refresh of Columns clears the cache. Without this, F could
				// keep handing out column objects the table no longer holds; with it, the next F
				// access looks the names up again.
				Columns.CollectionChanged += (object sender, System.ComponentModel.CollectionChangeEventArgs ea) => _F = null;
			}
			internal FAccessor F =>
			   _F ?? (_F = new FAccessor(this));
			/// <summary>
			/// DataTable calls this when it needs a blank table of the same kind, as in Clone or
			/// Copy. Passing the same schema and server gives the new table the same columns and
			/// server link.
			/// </summary>
			protected override System.Data.DataTable CreateInstance() {
				return new WorkOrderStateHistoryStatusDataTable(this.Schema, this.Server);
			}
			/// <summary>
			/// Hidden from property browsers. It simply reports the live number of Rows.
			/// </summary>
			[System.ComponentModel.Browsable(false)]
			public int Count {
				get {
					return Rows.Count;
				}
			}
			/// <summary>
			/// Casts the row at the given position. An index outside 0 to Count minus 1 is rejected
			/// by the Rows collection itself.
			/// </summary>
			public WorkOrderStateHistoryStatusRow this[int index] {
				get {
					return (WorkOrderStateHistoryStatusRow)Rows[index];
				}
			}
			/// <summary>
			/// The row must have been created for this table, for example by the AddNew method
			/// below. Rows.Add rejects a row that belongs to another table or is already in one.
			/// </summary>
			public void AddWorkOrderStateHistoryStatusRow(WorkOrderStateHistoryStatusRow row) {
				this.Rows.Add(row);
			}
			/// <summary>
			/// Creates the row through the dataset's DB object, passing both the dataset and this
			/// table's schema entry. The table must sit in a DBDataSet: a different dataset type
			/// fails the cast, and a table with no dataset has no DB to call.
			/// </summary>
			public WorkOrderStateHistoryStatusRow AddNewWorkOrderStateHistoryStatusRow() {
				return (WorkOrderStateHistoryStatusRow)((Dalsavik.Libraries.DBAccess.DBDataSet)this.DataSet).DB.AddNewRowAndBases((Dalsavik.Libraries.DBAccess.DBDataSet)this.DataSet, (Dalsavik.Libraries.DBILibrary.DBI_Table)dsMB.Schema.T.WorkOrderStateHistoryStatus);
			}
			/// <summary>
			/// Makes NewRow and data loading produce typed status rows. The indexer's cast relies
			/// on this.
			/// </summary>
			protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
				return new WorkOrderStateHistoryStatusRow(builder);
			}
			/// <summary>
			/// Reports the typed row class to DataTable, so row arrays it builds use that element
			/// type.
			/// </summary>
			protected override System.Type GetRowType() {
				return typeof(WorkOrderStateHistoryStatusRow);
			}
			/// <summary>
			/// Rows.Remove takes the row out of the collection at once rather than only marking it
			/// deleted, so no pending delete is left behind.
			/// </summary>
			public void RemoveWorkOrderStateHistoryStatusRow(WorkOrderStateHistoryStatusRow row) {
				this.Rows.Remove(row);
			}
			/// <summary>
			/// Five columns looked up by name from the table's current Columns; the whole set is
			/// looked up again after any column change.
			/// </summary>
			internal class FAccessor {
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Id;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Code;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Hidden;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Desc;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Comment;
				public FAccessor(WorkOrderStateHistoryStatusDataTable t) {
					Id = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Id"];
					Code = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Code"];
					Hidden = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Hidden"];
					Desc = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Desc"];
					Comment = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Comment"];
				}
			}
		}
		[Dalsavik.Libraries.Translation.Invariant]
		public class WorkOrderStateHistoryStatusRow : System.Data.DataRow {
			/// <summary>
			/// Unlike the table's cache, this accessor is never cleared. That is fine because it
			/// reads the table's F afresh on every property call.
			/// </summary>
			private FAccessor _F;
			public FAccessor F =>
			   _F ?? (_F = new FAccessor(this));
			internal WorkOrderStateHistoryStatusRow(System.Data.DataRowBuilder rb) : base(rb) {
			}
			/// <summary>
			/// A status is the parent of three tables. Each method returns the rows that table's
			/// WorkOrderStateHistoryStatusID column path links to this status.
			/// </summary>
			public dsMB.AssignedWorkOrderCountsByStatusRow[] GetAssignedWorkOrderCountsByStatusWorkOrderStateHistoryStatusIDChildRows() => (dsMB.AssignedWorkOrderCountsByStatusRow[])dsMB.Path.T.AssignedWorkOrderCountsByStatus.F.WorkOrderStateHistoryStatusID.GetChildRows(this);
			public dsMB.WorkOrderCountsByStatusRow[] GetWorkOrderCountsByStatusWorkOrderStateHistoryStatusIDChildRows() => (dsMB.WorkOrderCountsByStatusRow[])dsMB.Path.T.WorkOrderCountsByStatus.F.WorkOrderStateHistoryStatusID.GetChildRows(this);
			public dsMB.WorkOrderStateHistoryRow[] GetWorkOrderStateHistoryWorkOrderStateHistoryStatusIDChildRows() => (dsMB.WorkOrderStateHistoryRow[])dsMB.Path.T.WorkOrderStateHistory.F.WorkOrderStateHistoryStatusID.GetChildRows(this);
			/// <summary>
			/// Typed properties for a status row; only Id is read-only, and the rest write straight
			/// into their columns.
			/// </summary>
			[Dalsavik.Libraries.Translation.Invariant]
			public class FAccessor {
				private readonly WorkOrderStateHistoryStatusDataTable this_table;
				private readonly WorkOrderStateHistoryStatusRow this_row;
				public FAccessor(WorkOrderStateHistoryStatusRow this_row) {
					this_table = (WorkOrderStateHistoryStatusDataTable)this_row.Table;
					this.this_row = this_row;
				}
				public System.Guid Id => (System.Guid)dsMB.Schema.T.WorkOrderStateHistoryStatus.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid));
				public string Code {
					get {
						return (string)dsMB.Schema.T.WorkOrderStateHistoryStatus.F.Code.EffectiveType.GenericAsNativeType(this_table.F.Code[this_row], typeof(string));
					}
					set {
						this_table.F.Code[this_row] = value;
					}
				}
				/// <summary>
				/// Unlike the Guid getters, this one asks the converter for
				/// Nullable&lt;DateTime&gt;, so it can return null instead of a date.
				/// </summary>
				public System.Nullable<System.DateTime> Hidden {
					get {
						return (System.Nullable<System.DateTime>)dsMB.Schema.T.WorkOrderStateHistoryStatus.F.Hidden.EffectiveType.GenericAsNativeType(this_table.F.Hidden[this_row], typeof(System.Nullable<System.DateTime>));
					}
					// Assigning null hands null to the column, which decides how an empty value is
					// stored.
					set {
						this_table.F.Hidden[this_row] = value;
					}
				}
				public string Desc {
					get {
						return (string)dsMB.Schema.T.WorkOrderStateHistoryStatus.F.Desc.EffectiveType.GenericAsNativeType(this_table.F.Desc[this_row], typeof(string));
					}
					set {
						this_table.F.Desc[this_row] = value;
					}
				}
				public string Comment {
					get {
						return (string)dsMB.Schema.T.WorkOrderStateHistoryStatus.F.Comment.EffectiveType.GenericAsNativeType(this_table.F.Comment[this_row], typeof(string));
					}
					set {
						this_table.F.Comment[this_row] = value;
					}
				}
			}
		}
		/// <summary>
		/// Typed table holding one work order count per assignee and priority pair. Its rows link
		/// to both the assignee and the priority.
		/// </summary>
		[Dalsavik.Libraries.Translation.Invariant]
		public class AssignedWorkOrderCountsByPriorityDataTable : Dalsavik.Libraries.DBILibrary.DBIDataTable {
			private FAccessor _F;
			internal AssignedWorkOrderCountsByPriorityDataTable(Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s) : base(tableSchema, s) {
				Schema.InitColumns(this);
				// Same cache reset as the other tables. The row accessors below depend on it to
				// reach the columns the table holds now.
				Columns.CollectionChanged += (object sender, System.ComponentModel.CollectionChangeEventArgs ea) => _F = null;
			}
			internal FAccessor F =>
			   _F ?? (_F = new FAccessor(this));
			protected override System.Data.DataTable CreateInstance() {
				return new AssignedWorkOrderCountsByPriorityDataTable(this.Schema, this.Server);
			}
			[System.ComponentModel.Browsable(false)]
			public int Count {
				get {
					return Rows.Count;
				}
			}
			public AssignedWorkOrderCountsByPriorityRow this[int index] {
				get {
					return (AssignedWorkOrderCountsByPriorityRow)Rows[index];
				}
			}
			public void AddAssignedWorkOrderCountsByPriorityRow(AssignedWorkOrderCountsByPriorityRow row) {
				this.Rows.Add(row);
			}
			/// <summary>
			/// As in the other tables, the dataset's DB object creates the row for this table's
			/// schema entry, and the result is cast to the typed row.
			/// </summary>
			public AssignedWorkOrderCountsByPriorityRow AddNewAssignedWorkOrderCountsByPriorityRow() {
				return (AssignedWorkOrderCountsByPriorityRow)((Dalsavik.Libraries.DBAccess.DBDataSet)this.DataSet).DB.AddNewRowAndBases((Dalsavik.Libraries.DBAccess.DBDataSet)this.DataSet, (Dalsavik.Libraries.DBILibrary.DBI_Table)dsMB.Schema.T.AssignedWorkOrderCountsByPriority);
			}
			protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
				return new AssignedWorkOrderCountsByPriorityRow(builder);
			}
			protected override System.Type GetRowType() {
				return typeof(AssignedWorkOrderCountsByPriorityRow);
			}
			public void RemoveAssignedWorkOrderCountsByPriorityRow(AssignedWorkOrderCountsByPriorityRow row) {
				this.Rows.Remove(row);
			}
			/// <summary>
			/// Four columns; WorkOrderCount is the only one that is not a key.
			/// </summary>
			internal class FAccessor {
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Id;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn WorkOrderAssigneeID;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn WorkOrderPriorityID;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn WorkOrderCount;
				public FAccessor(AssignedWorkOrderCountsByPriorityDataTable t) {
					Id = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Id"];
					WorkOrderAssigneeID = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["WorkOrderAssigneeID"];
					WorkOrderPriorityID = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["WorkOrderPriorityID"];
					WorkOrderCount = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["WorkOrderCount"];
				}
			}
		}
		/// <summary>
		/// Typed count row; it adds parent lookups to the assignee and the priority the count
		/// belongs to.
		/// </summary>
		[Dalsavik.Libraries.Translation.Invariant]
		public class AssignedWorkOrderCountsByPriorityRow : System.Data.DataRow {
			private FAccessor _F;
			public FAccessor F =>
			   _F ?? (_F = new FAccessor(this));
			internal AssignedWorkOrderCountsByPriorityRow(System.Data.DataRowBuilder rb) : base(rb) {
			}
			/// <summary>
			/// Two parent lookups, one for each foreign key. Each follows its own column path under
			/// this table's entry in dsMB.Path.T.
			/// </summary>
			public dsMB.WorkOrderAssigneeRow WorkOrderAssigneeIDParentRow {
				get {
					return (dsMB.WorkOrderAssigneeRow)dsMB.Path.T.AssignedWorkOrderCountsByPriority.F.WorkOrderAssigneeID.GetParentRow(this);
				}
			}
			public dsMB.WorkOrderPriorityRow WorkOrderPriorityIDParentRow {
				get {
					return (dsMB.WorkOrderPriorityRow)dsMB.Path.T.AssignedWorkOrderCountsByPriority.F.WorkOrderPriorityID.GetParentRow(this);
				}
			}
			/// <summary>
			/// Typed properties for a count row, read through the table's current column cache.
			/// </summary>
			[Dalsavik.Libraries.Translation.Invariant]
			public class FAccessor {
				private readonly AssignedWorkOrderCountsByPriorityDataTable this_table;
				private readonly AssignedWorkOrderCountsByPriorityRow this_row;
				public FAccessor(AssignedWorkOrderCountsByPriorityRow this_row) {
					this_table = (AssignedWorkOrderCountsByPriorityDataTable)this_row.Table;
					this.this_row = this_row;
				}
				public System.Guid Id => (System.Guid)dsMB.Schema.T.AssignedWorkOrderCountsByPriority.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid));
				public System.Guid WorkOrderAssigneeID {
					get {
						return (System.Guid)dsMB.Schema.T.AssignedWorkOrderCountsByPriority.F.WorkOrderAssigneeID.EffectiveType.GenericAsNativeType(this_table.F.WorkOrderAssigneeID[this_row], typeof(System.Guid));
					}
					set {
						this_table.F.WorkOrderAssigneeID[this_row] = value;
					}
				}
				public System.Guid WorkOrderPriorityID {
					get {
						return (System.Guid)dsMB.Schema.T.AssignedWorkOrderCountsByPriority.F.WorkOrderPriorityID.EffectiveType.GenericAsNativeType(this_table.F.WorkOrderPriorityID[this_row], typeof(System.Guid));
					}
					set {
						this_table.F.WorkOrderPriorityID[this_row] = value;
					}
				}
				/// <summary>
				/// The count is converted to int before unboxing. For example, a stored value the
				/// converter turns into 7 comes back as 7; if the converter returned null, the
				/// unboxing cast would throw.
				/// </summary>
				public int WorkOrderCount {
					get {
						return (int)dsMB.Schema.T.AssignedWorkOrderCountsByPriority.F.WorkOrderCount.EffectiveType.GenericAsNativeType(this_table.F.WorkOrderCount[this_row], typeof(int));
					}
					set {
						this_table.F.WorkOrderCount[this_row] = value;
					}
				}
			}
		}
		/// <summary>
		/// Typed table for work order priorities. It holds the same Code, Hidden, Desc and Comment
		/// columns as the status table, plus Rank.
		/// </summary>
		[Dalsavik.Libraries.Translation.Invariant]
		public class WorkOrderPriorityDataTable : Dalsavik.Libraries.DBILibrary.DBIDataTable {
			private FAccessor _F;
			internal WorkOrderPriorityDataTable(Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s) : base(tableSchema, s) {
				Schema.InitColumns(this);
				// Clears the column cache when the column set changes, so Rank and the other
				// fields are looked up again on the next F access.
				Columns.CollectionChanged += (object sender, System.ComponentModel.CollectionChangeEventArgs ea) => _F = null;
			}
			internal FAccessor F =>
			   _F ?? (_F = new FAccessor(this));
			protected override System.Data.DataTable CreateInstance() {
				return new WorkOrderPriorityDataTable(this.Schema, this.Server);
			}
			[System.ComponentModel.Browsable(false)]
			public int Count {
				get {
					return Rows.Count;
				}
			}
			public WorkOrderPriorityRow this[int index] {
				get {
					return (WorkOrderPriorityRow)Rows[index];
				}
			}
			public void AddWorkOrderPriorityRow(WorkOrderPriorityRow row) {
				this.Rows.Add(row);
			}
			public WorkOrderPriorityRow AddNewWorkOrderPriorityRow() {
				return (WorkOrderPriorityRow)((Dalsavik.Libraries.DBAccess.DBDataSet)this.DataSet).DB.AddNewRowAndBases((Dalsavik.Libraries.DBAccess.DBDataSet)this.DataSet, (Dalsavik.Libraries.DBILibrary.DBI_Table)dsMB.Schema.T.WorkOrderPriority);
			}
			protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
				return new WorkOrderPriorityRow(builder);
			}
			protected override System.Type GetRowType() {
				return typeof(WorkOrderPriorityRow);
			}
			public void RemoveWorkOrderPriorityRow(WorkOrderPriorityRow row) {
				this.Rows.Remove(row);
			}
			/// <summary>
			/// Six columns, with Rank last; every one is looked up again by name after a column
			/// change.
			/// </summary>
			internal class FAccessor {
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Id;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Code;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Hidden;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Desc;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Comment;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Rank;
				public FAccessor(WorkOrderPriorityDataTable t) {
					Id = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Id"];
					Code = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Code"];
					Hidden = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Hidden"];
					Desc = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Desc"];
					Comment = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Comment"];
					Rank = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Rank"];
				}
			}
		}
		/// <summary>
		/// Priority row. Its seven child lookups cover every table here whose WorkOrderPriorityID
		/// column path points at a priority, from work orders and templates to forecast and count
		/// tables.
		/// </summary>
		[Dalsavik.Libraries.Translation.Invariant]
		public class WorkOrderPriorityRow : System.Data.DataRow {
			private FAccessor _F;
			public FAccessor F =>
			   _F ?? (_F = new FAccessor(this));
			internal WorkOrderPriorityRow(System.Data.DataRowBuilder rb) : base(rb) {
			}
			public dsMB.AssignedWorkOrderCountsByPriorityRow[] GetAssignedWorkOrderCountsByPriorityWorkOrderPriorityIDChildRows() => (dsMB.AssignedWorkOrderCountsByPriorityRow[])dsMB.Path.T.AssignedWorkOrderCountsByPriority.F.WorkOrderPriorityID.GetChildRows(this);
			public dsMB.WorkOrderRow[] GetWorkOrderWorkOrderPriorityIDChildRows() => (dsMB.WorkOrderRow[])dsMB.Path.T.WorkOrder.F.WorkOrderPriorityID.GetChildRows(this);
			public dsMB.WorkOrderCountsByPriorityRow[] GetWorkOrderCountsByPriorityWorkOrderPriorityIDChildRows() => (dsMB.WorkOrderCountsByPriorityRow[])dsMB.Path.T.WorkOrderCountsByPriority.F.WorkOrderPriorityID.GetChildRows(this);
			public dsMB.WorkOrderTemplateRow[] GetWorkOrderTemplateWorkOrderPriorityIDChildRows() => (dsMB.WorkOrderTemplateRow[])dsMB.Path.T.WorkOrderTemplate.F.WorkOrderPriorityID.GetChildRows(this);
			public dsMB.MaintenanceForecastReportRow[] GetMaintenanceForecastReportWorkOrderPriorityIDChildRows() => (dsMB.MaintenanceForecastReportRow[])dsMB.Path.T.MaintenanceForecastReport.F.WorkOrderPriorityID.GetChildRows(this);
			public dsMB.ExistingAndForecastResourcesRow[] GetExistingAndForecastResourcesWorkOrderPriorityIDChildRows() => (dsMB.ExistingAndForecastResourcesRow[])dsMB.Path.T.ExistingAndForecastResources.F.WorkOrderPriorityID.GetChildRows(this);
			public dsMB.ResolvedWorkOrderTemplateRow[] GetResolvedWorkOrderTemplateWorkOrderPriorityIDChildRows() => (dsMB.ResolvedWorkOrderTemplateRow[])dsMB.Path.T.ResolvedWorkOrderTemplate.F.WorkOrderPriorityID.GetChildRows(this);
			/// <summary>
			/// Typed properties for a priority row, converted by the schema's effective types on
			/// each read.
			/// </summary>
			[Dalsavik.Libraries.Translation.Invariant]
			public class FAccessor {
				private readonly WorkOrderPriorityDataTable this_table;
				private readonly WorkOrderPriorityRow this_row;
				public FAccessor(WorkOrderPriorityRow this_row) {
					this_table = (WorkOrderPriorityDataTable)this_row.Table;
					this.this_row = this_row;
				}
				public System.Guid Id => (System.Guid)dsMB.Schema.T.WorkOrderPriority.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid));
				public string Code {
					get {
						return (string)dsMB.Schema.T.WorkOrderPriority.F.Code.EffectiveType.GenericAsNativeType(this_table.F.Code[this_row], typeof(string));
					}
					set {
						this_table.F.Code[this_row] = value;
					}
				}
				public System.Nullable<System.DateTime> Hidden {
					get {
						return (System.Nullable<System.DateTime>)dsMB.Schema.T.WorkOrderPriority.F.Hidden.EffectiveType.GenericAsNativeType(this_table.F.Hidden[this_row], typeof(System.Nullable<System.DateTime>));
					}
					set {
						this_table.F.Hidden[this_row] = value;
					}
				}
				public string Desc {
					get {
						return (string)dsMB.Schema.T.WorkOrderPriority.F.Desc.EffectiveType.GenericAsNativeType(this_table.F.Desc[this_row], typeof(string));
					}
					set {
						this_table.F.Desc[this_row] = value;
					}
				}
				public string Comment {
					get {
						return (string)dsMB.Schema.T.WorkOrderPriority.F.Comment.EffectiveType.GenericAsNativeType(this_table.F.Comment[this_row], typeof(string));
					}
					set {
						this_table.F.Comment[this_row] = value;
					}
				}
				/// <summary>
				/// Rank is converted to short. A stored value the converter turns into 3 comes back
				/// as 3, and the setter stores the short as given.
				/// </summary>
				public short Rank {
					get {
						return (short)dsMB.Schema.T.WorkOrderPriority.F.Rank.EffectiveType.GenericAsNativeType(this_table.F.Rank[this_row], typeof(short));
					}
					set {
						this_table.F.Rank[this_row] = value;
					}
				}
			}
		}
		[Dalsavik.Libraries.Translation.Invariant]
		public partial class AssignedWorkOrderEndDateHistogramDataTable : Dalsavik.Libraries.DBILibrary.DBIDataTable {
			/// <summary>
			/// Backing field for this table's cached FAccessor, the same kind of field the other
			/// tables clear when their columns change.
			/// </summary>
			private FAccessor _F;
		}
	}
}
