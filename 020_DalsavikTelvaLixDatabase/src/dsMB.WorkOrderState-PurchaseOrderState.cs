/*
 * Strongly typed DataTable and DataRow wrappers for the WorkOrderAssignmentNotification,
 * PurchaseOrderStateHistory and PurchaseOrderState tables, plus extra boolean properties on the
 * WorkOrderState row accessor, all nested in the partial dsMB data set. Each table class builds
 * its columns from its schema and exposes them through a lazily built FAccessor that holds column
 * references looked up by name. Each row class has its own FAccessor. That accessor keeps the row
 * and its owning table. It reads a value by indexing the table's column with the row and
 * converting the raw value through the schema field's effective type, and it writes by assigning
 * to the same column. Parent and child accessors find related rows through the Path relation
 * objects and cast them to the typed row classes.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Data;

using Dalsavik.TelvaLix.Database;
using Dalsavik.Libraries.XAF.Database.Layout;

namespace Dalsavik.TelvaLix.Database {
	public partial class dsMB : global::Dalsavik.Libraries.DBAccess.XAFDataSet {
		#region Schema for Table WorkOrderState
		/// <summary>
		/// Represents strongly named DataRow class for table WorkOrderState.
		/// </summary>
		public partial class WorkOrderStateRow : global::System.Data.DataRow {
			#region F accessor class
			public partial class FAccessor {
				/// <summary>
				/// Like each property in this accessor, the getter indexes the table-level column
				/// with this row and passes the raw value through the schema field's EffectiveType
				/// conversion to bool before casting. The setter assigns the bool straight to the
				/// column, with no conversion step in this accessor.
				/// </summary>
				public bool CanModifyPOLines {
					get { return (bool)Schema.T.WorkOrderState.F.CanModifyPOLines.EffectiveType.GenericAsNativeType(this_table.F.CanModifyPOLines[this_row], typeof(bool)); }
					set { this_table.F.CanModifyPOLines[this_row] = value; }
				}
				public bool CanModifyChargebacks {
					get { return (bool)Schema.T.WorkOrderState.F.CanModifyChargebacks.EffectiveType.GenericAsNativeType(this_table.F.CanModifyChargebacks[this_row], typeof(bool)); }
					set { this_table.F.CanModifyChargebacks[this_row] = value; }
				}
				public bool CanModifyChargebackLines {
					get { return (bool)Schema.T.WorkOrderState.F.CanModifyChargebackLines.EffectiveType.GenericAsNativeType(this_table.F.CanModifyChargebackLines[this_row], typeof(bool)); }
					set { this_table.F.CanModifyChargebackLines[this_row] = value; }
				}
				public bool CanModifyDefinitionFields {
					get { return (bool)Schema.T.WorkOrderState.F.CanModifyDefinitionFields.EffectiveType.GenericAsNativeType(this_table.F.CanModifyDefinitionFields[this_row], typeof(bool)); }
					set { this_table.F.CanModifyDefinitionFields[this_row] = value; }
				}
				public bool CanModifyOperationalFields {
					get { return (bool)Schema.T.WorkOrderState.F.CanModifyOperationalFields.EffectiveType.GenericAsNativeType(this_table.F.CanModifyOperationalFields[this_row], typeof(bool)); }
					set { this_table.F.CanModifyOperationalFields[this_row] = value; }
				}
				public bool AffectsFuturePMGeneration {
					get { return (bool)Schema.T.WorkOrderState.F.AffectsFuturePMGeneration.EffectiveType.GenericAsNativeType(this_table.F.AffectsFuturePMGeneration[this_row], typeof(bool)); }
					set { this_table.F.AffectsFuturePMGeneration[this_row] = value; }
				}
				public bool FilterAsOpen {
					get { return (bool)Schema.T.WorkOrderState.F.FilterAsOpen.EffectiveType.GenericAsNativeType(this_table.F.FilterAsOpen[this_row], typeof(bool)); }
					set { this_table.F.FilterAsOpen[this_row] = value; }
				}
			}
			#endregion
		}
		#endregion
		#region Schema for Table WorkOrderAssignmentNotification
		/// <summary>
		/// Represents strongly named DataTable class for table WorkOrderAssignmentNotification.
		/// </summary>
		[global::Dalsavik.Libraries.Translation.Invariant]

		public class WorkOrderAssignmentNotificationDataTable : global::Dalsavik.Libraries.DBILibrary.DBIDataTable {
			/// <summary>
			/// Cached column accessor. It is null until F is first read, and it is set back to null
			/// whenever the column collection changes.
			/// </summary>
			FAccessor _F;
			#region Constructors/Deconstructors/Finalizers
			/// <summary>
			/// Columns are created from the table schema first. The handler attached afterwards
			/// clears the cached accessor on any later column add or remove. FAccessor holds
			/// references fetched by name when it is built, so without the reset it would keep
			/// pointing at columns no longer in the table.
			/// </summary>
			internal WorkOrderAssignmentNotificationDataTable(global::Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, global::Dalsavik.Libraries.DBILibrary.IServer s) : base(tableSchema, s) {
				Schema.InitColumns(this);
				Columns.CollectionChanged += delegate (object sender, System.ComponentModel.CollectionChangeEventArgs ea) { _F = null; };
			}
			#endregion
			#region F
			/// <summary>
			/// Built on first use from the current Columns. For example, if a column is removed and
			/// a new one with the same name is added, the reset in the constructor makes the next
			/// read here look the name up again and return the new column.
			/// </summary>
			internal FAccessor F { get { if (_F == null)_F = new FAccessor(this); return _F; } }
			#endregion F
			#region Row Collection
			/// <summary>
			/// DataTable calls this when it needs a fresh empty table of the same kind, as when
			/// cloning or copying. The result is then this typed class with the same Schema and
			/// Server rather than a plain DataTable.
			/// </summary>
			protected override global::System.Data.DataTable CreateInstance() {
				return new WorkOrderAssignmentNotificationDataTable(Schema, Server);
			}
			/// <summary>
			/// Hidden from property browsers; the value comes straight from Rows.Count.
			/// </summary>
			[global::System.ComponentModel.Browsable(false)]
			public int Count { get { return Rows.Count; } }

			/// <summary>
			/// Casts the row at that position to the typed row. An index outside 0 to Count minus 1
			/// throws from Rows.
			/// </summary>
			public WorkOrderAssignmentNotificationRow this[int index] {
				get { return ((WorkOrderAssignmentNotificationRow)(Rows[index])); }
			}

			/// <summary>
			/// The row must not already belong to a table, or Rows.Add rejects it.
			/// </summary>
			public void AddWorkOrderAssignmentNotificationRow(WorkOrderAssignmentNotificationRow row) {
				Rows.Add(row);
			}

			/// <summary>
			/// The table must sit in a DBAccess.DBDataSet. The containing DataSet is cast to that
			/// type, and its DB object creates the row for the WorkOrderAssignmentNotification
			/// schema table inside that data set; the result is cast back to the typed row. A table
			/// with no DataSet yields null here, which fails when DB is read.
			/// </summary>
			public WorkOrderAssignmentNotificationRow AddNewWorkOrderAssignmentNotificationRow() {
				return (WorkOrderAssignmentNotificationRow)(((DBAccess.DBDataSet)DataSet).DB.AddNewRowAndBases((DBAccess.DBDataSet)DataSet, dsMB.Schema.T.WorkOrderAssignmentNotification));
			}

			/// <summary>
			/// DataTable builds every row it creates through this, so rows from NewRow are
			/// WorkOrderAssignmentNotificationRow instances and the casts elsewhere in these
			/// classes hold.
			/// </summary>
			protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
				return new WorkOrderAssignmentNotificationRow(builder);
			}

			/// <summary>
			/// Tells DataTable the row type, so row arrays it builds use this class.
			/// </summary>
			protected override System.Type GetRowType() {
				return typeof(WorkOrderAssignmentNotificationRow);
			}

			/// <summary>
			/// Rows.Remove takes the row out of the collection at once, rather than marking it
			/// deleted the way DataRow.Delete does. No pending deletion is left on the table for
			/// it.
			/// </summary>
			public void RemoveWorkOrderAssignmentNotificationRow(WorkOrderAssignmentNotificationRow row) {
				Rows.Remove(row);
			}

			#endregion
			#region F accessor class
			/// <summary>
			/// The DataColumn objects that correspond to the columns of the underlying data table.
			/// </summary>
			internal class FAccessor {
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Id;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn WorkOrderAssigneeID;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn WorkOrderID;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn LastNotificationDate;
				/// <summary>
				/// Looks each column up by its exact name. DataColumnCollection returns null for a
				/// name it lacks, and null passes the cast, so a missing column surfaces later as a
				/// null field rather than here.
				/// </summary>
				public FAccessor(WorkOrderAssignmentNotificationDataTable t) {
					Id = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Id"];
					WorkOrderAssigneeID = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["WorkOrderAssigneeID"];
					WorkOrderID = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["WorkOrderID"];
					LastNotificationDate = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["LastNotificationDate"];
				}
			}
			#endregion
		}
		/// <summary>
		/// Represents strongly named DataRow class for table WorkOrderAssignmentNotification.
		/// </summary>
		[global::Dalsavik.Libraries.Translation.Invariant]

		public class WorkOrderAssignmentNotificationRow : global::System.Data.DataRow {
			/// <summary>
			/// Row-level accessor, built once per row and never reset. It reaches columns through
			/// the table's F, so the table-level reset still applies after column changes.
			/// </summary>
			FAccessor _F;
			#region F
			/// <summary>
			/// Lazily created on first access and then reused for the life of the row.
			/// </summary>
			public FAccessor F { get { if (_F == null)_F = new FAccessor(this); return _F; } }
			#endregion F
			#region Constructors/Deconstructors/Finalizers
			/// <summary>
			/// Rows are created through the table's NewRowFromBuilder, which passes the builder to
			/// this constructor.
			/// </summary>
			internal WorkOrderAssignmentNotificationRow(global::System.Data.DataRowBuilder rb) : base(rb) {
			}
			#endregion
			#region Parent Accessors
			#region Parent Relation Accessor
			#region Singular Parent Accessors
			/// <summary>
			/// Follows the WorkOrderAssigneeID reference through its Path relation and casts the
			/// result to the typed parent row.
			/// </summary>
			public WorkOrderAssigneeRow WorkOrderAssigneeIDParentRow {
				get { return (WorkOrderAssigneeRow)Path.T.WorkOrderAssignmentNotification.F.WorkOrderAssigneeID.GetParentRow(this); }
			}
			/// <summary>
			/// Same pattern as above, following WorkOrderID to the work order row.
			/// </summary>
			public WorkOrderRow WorkOrderIDParentRow {
				get { return (WorkOrderRow)Path.T.WorkOrderAssignmentNotification.F.WorkOrderID.GetParentRow(this); }
			}
			#endregion
			#endregion
			#endregion
			#region Child Accessors
			/// <summary>
			/// Returns the AssignmentNotification rows whose WorkOrderAssignmentNotificationID
			/// refers to this row, as gathered by the Path relation and cast to a typed array.
			/// </summary>
			public AssignmentNotificationRow[] GetAssignmentNotificationWorkOrderAssignmentNotificationIDChildRows() {
				return (AssignmentNotificationRow[])Path.T.AssignmentNotification.F.WorkOrderAssignmentNotificationID.GetChildRows(this);
			}
			#endregion
			#region F accessor class
			/// <summary>
			/// This class is the strongly-typed mechanism by which table columns can be accessed when row contents are being worked with directly.
			/// </summary>
			[global::Dalsavik.Libraries.Translation.Invariant]
			public class FAccessor {
				readonly WorkOrderAssignmentNotificationDataTable this_table;
				readonly WorkOrderAssignmentNotificationRow this_row;
				/// <summary>
				/// Captures the owning table once. The cast throws if the row belongs to any other
				/// table type.
				/// </summary>
				public FAccessor(WorkOrderAssignmentNotificationRow this_row) {
					this_table = (WorkOrderAssignmentNotificationDataTable)this_row.Table;
					this.this_row = this_row;
				}
				/// <summary>
				/// Has no setter, so the key cannot be changed through this accessor.
				/// </summary>
				public System.Guid Id {
					get { return (System.Guid)Schema.T.WorkOrderAssignmentNotification.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid)); }
				}
				public System.Guid WorkOrderAssigneeID {
					get { return (System.Guid)Schema.T.WorkOrderAssignmentNotification.F.WorkOrderAssigneeID.EffectiveType.GenericAsNativeType(this_table.F.WorkOrderAssigneeID[this_row], typeof(System.Guid)); }
					set { this_table.F.WorkOrderAssigneeID[this_row] = value; }
				}
				public System.Guid WorkOrderID {
					get { return (System.Guid)Schema.T.WorkOrderAssignmentNotification.F.WorkOrderID.EffectiveType.GenericAsNativeType(this_table.F.WorkOrderID[this_row], typeof(System.Guid)); }
					set { this_table.F.WorkOrderID[this_row] = value; }
				}
				/// <summary>
				/// The native type is DateTime?, so callers must handle a null result here.
				/// </summary>
				public DateTime? LastNotificationDate {
					get { return (DateTime?)Schema.T.WorkOrderAssignmentNotification.F.LastNotificationDate.EffectiveType.GenericAsNativeType(this_table.F.LastNotificationDate[this_row], typeof(DateTime?)); }
					set { this_table.F.LastNotificationDate[this_row] = value; }
				}
			}
			#endregion
		}
		#endregion
		#region Schema for Table PurchaseOrderStateHistory
		/// <summary>
		/// Represents strongly named DataTable class for table PurchaseOrderStateHistory.
		/// </summary>
		[global::Dalsavik.Libraries.Translation.Invariant]

		public class PurchaseOrderStateHistoryDataTable : global::Dalsavik.Libraries.DBILibrary.DBIDataTable {
			/// <summary>
			/// Cleared by the column-change handler, so F is rebuilt against the current columns.
			/// </summary>
			FAccessor _F;
			#region Constructors/Deconstructors/Finalizers
			/// <summary>
			/// Follows the same order as the other tables: build the columns from the schema, then
			/// reset the cached accessor on each later column change.
			/// </summary>
			internal PurchaseOrderStateHistoryDataTable(global::Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, global::Dalsavik.Libraries.DBILibrary.IServer s) : base(tableSchema, s) {
				Schema.InitColumns(this);
				Columns.CollectionChanged += delegate (object sender, System.ComponentModel.CollectionChangeEventArgs ea) { _F = null; };
			}
			#endregion
			#region F
			internal FAccessor F { get { if (_F == null)_F = new FAccessor(this); return _F; } }
			#endregion F
			#region Row Collection
			/// <summary>
			/// Keeps clones and copies of this table typed and tied to the same Schema and Server.
			/// </summary>
			protected override global::System.Data.DataTable CreateInstance() {
				return new PurchaseOrderStateHistoryDataTable(Schema, Server);
			}
			[global::System.ComponentModel.Browsable(false)]
			public int Count { get { return Rows.Count; } }

			/// <summary>
			/// Typed view of Rows; the index range is the same as for Count.
			/// </summary>
			public PurchaseOrderStateHistoryRow this[int index] {
				get { return ((PurchaseOrderStateHistoryRow)(Rows[index])); }
			}

			public void AddPurchaseOrderStateHistoryRow(PurchaseOrderStateHistoryRow row) {
				Rows.Add(row);
			}

			/// <summary>
			/// Creation goes through the containing DBAccess.DBDataSet and its DB object, using the
			/// PurchaseOrderStateHistory schema table. The cast fails if the table is not inside
			/// such a data set.
			/// </summary>
			public PurchaseOrderStateHistoryRow AddNewPurchaseOrderStateHistoryRow() {
				return (PurchaseOrderStateHistoryRow)(((DBAccess.DBDataSet)DataSet).DB.AddNewRowAndBases((DBAccess.DBDataSet)DataSet, dsMB.Schema.T.PurchaseOrderStateHistory));
			}

			/// <summary>
			/// Makes every row this table creates a PurchaseOrderStateHistoryRow.
			/// </summary>
			protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
				return new PurchaseOrderStateHistoryRow(builder);
			}

			protected override System.Type GetRowType() {
				return typeof(PurchaseOrderStateHistoryRow);
			}

			/// <summary>
			/// Removes the row outright, with no deleted state left behind, as with the other
			/// tables.
			/// </summary>
			public void RemovePurchaseOrderStateHistoryRow(PurchaseOrderStateHistoryRow row) {
				Rows.Remove(row);
			}

			#endregion
			#region F accessor class
			/// <summary>
			/// The DataColumn objects that correspond to the columns of the underlying data table.
			/// </summary>
			internal class FAccessor {
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Id;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn PurchaseOrderID;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn EffectiveDate;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Comment;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn EntryDate;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn UserID;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn EffectiveDateReadonly;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn PurchaseOrderStateID;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn PurchaseOrderStateHistoryStatusID;
				/// <summary>
				/// Nine independent lookups by name, one per field. Any name not in Columns leaves
				/// that field null.
				/// </summary>
				public FAccessor(PurchaseOrderStateHistoryDataTable t) {
					Id = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Id"];
					PurchaseOrderID = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["PurchaseOrderID"];
					EffectiveDate = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["EffectiveDate"];
					Comment = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Comment"];
					EntryDate = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["EntryDate"];
					UserID = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["UserID"];
					EffectiveDateReadonly = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["EffectiveDateReadonly"];
					PurchaseOrderStateID = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["PurchaseOrderStateID"];
					PurchaseOrderStateHistoryStatusID = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["PurchaseOrderStateHistoryStatusID"];
				}
			}
			#endregion
		}
		/// <summary>
		/// Represents strongly named DataRow class for table PurchaseOrderStateHistory.
		/// </summary>
		[global::Dalsavik.Libraries.Translation.Invariant]

		public class PurchaseOrderStateHistoryRow : global::System.Data.DataRow {
			FAccessor _F;
			#region F
			/// <summary>
			/// Built on first access. Values are read and written through the table's current F
			/// rather than through column references stored here.
			/// </summary>
			public FAccessor F { get { if (_F == null)_F = new FAccessor(this); return _F; } }
			#endregion F
			#region Constructors/Deconstructors/Finalizers
			internal PurchaseOrderStateHistoryRow(global::System.Data.DataRowBuilder rb) : base(rb) {
			}
			#endregion
			#region Parent Accessors
			#region Parent Relation Accessor
			#region Singular Parent Accessors
			/// <summary>
			/// Follows the UserID reference to the user row. UserID is declared Guid?, so a history
			/// row may carry no user reference.
			/// </summary>
			public UserRow UserIDParentRow {
				get { return (UserRow)Path.T.PurchaseOrderStateHistory.F.UserID.GetParentRow(this); }
			}
			public PurchaseOrderRow PurchaseOrderIDParentRow {
				get { return (PurchaseOrderRow)Path.T.PurchaseOrderStateHistory.F.PurchaseOrderID.GetParentRow(this); }
			}
			/// <summary>
			/// Follows PurchaseOrderStateID to the state row that this history entry records.
			/// </summary>
			public PurchaseOrderStateRow PurchaseOrderStateIDParentRow {
				get { return (PurchaseOrderStateRow)Path.T.PurchaseOrderStateHistory.F.PurchaseOrderStateID.GetParentRow(this); }
			}
			/// <summary>
			/// PurchaseOrderStateHistoryStatusID is nullable, so this reference may also be empty.
			/// </summary>
			public PurchaseOrderStateHistoryStatusRow PurchaseOrderStateHistoryStatusIDParentRow {
				get { return (PurchaseOrderStateHistoryStatusRow)Path.T.PurchaseOrderStateHistory.F.PurchaseOrderStateHistoryStatusID.GetParentRow(this); }
			}
			#endregion
			#endregion
			#endregion
			#region Child Accessors
			/// <summary>
			/// Returns the PurchaseOrder rows whose CurrentPurchaseOrderStateHistoryID points at
			/// this history row.
			/// </summary>
			public PurchaseOrderRow[] GetPurchaseOrderCurrentPurchaseOrderStateHistoryIDChildRows() {
				return (PurchaseOrderRow[])Path.T.PurchaseOrder.F.CurrentPurchaseOrderStateHistoryID.GetChildRows(this);
			}

			/// <summary>
			/// The report table links to history through two separate relations: this one uses
			/// PurchaseOrderStateHistoryID. The same history row can appear under both relations.
			/// </summary>
			public PurchaseOrderStateHistoryReportRow[] GetPurchaseOrderStateHistoryReportPurchaseOrderStateHistoryIDChildRows() {
				return (PurchaseOrderStateHistoryReportRow[])Path.T.PurchaseOrderStateHistoryReport.F.PurchaseOrderStateHistoryID.GetChildRows(this);
			}

			/// <summary>
			/// This relation uses PreviousPurchaseOrderStateHistoryID instead of
			/// PurchaseOrderStateHistoryID.
			/// </summary>
			public PurchaseOrderStateHistoryReportRow[] GetPurchaseOrderStateHistoryReportPreviousPurchaseOrderStateHistoryIDChildRows() {
				return (PurchaseOrderStateHistoryReportRow[])Path.T.PurchaseOrderStateHistoryReport.F.PreviousPurchaseOrderStateHistoryID.GetChildRows(this);
			}

			#endregion
			#region F accessor class
			/// <summary>
			/// This class is the strongly-typed mechanism by which table columns can be accessed when row contents are being worked with directly.
			/// </summary>
			[global::Dalsavik.Libraries.Translation.Invariant]
			public class FAccessor {
				readonly PurchaseOrderStateHistoryDataTable this_table;
				readonly PurchaseOrderStateHistoryRow this_row;
				/// <summary>
				/// The cast ties this accessor to a PurchaseOrderStateHistoryDataTable and throws
				/// for a row from any other table.
				/// </summary>
				public FAccessor(PurchaseOrderStateHistoryRow this_row) {
					this_table = (PurchaseOrderStateHistoryDataTable)this_row.Table;
					this.this_row = this_row;
				}
				/// <summary>
				/// Has no setter, so the key stays read-only through this accessor.
				/// </summary>
				public System.Guid Id {
					get { return (System.Guid)Schema.T.PurchaseOrderStateHistory.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid)); }
				}
				public System.Guid PurchaseOrderID {
					get { return (System.Guid)Schema.T.PurchaseOrderStateHistory.F.PurchaseOrderID.EffectiveType.GenericAsNativeType(this_table.F.PurchaseOrderID[this_row], typeof(System.Guid)); }
					set { this_table.F.PurchaseOrderID[this_row] = value; }
				}
				/// <summary>
				/// EffectiveDate and EntryDate are non-nullable DateTime, unlike UserID and
				/// PurchaseOrderStateHistoryStatusID, which are Guid?.
				/// </summary>
				public System.DateTime EffectiveDate {
					get { return (System.DateTime)Schema.T.PurchaseOrderStateHistory.F.EffectiveDate.EffectiveType.GenericAsNativeType(this_table.F.EffectiveDate[this_row], typeof(System.DateTime)); }
					set { this_table.F.EffectiveDate[this_row] = value; }
				}
				/// <summary>
				/// Read as a string through the schema field's conversion; the setter stores the
				/// given string unchanged.
				/// </summary>
				public string Comment {
					get { return (string)Schema.T.PurchaseOrderStateHistory.F.Comment.EffectiveType.GenericAsNativeType(this_table.F.Comment[this_row], typeof(string)); }
					set { this_table.F.Comment[this_row] = value; }
				}
				public System.DateTime EntryDate {
					get { return (System.DateTime)Schema.T.PurchaseOrderStateHistory.F.EntryDate.EffectiveType.GenericAsNativeType(this_table.F.EntryDate[this_row], typeof(System.DateTime)); }
					set { this_table.F.EntryDate[this_row] = value; }
				}
				public System.Guid? UserID {
					get { return (System.Guid?)Schema.T.PurchaseOrderStateHistory.F.UserID.EffectiveType.GenericAsNativeType(this_table.F.UserID[this_row], typeof(System.Guid?)); }
					set { this_table.F.UserID[this_row] = value; }
				}
				public bool EffectiveDateReadonly {
					get { return (bool)Schema.T.PurchaseOrderStateHistory.F.EffectiveDateReadonly.EffectiveType.GenericAsNativeType(this_table.F.EffectiveDateReadonly[this_row], typeof(bool)); }
					set { this_table.F.EffectiveDateReadonly[this_row] = value; }
				}
				public System.Guid PurchaseOrderStateID {
					get { return (System.Guid)Schema.T.PurchaseOrderStateHistory.F.PurchaseOrderStateID.EffectiveType.GenericAsNativeType(this_table.F.PurchaseOrderStateID[this_row], typeof(System.Guid)); }
					set { this_table.F.PurchaseOrderStateID[this_row] = value; }
				}
				public System.Guid? PurchaseOrderStateHistoryStatusID {
					get { return (System.Guid?)Schema.T.PurchaseOrderStateHistory.F.PurchaseOrderStateHistoryStatusID.EffectiveType.GenericAsNativeType(this_table.F.PurchaseOrderStateHistoryStatusID[this_row], typeof(System.Guid?)); }
					set { this_table.F.PurchaseOrderStateHistoryStatusID[this_row] = value; }
				}
			}
			#endregion
		}
		#endregion
		#region Schema for Table PurchaseOrderState
		/// <summary>
		/// Represents strongly named DataTable class for table PurchaseOrderState.
		/// </summary>
		[global::Dalsavik.Libraries.Translation.Invariant]

		public class PurchaseOrderStateDataTable : global::Dalsavik.Libraries.DBILibrary.DBIDataTable {
			/// <summary>
			/// Reset to null by the column-change handler below, so stale column references are
			/// never reused.
			/// </summary>
			FAccessor _F;
			#region Constructors/Deconstructors/Finalizers
			/// <summary>
			/// The columns come from the schema before the handler is attached. Only later changes
			/// to the column set clear the cached accessor.
			/// </summary>
			internal PurchaseOrderStateDataTable(global::Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, global::Dalsavik.Libraries.DBILibrary.IServer s) : base(tableSchema, s) {
				Schema.InitColumns(this);
				Columns.CollectionChanged += delegate (object sender, System.ComponentModel.CollectionChangeEventArgs ea) { _F = null; };
			}
			#endregion
			#region F
			/// <summary>
			/// Thirteen column references are looked up on first use and rebuilt after any column
			/// change.
			/// </summary>
			internal FAccessor F { get { if (_F == null)_F = new FAccessor(this); return _F; } }
			#endregion F
			#region Row Collection
			/// <summary>
			/// Clones and copies stay PurchaseOrderStateDataTable instances bound to the same
			/// Schema and Server.
			/// </summary>
			protected override global::System.Data.DataTable CreateInstance() {
				return new PurchaseOrderStateDataTable(Schema, Server);
			}
			[global::System.ComponentModel.Browsable(false)]
			public int Count { get { return Rows.Count; } }

			public PurchaseOrderStateRow this[int index] {
				get { return ((PurchaseOrderStateRow)(Rows[index])); }
			}

			public void AddPurchaseOrderStateRow(PurchaseOrderStateRow row) {
				Rows.Add(row);
			}

			/// <summary>
			/// Delegates to the DB of the containing DBAccess.DBDataSet, using the
			/// PurchaseOrderState schema table. The result must be a PurchaseOrderStateRow or the
			/// cast throws.
			/// </summary>
			public PurchaseOrderStateRow AddNewPurchaseOrderStateRow() {
				return (PurchaseOrderStateRow)(((DBAccess.DBDataSet)DataSet).DB.AddNewRowAndBases((DBAccess.DBDataSet)DataSet, dsMB.Schema.T.PurchaseOrderState));
			}

			/// <summary>
			/// Every row this table creates is a PurchaseOrderStateRow.
			/// </summary>
			protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
				return new PurchaseOrderStateRow(builder);
			}

			protected override System.Type GetRowType() {
				return typeof(PurchaseOrderStateRow);
			}

			/// <summary>
			/// Removes the row from the collection outright, with no deleted state left behind.
			/// </summary>
			public void RemovePurchaseOrderStateRow(PurchaseOrderStateRow row) {
				Rows.Remove(row);
			}

			#endregion
			#region F accessor class
			/// <summary>
			/// The DataColumn objects that correspond to the columns of the underlying data table.
			/// </summary>
			internal class FAccessor {
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Id;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn FilterAsIssued;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn FilterAsVoid;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn FilterAsClosed;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Code;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Hidden;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Desc;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Comment;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn OrderCountsActive;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn CanModifyOrder;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn CanModifyReceiving;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn CanHaveReceiving;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn FilterAsDraft;
				/// <summary>
				/// Each of the thirteen fields is fetched by name independently, so their order has
				/// no effect. A name missing from Columns leaves only that field null.
				/// </summary>
				public FAccessor(PurchaseOrderStateDataTable t) {
					Id = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Id"];
					FilterAsIssued = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["FilterAsIssued"];
					FilterAsVoid = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["FilterAsVoid"];
					FilterAsClosed = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["FilterAsClosed"];
					Code = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Code"];
					Hidden = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Hidden"];
					Desc = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Desc"];
					Comment = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Comment"];
					OrderCountsActive = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["OrderCountsActive"];
					CanModifyOrder = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["CanModifyOrder"];
					CanModifyReceiving = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["CanModifyReceiving"];
					CanHaveReceiving = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["CanHaveReceiving"];
					FilterAsDraft = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["FilterAsDraft"];
				}
			}
			#endregion
		}
		/// <summary>
		/// Represents strongly named DataRow class for table PurchaseOrderState.
		/// </summary>
		[global::Dalsavik.Libraries.Translation.Invariant]

		public partial class PurchaseOrderStateRow : global::System.Data.DataRow {
			/// <summary>
			/// Cached row accessor, created once on first access.
			/// </summary>
			FAccessor _F;
			#region F
			public FAccessor F { get { if (_F == null)_F = new FAccessor(this); return _F; } }
			#endregion F
			#region Constructors/Deconstructors/Finalizers
			/// <summary>
			/// Reached only through the table's NewRowFromBuilder.
			/// </summary>
			internal PurchaseOrderStateRow(global::System.Data.DataRowBuilder rb) : base(rb) {
			}
			#endregion
			#region Child Accessors
			/// <summary>
			/// Returns the PurchaseOrderTemplate rows whose PurchaseOrderStateID refers to this
			/// state, cast to a typed array.
			/// </summary>
			public PurchaseOrderTemplateRow[] GetPurchaseOrderTemplatePurchaseOrderStateIDChildRows() {
				return (PurchaseOrderTemplateRow[])Path.T.PurchaseOrderTemplate.F.PurchaseOrderStateID.GetChildRows(this);
			}

			#endregion
		}
		#endregion
	}
}
