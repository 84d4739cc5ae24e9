namespace Dalsavik.TelvaLix.Database {
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.Xml.Schema;
    using Dalsavik.Libraries.TypeInfo;
    using Dalsavik.Libraries;
    using Dalsavik.Libraries.DBAccess;
    using Dalsavik.Libraries.Translation;
    using Dalsavik.Libraries.XAF.Database.Layout;
    using Dalsavik.Libraries.DBILibrary;
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class dsMB : XAFDataSet {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class BillableRequestorDataTable : DBIDataTable {
            internal partial class FAccessor {
                public FAccessor(BillableRequestorDataTable t) {
                    this.Id = (DBIDataColumn)t.Columns["Id"];
                    this.Hidden = (DBIDataColumn)t.Columns["Hidden"];
                    this.ContactID = (DBIDataColumn)t.Columns["ContactID"];
                    this.Comment = (DBIDataColumn)t.Columns["Comment"];
                    this.AccountsReceivableCostCenterID = (DBIDataColumn)t.Columns["AccountsReceivableCostCenterID"];
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [InvariantAttribute()]
        public partial class BillableRequestorRow : DataRow {
            private FAccessor _F;
            public FAccessor F {
                get {
                    if (_F==null)
                        _F = new FAccessor(this);
                    return _F;
                }
            }
            internal BillableRequestorRow(DataRowBuilder rb) : 
                    base(rb) {
            }
            
            public dsMB.ContactRow ContactIDParentRow {
                get {
                    return ((dsMB.ContactRow)(dsMB.Path.T.BillableRequestor.F.ContactID.GetParentRow(this)));
                }
            }
            
            public dsMB.CostCenterRow AccountsReceivableCostCenterIDParentRow {
                get {
                    return ((dsMB.CostCenterRow)(dsMB.Path.T.BillableRequestor.F.AccountsReceivableCostCenterID.GetParentRow(this)));
                }
            }
            
            public dsMB.ChargebackRow[] GetChargebackBillableRequestorIDChildRows() {
                return ((dsMB.ChargebackRow[])(dsMB.Path.T.Chargeback.F.BillableRequestorID.GetChildRows(this)));
            }
            
            public dsMB.ContactFunctionsRow[] GetContactFunctionsBillableRequestorIDChildRows() {
                return ((dsMB.ContactFunctionsRow[])(dsMB.Path.T.ContactFunctions.F.BillableRequestorID.GetChildRows(this)));
            }
            [InvariantAttribute()]
            public class FAccessor {
                private readonly BillableRequestorDataTable this_table;
                private readonly BillableRequestorRow this_row;
                public FAccessor(BillableRequestorRow this_row) {
                    this.this_table = (BillableRequestorDataTable)this_row.Table;
                    this.this_row = this_row;
                }
                public System.Guid Id {
                    get {
                        return (System.Guid)dsMB.Schema.T.BillableRequestor.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid));
                    }
                }
                public System.Nullable<System.DateTime> Hidden {
                    get {
                        return (System.Nullable<System.DateTime>)dsMB.Schema.T.BillableRequestor.F.Hidden.EffectiveType.GenericAsNativeType(this_table.F.Hidden[this_row], typeof(System.Nullable<System.DateTime>));
                    }
                    set {
                        this_table.F.Hidden[this_row] = value;
                    }
                }
                public System.Guid ContactID {
                    get {
                        return (System.Guid)dsMB.Schema.T.BillableRequestor.F.ContactID.EffectiveType.GenericAsNativeType(this_table.F.ContactID[this_row], typeof(System.Guid));
                    }
                    set {
                        this_table.F.ContactID[this_row] = value;
                    }
                }
                public string Comment {
                    get {
                        return (string)dsMB.Schema.T.BillableRequestor.F.Comment.EffectiveType.GenericAsNativeType(this_table.F.Comment[this_row], typeof(string));
                    }
                    set {
                        this_table.F.Comment[this_row] = value;
                    }
                }
                public System.Guid AccountsReceivableCostCenterID {
                    get {
                        return (System.Guid)dsMB.Schema.T.BillableRequestor.F.AccountsReceivableCostCenterID.EffectiveType.GenericAsNativeType(this_table.F.AccountsReceivableCostCenterID[this_row], typeof(System.Guid));
                    }
                    set {
                        this_table.F.AccountsReceivableCostCenterID[this_row] = value;
                    }
                }
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [InvariantAttribute()]
        public partial class ChargebackDataTable : DBIDataTable {
            private FAccessor _F;
            internal ChargebackDataTable(DBI_Table tableSchema, IServer s) : 
                    base(tableSchema, s) {
                this.Schema.InitColumns(this);
                this.Columns.CollectionChanged += delegate (object sender,System.ComponentModel.CollectionChangeEventArgs ea) {
                    this._F=null;
                };
            }
            internal FAccessor F {
                get {
                    if (_F==null)
                        _F = new FAccessor(this);
                    return _F;
                }
            }
            
            protected override System.Data.DataTable CreateInstance() {
                return new ChargebackDataTable(this.Schema, this.Server);
            }
            
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            public ChargebackRow this[int index] {
                get {
                    return ((ChargebackRow)(this.Rows[index]));
                }
            }
            
            public void AddChargebackRow(ChargebackRow row) {
                this.Rows.Add(((System.Data.DataRow)(row)));
            }
            
            public ChargebackRow AddNewChargebackRow() {
                return ((ChargebackRow)(((DBDataSet)this.DataSet).DB.AddNewRowAndBases((DBDataSet)this.DataSet, dsMB.Schema.T.Chargeback)));
            }
            
            protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
                return new ChargebackRow(builder);
            }
            
            protected override System.Type GetRowType() {
                return typeof(ChargebackRow);
            }
            
            public void RemoveChargebackRow(ChargebackRow row) {
                this.Rows.Remove(row);
            }
            internal class FAccessor {
                public readonly DBIDataColumn Id;
                public readonly DBIDataColumn Code;
                public readonly DBIDataColumn WorkOrderID;
                public readonly DBIDataColumn BillableRequestorID;
                public readonly DBIDataColumn Comment;
                public readonly DBIDataColumn TotalCost;
                public FAccessor(ChargebackDataTable t) {
                    this.Id = (DBIDataColumn)t.Columns["Id"];
                    this.Code = (DBIDataColumn)t.Columns["Code"];
                    this.WorkOrderID = (DBIDataColumn)t.Columns["WorkOrderID"];
                    this.BillableRequestorID = (DBIDataColumn)t.Columns["BillableRequestorID"];
                    this.Comment = (DBIDataColumn)t.Columns["Comment"];
                    this.TotalCost = (DBIDataColumn)t.Columns["TotalCost"];
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [InvariantAttribute()]
        public partial class ChargebackRow : DataRow {
            private FAccessor _F;
            public FAccessor F {
                get {
                    if (_F==null)
                        _F = new FAccessor(this);
                    return _F;
                }
            }
            internal ChargebackRow(DataRowBuilder rb) : 
                    base(rb) {
            }
            
            public dsMB.WorkOrderRow WorkOrderIDParentRow {
                get {
                    return ((dsMB.WorkOrderRow)(dsMB.Path.T.Chargeback.F.WorkOrderID.GetParentRow(this)));
                }
            }
            
            public dsMB.BillableRequestorRow BillableRequestorIDParentRow {
                get {
                    return ((dsMB.BillableRequestorRow)(dsMB.Path.T.Chargeback.F.BillableRequestorID.GetParentRow(this)));
                }
            }
            
            public dsMB.ChargebackFormReportRow[] GetChargebackFormReportChargebackIDChildRows() {
                return ((dsMB.ChargebackFormReportRow[])(dsMB.Path.T.ChargebackFormReport.F.ChargebackID.GetChildRows(this)));
            }
            
            public dsMB.ChargebackLineRow[] GetChargebackLineChargebackIDChildRows() {
                return ((dsMB.ChargebackLineRow[])(dsMB.Path.T.ChargebackLine.F.ChargebackID.GetChildRows(this)));
            }
            
            public dsMB.ChargebackActivityRow[] GetChargebackActivityChargebackIDChildRows() {
                return ((dsMB.ChargebackActivityRow[])(dsMB.Path.T.ChargebackActivity.F.ChargebackID.GetChildRows(this)));
            }
            [InvariantAttribute()]
            public class FAccessor {
                private readonly ChargebackDataTable this_table;
                private readonly ChargebackRow this_row;
                public FAccessor(ChargebackRow this_row) {
                    this.this_table = (ChargebackDataTable)this_row.Table;
                    this.this_row = this_row;
                }
                public System.Guid Id {
                    get {
                        return (System.Guid)dsMB.Schema.T.Chargeback.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid));
                    }
                }
                public string Code {
                    get {
                        return (string)dsMB.Schema.T.Chargeback.F.Code.EffectiveType.GenericAsNativeType(this_table.F.Code[this_row], typeof(string));
                    }
                    set {
                        this_table.F.Code[this_row] = value;
                    }
                }
                public System.Guid WorkOrderID {
                    get {
                        return (System.Guid)dsMB.Schema.T.Chargeback.F.WorkOrderID.EffectiveType.GenericAsNativeType(this_table.F.WorkOrderID[this_row], typeof(System.Guid));
                    }
                    set {
                        this_table.F.WorkOrderID[this_row] = value;
                    }
                }
                public System.Guid BillableRequestorID {
                    get {
                        return (System.Guid)dsMB.Schema.T.Chargeback.F.BillableRequestorID.EffectiveType.GenericAsNativeType(this_table.F.BillableRequestorID[this_row], typeof(System.Guid));
                    }
                    set {
                        this_table.F.BillableRequestorID[this_row] = value;
                    }
                }
                public string Comment {
                    get {
                        return (string)dsMB.Schema.T.Chargeback.F.Comment.EffectiveType.GenericAsNativeType(this_table.F.Comment[this_row], typeof(string));
                    }
                    set {
                        this_table.F.Comment[this_row] = value;
                    }
                }
                public decimal TotalCost {
                    get {
                        return (decimal)dsMB.Schema.T.Chargeback.F.TotalCost.EffectiveType.GenericAsNativeType(this_table.F.TotalCost[this_row], typeof(decimal));
                    }
                }
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [InvariantAttribute()]
        public partial class ChargebackLineDataTable : DBIDataTable {
            private FAccessor _F;
            internal ChargebackLineDataTable(DBI_Table tableSchema, IServer s) : 
                    base(tableSchema, s) {
                this.Schema.InitColumns(this);
                this.Columns.CollectionChanged += delegate (object sender,System.ComponentModel.CollectionChangeEventArgs ea) {
                    this._F=null;
                };
            }
            internal FAccessor F {
                get {
                    if (_F==null)
                        _F = new FAccessor(this);
                    return _F;
                }
            }
            
            protected override System.Data.DataTable CreateInstance() {
                return new ChargebackLineDataTable(this.Schema, this.Server);
            }
            
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            public ChargebackLineRow this[int index] {
                get {
                    return ((ChargebackLineRow)(this.Rows[index]));
                }
            }
            
            public void AddChargebackLineRow(ChargebackLineRow row) {
                this.Rows.Add(((System.Data.DataRow)(row)));
            }
            
            public ChargebackLineRow AddNewChargebackLineRow() {
                return ((ChargebackLineRow)(((DBDataSet)this.DataSet).DB.AddNewRowAndBases((DBDataSet)this.DataSet, dsMB.Schema.T.ChargebackLine)));
            }
            
            protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
                return new ChargebackLineRow(builder);
            }
            
            protected override System.Type GetRowType() {
                return typeof(ChargebackLineRow);
            }
            
            public void RemoveChargebackLineRow(ChargebackLineRow row) {
                this.Rows.Remove(row);
            }
            internal class FAccessor {
                public readonly DBIDataColumn Id;
                public readonly DBIDataColumn AccountingTransactionID;
                public readonly DBIDataColumn ChargebackID;
                public readonly DBIDataColumn ChargebackLineCategoryID;
                public readonly DBIDataColumn CorrectionID;
                public readonly DBIDataColumn CorrectedCost;
                public readonly DBIDataColumn Comment;
                public FAccessor(ChargebackLineDataTable t) {
                    this.Id = (DBIDataColumn)t.Columns["Id"];
                    this.AccountingTransactionID = (DBIDataColumn)t.Columns["AccountingTransactionID"];
                    this.ChargebackID = (DBIDataColumn)t.Columns["ChargebackID"];
                    this.ChargebackLineCategoryID = (DBIDataColumn)t.Columns["ChargebackLineCategoryID"];
                    this.CorrectionID = (DBIDataColumn)t.Columns["CorrectionID"];
                    this.CorrectedCost = (DBIDataColumn)t.Columns["CorrectedCost"];
                    this.Comment = (DBIDataColumn)t.Columns["Comment"];
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [InvariantAttribute()]
        public partial class ChargebackLineRow : DataRow {
            private FAccessor _F;
            public FAccessor F {
                get {
                    if (_F==null)
                        _F = new FAccessor(this);
                    return _F;
                }
            }
            internal ChargebackLineRow(DataRowBuilder rb) : 
                    base(rb) {
            }
            
            public dsMB.AccountingTransactionRow AccountingTransactionIDParentRow {
                get {
                    return ((dsMB.AccountingTransactionRow)(dsMB.Path.T.ChargebackLine.F.AccountingTransactionID.GetParentRow(this)));
                }
            }
            
            public dsMB.ChargebackRow ChargebackIDParentRow {
                get {
                    return ((dsMB.ChargebackRow)(dsMB.Path.T.ChargebackLine.F.ChargebackID.GetParentRow(this)));
                }
            }
            
            public dsMB.ChargebackLineCategoryRow ChargebackLineCategoryIDParentRow {
                get {
                    return ((dsMB.ChargebackLineCategoryRow)(dsMB.Path.T.ChargebackLine.F.ChargebackLineCategoryID.GetParentRow(this)));
                }
            }
            
            public dsMB.ChargebackLineRow CorrectionIDParentRow {
                get {
                    return ((dsMB.ChargebackLineRow)(dsMB.Path.T.ChargebackLine.F.CorrectionID.GetParentRow(this)));
                }
            }
            
            public dsMB.ChargebackFormReportRow[] GetChargebackFormReportChargebackLineIDChildRows() {
                return ((dsMB.ChargebackFormReportRow[])(dsMB.Path.T.ChargebackFormReport.F.ChargebackLineID.GetChildRows(this)));
            }
            
            public dsMB.ChargebackLineRow[] GetChargebackLineCorrectionIDChildRows() {
                return ((dsMB.ChargebackLineRow[])(dsMB.Path.T.ChargebackLine.F.CorrectionID.GetChildRows(this)));
            }
            
            public dsMB.AccountingTransactionRow[] GetAccountingTransactionChargebackLineIDChildRows() {
                return ((dsMB.AccountingTransactionRow[])(dsMB.Path.T.AccountingTransaction.F.ChargebackLineID.GetChildRows(this)));
            }
            [InvariantAttribute()]
            public class FAccessor {
                private readonly ChargebackLineDataTable this_table;
                private readonly ChargebackLineRow this_row;
                public FAccessor(ChargebackLineRow this_row) {
                    this.this_table = (ChargebackLineDataTable)this_row.Table;
                    this.this_row = this_row;
                }
                public System.Guid Id {
                    get {
                        return (System.Guid)dsMB.Schema.T.ChargebackLine.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid));
                    }
                }
                public System.Guid AccountingTransactionID {
                    get {
                        return (System.Guid)dsMB.Schema.T.ChargebackLine.F.AccountingTransactionID.EffectiveType.GenericAsNativeType(this_table.F.AccountingTransactionID[this_row], typeof(System.Guid));
                    }
                }
                public System.Guid ChargebackID {
                    get {
                        return (System.Guid)dsMB.Schema.T.ChargebackLine.F.ChargebackID.EffectiveType.GenericAsNativeType(this_table.F.ChargebackID[this_row], typeof(System.Guid));
                    }
                    set {
                        this_table.F.ChargebackID[this_row] = value;
                    }
                }
                public System.Guid ChargebackLineCategoryID {
                    get {
                        return (System.Guid)dsMB.Schema.T.ChargebackLine.F.ChargebackLineCategoryID.EffectiveType.GenericAsNativeType(this_table.F.ChargebackLineCategoryID[this_row], typeof(System.Guid));
                    }
                    set {
                        this_table.F.ChargebackLineCategoryID[this_row] = value;
                    }
                }
                public System.Guid CorrectionID {
                    get {
                        return (System.Guid)dsMB.Schema.T.ChargebackLine.F.CorrectionID.EffectiveType.GenericAsNativeType(this_table.F.CorrectionID[this_row], typeof(System.Guid));
                    }
                    set {
                        this_table.F.CorrectionID[this_row] = value;
                    }
                }
                public System.Nullable<decimal> CorrectedCost {
                    get {
                        return (System.Nullable<decimal>)dsMB.Schema.T.ChargebackLine.F.CorrectedCost.EffectiveType.GenericAsNativeType(this_table.F.CorrectedCost[this_row], typeof(System.Nullable<decimal>));
                    }
                }
                public string Comment {
                    get {
                        return (string)dsMB.Schema.T.ChargebackLine.F.Comment.EffectiveType.GenericAsNativeType(this_table.F.Comment[this_row], typeof(string));
                    }
                    set {
                        this_table.F.Comment[this_row] = value;
                    }
                }
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [InvariantAttribute()]
        public partial class ChargebackLineCategoryDataTable : DBIDataTable {
            private FAccessor _F;
            internal ChargebackLineCategoryDataTable(DBI_Table tableSchema, IServer s) : 
                    base(tableSchema, s) {
                this.Schema.InitColumns(this);
                this.Columns.CollectionChanged += delegate (object sender,System.ComponentModel.CollectionChangeEventArgs ea) {
                    this._F=null;
                };
            }
            internal FAccessor F {
                get {
                    if (_F==null)
                        _F = new FAccessor(this);
                    return _F;
                }
            }
            
            protected override System.Data.DataTable CreateInstance() {
                return new ChargebackLineCategoryDataTable(this.Schema, this.Server);
            }
            
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            public ChargebackLineCategoryRow this[int index] {
                get {
                    return ((ChargebackLineCategoryRow)(this.Rows[index]));
                }
            }
            
            public void AddChargebackLineCategoryRow(ChargebackLineCategoryRow row) {
                this.Rows.Add(((System.Data.DataRow)(row)));
            }
            
            public ChargebackLineCategoryRow AddNewChargebackLineCategoryRow() {
                return ((ChargebackLineCategoryRow)(((DBDataSet)this.DataSet).DB.AddNewRowAndBases((DBDataSet)this.DataSet, dsMB.Schema.T.ChargebackLineCategory)));
            }
            
            protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
                return new ChargebackLineCategoryRow(builder);
            }
            
            protected override System.Type GetRowType() {
                return typeof(ChargebackLineCategoryRow);
            }
            
            public void RemoveChargebackLineCategoryRow(ChargebackLineCategoryRow row) {
                this.Rows.Remove(row);
            }
            internal class FAccessor {
                public readonly DBIDataColumn Id;
                public readonly DBIDataColumn Code;
                public readonly DBIDataColumn Hidden;
                public readonly DBIDataColumn Desc;
                public readonly DBIDataColumn CostCenterID;
                public readonly DBIDataColumn Comment;
                public FAccessor(ChargebackLineCategoryDataTable t) {
                    this.Id = (DBIDataColumn)t.Columns["Id"];
                    this.Code = (DBIDataColumn)t.Columns["Code"];
                    this.Hidden = (DBIDataColumn)t.Columns["Hidden"];
                    this.Desc = (DBIDataColumn)t.Columns["Desc"];
                    this.CostCenterID = (DBIDataColumn)t.Columns["CostCenterID"];
                    this.Comment = (DBIDataColumn)t.Columns["Comment"];
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [InvariantAttribute()]
        public partial class ChargebackLineCategoryRow : DataRow {
            private FAccessor _F;
            public FAccessor F {
                get {
                    if (_F==null)
                        _F = new FAccessor(this);
                    return _F;
                }
            }
            internal ChargebackLineCategoryRow(DataRowBuilder rb) : 
                    base(rb) {
            }
            
            public dsMB.CostCenterRow CostCenterIDParentRow {
                get {
                    return ((dsMB.CostCenterRow)(dsMB.Path.T.ChargebackLineCategory.F.CostCenterID.GetParentRow(this)));
                }
            }
            
            public dsMB.ChargebackLineRow[] GetChargebackLineChargebackLineCategoryIDChildRows() {
                return ((dsMB.ChargebackLineRow[])(dsMB.Path.T.ChargebackLine.F.ChargebackLineCategoryID.GetChildRows(this)));
            }
            [InvariantAttribute()]
            public partial class FAccessor {
                private readonly ChargebackLineCategoryDataTable this_table;
                private readonly ChargebackLineCategoryRow this_row;
                public FAccessor(ChargebackLineCategoryRow this_row) {
                    this.this_table = (ChargebackLineCategoryDataTable)this_row.Table;
                    this.this_row = this_row;
                }
                public System.Guid Id {
                    get {
                        return (System.Guid)dsMB.Schema.T.ChargebackLineCategory.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid));
                    }
                }
                public string Code {
                    get {
                        return (string)dsMB.Schema.T.ChargebackLineCategory.F.Code.EffectiveType.GenericAsNativeType(this_table.F.Code[this_row], typeof(string));
                    }
                    set {
                        this_table.F.Code[this_row] = value;
                    }
                }
                public System.Nullable<System.DateTime> Hidden {
                    get {
                        return (System.Nullable<System.DateTime>)dsMB.Schema.T.ChargebackLineCategory.F.Hidden.EffectiveType.GenericAsNativeType(this_table.F.Hidden[this_row], typeof(System.Nullable<System.DateTime>));
                    }
                    set {
                        this_table.F.Hidden[this_row] = value;
                    }
                }
                public string Desc {
                    get {
                        return (string)dsMB.Schema.T.ChargebackLineCategory.F.Desc.EffectiveType.GenericAsNativeType(this_table.F.Desc[this_row], typeof(string));
                    }
                    set {
                        this_table.F.Desc[this_row] = value;
                    }
                }
            }
        }
    }
}
