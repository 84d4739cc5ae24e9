using System;
using System.ComponentModel;
using System.Data;
using System.Security.Permissions;

using Dalsavik.Libraries;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.Database.Layout;
using Dalsavik.Libraries.DBILibrary;
using DateTime=System.DateTime;
using ArgumentException=System.ArgumentException;
using String=System.String;
using Type=System.Type;
using Exception=System.Exception;
using Dalsavik.Libraries.XAF.Database.Service;

namespace Dalsavik.TelvaLix.Database {
    public partial class dsMB : XAFDataSet {

        #region DataTables
        public partial class WorkOrderOutsideTreeViewDataTable : DBIDataTable {
            #region FieldNameObjects accessor
            internal FAccessor F {
                get {
                    if (_F == null)
                        _F = new FAccessor(this);
                    return _F;
                }
            }
            internal class FAccessor {
                public readonly DBIDataColumn Id;
                public readonly DBIDataColumn FilterID;
                public readonly DBIDataColumn DisplayID;
                public readonly DBIDataColumn IsPrimary;
                public FAccessor(WorkOrderOutsideTreeViewDataTable t) {
                    Id=(DBIDataColumn)t.Columns["Id"];
                    FilterID=(DBIDataColumn)t.Columns["FilterID"];
                    DisplayID=(DBIDataColumn)t.Columns["DisplayID"];
                    IsPrimary=(DBIDataColumn)t.Columns["IsPrimary"];
                }
            }
            #endregion
            protected override DataTable CreateInstance() {
                return new WorkOrderOutsideTreeViewDataTable(Schema, Server);
            }

            #region Table properties
            [
            Browsable(false)
            ]
            public int Count {
                get {
                    return Rows.Count;
                }
            }

            public WorkOrderOutsideTreeViewRow this[int index] {
                get {
                    return (WorkOrderOutsideTreeViewRow)Rows[index];
                }
            }
            #endregion
            public void AddWorkOrderOutsideTreeViewRow(WorkOrderOutsideTreeViewRow row) {
                Rows.Add(row);
            }
            public WorkOrderOutsideTreeViewRow AddNewWorkOrderOutsideTreeViewRow() {
                return (WorkOrderOutsideTreeViewRow)((DBDataSet)DataSet).DB.AddNewRowAndBases((DBDataSet)DataSet, dsMB.Schema.T.WorkOrderOutsideTreeView);
            }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new WorkOrderOutsideTreeViewRow(builder);
            }

            protected override Type GetRowType() {
                return typeof(WorkOrderOutsideTreeViewRow);
            }
            public void RemoveWorkOrderOutsideTreeViewRow(WorkOrderOutsideTreeViewRow row) {
                Rows.Remove(row);
            }
        }
        [UsesTranslation(GenerateInvariantAttribute=true)]
        public class WorkOrderOutsideTreeViewRow : DataRow {
            #region FieldNameObjects accessor
            private FAccessor _F;
            public FAccessor F {
                get {
                    if (_F == null)
                        _F = new FAccessor(this);
                    return _F;
                }
            }
            [UsesTranslation(GenerateInvariantAttribute=true)]
            public class FAccessor {
                private readonly WorkOrderOutsideTreeViewDataTable this_table;
                private readonly WorkOrderOutsideTreeViewRow this_row;
                public FAccessor(WorkOrderOutsideTreeViewRow this_row) {
                    this_table = (WorkOrderOutsideTreeViewDataTable)this_row.Table;
                    this.this_row = this_row;
                }

                public Guid Id {
                    get {
                        return (Guid)Schema.T.WorkOrderOutsideTreeView.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(Guid));
                    }
                }
                public Guid? FilterID {
                    get {
                        return (Guid?)Schema.T.WorkOrderOutsideTreeView.F.FilterID.EffectiveType.GenericAsNativeType(this_table.F.FilterID[this_row], typeof(Guid?));
                    }
                    set {
                        this_table.F.FilterID[this_row]=value;
                    }
                }
                public Guid? DisplayID {
                    get {
                        return (Guid?)Schema.T.WorkOrderOutsideTreeView.F.DisplayID.EffectiveType.GenericAsNativeType(this_table.F.DisplayID[this_row], typeof(Guid?));
                    }
                    set {
                        this_table.F.DisplayID[this_row]=value;
                    }
                }
                public bool IsPrimary {
                    get {
                        return (bool)Schema.T.WorkOrderOutsideTreeView.F.IsPrimary.EffectiveType.GenericAsNativeType(this_table.F.IsPrimary[this_row], typeof(bool));
                    }
                    set {
                        this_table.F.IsPrimary[this_row]=value;
                    }
                }
            }
            #endregion
            internal WorkOrderOutsideTreeViewRow(DataRowBuilder rb) : base(rb) {
            }
            public WorkOrderOutsideRow FilterIDParentRow {
                get {
                    return (WorkOrderOutsideRow)Path.T.WorkOrderOutsideTreeView.F.FilterID.GetParentRow(this);
                }
            }

