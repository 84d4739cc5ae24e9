    #pragma warning restore 219
    #pragma warning disable 162

namespace Dalsavik.TelvaLix.Database {
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Data;
    using global::System.Diagnostics;
    using global::System.Drawing;
    using global::System.Reflection;
    using global::System.Text;
    using global::Dalsavik.Libraries;
    using static global::Dalsavik.Libraries.Application;
    using global::Dalsavik.Libraries.DBAccess;
    using global::Dalsavik.Libraries.DBILibrary;
    using global::Dalsavik.Libraries.Translation;
    using global::Dalsavik.Libraries.TypeInfo;
    using global::Dalsavik.Libraries.XAF.Database.Layout;
    using global::Dalsavik.TelvaLix.Database;
    using global::Dalsavik.Libraries.XAF.Database.Service;
    using global::System.Security.Principal;
    using global::System.Data.SqlTypes;
    /// <summary>
    /// Represents a strongly typed in-memory cache of data.
    /// </summary>
    public partial class dsMB : global::Dalsavik.Libraries.DBAccess.XAFDataSet {
        
        /// <summary>
        /// Represents strongly named DataRow class.
        /// </summary>
        public partial class WorkOrderRow : global::System.Data.DataRow {
                       
                       public dsMB.WorkOrderPurchaseOrderViewRow[] GetWorkOrderPurchaseOrderViewLinkedWorkOrderIDChildRows() {
                            return ((dsMB.WorkOrderPurchaseOrderViewRow[])(dsMB.Path.T.WorkOrderPurchaseOrderView.F.LinkedWorkOrderID.GetChildRows(this)));
                        }

                       public dsMB.WorkOrderPurchaseOrderViewRow[] GetWorkOrderPurchaseOrderViewWorkOrderIDChildRows() {
                            return ((dsMB.WorkOrderPurchaseOrderViewRow[])(dsMB.Path.T.WorkOrderPurchaseOrderView.F.WorkOrderID.GetChildRows(this)));
                        }

                       public dsMB.TemporaryStorageRow[] GetTemporaryStorageWorkOrderIDChildRows() {
                            return ((dsMB.TemporaryStorageRow[])(dsMB.Path.T.TemporaryStorage.F.WorkOrderID.GetChildRows(this)));
                        }

                       public dsMB.PMGenerationDetailRow[] GetPMGenerationDetailWorkOrderIDChildRows() {
                            return ((dsMB.PMGenerationDetailRow[])(dsMB.Path.T.PMGenerationDetail.F.WorkOrderID.GetChildRows(this)));
                        }

                       public dsMB.MaintenanceForecastReportRow[] GetMaintenanceForecastReportWorkOrderIDChildRows() {
                            return ((dsMB.MaintenanceForecastReportRow[])(dsMB.Path.T.MaintenanceForecastReport.F.WorkOrderID.GetChildRows(this)));
                        }

                       public dsMB.MeterReadingRow[] GetMeterReadingWorkOrderIDChildRows() {
                            return ((dsMB.MeterReadingRow[])(dsMB.Path.T.MeterReading.F.WorkOrderID.GetChildRows(this)));
                        }
            
            /// <summary>
            /// Represents the columns of the table for convenience. You can use this instead of
            /// referencing the names by string; use the customary run-time check for <b>null</b> on
            /// row values when using this approach.
            /// </summary>
            [global::Dalsavik.Libraries.Translation.Invariant()]
            public class FAccessor {
                
                private readonly WorkOrderDataTable this_table;
                private readonly WorkOrderRow this_row;
                
