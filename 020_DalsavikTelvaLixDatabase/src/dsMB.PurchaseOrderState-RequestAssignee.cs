using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;

using Dalsavik.Libraries;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.Database.Layout;
using Dalsavik.Libraries.XAF.Database.Service;
using LT = Dalsavik.Libraries.Translation;

namespace Dalsavik.TelvaLix.Database {
	/// <summary>
	/// Represents a strongly typed in-memory cache of data.
	/// </summary>
	public partial class dsMB : XAFDataSet {
		/// <summary>
		/// Accessors for fields and relationships defined in the database for table <c>PurchaseOrderState</c>.
		/// </summary>
		public partial class PurchaseOrderStateRow : DataRow {
			/// <summary>
			/// Return the related <see cref="PurchaseOrderStateTransitionRow"/> rows related to this row by the relationship <c>FK_PurchaseOrderState_PurchaseOrderStateTransition_FromState</c>.
			/// </summary>
			public PurchaseOrderStateTransitionRow[] GetPurchaseOrderStateTransitionFromStateIDChildRows() {
				// The cast to a typed array only succeeds if the path lookup returns an array
				// already typed as PurchaseOrderStateTransitionRow[]; an object[] or DataRow[] of
				// the same rows would throw InvalidCastException here.
				return (PurchaseOrderStateTransitionRow[])(dsMB.Path.T.PurchaseOrderStateTransition.F.FromStateID.GetChildRows(this));
			}
			/// <summary>
			/// Return the related <see cref="PurchaseOrderStateTransitionRow"/> rows related to this row by the relationship <c>FK_PurchaseOrderState_PurchaseOrderStateTransition_ToState</c>.
			/// </summary>
			public PurchaseOrderStateTransitionRow[] GetPurchaseOrderStateTransitionToStateIDChildRows() {
				// This follows the ToStateID column, while the method above follows FromStateID,
				// so a transition row can appear in both lists only when its from and to states
				// are the same.
				return (PurchaseOrderStateTransitionRow[])(dsMB.Path.T.PurchaseOrderStateTransition.F.ToStateID.GetChildRows(this));
			}
			/// <summary>
			/// Return the related <see cref="PurchaseOrderStateHistoryRow"/> rows related to this row by the relationship <c>FK_PurchaseOrderState_PurchaseOrderStateHistory</c>.
			/// </summary>
			public PurchaseOrderStateHistoryRow[] GetPurchaseOrderStateHistoryPurchaseOrderStateIDChildRows() {
				return (PurchaseOrderStateHistoryRow[])(dsMB.Path.T.PurchaseOrderStateHistory.F.PurchaseOrderStateID.GetChildRows(this));
			}
			/// <summary>
			/// Return the related <see cref="PMGenerationBatchRow"/> rows related to this row by the relationship <c>FK_PurchaseOrderState_PMGenerationBatch_PurchaseOrderCreationState</c>.
			/// </summary>
			public PMGenerationBatchRow[] GetPMGenerationBatchPurchaseOrderCreationStateIDChildRows() {
				return (PMGenerationBatchRow[])(dsMB.Path.T.PMGenerationBatch.F.PurchaseOrderCreationStateID.GetChildRows(this));
			}
			/// <summary>
			/// A structure defining accessors providing lowercase field names that can be used by programmers.
			/// </summary>
			[Invariant]
			public class FAccessor {
				private readonly PurchaseOrderStateDataTable this_table;
				private readonly PurchaseOrderStateRow this_row;
				/// <summary>
				/// Create an accessor object. This is done by <see cref="PurchaseOrderStateRow.F"/>.
				/// </summary>
				public FAccessor(PurchaseOrderStateRow this_row) {
					// The table is captured once, when the accessor is built. Every later get and
					// set goes through this table's own column cache, so a row whose Table is not
					// a PurchaseOrderStateDataTable fails here rather than on first field access.
					this_table=(PurchaseOrderStateDataTable)this_row.Table;
					this.this_row=this_row;
				}
				/// <summary>Get the value of column Id in this row.</summary>
				public Guid Id {
					get {
						// Reads convert the stored column value through the schema's effective
						// type before the cast. Changing the column type in the schema without
						// changing the Guid type here makes this cast fail at run time.
						return (Guid)((TypedObject)Schema.T.PurchaseOrderState.F.Id).EffectiveType.GenericAsNativeType(this_table.F.Id[this_row],typeof(Guid));
					}
				}
				/// <summary>Get/Set the value of column FilterAsIssued in this row.</summary>
				public bool FilterAsIssued {
					get {
						return (bool)((TypedObject)Schema.T.PurchaseOrderState.F.FilterAsIssued).EffectiveType.GenericAsNativeType(this_table.F.FilterAsIssued[this_row],typeof(bool));
					}
					set {
						// Writes store the value in the column as given, with no call through the
						// schema type, so only reads go through GenericAsNativeType.
						this_table.F.FilterAsIssued[this_row]=value;
					}
				}
				/// <summary>Get/Set the value of column FilterAsVoid in this row.</summary>
				public bool FilterAsVoid {
					get {
						return (bool)((TypedObject)Schema.T.PurchaseOrderState.F.FilterAsVoid).EffectiveType.GenericAsNativeType(this_table.F.FilterAsVoid[this_row],typeof(bool));
					}
					set {
						this_table.F.FilterAsVoid[this_row]=value;
					}
				}
				/// <summary>Get/Set the value of column FilterAsClosed in this row.</summary>
				public bool FilterAsClosed {
					get {
						return (bool)((TypedObject)Schema.T.PurchaseOrderState.F.FilterAsClosed).EffectiveType.GenericAsNativeType(this_table.F.FilterAsClosed[this_row],typeof(bool));
					}
					set {
						this_table.F.FilterAsClosed[this_row]=value;
					}
				}
				/// <summary>Get/Set the value of column Code in this row.</summary>
				public SimpleKey Code {
					get {
						return (SimpleKey)((TypedObject)Schema.T.PurchaseOrderState.F.Code).EffectiveType.GenericAsNativeType(this_table.F.Code[this_row],typeof(SimpleKey));
					}
					set {
						this_table.F.Code[this_row]=value;
					}
				}
				/// <summary>Get/Set the value of column Hidden in this row.</summary>
				public DateTime? Hidden {
					get {
						// A null result is allowed here because the property type is nullable. The
						// non-nullable bool and Guid accessors have no such case, so their casts
						// fail if the conversion yields null.
						return (DateTime?)((TypedObject)Schema.T.PurchaseOrderState.F.Hidden).EffectiveType.GenericAsNativeType(this_table.F.Hidden[this_row],typeof(DateTime?));
					}
					set {
						this_table.F.Hidden[this_row]=value;
					}
				}
				/// <summary>Get/Set the value of column Desc in this row.</summary>
				public SimpleKey Desc {
					get {
						return (SimpleKey)((TypedObject)Schema.T.PurchaseOrderState.F.Desc).EffectiveType.GenericAsNativeType(this_table.F.Desc[this_row],typeof(SimpleKey));
					}
					set {
						this_table.F.Desc[this_row]=value;
					}
				}
				/// <summary>Get/Set the value of column Comment in this row.</summary>
				public string Comment {
					get {
						return (string)((TypedObject)Schema.T.PurchaseOrderState.F.Comment).EffectiveType.GenericAsNativeType(this_table.F.Comment[this_row],typeof(string));
					}
					set {
						this_table.F.Comment[this_row]=value;
					}
				}
				/// <summary>Get/Set the value of column OrderCountsActive in this row.</summary>
				public bool OrderCountsActive {
					get {
						return (bool)((TypedObject)Schema.T.PurchaseOrderState.F.OrderCountsActive).EffectiveType.GenericAsNativeType(this_table.F.OrderCountsActive[this_row],typeof(bool));
					}
					set {
						this_table.F.OrderCountsActive[this_row]=value;
					}
				}
				/// <summary>Get/Set the value of column CanModifyOrder in this row.</summary>
				public bool CanModifyOrder {
					get {
						return (bool)((TypedObject)Schema.T.PurchaseOrderState.F.CanModifyOrder).EffectiveType.GenericAsNativeType(this_table.F.CanModifyOrder[this_row],typeof(bool));
					}
					set {
						this_table.F.CanModifyOrder[this_row]=value;
					}
				}
				/// <summary>Get/Set the value of column CanModifyReceiving in this row.</summary>
				public bool CanModifyReceiving {
					get {
						return (bool)((TypedObject)Schema.T.PurchaseOrderState.F.CanModifyReceiving).EffectiveType.GenericAsNativeType(this_table.F.CanModifyReceiving[this_row],typeof(bool));
					}
					set {
						this_table.F.CanModifyReceiving[this_row]=value;
					}
				}
				/// <summary>Get/Set the value of column CanHaveReceiving in this row.</summary>
				public bool CanHaveReceiving {
					get {
						return (bool)((TypedObject)Schema.T.PurchaseOrderState.F.CanHaveReceiving).EffectiveType.GenericAsNativeType(this_table.F.CanHaveReceiving[this_row],typeof(bool));
					}
					set {
						this_table.F.CanHaveReceiving[this_row]=value;
					}
				}
				/// <summary>Get/Set the value of column FilterAsDraft in this row.</summary>
				public bool FilterAsDraft {
					get {
						return (bool)((TypedObject)Schema.T.PurchaseOrderState.F.FilterAsDraft).EffectiveType.GenericAsNativeType(this_table.F.FilterAsDraft[this_row],typeof(bool));
					}
					set {
						this_table.F.FilterAsDraft[this_row]=value;
					}
				}
			}
		}
		/// <summary>
		/// Represents the strongly named DataTable class.
		/// </summary>
		[Invariant]
		public class PurchaseOrderAssignmentDataTable : DBIDataTable {
			/// <summary>
			/// InitColumns must run before anything touches F, because the column cache looks
			/// columns up by name in Columns.
			/// </summary>
			internal PurchaseOrderAssignmentDataTable(DBI_Table tableSchema, IServer s) : base(tableSchema,s) {
				this.Schema.InitColumns(this);
				
				// Cache the Column references to avoid repeated lookups at runtime
				Columns.CollectionChanged+=delegate(object sender, System.ComponentModel.CollectionChangeEventArgs ea) {
					this._F=null;
				};
			}
			FAccessor _F=null;
			[Invariant]
			internal FAccessor F {get {if (_F==null) {_F=new FAccessor(this);} return _F;}}
			/// <summary>
			/// ADO.NET uses this type for typed row arrays of this table, and the casts to
			/// PurchaseOrderAssignmentRow depend on it.
			/// </summary>
			protected override System.Type GetRowType() {
				return typeof(PurchaseOrderAssignmentRow);
			}
			/// <summary>
			/// DataTable.Clone and Copy create the new table through this method. It must pass the
			/// same schema and server so the copy's columns and rows are of this typed kind.
			/// </summary>
			protected override DataTable CreateInstance() {
				return new PurchaseOrderAssignmentDataTable(Schema,Server);
			}

