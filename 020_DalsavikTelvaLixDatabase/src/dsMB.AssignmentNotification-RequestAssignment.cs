/*
 * Typed ADO.NET table and row classes give named, typed access to the RequestStateHistory,
 * RequestState and RequestAssignment tables of dsMB, and add a nullable Guid property to the
 * AssignmentNotification row accessor. Each table calls Schema.InitColumns on itself when
 * constructed and looks its columns up by name through a column accessor that is built lazily and
 * discarded whenever the column collection changes. Each row keeps its own accessor. Its getters
 * read the cell through the table's cached column, convert it with the schema field's
 * EffectiveType into the declared CLR type, and cast the result; its setters write back through
 * the same column. Parent and child lookups are not stored in the rows: every call goes through a
 * Path.T relation descriptor.
 */
using System;
namespace Dalsavik.TelvaLix.Database {public partial class dsMB:Dalsavik.Libraries.DBAccess.XAFDataSet {
#region Class AssignmentNotificationRow

public partial class AssignmentNotificationRow  : global::System.Data.DataRow {
#region class FAccessor

public partial class FAccessor {
 /// <summary>
 /// The getter passes the raw cell and typeof(Guid?) to the schema field's
 /// EffectiveType.GenericAsNativeType and casts the result. The setter stores the Guid? straight
 /// through the column indexer, so how a null is written is left to that indexer.
 /// </summary>
 public System.Nullable<System.Guid> PurchaseOrderAssignmentID { 
  get {
    return (System.Nullable<System.Guid>)((global::Dalsavik.Libraries.XAF.Database.Layout.TypedObject)Schema.T.AssignmentNotification.F.PurchaseOrderAssignmentID).EffectiveType.GenericAsNativeType(this_table.F.PurchaseOrderAssignmentID[this_row],typeof(System.Nullable<System.Guid>));  }
  set {
   this_table.F.PurchaseOrderAssignmentID[this_row]=value;
  }
 }
}

#endregion
}
#endregion

#region Class RequestStateHistoryDataTable
/// <summary>
/// Typed table for request state history rows. The base receives the table schema and server, and
/// Schema.InitColumns then fills Columns. Adding or removing a column afterwards raises
/// CollectionChanged, which clears _F so the by-name column lookups are redone on the next access
/// to F.
/// </summary>
[global::Dalsavik.Libraries.Translation.Invariant()]public class RequestStateHistoryDataTable:global::Dalsavik.Libraries.DBILibrary.DBIDataTable {private FAccessor _F;internal RequestStateHistoryDataTable(global::Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema,Dalsavik.Libraries.DBILibrary.IServer s)
 : base(tableSchema,s) {Schema.InitColumns(this);Columns.CollectionChanged+=delegate(object sender,System.ComponentModel.CollectionChangeEventArgs ea){_F=null;};}
 /// <summary>
 /// F is built on first use, not in the constructor. A column change throws the cached copy away,
 /// so callers should read F each time rather than keep the returned object, whose fields could
 /// still point at removed columns.
 /// </summary>
 internal FAccessor F { get {
  if (_F==null)
   _F=new FAccessor(this);
  return _F;
 }
 }protected override global::System.Data.DataTable CreateInstance() {
  // DataTable calls this when it needs a new instance of its own type, for example in Clone.
  // Passing the same Schema and Server keeps the copy bound to the same table definition and
  // server.
  return new dsMB.RequestStateHistoryDataTable(Schema,Server);
 }
 #region Collection-compatible methods
 #pragma warning disable 109
  [global::System.ComponentModel.Browsable(false)]
 new public int Count {get{return Rows.Count;}}
 #pragma warning restore 109
 /// <summary>
 /// The index is positional in Rows, and an out-of-range index throws from Rows. The cast holds
 /// because NewRowFromBuilder creates every row of this table.
 /// </summary>
 public dsMB.RequestStateHistoryRow this[int index] {get { return (dsMB.RequestStateHistoryRow)Rows[index]; }}
 /// <summary>
 /// Attaches a row that already exists. Unlike AddNewRequestStateHistoryRow, this path never goes
 /// through the data set's DB.
 /// </summary>
 public void AddRequestStateHistoryRow(dsMB.RequestStateHistoryRow row) {
  Rows.Add(row);
 }
 /// <summary>
 /// Precondition: the table must belong to a data set that is a DBDataSet. DataSet is cast, its DB
 /// creates and adds the row for the RequestStateHistory schema table, and the result is cast back
 /// to the typed row. A table outside any data set has a null DataSet, so the call fails when it
 /// reaches .DB.
 /// </summary>
 public dsMB.RequestStateHistoryRow AddNewRequestStateHistoryRow() {
  return (dsMB.RequestStateHistoryRow)((Dalsavik.Libraries.DBAccess.DBDataSet)DataSet).DB.AddNewRowAndBases((Dalsavik.Libraries.DBAccess.DBDataSet)DataSet,dsMB.Schema.T.RequestStateHistory);
 }
 /// <summary>
 /// This is DataTable's row factory: NewRow and the loading paths create rows through it. That is
 /// what lets the typed indexer and the row accessor's table cast succeed.
 /// </summary>
 protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
  return new dsMB.RequestStateHistoryRow(builder);
   }
 /// <summary>
 /// Reports the same row type that NewRowFromBuilder creates, so the DataTable machinery and the
 /// factory agree.
 /// </summary>
 protected override global::System.Type GetRowType() {
  return typeof(dsMB.RequestStateHistoryRow);
   }
 /// <summary>
 /// Rows.Remove behaves like Delete followed by AcceptChanges. The row leaves the table without a
 /// pending Deleted state.
 /// </summary>
 public void RemoveRequestStateHistoryRow(dsMB.RequestStateHistoryRow row) {
  Rows.Remove(row);
 }
 #endregion
 #region Class FAccessor
 
