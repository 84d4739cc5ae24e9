/*
 * Defines typed table and row classes inside the dsMB dataset for the WorkOrderPurchaseOrderView,
 * PurchaseOrdersWithAssignments and PurchaseOrderAssignmentReport tables, part of the
 * PurchaseOrderFormReport table, and a ContactID property for WorkOrderAssigneeProspect rows. Each
 * table class caches an FAccessor that holds its DBIDataColumn objects, looked up once by name,
 * and drops that cache whenever its column collection changes. Each row class lazily builds its
 * own FAccessor. That accessor reads a cell through the table's cached column, converts it to a
 * .NET type with the schema column's EffectiveType, and writes values straight into the column.
 * Rows are created through the DataTable builder overrides, so every row has the typed class.
 * Parent and child navigation is handed to the Path objects, and new rows with their bases come
 * from the owning DBDataSet's DB.
 */
using System;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.XAF.Database.Layout;
using Dalsavik.Libraries.Translation;
using System.Data;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

// The comments herein are formatted for ease of reading in an 80-column window using Courier New 8pt or similar monospaced font

namespace Dalsavik.TelvaLix.Database {
	public partial class dsMB : XAFDataSet {
		#pragma warning disable CA1034 // Nested types should not be visible
		public partial class WorkOrderAssigneeProspectRow : DataRow {
			#pragma warning restore CA1034
			#pragma warning disable CA1034 // Nested types should not be visible
			public partial class FAccessor {
				#pragma warning restore CA1034
				#pragma warning disable IDE0051 // Remove unused private members
				/// <summary>
				/// The getter reads this row's cell and converts it to Guid through the schema
				/// column's effective type. If the conversion yields null, unboxing to the
				/// non-nullable Guid throws NullReferenceException, so this property expects the
				/// column to hold a value.
				/// </summary>
				public Guid ContactID {
					get {
						return (Guid)Schema.T.WorkOrderAssigneeProspect.F.ContactID.EffectiveType.GenericAsNativeType(this_table.F.ContactID[this_row], typeof(Guid));
					}
					// The setter skips the conversion the getter uses and hands the Guid straight
					// to the column indexer.
					set {
						this_table.F.ContactID[this_row] = value;
					}
				}
				#pragma warning restore IDE0051
			}
		}
		/// <summary>
		/// An auto-generated helper class to access Rows in this DataTable
		/// </summary>
		[Invariant]
		#pragma warning disable CA1034 // Nested types should not be visible
		public class WorkOrderPurchaseOrderViewDataTable : DBIDataTable  {
			#pragma warning restore CA1034
			/// <summary>
			/// Cached column accessor for this table. Null means F must build a new one on its next
			/// use.
			/// </summary>
			private FAccessor _F;
			internal WorkOrderPurchaseOrderViewDataTable(DBI_Table tableSchema, IServer s) : base(tableSchema, s) {
				// Adds the schema's columns to this table, which must happen before F can resolve
				// any column by name.
				Schema.InitColumns(this);
				// FAccessor keeps column objects it resolved by name, so any add or remove in
				// Columns clears the cache. Without this, a later F would hand out columns that
				// are no longer in the table.
				Columns.CollectionChanged += (sender, ea) => _F = null;
			}
			#pragma warning disable CA1034 // Nested types should not be visible
			/// <summary>
			/// Resolves every column of this table once, so the row accessors index cells by column
			/// object instead of by name on each read.
			/// </summary>
			[Invariant]
			internal class FAccessor {
				#pragma warning restore CA1034
				#pragma warning disable CA1051 // Do not declare visible instance fields
				public readonly DBIDataColumn Id;
				public readonly DBIDataColumn TableEnum;
				public readonly DBIDataColumn LinkedWorkOrderID;
				public readonly DBIDataColumn LinkedPurchaseOrderID;
				public readonly DBIDataColumn WorkOrderID;
				public readonly DBIDataColumn PurchaseOrderID;
				public readonly DBIDataColumn WorkOrderPurchaseOrderID;
				public readonly DBIDataColumn POLineID;
				public readonly DBIDataColumn AccountingTransactionID;
				#pragma warning restore CA1051
				#pragma warning disable IDE0051 // Remove unused private members
				/// <summary>
				/// DataColumnCollection's string indexer returns null for an unknown name, so a
				/// missing column leaves its field null here. A column that is not a DBIDataColumn
				/// makes the cast throw InvalidCastException.
				/// </summary>
				public FAccessor(WorkOrderPurchaseOrderViewDataTable t) {
					Id = (DBIDataColumn)t.Columns["Id"];
					TableEnum = (DBIDataColumn)t.Columns["TableEnum"];
					LinkedWorkOrderID = (DBIDataColumn)t.Columns["LinkedWorkOrderID"];
					LinkedPurchaseOrderID = (DBIDataColumn)t.Columns["LinkedPurchaseOrderID"];
					WorkOrderID = (DBIDataColumn)t.Columns["WorkOrderID"];
					PurchaseOrderID = (DBIDataColumn)t.Columns["PurchaseOrderID"];
					WorkOrderPurchaseOrderID = (DBIDataColumn)t.Columns["WorkOrderPurchaseOrderID"];
					POLineID = (DBIDataColumn)t.Columns["POLineID"];
					AccountingTransactionID = (DBIDataColumn)t.Columns["AccountingTransactionID"];
				}
				#pragma warning restore IDE0051
			}
			/// <summary>
			/// Built on first use and again after any column change cleared _F. Every row accessor
			/// reaches its columns through this property.
			/// </summary>
			internal FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			/// <summary>
			/// DataTable.Clone and Copy create their result through this method. Passing Schema and
			/// Server makes the copy the same typed class, bound to the same schema and server,
			/// with its own column accessor.
			/// </summary>
			protected override DataTable CreateInstance() {
				return new WorkOrderPurchaseOrderViewDataTable(Schema, Server);
			}
#pragma warning disable CA1721 // Property names should not match get methods
			/// <summary>
			/// Browsable(false) keeps this out of property grids. The value is Rows.Count, which
			/// still includes rows marked Deleted until AcceptChanges removes them.
			/// </summary>
			[Browsable(false)]
			public int Count {
				get {
					return Rows.Count;
				}
			}
#pragma warning restore CA1721
			/// <summary>
			/// The index is a position in Rows. With Count 3, only 0, 1 and 2 are valid, and any
			/// other index throws IndexOutOfRangeException. The cast holds because
			/// NewRowFromBuilder makes every row of this table a WorkOrderPurchaseOrderViewRow.
			/// </summary>
			public WorkOrderPurchaseOrderViewRow this[int index] {
				get {
					return (WorkOrderPurchaseOrderViewRow)this.Rows[index];
				}
			}
			/// <summary>
			/// Rows.Add throws if the row belongs to another table or is already in this one.
			/// Unique constraints on the table are checked at this point.
			/// </summary>
			public void AddWorkOrderPurchaseOrderViewRow(WorkOrderPurchaseOrderViewRow row) {
				Rows.Add(row);
			}
			[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "Dalsavik.Libraries.DBAccess.DBDataSet.DB", Justification = "Compiler does not see this object as non-null.")]
			public WorkOrderPurchaseOrderViewRow AddNewWorkOrderPurchaseOrderViewRow() {
				// The table must belong to a DBDataSet. If it has no DataSet, reading DB on the
				// null cast throws NullReferenceException. DB builds the row from this table's
				// schema entry in that dataset, and the result is cast back to the typed row.
				return (WorkOrderPurchaseOrderViewRow)((DBAccess.DBDataSet)DataSet).DB.AddNewRowAndBases((DBAccess.DBDataSet)DataSet, dsMB.Schema.T.WorkOrderPurchaseOrderView);
			}