			/// <summary>
			/// Gets the number of rows in this DataTable.
			/// </summary>
			[Browsable(false)]
			public int Count {
				// Rows.Count includes rows marked Deleted until changes are accepted, so this
				// count can be higher than the number of live assignments.
				get {return this.Rows.Count;}
			}

			/// <summary>
			/// Accessor to get the row at a given index in the DataTable.
			/// </summary>
			public PurchaseOrderAssignmentRow this[int index] {
				get {
					// Index must be in the range 0 to Count - 1, or Rows throws. The cast holds
					// because NewRowFromBuilder only ever creates PurchaseOrderAssignmentRow.
					return (PurchaseOrderAssignmentRow)(this.Rows[index]);
				}
			}

			public void AddPurchaseOrderAssignmentRow(PurchaseOrderAssignmentRow row) {
				// Row must come from this table (from NewRow or the builder). Adding a row that
				// already belongs to a table makes Rows.Add throw.
				this.Rows.Add(row);
			}

			public PurchaseOrderAssignmentRow AddNewPurchaseOrderAssignmentRow() {
				// The new row is created through the database layer together with the rows of its
				// base tables. The table must belong to a DBDataSet: if it does not, the cast
				// throws, and if DataSet is null, a NullReferenceException follows.
				return (PurchaseOrderAssignmentRow)((DBDataSet)this.DataSet).DB.AddNewRowAndBases((DBDataSet)this.DataSet, dsMB.Schema.T.PurchaseOrderAssignment);
			}

