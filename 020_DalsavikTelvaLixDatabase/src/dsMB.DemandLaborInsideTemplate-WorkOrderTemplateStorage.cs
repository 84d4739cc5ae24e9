#pragma warning disable 1591

namespace Dalsavik.TelvaLix.Database {
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Xml.Serialization;
    using Dalsavik.Libraries.DBAccess;
    using Dalsavik.Libraries.DBILibrary;
    using Dalsavik.Libraries.Translation;
    using Dalsavik.Libraries.XAF.Database.Layout;

    public partial class dsMB : XAFDataSet {






        [Dalsavik.Libraries.Translation.Invariant]
        public class WorkOrderTemplateStorageDataTable : global::Dalsavik.Libraries.DBILibrary.DBIDataTable {
            internal class FAccessor {
                public readonly DBIDataColumn Id;
                public readonly DBIDataColumn TableEnum;
                public readonly DBIDataColumn LocationID;
                public readonly DBIDataColumn ItemLocationID;
                public readonly DBIDataColumn WorkOrderTemplateID;
                public readonly DBIDataColumn ParentID;
                public FAccessor(WorkOrderTemplateStorageDataTable t) {
                    Id = (DBIDataColumn)t.Columns["Id"];
                    TableEnum = (DBIDataColumn)t.Columns["TableEnum"];
                    LocationID = (DBIDataColumn)t.Columns["LocationID"];
                    ItemLocationID = (DBIDataColumn)t.Columns["ItemLocationID"];
                    WorkOrderTemplateID = (DBIDataColumn)t.Columns["WorkOrderTemplateID"];
                    ParentID = (DBIDataColumn)t.Columns["ParentID"];
                }
            }

            private FAccessor _F;

            internal WorkOrderTemplateStorageDataTable(DBI_Table tableSchema, IServer s) : base(tableSchema, s) {
                Schema.InitColumns(this);
                Columns.CollectionChanged += delegate (object sender, CollectionChangeEventArgs ea) {
                    _F = null;
                };
            }

            internal FAccessor F {
                get {
                    if (_F == null)
                        _F = new FAccessor(this);
                    return _F;
                }
            }

            protected override DataTable CreateInstance() {
                return new WorkOrderTemplateStorageDataTable(Schema, Server);
            }

            [System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return Rows.Count;
                }
            }

            public WorkOrderTemplateStorageRow this[int index] {
                get {
                    return (WorkOrderTemplateStorageRow)(Rows[index]);
                }
            }

            public void AddWorkOrderTemplateStorageRow(WorkOrderTemplateStorageRow row) {
                Rows.Add(row);
            }

            public WorkOrderTemplateStorageRow AddNewWorkOrderTemplateStorageRow() {
                return (WorkOrderTemplateStorageRow)((DBDataSet)DataSet).DB.AddNewRowAndBases((DBDataSet)DataSet, dsMB.Schema.T.WorkOrderTemplateStorage);
            }

            protected override System.Data.DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new WorkOrderTemplateStorageRow(builder);
            }

            protected override Type GetRowType() {
                return typeof(WorkOrderTemplateStorageRow);
            }