			/// <summary>
			/// NewRow and row loading obtain rows here, which guarantees the typed row class that
			/// the indexer and the Path casts depend on.
			/// </summary>
			protected override DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
				return new WorkOrderPurchaseOrderViewRow(builder);
			}
			/// <summary>
			/// DataTable uses this type whenever it creates row arrays for this table, for example
			/// the arrays that Select returns.
			/// </summary>
			protected override System.Type GetRowType() {
				return typeof(WorkOrderPurchaseOrderViewRow);
			}
			// Remove the specified row from this table.
			public void RemoveWorkOrderPurchaseOrderViewRow(WorkOrderPurchaseOrderViewRow row) {
				// Remove takes the row out of the collection at once, as if Delete were followed
				// by AcceptChanges. No Deleted state is left behind for later change processing to
				// see.
				this.Rows.Remove(row);
			}

		}
		/// <summary>
		/// An auto-generated class to represent rows in the WorkOrderPurchaseOrderView Table.
		/// </summary>
		[Invariant]
		#pragma warning disable CA1034 // Nested types should not be visible
		public class WorkOrderPurchaseOrderViewRow : DataRow {
			#pragma warning restore CA1034
			/// <summary>
			/// Only the table's NewRowFromBuilder calls this, so a row always starts out attached
			/// to a WorkOrderPurchaseOrderViewDataTable.
			/// </summary>
			internal WorkOrderPurchaseOrderViewRow(DataRowBuilder rb) : base(rb) {}
			/// <summary>
			/// Accessor for this row, created on first use of F.
			/// </summary>
			private FAccessor _F;
#pragma warning disable CA1034 // Nested types should not be visible
			/// <summary>
			/// Binds one row and its table. Every property reads or writes through the table's F,
			/// so nothing is copied out of the row.
			/// </summary>
			[Invariant]
			public class FAccessor {
#pragma warning restore CA1034
				private readonly WorkOrderPurchaseOrderViewDataTable this_table;
				private readonly WorkOrderPurchaseOrderViewRow this_row;
				public FAccessor(WorkOrderPurchaseOrderViewRow this_row) {
					// The cast relies on the row having been built by
					// WorkOrderPurchaseOrderViewDataTable.
					this_table = (WorkOrderPurchaseOrderViewDataTable)this_row.Table;
					this.this_row = this_row;
				}
				/// <summary>
				/// This accessor gives Id no setter, so the key cannot be assigned through F.
				/// </summary>
				public Guid Id {
					get {
						return (Guid)Schema.T.WorkOrderPurchaseOrderView.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(Guid));
					}
				}
				/// <summary>
				/// The cell is converted to sbyte on read. The setter stores the sbyte as given.
				/// </summary>
				public sbyte TableEnum {
					get {
						return (sbyte)Schema.T.WorkOrderPurchaseOrderView.F.TableEnum.EffectiveType.GenericAsNativeType(this_table.F.TableEnum[this_row], typeof(sbyte));
					}
					set {
						this_table.F.TableEnum[this_row] = value;
					}
				}
				/// <summary>
				/// The cast is to Guid?, so a null result from the conversion comes back as null
				/// instead of throwing. Assigning null hands null to the column indexer.
				/// </summary>
				public Guid? LinkedWorkOrderID {
					get {
						return (Guid?)Schema.T.WorkOrderPurchaseOrderView.F.LinkedWorkOrderID.EffectiveType.GenericAsNativeType(this_table.F.LinkedWorkOrderID[this_row], typeof(Guid?));
					}
					set {
						this_table.F.LinkedWorkOrderID[this_row] = value;
					}
				}
				public Guid? LinkedPurchaseOrderID {
					get {
						return (Guid?)Schema.T.WorkOrderPurchaseOrderView.F.LinkedPurchaseOrderID.EffectiveType.GenericAsNativeType(this_table.F.LinkedPurchaseOrderID[this_row], typeof(Guid?));
					}
					set {
						this_table.F.LinkedPurchaseOrderID[this_row] = value;
					}
				}
				/// <summary>
				/// WorkOrderID and LinkedWorkOrderID are separate cells. Each has its own parent
				/// property further down.
				/// </summary>
				public Guid? WorkOrderID {
					get {
						return (Guid?)Schema.T.WorkOrderPurchaseOrderView.F.WorkOrderID.EffectiveType.GenericAsNativeType(this_table.F.WorkOrderID[this_row], typeof(Guid?));
					}
					set {
						this_table.F.WorkOrderID[this_row] = value;
					}
				}
				public Guid? PurchaseOrderID {
					get {
						return (Guid?)Schema.T.WorkOrderPurchaseOrderView.F.PurchaseOrderID.EffectiveType.GenericAsNativeType(this_table.F.PurchaseOrderID[this_row], typeof(Guid?));
					}
					set {
						this_table.F.PurchaseOrderID[this_row] = value;
					}
				}
				public Guid? WorkOrderPurchaseOrderID {
					get {
						return (Guid?)Schema.T.WorkOrderPurchaseOrderView.F.WorkOrderPurchaseOrderID.EffectiveType.GenericAsNativeType(this_table.F.WorkOrderPurchaseOrderID[this_row], typeof(Guid?));
					}
					set {
						this_table.F.WorkOrderPurchaseOrderID[this_row] = value;
					}
				}
				public Guid? POLineID {
					get {
						return (Guid?)Schema.T.WorkOrderPurchaseOrderView.F.POLineID.EffectiveType.GenericAsNativeType(this_table.F.POLineID[this_row], typeof(Guid?));
					}
					set {
						this_table.F.POLineID[this_row] = value;
					}
				}
				/// <summary>
				/// Follows the same nullable pattern as the other ID properties. The parent row
				/// comes from AccountingTransactionIDParentRow.
				/// </summary>
				public Guid? AccountingTransactionID {
					get {
						return (Guid?)Schema.T.WorkOrderPurchaseOrderView.F.AccountingTransactionID.EffectiveType.GenericAsNativeType(this_table.F.AccountingTransactionID[this_row], typeof(Guid?));
					}
					set {
						this_table.F.AccountingTransactionID[this_row] = value;
					}
				}
			}
			/// <summary>
			/// The cached accessor holds only references to the row and its table, never values.
			/// Each property read therefore returns the current cell, and this_table.F is evaluated
			/// on every call, so a rebuilt column accessor is picked up.
			/// </summary>
			public FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			#region "Methods to navigate relationships"
			/// <summary>
			/// Return the parent Row of this object using the WorkOrderPurchaseOrderView.LinkedWorkOrderID to WorkOrder.Id relationship.
			/// </summary>
			public WorkOrderRow LinkedWorkOrderIDParentRow {
				get {
					// The Path column object for LinkedWorkOrderID resolves this row's WorkOrder
					// parent, and the result is cast to WorkOrderRow.
					return (WorkOrderRow)Path.T.WorkOrderPurchaseOrderView.F.LinkedWorkOrderID.GetParentRow(this);
				}
			}
			/// <summary>
			/// Return the parent Row of this object using the WorkOrderPurchaseOrderView.LinkedPurchaseOrderID to PurchaseOrder.Id relationship.
			/// </summary>
			public PurchaseOrderRow LinkedPurchaseOrderIDParentRow {
				get {
					return (PurchaseOrderRow)Path.T.WorkOrderPurchaseOrderView.F.LinkedPurchaseOrderID.GetParentRow(this);
				}
			}
			/// <summary>
			/// Return the parent Row of this object using the WorkOrderPurchaseOrderView.WorkOrderID to WorkOrder.Id relationship.
			/// </summary>
			public WorkOrderRow WorkOrderIDParentRow {
				get {
					// Uses the WorkOrderID column, so it can return a different WorkOrder than
					// LinkedWorkOrderIDParentRow when the two cells differ.
					return (WorkOrderRow)Path.T.WorkOrderPurchaseOrderView.F.WorkOrderID.GetParentRow(this);
				}
			}
			/// <summary>
			/// Return the parent Row of this object using the WorkOrderPurchaseOrderView.PurchaseOrderID to PurchaseOrder.Id relationship.
			/// </summary>
			public PurchaseOrderRow PurchaseOrderIDParentRow {
				get {
					return (PurchaseOrderRow)Path.T.WorkOrderPurchaseOrderView.F.PurchaseOrderID.GetParentRow(this);
				}
			}
			/// <summary>
			/// Return the parent Row of this object using the WorkOrderPurchaseOrderView.WorkOrderPurchaseOrderID to WorkOrderPurchaseOrder.Id relationship.
			/// </summary>
			public WorkOrderPurchaseOrderRow WorkOrderPurchaseOrderIDParentRow {
				get {
					// Resolves the WorkOrderPurchaseOrder parent through the
					// WorkOrderPurchaseOrderID column path.
					return (WorkOrderPurchaseOrderRow)Path.T.WorkOrderPurchaseOrderView.F.WorkOrderPurchaseOrderID.GetParentRow(this);
				}
			}
			/// <summary>
			/// Return the parent Row of this object using the WorkOrderPurchaseOrderView.POLineID to POLine.Id relationship.
			/// </summary>
			public POLineRow POLineIDParentRow {
				get {
					return (POLineRow)Path.T.WorkOrderPurchaseOrderView.F.POLineID.GetParentRow(this);
				}
			}
			/// <summary>
			/// Return the parent Row of this object using the WorkOrderPurchaseOrderView.AccountingTransactionID to AccountingTransaction.Id relationship.
			/// </summary>
			public AccountingTransactionRow AccountingTransactionIDParentRow {
				get {
					return (AccountingTransactionRow)Path.T.WorkOrderPurchaseOrderView.F.AccountingTransactionID.GetParentRow(this);
				}
			}
			/// <summary>
			/// Return the child Rows of this object using the WorkOrderPurchaseOrderView.FilterID to WorkOrderLinkedPurchaseOrdersTreeview.FilterID relationship.
			/// </summary>
			public WorkOrderLinkedPurchaseOrdersTreeviewRow[] GetWorkOrderLinkedPurchaseOrdersTreeviewFilterIDChildRows() {
				// The path starts from the child table's FilterID column, with this row passed as
				// the parent. The returned array is cast to the typed child-row array.
				return (WorkOrderLinkedPurchaseOrdersTreeviewRow[])Path.T.WorkOrderLinkedPurchaseOrdersTreeview.F.FilterID.GetChildRows(this);
			}
			/// <summary>
			/// Return the child Rows of this object using the WorkOrderPurchaseOrderView.DisplayID to WorkOrderLinkedPurchaseOrdersTreeview.DisplayID relationship.
			/// </summary>
			public WorkOrderLinkedPurchaseOrdersTreeviewRow[] GetWorkOrderLinkedPurchaseOrdersTreeviewDisplayIDChildRows() {
				// Works like the FilterID variant, but matches on the child table's DisplayID
				// column.
				return (WorkOrderLinkedPurchaseOrdersTreeviewRow[])Path.T.WorkOrderLinkedPurchaseOrdersTreeview.F.DisplayID.GetChildRows(this);
			}
			/// <summary>
			/// Return the child Rows of this object using the WorkOrderPurchaseOrderView.FilterID to PurchaseOrderLinkedWorkOrdersTreeview.FilterID relationship.
			/// </summary>
			public PurchaseOrderLinkedWorkOrdersTreeviewRow[] GetPurchaseOrderLinkedWorkOrdersTreeviewFilterIDChildRows() {
				// Same lookup as for the WorkOrder treeview, but runs against
				// PurchaseOrderLinkedWorkOrdersTreeview's FilterID column.
				return (PurchaseOrderLinkedWorkOrdersTreeviewRow[])Path.T.PurchaseOrderLinkedWorkOrdersTreeview.F.FilterID.GetChildRows(this);
			}
			/// <summary>
			/// Return the child Rows of this object using the WorkOrderPurchaseOrderView.DisplayID to PurchaseOrderLinkedWorkOrdersTreeview.DisplayID relationship.
			/// </summary>
			public PurchaseOrderLinkedWorkOrdersTreeviewRow[] GetPurchaseOrderLinkedWorkOrdersTreeviewDisplayIDChildRows() {
				// Matches on PurchaseOrderLinkedWorkOrdersTreeview's DisplayID column.
				return (PurchaseOrderLinkedWorkOrdersTreeviewRow[])Path.T.PurchaseOrderLinkedWorkOrdersTreeview.F.DisplayID.GetChildRows(this);
			}
			#endregion
		}
		/// <summary>
		/// An auto-generated helper class to access Rows in this DataTable
		/// </summary>
		[Invariant]
		#pragma warning disable CA1034 // Nested types should not be visible
		public class PurchaseOrdersWithAssignmentsDataTable : DBIDataTable  {
			#pragma warning restore CA1034
			/// <summary>
			/// Column accessor cache for PurchaseOrdersWithAssignments, cleared on column changes
			/// as in WorkOrderPurchaseOrderViewDataTable.
			/// </summary>
			private FAccessor _F;
			internal PurchaseOrdersWithAssignmentsDataTable(DBI_Table tableSchema, IServer s) : base(tableSchema, s) {
				Schema.InitColumns(this);
				// Drops the cached columns whenever Columns changes, so F resolves them again by
				// name.
				Columns.CollectionChanged += (sender, ea) => _F = null;
			}
			#pragma warning disable CA1034 // Nested types should not be visible
			[Invariant]
			internal class FAccessor {
				#pragma warning restore CA1034
				#pragma warning disable CA1051 // Do not declare visible instance fields
				public readonly DBIDataColumn Id;
				public readonly DBIDataColumn PurchaseOrderID;
				public readonly DBIDataColumn PurchaseOrderAssignmentID;
				#pragma warning restore CA1051
				#pragma warning disable IDE0051 // Remove unused private members
				/// <summary>
				/// Resolves the three columns by name. A missing name yields a null field.
				/// </summary>
				public FAccessor(PurchaseOrdersWithAssignmentsDataTable t) {
					Id = (DBIDataColumn)t.Columns["Id"];
					PurchaseOrderID = (DBIDataColumn)t.Columns["PurchaseOrderID"];
					PurchaseOrderAssignmentID = (DBIDataColumn)t.Columns["PurchaseOrderAssignmentID"];
				}
				#pragma warning restore IDE0051
			}
			internal FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			/// <summary>
			/// Clones and copies of this table stay PurchaseOrdersWithAssignmentsDataTable
			/// instances that share Schema and Server.
			/// </summary>
			protected override DataTable CreateInstance() {
				return new PurchaseOrdersWithAssignmentsDataTable(Schema, Server);
			}
#pragma warning disable CA1721 // Property names should not match get methods
			[Browsable(false)]
			public int Count {
				get {
					return Rows.Count;
				}
			}
#pragma warning restore CA1721
			/// <summary>
			/// Throws IndexOutOfRangeException for an index outside 0 to Count-1.
			/// </summary>
			public PurchaseOrdersWithAssignmentsRow this[int index] {
				get {
					return (PurchaseOrdersWithAssignmentsRow)this.Rows[index];
				}
			}
			public void AddPurchaseOrdersWithAssignmentsRow(PurchaseOrdersWithAssignmentsRow row) {
				Rows.Add(row);
			}
			[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "Dalsavik.Libraries.DBAccess.DBDataSet.DB", Justification = "Compiler does not see this object as non-null.")]
			public PurchaseOrdersWithAssignmentsRow AddNewPurchaseOrdersWithAssignmentsRow() {
				// Requires the table to be inside a DBDataSet, whose DB creates the row from the
				// PurchaseOrdersWithAssignments schema entry.
				return (PurchaseOrdersWithAssignmentsRow)((DBAccess.DBDataSet)DataSet).DB.AddNewRowAndBases((DBAccess.DBDataSet)DataSet, dsMB.Schema.T.PurchaseOrdersWithAssignments);
			}

			/// <summary>
			/// Every row this table creates is a PurchaseOrdersWithAssignmentsRow, which the
			/// indexer cast relies on.
			/// </summary>
			protected override DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
				return new PurchaseOrdersWithAssignmentsRow(builder);
			}
			protected override System.Type GetRowType() {
				return typeof(PurchaseOrdersWithAssignmentsRow);
			}
			// Remove the specified row from this table.
			public void RemovePurchaseOrdersWithAssignmentsRow(PurchaseOrdersWithAssignmentsRow row) {
				// The row leaves the collection immediately, with no Deleted state recorded.
				this.Rows.Remove(row);
			}

		}
		/// <summary>
		/// An auto-generated class to represent rows in the PurchaseOrdersWithAssignments Table.
		/// </summary>
		[Invariant]
		#pragma warning disable CA1034 // Nested types should not be visible
		public class PurchaseOrdersWithAssignmentsRow : DataRow {
			#pragma warning restore CA1034
			/// <summary>
			/// Reached only through the table's NewRowFromBuilder.
			/// </summary>
			internal PurchaseOrdersWithAssignmentsRow(DataRowBuilder rb) : base(rb) {}
			private FAccessor _F;
#pragma warning disable CA1034 // Nested types should not be visible
			[Invariant]
			public class FAccessor {
#pragma warning restore CA1034
				private readonly PurchaseOrdersWithAssignmentsDataTable this_table;
				private readonly PurchaseOrdersWithAssignmentsRow this_row;
				/// <summary>
				/// The row's Table must be a PurchaseOrdersWithAssignmentsDataTable for this cast
				/// to succeed.
				/// </summary>
				public FAccessor(PurchaseOrdersWithAssignmentsRow this_row) {
					this_table = (PurchaseOrdersWithAssignmentsDataTable)this_row.Table;
					this.this_row = this_row;
				}
				/// <summary>
				/// Read-only through this accessor, because no setter is defined.
				/// </summary>
				public Guid Id {
					get {
						return (Guid)Schema.T.PurchaseOrdersWithAssignments.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(Guid));
					}
				}
				/// <summary>
				/// The cast is to a non-nullable Guid, so a null conversion result throws
				/// NullReferenceException. Every row is expected to carry a purchase order.
				/// </summary>
				public Guid PurchaseOrderID {
					get {
						return (Guid)Schema.T.PurchaseOrdersWithAssignments.F.PurchaseOrderID.EffectiveType.GenericAsNativeType(this_table.F.PurchaseOrderID[this_row], typeof(Guid));
					}
					set {
						this_table.F.PurchaseOrderID[this_row] = value;
					}
				}
				/// <summary>
				/// Nullable, so a row without an assignment reads back as null.
				/// </summary>
				public Guid? PurchaseOrderAssignmentID {
					get {
						return (Guid?)Schema.T.PurchaseOrdersWithAssignments.F.PurchaseOrderAssignmentID.EffectiveType.GenericAsNativeType(this_table.F.PurchaseOrderAssignmentID[this_row], typeof(Guid?));
					}
					set {
						this_table.F.PurchaseOrderAssignmentID[this_row] = value;
					}
				}
			}
			/// <summary>
			/// Created once per row and reused on every later access.
			/// </summary>
			public FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			#region "Methods to navigate relationships"
			/// <summary>
			/// Return the parent Row of this object using the PurchaseOrdersWithAssignments.PurchaseOrderID to PurchaseOrder.Id relationship.
			/// </summary>
			public PurchaseOrderRow PurchaseOrderIDParentRow {
				get {
					// Resolves the PurchaseOrder parent through the PurchaseOrderID column path.
					return (PurchaseOrderRow)Path.T.PurchaseOrdersWithAssignments.F.PurchaseOrderID.GetParentRow(this);
				}
			}
			/// <summary>
			/// Return the parent Row of this object using the PurchaseOrdersWithAssignments.PurchaseOrderAssignmentID to PurchaseOrderAssignment.Id relationship.
			/// </summary>
			public PurchaseOrderAssignmentRow PurchaseOrderAssignmentIDParentRow {
				get {
					// Resolves the PurchaseOrderAssignment parent through the
					// PurchaseOrderAssignmentID column path.
					return (PurchaseOrderAssignmentRow)Path.T.PurchaseOrdersWithAssignments.F.PurchaseOrderAssignmentID.GetParentRow(this);
				}
			}
			#endregion
		}
		/// <summary>
		/// An auto-generated helper class to access Rows in this DataTable
		/// </summary>
		[Invariant]
		#pragma warning disable CA1034 // Nested types should not be visible
		public class PurchaseOrderAssignmentReportDataTable : DBIDataTable  {
			#pragma warning restore CA1034
			/// <summary>
			/// Cached column accessor, cleared by the Columns handler in the constructor.
			/// </summary>
			private FAccessor _F;
			internal PurchaseOrderAssignmentReportDataTable(DBI_Table tableSchema, IServer s) : base(tableSchema, s) {
				Schema.InitColumns(this);
				// Invalidates the cached columns after any column change.
				Columns.CollectionChanged += (sender, ea) => _F = null;
			}
			#pragma warning disable CA1034 // Nested types should not be visible
			[Invariant]
			internal class FAccessor {
				#pragma warning restore CA1034
				#pragma warning disable CA1051 // Do not declare visible instance fields
				public readonly DBIDataColumn Id;
				public readonly DBIDataColumn PurchaseOrderAssigneeID;
				public readonly DBIDataColumn PurchaseOrderFormReportID;
				#pragma warning restore CA1051
				#pragma warning disable IDE0051 // Remove unused private members
				/// <summary>
				/// Looks up the Id, PurchaseOrderAssigneeID and PurchaseOrderFormReportID columns
				/// by name once per accessor.
				/// </summary>
				public FAccessor(PurchaseOrderAssignmentReportDataTable t) {
					Id = (DBIDataColumn)t.Columns["Id"];
					PurchaseOrderAssigneeID = (DBIDataColumn)t.Columns["PurchaseOrderAssigneeID"];
					PurchaseOrderFormReportID = (DBIDataColumn)t.Columns["PurchaseOrderFormReportID"];
				}
				#pragma warning restore IDE0051
			}
			internal FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			/// <summary>
			/// Keeps clones typed and bound to the same Schema and Server.
			/// </summary>
			protected override DataTable CreateInstance() {
				return new PurchaseOrderAssignmentReportDataTable(Schema, Server);
			}
#pragma warning disable CA1721 // Property names should not match get methods
			[Browsable(false)]
			public int Count {
				get {
					return Rows.Count;
				}
			}
#pragma warning restore CA1721
			/// <summary>
			/// The position must lie between 0 and Count-1, or IndexOutOfRangeException is thrown.
			/// </summary>
			public PurchaseOrderAssignmentReportRow this[int index] {
				get {
					return (PurchaseOrderAssignmentReportRow)this.Rows[index];
				}
			}
			public void AddPurchaseOrderAssignmentReportRow(PurchaseOrderAssignmentReportRow row) {
				Rows.Add(row);
			}
			[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "Dalsavik.Libraries.DBAccess.DBDataSet.DB", Justification = "Compiler does not see this object as non-null.")]
			public PurchaseOrderAssignmentReportRow AddNewPurchaseOrderAssignmentReportRow() {
				// DB from the owning DBDataSet creates the row for the
				// PurchaseOrderAssignmentReport schema entry, and the result is cast to the typed
				// row.
				return (PurchaseOrderAssignmentReportRow)((DBAccess.DBDataSet)DataSet).DB.AddNewRowAndBases((DBAccess.DBDataSet)DataSet, dsMB.Schema.T.PurchaseOrderAssignmentReport);
			}

			/// <summary>
			/// Makes every row of this table a PurchaseOrderAssignmentReportRow.
			/// </summary>
			protected override DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
				return new PurchaseOrderAssignmentReportRow(builder);
			}
			protected override System.Type GetRowType() {
				return typeof(PurchaseOrderAssignmentReportRow);
			}
			// Remove the specified row from this table.
			public void RemovePurchaseOrderAssignmentReportRow(PurchaseOrderAssignmentReportRow row) {
				// Removes the row outright, so no Deleted state is kept for it.
				this.Rows.Remove(row);
			}

		}
		/// <summary>
		/// An auto-generated class to represent rows in the PurchaseOrderAssignmentReport Table.
		/// </summary>
		[Invariant]
		#pragma warning disable CA1034 // Nested types should not be visible
		public class PurchaseOrderAssignmentReportRow : DataRow {
			#pragma warning restore CA1034
			/// <summary>
			/// Rows come into being only through the table's builder override.
			/// </summary>
			internal PurchaseOrderAssignmentReportRow(DataRowBuilder rb) : base(rb) {}
			private FAccessor _F;
#pragma warning disable CA1034 // Nested types should not be visible
			[Invariant]
			public class FAccessor {
#pragma warning restore CA1034
				private readonly PurchaseOrderAssignmentReportDataTable this_table;
				private readonly PurchaseOrderAssignmentReportRow this_row;
				/// <summary>
				/// Keeps the row and its typed table together, so every property indexes this row's
				/// cell through the table's column accessor.
				/// </summary>
				public FAccessor(PurchaseOrderAssignmentReportRow this_row) {
					this_table = (PurchaseOrderAssignmentReportDataTable)this_row.Table;
					this.this_row = this_row;
				}
				/// <summary>
				/// Only a getter is defined, so Id cannot be set through F.
				/// </summary>
				public Guid Id {
					get {
						return (Guid)Schema.T.PurchaseOrderAssignmentReport.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(Guid));
					}
				}
				/// <summary>
				/// A row with no assignee reads back as null, and assigning null clears the cell.
				/// </summary>
				public Guid? PurchaseOrderAssigneeID {
					get {
						return (Guid?)Schema.T.PurchaseOrderAssignmentReport.F.PurchaseOrderAssigneeID.EffectiveType.GenericAsNativeType(this_table.F.PurchaseOrderAssigneeID[this_row], typeof(Guid?));
					}
					set {
						this_table.F.PurchaseOrderAssigneeID[this_row] = value;
					}
				}
				/// <summary>
				/// Non-nullable. If the conversion yields null, the cast throws, so each row needs
				/// a form report.
				/// </summary>
				public Guid PurchaseOrderFormReportID {
					get {
						return (Guid)Schema.T.PurchaseOrderAssignmentReport.F.PurchaseOrderFormReportID.EffectiveType.GenericAsNativeType(this_table.F.PurchaseOrderFormReportID[this_row], typeof(Guid));
					}
					set {
						this_table.F.PurchaseOrderFormReportID[this_row] = value;
					}
				}
			}
			/// <summary>
			/// Lazily created and reused. Reads always go to the live cell.
			/// </summary>
			public FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			#region "Methods to navigate relationships"
			/// <summary>
			/// Return the parent Row of this object using the PurchaseOrderAssignmentReport.PurchaseOrderAssigneeID to PurchaseOrderAssignee.Id relationship.
			/// </summary>
			public PurchaseOrderAssigneeRow PurchaseOrderAssigneeIDParentRow {
				get {
					// Resolves the PurchaseOrderAssignee parent through the
					// PurchaseOrderAssigneeID column path.
					return (PurchaseOrderAssigneeRow)Path.T.PurchaseOrderAssignmentReport.F.PurchaseOrderAssigneeID.GetParentRow(this);
				}
			}
			/// <summary>
			/// Return the parent Row of this object using the PurchaseOrderAssignmentReport.PurchaseOrderFormReportID to PurchaseOrderFormReport.Id relationship.
			/// </summary>
			public PurchaseOrderFormReportRow PurchaseOrderFormReportIDParentRow {
				get {
					// Resolves the PurchaseOrderFormReport parent through the
					// PurchaseOrderFormReportID column path.
					return (PurchaseOrderFormReportRow)Path.T.PurchaseOrderAssignmentReport.F.PurchaseOrderFormReportID.GetParentRow(this);
				}
			}
			#endregion
		}
		/// <summary>
		/// An auto-generated helper class to access Rows in this DataTable
		/// </summary>
		[Invariant]
		#pragma warning disable CA1034 // Nested types should not be visible
		public partial class PurchaseOrderFormReportDataTable : DBIDataTable  {
			#pragma warning restore CA1034
			/// <summary>
			/// Cached column accessor for PurchaseOrderFormReport, reset whenever Columns changes.
			/// </summary>
			private FAccessor _F;
			internal PurchaseOrderFormReportDataTable(DBI_Table tableSchema, IServer s) : base(tableSchema, s) {
				Schema.InitColumns(this);
				// Clears the cache after columns are added or removed, so F never returns columns
				// that have left the table.
				Columns.CollectionChanged += (sender, ea) => _F = null;
			}
			/// <summary>
			/// Rebuilt on demand after construction or after any column change.
			/// </summary>
			internal FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			/// <summary>
			/// Clones keep this typed class, the same Schema and the same Server.
			/// </summary>
			protected override DataTable CreateInstance() {
				return new PurchaseOrderFormReportDataTable(Schema, Server);
			}
#pragma warning disable CA1721 // Property names should not match get methods
			/// <summary>
			/// Includes rows marked Deleted until AcceptChanges, because it reports Rows.Count.
			/// </summary>
			[Browsable(false)]
			public int Count {
				get {
					return Rows.Count;
				}
			}
#pragma warning restore CA1721
			/// <summary>
			/// The cast assumes rows of the typed PurchaseOrderFormReportRow class. An out-of-range
			/// index throws IndexOutOfRangeException.
			/// </summary>
			public PurchaseOrderFormReportRow this[int index] {
				get {
					return (PurchaseOrderFormReportRow)this.Rows[index];
				}
			}
			/// <summary>
			/// Rows.Add rejects a row that already belongs to another table or to this one.
			/// </summary>
			public void AddPurchaseOrderFormReportRow(PurchaseOrderFormReportRow row) {
				Rows.Add(row);
			}
		}
	}
}