			/// <summary>
			/// Every row this table creates, including rows loaded from data, is built here, and
			/// that is what makes the typed casts elsewhere valid.
			/// </summary>
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				return new PurchaseOrderAssignmentRow(builder);
			}

			public void RemovePurchaseOrderAssignmentRow(PurchaseOrderAssignmentRow row) {
				// DataRowCollection.Remove takes the row out of the table at once rather than
				// marking it Deleted, so no delete is left pending for an update to send.
				this.Rows.Remove(row);
			}
			internal class FAccessor {
				public FAccessor(PurchaseOrderAssignmentDataTable t) {
					// A missing column name gives null from Columns, and the field then stays null
					// until first use. A column that is not a DBIDataColumn makes the constructor
					// throw InvalidCastException.
					this.Id = (DBIDataColumn)t.Columns["Id"];
					this.PurchaseOrderAssigneeID = (DBIDataColumn)t.Columns["PurchaseOrderAssigneeID"];
					this.PurchaseOrderID = (DBIDataColumn)t.Columns["PurchaseOrderID"];
					this.LastNotificationDate = (DBIDataColumn)t.Columns["LastNotificationDate"];
				}
				public readonly DBIDataColumn Id;
				public readonly DBIDataColumn PurchaseOrderAssigneeID;
				public readonly DBIDataColumn PurchaseOrderID;
				public readonly DBIDataColumn LastNotificationDate;
			}
		}