            public WorkOrderOutsideRow DisplayIDParentRow {
                get {
                    return (WorkOrderOutsideRow)Path.T.WorkOrderOutsideTreeView.F.DisplayID.GetParentRow(this);
                }
            }

        }

        [UsesTranslation(GenerateInvariantAttribute=true)]
        public class WorkCategoryDataTable : DBIDataTable {
            internal WorkCategoryDataTable(DBI_Table tableSchema, IServer s) : base(tableSchema, s) {
                Schema.InitColumns(this);
                Columns.CollectionChanged+=(object sender, System.ComponentModel.CollectionChangeEventArgs ea) => {_F=null;};
            }

            #region FieldNameObjects accessor
            private FAccessor _F;
            internal FAccessor F {
                get {
                    if (_F == null)
                        _F = new FAccessor(this);
                    return _F;
                }
            }
            internal class FAccessor {
                public readonly DBIDataColumn Id;
                public readonly DBIDataColumn Code;
                public readonly DBIDataColumn Hidden;
                public readonly DBIDataColumn Desc;
                public readonly DBIDataColumn Comment;
                public FAccessor(WorkCategoryDataTable t) {
                    Id=(DBIDataColumn)t.Columns["Id"];
                    Code=(DBIDataColumn)t.Columns["Code"];
                    Hidden=(DBIDataColumn)t.Columns["Hidden"];
                    Desc=(DBIDataColumn)t.Columns["Desc"];
                    Comment=(DBIDataColumn)t.Columns["Comment"];
                }
            }
            #endregion
            protected override DataTable CreateInstance() {
                return new WorkCategoryDataTable(Schema, Server);
            }

            #region Table properties
            [
            Browsable(false)
            ]
            public int Count {
                get {
                    return Rows.Count;
                }
            }

            public WorkCategoryRow this[int index] {
                get {
                    return (WorkCategoryRow)Rows[index];
                }
            }
            #endregion
            public void AddWorkCategoryRow(WorkCategoryRow row) {
                Rows.Add(row);
            }
            public WorkCategoryRow AddNewWorkCategoryRow() {
                return (WorkCategoryRow)((DBDataSet)DataSet).DB.AddNewRowAndBases((DBDataSet)DataSet, dsMB.Schema.T.WorkCategory);
            }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new WorkCategoryRow(builder);
            }

            protected override Type GetRowType() {
                return typeof(WorkCategoryRow);
            }
            public void RemoveWorkCategoryRow(WorkCategoryRow row) {
                Rows.Remove(row);
            }
        }
        [UsesTranslation(GenerateInvariantAttribute=true)]
        public class WorkCategoryRow : DataRow {
            #region FieldNameObjects accessor
            private FAccessor _F;
            public FAccessor F {
                get {
                    if (_F == null)
                        _F = new FAccessor(this);
                    return _F;
                }
            }
            [UsesTranslation(GenerateInvariantAttribute=true)]
            public class FAccessor {
                private readonly WorkCategoryDataTable this_table;
                private readonly WorkCategoryRow this_row;
                public FAccessor(WorkCategoryRow this_row) {
                    this_table = (WorkCategoryDataTable)this_row.Table;
                    this.this_row = this_row;
                }

                public Guid Id {
                    get {
                        return (Guid)Schema.T.WorkCategory.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(Guid));
                    }
                }
                public string Code {
                    get {
                        return (string)Schema.T.WorkCategory.F.Code.EffectiveType.GenericAsNativeType(this_table.F.Code[this_row], typeof(string));
                    }
                    set {
                        this_table.F.Code[this_row]=value;
                    }
                }
                public DateTime? Hidden {
                    get {
                        return (DateTime?)Schema.T.WorkCategory.F.Hidden.EffectiveType.GenericAsNativeType(this_table.F.Hidden[this_row], typeof(DateTime?));
                    }
                    set {
                        this_table.F.Hidden[this_row]=value;
                    }
                }
                public string Desc {
                    get {
                        return (string)Schema.T.WorkCategory.F.Desc.EffectiveType.GenericAsNativeType(this_table.F.Desc[this_row], typeof(string));
                    }
                    set {
                        this_table.F.Desc[this_row]=value;
                    }
                }
                public string Comment {
                    get {
                        return (string)Schema.T.WorkCategory.F.Comment.EffectiveType.GenericAsNativeType(this_table.F.Comment[this_row], typeof(string));
                    }
                    set {
                        this_table.F.Comment[this_row]=value;
                    }
                }
            }
            #endregion
            internal WorkCategoryRow(DataRowBuilder rb) : base(rb) {
            }
            public WorkOrderRow[] GetWorkOrderWorkCategoryIDChildRows() {
                return (WorkOrderRow[])Path.T.WorkOrder.F.WorkCategoryID.GetChildRows(this);
            }

            public WorkOrderTemplateRow[] GetWorkOrderTemplateWorkCategoryIDChildRows() {
                return (WorkOrderTemplateRow[])Path.T.WorkOrderTemplate.F.WorkCategoryID.GetChildRows(this);
            }

            public MaintenanceForecastReportRow[] GetMaintenanceForecastReportWorkCategoryIDChildRows() {
                return (MaintenanceForecastReportRow[])Path.T.MaintenanceForecastReport.F.WorkCategoryID.GetChildRows(this);
            }

            public ExistingAndForecastResourcesRow[] GetExistingAndForecastResourcesWorkCategoryIDChildRows() {
                return (ExistingAndForecastResourcesRow[])Path.T.ExistingAndForecastResources.F.WorkCategoryID.GetChildRows(this);
            }

            public ResolvedWorkOrderTemplateRow[] GetResolvedWorkOrderTemplateWorkCategoryIDChildRows() {
                return (ResolvedWorkOrderTemplateRow[])Path.T.ResolvedWorkOrderTemplate.F.WorkCategoryID.GetChildRows(this);
            }

        }
        [UsesTranslation(GenerateInvariantAttribute=true)]
        public class PMGenerationBatchDataTable : DBIDataTable {
            internal PMGenerationBatchDataTable(DBI_Table tableSchema, IServer s) : base(tableSchema, s) {
                Schema.InitColumns(this);
                Columns.CollectionChanged+=(object sender, System.ComponentModel.CollectionChangeEventArgs ea) => {_F=null;};
            }

            #region FieldNameObjects accessor
            private FAccessor _F;
            internal FAccessor F {
                get {
                    if (_F == null)
                        _F = new FAccessor(this);
                    return _F;
                }
            }
            internal class FAccessor {
                public readonly DBIDataColumn Id;
                public readonly DBIDataColumn SessionID;
                public readonly DBIDataColumn EntryDate;
                public readonly DBIDataColumn UserID;
                public readonly DBIDataColumn EndDate;
                public readonly DBIDataColumn FilterUsed;
                public readonly DBIDataColumn Comment;
                public readonly DBIDataColumn SinglePurchaseOrders;
                public readonly DBIDataColumn PurchaseOrderCreationStateID;
                public readonly DBIDataColumn WorkOrderCreationStateID;
                public readonly DBIDataColumn AccessCodeUnitTaskPriority;
                public readonly DBIDataColumn WorkOrderExpenseModelUnitTaskPriority;
                public FAccessor(PMGenerationBatchDataTable t) {
                    Id=(DBIDataColumn)t.Columns["Id"];
                    SessionID=(DBIDataColumn)t.Columns["SessionID"];
                    EntryDate=(DBIDataColumn)t.Columns["EntryDate"];
                    UserID=(DBIDataColumn)t.Columns["UserID"];
                    EndDate=(DBIDataColumn)t.Columns["EndDate"];
                    FilterUsed=(DBIDataColumn)t.Columns["FilterUsed"];
                    Comment=(DBIDataColumn)t.Columns["Comment"];
                    SinglePurchaseOrders=(DBIDataColumn)t.Columns["SinglePurchaseOrders"];
                    PurchaseOrderCreationStateID=(DBIDataColumn)t.Columns["PurchaseOrderCreationStateID"];
                    WorkOrderCreationStateID=(DBIDataColumn)t.Columns["WorkOrderCreationStateID"];
                    AccessCodeUnitTaskPriority=(DBIDataColumn)t.Columns["AccessCodeUnitTaskPriority"];
                    WorkOrderExpenseModelUnitTaskPriority=(DBIDataColumn)t.Columns["WorkOrderExpenseModelUnitTaskPriority"];
                }
            }
            #endregion
            protected override DataTable CreateInstance() {
                return new PMGenerationBatchDataTable(Schema, Server);
            }

            #region Table properties
            [
            Browsable(false)
            ]
            public int Count {
                get {
                    return Rows.Count;
                }
            }

            public PMGenerationBatchRow this[int index] {
                get {
                    return (PMGenerationBatchRow)Rows[index];
                }
            }
            #endregion
            public void AddPMGenerationBatchRow(PMGenerationBatchRow row) {
                Rows.Add(row);
            }
            public PMGenerationBatchRow AddNewPMGenerationBatchRow() {
                return (PMGenerationBatchRow)((DBDataSet)DataSet).DB.AddNewRowAndBases((DBDataSet)DataSet, dsMB.Schema.T.PMGenerationBatch);
            }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new PMGenerationBatchRow(builder);
            }

            protected override Type GetRowType() {
                return typeof(PMGenerationBatchRow);
            }
            public void RemovePMGenerationBatchRow(PMGenerationBatchRow row) {
                Rows.Remove(row);
            }
        }
        [UsesTranslation(GenerateInvariantAttribute=true)]
        public class PMGenerationBatchRow : DataRow {
            #region FieldNameObjects accessor
            private FAccessor _F;
            public FAccessor F {
                get {
                    if (_F == null)
                        _F = new FAccessor(this);
                    return _F;
                }
            }
            [UsesTranslation(GenerateInvariantAttribute=true)]
            public class FAccessor {
                private readonly PMGenerationBatchDataTable this_table;
                private readonly PMGenerationBatchRow this_row;
                public FAccessor(PMGenerationBatchRow this_row) {
                    this_table = (PMGenerationBatchDataTable)this_row.Table;
                    this.this_row = this_row;
                }

                public Guid Id {
                    get {
                        return (Guid)Schema.T.PMGenerationBatch.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(Guid));
                    }
                }
                public Guid? SessionID {
                    get {
                        return (Guid?)Schema.T.PMGenerationBatch.F.SessionID.EffectiveType.GenericAsNativeType(this_table.F.SessionID[this_row], typeof(Guid?));
                    }
                    set {
                        this_table.F.SessionID[this_row]=value;
                    }
                }
                public DateTime EntryDate {
                    get {
                        return (DateTime)Schema.T.PMGenerationBatch.F.EntryDate.EffectiveType.GenericAsNativeType(this_table.F.EntryDate[this_row], typeof(DateTime));
                    }
                    set {
                        this_table.F.EntryDate[this_row]=value;
                    }
                }
                public Guid UserID {
                    get {
                        return (Guid)Schema.T.PMGenerationBatch.F.UserID.EffectiveType.GenericAsNativeType(this_table.F.UserID[this_row], typeof(Guid));
                    }
                    set {
                        this_table.F.UserID[this_row]=value;
                    }
                }
                public DateTime? EndDate {
                    get {
                        return (DateTime?)Schema.T.PMGenerationBatch.F.EndDate.EffectiveType.GenericAsNativeType(this_table.F.EndDate[this_row], typeof(DateTime?));
                    }
                    set {
                        this_table.F.EndDate[this_row]=value;
                    }
                }
                public string FilterUsed {
                    get {
                        return (string)Schema.T.PMGenerationBatch.F.FilterUsed.EffectiveType.GenericAsNativeType(this_table.F.FilterUsed[this_row], typeof(string));
                    }
                    set {
                        this_table.F.FilterUsed[this_row]=value;
                    }
                }
                public string Comment {
                    get {
                        return (string)Schema.T.PMGenerationBatch.F.Comment.EffectiveType.GenericAsNativeType(this_table.F.Comment[this_row], typeof(string));
                    }
                    set {
                        this_table.F.Comment[this_row]=value;
                    }
                }
                public bool SinglePurchaseOrders {
                    get {
                        return (bool)Schema.T.PMGenerationBatch.F.SinglePurchaseOrders.EffectiveType.GenericAsNativeType(this_table.F.SinglePurchaseOrders[this_row], typeof(bool));
                    }
                    set {
                        this_table.F.SinglePurchaseOrders[this_row]=value;
                    }
                }
                public Guid? PurchaseOrderCreationStateID {
                    get {
                        return (Guid?)Schema.T.PMGenerationBatch.F.PurchaseOrderCreationStateID.EffectiveType.GenericAsNativeType(this_table.F.PurchaseOrderCreationStateID[this_row], typeof(Guid?));
                    }
                    set {
                        this_table.F.PurchaseOrderCreationStateID[this_row]=value;
                    }
                }
                public Guid? WorkOrderCreationStateID {
                    get {
                        return (Guid?)Schema.T.PMGenerationBatch.F.WorkOrderCreationStateID.EffectiveType.GenericAsNativeType(this_table.F.WorkOrderCreationStateID[this_row], typeof(Guid?));
                    }
                    set {
                        this_table.F.WorkOrderCreationStateID[this_row]=value;
                    }
                }
                public sbyte AccessCodeUnitTaskPriority {
                    get {
                        return (sbyte)Schema.T.PMGenerationBatch.F.AccessCodeUnitTaskPriority.EffectiveType.GenericAsNativeType(this_table.F.AccessCodeUnitTaskPriority[this_row], typeof(sbyte));
                    }
                    set {
                        this_table.F.AccessCodeUnitTaskPriority[this_row]=value;
                    }
                }
                public sbyte WorkOrderExpenseModelUnitTaskPriority {
                    get {
                        return (sbyte)Schema.T.PMGenerationBatch.F.WorkOrderExpenseModelUnitTaskPriority.EffectiveType.GenericAsNativeType(this_table.F.WorkOrderExpenseModelUnitTaskPriority[this_row], typeof(sbyte));
                    }
                    set {
                        this_table.F.WorkOrderExpenseModelUnitTaskPriority[this_row]=value;
                    }
                }
            }
            #endregion
            internal PMGenerationBatchRow(DataRowBuilder rb) : base(rb) {
            }
            public UserRow UserIDParentRow {
                get {
                    return (UserRow)Path.T.PMGenerationBatch.F.UserID.GetParentRow(this);
                }
            }

            public SessionRow SessionIDParentRow {
                get {
                    return (SessionRow)Path.T.PMGenerationBatch.F.SessionID.GetParentRow(this);
                }
            }

            public PurchaseOrderStateRow PurchaseOrderCreationStateIDParentRow {
                get {
                    return (PurchaseOrderStateRow)Path.T.PMGenerationBatch.F.PurchaseOrderCreationStateID.GetParentRow(this);
                }
            }

            public WorkOrderStateRow WorkOrderCreationStateIDParentRow {
                get {
                    return (WorkOrderStateRow)Path.T.PMGenerationBatch.F.WorkOrderCreationStateID.GetParentRow(this);
                }
            }

            public WorkOrderRow[] GetWorkOrderPMGenerationBatchIDChildRows() {
                return (WorkOrderRow[])Path.T.WorkOrder.F.PMGenerationBatchID.GetChildRows(this);
            }

            public PMGenerationDetailRow[] GetPMGenerationDetailPMGenerationBatchIDChildRows() {
                return (PMGenerationDetailRow[])Path.T.PMGenerationDetail.F.PMGenerationBatchID.GetChildRows(this);
            }

            public CommittedPMGenerationDetailAndPMGenerationBatchRow[] GetCommittedPMGenerationDetailAndPMGenerationBatchPMGenerationBatchIDChildRows() {
                return (CommittedPMGenerationDetailAndPMGenerationBatchRow[])Path.T.CommittedPMGenerationDetailAndPMGenerationBatch.F.PMGenerationBatchID.GetChildRows(this);
            }

            public MaintenanceForecastReportRow[] GetMaintenanceForecastReportPMGenerationBatchIDChildRows() {
                return (MaintenanceForecastReportRow[])Path.T.MaintenanceForecastReport.F.PMGenerationBatchID.GetChildRows(this);
            }

        }
        [UsesTranslation(GenerateInvariantAttribute=true)]
        public partial class WorkOrderAssignmentAllDataTable : DBIDataTable {
            internal WorkOrderAssignmentAllDataTable(DBI_Table tableSchema, IServer s) : base(tableSchema, s) {
                Schema.InitColumns(this);
                Columns.CollectionChanged+=(object sender, System.ComponentModel.CollectionChangeEventArgs ea) => {_F=null;};
            }

            #region FieldNameObjects accessor
            private FAccessor _F;
            internal FAccessor F {
                get {
                    if (_F == null)
                        _F = new FAccessor(this);
                    return _F;
                }
            }
            #endregion
            protected override DataTable CreateInstance() {
                return new WorkOrderAssignmentAllDataTable(Schema, Server);
            }

            #region Table properties
            [
            Browsable(false)
            ]
            public int Count {
                get {
                    return Rows.Count;
                }
            }
            #endregion
        }
        #endregion
    }
}
