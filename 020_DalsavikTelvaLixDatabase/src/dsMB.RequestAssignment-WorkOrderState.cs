#pragma warning disable 1591

namespace Dalsavik.TelvaLix.Database {
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class dsMB : Dalsavik.Libraries.DBAccess.XAFDataSet
    {
        
        public partial class RequestAssignmentRow : global::System.Data.DataRow {
            public partial class FAccessor {
                
                public FAccessor(RequestAssignmentRow this_row)  {
                    this_table = (RequestAssignmentDataTable)this_row.Table;
                    this.this_row = this_row;
                }
                
                public System.Guid Id {
                    get {
                        return ((System.Guid)((global::Dalsavik.Libraries.XAF.Database.Layout.TypedObject)Schema.T.RequestAssignment.F.Id).EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid)));
                    }
                }
                
                public System.Guid RequestAssigneeID {
                    get {
                        return ((System.Guid)((global::Dalsavik.Libraries.XAF.Database.Layout.TypedObject)Schema.T.RequestAssignment.F.RequestAssigneeID).EffectiveType.GenericAsNativeType(this_table.F.RequestAssigneeID[this_row], typeof(System.Guid)));
                    }
                    set {
                        this_table.F.RequestAssigneeID[this_row] = value;
                    }
                }
                
                public System.Guid RequestID {
                    get {
                        return ((System.Guid)((global::Dalsavik.Libraries.XAF.Database.Layout.TypedObject)Schema.T.RequestAssignment.F.RequestID).EffectiveType.GenericAsNativeType(this_table.F.RequestID[this_row], typeof(System.Guid)));
                    }
                    set {
                        this_table.F.RequestID[this_row] = value;
                    }
                }
                
                public System.Nullable<System.DateTime> LastNotificationDate {
                    get {
                        return ((System.Nullable<System.DateTime>)((global::Dalsavik.Libraries.XAF.Database.Layout.TypedObject)Schema.T.RequestAssignment.F.LastNotificationDate).EffectiveType.GenericAsNativeType(this_table.F.LastNotificationDate[this_row], typeof(System.Nullable<System.DateTime>)));
                    }
                    set {
                        this_table.F.LastNotificationDate[this_row] = value;
                    }
                }
            }
        }
        
        [global::Dalsavik.Libraries.Translation.Invariant()]
        public class WorkOrderStateHistoryDataTable : Dalsavik.Libraries.DBILibrary.DBIDataTable {
            private FAccessor _F;
            
            internal WorkOrderStateHistoryDataTable(Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s) : 
                    base(tableSchema, s)  {
                Schema.InitColumns(this);
                this.Columns.CollectionChanged += delegate { _F = null; };
            }
            
            internal FAccessor F {
                get {
                    if (_F == null)
                        _F = new FAccessor(this);
                    return _F;
                }
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new WorkOrderStateHistoryDataTable(Schema, Server);
            }
            #pragma warning restore 1591
            
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            #pragma warning disable 1591
            
            public WorkOrderStateHistoryRow this[int index] {
                get {
                    return ((WorkOrderStateHistoryRow)(this.Rows[index]));
                }
            }
            
            public void AddWorkOrderStateHistoryRow(WorkOrderStateHistoryRow row) {
                this.Rows.Add(row);
            }
            
            public WorkOrderStateHistoryRow AddNewWorkOrderStateHistoryRow() {
                return ((WorkOrderStateHistoryRow)(((Dalsavik.Libraries.DBAccess.DBDataSet)this.DataSet).DB.AddNewRowAndBases(((Dalsavik.Libraries.DBAccess.DBDataSet)this.DataSet), dsMB.Schema.T.WorkOrderStateHistory)));
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new WorkOrderStateHistoryRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(WorkOrderStateHistoryRow);
            }
            
            public void RemoveWorkOrderStateHistoryRow(WorkOrderStateHistoryRow row) {
                this.Rows.Remove(row);
            }

            internal class FAccessor {
                public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn Id;
                public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn WorkOrderID;
                public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn EffectiveDate;
                public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn EntryDate;
                public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn UserID;
                public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn EffectiveDateReadonly;
                public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn WorkOrderStateID;
                public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn WorkOrderStateHistoryStatusID;
                public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn Comment;

                public FAccessor(WorkOrderStateHistoryDataTable t) {
                    Id = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Id"];
                    WorkOrderID = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["WorkOrderID"];
                    EffectiveDate = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["EffectiveDate"];
                    EntryDate = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["EntryDate"];
                    UserID = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["UserID"];
                    EffectiveDateReadonly = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["EffectiveDateReadonly"];
                    WorkOrderStateID = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["WorkOrderStateID"];
                    WorkOrderStateHistoryStatusID = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["WorkOrderStateHistoryStatusID"];
                    Comment = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Comment"];
                }
            }
        }

        [global::Dalsavik.Libraries.Translation.Invariant()]
        public class WorkOrderStateHistoryRow : global::System.Data.DataRow {
            private FAccessor _F;
            
            public FAccessor F {
                get {
                    if (_F == null)
                        _F = new FAccessor(this);
                    return _F;
                }
            }
            
            internal WorkOrderStateHistoryRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
            }
            
            #pragma warning restore 1591
            public UserRow UserIDParentRow {
                get {
                    return ((UserRow)(Path.T.WorkOrderStateHistory.F.UserID.GetParentRow(this)));
                }
            }
            #pragma warning disable 1591
            
            #pragma warning restore 1591
            public WorkOrderRow WorkOrderIDParentRow {
                get {
                    return ((WorkOrderRow)(Path.T.WorkOrderStateHistory.F.WorkOrderID.GetParentRow(this)));
                }
            }
            #pragma warning disable 1591
            
            #pragma warning restore 1591
            public WorkOrderStateRow WorkOrderStateIDParentRow {
                get {
                    return ((WorkOrderStateRow)(Path.T.WorkOrderStateHistory.F.WorkOrderStateID.GetParentRow(this)));
                }
            }
            #pragma warning disable 1591
            
            #pragma warning restore 1591
            public WorkOrderStateHistoryStatusRow WorkOrderStateHistoryStatusIDParentRow {
                get {
                    return ((WorkOrderStateHistoryStatusRow)(Path.T.WorkOrderStateHistory.F.WorkOrderStateHistoryStatusID.GetParentRow(this)));
                }
            }
            #pragma warning disable 1591
            
            #pragma warning restore 1591
            public WorkOrderRow[] GetWorkOrderCurrentWorkOrderStateHistoryIDChildRows() {
                return ((WorkOrderRow[])(Path.T.WorkOrder.F.CurrentWorkOrderStateHistoryID.GetChildRows(this)));
            }
            #pragma warning disable 1591
            public WorkOrderStateHistoryReportRow[] GetWorkOrderStateHistoryReportWorkOrderStateHistoryIDChildRows() {
                return ((WorkOrderStateHistoryReportRow[])(Path.T.WorkOrderStateHistoryReport.F.WorkOrderStateHistoryID.GetChildRows(this)));
            }
            #pragma warning disable 1591
            public WorkOrderStateHistoryReportRow[] GetWorkOrderStateHistoryReportPreviousWorkOrderStateHistoryIDChildRows() {
                return ((WorkOrderStateHistoryReportRow[])(Path.T.WorkOrderStateHistoryReport.F.PreviousWorkOrderStateHistoryID.GetChildRows(this)));
            }
            #pragma warning disable 1591
            public MaintenanceForecastReportRow[] GetMaintenanceForecastReportWorkOrderCurrentStateIDChildRows() {
                return ((MaintenanceForecastReportRow[])(Path.T.MaintenanceForecastReport.F.WorkOrderCurrentStateID.GetChildRows(this)));
            }
            
            [global::Dalsavik.Libraries.Translation.Invariant()]
            public class FAccessor {
                private readonly WorkOrderStateHistoryDataTable this_table;
                private readonly WorkOrderStateHistoryRow this_row;
                
                public FAccessor(WorkOrderStateHistoryRow this_row)  {
                    this_table = (WorkOrderStateHistoryDataTable)this_row.Table;
                    this.this_row = this_row;
                }
                
                public System.Guid Id {
                    get {
                        return ((System.Guid)((global::Dalsavik.Libraries.XAF.Database.Layout.TypedObject)Schema.T.WorkOrderStateHistory.F.Id).EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid)));
                    }
                }
                
                public System.Guid WorkOrderID {
                    get {
                        return ((System.Guid)((global::Dalsavik.Libraries.XAF.Database.Layout.TypedObject)Schema.T.WorkOrderStateHistory.F.WorkOrderID).EffectiveType.GenericAsNativeType(this_table.F.WorkOrderID[this_row], typeof(System.Guid)));
                    }
                    set {
                        this_table.F.WorkOrderID[this_row] = value;
                    }
                }
                
                public System.DateTime EffectiveDate {
                    get {
                        return ((System.DateTime)((global::Dalsavik.Libraries.XAF.Database.Layout.TypedObject)Schema.T.WorkOrderStateHistory.F.EffectiveDate).EffectiveType.GenericAsNativeType(this_table.F.EffectiveDate[this_row], typeof(System.DateTime)));
                    }
                    set {
                        this_table.F.EffectiveDate[this_row] = value;
                    }
                }
                
                public System.DateTime EntryDate {
                    get {
                        return ((System.DateTime)((global::Dalsavik.Libraries.XAF.Database.Layout.TypedObject)Schema.T.WorkOrderStateHistory.F.EntryDate).EffectiveType.GenericAsNativeType(this_table.F.EntryDate[this_row], typeof(System.DateTime)));
                    }
                    set {
                        this_table.F.EntryDate[this_row] = value;
                    }
                }
                
                public System.Nullable<System.Guid> UserID {
                    get {
                        return ((System.Nullable<System.Guid>)((global::Dalsavik.Libraries.XAF.Database.Layout.TypedObject)Schema.T.WorkOrderStateHistory.F.UserID).EffectiveType.GenericAsNativeType(this_table.F.UserID[this_row], typeof(System.Nullable<System.Guid>)));
                    }
                    set {
                        this_table.F.UserID[this_row] = value;
                    }
                }
                
                public bool EffectiveDateReadonly {
                    get {
                        return ((bool)((global::Dalsavik.Libraries.XAF.Database.Layout.TypedObject)Schema.T.WorkOrderStateHistory.F.EffectiveDateReadonly).EffectiveType.GenericAsNativeType(this_table.F.EffectiveDateReadonly[this_row], typeof(bool)));
                    }
                    set {
                        this_table.F.EffectiveDateReadonly[this_row] = value;
                    }
                }
                
                public System.Guid WorkOrderStateID {
                    get {
                        return ((System.Guid)((global::Dalsavik.Libraries.XAF.Database.Layout.TypedObject)Schema.T.WorkOrderStateHistory.F.WorkOrderStateID).EffectiveType.GenericAsNativeType(this_table.F.WorkOrderStateID[this_row], typeof(System.Guid)));
                    }
                    set {
                        this_table.F.WorkOrderStateID[this_row] = value;
                    }
                }
                
                public System.Nullable<System.Guid> WorkOrderStateHistoryStatusID {
                    get {
                        return ((System.Nullable<System.Guid>)((global::Dalsavik.Libraries.XAF.Database.Layout.TypedObject)Schema.T.WorkOrderStateHistory.F.WorkOrderStateHistoryStatusID).EffectiveType.GenericAsNativeType(this_table.F.WorkOrderStateHistoryStatusID[this_row], typeof(System.Nullable<System.Guid>)));
                    }
                    set {
                        this_table.F.WorkOrderStateHistoryStatusID[this_row] = value;
                    }
                }
                
                public string Comment {
                    get {
                        return ((string)((global::Dalsavik.Libraries.XAF.Database.Layout.TypedObject)Schema.T.WorkOrderStateHistory.F.Comment).EffectiveType.GenericAsNativeType(this_table.F.Comment[this_row], typeof(string)));
                    }
                    set {
                        this_table.F.Comment[this_row] = value;
                    }
                }
            }
        }
        
        [global::Dalsavik.Libraries.Translation.Invariant()]
        public class WorkOrderStateDataTable : Dalsavik.Libraries.DBILibrary.DBIDataTable {
            private FAccessor _F;
            
            internal WorkOrderStateDataTable(Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s) : 
                    base(tableSchema, s)  {
                Schema.InitColumns(this);
                this.Columns.CollectionChanged += delegate { _F = null; };
            }
            
            internal FAccessor F {
                get {
                    if (_F == null)
                        _F = new FAccessor(this);
                    return _F;
                }
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new WorkOrderStateDataTable(Schema, Server);
            }
            #pragma warning restore 1591
            
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            #pragma warning disable 1591
            
            public WorkOrderStateRow this[int index] {
                get {
                    return ((WorkOrderStateRow)(this.Rows[index]));
                }
            }
            
            public void AddWorkOrderStateRow(WorkOrderStateRow row) {
                this.Rows.Add(row);
            }
            
            public WorkOrderStateRow AddNewWorkOrderStateRow() {
                return ((WorkOrderStateRow)(((Dalsavik.Libraries.DBAccess.DBDataSet)this.DataSet).DB.AddNewRowAndBases(((Dalsavik.Libraries.DBAccess.DBDataSet)this.DataSet), dsMB.Schema.T.WorkOrderState)));
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new WorkOrderStateRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(WorkOrderStateRow);
            }
            
            public void RemoveWorkOrderStateRow(WorkOrderStateRow row) {
                this.Rows.Remove(row);
            }

            internal class FAccessor {
                public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn Id;
                public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn Code;
                public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn FilterAsDraft;
                public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn FilterAsClosed;
                public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn FilterAsVoid;
                public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn Hidden;
                public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn Desc;
                public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn Comment;
                public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn DemandCountsActive;
                public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn TemporaryStorageActive;
                public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn CanModifyDemands;
                public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn CanModifyActuals;
                public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn CanModifyPOLines;
                public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn CanModifyChargebacks;
                public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn CanModifyChargebackLines;
                public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn CanModifyDefinitionFields;
                public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn CanModifyOperationalFields;
                public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn AffectsFuturePMGeneration;
                public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn FilterAsOpen;

                public FAccessor(WorkOrderStateDataTable t) {
                    Id = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Id"];
                    Code = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Code"];
                    FilterAsDraft = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["FilterAsDraft"];
                    FilterAsClosed = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["FilterAsClosed"];
                    FilterAsVoid = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["FilterAsVoid"];
                    Hidden = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Hidden"];
                    Desc = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Desc"];
                    Comment = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Comment"];
                    DemandCountsActive = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["DemandCountsActive"];
                    TemporaryStorageActive = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["TemporaryStorageActive"];
                    CanModifyDemands = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["CanModifyDemands"];
                    CanModifyActuals = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["CanModifyActuals"];
                    CanModifyPOLines = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["CanModifyPOLines"];
                    CanModifyChargebacks = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["CanModifyChargebacks"];
                    CanModifyChargebackLines = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["CanModifyChargebackLines"];
                    CanModifyDefinitionFields = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["CanModifyDefinitionFields"];
                    CanModifyOperationalFields = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["CanModifyOperationalFields"];
                    AffectsFuturePMGeneration = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["AffectsFuturePMGeneration"];
                    FilterAsOpen = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["FilterAsOpen"];
                }
            }
        }
        
        [global::Dalsavik.Libraries.Translation.Invariant()]
        public partial class WorkOrderStateRow : global::System.Data.DataRow {
            private FAccessor _F;
            
            public FAccessor F {
                get {
                    if (_F == null)
                        _F = new FAccessor(this);
                    return _F;
                }
            }
            
            internal WorkOrderStateRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
            }

            public ManageRequestTransitionRow[] GetManageRequestTransitionWorkOrderStateIDChildRows() {
                return ((ManageRequestTransitionRow[])(Path.T.ManageRequestTransition.F.WorkOrderStateID.GetChildRows(this)));
            }

            public WorkOrderStateTransitionRow[] GetWorkOrderStateTransitionFromStateIDChildRows() {
                return ((WorkOrderStateTransitionRow[])(Path.T.WorkOrderStateTransition.F.FromStateID.GetChildRows(this)));
            }
            
            #pragma warning disable 1591
            public WorkOrderStateTransitionRow[] GetWorkOrderStateTransitionToStateIDChildRows() {
                return ((WorkOrderStateTransitionRow[])(Path.T.WorkOrderStateTransition.F.ToStateID.GetChildRows(this)));
            }
            #pragma warning disable 1591
            public WorkOrderStateHistoryRow[] GetWorkOrderStateHistoryWorkOrderStateIDChildRows() {
                return ((WorkOrderStateHistoryRow[])(Path.T.WorkOrderStateHistory.F.WorkOrderStateID.GetChildRows(this)));
            }
            #pragma warning disable 1591
            public PMGenerationBatchRow[] GetPMGenerationBatchWorkOrderCreationStateIDChildRows() {
                return ((PMGenerationBatchRow[])(Path.T.PMGenerationBatch.F.WorkOrderCreationStateID.GetChildRows(this)));
            }
            
            [global::Dalsavik.Libraries.Translation.Invariant()]
            public partial class FAccessor {
                private readonly WorkOrderStateDataTable this_table;
                private readonly WorkOrderStateRow this_row;
                
                public FAccessor(WorkOrderStateRow this_row) {
                    this_table = (WorkOrderStateDataTable)this_row.Table;
                    this.this_row = this_row;
                }
                
                public System.Guid Id {
                    get {
                        return ((System.Guid)((global::Dalsavik.Libraries.XAF.Database.Layout.TypedObject)Schema.T.WorkOrderState.F.Id).EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid)));
                    }
                }
                
                public Libraries.Translation.SimpleKey Code {
                    get {
                        return ((Libraries.Translation.SimpleKey)((global::Dalsavik.Libraries.XAF.Database.Layout.TypedObject)Schema.T.WorkOrderState.F.Code).EffectiveType.GenericAsNativeType(this_table.F.Code[this_row], typeof(Libraries.Translation.SimpleKey)));
                    }
                    set {
                        this_table.F.Code[this_row] = value;
                    }
                }
                
                public bool FilterAsDraft {
                    get {
                        return ((bool)((global::Dalsavik.Libraries.XAF.Database.Layout.TypedObject)Schema.T.WorkOrderState.F.FilterAsDraft).EffectiveType.GenericAsNativeType(this_table.F.FilterAsDraft[this_row], typeof(bool)));
                    }
                    set {
                        this_table.F.FilterAsDraft[this_row] = value;
                    }
                }
                
                public bool FilterAsClosed {
                    get {
                        return ((bool)((global::Dalsavik.Libraries.XAF.Database.Layout.TypedObject)Schema.T.WorkOrderState.F.FilterAsClosed).EffectiveType.GenericAsNativeType(this_table.F.FilterAsClosed[this_row], typeof(bool)));
                    }
                    set {
                        this_table.F.FilterAsClosed[this_row] = value;
                    }
                }
                
                public bool FilterAsVoid {
                    get {
                        return ((bool)((global::Dalsavik.Libraries.XAF.Database.Layout.TypedObject)Schema.T.WorkOrderState.F.FilterAsVoid).EffectiveType.GenericAsNativeType(this_table.F.FilterAsVoid[this_row], typeof(bool)));
                    }
                    set {
                        this_table.F.FilterAsVoid[this_row] = value;
                    }
                }
                
                public System.Nullable<System.DateTime> Hidden {
                    get {
                        return ((System.Nullable<System.DateTime>)((global::Dalsavik.Libraries.XAF.Database.Layout.TypedObject)Schema.T.WorkOrderState.F.Hidden).EffectiveType.GenericAsNativeType(this_table.F.Hidden[this_row], typeof(System.Nullable<System.DateTime>)));
                    }
                    set {
                        this_table.F.Hidden[this_row] = value;
                    }
                }
                
                public Libraries.Translation.SimpleKey Desc {
                    get {
                        return ((Libraries.Translation.SimpleKey)((global::Dalsavik.Libraries.XAF.Database.Layout.TypedObject)Schema.T.WorkOrderState.F.Desc).EffectiveType.GenericAsNativeType(this_table.F.Desc[this_row], typeof(Libraries.Translation.SimpleKey)));
                    }
                    set {
                        this_table.F.Desc[this_row] = value;
                    }
                }
                
                public string Comment {
                    get {
                        return ((string)((global::Dalsavik.Libraries.XAF.Database.Layout.TypedObject)Schema.T.WorkOrderState.F.Comment).EffectiveType.GenericAsNativeType(this_table.F.Comment[this_row], typeof(string)));
                    }
                    set {
                        this_table.F.Comment[this_row] = value;
                    }
                }
                
                public bool DemandCountsActive {
                    get {
                        return ((bool)((global::Dalsavik.Libraries.XAF.Database.Layout.TypedObject)Schema.T.WorkOrderState.F.DemandCountsActive).EffectiveType.GenericAsNativeType(this_table.F.DemandCountsActive[this_row], typeof(bool)));
                    }
                    set {
                        this_table.F.DemandCountsActive[this_row] = value;
                    }
                }
                
                public bool TemporaryStorageActive {
                    get {
                        return ((bool)((global::Dalsavik.Libraries.XAF.Database.Layout.TypedObject)Schema.T.WorkOrderState.F.TemporaryStorageActive).EffectiveType.GenericAsNativeType(this_table.F.TemporaryStorageActive[this_row], typeof(bool)));
                    }
                    set {
                        this_table.F.TemporaryStorageActive[this_row] = value;
                    }
                }
                
                public bool CanModifyDemands {
                    get {
                        return ((bool)((global::Dalsavik.Libraries.XAF.Database.Layout.TypedObject)Schema.T.WorkOrderState.F.CanModifyDemands).EffectiveType.GenericAsNativeType(this_table.F.CanModifyDemands[this_row], typeof(bool)));
                    }
                    set {
                        this_table.F.CanModifyDemands[this_row] = value;
                    }
                }
                
                public bool CanModifyActuals {
                    get {
                        return ((bool)((global::Dalsavik.Libraries.XAF.Database.Layout.TypedObject)Schema.T.WorkOrderState.F.CanModifyActuals).EffectiveType.GenericAsNativeType(this_table.F.CanModifyActuals[this_row], typeof(bool)));
                    }
                    set {
                        this_table.F.CanModifyActuals[this_row] = value;
                    }
                }
            }
        }
    }
}

#pragma warning restore 1591