		/// <summary>
		/// Represents strongly named DataRow class.
		/// </summary>
		[Invariant]
		public class PurchaseOrderAssignmentRow : DataRow {
			/// <summary>
			/// This is the cached per-row field accessor. It is never reset, so it relies on the
			/// table's own column cache being rebuilt after column changes.
			/// </summary>
			FAccessor _F=null;
			/// <summary>
			/// Return an Accessor object to get and set field values by symbol name.
			/// </summary>
			public FAccessor F {get {if (_F==null) {_F=new FAccessor(this);} return _F;}}
			/// <summary>
			/// Represents the class constructor to create a <see cref="PurchaseOrderAssignmentRow"/> instance.
			/// </summary>
			internal PurchaseOrderAssignmentRow(DataRowBuilder rb) : base(rb) {
			}
			/// <summary>
			/// Return the parent <see cref="PurchaseOrderAssigneeRow"/> related to this row by the relationship <c>FK_PurchaseOrderAssignment_PurchaseOrderAssignee</c>.
			/// </summary>
			public PurchaseOrderAssigneeRow PurchaseOrderAssigneeIDParentRow {
				get {
					// The parent is looked up through the PurchaseOrderAssigneeID column's
					// relation path. The result is cast, so the path must yield a
					// PurchaseOrderAssigneeRow or null.
					return (PurchaseOrderAssigneeRow)(dsMB.Path.T.PurchaseOrderAssignment.F.PurchaseOrderAssigneeID.GetParentRow(this));
				}
			}
			/// <summary>
			/// Return the parent <see cref="PurchaseOrderRow"/> related to this row by the relationship <c>FK_PurchaseOrderAssignment_PurchaseOrder</c>.
			/// </summary>
			public PurchaseOrderRow PurchaseOrderIDParentRow {
				get {
					return (PurchaseOrderRow)(dsMB.Path.T.PurchaseOrderAssignment.F.PurchaseOrderID.GetParentRow(this));
				}
			}
			/// <summary>
			/// Return the related <see cref="AssignmentNotificationRow"/> rows related to this row by the relationship <c>FK_PurchaseOrderAssignment_AssignmentNotification</c>.
			/// </summary>
			public AssignmentNotificationRow[] GetAssignmentNotificationPurchaseOrderAssignmentIDChildRows() {
				// This is one of several child sets keyed by PurchaseOrderAssignmentID. Each
				// relation is looked up separately, and none is derived from the others.
				return (AssignmentNotificationRow[])(dsMB.Path.T.AssignmentNotification.F.PurchaseOrderAssignmentID.GetChildRows(this));
			}
			/// <summary>
			/// Return the related <see cref="PurchaseOrdersWithAssignmentsRow"/> rows related to this row by the relationship <c>FK_PurchaseOrderAssignment_PurchaseOrdersWithAssignments</c>.
			/// </summary>
			public PurchaseOrdersWithAssignmentsRow[] GetPurchaseOrdersWithAssignmentsPurchaseOrderAssignmentIDChildRows() {
				return (PurchaseOrdersWithAssignmentsRow[])(dsMB.Path.T.PurchaseOrdersWithAssignments.F.PurchaseOrderAssignmentID.GetChildRows(this));
			}
			/// <summary>
			/// Return the related <see cref="PurchaseOrderAssignmentByAssigneeRow"/> rows related to this row by the relationship <c>FK_PurchaseOrderAssignment_PurchaseOrderAssignmentByAssignee</c>.
			/// </summary>
			public PurchaseOrderAssignmentByAssigneeRow[] GetPurchaseOrderAssignmentByAssigneePurchaseOrderAssignmentIDChildRows() {
				return (PurchaseOrderAssignmentByAssigneeRow[])(dsMB.Path.T.PurchaseOrderAssignmentByAssignee.F.PurchaseOrderAssignmentID.GetChildRows(this));
			}
			/// <summary>
			/// A structure defining accessors providing lowercase field names that can be used by programmers.
			/// </summary>
			[Invariant]
			public class FAccessor {
				private readonly PurchaseOrderAssignmentDataTable this_table;
				private readonly PurchaseOrderAssignmentRow this_row;
				/// <summary>
				/// Create an accessor object. This is done by <see cref="PurchaseOrderAssignmentRow.F"/>.
				/// </summary>
				public FAccessor(PurchaseOrderAssignmentRow this_row) {
					// The row's table must be a PurchaseOrderAssignmentDataTable, or this cast
					// throws while the accessor is being built.
					this_table=(PurchaseOrderAssignmentDataTable)this_row.Table;
					this.this_row=this_row;
				}
				/// <summary>Get the value of column Id in this row.</summary>
				public Guid Id {
					get {
						// Id has only a getter, so this accessor cannot change a row's key.
						return (Guid)((TypedObject)Schema.T.PurchaseOrderAssignment.F.Id).EffectiveType.GenericAsNativeType(this_table.F.Id[this_row],typeof(Guid));
					}
				}
				/// <summary>Get/Set the value of column PurchaseOrderAssigneeID in this row.</summary>
				public Guid PurchaseOrderAssigneeID {
					get {
						return (Guid)((TypedObject)Schema.T.PurchaseOrderAssignment.F.PurchaseOrderAssigneeID).EffectiveType.GenericAsNativeType(this_table.F.PurchaseOrderAssigneeID[this_row],typeof(Guid));
					}
					set {
						this_table.F.PurchaseOrderAssigneeID[this_row]=value;
					}
				}
				/// <summary>Get/Set the value of column PurchaseOrderID in this row.</summary>
				public Guid PurchaseOrderID {
					get {
						return (Guid)((TypedObject)Schema.T.PurchaseOrderAssignment.F.PurchaseOrderID).EffectiveType.GenericAsNativeType(this_table.F.PurchaseOrderID[this_row],typeof(Guid));
					}
					set {
						this_table.F.PurchaseOrderID[this_row]=value;
					}
				}
				/// <summary>Get/Set the value of column LastNotificationDate in this row.</summary>
				public DateTime? LastNotificationDate {
					get {
						// An assignment may have no notification date, and the nullable type
						// carries that as null.
						return (DateTime?)((TypedObject)Schema.T.PurchaseOrderAssignment.F.LastNotificationDate).EffectiveType.GenericAsNativeType(this_table.F.LastNotificationDate[this_row],typeof(DateTime?));
					}
					set {
						this_table.F.LastNotificationDate[this_row]=value;
					}
				}
			}
		}
		/// <summary>
		/// Represents the strongly named DataTable class.
		/// </summary>
		[Invariant]
		public class AttentionStatusDataTable : DBIDataTable {
			internal AttentionStatusDataTable(DBI_Table tableSchema, IServer s) : base(tableSchema,s) {
				// Columns are set up from the schema first, because the FAccessor built later
				// finds them by name.
				this.Schema.InitColumns(this);
				
				// Cache the Column references to avoid repeated lookups at runtime
				Columns.CollectionChanged+=delegate(object sender, System.ComponentModel.CollectionChangeEventArgs ea) {
					this._F=null;
				};
			}
			FAccessor _F=null;
			[Invariant]
			internal FAccessor F {get {if (_F==null) {_F=new FAccessor(this);} return _F;}}
			protected override System.Type GetRowType() {
				return typeof(AttentionStatusRow);
			}
			protected override DataTable CreateInstance() {
				return new AttentionStatusDataTable(Schema,Server);
			}

