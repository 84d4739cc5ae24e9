namespace Dalsavik.TelvaLix.Database
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System;
    using System.Xml.Serialization;
    using Dalsavik.Libraries;
    using Dalsavik.Libraries.Translation;
    using Dalsavik.Libraries.XAF.Database.Layout;
    using Dalsavik.Libraries.DBAccess;
    using Dalsavik.Libraries.DBILibrary;

    public partial class dsMB : XAFDataSet {
        public partial class UnitRow : DataRow {
            public partial class FAccessor {
                public string Make {
                    get {
                        return (string)((TypedObject)dsMB.Schema.T.Unit.F.Make).EffectiveType.GenericAsNativeType(this.this_table.F.Make[this.this_row], typeof(string));
                    }
                    set {
                        this.this_table.F.Make[this.this_row] = value;
                    }
                }
                public string Model {
                    get {
                        return (string)((TypedObject)dsMB.Schema.T.Unit.F.Model).EffectiveType.GenericAsNativeType(this.this_table.F.Model[this.this_row], typeof(string));
                    }
                    set {
                        this.this_table.F.Model[this.this_row] = value;
                    }
                }
                public string Serial {
                    get {
                        return (string)((TypedObject)dsMB.Schema.T.Unit.F.Serial).EffectiveType.GenericAsNativeType(this.this_table.F.Serial[this.this_row], typeof(string));
                    }
                    set {
                        this.this_table.F.Serial[this.this_row] = value;
                    }
                }
                public System.Nullable<System.DateTime> PurchaseDate {
                    get {
                        return (System.Nullable<System.DateTime>)((TypedObject)dsMB.Schema.T.Unit.F.PurchaseDate).EffectiveType.GenericAsNativeType(this.this_table.F.PurchaseDate[this.this_row], typeof(System.Nullable<System.DateTime>));
                    }
                    set {
                        this.this_table.F.PurchaseDate[this.this_row] = value;
                    }
                }
                public string Drawing {
                    get {
                        return (string)((TypedObject)dsMB.Schema.T.Unit.F.Drawing).EffectiveType.GenericAsNativeType(this.this_table.F.Drawing[this.this_row], typeof(string));
                    }
                    set {
                        this.this_table.F.Drawing[this.this_row] = value;
                    }
                }
                public System.Nullable<System.Guid> PurchaseVendorID {
                    get {
                        return (System.Nullable<System.Guid>)((TypedObject)dsMB.Schema.T.Unit.F.PurchaseVendorID).EffectiveType.GenericAsNativeType(this.this_table.F.PurchaseVendorID[this.this_row], typeof(System.Nullable<System.Guid>));
                    }
                    set {
                        this.this_table.F.PurchaseVendorID[this.this_row] = value;
                    }
                }
                public System.Nullable<System.Guid> OwnershipID {
                    get {
                        return (System.Nullable<System.Guid>)((TypedObject)dsMB.Schema.T.Unit.F.OwnershipID).EffectiveType.GenericAsNativeType(this.this_table.F.OwnershipID[this.this_row], typeof(System.Nullable<System.Guid>));
                    }
                    set {
                        this.this_table.F.OwnershipID[this.this_row] = value;
                    }
                }
                public System.Nullable<System.Guid> AssetCodeID {
                    get {
                        return (System.Nullable<System.Guid>)((TypedObject)dsMB.Schema.T.Unit.F.AssetCodeID).EffectiveType.GenericAsNativeType(this.this_table.F.AssetCodeID[this.this_row], typeof(System.Nullable<System.Guid>));
                    }
                    set {
                        this.this_table.F.AssetCodeID[this.this_row] = value;
                    }
                }
                public System.Nullable<System.Guid> SystemCodeID {
                    get {
                        return (System.Nullable<System.Guid>)((TypedObject)dsMB.Schema.T.Unit.F.SystemCodeID).EffectiveType.GenericAsNativeType(this.this_table.F.SystemCodeID[this.this_row], typeof(System.Nullable<System.Guid>));
                    }
                    set {
                        this.this_table.F.SystemCodeID[this.this_row] = value;
                    }
                }
                public System.Nullable<System.Guid> UnitUsageID {
                    get {
                        return (System.Nullable<System.Guid>)((TypedObject)dsMB.Schema.T.Unit.F.UnitUsageID).EffectiveType.GenericAsNativeType(this.this_table.F.UnitUsageID[this.this_row], typeof(System.Nullable<System.Guid>));
                    }
                    set {
                        this.this_table.F.UnitUsageID[this.this_row] = value;
                    }
                }
                public System.Nullable<decimal> OriginalCost {
                    get {
                        return (System.Nullable<decimal>)((TypedObject)dsMB.Schema.T.Unit.F.OriginalCost).EffectiveType.GenericAsNativeType(this.this_table.F.OriginalCost[this.this_row], typeof(System.Nullable<decimal>));
                    }
                    set {
                        this.this_table.F.OriginalCost[this.this_row] = value;
                    }
                }
                public System.Nullable<decimal> ReplacementCost {
                    get {
                        return (System.Nullable<decimal>)((TypedObject)dsMB.Schema.T.Unit.F.ReplacementCost).EffectiveType.GenericAsNativeType(this.this_table.F.ReplacementCost[this.this_row], typeof(System.Nullable<decimal>));
                    }
                    set {
                        this.this_table.F.ReplacementCost[this.this_row] = value;
                    }
                }
                public System.Nullable<System.DateTime> ReplacementCostLastDate {
                    get {
                        return (System.Nullable<System.DateTime>)((TypedObject)dsMB.Schema.T.Unit.F.ReplacementCostLastDate).EffectiveType.GenericAsNativeType(this.this_table.F.ReplacementCostLastDate[this.this_row], typeof(System.Nullable<System.DateTime>));
                    }
                    set {
                        this.this_table.F.ReplacementCostLastDate[this.this_row] = value;
                    }
                }
                public System.Nullable<ushort> TypicalLife {
                    get {
                        return (System.Nullable<ushort>)((TypedObject)dsMB.Schema.T.Unit.F.TypicalLife).EffectiveType.GenericAsNativeType(this.this_table.F.TypicalLife[this.this_row], typeof(System.Nullable<ushort>));
                    }
                    set {
                        this.this_table.F.TypicalLife[this.this_row] = value;
                    }
                }
                public System.Nullable<System.DateTime> ScrapDate {
                    get {
                        return (System.Nullable<System.DateTime>)((TypedObject)dsMB.Schema.T.Unit.F.ScrapDate).EffectiveType.GenericAsNativeType(this.this_table.F.ScrapDate[this.this_row], typeof(System.Nullable<System.DateTime>));
                    }
                    set {
                        this.this_table.F.ScrapDate[this.this_row] = value;
                    }
                }
                public System.Nullable<decimal> ScrapValue {
                    get {
                        return (System.Nullable<decimal>)((TypedObject)dsMB.Schema.T.Unit.F.ScrapValue).EffectiveType.GenericAsNativeType(this.this_table.F.ScrapValue[this.this_row], typeof(System.Nullable<decimal>));
                    }
                    set {
                        this.this_table.F.ScrapValue[this.this_row] = value;
                    }
                }
                public System.Nullable<System.Guid> WorkOrderExpenseModelID {
                    get {
                        return (System.Nullable<System.Guid>)((TypedObject)dsMB.Schema.T.Unit.F.WorkOrderExpenseModelID).EffectiveType.GenericAsNativeType(this.this_table.F.WorkOrderExpenseModelID[this.this_row], typeof(System.Nullable<System.Guid>));
                    }
                    set {
                        this.this_table.F.WorkOrderExpenseModelID[this.this_row] = value;
                    }
                }
                public System.Nullable<System.Guid> AccessCodeID {
                    get {
                        return (System.Nullable<System.Guid>)((TypedObject)dsMB.Schema.T.Unit.F.AccessCodeID).EffectiveType.GenericAsNativeType(this.this_table.F.AccessCodeID[this.this_row], typeof(System.Nullable<System.Guid>));
                    }
                    set {
                        this.this_table.F.AccessCodeID[this.this_row] = value;
                    }
                }
            }
        }

        [Invariant()]
        public class ItemLocationContainmentDataTable : DBIDataTable {
            internal ItemLocationContainmentDataTable(DBI_Table tableSchema, IServer s) : base(tableSchema, s) {
                base.Schema.InitColumns(this);
                base.Columns.CollectionChanged += (object sender, System.ComponentModel.CollectionChangeEventArgs ea) => {
                    this._F = null;
                };
            }
            private FAccessor _F;
            internal FAccessor F { get { return _F ?? (_F = new FAccessor(this)); } }
            protected override DataTable CreateInstance() {
                return new ItemLocationContainmentDataTable(base.Schema, base.Server);
            }
            [Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            public ItemLocationContainmentRow this[int index] {
                get {
                    return (ItemLocationContainmentRow)(this.Rows[index]);
                }
            }
            public void AddItemLocationContainmentRow(ItemLocationContainmentRow row) {
                this.Rows.Add(row);
            }
            public ItemLocationContainmentRow AddNewItemLocationContainmentRow() {
                return (ItemLocationContainmentRow)(((DBDataSet)this.DataSet).DB.AddNewRowAndBases((DBDataSet)this.DataSet, dsMB.Schema.T.ItemLocationContainment));
            }
            protected override DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
                return new ItemLocationContainmentRow(builder);
            }
            protected override System.Type GetRowType() {
                return typeof(ItemLocationContainmentRow);
            }
            public void RemoveItemLocationContainmentRow(ItemLocationContainmentRow row) {
                this.Rows.Remove(row);
            }
            internal class FAccessor {
                public readonly DBIDataColumn Id;
                public readonly DBIDataColumn ContainedLocationID;
                public readonly DBIDataColumn ContainingLocationID;
                public FAccessor(ItemLocationContainmentDataTable t) {
                    Id = ((DBIDataColumn)(t.Columns["Id"]))!;
                    ContainedLocationID = ((DBIDataColumn)(t.Columns["ContainedLocationID"]))!;
                    ContainingLocationID = ((DBIDataColumn)(t.Columns["ContainingLocationID"]))!;
                }
            }
        }

        [Invariant()]
        public class ItemLocationContainmentRow : DataRow {
            private FAccessor _F;
            public FAccessor F { get { return _F ?? (_F = new FAccessor(this)); } }
            internal ItemLocationContainmentRow(System.Data.DataRowBuilder rb) : base(rb) { }
            public LocationDerivationsAndItemLocationsRow ContainedLocationIDParentRow {
                get {
                    return (LocationDerivationsAndItemLocationsRow)(Path.T.ItemLocationContainment.F.ContainedLocationID.GetParentRow(this));
                }
            }
            public LocationDerivationsAndItemLocationsRow ContainingLocationIDParentRow {
                get {
                    return (LocationDerivationsAndItemLocationsRow)(Path.T.ItemLocationContainment.F.ContainingLocationID.GetParentRow(this));
                }
            }
            [Invariant()]
            public class FAccessor {
                private readonly ItemLocationContainmentDataTable this_table;
                private readonly ItemLocationContainmentRow this_row;
                public FAccessor(ItemLocationContainmentRow this_row) {
                    this.this_table = (ItemLocationContainmentDataTable)this_row.Table;
                    this.this_row = this_row;
                }
                public System.Guid Id {
                    get {
                        return (System.Guid)((TypedObject)dsMB.Schema.T.ItemLocationContainment.F.Id).EffectiveType.GenericAsNativeType(this.this_table.F.Id[this.this_row], typeof(System.Guid));
                    }
                }
                public System.Nullable<System.Guid> ContainedLocationID {
                    get {
                        return (System.Nullable<System.Guid>)((TypedObject)dsMB.Schema.T.ItemLocationContainment.F.ContainedLocationID).EffectiveType.GenericAsNativeType(this.this_table.F.ContainedLocationID[this.this_row], typeof(System.Nullable<System.Guid>));
                    }
                    set {
                        this.this_table.F.ContainedLocationID[this.this_row] = value;
                    }
                }
                public System.Guid ContainingLocationID {
                    get {
                        return (System.Guid)((TypedObject)dsMB.Schema.T.ItemLocationContainment.F.ContainingLocationID).EffectiveType.GenericAsNativeType(this.this_table.F.ContainingLocationID[this.this_row], typeof(System.Guid));
                    }
                    set {
                        this.this_table.F.ContainingLocationID[this.this_row] = value;
                    }
                }
            }
        }

        [Invariant()]
        public class LocationContainmentDataTable : DBIDataTable {
            internal LocationContainmentDataTable(DBI_Table tableSchema, IServer s) : base(tableSchema, s) {
                base.Schema.InitColumns(this);
                base.Columns.CollectionChanged += (object sender, System.ComponentModel.CollectionChangeEventArgs ea) => {
                    this._F = null;
                };
            }
            private FAccessor _F;
            internal FAccessor F { get { return _F ?? (_F = new FAccessor(this)); } }
            protected override DataTable CreateInstance() {
                return new LocationContainmentDataTable(base.Schema, base.Server);
            }
            [Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            public LocationContainmentRow this[int index] {
                get {
                    return (LocationContainmentRow)(this.Rows[index]);
                }
            }
            public void AddLocationContainmentRow(LocationContainmentRow row) {
                this.Rows.Add(row);
            }
            public LocationContainmentRow AddNewLocationContainmentRow() {
                return (LocationContainmentRow)(((DBDataSet)this.DataSet).DB.AddNewRowAndBases((DBDataSet)this.DataSet, dsMB.Schema.T.LocationContainment));
            }
            protected override DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
                return new LocationContainmentRow(builder);
            }
            protected override System.Type GetRowType() {
                return typeof(LocationContainmentRow);
            }
            public void RemoveLocationContainmentRow(LocationContainmentRow row) {
                this.Rows.Remove(row);
            }
            internal class FAccessor {
                public readonly DBIDataColumn Id;
                public readonly DBIDataColumn ContainedLocationID;
                public readonly DBIDataColumn ContainingLocationID;
                public readonly DBIDataColumn Depth;
                public FAccessor(LocationContainmentDataTable t) {
                    Id = ((DBIDataColumn)(t.Columns["Id"]))!;
                    ContainedLocationID = ((DBIDataColumn)(t.Columns["ContainedLocationID"]))!;
                    ContainingLocationID = ((DBIDataColumn)(t.Columns["ContainingLocationID"]))!;
                    Depth = ((DBIDataColumn)(t.Columns["Depth"]))!;
                }
            }
        }

        [Invariant()]
        public class LocationContainmentRow : DataRow {
            private FAccessor _F;
            public FAccessor F { get { return _F ?? (_F = new FAccessor(this)); } }
            internal LocationContainmentRow(System.Data.DataRowBuilder rb) : base(rb) { }
            public LocationRow ContainedLocationIDParentRow {
                get {
                    return (LocationRow)(Path.T.LocationContainment.F.ContainedLocationID.GetParentRow(this));
                }
            }
            public LocationRow ContainingLocationIDParentRow {
                get {
                    return (LocationRow)(Path.T.LocationContainment.F.ContainingLocationID.GetParentRow(this));
                }
            }
            [Invariant()]
            public class FAccessor {
                private readonly LocationContainmentDataTable this_table;
                private readonly LocationContainmentRow this_row;
                public FAccessor(LocationContainmentRow this_row) {
                    this.this_table = (LocationContainmentDataTable)this_row.Table;
                    this.this_row = this_row;
                }
                public System.Guid Id {
                    get {
                        return (System.Guid)((TypedObject)dsMB.Schema.T.LocationContainment.F.Id).EffectiveType.GenericAsNativeType(this.this_table.F.Id[this.this_row], typeof(System.Guid));
                    }
                }
                public System.Guid ContainedLocationID {
                    get {
                        return (System.Guid)((TypedObject)dsMB.Schema.T.LocationContainment.F.ContainedLocationID).EffectiveType.GenericAsNativeType(this.this_table.F.ContainedLocationID[this.this_row], typeof(System.Guid));
                    }
                    set {
                        this.this_table.F.ContainedLocationID[this.this_row] = value;
                    }
                }
                public System.Guid ContainingLocationID {
                    get {
                        return (System.Guid)((TypedObject)dsMB.Schema.T.LocationContainment.F.ContainingLocationID).EffectiveType.GenericAsNativeType(this.this_table.F.ContainingLocationID[this.this_row], typeof(System.Guid));
                    }
                    set {
                        this.this_table.F.ContainingLocationID[this.this_row] = value;
                    }
                }
                public int Depth {
                    get {
                        return (int)((TypedObject)dsMB.Schema.T.LocationContainment.F.Depth).EffectiveType.GenericAsNativeType(this.this_table.F.Depth[this.this_row], typeof(int));
                    }
                    set {
                        this.this_table.F.Depth[this.this_row] = value;
                    }
                }
            }
        }

        [Invariant()]
        public class ItemLocationAndContainersDataTable : DBIDataTable {
            internal ItemLocationAndContainersDataTable(DBI_Table tableSchema, IServer s) : base(tableSchema, s) {
                base.Schema.InitColumns(this);
                base.Columns.CollectionChanged += (object sender, System.ComponentModel.CollectionChangeEventArgs ea) => {
                    this._F = null;
                };
            }
            private FAccessor _F;
            internal FAccessor F { get { return _F ?? (_F = new FAccessor(this)); } }
            protected override DataTable CreateInstance() {
                return new ItemLocationAndContainersDataTable(base.Schema, base.Server);
            }
            [Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            public ItemLocationAndContainersRow this[int index] {
                get {
                    return (ItemLocationAndContainersRow)(this.Rows[index]);
                }
            }
            public void AddItemLocationAndContainersRow(ItemLocationAndContainersRow row) {
                this.Rows.Add(row);
            }
            public ItemLocationAndContainersRow AddNewItemLocationAndContainersRow() {
                return (ItemLocationAndContainersRow)(((DBDataSet)this.DataSet).DB.AddNewRowAndBases((DBDataSet)this.DataSet, dsMB.Schema.T.ItemLocationAndContainers));
            }
            protected override DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
                return new ItemLocationAndContainersRow(builder);
            }
            protected override System.Type GetRowType() {
                return typeof(ItemLocationAndContainersRow);
            }
            public void RemoveItemLocationAndContainersRow(ItemLocationAndContainersRow row) {
                this.Rows.Remove(row);
            }
            internal class FAccessor {
                public readonly DBIDataColumn Id;
                public readonly DBIDataColumn FilterID;
                public readonly DBIDataColumn DisplayID;
                public readonly DBIDataColumn IsPrimary;
                public FAccessor(ItemLocationAndContainersDataTable t) {
                    Id = ((DBIDataColumn)(t.Columns["Id"]))!;
                    FilterID = ((DBIDataColumn)(t.Columns["FilterID"]))!;
                    DisplayID = ((DBIDataColumn)(t.Columns["DisplayID"]))!;
                    IsPrimary = ((DBIDataColumn)(t.Columns["IsPrimary"]))!;
                }
            }
        }

        [Invariant()]
        public class ItemLocationAndContainersRow : DataRow {
            private FAccessor _F;
            public FAccessor F { get { return _F ?? (_F = new FAccessor(this)); } }
            internal ItemLocationAndContainersRow(System.Data.DataRowBuilder rb) : base(rb) { }
            public LocationDerivationsAndItemLocationsRow FilterIDParentRow {
                get {
                    return (LocationDerivationsAndItemLocationsRow)(Path.T.ItemLocationAndContainers.F.FilterID.GetParentRow(this));
                }
            }
            public LocationDerivationsAndItemLocationsRow DisplayIDParentRow {
                get {
                    return (LocationDerivationsAndItemLocationsRow)(Path.T.ItemLocationAndContainers.F.DisplayID.GetParentRow(this));
                }
            }
            [Invariant()]
            public class FAccessor {
                private readonly ItemLocationAndContainersDataTable this_table;
                private readonly ItemLocationAndContainersRow this_row;
                public FAccessor(ItemLocationAndContainersRow this_row) {
                    this.this_table = (ItemLocationAndContainersDataTable)this_row.Table;
                    this.this_row = this_row;
                }
                public System.Guid Id {
                    get {
                        return (System.Guid)((TypedObject)dsMB.Schema.T.ItemLocationAndContainers.F.Id).EffectiveType.GenericAsNativeType(this.this_table.F.Id[this.this_row], typeof(System.Guid));
                    }
                }
                public System.Guid FilterID {
                    get {
                        return (System.Guid)((TypedObject)dsMB.Schema.T.ItemLocationAndContainers.F.FilterID).EffectiveType.GenericAsNativeType(this.this_table.F.FilterID[this.this_row], typeof(System.Guid));
                    }
                    set {
                        this.this_table.F.FilterID[this.this_row] = value;
                    }
                }
                public System.Guid DisplayID {
                    get {
                        return (System.Guid)((TypedObject)dsMB.Schema.T.ItemLocationAndContainers.F.DisplayID).EffectiveType.GenericAsNativeType(this.this_table.F.DisplayID[this.this_row], typeof(System.Guid));
                    }
                    set {
                        this.this_table.F.DisplayID[this.this_row] = value;
                    }
                }
                public bool IsPrimary {
                    get {
                        return (bool)((TypedObject)dsMB.Schema.T.ItemLocationAndContainers.F.IsPrimary).EffectiveType.GenericAsNativeType(this.this_table.F.IsPrimary[this.this_row], typeof(bool));
                    }
                    set {
                        this.this_table.F.IsPrimary[this.this_row] = value;
                    }
                }
            }
        }

        [Invariant()]
        public partial class PurchaseOrderTemplateDataTable : DBIDataTable {
            internal PurchaseOrderTemplateDataTable(DBI_Table tableSchema, IServer s) : base(tableSchema, s) {
                base.Schema.InitColumns(this);
                base.Columns.CollectionChanged += (object sender, System.ComponentModel.CollectionChangeEventArgs ea) => {
                    this._F = null;
                };
            }
            private FAccessor _F;
            internal FAccessor F { get { return _F ?? (_F = new FAccessor(this)); } }
            protected override DataTable CreateInstance() {
                return new PurchaseOrderTemplateDataTable(base.Schema, base.Server);
            }
            [Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            public PurchaseOrderTemplateRow this[int index] {
                get {
                    return (PurchaseOrderTemplateRow)(this.Rows[index]);
                }
            }
            public void AddPurchaseOrderTemplateRow(PurchaseOrderTemplateRow row) {
                this.Rows.Add(row);
            }
            public PurchaseOrderTemplateRow AddNewPurchaseOrderTemplateRow() {
                return (PurchaseOrderTemplateRow)(((DBDataSet)this.DataSet).DB.AddNewRowAndBases((DBDataSet)this.DataSet, dsMB.Schema.T.PurchaseOrderTemplate));
            }
        }
    }
}