                public FAccessor(WorkOrderRow this_row) {
                    this.this_table = ((WorkOrderDataTable)(this_row.Table));
                    this.this_row = this_row;
                }
                public global::System.Guid Id {
                    get {
                        return (global::System.Guid)Schema.T.WorkOrder.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(global::System.Guid));
                    }
                }
                public global::System.Guid CurrentWorkOrderStateHistoryID {
                    get {
                        return (global::System.Guid)Schema.T.WorkOrder.F.CurrentWorkOrderStateHistoryID.EffectiveType.GenericAsNativeType(this_table.F.CurrentWorkOrderStateHistoryID[this_row], typeof(global::System.Guid));
                    }
                }
                public string Number {
                    get {
                        return (string)Schema.T.WorkOrder.F.Number.EffectiveType.GenericAsNativeType(this_table.F.Number[this_row], typeof(string));
                    }
                    set {
                        this_table.F.Number[this_row] = value;
                    }
                }
                public global::System.Guid UnitLocationID {
                    get {
                        return (global::System.Guid)Schema.T.WorkOrder.F.UnitLocationID.EffectiveType.GenericAsNativeType(this_table.F.UnitLocationID[this_row], typeof(global::System.Guid));
                    }
                    set {
                        this_table.F.UnitLocationID[this_row] = value;
                    }
                }
                public global::System.Nullable<global::System.Guid> PMGenerationBatchID {
                    get {
                        return (global::System.Nullable<global::System.Guid>)Schema.T.WorkOrder.F.PMGenerationBatchID.EffectiveType.GenericAsNativeType(this_table.F.PMGenerationBatchID[this_row], typeof(global::System.Nullable<global::System.Guid>));
                    }
                    set {
                        this_table.F.PMGenerationBatchID[this_row] = value;
                    }
                }
                public string Subject {
                    get {
                        return (string)Schema.T.WorkOrder.F.Subject.EffectiveType.GenericAsNativeType(this_table.F.Subject[this_row], typeof(string));
                    }
                    set {
                        this_table.F.Subject[this_row] = value;
                    }
                }
                public string Description {
                    get {
                        return (string)Schema.T.WorkOrder.F.Description.EffectiveType.GenericAsNativeType(this_table.F.Description[this_row], typeof(string));
                    }
                    set {
                        this_table.F.Description[this_row] = value;
                    }
                }
                public string ClosingComment {
                    get {
                        return (string)Schema.T.WorkOrder.F.ClosingComment.EffectiveType.GenericAsNativeType(this_table.F.ClosingComment[this_row], typeof(string));
                    }
                    set {
                        this_table.F.ClosingComment[this_row] = value;
                    }
                }
                public global::System.Nullable<global::System.Guid> RequestorID {
                    get {
                        return (global::System.Nullable<global::System.Guid>)Schema.T.WorkOrder.F.RequestorID.EffectiveType.GenericAsNativeType(this_table.F.RequestorID[this_row], typeof(global::System.Nullable<global::System.Guid>));
                    }
                    set {
                        this_table.F.RequestorID[this_row] = value;
                    }
                }
                public global::System.Nullable<global::System.Guid> WorkCategoryID {
                    get {
                        return (global::System.Nullable<global::System.Guid>)Schema.T.WorkOrder.F.WorkCategoryID.EffectiveType.GenericAsNativeType(this_table.F.WorkCategoryID[this_row], typeof(global::System.Nullable<global::System.Guid>));
                    }
                    set {
                        this_table.F.WorkCategoryID[this_row] = value;
                    }
                }
                public global::System.Guid WorkOrderExpenseModelID {
                    get {
                        return (global::System.Guid)Schema.T.WorkOrder.F.WorkOrderExpenseModelID.EffectiveType.GenericAsNativeType(this_table.F.WorkOrderExpenseModelID[this_row], typeof(global::System.Guid));
                    }
                    set {
                        this_table.F.WorkOrderExpenseModelID[this_row] = value;
                    }
                }
                public global::System.Nullable<global::System.Guid> AccessCodeID {
                    get {
                        return (global::System.Nullable<global::System.Guid>)Schema.T.WorkOrder.F.AccessCodeID.EffectiveType.GenericAsNativeType(this_table.F.AccessCodeID[this_row], typeof(global::System.Nullable<global::System.Guid>));
                    }
                    set {
                        this_table.F.AccessCodeID[this_row] = value;
                    }
                }
                public global::System.Nullable<global::System.Guid> ProjectID {
                    get {
                        return (global::System.Nullable<global::System.Guid>)Schema.T.WorkOrder.F.ProjectID.EffectiveType.GenericAsNativeType(this_table.F.ProjectID[this_row], typeof(global::System.Nullable<global::System.Guid>));
                    }
                    set {
                        this_table.F.ProjectID[this_row] = value;
                    }
                }
                public global::System.Nullable<global::System.Guid> WorkOrderPriorityID {
                    get {
                        return (global::System.Nullable<global::System.Guid>)Schema.T.WorkOrder.F.WorkOrderPriorityID.EffectiveType.GenericAsNativeType(this_table.F.WorkOrderPriorityID[this_row], typeof(global::System.Nullable<global::System.Guid>));
                    }
                    set {
                        this_table.F.WorkOrderPriorityID[this_row] = value;
                    }
                }
                public global::System.Nullable<global::System.Guid> CloseCodeID {
                    get {
                        return (global::System.Nullable<global::System.Guid>)Schema.T.WorkOrder.F.CloseCodeID.EffectiveType.GenericAsNativeType(this_table.F.CloseCodeID[this_row], typeof(global::System.Nullable<global::System.Guid>));
                    }
                    set {
                        this_table.F.CloseCodeID[this_row] = value;
                    }
                }
                public global::System.Nullable<global::System.TimeSpan> Downtime {
                    get {
                        return (global::System.Nullable<global::System.TimeSpan>)Schema.T.WorkOrder.F.Downtime.EffectiveType.GenericAsNativeType(this_table.F.Downtime[this_row], typeof(global::System.Nullable<global::System.TimeSpan>));
                    }
                    set {
                        this_table.F.Downtime[this_row] = value;
                    }
                }
                public global::System.DateTime StartDateEstimate {
                    get {
                        return (global::System.DateTime)Schema.T.WorkOrder.F.StartDateEstimate.EffectiveType.GenericAsNativeType(this_table.F.StartDateEstimate[this_row], typeof(global::System.DateTime));
                    }
                    set {
                        this_table.F.StartDateEstimate[this_row] = value;
                    }
                }
                public global::System.DateTime EndDateEstimate {
                    get {
                        return (global::System.DateTime)Schema.T.WorkOrder.F.EndDateEstimate.EffectiveType.GenericAsNativeType(this_table.F.EndDateEstimate[this_row], typeof(global::System.DateTime));
                    }
                    set {
                        this_table.F.EndDateEstimate[this_row] = value;
                    }
                }
                public global::System.Nullable<global::System.DateTime> WorkDueDate {
                    get {
                        return (global::System.Nullable<global::System.DateTime>)Schema.T.WorkOrder.F.WorkDueDate.EffectiveType.GenericAsNativeType(this_table.F.WorkDueDate[this_row], typeof(global::System.Nullable<global::System.DateTime>));
                    }
                    set {
                        this_table.F.WorkDueDate[this_row] = value;
                    }
                }
                public bool SelectPrintFlag {
                    get {
                        return (bool)Schema.T.WorkOrder.F.SelectPrintFlag.EffectiveType.GenericAsNativeType(this_table.F.SelectPrintFlag[this_row], typeof(bool));
                    }
                    set {
                        this_table.F.SelectPrintFlag[this_row] = value;
                    }
                }
                public decimal TotalDemand {
                    get {
                        return (decimal)Schema.T.WorkOrder.F.TotalDemand.EffectiveType.GenericAsNativeType(this_table.F.TotalDemand[this_row], typeof(decimal));
                    }
                }
                public decimal TotalActual {
                    get {
                        return (decimal)Schema.T.WorkOrder.F.TotalActual.EffectiveType.GenericAsNativeType(this_table.F.TotalActual[this_row], typeof(decimal));
                    }
                }
                public bool TemporaryStorageEmpty {
                    get {
                        return (bool)Schema.T.WorkOrder.F.TemporaryStorageEmpty.EffectiveType.GenericAsNativeType(this_table.F.TemporaryStorageEmpty[this_row], typeof(bool));
                    }
                }
            }
        }
        