			/// <summary>
			/// Gets the number of rows in this DataTable.
			/// </summary>
			[Browsable(false)]
			public int Count {
				// This count includes rows still in the Deleted state.
				get {return this.Rows.Count;}
			}

			/// <summary>
			/// Accessor to get the row at a given index in the DataTable.
			/// </summary>
			public AttentionStatusRow this[int index] {
				get {
					return (AttentionStatusRow)(this.Rows[index]);
				}
			}

			public void AddAttentionStatusRow(AttentionStatusRow row) {
				this.Rows.Add(row);
			}

			public AttentionStatusRow AddNewAttentionStatusRow() {
				// The new row is created through the owning DBDataSet's database, together with
				// its base rows. It fails with an exception if the table is not in a DBDataSet.
				return (AttentionStatusRow)((DBDataSet)this.DataSet).DB.AddNewRowAndBases((DBDataSet)this.DataSet, dsMB.Schema.T.AttentionStatus);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				return new AttentionStatusRow(builder);
			}

			public void RemoveAttentionStatusRow(AttentionStatusRow row) {
				// The row is removed outright, with no pending delete.
				this.Rows.Remove(row);
			}
			internal class FAccessor {
				public FAccessor(AttentionStatusDataTable t) {
					// Each name must match a column created by InitColumns. A name that is not
					// found leaves that field null.
					this.Id = (DBIDataColumn)t.Columns["Id"];
					this.UserID = (DBIDataColumn)t.Columns["UserID"];
					this.NumNewRequests = (DBIDataColumn)t.Columns["NumNewRequests"];
					this.NumInProgressRequests = (DBIDataColumn)t.Columns["NumInProgressRequests"];
					this.NumNewWorkOrders = (DBIDataColumn)t.Columns["NumNewWorkOrders"];
					this.NumInProgressWorkOrders = (DBIDataColumn)t.Columns["NumInProgressWorkOrders"];
					this.NumNewPurchaseOrders = (DBIDataColumn)t.Columns["NumNewPurchaseOrders"];
					this.NumInProgressPurchaseOrders = (DBIDataColumn)t.Columns["NumInProgressPurchaseOrders"];
				}
				public readonly DBIDataColumn Id;
				public readonly DBIDataColumn UserID;
				public readonly DBIDataColumn NumNewRequests;
				public readonly DBIDataColumn NumInProgressRequests;
				public readonly DBIDataColumn NumNewWorkOrders;
				public readonly DBIDataColumn NumInProgressWorkOrders;
				public readonly DBIDataColumn NumNewPurchaseOrders;
				public readonly DBIDataColumn NumInProgressPurchaseOrders;
			}
		}

