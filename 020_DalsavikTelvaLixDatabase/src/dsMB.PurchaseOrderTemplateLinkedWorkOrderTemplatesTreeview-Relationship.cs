namespace Dalsavik.TelvaLix.Database {
    using System;
    using System.ComponentModel;
    using System.Data;
    using Dalsavik.Libraries.DBAccess;
    using Dalsavik.Libraries.Translation;
    using Dalsavik.Libraries.XAF.Database.Layout;
    using Dalsavik.Libraries.DBILibrary;
    using Dalsavik.Libraries.XAF.Database;
    using System.Diagnostics.CodeAnalysis;

    public partial class dsMB : XAFDataSet {
        
        public partial class PurchaseOrderTemplateLinkedWorkOrderTemplatesTreeviewDataTable : DBIDataTable {
            
            internal PurchaseOrderTemplateLinkedWorkOrderTemplatesTreeviewDataTable(DBI_Table tableSchema, IServer s) : 
                    base(tableSchema, s) {
                Schema.InitColumns(this);
                Columns.CollectionChanged += delegate {	// These will be set to null whenever columns are added or removed to force recomputation below
                    _F = null; // This is done so that columns can be added/removed dynamically AFTER the table is created but before any rows are added
                };
            }
            
            internal FAccessor F {
                get { 
                    if (_F == null)
                        _F = new FAccessor(this);
                    return _F;
                }
            }
            
            protected override System.Data.DataTable CreateInstance() {
                return new PurchaseOrderTemplateLinkedWorkOrderTemplatesTreeviewDataTable(Schema, Server);
            }
            
            [Browsable(false)]
            public Int32 Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            public PurchaseOrderTemplateLinkedWorkOrderTemplatesTreeviewRow this[int index] {
                get {
                    return ((PurchaseOrderTemplateLinkedWorkOrderTemplatesTreeviewRow)(this.Rows[index]));
                }
            }
            
            public void AddPurchaseOrderTemplateLinkedWorkOrderTemplatesTreeviewRow(PurchaseOrderTemplateLinkedWorkOrderTemplatesTreeviewRow row) {
                this.Rows.Add(row);
            }

            public PurchaseOrderTemplateLinkedWorkOrderTemplatesTreeviewRow AddNewPurchaseOrderTemplateLinkedWorkOrderTemplatesTreeviewRow() {
                return ((PurchaseOrderTemplateLinkedWorkOrderTemplatesTreeviewRow)(((DBDataSet)DataSet).DB.AddNewRowAndBases((DBDataSet)DataSet, dsMB.Schema.T.PurchaseOrderTemplateLinkedWorkOrderTemplatesTreeview)));
            }
            
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new PurchaseOrderTemplateLinkedWorkOrderTemplatesTreeviewRow(builder);
            }

            protected override Type GetRowType() {
                return typeof(PurchaseOrderTemplateLinkedWorkOrderTemplatesTreeviewRow);
            }

            public void RemovePurchaseOrderTemplateLinkedWorkOrderTemplatesTreeviewRow(PurchaseOrderTemplateLinkedWorkOrderTemplatesTreeviewRow row) {
                this.Rows.Remove(row);
            }

            [SuppressMessage("Microsoft.Naming", "CA1724:TypeNamesShouldNotMatchNamespaces", Justification="Generated names must match table names provided by customer for custom reports.")]
            internal class FAccessor {
                
                public readonly DBIDataColumn Id;
                
                public readonly DBIDataColumn FilterID;
                
                public readonly DBIDataColumn DisplayID;
                
                public readonly DBIDataColumn IsPrimary;
                
                public FAccessor(PurchaseOrderTemplateLinkedWorkOrderTemplatesTreeviewDataTable t) {
                    this.Id = ((DBIDataColumn)(t.Columns["Id"]));
                    this.FilterID = ((DBIDataColumn)(t.Columns["FilterID"]));
                    this.DisplayID = ((DBIDataColumn)(t.Columns["DisplayID"]));
                    this.IsPrimary = ((DBIDataColumn)(t.Columns["IsPrimary"]));
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [Invariant]
        public partial class PurchaseOrderTemplateLinkedWorkOrderTemplatesTreeviewRow : System.Data.DataRow {
            
            private FAccessor _F;
            
            public FAccessor F {
                get { 
                    if (_F == null)
                        _F = new FAccessor(this);
                    return _F;
                }
            }
            
            internal PurchaseOrderTemplateLinkedWorkOrderTemplatesTreeviewRow(DataRowBuilder rb) : 
                    base(rb) {
            }

            public WorkOrderTemplatePurchaseOrderTemplateViewRow FilterIDParentRow {
                get { 
                    return (WorkOrderTemplatePurchaseOrderTemplateViewRow)(Path.T.PurchaseOrderTemplateLinkedWorkOrderTemplatesTreeview.F.FilterID.GetParentRow(this));
                }
            }

            public WorkOrderTemplatePurchaseOrderTemplateViewRow DisplayIDParentRow {
                get {
                    return (WorkOrderTemplatePurchaseOrderTemplateViewRow)(Path.T.PurchaseOrderTemplateLinkedWorkOrderTemplatesTreeview.F.DisplayID.GetParentRow(this));
                }
            }
            
            [Invariant]
            public class FAccessor {

                private readonly PurchaseOrderTemplateLinkedWorkOrderTemplatesTreeviewDataTable this_table;
                private readonly PurchaseOrderTemplateLinkedWorkOrderTemplatesTreeviewRow this_row;

                public FAccessor(PurchaseOrderTemplateLinkedWorkOrderTemplatesTreeviewRow this_row) {
                    this.this_table = (PurchaseOrderTemplateLinkedWorkOrderTemplatesTreeviewDataTable)this_row.Table;
                    this.this_row = this_row;
                }

                public System.Guid Id {
                    get {
                        return (System.Guid)(Schema.T.PurchaseOrderTemplateLinkedWorkOrderTemplatesTreeview.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid)));
                    }
                }

                public System.Guid? FilterID {
                    get {
                        return (System.Guid?)(Schema.T.PurchaseOrderTemplateLinkedWorkOrderTemplatesTreeview.F.FilterID.EffectiveType.GenericAsNativeType(this_table.F.FilterID[this_row], typeof(System.Guid?)));
                    }
                    set {
                        this_table.F.FilterID[this_row] = value;
                    }
                }

                public System.Guid? DisplayID {
                    get {
                        return (System.Guid?)(Schema.T.PurchaseOrderTemplateLinkedWorkOrderTemplatesTreeview.F.DisplayID.EffectiveType.GenericAsNativeType(this_table.F.DisplayID[this_row], typeof(System.Guid?)));
                    }
                    set {
                        this_table.F.DisplayID[this_row] = value;
                    }
                }

                public System.Boolean IsPrimary {
                    get {
                        return (System.Boolean)(Schema.T.PurchaseOrderTemplateLinkedWorkOrderTemplatesTreeview.F.IsPrimary.EffectiveType.GenericAsNativeType(this_table.F.IsPrimary[this_row], typeof(System.Boolean)));
                    }
                    set {
                        this_table.F.IsPrimary[this_row] = value;
                    }
                }
            }
        }

        [SuppressMessage("Microsoft.Naming", "CA1724:TypeNamesShouldNotMatchNamespaces", Justification="Generated names must match table names provided by customer for custom reports.")]
        [Invariant]
        public partial class ContactReportDataTable : DBIDataTable {
            
            private FAccessor _F;
            
            internal ContactReportDataTable(DBI_Table tableSchema, IServer s) : 
                    base(tableSchema, s) {
                Schema.InitColumns(this);
                Columns.CollectionChanged += delegate {	// These will be set to null whenever columns are added or removed to force recomputation below
                    _F = null; // This is done so that columns can be added/removed dynamically AFTER the table is created but before any rows are added
                };
            }
            
            internal FAccessor F {
                get { 
                    if (_F == null)
                        _F = new FAccessor(this);
                    return _F;
                }
            }
            
            protected override System.Data.DataTable CreateInstance() {
                return new ContactReportDataTable(Schema, Server);
            }
            
            [Browsable(false)]
            public Int32 Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            public ContactReportRow this[int index] {
                get {
                    return ((ContactReportRow)(this.Rows[index]));
                }
            }
            
            public void AddContactReportRow(ContactReportRow row) {
                this.Rows.Add(row);
            }

            public ContactReportRow AddNewContactReportRow() {
                return ((ContactReportRow)(((DBDataSet)DataSet).DB.AddNewRowAndBases((DBDataSet)DataSet, dsMB.Schema.T.ContactReport)));
            }
            
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new ContactReportRow(builder);
            }

            protected override Type GetRowType() {
                return typeof(ContactReportRow);
            }

            public void RemoveContactReportRow(ContactReportRow row) {
                this.Rows.Remove(row);
            }

            [SuppressMessage("Microsoft.Naming", "CA1724:TypeNamesShouldNotMatchNamespaces", Justification="Generated names must match table names provided by customer for custom reports.")]
            internal class FAccessor {
                
                public readonly DBIDataColumn Id;
                
                public readonly DBIDataColumn ContactID;
                
                public readonly DBIDataColumn ContactRelationship;
                
                public FAccessor(ContactReportDataTable t) {
                    this.Id = ((DBIDataColumn)(t.Columns["Id"]));
                    this.ContactID = ((DBIDataColumn)(t.Columns["ContactID"]));
                    this.ContactRelationship = ((DBIDataColumn)(t.Columns["ContactRelationship"]));
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [Invariant]
        public partial class ContactReportRow : System.Data.DataRow {
            
            private FAccessor _F;
            
            public FAccessor F {
                get { 
                    if (_F == null)
                        _F = new FAccessor(this);
                    return _F;
                }
            }
            
            internal ContactReportRow(DataRowBuilder rb) : 
                    base(rb) {
            }

            public ContactRow ContactIDParentRow {
                get { 
                    return (ContactRow)(Path.T.ContactReport.F.ContactID.GetParentRow(this));
                }
            }

            [Invariant]
            public class FAccessor {

                private readonly ContactReportDataTable this_table;
                private readonly ContactReportRow this_row;

                public FAccessor(ContactReportRow this_row) {
                    this.this_table = (ContactReportDataTable)this_row.Table;
                    this.this_row = this_row;
                }

                public System.Guid Id {
                    get {
                        return (System.Guid)(Schema.T.ContactReport.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid)));
                    }
                }

                public System.Guid ContactID {
                    get {
                        return (System.Guid)(Schema.T.ContactReport.F.ContactID.EffectiveType.GenericAsNativeType(this_table.F.ContactID[this_row], typeof(System.Guid)));
                    }
                    set {
                        this_table.F.ContactID[this_row] = value;
                    }
                }

                public System.String ContactRelationship {
                    get {
                        return (System.String)(Schema.T.ContactReport.F.ContactRelationship.EffectiveType.GenericAsNativeType(this_table.F.ContactRelationship[this_row], typeof(System.String)));
                    }
                    set {
                        this_table.F.ContactRelationship[this_row] = value;
                    }
                }
            }
        }

        [SuppressMessage("Microsoft.Naming", "CA1724:TypeNamesShouldNotMatchNamespaces", Justification="Generated names must match table names provided by customer for custom reports.")]
        [Invariant]
        public partial class UnitRelatedContactDataTable : DBIDataTable {
            
            private FAccessor _F;
            
            internal UnitRelatedContactDataTable(DBI_Table tableSchema, IServer s) : 
                    base(tableSchema, s) {
                Schema.InitColumns(this);
                Columns.CollectionChanged += delegate {	// These will be set to null whenever columns are added or removed to force recomputation below
                    _F = null; // This is done so that columns can be added/removed dynamically AFTER the table is created but before any rows are added
                };
            }
            
            internal FAccessor F {
                get { 
                    if (_F == null)
                        _F = new FAccessor(this);
                    return _F;
                }
            }
            
            protected override System.Data.DataTable CreateInstance() {
                return new UnitRelatedContactDataTable(Schema, Server);
            }
            
            [Browsable(false)]
            public Int32 Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            public UnitRelatedContactRow this[int index] {
                get {
                    return ((UnitRelatedContactRow)(this.Rows[index]));
                }
            }
            
            public void AddUnitRelatedContactRow(UnitRelatedContactRow row) {
                this.Rows.Add(row);
            }

            public UnitRelatedContactRow AddNewUnitRelatedContactRow() {
                return ((UnitRelatedContactRow)(((DBDataSet)DataSet).DB.AddNewRowAndBases((DBDataSet)DataSet, dsMB.Schema.T.UnitRelatedContact)));
            }
            
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new UnitRelatedContactRow(builder);
            }

            protected override Type GetRowType() {
                return typeof(UnitRelatedContactRow);
            }

            public void RemoveUnitRelatedContactRow(UnitRelatedContactRow row) {
                this.Rows.Remove(row);
            }

            [SuppressMessage("Microsoft.Naming", "CA1724:TypeNamesShouldNotMatchNamespaces", Justification="Generated names must match table names provided by customer for custom reports.")]
            internal class FAccessor {
                
                public readonly DBIDataColumn Id;
                
                public readonly DBIDataColumn RelationshipID;

                public readonly DBIDataColumn UnitLocationID;
                
                public readonly DBIDataColumn ContactID;
                
                public FAccessor(UnitRelatedContactDataTable t) {
                    this.Id = ((DBIDataColumn)(t.Columns["Id"]));
                    this.RelationshipID = ((DBIDataColumn)(t.Columns["RelationshipID"]));
                    this.UnitLocationID = ((DBIDataColumn)(t.Columns["UnitLocationID"]));
                    this.ContactID = ((DBIDataColumn)(t.Columns["ContactID"]));
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [Invariant]
        public partial class UnitRelatedContactRow : System.Data.DataRow {
            
            private FAccessor _F;
            
            public FAccessor F {
                get { 
                    if (_F == null)
                        _F = new FAccessor(this);
                    return _F;
                }
            }
            
            internal UnitRelatedContactRow(DataRowBuilder rb) : 
                    base(rb) {
            }

            public RelationshipRow RelationshipIDParentRow {
                get { 
                    return (RelationshipRow)(Path.T.UnitRelatedContact.F.RelationshipID.GetParentRow(this));
                }
            }

            public LocationRow UnitLocationIDParentRow {
                get {
                    return (LocationRow)(Path.T.UnitRelatedContact.F.UnitLocationID.GetParentRow(this));
                }
            }

            public ContactRow ContactIDParentRow {
                get {
                    return (ContactRow)(Path.T.UnitRelatedContact.F.ContactID.GetParentRow(this));
                }
            }
            
            public UnitRelatedRecordsRow[] GetUnitRelatedRecordsUnitRelatedContactIDChildRows() {
                return (UnitRelatedRecordsRow[])(Path.T.UnitRelatedRecords.F.UnitRelatedContactID.GetChildRows(this));
            }

            public ContactRelatedRecordsRow[] GetContactRelatedRecordsUnitRelatedContactIDChildRows() {
                return (ContactRelatedRecordsRow[])(Path.T.ContactRelatedRecords.F.UnitRelatedContactID.GetChildRows(this));
            }

            [Invariant]
            public class FAccessor {

                private readonly UnitRelatedContactDataTable this_table;
                private readonly UnitRelatedContactRow this_row;

                public FAccessor(UnitRelatedContactRow this_row) {
                    this.this_table = (UnitRelatedContactDataTable)this_row.Table;
                    this.this_row = this_row;
                }

                public System.Guid Id {
                    get {
                        return (System.Guid)(Schema.T.UnitRelatedContact.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid)));
                    }
                }

                public System.Guid RelationshipID {
                    get {
                        return (System.Guid)(Schema.T.UnitRelatedContact.F.RelationshipID.EffectiveType.GenericAsNativeType(this_table.F.RelationshipID[this_row], typeof(System.Guid)));
                    }
                    set {
                        this_table.F.RelationshipID[this_row] = value;
                    }
                }

                public System.Guid UnitLocationID {
                    get {
                        return (System.Guid)(Schema.T.UnitRelatedContact.F.UnitLocationID.EffectiveType.GenericAsNativeType(this_table.F.UnitLocationID[this_row], typeof(System.Guid)));
                    }
                    set {
                        this_table.F.UnitLocationID[this_row] = value;
                    }
                }

                public System.Guid ContactID {
                    get {
                        return (System.Guid)(Schema.T.UnitRelatedContact.F.ContactID.EffectiveType.GenericAsNativeType(this_table.F.ContactID[this_row], typeof(System.Guid)));
                    }
                    set {
                        this_table.F.ContactID[this_row] = value;
                    }
                }
            }
        }

        [SuppressMessage("Microsoft.Naming", "CA1724:TypeNamesShouldNotMatchNamespaces", Justification="Generated names must match table names provided by customer for custom reports.")]
        [Invariant]
        public partial class RelationshipDataTable : DBIDataTable {
            
            private FAccessor _F;
            
            internal RelationshipDataTable(DBI_Table tableSchema, IServer s) : 
                    base(tableSchema, s) {
                Schema.InitColumns(this);
                Columns.CollectionChanged += delegate {	// These will be set to null whenever columns are added or removed to force recomputation below
                    _F = null; // This is done so that columns can be added/removed dynamically AFTER the table is created but before any rows are added
                };
            }
            
            internal FAccessor F {
                get { 
                    if (_F == null)
                        _F = new FAccessor(this);
                    return _F;
                }
            }
            
            protected override System.Data.DataTable CreateInstance() {
                return new RelationshipDataTable(Schema, Server);
            }
            
            [Browsable(false)]
            public Int32 Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            public RelationshipRow this[int index] {
                get {
                    return ((RelationshipRow)(this.Rows[index]));
                }
            }
            
            public void AddRelationshipRow(RelationshipRow row) {
                this.Rows.Add(row);
            }

            public RelationshipRow AddNewRelationshipRow() {
                return ((RelationshipRow)(((DBDataSet)DataSet).DB.AddNewRowAndBases((DBDataSet)DataSet, dsMB.Schema.T.Relationship)));
            }
            
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new RelationshipRow(builder);
            }

            protected override Type GetRowType() {
                return typeof(RelationshipRow);
            }

            public void RemoveRelationshipRow(RelationshipRow row) {
                this.Rows.Remove(row);
            }

            [SuppressMessage("Microsoft.Naming", "CA1724:TypeNamesShouldNotMatchNamespaces", Justification="Generated names must match table names provided by customer for custom reports.")]
            internal class FAccessor {
                
                public readonly DBIDataColumn Id;
                
                public readonly DBIDataColumn Code;
                
                public readonly DBIDataColumn Desc;
                
                public readonly DBIDataColumn Comment;
                
                public readonly DBIDataColumn BAsRelatedToAPhrase;
                
                public readonly DBIDataColumn AAsRelatedToBPhrase;
                
                public readonly DBIDataColumn AType;
                
                public readonly DBIDataColumn BType;
                
                public FAccessor(RelationshipDataTable t) {
                    this.Id = ((DBIDataColumn)(t.Columns["Id"]));
                    this.Code = ((DBIDataColumn)(t.Columns["Code"]));
                    this.Desc = ((DBIDataColumn)(t.Columns["Desc"]));
                    this.Comment = ((DBIDataColumn)(t.Columns["Comment"]));
                    this.BAsRelatedToAPhrase = ((DBIDataColumn)(t.Columns["BAsRelatedToAPhrase"]));
                    this.AAsRelatedToBPhrase = ((DBIDataColumn)(t.Columns["AAsRelatedToBPhrase"]));
                    this.AType = ((DBIDataColumn)(t.Columns["AType"]));
                    this.BType = ((DBIDataColumn)(t.Columns["BType"]));
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [Invariant]
        public partial class RelationshipRow : System.Data.DataRow {
            
            private FAccessor _F;
            
            public FAccessor F {
                get { 
                    if (_F == null)
                        _F = new FAccessor(this);
                    return _F;
                }
            }
            
            internal RelationshipRow(DataRowBuilder rb) : 
                    base(rb) {
            }
            
            public UnitRelatedUnitRow[] GetUnitRelatedUnitRelationshipIDChildRows() {
                return (UnitRelatedUnitRow[])(Path.T.UnitRelatedUnit.F.RelationshipID.GetChildRows(this));
            }

            public UnitRelatedContactRow[] GetUnitRelatedContactRelationshipIDChildRows() {
                return (UnitRelatedContactRow[])(Path.T.UnitRelatedContact.F.RelationshipID.GetChildRows(this));
            }

            public UnitRelatedRecordsRow[] GetUnitRelatedRecordsRelationshipIDChildRows() {
                return (UnitRelatedRecordsRow[])(Path.T.UnitRelatedRecords.F.RelationshipID.GetChildRows(this));
            }

            public ContactRelatedRecordsRow[] GetContactRelatedRecordsRelationshipIDChildRows() {
                return (ContactRelatedRecordsRow[])(Path.T.ContactRelatedRecords.F.RelationshipID.GetChildRows(this));
            }

            [Invariant]
            public partial class FAccessor {

                private readonly RelationshipDataTable this_table;
                private readonly RelationshipRow this_row;

                public FAccessor(RelationshipRow this_row) {
                    this.this_table = (RelationshipDataTable)this_row.Table;
                    this.this_row = this_row;
                }

                public System.Guid Id {
                    get {
                        return (System.Guid)(Schema.T.Relationship.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid)));
                    }
                }

                public System.String Code {
                    get {
                        return (System.String)(Schema.T.Relationship.F.Code.EffectiveType.GenericAsNativeType(this_table.F.Code[this_row], typeof(System.String)));
                    }
                    set {
                        this_table.F.Code[this_row] = value;
                    }
                }

                public System.String Desc {
                    get {
                        return (System.String)(Schema.T.Relationship.F.Desc.EffectiveType.GenericAsNativeType(this_table.F.Desc[this_row], typeof(System.String)));
                    }
                    set {
                        this_table.F.Desc[this_row] = value;
                    }
                }

                public System.String Comment {
                    get {
                        return (System.String)(Schema.T.Relationship.F.Comment.EffectiveType.GenericAsNativeType(this_table.F.Comment[this_row], typeof(System.String)));
                    }
                    set {
                        this_table.F.Comment[this_row] = value;
                    }
                }

                public System.String BAsRelatedToAPhrase {
                    get {
                        return (System.String)(Schema.T.Relationship.F.BAsRelatedToAPhrase.EffectiveType.GenericAsNativeType(this_table.F.BAsRelatedToAPhrase[this_row], typeof(System.String)));
                    }
                    set {
                        this_table.F.BAsRelatedToAPhrase[this_row] = value;
                    }
                }

                public System.String AAsRelatedToBPhrase {
                    get {
                        return (System.String)(Schema.T.Relationship.F.AAsRelatedToBPhrase.EffectiveType.GenericAsNativeType(this_table.F.AAsRelatedToBPhrase[this_row], typeof(System.String)));
                    }
                    set {
                        this_table.F.AAsRelatedToBPhrase[this_row] = value;
                    }
                }

                public System.SByte AType {
                    get {
                        return (System.SByte)(Schema.T.Relationship.F.AType.EffectiveType.GenericAsNativeType(this_table.F.AType[this_row], typeof(System.SByte)));
                    }
                    set {
                        this_table.F.AType[this_row] = value;
                    }
                }
            }
        }
    }
}
#pragma warning restore 1591