        /// <summary>
        /// Represents a strongly typed in-memory cache of data.
        /// </summary>
        [global::Dalsavik.Libraries.Translation.Invariant()]
        public partial class WorkOrderExpenseCategoryDataTable : global::Dalsavik.Libraries.DBILibrary.DBIDataTable {
            private FAccessor _F;
            /// <summary>
            /// Create a DataTable (intended for use by the DataSet only)
            /// </summary>
            internal WorkOrderExpenseCategoryDataTable(DBI_Table tableSchema, global::Dalsavik.Libraries.DBILibrary.IServer s)
                : base(tableSchema, s) {
                this.Schema.InitColumns(this);
                Columns.CollectionChanged += new global::System.ComponentModel.CollectionChangeEventHandler((sender, ea) => {
                    _F = null;
                });
            }      
                  
            /// <summary>
            /// Access the columns of the table for convenience.
            /// You can use this instead of referencing the names by string; use the customary
            /// run-time check for <b>null</b> of the results.
            /// </summary>
            internal FAccessor F {
                get {
                    if ((_F == null)) {
                        _F = new FAccessor(this);
                    }
                    return _F;
                }
            }          
            protected override global::System.Data.DataTable CreateInstance() {
                return new WorkOrderExpenseCategoryDataTable(Schema, Server);
            }
            
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            public WorkOrderExpenseCategoryRow this[int index] {
                get {
                    return ((WorkOrderExpenseCategoryRow)(this.Rows[index]));
                }
            }
            