		/// <summary>
		/// Represents strongly named DataRow class.
		/// </summary>
		[Invariant]
		public class AttentionStatusRow : DataRow {
			/// <summary>
			/// This is the lazily created field accessor for this row, reused for the row's
			/// lifetime.
			/// </summary>
			FAccessor _F=null;
			/// <summary>
			/// Return an Accessor object to get and set field values by symbol name.
			/// </summary>
			public FAccessor F {get {if (_F==null) {_F=new FAccessor(this);} return _F;}}
			/// <summary>
			/// Represents the class constructor to create a <see cref="AttentionStatusRow"/> instance.
			/// </summary>
			internal AttentionStatusRow(DataRowBuilder rb) : base(rb) {
			}
			/// <summary>
			/// Return the parent <see cref="UserRow"/> related to this row by the relationship <c>FK_AttentionStatus_User</c>.
			/// </summary>
			public UserRow UserIDParentRow {
				get {
					// The parent user is found through the UserID relation path, and the cast
					// requires the path to yield a UserRow or null.
					return (UserRow)(dsMB.Path.T.AttentionStatus.F.UserID.GetParentRow(this));
				}
			}
			/// <summary>
			/// A structure defining accessors providing lowercase field names that can be used by programmers.
			/// </summary>
			[Invariant]
			public class FAccessor {
				private readonly AttentionStatusDataTable this_table;
				private readonly AttentionStatusRow this_row;
				/// <summary>
				/// Create an accessor object. This is done by <see cref="AttentionStatusRow.F"/>.
				/// </summary>
				public FAccessor(AttentionStatusRow this_row) {
					// The accessor holds on to this row's table, and all field access goes through
					// that table's column cache.
					this_table=(AttentionStatusDataTable)this_row.Table;
					this.this_row=this_row;
				}
				/// <summary>Get the value of column Id in this row.</summary>
				public Guid Id {
					get {
						return (Guid)((TypedObject)Schema.T.AttentionStatus.F.Id).EffectiveType.GenericAsNativeType(this_table.F.Id[this_row],typeof(Guid));
					}
				}
				/// <summary>Get/Set the value of column UserID in this row.</summary>
				public Guid UserID {
					get {
						return (Guid)((TypedObject)Schema.T.AttentionStatus.F.UserID).EffectiveType.GenericAsNativeType(this_table.F.UserID[this_row],typeof(Guid));
					}
					set {
						this_table.F.UserID[this_row]=value;
					}
				}
				/// <summary>Get/Set the value of column NumNewRequests in this row.</summary>
				public int? NumNewRequests {
					get {
						// The counts are nullable, so null is a valid result here and a caller
						// must not treat it as zero unless it chooses to. A setter that assigns
						// null stores null as given.
						return (int?)((TypedObject)Schema.T.AttentionStatus.F.NumNewRequests).EffectiveType.GenericAsNativeType(this_table.F.NumNewRequests[this_row],typeof(int?));
					}
					set {
						this_table.F.NumNewRequests[this_row]=value;
					}
				}
				/// <summary>Get/Set the value of column NumInProgressRequests in this row.</summary>
				public int? NumInProgressRequests {
					get {
						return (int?)((TypedObject)Schema.T.AttentionStatus.F.NumInProgressRequests).EffectiveType.GenericAsNativeType(this_table.F.NumInProgressRequests[this_row],typeof(int?));
					}
					set {
						this_table.F.NumInProgressRequests[this_row]=value;
					}
				}
				/// <summary>Get/Set the value of column NumNewWorkOrders in this row.</summary>
				public int? NumNewWorkOrders {
					get {
						return (int?)((TypedObject)Schema.T.AttentionStatus.F.NumNewWorkOrders).EffectiveType.GenericAsNativeType(this_table.F.NumNewWorkOrders[this_row],typeof(int?));
					}
					set {
						this_table.F.NumNewWorkOrders[this_row]=value;
					}
				}
				/// <summary>Get/Set the value of column NumInProgressWorkOrders in this row.</summary>
				public int? NumInProgressWorkOrders {
					get {
						return (int?)((TypedObject)Schema.T.AttentionStatus.F.NumInProgressWorkOrders).EffectiveType.GenericAsNativeType(this_table.F.NumInProgressWorkOrders[this_row],typeof(int?));
					}
					set {
						this_table.F.NumInProgressWorkOrders[this_row]=value;
					}
				}
				/// <summary>Get/Set the value of column NumNewPurchaseOrders in this row.</summary>
				public int? NumNewPurchaseOrders {
					get {
						return (int?)((TypedObject)Schema.T.AttentionStatus.F.NumNewPurchaseOrders).EffectiveType.GenericAsNativeType(this_table.F.NumNewPurchaseOrders[this_row],typeof(int?));
					}
					set {
						this_table.F.NumNewPurchaseOrders[this_row]=value;
					}
				}
				/// <summary>Get/Set the value of column NumInProgressPurchaseOrders in this row.</summary>
				public int? NumInProgressPurchaseOrders {
					get {
						return (int?)((TypedObject)Schema.T.AttentionStatus.F.NumInProgressPurchaseOrders).EffectiveType.GenericAsNativeType(this_table.F.NumInProgressPurchaseOrders[this_row],typeof(int?));
					}
					set {
						this_table.F.NumInProgressPurchaseOrders[this_row]=value;
					}
				}
			}
		}
		/// <summary>
		/// Represents the strongly named DataTable class.
		/// </summary>
		[Invariant]
		public class RequestAssigneeDataTable : DBIDataTable {
			internal RequestAssigneeDataTable(DBI_Table tableSchema, IServer s) : base(tableSchema,s) {
				// The schema columns must exist before the column cache is first built.
				this.Schema.InitColumns(this);
				
				// Cache the Column references to avoid repeated lookups at runtime
				Columns.CollectionChanged+=delegate(object sender, System.ComponentModel.CollectionChangeEventArgs ea) {
					this._F=null;
				};
			}
			FAccessor _F=null;
			[Invariant]
			internal FAccessor F {get {if (_F==null) {_F=new FAccessor(this);} return _F;}}
			protected override System.Type GetRowType() {
				return typeof(RequestAssigneeRow);
			}
			protected override DataTable CreateInstance() {
				// Clone and Copy rely on this to return a RequestAssigneeDataTable bound to the
				// same schema and server.
				return new RequestAssigneeDataTable(Schema,Server);
			}