            public void RemoveWorkOrderTemplateStorageRow(WorkOrderTemplateStorageRow row) {
                Rows.Remove(row);
            }
        }
        [Dalsavik.Libraries.Translation.Invariant]
        public partial class WorkOrderTemplateStorageRow : DataRow {
            private FAccessor _F;

            internal WorkOrderTemplateStorageRow(DataRowBuilder rb)
                : base(rb) {
            }

            public FAccessor F {
                get {
                    if (_F == null)
                        _F = new FAccessor(this);
                    return _F;
                }
            }

            public dsMB.LocationRow LocationIDParentRow {
                get {
                    return (dsMB.LocationRow)Path.T.WorkOrderTemplateStorage.F.LocationID.GetParentRow(this);
                }
            }

            public dsMB.ItemLocationRow ItemLocationIDParentRow {
                get {
                    return (dsMB.ItemLocationRow)Path.T.WorkOrderTemplateStorage.F.ItemLocationID.GetParentRow(this);
                }
            }

            public dsMB.WorkOrderTemplateRow WorkOrderTemplateIDParentRow {
                get {
                    return (dsMB.WorkOrderTemplateRow)Path.T.WorkOrderTemplateStorage.F.WorkOrderTemplateID.GetParentRow(this);
                }
            }

            public dsMB.WorkOrderTemplateStorageRow ParentIDParentRow {
                get {
                    return (dsMB.WorkOrderTemplateStorageRow)Path.T.WorkOrderTemplateStorage.F.ParentID.GetParentRow(this);
                }
            }
        }
        [Dalsavik.Libraries.Translation.Invariant]
        public class DemandOtherWorkInsideTemplateDataTable : global::Dalsavik.Libraries.DBILibrary.DBIDataTable {
            internal class FAccessor {
                public readonly DBIDataColumn Id;
                public readonly DBIDataColumn DemandTemplateID;
                public readonly DBIDataColumn OtherWorkInsideID;
                public readonly DBIDataColumn Quantity;
                public FAccessor(DemandOtherWorkInsideTemplateDataTable t) {
                    Id = (DBIDataColumn)t.Columns["Id"];
                    DemandTemplateID = (DBIDataColumn)t.Columns["DemandTemplateID"];
                    OtherWorkInsideID = (DBIDataColumn)t.Columns["OtherWorkInsideID"];
                    Quantity = (DBIDataColumn)t.Columns["Quantity"];
                }
            }

            private FAccessor _F;

            internal DemandOtherWorkInsideTemplateDataTable(DBI_Table tableSchema, IServer s) : base(tableSchema, s) {
                Schema.InitColumns(this);
                Columns.CollectionChanged += delegate (object sender, CollectionChangeEventArgs ea) {
                    _F = null;
                };
            }

            internal FAccessor F {
                get {
                    if (_F == null)
                        _F = new FAccessor(this);
                    return _F;
                }
            }

            protected override DataTable CreateInstance() {
                return new DemandOtherWorkInsideTemplateDataTable(Schema, Server);
            }

            [System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return Rows.Count;
                }
            }

            public DemandOtherWorkInsideTemplateRow this[int index] {
                get {
                    return (DemandOtherWorkInsideTemplateRow)(Rows[index]);
                }
            }

            public void AddDemandOtherWorkInsideTemplateRow(DemandOtherWorkInsideTemplateRow row) {
                Rows.Add(row);
            }

            public DemandOtherWorkInsideTemplateRow AddNewDemandOtherWorkInsideTemplateRow() {
                return (DemandOtherWorkInsideTemplateRow)((DBDataSet)DataSet).DB.AddNewRowAndBases((DBDataSet)DataSet, dsMB.Schema.T.DemandOtherWorkInsideTemplate);
            }

            protected override System.Data.DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new DemandOtherWorkInsideTemplateRow(builder);
            }

            protected override Type GetRowType() {
                return typeof(DemandOtherWorkInsideTemplateRow);
            }

            public void RemoveDemandOtherWorkInsideTemplateRow(DemandOtherWorkInsideTemplateRow row) {
                Rows.Remove(row);
            }
        }
        [Dalsavik.Libraries.Translation.Invariant]
        public class DemandOtherWorkInsideTemplateRow : DataRow {
            [Dalsavik.Libraries.Translation.Invariant]
            public class FAccessor {
                private readonly DemandOtherWorkInsideTemplateDataTable this_table;
                private readonly DemandOtherWorkInsideTemplateRow this_row;

                public FAccessor(DemandOtherWorkInsideTemplateRow this_row) {
                    this_table = (DemandOtherWorkInsideTemplateDataTable)this_row.Table;
                    this.this_row = this_row;
                }

                public System.Guid Id {
                    get {
                        return (System.Guid)dsMB.Schema.T.DemandOtherWorkInsideTemplate.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid));
                    }
                }

                public System.Guid DemandTemplateID {
                    get {
                        return (System.Guid)dsMB.Schema.T.DemandOtherWorkInsideTemplate.F.DemandTemplateID.EffectiveType.GenericAsNativeType(this_table.F.DemandTemplateID[this_row], typeof(System.Guid));
                    }
                }

                public System.Guid OtherWorkInsideID {
                    get {
                        return (System.Guid)dsMB.Schema.T.DemandOtherWorkInsideTemplate.F.OtherWorkInsideID.EffectiveType.GenericAsNativeType(this_table.F.OtherWorkInsideID[this_row], typeof(System.Guid));
                    }
                    set {
                        this_table.F.OtherWorkInsideID[this_row] = value;
                    }
                }

                public System.Nullable<int> Quantity {
                    get {
                        return (System.Nullable<int>)dsMB.Schema.T.DemandOtherWorkInsideTemplate.F.Quantity.EffectiveType.GenericAsNativeType(this_table.F.Quantity[this_row], typeof(System.Nullable<int>));
                    }
                    set {
                        this_table.F.Quantity[this_row] = value;
                    }
                }
            }

            private FAccessor _F;

            internal DemandOtherWorkInsideTemplateRow(DataRowBuilder rb)
                : base(rb) {
            }

            public FAccessor F {
                get {
                    if (_F == null)
                        _F = new FAccessor(this);
                    return _F;
                }
            }

            public dsMB.DemandTemplateRow DemandTemplateIDParentRow {
                get {
                    return (dsMB.DemandTemplateRow)Path.T.DemandOtherWorkInsideTemplate.F.DemandTemplateID.GetParentRow(this);
                }
            }

            public dsMB.OtherWorkInsideRow OtherWorkInsideIDParentRow {
                get {
                    return (dsMB.OtherWorkInsideRow)Path.T.DemandOtherWorkInsideTemplate.F.OtherWorkInsideID.GetParentRow(this);
                }
            }

            public dsMB.DemandTemplateRow[] GetDemandTemplateDemandOtherWorkInsideTemplateIDChildRows() {
                return (dsMB.DemandTemplateRow[])Path.T.DemandTemplate.F.DemandOtherWorkInsideTemplateID.GetChildRows(this);
            }
        }
        public partial class DemandLaborInsideTemplateRow : DataRow {
            public partial class FAccessor {
                public System.Nullable<TimeSpan> Quantity {
                    get {
                        return (System.Nullable<TimeSpan>)dsMB.Schema.T.DemandLaborInsideTemplate.F.Quantity.EffectiveType.GenericAsNativeType(this_table.F.Quantity[this_row], typeof(System.Nullable<TimeSpan>));
                    }
                    set {
                        this_table.F.Quantity[this_row] = value;
                    }
                }
            }
            
        }
        [Dalsavik.Libraries.Translation.Invariant]
        public class WorkOrderTemplateItemsDataTable : global::Dalsavik.Libraries.DBILibrary.DBIDataTable {
            internal class FAccessor {
                public readonly DBIDataColumn Id;
                public readonly DBIDataColumn TableEnum;
                public readonly DBIDataColumn ItemID;
                public readonly DBIDataColumn DemandTemplateID;
                public readonly DBIDataColumn WorkOrderExpenseModelEntryID;
                public FAccessor(WorkOrderTemplateItemsDataTable t) {
                    Id = (DBIDataColumn)t.Columns["Id"];
                    TableEnum = (DBIDataColumn)t.Columns["TableEnum"];
                    ItemID = (DBIDataColumn)t.Columns["ItemID"];
                    DemandTemplateID = (DBIDataColumn)t.Columns["DemandTemplateID"];
                    WorkOrderExpenseModelEntryID = (DBIDataColumn)t.Columns["WorkOrderExpenseModelEntryID"];
                }
            }

            private FAccessor _F;

            internal WorkOrderTemplateItemsDataTable(DBI_Table tableSchema, IServer s) : base(tableSchema, s) {
                Schema.InitColumns(this);
                Columns.CollectionChanged += delegate (object sender, CollectionChangeEventArgs ea) {
                    _F = null;
                };
            }

            internal FAccessor F {
                get {
                    if (_F == null)
                        _F = new FAccessor(this);
                    return _F;
                }
            }

            protected override DataTable CreateInstance() {
                return new WorkOrderTemplateItemsDataTable(Schema, Server);
            }

            [System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return Rows.Count;
                }
            }

            public WorkOrderTemplateItemsRow this[int index] {
                get {
                    return (WorkOrderTemplateItemsRow)(Rows[index]);
                }
            }

            public void AddWorkOrderTemplateItemsRow(WorkOrderTemplateItemsRow row) {
                Rows.Add(row);
            }

            public WorkOrderTemplateItemsRow AddNewWorkOrderTemplateItemsRow() {
                return (WorkOrderTemplateItemsRow)((DBDataSet)DataSet).DB.AddNewRowAndBases((DBDataSet)DataSet, dsMB.Schema.T.WorkOrderTemplateItems);
            }

            protected override System.Data.DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new WorkOrderTemplateItemsRow(builder);
            }

            protected override Type GetRowType() {
                return typeof(WorkOrderTemplateItemsRow);
            }

            public void RemoveWorkOrderTemplateItemsRow(WorkOrderTemplateItemsRow row) {
                Rows.Remove(row);
            }
        }
        [Dalsavik.Libraries.Translation.Invariant]
        public class WorkOrderTemplateItemsRow : DataRow {
            [Dalsavik.Libraries.Translation.Invariant]
            public class FAccessor {
                private readonly WorkOrderTemplateItemsDataTable this_table;
                private readonly WorkOrderTemplateItemsRow this_row;

                public FAccessor(WorkOrderTemplateItemsRow this_row) {
                    this_table = (WorkOrderTemplateItemsDataTable)this_row.Table;
                    this.this_row = this_row;
                }

                public System.Guid Id {
                    get {
                        return (System.Guid)dsMB.Schema.T.WorkOrderTemplateItems.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid));
                    }
                }

                public sbyte TableEnum {
                    get {
                        return (sbyte)dsMB.Schema.T.WorkOrderTemplateItems.F.TableEnum.EffectiveType.GenericAsNativeType(this_table.F.TableEnum[this_row], typeof(sbyte));
                    }
                    set {
                        this_table.F.TableEnum[this_row] = value;
                    }
                }

                public System.Guid? ItemID {
                    get {
                        return (System.Guid?)dsMB.Schema.T.WorkOrderTemplateItems.F.ItemID.EffectiveType.GenericAsNativeType(this_table.F.ItemID[this_row], typeof(System.Guid?));
                    }
                    set {
                        this_table.F.ItemID[this_row] = value;
                    }
                }

                public System.Guid? DemandTemplateID {
                    get {
                        return (System.Guid?)dsMB.Schema.T.WorkOrderTemplateItems.F.DemandTemplateID.EffectiveType.GenericAsNativeType(this_table.F.DemandTemplateID[this_row], typeof(System.Guid?));
                    }
                    set {
                        this_table.F.DemandTemplateID[this_row] = value;
                    }
                }

                public System.Guid? WorkOrderExpenseModelEntryID {
                    get {
                        return (System.Guid?)dsMB.Schema.T.WorkOrderTemplateItems.F.WorkOrderExpenseModelEntryID.EffectiveType.GenericAsNativeType(this_table.F.WorkOrderExpenseModelEntryID[this_row], typeof(System.Guid?));
                    }
                    set {
                        this_table.F.WorkOrderExpenseModelEntryID[this_row] = value;
                    }
                }
            }

            private FAccessor _F;

            internal WorkOrderTemplateItemsRow(DataRowBuilder rb)
                : base(rb) {
            }

            public FAccessor F {
                get {
                    if (_F == null)
                        _F = new FAccessor(this);
                    return _F;
                }
            }

            public dsMB.ItemRow ItemIDParentRow {
                get {
                    return (dsMB.ItemRow)Path.T.WorkOrderTemplateItems.F.ItemID.GetParentRow(this);
                }
            }

            public dsMB.DemandTemplateRow DemandTemplateIDParentRow {
                get {
                    return (dsMB.DemandTemplateRow)Path.T.WorkOrderTemplateItems.F.DemandTemplateID.GetParentRow(this);
                }
            }

            public dsMB.WorkOrderExpenseModelEntryRow WorkOrderExpenseModelEntryIDParentRow {
                get {
                    return (dsMB.WorkOrderExpenseModelEntryRow)Path.T.WorkOrderTemplateItems.F.WorkOrderExpenseModelEntryID.GetParentRow(this);
                }
            }

            public dsMB.WorkOrderTemplateItemsTreeViewRow[] GetWorkOrderTemplateItemsTreeViewFilterIDChildRows() {
                return (dsMB.WorkOrderTemplateItemsTreeViewRow[])Path.T.WorkOrderTemplateItemsTreeView.F.FilterID.GetChildRows(this);
            }

            public dsMB.WorkOrderTemplateItemsTreeViewRow[] GetWorkOrderTemplateItemsTreeViewDisplayIDChildRows() {
                return (dsMB.WorkOrderTemplateItemsTreeViewRow[])Path.T.WorkOrderTemplateItemsTreeView.F.DisplayID.GetChildRows(this);
            }
        }
        [Dalsavik.Libraries.Translation.Invariant]
        public class WorkOrderTemplateItemsTreeViewDataTable : global::Dalsavik.Libraries.DBILibrary.DBIDataTable {
            internal class FAccessor {
                public readonly DBIDataColumn Id;
                public readonly DBIDataColumn FilterID;
                public readonly DBIDataColumn DisplayID;
                public readonly DBIDataColumn IsPrimary;
                public FAccessor(WorkOrderTemplateItemsTreeViewDataTable t) {
                    Id = (DBIDataColumn)t.Columns["Id"];
                    FilterID = (DBIDataColumn)t.Columns["FilterID"];
                    DisplayID = (DBIDataColumn)t.Columns["DisplayID"];
                    IsPrimary = (DBIDataColumn)t.Columns["IsPrimary"];
                }
            }

            private FAccessor _F;

            internal WorkOrderTemplateItemsTreeViewDataTable(DBI_Table tableSchema, IServer s) : base(tableSchema, s) {
                Schema.InitColumns(this);
                Columns.CollectionChanged += delegate (object sender, CollectionChangeEventArgs ea) {
                    _F = null;
                };
            }

            internal FAccessor F {
                get {
                    if (_F == null)
                        _F = new FAccessor(this);
                    return _F;
                }
            }

            protected override DataTable CreateInstance() {
                return new WorkOrderTemplateItemsTreeViewDataTable(Schema, Server);
            }

            [System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return Rows.Count;
                }
            }

            public WorkOrderTemplateItemsTreeViewRow this[int index] {
                get {
                    return (WorkOrderTemplateItemsTreeViewRow)(Rows[index]);
                }
            }

            public void AddWorkOrderTemplateItemsTreeViewRow(WorkOrderTemplateItemsTreeViewRow row) {
                Rows.Add(row);
            }

            public WorkOrderTemplateItemsTreeViewRow AddNewWorkOrderTemplateItemsTreeViewRow() {
                return (WorkOrderTemplateItemsTreeViewRow)((DBDataSet)DataSet).DB.AddNewRowAndBases((DBDataSet)DataSet, dsMB.Schema.T.WorkOrderTemplateItemsTreeView);
            }

            protected override System.Data.DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new WorkOrderTemplateItemsTreeViewRow(builder);
            }

            protected override Type GetRowType() {
                return typeof(WorkOrderTemplateItemsTreeViewRow);
            }

            public void RemoveWorkOrderTemplateItemsTreeViewRow(WorkOrderTemplateItemsTreeViewRow row) {
                Rows.Remove(row);
            }
        }
        [Dalsavik.Libraries.Translation.Invariant]
        public class WorkOrderTemplateItemsTreeViewRow : DataRow {
            [Dalsavik.Libraries.Translation.Invariant]
            public class FAccessor {
                private readonly WorkOrderTemplateItemsTreeViewDataTable this_table;
                private readonly WorkOrderTemplateItemsTreeViewRow this_row;

                public FAccessor(WorkOrderTemplateItemsTreeViewRow this_row) {
                    this_table = (WorkOrderTemplateItemsTreeViewDataTable)this_row.Table;
                    this.this_row = this_row;
                }

                public System.Guid Id {
                    get {
                        return (System.Guid)dsMB.Schema.T.WorkOrderTemplateItemsTreeView.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid));
                    }
                }

                public System.Guid? FilterID {
                    get {
                        return (System.Guid?)dsMB.Schema.T.WorkOrderTemplateItemsTreeView.F.FilterID.EffectiveType.GenericAsNativeType(this_table.F.FilterID[this_row], typeof(System.Guid?));
                    }
                    set {
                        this_table.F.FilterID[this_row] = value;
                    }
                }

                public System.Guid? DisplayID {
                    get {
                        return (System.Guid?)dsMB.Schema.T.WorkOrderTemplateItemsTreeView.F.DisplayID.EffectiveType.GenericAsNativeType(this_table.F.DisplayID[this_row], typeof(System.Guid?));
                    }
                    set {
                        this_table.F.DisplayID[this_row] = value;
                    }
                }

                public bool IsPrimary {
                    get {
                        return (bool)dsMB.Schema.T.WorkOrderTemplateItemsTreeView.F.IsPrimary.EffectiveType.GenericAsNativeType(this_table.F.IsPrimary[this_row], typeof(bool));
                    }
                    set {
                        this_table.F.IsPrimary[this_row] = value;
                    }
                }
            }

            private FAccessor _F;

            internal WorkOrderTemplateItemsTreeViewRow(DataRowBuilder rb)
                : base(rb) {
            }

            public FAccessor F {
                get {
                    if (_F == null)
                        _F = new FAccessor(this);
                    return _F;
                }
            }

            public dsMB.WorkOrderTemplateItemsRow FilterIDParentRow {
                get {
                    return (dsMB.WorkOrderTemplateItemsRow)Path.T.WorkOrderTemplateItemsTreeView.F.FilterID.GetParentRow(this);
                }
            }

            public dsMB.WorkOrderTemplateItemsRow DisplayIDParentRow {
                get {
                    return (dsMB.WorkOrderTemplateItemsRow)Path.T.WorkOrderTemplateItemsTreeView.F.DisplayID.GetParentRow(this);
                }
            }
        }
    }
}

#pragma warning restore 1591