            public void AddWorkOrderExpenseCategoryRow(WorkOrderExpenseCategoryRow row) {
                this.Rows.Add(row);
            }
            
            public WorkOrderExpenseCategoryRow AddNewWorkOrderExpenseCategoryRow() {
                return ((WorkOrderExpenseCategoryRow)(((DBDataSet)this.DataSet).DB.AddNewRowAndBases((DBDataSet)this.DataSet, dsMB.Schema.T.WorkOrderExpenseCategory)));
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new WorkOrderExpenseCategoryRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(WorkOrderExpenseCategoryRow);
            }
            
            public void RemoveWorkOrderExpenseCategoryRow(WorkOrderExpenseCategoryRow row) {
                this.Rows.Remove(row);
            }
            internal class FAccessor {
                
                public readonly DBIDataColumn/*<global::System.Guid>*/ Id;
                
                public readonly DBIDataColumn/*<string>*/ Code;
                
                public readonly DBIDataColumn/*<global::System.Nullable<global::System.DateTime>>*/ Hidden;
                
                public readonly DBIDataColumn/*<string>*/ Desc;
                
                public readonly DBIDataColumn/*<string>*/ Comment;
                
                public readonly DBIDataColumn/*<bool>*/ FilterAsLabor;
                
                public readonly DBIDataColumn/*<bool>*/ FilterAsItem;
                
                public readonly DBIDataColumn/*<bool>*/ FilterAsMiscellaneous;

                public FAccessor(WorkOrderExpenseCategoryDataTable t) {
                    this.Id = (DBIDataColumn)((DataTable)(t)).Columns["Id"];
                    this.Code = (DBIDataColumn)((DataTable)(t)).Columns["Code"];
                    this.Hidden = (DBIDataColumn)((DataTable)(t)).Columns["Hidden"];
                    this.Desc = (DBIDataColumn)((DataTable)(t)).Columns["Desc"];
                    this.Comment = (DBIDataColumn)((DataTable)(t)).Columns["Comment"];
                    this.FilterAsLabor = (DBIDataColumn)((DataTable)(t)).Columns["FilterAsLabor"];
                    this.FilterAsItem = (DBIDataColumn)((DataTable)(t)).Columns["FilterAsItem"];
                    this.FilterAsMiscellaneous = (DBIDataColumn)((DataTable)(t)).Columns["FilterAsMiscellaneous"];
                }
            }
        }
        