			/// <summary>
			/// Gets the number of rows in this DataTable.
			/// </summary>
			[Browsable(false)]
			public int Count {
				get {return this.Rows.Count;}
			}

			/// <summary>
			/// Accessor to get the row at a given index in the DataTable.
			/// </summary>
			public RequestAssigneeRow this[int index] {
				get {
					return (RequestAssigneeRow)(this.Rows[index]);
				}
			}

			public void AddRequestAssigneeRow(RequestAssigneeRow row) {
				this.Rows.Add(row);
			}

			public RequestAssigneeRow AddNewRequestAssigneeRow() {
				// Creation goes through the database layer with base rows, so the table must sit
				// in a DBDataSet.
				return (RequestAssigneeRow)((DBDataSet)this.DataSet).DB.AddNewRowAndBases((DBDataSet)this.DataSet, dsMB.Schema.T.RequestAssignee);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				return new RequestAssigneeRow(builder);
			}

			public void RemoveRequestAssigneeRow(RequestAssigneeRow row) {
				// The row leaves the table at once, with no Deleted state kept.
				this.Rows.Remove(row);
			}
			internal class FAccessor {
				public FAccessor(RequestAssigneeDataTable t) {
					// These are looked up by exact column name. A name that is absent leaves the
					// field null, which is only noticed when it is used.
					this.Id = (DBIDataColumn)t.Columns["Id"];
					this.ContactID = (DBIDataColumn)t.Columns["ContactID"];
					this.ReceiveNotification = (DBIDataColumn)t.Columns["ReceiveNotification"];
					this.Comment = (DBIDataColumn)t.Columns["Comment"];
				}
				public readonly DBIDataColumn Id;
				public readonly DBIDataColumn ContactID;
				public readonly DBIDataColumn ReceiveNotification;
				public readonly DBIDataColumn Comment;
			}
		}

