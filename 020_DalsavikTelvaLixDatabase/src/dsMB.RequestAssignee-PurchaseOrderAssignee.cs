/*
 * Typed DataSet classes for five assignee-related tables: RequestAssignee,
 * RequestAssigneeStatistics, WorkOrderAssignee, WorkOrderAssigneeStatistics and
 * PurchaseOrderAssignee. Each table class caches its column objects in a lazily built FAccessor
 * and throws that cache away whenever its column collection changes. Each row's FAccessor reads a
 * value through the owning table's cached column and converts it with the schema field's
 * EffectiveType; its setters write the value straight into the column. Rows are linked to their
 * parents and children through the relation paths in Path.T. New rows can also be created through
 * the DB of the owning DBDataSet.
 */
namespace Dalsavik.TelvaLix.Database {
	using System;
	using System.ComponentModel;
	using System.Data;

	using Dalsavik.Libraries;
	using Dalsavik.Libraries.DBAccess;
	using Dalsavik.Libraries.DBILibrary;
	using Dalsavik.Libraries.TypeInfo;
	using Dalsavik.Libraries.XAF.Database.Layout;
	using Dalsavik.Libraries.XAF.Database.Service;

	/// <summary>
	///Represents a strongly typed in-memory cache of data.
	///</summary>
	public partial class dsMB : XAFDataSet {
		public partial class RequestAssigneeRow : DataRow {
			/// <summary>
			/// Each child-row getter follows the Path.T relation on the named child table's
			/// RequestAssigneeID column back to this row, then casts the result to that table's row
			/// array; the cast only holds if the relation yields rows of that typed class.
			/// </summary>
			public dsMB.AssignedRequestCountsByPriorityRow[] GetAssignedRequestCountsByPriorityRequestAssigneeIDChildRows() { return (dsMB.AssignedRequestCountsByPriorityRow[])Path.T.AssignedRequestCountsByPriority.F.RequestAssigneeID.GetChildRows(this); }
			public dsMB.AssignedRequestCountsByStatusRow[] GetAssignedRequestCountsByStatusRequestAssigneeIDChildRows() { return (dsMB.AssignedRequestCountsByStatusRow[])Path.T.AssignedRequestCountsByStatus.F.RequestAssigneeID.GetChildRows(this); }
			public dsMB.RequestAssigneeStatisticsRow[] GetRequestAssigneeStatisticsRequestAssigneeIDChildRows() { return (dsMB.RequestAssigneeStatisticsRow[])Path.T.RequestAssigneeStatistics.F.RequestAssigneeID.GetChildRows(this); }
			public dsMB.RequestAssignmentRow[] GetRequestAssignmentRequestAssigneeIDChildRows() { return (dsMB.RequestAssignmentRow[])Path.T.RequestAssignment.F.RequestAssigneeID.GetChildRows(this); }
			public dsMB.ContactFunctionsRow[] GetContactFunctionsRequestAssigneeIDChildRows() { return (dsMB.ContactFunctionsRow[])Path.T.ContactFunctions.F.RequestAssigneeID.GetChildRows(this); }
			/// <summary>
			/// Typed, per-row view of the RequestAssignee columns; it captures the row and its
			/// table once, so every property below works on that pair.
			/// </summary>
			[Translation.Invariant]
			public class FAccessor {
				private readonly RequestAssigneeDataTable this_table;
				private readonly RequestAssigneeRow this_row;
				public FAccessor(RequestAssigneeRow this_row) {
					// The cast requires the row to live in a RequestAssigneeDataTable, since the
					// properties reach columns through that table's F; a row from any other table
					// makes this constructor throw InvalidCastException.
					this.this_table=(RequestAssigneeDataTable)this_row.Table;
					this.this_row=this_row;
				}
				/// <summary>
				/// Reads the raw value through the table's cached Id column and converts it to Guid
				/// with the schema field's EffectiveType; there is no setter, so Id cannot be
				/// written through this accessor.
				/// </summary>
				public System.Guid Id { get { return (System.Guid)Schema.T.RequestAssignee.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid)); } }
				/// <summary>
				/// The getter converts through EffectiveType, but the setter stores the Guid as
				/// given with no conversion; the same read/write asymmetry holds for the other
				/// settable properties here.
				/// </summary>
				public System.Guid ContactID { get { return (System.Guid)Schema.T.RequestAssignee.F.ContactID.EffectiveType.GenericAsNativeType(this_table.F.ContactID[this_row], typeof(System.Guid)); } set { this_table.F.ContactID[this_row]=value; } }
				public bool ReceiveNotification { get { return (bool)Schema.T.RequestAssignee.F.ReceiveNotification.EffectiveType.GenericAsNativeType(this_table.F.ReceiveNotification[this_row], typeof(bool)); } set { this_table.F.ReceiveNotification[this_row]=value; } }
				public string Comment { get { return (string)Schema.T.RequestAssignee.F.Comment.EffectiveType.GenericAsNativeType(this_table.F.Comment[this_row], typeof(string)); } set { this_table.F.Comment[this_row]=value; } }
			}
		}
	
		[Translation.Invariant]
		public class RequestAssigneeStatisticsDataTable : DBIDataTable {
			/// <summary>
			/// Cached column lookups for this table; null means they are rebuilt on the next read
			/// of F.
			/// </summary>
			private FAccessor _F;
			internal RequestAssigneeStatisticsDataTable(DBI_Table tableSchema, IServer s) : base(tableSchema, s) {
				// Columns must be created from the schema before F is first read, because
				// FAccessor looks them up by name.
				this.Schema.InitColumns(this);
				// Any column added or removed invalidates the cached DBIDataColumn references, so
				// the cache is cleared and the next F access looks every name up again.
				Columns.CollectionChanged += delegate {
					_F=null;
				};
			}
			/// <summary>
			/// Built on first use and reused until the column collection changes.
			/// </summary>
			internal FAccessor F { get { return _F==null ? _F=new FAccessor(this) : _F; } }
			/// <summary>
			/// DataTable clone and copy operations call CreateInstance, so this keeps copies typed
			/// and bound to the same schema and server.
			/// </summary>
			protected override DataTable CreateInstance() {
				return new RequestAssigneeStatisticsDataTable(this.Schema, Server);
			}

			[System.ComponentModel.Browsable(false)]
			public int Count {
				get {
					return this.Rows.Count;
				}
			}
	
			/// <summary>
			/// Casts the row at that position to the typed row class; an index outside 0..Count-1
			/// throws from Rows.
			/// </summary>
			public RequestAssigneeStatisticsRow this[int index] {
				get {
					return ((RequestAssigneeStatisticsRow)(this.Rows[index]));
				}
			}

			/// <summary>
			/// Rows.Add rejects a row that already belongs to this or another table.
			/// </summary>
			public void AddRequestAssigneeStatisticsRow(RequestAssigneeStatisticsRow row) {
				this.Rows.Add(row);
			}
	
			/// <summary>
			/// Delegates row creation to the DB object of the containing DBDataSet, passing this
			/// table's schema, and returns the new row cast to the typed class; the table must
			/// belong to a DBDataSet, otherwise the cast fails or DataSet is null.
			/// </summary>
			public RequestAssigneeStatisticsRow AddNewRequestAssigneeStatisticsRow() {
				return (RequestAssigneeStatisticsRow)((DBDataSet)this.DataSet).DB.AddNewRowAndBases((DBDataSet)DataSet, dsMB.Schema.T.RequestAssigneeStatistics);
			}
	
			/// <summary>
			/// DataTable calls this whenever it needs a new row, so every row it creates is a
			/// RequestAssigneeStatisticsRow.
			/// </summary>
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				return new RequestAssigneeStatisticsRow(builder);
			}
	
			/// <summary>
			/// Tells DataTable which row class it holds; this must agree with NewRowFromBuilder.
			/// </summary>
			protected override Type GetRowType() {
				return typeof(RequestAssigneeStatisticsRow);
			}
			/// <summary>
			/// Rows.Remove takes the row out of the collection entirely instead of marking it
			/// Deleted, so the removal leaves no pending change on the row.
			/// </summary>
			public void RemoveRequestAssigneeStatisticsRow(RequestAssigneeStatisticsRow row) {
				this.Rows.Remove(row);
			}
			/// <summary>
			/// Holds one column reference per field name; Columns[name] returns null for a name the
			/// table lacks, which leaves that field null.
			/// </summary>
			internal class FAccessor {
				public readonly DBIDataColumn Id;
				public readonly DBIDataColumn RequestAssigneeID;
				public readonly DBIDataColumn NumNew;
				public readonly DBIDataColumn NumInProgress;
				public FAccessor(RequestAssigneeStatisticsDataTable t) {
				Id=(DBIDataColumn)t.Columns["Id"];
				RequestAssigneeID=(DBIDataColumn)t.Columns["RequestAssigneeID"];
				NumNew=(DBIDataColumn)t.Columns["NumNew"];
				NumInProgress=(DBIDataColumn)t.Columns["NumInProgress"];
				}
			}
		}
	
		[Translation.Invariant]
		public class RequestAssigneeStatisticsRow : DataRow {
			private FAccessor _F;
			/// <summary>
			/// Created on first access and then kept for the life of the row.
			/// </summary>
			public FAccessor F { get { return _F==null ? _F=new FAccessor(this) : _F; } }
			internal RequestAssigneeStatisticsRow(DataRowBuilder rb) : base(rb) {
			}
			/// <summary>
			/// Follows the RequestAssigneeID relation upward to the RequestAssignee row this
			/// statistics row belongs to.
			/// </summary>
			public dsMB.RequestAssigneeRow RequestAssigneeIDParentRow { get { return (dsMB.RequestAssigneeRow)Path.T.RequestAssigneeStatistics.F.RequestAssigneeID.GetParentRow(this); } }
			[Translation.Invariant]
			public class FAccessor {
				private readonly RequestAssigneeStatisticsDataTable this_table;
				private readonly RequestAssigneeStatisticsRow this_row;
				public FAccessor(RequestAssigneeStatisticsRow this_row) {
					this.this_table=(RequestAssigneeStatisticsDataTable)this_row.Table;
					this.this_row=this_row;
				}
				/// <summary>
				/// Id is read-only here; like the other properties, its raw value is converted
				/// through the schema field's EffectiveType.
				/// </summary>
				public System.Guid Id { get { return (System.Guid)Schema.T.RequestAssigneeStatistics.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid)); } }
				/// <summary>
				/// Setting RequestAssigneeID changes which RequestAssignee this row hangs under,
				/// which also changes what RequestAssigneeIDParentRow returns.
				/// </summary>
				public System.Guid RequestAssigneeID { get { return (System.Guid)Schema.T.RequestAssigneeStatistics.F.RequestAssigneeID.EffectiveType.GenericAsNativeType(this_table.F.RequestAssigneeID[this_row], typeof(System.Guid)); } set { this_table.F.RequestAssigneeID[this_row]=value; } }
				/// <summary>
				/// The raw column value is converted to int through the schema type before it is
				/// unboxed, so the cast needs EffectiveType to produce an int.
				/// </summary>
				public int NumNew { get { return (int)Schema.T.RequestAssigneeStatistics.F.NumNew.EffectiveType.GenericAsNativeType(this_table.F.NumNew[this_row], typeof(int)); } set { this_table.F.NumNew[this_row]=value; } }
				/// <summary>
				/// Same conversion as NumNew; the setter stores the int unconverted.
				/// </summary>
				public int NumInProgress { get { return (int)Schema.T.RequestAssigneeStatistics.F.NumInProgress.EffectiveType.GenericAsNativeType(this_table.F.NumInProgress[this_row], typeof(int)); } set { this_table.F.NumInProgress[this_row]=value; } }
			}
		}
	
		[Translation.Invariant]
		public class WorkOrderAssigneeDataTable : DBIDataTable {
			/// <summary>
			/// Cleared by the CollectionChanged handler below and rebuilt lazily, as in the
			/// statistics table.
			/// </summary>
			private FAccessor _F;
			internal WorkOrderAssigneeDataTable(DBI_Table tableSchema, IServer s) : base(tableSchema, s) {
				// Column creation has to come first, so that the name lookups in FAccessor find
				// the columns.
				this.Schema.InitColumns(this);
				// Invalidates the cached column references whenever the column set changes.
				Columns.CollectionChanged += delegate {
					_F=null;
				};
			}
			internal FAccessor F { get { return _F==null ? _F=new FAccessor(this) : _F; } }
			/// <summary>
			/// Keeps clones and copies as WorkOrderAssigneeDataTable with the same schema and
			/// server.
			/// </summary>
			protected override DataTable CreateInstance() {
				return new WorkOrderAssigneeDataTable(this.Schema, Server);
			}

			[System.ComponentModel.Browsable(false)]
			public int Count {
				get {
					return this.Rows.Count;
				}
			}
	
			public WorkOrderAssigneeRow this[int index] {
				get {
					// The cast assumes every row was produced by NewRowFromBuilder, which holds
					// for rows this table creates.
					return ((WorkOrderAssigneeRow)(this.Rows[index]));
				}
			}

			public void AddWorkOrderAssigneeRow(WorkOrderAssigneeRow row) {
				this.Rows.Add(row);
			}
	
			public WorkOrderAssigneeRow AddNewWorkOrderAssigneeRow() {
				// Creation goes through the containing DBDataSet's DB using the WorkOrderAssignee
				// schema, so the table must be attached to such a dataset.
				return (WorkOrderAssigneeRow)((DBDataSet)this.DataSet).DB.AddNewRowAndBases((DBDataSet)DataSet, dsMB.Schema.T.WorkOrderAssignee);
			}
	
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				return new WorkOrderAssigneeRow(builder);
			}
	
			protected override Type GetRowType() {
				return typeof(WorkOrderAssigneeRow);
			}
			public void RemoveWorkOrderAssigneeRow(WorkOrderAssigneeRow row) {
				// Removes the row outright rather than marking it Deleted.
				this.Rows.Remove(row);
			}
			/// <summary>
			/// The column names looked up here must match those created by InitColumns; an
			/// unmatched name leaves its field null.
			/// </summary>
			internal class FAccessor {
				public readonly DBIDataColumn Id;
				public readonly DBIDataColumn ContactID;
				public readonly DBIDataColumn ReceiveNotification;
				public readonly DBIDataColumn Comment;
				public FAccessor(WorkOrderAssigneeDataTable t) {
				Id=(DBIDataColumn)t.Columns["Id"];
				ContactID=(DBIDataColumn)t.Columns["ContactID"];
				ReceiveNotification=(DBIDataColumn)t.Columns["ReceiveNotification"];
				Comment=(DBIDataColumn)t.Columns["Comment"];
				}
			}
		}
	
		[Translation.Invariant]
		public class WorkOrderAssigneeRow : DataRow {
			private FAccessor _F;
			public FAccessor F { get { return _F==null ? _F=new FAccessor(this) : _F; } }
			internal WorkOrderAssigneeRow(DataRowBuilder rb) : base(rb) {
			}
			/// <summary>
			/// Follows the ContactID relation to the Contact row this assignee refers to.
			/// </summary>
			public dsMB.ContactRow ContactIDParentRow { get { return (dsMB.ContactRow)Path.T.WorkOrderAssignee.F.ContactID.GetParentRow(this); } }
			/// <summary>
			/// Each of these child getters follows the relation on the named table's
			/// WorkOrderAssigneeID column back to this row and casts the result to that table's
			/// typed row array.
			/// </summary>
			public dsMB.AssignedWorkOrderCountsByStatusRow[] GetAssignedWorkOrderCountsByStatusWorkOrderAssigneeIDChildRows() { return (dsMB.AssignedWorkOrderCountsByStatusRow[])Path.T.AssignedWorkOrderCountsByStatus.F.WorkOrderAssigneeID.GetChildRows(this); }
			public dsMB.AssignedWorkOrderCountsByPriorityRow[] GetAssignedWorkOrderCountsByPriorityWorkOrderAssigneeIDChildRows() { return (dsMB.AssignedWorkOrderCountsByPriorityRow[])Path.T.AssignedWorkOrderCountsByPriority.F.WorkOrderAssigneeID.GetChildRows(this); }
			public dsMB.AssignedWorkOrderEndDateHistogramRow[] GetAssignedWorkOrderEndDateHistogramWorkOrderAssigneeIDChildRows() { return (dsMB.AssignedWorkOrderEndDateHistogramRow[])Path.T.AssignedWorkOrderEndDateHistogram.F.WorkOrderAssigneeID.GetChildRows(this); }
			public dsMB.WorkOrderAssigneeStatisticsRow[] GetWorkOrderAssigneeStatisticsWorkOrderAssigneeIDChildRows() { return (dsMB.WorkOrderAssigneeStatisticsRow[])Path.T.WorkOrderAssigneeStatistics.F.WorkOrderAssigneeID.GetChildRows(this); }
			public dsMB.WorkOrderAssignmentRow[] GetWorkOrderAssignmentWorkOrderAssigneeIDChildRows() { return (dsMB.WorkOrderAssignmentRow[])Path.T.WorkOrderAssignment.F.WorkOrderAssigneeID.GetChildRows(this); }
			public dsMB.WorkOrderAssignmentReportRow[] GetWorkOrderAssignmentReportWorkOrderAssigneeIDChildRows() { return (dsMB.WorkOrderAssignmentReportRow[])Path.T.WorkOrderAssignmentReport.F.WorkOrderAssigneeID.GetChildRows(this); }
			public dsMB.WorkOrderAssignmentAllRow[] GetWorkOrderAssignmentAllWorkOrderAssigneeIDChildRows() { return (dsMB.WorkOrderAssignmentAllRow[])Path.T.WorkOrderAssignmentAll.F.WorkOrderAssigneeID.GetChildRows(this); }
			public dsMB.WorkOrderAssignmentAndUnassignedWorkOrderRow[] GetWorkOrderAssignmentAndUnassignedWorkOrderWorkOrderAssigneeIDChildRows() { return (dsMB.WorkOrderAssignmentAndUnassignedWorkOrderRow[])Path.T.WorkOrderAssignmentAndUnassignedWorkOrder.F.WorkOrderAssigneeID.GetChildRows(this); }
			public dsMB.WorkOrderAssignmentNotificationRow[] GetWorkOrderAssignmentNotificationWorkOrderAssigneeIDChildRows() { return (dsMB.WorkOrderAssignmentNotificationRow[])Path.T.WorkOrderAssignmentNotification.F.WorkOrderAssigneeID.GetChildRows(this); }
			/// <summary>
			/// ContactFunctions is reached through its own WorkOrderAssigneeID column, separate
			/// from its RequestAssigneeID link used by RequestAssigneeRow.
			/// </summary>
			public dsMB.ContactFunctionsRow[] GetContactFunctionsWorkOrderAssigneeIDChildRows() { return (dsMB.ContactFunctionsRow[])Path.T.ContactFunctions.F.WorkOrderAssigneeID.GetChildRows(this); }
			[Translation.Invariant]
			public class FAccessor {
				private readonly WorkOrderAssigneeDataTable this_table;
				private readonly WorkOrderAssigneeRow this_row;
				public FAccessor(WorkOrderAssigneeRow this_row) {
					// The row must belong to a WorkOrderAssigneeDataTable, because the properties
					// read its cached columns.
					this.this_table=(WorkOrderAssigneeDataTable)this_row.Table;
					this.this_row=this_row;
				}
				/// <summary>
				/// Id has only a getter; its value is converted to Guid through the schema field
				/// type.
				/// </summary>
				public System.Guid Id { get { return (System.Guid)Schema.T.WorkOrderAssignee.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid)); } }
				public System.Guid ContactID { get { return (System.Guid)Schema.T.WorkOrderAssignee.F.ContactID.EffectiveType.GenericAsNativeType(this_table.F.ContactID[this_row], typeof(System.Guid)); } set { this_table.F.ContactID[this_row]=value; } }
				/// <summary>
				/// The raw stored value is converted to bool on read, while the setter stores the
				/// bool directly.
				/// </summary>
				public bool ReceiveNotification { get { return (bool)Schema.T.WorkOrderAssignee.F.ReceiveNotification.EffectiveType.GenericAsNativeType(this_table.F.ReceiveNotification[this_row], typeof(bool)); } set { this_table.F.ReceiveNotification[this_row]=value; } }
				public string Comment { get { return (string)Schema.T.WorkOrderAssignee.F.Comment.EffectiveType.GenericAsNativeType(this_table.F.Comment[this_row], typeof(string)); } set { this_table.F.Comment[this_row]=value; } }
			}
		}
	
		[Translation.Invariant]
		public class WorkOrderAssigneeStatisticsDataTable : DBIDataTable {
			/// <summary>
			/// Column cache, handled the same way as in the other table classes.
			/// </summary>
			private FAccessor _F;
			internal WorkOrderAssigneeStatisticsDataTable(DBI_Table tableSchema, IServer s) : base(tableSchema, s) {
				// Creates the schema's columns so FAccessor can find them by name.
				this.Schema.InitColumns(this);
				// Drops the cached columns on any column change.
				Columns.CollectionChanged += delegate {
					_F=null;
				};
			}
			internal FAccessor F { get { return _F==null ? _F=new FAccessor(this) : _F; } }
			protected override DataTable CreateInstance() {
				// Keeps clones and copies typed and on the same server.
				return new WorkOrderAssigneeStatisticsDataTable(this.Schema, Server);
			}

			[System.ComponentModel.Browsable(false)]
			public int Count {
				get {
					return this.Rows.Count;
				}
			}
	
			public WorkOrderAssigneeStatisticsRow this[int index] {
				get {
					return ((WorkOrderAssigneeStatisticsRow)(this.Rows[index]));
				}
			}

			public void AddWorkOrderAssigneeStatisticsRow(WorkOrderAssigneeStatisticsRow row) {
				this.Rows.Add(row);
			}
	
			public WorkOrderAssigneeStatisticsRow AddNewWorkOrderAssigneeStatisticsRow() {
				// Requires the table to sit in a DBDataSet; the new row is created for the
				// WorkOrderAssigneeStatistics schema.
				return (WorkOrderAssigneeStatisticsRow)((DBDataSet)this.DataSet).DB.AddNewRowAndBases((DBDataSet)DataSet, dsMB.Schema.T.WorkOrderAssigneeStatistics);
			}
	
			/// <summary>
			/// Keeps every row this table creates as a WorkOrderAssigneeStatisticsRow, which the
			/// indexer cast relies on.
			/// </summary>
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				return new WorkOrderAssigneeStatisticsRow(builder);
			}
	
			protected override Type GetRowType() {
				return typeof(WorkOrderAssigneeStatisticsRow);
			}
			public void RemoveWorkOrderAssigneeStatisticsRow(WorkOrderAssigneeStatisticsRow row) {
				// Removes the row from the collection, so it records no pending delete.
				this.Rows.Remove(row);
			}
			/// <summary>
			/// Field names match the column names passed to Columns; a name the table lacks leaves
			/// its field null.
			/// </summary>
			internal class FAccessor {
				public readonly DBIDataColumn Id;
				public readonly DBIDataColumn WorkOrderAssigneeID;
				public readonly DBIDataColumn NumNew;
				public readonly DBIDataColumn NumInProgress;
				public FAccessor(WorkOrderAssigneeStatisticsDataTable t) {
				Id=(DBIDataColumn)t.Columns["Id"];
				WorkOrderAssigneeID=(DBIDataColumn)t.Columns["WorkOrderAssigneeID"];
				NumNew=(DBIDataColumn)t.Columns["NumNew"];
				NumInProgress=(DBIDataColumn)t.Columns["NumInProgress"];
				}
			}
		}
	
		[Translation.Invariant]
		public class WorkOrderAssigneeStatisticsRow : DataRow {
			private FAccessor _F;
			public FAccessor F { get { return _F==null ? _F=new FAccessor(this) : _F; } }
			internal WorkOrderAssigneeStatisticsRow(DataRowBuilder rb) : base(rb) {
			}
			/// <summary>
			/// Follows the WorkOrderAssigneeID relation up to the owning WorkOrderAssignee row.
			/// </summary>
			public dsMB.WorkOrderAssigneeRow WorkOrderAssigneeIDParentRow { get { return (dsMB.WorkOrderAssigneeRow)Path.T.WorkOrderAssigneeStatistics.F.WorkOrderAssigneeID.GetParentRow(this); } }
			[Translation.Invariant]
			public class FAccessor {
				private readonly WorkOrderAssigneeStatisticsDataTable this_table;
				private readonly WorkOrderAssigneeStatisticsRow this_row;
				public FAccessor(WorkOrderAssigneeStatisticsRow this_row) {
					// The row must belong to a WorkOrderAssigneeStatisticsDataTable, otherwise
					// this cast throws.
					this.this_table=(WorkOrderAssigneeStatisticsDataTable)this_row.Table;
					this.this_row=this_row;
				}
				public System.Guid Id { get { return (System.Guid)Schema.T.WorkOrderAssigneeStatistics.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid)); } }
				/// <summary>
				/// Writing this value re-parents the statistics row under a different
				/// WorkOrderAssignee.
				/// </summary>
				public System.Guid WorkOrderAssigneeID { get { return (System.Guid)Schema.T.WorkOrderAssigneeStatistics.F.WorkOrderAssigneeID.EffectiveType.GenericAsNativeType(this_table.F.WorkOrderAssigneeID[this_row], typeof(System.Guid)); } set { this_table.F.WorkOrderAssigneeID[this_row]=value; } }
				/// <summary>
				/// Converted through the schema type before the int unboxing cast.
				/// </summary>
				public int NumNew { get { return (int)Schema.T.WorkOrderAssigneeStatistics.F.NumNew.EffectiveType.GenericAsNativeType(this_table.F.NumNew[this_row], typeof(int)); } set { this_table.F.NumNew[this_row]=value; } }
				public int NumInProgress { get { return (int)Schema.T.WorkOrderAssigneeStatistics.F.NumInProgress.EffectiveType.GenericAsNativeType(this_table.F.NumInProgress[this_row], typeof(int)); } set { this_table.F.NumInProgress[this_row]=value; } }
			}
		}
	
		[Translation.Invariant]
		public partial class PurchaseOrderAssigneeDataTable : DBIDataTable {
			/// <summary>
			/// Column cache, cleared whenever the column collection changes.
			/// </summary>
			private FAccessor _F;
			internal PurchaseOrderAssigneeDataTable(DBI_Table tableSchema, IServer s) : base(tableSchema, s) {
				// Columns are created before anything reads F.
				this.Schema.InitColumns(this);
				// Invalidates the cached columns on any column add or remove.
				Columns.CollectionChanged += delegate {
					_F=null;
				};
			}
			internal FAccessor F { get { return _F==null ? _F=new FAccessor(this) : _F; } }
			protected override DataTable CreateInstance() {
				// Clones and copies stay PurchaseOrderAssigneeDataTable instances with the same
				// schema and server.
				return new PurchaseOrderAssigneeDataTable(this.Schema, Server);
			}

			[System.ComponentModel.Browsable(false)]
			public int Count {
				get {
					return this.Rows.Count;
				}
			}
	
			public PurchaseOrderAssigneeRow this[int index] {
				get {
					// Casts the row at that position; an index out of range throws from Rows.
					return ((PurchaseOrderAssigneeRow)(this.Rows[index]));
				}
			}

			public void AddPurchaseOrderAssigneeRow(PurchaseOrderAssigneeRow row) {
				// A row that already belongs to a table is rejected by Rows.Add.
				this.Rows.Add(row);
			}
	
			public PurchaseOrderAssigneeRow AddNewPurchaseOrderAssigneeRow() {
				// Delegates creation to the containing DBDataSet's DB for the
				// PurchaseOrderAssignee schema and casts the result.
				return (PurchaseOrderAssigneeRow)((DBDataSet)this.DataSet).DB.AddNewRowAndBases((DBDataSet)DataSet, dsMB.Schema.T.PurchaseOrderAssignee);
			}
	
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				// Makes every new row a PurchaseOrderAssigneeRow, matching GetRowType and the
				// indexer cast.
				return new PurchaseOrderAssigneeRow(builder);
			}
	
			protected override Type GetRowType() {
				return typeof(PurchaseOrderAssigneeRow);
			}
			public void RemovePurchaseOrderAssigneeRow(PurchaseOrderAssigneeRow row) {
				// Removes the row outright rather than marking it Deleted.
				this.Rows.Remove(row);
			}
			internal partial class FAccessor {
				/// <summary>
				/// Readonly column references, fixed at construction and replaced only when the
				/// table rebuilds its cache.
				/// </summary>
				public readonly DBIDataColumn Id;
				public readonly DBIDataColumn ContactID;
				public readonly DBIDataColumn ReceiveNotification;
				public readonly DBIDataColumn Comment;
			}
		}
	}
}