        /// <summary>
        /// Represents strongly named DataRow class.
        /// </summary>
        [global::Dalsavik.Libraries.Translation.Invariant()]
        public partial class WorkOrderExpenseCategoryRow : global::System.Data.DataRow {
            
            private WorkOrderExpenseCategoryRow.FAccessor _F;              
            public WorkOrderExpenseCategoryRow.FAccessor F {
                get {
                    if ((_F == null)) {
                        _F = new WorkOrderExpenseCategoryRow.FAccessor(this);
                    }
                    return _F;
                }
            }        /// <summary>
            /// Row elements are accessed through the Table's Accessor as a convenience; this constructor is otherwise identical.
            /// </summary>
                       internal WorkOrderExpenseCategoryRow(System.Data.DataRowBuilder rb) : 
                               base(rb) {
                       }
                      
            
                       public dsMB.DemandRow[] GetDemandWorkOrderExpenseCategoryIDChildRows() {
                            return ((dsMB.DemandRow[])(dsMB.Path.T.Demand.F.WorkOrderExpenseCategoryID.GetChildRows(this)));
                        }

                       public dsMB.WorkOrderExpenseModelEntryRow[] GetWorkOrderExpenseModelEntryWorkOrderExpenseCategoryIDChildRows() {
                            return ((dsMB.WorkOrderExpenseModelEntryRow[])(dsMB.Path.T.WorkOrderExpenseModelEntry.F.WorkOrderExpenseCategoryID.GetChildRows(this)));
                        }

                       public dsMB.DemandTemplateRow[] GetDemandTemplateWorkOrderExpenseCategoryIDChildRows() {
                            return ((dsMB.DemandTemplateRow[])(dsMB.Path.T.DemandTemplate.F.WorkOrderExpenseCategoryID.GetChildRows(this)));
                        }
            
            /// <summary>
            /// Represents the columns of the table for convenience. You can use this instead of
            /// referencing the names by string; use the customary run-time check for <b>null</b> on
            /// row values when using this approach.
            /// </summary>
            [global::Dalsavik.Libraries.Translation.Invariant()]
            public class FAccessor {
                
                private readonly WorkOrderExpenseCategoryDataTable this_table;
                private readonly WorkOrderExpenseCategoryRow this_row;
                