		/// <summary>
		/// Represents strongly named DataRow class.
		/// </summary>
		[Invariant]
		public partial class RequestAssigneeRow : DataRow {
			/// <summary>
			/// This is the per-row accessor cache. It is safe to keep because it reads columns
			/// through the table's resettable cache.
			/// </summary>
			FAccessor _F=null;
			/// <summary>
			/// Return an Accessor object to get and set field values by symbol name.
			/// </summary>
			public FAccessor F {get {if (_F==null) {_F=new FAccessor(this);} return _F;}}
			/// <summary>
			/// Represents the class constructor to create a <see cref="RequestAssigneeRow"/> instance.
			/// </summary>
			internal RequestAssigneeRow(DataRowBuilder rb) : base(rb) {
			}
			/// <summary>
			/// Return the parent <see cref="ContactRow"/> related to this row by the relationship <c>FK_RequestAssignee_Contact</c>.
			/// </summary>
			public ContactRow ContactIDParentRow {
				get {
					// The contact is reached through the ContactID relation path, and the result
					// must be a ContactRow or null for the cast to hold.
					return (ContactRow)(dsMB.Path.T.RequestAssignee.F.ContactID.GetParentRow(this));
				}
			}
			/// <summary>
			/// Return the related <see cref="AssignedActiveRequestAgeHistogramRow"/> rows related to this row by the relationship <c>FK_RequestAssignee_AssignedActiveRequestAgeHistogram</c>.
			/// </summary>
			public AssignedActiveRequestAgeHistogramRow[] GetAssignedActiveRequestAgeHistogramRequestAssigneeIDChildRows() {
				// The histogram rows are keyed by RequestAssigneeID, and the result is cast, so
				// the path must return an AssignedActiveRequestAgeHistogramRow[].
				return (AssignedActiveRequestAgeHistogramRow[])(dsMB.Path.T.AssignedActiveRequestAgeHistogram.F.RequestAssigneeID.GetChildRows(this));
			}
		}
	}
}