 /// <summary>
 /// Snapshot of this table's columns, taken by name and cast to DBIDataColumn. A name that is not
 /// in Columns gives null, and the fault only appears later, when a row accessor reads or writes
 /// that field.
 /// </summary>
 internal class FAccessor{
public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn Id;
public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn RequestID;
public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn EffectiveDate;
public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn Comment;
public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn EntryDate;
public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn UserID;
public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn EffectiveDateReadonly;
public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn RequestStateID;
public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn RequestStateHistoryStatusID;
public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn CommentToRequestor;
/// <summary>
/// All eleven fields are filled once here, and each name must match a column name in Columns.
/// </summary>
public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn PredictedCloseDate;public FAccessor(dsMB.RequestStateHistoryDataTable t) {Id=(global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Id"];RequestID=(global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["RequestID"];EffectiveDate=(global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["EffectiveDate"];Comment=(global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Comment"];EntryDate=(global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["EntryDate"];UserID=(global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["UserID"];EffectiveDateReadonly=(global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["EffectiveDateReadonly"];RequestStateID=(global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["RequestStateID"];RequestStateHistoryStatusID=(global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["RequestStateHistoryStatusID"];CommentToRequestor=(global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["CommentToRequestor"];PredictedCloseDate=(global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["PredictedCloseDate"];
}

}
 #endregion
}
#endregion

#region Class RequestStateHistoryRow

/// <summary>
/// F is created on first access and kept for the life of the row. A row's Table never changes, so
/// the table reference the accessor captures stays valid.
/// </summary>
[global::Dalsavik.Libraries.Translation.Invariant()]public class RequestStateHistoryRow  : global::System.Data.DataRow {private FAccessor _F;public FAccessor F { get {
  if (_F==null)
   _F=new FAccessor(this);
  return _F;
 }
 }internal RequestStateHistoryRow(global::System.Data.DataRowBuilder rb) : base(rb) {}
  /// <summary>
  /// Each parent property asks the Path.T descriptor of its own foreign-key field for the parent
  /// row on every read and casts the answer. Nothing is cached in the row.
  /// </summary>
  public dsMB.UserRow UserIDParentRow {
  get { return (dsMB.UserRow)Path.T.RequestStateHistory.F.UserID.GetParentRow(this); }
 }  public dsMB.RequestRow RequestIDParentRow {
  get { return (dsMB.RequestRow)Path.T.RequestStateHistory.F.RequestID.GetParentRow(this); }
 }  public dsMB.RequestStateRow RequestStateIDParentRow {
  get { return (dsMB.RequestStateRow)Path.T.RequestStateHistory.F.RequestStateID.GetParentRow(this); }
 }  public dsMB.RequestStateHistoryStatusRow RequestStateHistoryStatusIDParentRow {
  get { return (dsMB.RequestStateHistoryStatusRow)Path.T.RequestStateHistory.F.RequestStateHistoryStatusID.GetParentRow(this); }
 } 
  /// <summary>
  /// Child lookups run the other way. The descriptor of the referring field in the child table,
  /// here Request.CurrentRequestStateHistoryID, gathers the rows that point at this one, and the
  /// result is cast to the typed array.
  /// </summary>
  public dsMB.RequestRow[] GetRequestCurrentRequestStateHistoryIDChildRows() {
  return (dsMB.RequestRow[])Path.T.Request.F.CurrentRequestStateHistoryID.GetChildRows(this);
 }
  /// <summary>
  /// RequestStateHistoryReport refers to this table through two fields, RequestStateHistoryID here
  /// and PreviousRequestStateHistoryID below. Each field is reached through its own method, and
  /// each returns its own set of rows.
  /// </summary>
  public dsMB.RequestStateHistoryReportRow[] GetRequestStateHistoryReportRequestStateHistoryIDChildRows() {
  return (dsMB.RequestStateHistoryReportRow[])Path.T.RequestStateHistoryReport.F.RequestStateHistoryID.GetChildRows(this);
 }
  public dsMB.RequestStateHistoryReportRow[] GetRequestStateHistoryReportPreviousRequestStateHistoryIDChildRows() {
  return (dsMB.RequestStateHistoryReportRow[])Path.T.RequestStateHistoryReport.F.PreviousRequestStateHistoryID.GetChildRows(this);
 }
  public dsMB.RequestReportRow[] GetRequestReportRequestStateHistoryIDChildRows() {
  return (dsMB.RequestReportRow[])Path.T.RequestReport.F.RequestStateHistoryID.GetChildRows(this);
 }
  public dsMB.RequestAcknowledgementRow[] GetRequestAcknowledgementRequestStateHistoryIDChildRows() {
  return (dsMB.RequestAcknowledgementRow[])Path.T.RequestAcknowledgement.F.RequestStateHistoryID.GetChildRows(this);
 }
#region class FAccessor

/// <summary>
/// Holds the row and its table, cast to the typed table when the accessor is built. Every property
/// goes through this_table.F, so a rebuilt table accessor is picked up without rebuilding this
/// object.
/// </summary>
[global::Dalsavik.Libraries.Translation.Invariant()]public class FAccessor {
 private readonly dsMB.RequestStateHistoryDataTable this_table;private readonly dsMB.RequestStateHistoryRow this_row;public FAccessor(dsMB.RequestStateHistoryRow this_row){
  this_table=(dsMB.RequestStateHistoryDataTable)this_row.Table;
  this.this_row=this_row;
 }
 /// <summary>
 /// Id has only a getter, so the key cannot be set through this accessor. If GenericAsNativeType
 /// returns null for a non-nullable target such as Guid, the unboxing cast throws.
 /// </summary>
 public System.Guid Id { 
  get {
    return (System.Guid)((global::Dalsavik.Libraries.XAF.Database.Layout.TypedObject)Schema.T.RequestStateHistory.F.Id).EffectiveType.GenericAsNativeType(this_table.F.Id[this_row],typeof(System.Guid));  }
 }public System.Guid RequestID { 
  get {
    return (System.Guid)((global::Dalsavik.Libraries.XAF.Database.Layout.TypedObject)Schema.T.RequestStateHistory.F.RequestID).EffectiveType.GenericAsNativeType(this_table.F.RequestID[this_row],typeof(System.Guid));  }
  // Setters store the value through the column indexer as given. The EffectiveType conversion that
  // the getters use is not applied on the way in.
  set {
   this_table.F.RequestID[this_row]=value;
  }
 }public System.DateTime EffectiveDate { 
  get {
    return (System.DateTime)((global::Dalsavik.Libraries.XAF.Database.Layout.TypedObject)Schema.T.RequestStateHistory.F.EffectiveDate).EffectiveType.GenericAsNativeType(this_table.F.EffectiveDate[this_row],typeof(System.DateTime));  }
  set {
   this_table.F.EffectiveDate[this_row]=value;
  }
 }public string Comment { 
  get {
    return (string)((global::Dalsavik.Libraries.XAF.Database.Layout.TypedObject)Schema.T.RequestStateHistory.F.Comment).EffectiveType.GenericAsNativeType(this_table.F.Comment[this_row],typeof(string));  }
  set {
   this_table.F.Comment[this_row]=value;
  }
 }public System.DateTime EntryDate { 
  get {
    return (System.DateTime)((global::Dalsavik.Libraries.XAF.Database.Layout.TypedObject)Schema.T.RequestStateHistory.F.EntryDate).EffectiveType.GenericAsNativeType(this_table.F.EntryDate[this_row],typeof(System.DateTime));  }
  set {
   this_table.F.EntryDate[this_row]=value;
  }
 }public System.Nullable<System.Guid> UserID { 
  // UserID, RequestStateHistoryStatusID and PredictedCloseDate are the only nullable properties of
  // this row. Only they can hand back null without the cast throwing.
  get {
    return (System.Nullable<System.Guid>)((global::Dalsavik.Libraries.XAF.Database.Layout.TypedObject)Schema.T.RequestStateHistory.F.UserID).EffectiveType.GenericAsNativeType(this_table.F.UserID[this_row],typeof(System.Nullable<System.Guid>));  }
  set {
   this_table.F.UserID[this_row]=value;
  }
 }public bool EffectiveDateReadonly { 
  get {
    return (bool)((global::Dalsavik.Libraries.XAF.Database.Layout.TypedObject)Schema.T.RequestStateHistory.F.EffectiveDateReadonly).EffectiveType.GenericAsNativeType(this_table.F.EffectiveDateReadonly[this_row],typeof(bool));  }
  set {
   this_table.F.EffectiveDateReadonly[this_row]=value;
  }
 }public System.Guid RequestStateID { 
  get {
    return (System.Guid)((global::Dalsavik.Libraries.XAF.Database.Layout.TypedObject)Schema.T.RequestStateHistory.F.RequestStateID).EffectiveType.GenericAsNativeType(this_table.F.RequestStateID[this_row],typeof(System.Guid));  }
  set {
   this_table.F.RequestStateID[this_row]=value;
  }
 }public System.Nullable<System.Guid> RequestStateHistoryStatusID { 
  get {
    return (System.Nullable<System.Guid>)((global::Dalsavik.Libraries.XAF.Database.Layout.TypedObject)Schema.T.RequestStateHistory.F.RequestStateHistoryStatusID).EffectiveType.GenericAsNativeType(this_table.F.RequestStateHistoryStatusID[this_row],typeof(System.Nullable<System.Guid>));  }
  set {
   this_table.F.RequestStateHistoryStatusID[this_row]=value;
  }
 }public string CommentToRequestor { 
  get {
    return (string)((global::Dalsavik.Libraries.XAF.Database.Layout.TypedObject)Schema.T.RequestStateHistory.F.CommentToRequestor).EffectiveType.GenericAsNativeType(this_table.F.CommentToRequestor[this_row],typeof(string));  }
  set {
   this_table.F.CommentToRequestor[this_row]=value;
  }
 }public System.Nullable<System.DateTime> PredictedCloseDate { 
  get {
    return (System.Nullable<System.DateTime>)((global::Dalsavik.Libraries.XAF.Database.Layout.TypedObject)Schema.T.RequestStateHistory.F.PredictedCloseDate).EffectiveType.GenericAsNativeType(this_table.F.PredictedCloseDate[this_row],typeof(System.Nullable<System.DateTime>));  }
  set {
   this_table.F.PredictedCloseDate[this_row]=value;
  }
 }
}

#endregion
}
#endregion

#region Class RequestStateDataTable
/// <summary>
/// Typed table for request states. It follows the same pattern as the history table; only the
/// schema table, the row type and the column list differ.
/// </summary>
[global::Dalsavik.Libraries.Translation.Invariant()]public class RequestStateDataTable:global::Dalsavik.Libraries.DBILibrary.DBIDataTable {private FAccessor _F;internal RequestStateDataTable(global::Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema,Dalsavik.Libraries.DBILibrary.IServer s)
 : base(tableSchema,s) {Schema.InitColumns(this);Columns.CollectionChanged+=delegate(object sender,System.ComponentModel.CollectionChangeEventArgs ea){_F=null;};}
 /// <summary>
 /// Rebuilt lazily after any column change, as in the other tables.
 /// </summary>
 internal FAccessor F { get {
  if (_F==null)
   _F=new FAccessor(this);
  return _F;
 }
 }protected override global::System.Data.DataTable CreateInstance() {
  // Keeps the Schema and Server of this instance for copies made through CreateInstance.
  return new dsMB.RequestStateDataTable(Schema,Server);
 }
 #region Collection-compatible methods
 #pragma warning disable 109
  [global::System.ComponentModel.Browsable(false)]
 new public int Count {get{return Rows.Count;}}
 #pragma warning restore 109
 public dsMB.RequestStateRow this[int index] {get { return (dsMB.RequestStateRow)Rows[index]; }}
 public void AddRequestStateRow(dsMB.RequestStateRow row) {
  Rows.Add(row);
 }
 public dsMB.RequestStateRow AddNewRequestStateRow() {
  // Has the same precondition as the history table: DataSet must be a DBDataSet, and the new row
  // is created for the RequestState schema table.
  return (dsMB.RequestStateRow)((Dalsavik.Libraries.DBAccess.DBDataSet)DataSet).DB.AddNewRowAndBases((Dalsavik.Libraries.DBAccess.DBDataSet)DataSet,dsMB.Schema.T.RequestState);
 }
 protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
  return new dsMB.RequestStateRow(builder);
   }
 protected override global::System.Type GetRowType() {
  return typeof(dsMB.RequestStateRow);
   }
 /// <summary>
 /// Removes the row without leaving a pending deletion, as Rows.Remove does elsewhere.
 /// </summary>
 public void RemoveRequestStateRow(dsMB.RequestStateRow row) {
  Rows.Remove(row);
 }
 #endregion
 #region Class FAccessor
 
 /// <summary>
 /// Column snapshot of the eight RequestState columns, taken by name. A missing name leaves its
 /// field null.
 /// </summary>
 internal class FAccessor{
public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn Id;
public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn FilterAsInProgress;
public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn FilterAsClosed;
public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn Code;
public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn Hidden;
public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn Desc;
public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn Comment;
public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn FilterAsNew;public FAccessor(dsMB.RequestStateDataTable t) {Id=(global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Id"];FilterAsInProgress=(global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["FilterAsInProgress"];FilterAsClosed=(global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["FilterAsClosed"];Code=(global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Code"];Hidden=(global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Hidden"];Desc=(global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Desc"];Comment=(global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Comment"];FilterAsNew=(global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["FilterAsNew"];
}

}
 #endregion
}
#endregion

#region Class RequestStateRow

/// <summary>
/// Typed row for a request state, with the same lazily cached accessor as the history row.
/// </summary>
[global::Dalsavik.Libraries.Translation.Invariant()]public class RequestStateRow  : global::System.Data.DataRow {private FAccessor _F;public FAccessor F { get {
  if (_F==null)
   _F=new FAccessor(this);
  return _F;
 }
 }internal RequestStateRow(global::System.Data.DataRowBuilder rb) : base(rb) {}
   
  /// <summary>
  /// ManageRequestTransition points at a state through two fields, RequestStateID and
  /// ChangeToRequestStateID. Each field has its own method and returns its own set of rows.
  /// </summary>
  public dsMB.ManageRequestTransitionRow[] GetManageRequestTransitionRequestStateIDChildRows() {
  return (dsMB.ManageRequestTransitionRow[])Path.T.ManageRequestTransition.F.RequestStateID.GetChildRows(this);
 }
  public dsMB.ManageRequestTransitionRow[] GetManageRequestTransitionChangeToRequestStateIDChildRows() {
  return (dsMB.ManageRequestTransitionRow[])Path.T.ManageRequestTransition.F.ChangeToRequestStateID.GetChildRows(this);
 }
  /// <summary>
  /// RequestStateTransition refers to states by FromStateID and ToStateID. A state's outgoing and
  /// incoming transitions therefore come from two separate calls.
  /// </summary>
  public dsMB.RequestStateTransitionRow[] GetRequestStateTransitionFromStateIDChildRows() {
  return (dsMB.RequestStateTransitionRow[])Path.T.RequestStateTransition.F.FromStateID.GetChildRows(this);
 }
  public dsMB.RequestStateTransitionRow[] GetRequestStateTransitionToStateIDChildRows() {
  return (dsMB.RequestStateTransitionRow[])Path.T.RequestStateTransition.F.ToStateID.GetChildRows(this);
 }
  /// <summary>
  /// The inverse of the history row's RequestStateIDParentRow: it returns the history rows whose
  /// RequestStateID names this state.
  /// </summary>
  public dsMB.RequestStateHistoryRow[] GetRequestStateHistoryRequestStateIDChildRows() {
  return (dsMB.RequestStateHistoryRow[])Path.T.RequestStateHistory.F.RequestStateID.GetChildRows(this);
 }
#region class FAccessor

[global::Dalsavik.Libraries.Translation.Invariant()]public class FAccessor {
 private readonly dsMB.RequestStateDataTable this_table;private readonly dsMB.RequestStateRow this_row;public FAccessor(dsMB.RequestStateRow this_row){
  this_table=(dsMB.RequestStateDataTable)this_row.Table;
  this.this_row=this_row;
 }
 /// <summary>
 /// Read-only, like the history Id, and it throws on the cast if the conversion yields null.
 /// </summary>
 public System.Guid Id { 
  get {
    return (System.Guid)((global::Dalsavik.Libraries.XAF.Database.Layout.TypedObject)Schema.T.RequestState.F.Id).EffectiveType.GenericAsNativeType(this_table.F.Id[this_row],typeof(System.Guid));  }
 }public bool FilterAsInProgress { 
  get {
    return (bool)((global::Dalsavik.Libraries.XAF.Database.Layout.TypedObject)Schema.T.RequestState.F.FilterAsInProgress).EffectiveType.GenericAsNativeType(this_table.F.FilterAsInProgress[this_row],typeof(bool));  }
  set {
   this_table.F.FilterAsInProgress[this_row]=value;
  }
 }public bool FilterAsClosed { 
  get {
    return (bool)((global::Dalsavik.Libraries.XAF.Database.Layout.TypedObject)Schema.T.RequestState.F.FilterAsClosed).EffectiveType.GenericAsNativeType(this_table.F.FilterAsClosed[this_row],typeof(bool));  }
  set {
   this_table.F.FilterAsClosed[this_row]=value;
  }
 }public Dalsavik.Libraries.Translation.SimpleKey Code { 
  get {
    // Code and Desc convert into SimpleKey rather than string. The setters store a SimpleKey into
    // the column unchanged.
    return (Dalsavik.Libraries.Translation.SimpleKey)((global::Dalsavik.Libraries.XAF.Database.Layout.TypedObject)Schema.T.RequestState.F.Code).EffectiveType.GenericAsNativeType(this_table.F.Code[this_row],typeof(Dalsavik.Libraries.Translation.SimpleKey));  }
  set {
   this_table.F.Code[this_row]=value;
  }
 }public System.Nullable<System.DateTime> Hidden { 
  get {
    // Hidden is a nullable DateTime, so a null value round-trips through this property without the
    // cast throwing.
    return (System.Nullable<System.DateTime>)((global::Dalsavik.Libraries.XAF.Database.Layout.TypedObject)Schema.T.RequestState.F.Hidden).EffectiveType.GenericAsNativeType(this_table.F.Hidden[this_row],typeof(System.Nullable<System.DateTime>));  }
  set {
   this_table.F.Hidden[this_row]=value;
  }
 }public Dalsavik.Libraries.Translation.SimpleKey Desc { 
  get {
    return (Dalsavik.Libraries.Translation.SimpleKey)((global::Dalsavik.Libraries.XAF.Database.Layout.TypedObject)Schema.T.RequestState.F.Desc).EffectiveType.GenericAsNativeType(this_table.F.Desc[this_row],typeof(Dalsavik.Libraries.Translation.SimpleKey));  }
  set {
   this_table.F.Desc[this_row]=value;
  }
 }public string Comment { 
  get {
    return (string)((global::Dalsavik.Libraries.XAF.Database.Layout.TypedObject)Schema.T.RequestState.F.Comment).EffectiveType.GenericAsNativeType(this_table.F.Comment[this_row],typeof(string));  }
  set {
   this_table.F.Comment[this_row]=value;
  }
 }public bool FilterAsNew { 
  get {
    return (bool)((global::Dalsavik.Libraries.XAF.Database.Layout.TypedObject)Schema.T.RequestState.F.FilterAsNew).EffectiveType.GenericAsNativeType(this_table.F.FilterAsNew[this_row],typeof(bool));  }
  set {
   this_table.F.FilterAsNew[this_row]=value;
  }
 }
}

#endregion
}
#endregion

#region Class RequestAssignmentDataTable
/// <summary>
/// Typed table for request assignments, with four columns, built the same way as the other two
/// tables.
/// </summary>
[global::Dalsavik.Libraries.Translation.Invariant()]public class RequestAssignmentDataTable:global::Dalsavik.Libraries.DBILibrary.DBIDataTable {private FAccessor _F;internal RequestAssignmentDataTable(global::Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema,Dalsavik.Libraries.DBILibrary.IServer s)
 : base(tableSchema,s) {Schema.InitColumns(this);Columns.CollectionChanged+=delegate(object sender,System.ComponentModel.CollectionChangeEventArgs ea){_F=null;};}
 /// <summary>
 /// Discarded and rebuilt after any column change.
 /// </summary>
 internal FAccessor F { get {
  if (_F==null)
   _F=new FAccessor(this);
  return _F;
 }
 }protected override global::System.Data.DataTable CreateInstance() {
  // New instances share this table's Schema and Server.
  return new dsMB.RequestAssignmentDataTable(Schema,Server);
 }
 #region Collection-compatible methods
 #pragma warning disable 109
  [global::System.ComponentModel.Browsable(false)]
 new public int Count {get{return Rows.Count;}}
 #pragma warning restore 109
 public dsMB.RequestAssignmentRow this[int index] {get { return (dsMB.RequestAssignmentRow)Rows[index]; }}
 public void AddRequestAssignmentRow(dsMB.RequestAssignmentRow row) {
  Rows.Add(row);
 }
 public dsMB.RequestAssignmentRow AddNewRequestAssignmentRow() {
  // Requires a DBDataSet as DataSet, and the new row is created for the RequestAssignment schema
  // table.
  return (dsMB.RequestAssignmentRow)((Dalsavik.Libraries.DBAccess.DBDataSet)DataSet).DB.AddNewRowAndBases((Dalsavik.Libraries.DBAccess.DBDataSet)DataSet,dsMB.Schema.T.RequestAssignment);
 }
 protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
  return new dsMB.RequestAssignmentRow(builder);
   }
 protected override global::System.Type GetRowType() {
  return typeof(dsMB.RequestAssignmentRow);
   }
 /// <summary>
 /// Removes the row outright, without a pending Deleted state.
 /// </summary>
 public void RemoveRequestAssignmentRow(dsMB.RequestAssignmentRow row) {
  Rows.Remove(row);
 }
 #endregion
 #region Class FAccessor
 
 internal class FAccessor{
public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn Id;
public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn RequestAssigneeID;
public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn RequestID;
/// <summary>
/// The four columns are looked up by name, and a missing name leaves its field null.
/// </summary>
public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn LastNotificationDate;public FAccessor(dsMB.RequestAssignmentDataTable t) {Id=(global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Id"];RequestAssigneeID=(global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["RequestAssigneeID"];RequestID=(global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["RequestID"];LastNotificationDate=(global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["LastNotificationDate"];
}

}
 #endregion
}
#endregion

#region Class RequestAssignmentRow

[global::Dalsavik.Libraries.Translation.Invariant()]public partial class RequestAssignmentRow  : global::System.Data.DataRow {private FAccessor _F;public FAccessor F { get {
  // Cached per row in the same way as the other typed rows.
  if (_F==null)
   _F=new FAccessor(this);
  return _F;
 }
 }internal RequestAssignmentRow(global::System.Data.DataRowBuilder rb) : base(rb) {}
  /// <summary>
  /// Both parents are resolved through Path.T.RequestAssignment on every read, one through
  /// RequestAssigneeID and one through RequestID.
  /// </summary>
  public dsMB.RequestAssigneeRow RequestAssigneeIDParentRow {
  get { return (dsMB.RequestAssigneeRow)Path.T.RequestAssignment.F.RequestAssigneeID.GetParentRow(this); }
 }  public dsMB.RequestRow RequestIDParentRow {
  get { return (dsMB.RequestRow)Path.T.RequestAssignment.F.RequestID.GetParentRow(this); }
 } 
  /// <summary>
  /// The child lookups below each use the RequestAssignmentID field of a different child table, and
  /// each result is cast to that table's typed row array.
  /// </summary>
  public dsMB.AssignmentNotificationRow[] GetAssignmentNotificationRequestAssignmentIDChildRows() {
  return (dsMB.AssignmentNotificationRow[])Path.T.AssignmentNotification.F.RequestAssignmentID.GetChildRows(this);
 }
  public dsMB.RequestsWithAssignmentsRow[] GetRequestsWithAssignmentsRequestAssignmentIDChildRows() {
  return (dsMB.RequestsWithAssignmentsRow[])Path.T.RequestsWithAssignments.F.RequestAssignmentID.GetChildRows(this);
 }
  public dsMB.RequestAssignmentReportRow[] GetRequestAssignmentReportRequestAssignmentIDChildRows() {
  return (dsMB.RequestAssignmentReportRow[])Path.T.RequestAssignmentReport.F.RequestAssignmentID.GetChildRows(this);
 }
  public dsMB.RequestAssignmentByAssigneeRow[] GetRequestAssignmentByAssigneeRequestAssignmentIDChildRows() {
  return (dsMB.RequestAssignmentByAssigneeRow[])Path.T.RequestAssignmentByAssignee.F.RequestAssignmentID.GetChildRows(this);
 }
#region class FAccessor

[global::Dalsavik.Libraries.Translation.Invariant()]public partial class FAccessor {
 /// <summary>
 /// Both fields are readonly, so they can only be assigned in a constructor of this partial class.
 /// All property access for a RequestAssignmentRow goes through them.
 /// </summary>
 private readonly dsMB.RequestAssignmentDataTable this_table;private readonly dsMB.RequestAssignmentRow this_row;
}

#endregion
}
#endregion
}
}