                public FAccessor(WorkOrderExpenseCategoryRow this_row) {
                    this.this_table = ((WorkOrderExpenseCategoryDataTable)(this_row.Table));
                    this.this_row = this_row;
                }
                public global::System.Guid Id {
                    get {
                        return (global::System.Guid)Schema.T.WorkOrderExpenseCategory.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(global::System.Guid));
                    }
                }
                public string Code {
                    get {
                        return (string)Schema.T.WorkOrderExpenseCategory.F.Code.EffectiveType.GenericAsNativeType(this_table.F.Code[this_row], typeof(string));
                    }
                    set {
                        this_table.F.Code[this_row] = value;
                    }
                }
                public global::System.Nullable<global::System.DateTime> Hidden {
                    get {
                        return (global::System.Nullable<global::System.DateTime>)Schema.T.WorkOrderExpenseCategory.F.Hidden.EffectiveType.GenericAsNativeType(this_table.F.Hidden[this_row], typeof(global::System.Nullable<global::System.DateTime>));
                    }
                    set {
                        this_table.F.Hidden[this_row] = value;
                    }
                }
                public string Desc {
                    get {
                        return (string)Schema.T.WorkOrderExpenseCategory.F.Desc.EffectiveType.GenericAsNativeType(this_table.F.Desc[this_row], typeof(string));
                    }
                    set {
                        this_table.F.Desc[this_row] = value;
                    }
                }
                public string Comment {
                    get {
                        return (string)Schema.T.WorkOrderExpenseCategory.F.Comment.EffectiveType.GenericAsNativeType(this_table.F.Comment[this_row], typeof(string));
                    }
                    set {
                        this_table.F.Comment[this_row] = value;
                    }
                }
                public bool FilterAsLabor {
                    get {
                        return (bool)Schema.T.WorkOrderExpenseCategory.F.FilterAsLabor.EffectiveType.GenericAsNativeType(this_table.F.FilterAsLabor[this_row], typeof(bool));
                    }
                    set {
                        this_table.F.FilterAsLabor[this_row] = value;
                    }
                }
                public bool FilterAsItem {
                    get {
                        return (bool)Schema.T.WorkOrderExpenseCategory.F.FilterAsItem.EffectiveType.GenericAsNativeType(this_table.F.FilterAsItem[this_row], typeof(bool));
                    }
                    set {
                        this_table.F.FilterAsItem[this_row] = value;
                    }
                }
                public bool FilterAsMiscellaneous {
                    get {
                        return (bool)Schema.T.WorkOrderExpenseCategory.F.FilterAsMiscellaneous.EffectiveType.GenericAsNativeType(this_table.F.FilterAsMiscellaneous[this_row], typeof(bool));
                    }
                    set {
                        this_table.F.FilterAsMiscellaneous[this_row] = value;
                    }
                }
            }
        }
        
        /// <summary>
        /// Represents a strongly typed in-memory cache of data.
        /// </summary>
        [global::Dalsavik.Libraries.Translation.Invariant()]
        public partial class AssignmentNotificationDataTable : global::Dalsavik.Libraries.DBILibrary.DBIDataTable {
            private FAccessor _F;
            /// <summary>
            /// Create a DataTable (intended for use by the DataSet only)
            /// </summary>
            internal AssignmentNotificationDataTable(DBI_Table tableSchema, global::Dalsavik.Libraries.DBILibrary.IServer s)
                : base(tableSchema, s) {
                this.Schema.InitColumns(this);
                Columns.CollectionChanged += new global::System.ComponentModel.CollectionChangeEventHandler((sender, ea) => {
                    _F = null;
                });
            }      
                  
            /// <summary>
            /// Access the columns of the table for convenience.
            /// You can use this instead of referencing the names by string; use the customary
            /// run-time check for <b>null</b> of the results.
            /// </summary>
            internal FAccessor F {
                get {
                    if ((_F == null)) {
                        _F = new FAccessor(this);
                    }
                    return _F;
                }
            }          
            protected override global::System.Data.DataTable CreateInstance() {
                return new AssignmentNotificationDataTable(Schema, Server);
            }
            
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            public AssignmentNotificationRow this[int index] {
                get {
                    return ((AssignmentNotificationRow)(this.Rows[index]));
                }
            }
            
            public void AddAssignmentNotificationRow(AssignmentNotificationRow row) {
                this.Rows.Add(row);
            }
            
            public AssignmentNotificationRow AddNewAssignmentNotificationRow() {
                return ((AssignmentNotificationRow)(((DBDataSet)this.DataSet).DB.AddNewRowAndBases((DBDataSet)this.DataSet, dsMB.Schema.T.AssignmentNotification)));
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new AssignmentNotificationRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(AssignmentNotificationRow);
            }
            
            public void RemoveAssignmentNotificationRow(AssignmentNotificationRow row) {
                this.Rows.Remove(row);
            }
            internal class FAccessor {
                
                public readonly DBIDataColumn/*<global::System.Guid>*/ Id;
                
                public readonly DBIDataColumn/*<global::System.Nullable<global::System.Guid>>*/ RequestAssignmentID;
                
                public readonly DBIDataColumn/*<global::System.Nullable<global::System.Guid>>*/ WorkOrderAssignmentNotificationID;
                
                public readonly DBIDataColumn/*<global::System.Nullable<global::System.Guid>>*/ PurchaseOrderAssignmentID;

                public FAccessor(AssignmentNotificationDataTable t) {
                    this.Id = (DBIDataColumn)((DataTable)(t)).Columns["Id"];
                    this.RequestAssignmentID = (DBIDataColumn)((DataTable)(t)).Columns["RequestAssignmentID"];
                    this.WorkOrderAssignmentNotificationID = (DBIDataColumn)((DataTable)(t)).Columns["WorkOrderAssignmentNotificationID"];
                    this.PurchaseOrderAssignmentID = (DBIDataColumn)((DataTable)(t)).Columns["PurchaseOrderAssignmentID"];
                }
            }
        }
        
        /// <summary>
        /// Represents strongly named DataRow class.
        /// </summary>
        [global::Dalsavik.Libraries.Translation.Invariant()]
        public partial class AssignmentNotificationRow : global::System.Data.DataRow {
            
            private AssignmentNotificationRow.FAccessor _F;              
            public AssignmentNotificationRow.FAccessor F {
                get {
                    if ((_F == null)) {
                        _F = new AssignmentNotificationRow.FAccessor(this);
                    }
                    return _F;
                }
            }        /// <summary>
            /// Row elements are accessed through the Table's Accessor as a convenience; this constructor is otherwise identical.
            /// </summary>
                       internal AssignmentNotificationRow(System.Data.DataRowBuilder rb) : 
                               base(rb) {
                       }
                      
            public dsMB.RequestAssignmentRow RequestAssignmentIDParentRow {
                get {
                    return ((dsMB.RequestAssignmentRow)(dsMB.Path.T.AssignmentNotification.F.RequestAssignmentID.GetParentRow(this)));
                }
            }
            
                       public dsMB.WorkOrderAssignmentNotificationRow WorkOrderAssignmentNotificationIDParentRow {
                            get {
                                return ((dsMB.WorkOrderAssignmentNotificationRow)(dsMB.Path.T.AssignmentNotification.F.WorkOrderAssignmentNotificationID.GetParentRow(this)));
                            }
                        }
                        public dsMB.PurchaseOrderAssignmentRow PurchaseOrderAssignmentIDParentRow {
                            get {
                                return ((dsMB.PurchaseOrderAssignmentRow)(dsMB.Path.T.AssignmentNotification.F.PurchaseOrderAssignmentID.GetParentRow(this)));
                            }
                        }
            
            /// <summary>
            /// Represents the columns of the table for convenience. You can use this instead of
            /// referencing the names by string; use the customary run-time check for <b>null</b> on
            /// row values when using this approach.
            /// </summary>
            [global::Dalsavik.Libraries.Translation.Invariant()]
            public partial class FAccessor {
                
                private readonly AssignmentNotificationDataTable this_table;
                private readonly AssignmentNotificationRow this_row;
                
                public FAccessor(AssignmentNotificationRow this_row) {
                    this.this_table = ((AssignmentNotificationDataTable)(this_row.Table));
                    this.this_row = this_row;
                }
                public global::System.Guid Id {
                    get {
                        return (global::System.Guid)Schema.T.AssignmentNotification.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(global::System.Guid));
                    }
                }
                public global::System.Nullable<global::System.Guid> RequestAssignmentID {
                    get {
                        return (global::System.Nullable<global::System.Guid>)Schema.T.AssignmentNotification.F.RequestAssignmentID.EffectiveType.GenericAsNativeType(this_table.F.RequestAssignmentID[this_row], typeof(global::System.Nullable<global::System.Guid>));
                    }
                    set {
                        this_table.F.RequestAssignmentID[this_row] = value;
                    }
                }
                public global::System.Nullable<global::System.Guid> WorkOrderAssignmentNotificationID {
                    get {
                        return (global::System.Nullable<global::System.Guid>)Schema.T.AssignmentNotification.F.WorkOrderAssignmentNotificationID.EffectiveType.GenericAsNativeType(this_table.F.WorkOrderAssignmentNotificationID[this_row], typeof(global::System.Nullable<global::System.Guid>));
                    }
                    set {
                        this_table.F.WorkOrderAssignmentNotificationID[this_row] = value;
                    }
                }
            }
        }
    }
}
#pragma warning restore 1591
