namespace Dalsavik.TelvaLix.Database {
    /// <summary>
    /// Represents a strongly typed in-memory cache of data.
    /// </summary>
    public partial class dsMB : Dalsavik.Libraries.DBAccess.XAFDataSet {
        /// <summary>
        /// A description of the database physical structures and their relationships.
        /// </summary>
        public partial class SchemaClass : Dalsavik.Libraries.DBILibrary.DBI_Database {
            /// <summary>
            /// <para>A description of the database structure and relationships.</para>
            /// </summary>
            public partial class DBI_WorkOrderTemplateReport : Dalsavik.Libraries.DBILibrary.DBI_Table {

                /// <summary>
                /// Defines the structure accessor.
                /// </summary>
                public partial struct FAccessor {
                    /// <summary>
                    /// Defines a macro-action "WorkOrderTemplateReport.UOM".
                    /// </summary>
                    public Dalsavik.Libraries.DBILibrary.DBI_Column UOM => this_table.__UOM;
                    /// <summary>
                    /// Defines a macro-action "WorkOrderTemplateReport.WorkOrderTemplateID".
                    /// </summary>
                    public Dalsavik.Libraries.DBILibrary.DBI_Column WorkOrderTemplateID => this_table.__WorkOrderTemplateID;

                }
            }

            /// <summary>
            /// <para>A description of the database structure and relationships.</para>
            /// </summary>
            public class DBI_WorkOrderTemplatePurchaseOrderTemplate : Dalsavik.Libraries.DBILibrary.DBI_Table {
                /// <summary>
                /// A property access to exported field, index, and constraint information.
                /// </summary>
                public FAccessor F;

                /// <summary>The backing store accessed as Id.</summary>
                private Dalsavik.Libraries.DBILibrary.DBI_Column __Id;
                /// <summary>The backing store accessed as WorkOrderTemplateID.</summary>
                private Dalsavik.Libraries.DBILibrary.DBI_Column __WorkOrderTemplateID;
                /// <summary>The backing store accessed as PurchaseOrderTemplateID.</summary>
                private Dalsavik.Libraries.DBILibrary.DBI_Column __PurchaseOrderTemplateID;
                /// <summary>
                /// Internal, so only code in this assembly builds the schema entry. The first
                /// argument is the name the table is known by in the schema. The second is a
                /// factory the base class keeps, which creates the matching typed data table from
                /// the schema and the second argument it passes in.
                /// </summary>
                internal DBI_WorkOrderTemplatePurchaseOrderTemplate()
                    : base("WorkOrderTemplatePurchaseOrderTemplate", (tableSchema, s) => new WorkOrderTemplatePurchaseOrderTemplateDataTable(tableSchema, s)) {
                }

                /// <inheritdoc/>   
                /// <remarks>Set up our managed-access-equivalents to our columns.</remarks>
                public override void SetupVariables() {
                    // Each column is looked up by its exact schema name. Renaming a column in the
                    // schema means changing the matching string here, or the field will not refer
                    // to that column.
                    this.__Id = this.Columns["Id"];
                    this.__WorkOrderTemplateID = this.Columns["WorkOrderTemplateID"];
                    this.__PurchaseOrderTemplateID = this.Columns["PurchaseOrderTemplateID"];
                    // F is a struct that holds only a reference back to this table. Each property
                    // reads the backing field when it is called. Until this line runs, F is the
                    // default struct with no table reference, so reading any of its properties
                    // throws a NullReferenceException.
                    this.F = new FAccessor(this);
                }


                /// <summary>
                /// Defines the structure accessor.
                /// </summary>
                [Dalsavik.Libraries.Translation.Invariant]
                public struct FAccessor {
                    /// <summary>
                    /// Entity used to create this structure accessor.
                    /// </summary>
                    private DBI_WorkOrderTemplatePurchaseOrderTemplate this_table;
                    /// <summary>Constructor.</summary>
                    public FAccessor(DBI_WorkOrderTemplatePurchaseOrderTemplate this_table) {
                        // Only the table reference is stored, not the columns. Because of that, a
                        // later SetupVariables call that replaces the backing fields is seen
                        // through an existing accessor.
                        this.this_table = this_table;
                    }
                    /// <summary>
                    /// Defines a macro-action "WorkOrderTemplatePurchaseOrderTemplate.Id".
                    /// </summary>
                    public Dalsavik.Libraries.DBILibrary.DBI_Column Id => this_table.__Id;
                    /// <summary>
                    /// Defines a macro-action "WorkOrderTemplatePurchaseOrderTemplate.WorkOrderTemplateID".
                    /// </summary>
                    public Dalsavik.Libraries.DBILibrary.DBI_Column WorkOrderTemplateID => this_table.__WorkOrderTemplateID;
                    /// <summary>
                    /// Defines a macro-action "WorkOrderTemplatePurchaseOrderTemplate.PurchaseOrderTemplateID".
                    /// </summary>
                    public Dalsavik.Libraries.DBILibrary.DBI_Column PurchaseOrderTemplateID => this_table.__PurchaseOrderTemplateID;

                }
            }

            /// <summary>
            /// <para>A description of the database structure and relationships.</para>
            /// </summary>
            public class DBI_WorkOrderTemplateWithContainers : Dalsavik.Libraries.DBILibrary.DBI_Table {
                /// <summary>
                /// A property access to exported field, index, and constraint information.
                /// </summary>
                public FAccessor F;

                /// <summary>The backing store accessed as Id.</summary>
                private Dalsavik.Libraries.DBILibrary.DBI_Column __Id;
                /// <summary>The backing store accessed as IsPrimary.</summary>
                private Dalsavik.Libraries.DBILibrary.DBI_Column __IsPrimary;
                /// <summary>The backing store accessed as BaseWorkOrderTemplateID.</summary>
                private Dalsavik.Libraries.DBILibrary.DBI_Column __BaseWorkOrderTemplateID;
                /// <summary>The backing store accessed as WorkOrderTemplateID.</summary>
                private Dalsavik.Libraries.DBILibrary.DBI_Column __WorkOrderTemplateID;
                /// <summary>
                /// The view or table name and its typed data table factory are fixed here. The name
                /// must match the schema entry that SetupVariables reads its columns from.
                /// </summary>
                internal DBI_WorkOrderTemplateWithContainers()
                    : base("WorkOrderTemplateWithContainers", (tableSchema, s) => new WorkOrderTemplateWithContainersDataTable(tableSchema, s)) {
                }

                /// <inheritdoc/>   
                /// <remarks>Set up our managed-access-equivalents to our columns.</remarks>
                public override void SetupVariables() {
                    // Column names are matched by exact string. IsPrimary and
                    // BaseWorkOrderTemplateID are looked up the same way as the key columns, so
                    // the string and the field name must be kept in step by hand.
                    this.__Id = this.Columns["Id"];
                    this.__IsPrimary = this.Columns["IsPrimary"];
                    this.__BaseWorkOrderTemplateID = this.Columns["BaseWorkOrderTemplateID"];
                    this.__WorkOrderTemplateID = this.Columns["WorkOrderTemplateID"];
                    // F is assigned after the column fields. Its properties read those fields
                    // whenever they are called, so the accessor is usable only once SetupVariables
                    // has run.
                    this.F = new FAccessor(this);
                }


                /// <summary>
                /// Defines the structure accessor.
                /// </summary>
                [Dalsavik.Libraries.Translation.Invariant]
                public struct FAccessor {
                    /// <summary>
                    /// Entity used to create this structure accessor.
                    /// </summary>
                    private DBI_WorkOrderTemplateWithContainers this_table;
                    /// <summary>Constructor.</summary>
                    public FAccessor(DBI_WorkOrderTemplateWithContainers this_table) {
                        // Only the reference is kept, so the accessor always reflects the table's
                        // current backing fields.
                        this.this_table = this_table;
                    }
                    /// <summary>
                    /// Defines a macro-action "WorkOrderTemplateWithContainers.Id".
                    /// </summary>
                    public Dalsavik.Libraries.DBILibrary.DBI_Column Id => this_table.__Id;
                    /// <summary>
                    /// Defines a macro-action "WorkOrderTemplateWithContainers.IsPrimary".
                    /// </summary>
                    public Dalsavik.Libraries.DBILibrary.DBI_Column IsPrimary => this_table.__IsPrimary;
                    /// <summary>
                    /// Defines a macro-action "WorkOrderTemplateWithContainers.BaseWorkOrderTemplateID".
                    /// </summary>
                    public Dalsavik.Libraries.DBILibrary.DBI_Column BaseWorkOrderTemplateID => this_table.__BaseWorkOrderTemplateID;
                    /// <summary>
                    /// Defines a macro-action "WorkOrderTemplateWithContainers.WorkOrderTemplateID".
                    /// </summary>
                    public Dalsavik.Libraries.DBILibrary.DBI_Column WorkOrderTemplateID => this_table.__WorkOrderTemplateID;

                }
            }

            /// <summary>
            /// <para>A description of the database structure and relationships.</para>
            /// </summary>
            public class DBI_WorkOrderTemplatePurchaseOrderTemplateLinkage : Dalsavik.Libraries.DBILibrary.DBI_Table {
                /// <summary>
                /// A property access to exported field, index, and constraint information.
                /// </summary>
                public FAccessor F;

                /// <summary>The backing store accessed as Id.</summary>
                private Dalsavik.Libraries.DBILibrary.DBI_Column __Id;
                /// <summary>The backing store accessed as TableEnum.</summary>
                private Dalsavik.Libraries.DBILibrary.DBI_Column __TableEnum;
                /// <summary>The backing store accessed as LinkedWorkOrderTemplateID.</summary>
                private Dalsavik.Libraries.DBILibrary.DBI_Column __LinkedWorkOrderTemplateID;
                /// <summary>The backing store accessed as LinkedPurchaseOrderTemplateID.</summary>
                private Dalsavik.Libraries.DBILibrary.DBI_Column __LinkedPurchaseOrderTemplateID;
                /// <summary>The backing store accessed as WorkOrderTemplatePurchaseOrderTemplateID.</summary>
                private Dalsavik.Libraries.DBILibrary.DBI_Column __WorkOrderTemplatePurchaseOrderTemplateID;
                /// <summary>The backing store accessed as POLineTemplateID.</summary>
                private Dalsavik.Libraries.DBILibrary.DBI_Column __POLineTemplateID;
                /// <summary>
                /// This entry has both linked-template columns and a TableEnum column. Its data
                /// table type is created through the factory passed here.
                /// </summary>
                internal DBI_WorkOrderTemplatePurchaseOrderTemplateLinkage()
                    : base("WorkOrderTemplatePurchaseOrderTemplateLinkage", (tableSchema, s) => new WorkOrderTemplatePurchaseOrderTemplateLinkageDataTable(tableSchema, s)) {
                }

                /// <inheritdoc/>   
                /// <remarks>Set up our managed-access-equivalents to our columns.</remarks>
                public override void SetupVariables() {
                    // Six columns are bound by name. TableEnum and the two Linked columns sit
                    // beside the direct reference columns, so each name string has to match its
                    // schema column exactly.
                    this.__Id = this.Columns["Id"];
                    this.__TableEnum = this.Columns["TableEnum"];
                    this.__LinkedWorkOrderTemplateID = this.Columns["LinkedWorkOrderTemplateID"];
                    this.__LinkedPurchaseOrderTemplateID = this.Columns["LinkedPurchaseOrderTemplateID"];
                    this.__WorkOrderTemplatePurchaseOrderTemplateID = this.Columns["WorkOrderTemplatePurchaseOrderTemplateID"];
                    this.__POLineTemplateID = this.Columns["POLineTemplateID"];
                    // F is built once the column fields are set. Before this call, accessing F's
                    // properties dereferences a null table.
                    this.F = new FAccessor(this);
                }


                /// <summary>
                /// Defines the structure accessor.
                /// </summary>
                [Dalsavik.Libraries.Translation.Invariant]
                public struct FAccessor {
                    /// <summary>
                    /// Entity used to create this structure accessor.
                    /// </summary>
                    private DBI_WorkOrderTemplatePurchaseOrderTemplateLinkage this_table;
                    /// <summary>Constructor.</summary>
                    public FAccessor(DBI_WorkOrderTemplatePurchaseOrderTemplateLinkage this_table) {
                        // Only the table reference is stored. Column values are resolved each time
                        // a property is read.
                        this.this_table = this_table;
                    }
                    /// <summary>
                    /// Defines a macro-action "WorkOrderTemplatePurchaseOrderTemplateLinkage.Id".
                    /// </summary>
                    public Dalsavik.Libraries.DBILibrary.DBI_Column Id => this_table.__Id;
                    /// <summary>
                    /// Defines a macro-action "WorkOrderTemplatePurchaseOrderTemplateLinkage.TableEnum".
                    /// </summary>
                    public Dalsavik.Libraries.DBILibrary.DBI_Column TableEnum => this_table.__TableEnum;
                    /// <summary>
                    /// Defines a macro-action "WorkOrderTemplatePurchaseOrderTemplateLinkage.LinkedWorkOrderTemplateID".
                    /// </summary>
                    public Dalsavik.Libraries.DBILibrary.DBI_Column LinkedWorkOrderTemplateID => this_table.__LinkedWorkOrderTemplateID;
                    /// <summary>
                    /// Defines a macro-action "WorkOrderTemplatePurchaseOrderTemplateLinkage.LinkedPurchaseOrderTemplateID".
                    /// </summary>
                    public Dalsavik.Libraries.DBILibrary.DBI_Column LinkedPurchaseOrderTemplateID => this_table.__LinkedPurchaseOrderTemplateID;
                    /// <summary>
                    /// Defines a macro-action "WorkOrderTemplatePurchaseOrderTemplateLinkage.WorkOrderTemplatePurchaseOrderTemplateID".
                    /// </summary>
                    public Dalsavik.Libraries.DBILibrary.DBI_Column WorkOrderTemplatePurchaseOrderTemplateID => this_table.__WorkOrderTemplatePurchaseOrderTemplateID;
                    /// <summary>
                    /// Defines a macro-action "WorkOrderTemplatePurchaseOrderTemplateLinkage.POLineTemplateID".
                    /// </summary>
                    public Dalsavik.Libraries.DBILibrary.DBI_Column POLineTemplateID => this_table.__POLineTemplateID;

                }
            }

            /// <summary>
            /// <para>A description of the database structure and relationships.</para>
            /// </summary>
            public class DBI_WorkOrderTemplatePurchaseOrderTemplateView : Dalsavik.Libraries.DBILibrary.DBI_Table {
                /// <summary>
                /// A property access to exported field, index, and constraint information.
                /// </summary>
                public FAccessor F;

                /// <summary>The backing store accessed as Id.</summary>
                private Dalsavik.Libraries.DBILibrary.DBI_Column __Id;
                /// <summary>The backing store accessed as TableEnum.</summary>
                private Dalsavik.Libraries.DBILibrary.DBI_Column __TableEnum;
                /// <summary>The backing store accessed as LinkedWorkOrderTemplateID.</summary>
                private Dalsavik.Libraries.DBILibrary.DBI_Column __LinkedWorkOrderTemplateID;
                /// <summary>The backing store accessed as LinkedPurchaseOrderTemplateID.</summary>
                private Dalsavik.Libraries.DBILibrary.DBI_Column __LinkedPurchaseOrderTemplateID;
                /// <summary>The backing store accessed as WorkOrderTemplateID.</summary>
                private Dalsavik.Libraries.DBILibrary.DBI_Column __WorkOrderTemplateID;
                /// <summary>The backing store accessed as PurchaseOrderTemplateID.</summary>
                private Dalsavik.Libraries.DBILibrary.DBI_Column __PurchaseOrderTemplateID;
                /// <summary>The backing store accessed as WorkOrderTemplatePurchaseOrderTemplateID.</summary>
                private Dalsavik.Libraries.DBILibrary.DBI_Column __WorkOrderTemplatePurchaseOrderTemplateID;
                /// <summary>The backing store accessed as POLineTemplateID.</summary>
                private Dalsavik.Libraries.DBILibrary.DBI_Column __POLineTemplateID;
                /// <summary>
                /// This view shares TableEnum and the Linked columns with the linkage entry, and
                /// adds direct WorkOrderTemplateID and PurchaseOrderTemplateID columns. Its own
                /// data table type comes from this factory.
                /// </summary>
                internal DBI_WorkOrderTemplatePurchaseOrderTemplateView()
                    : base("WorkOrderTemplatePurchaseOrderTemplateView", (tableSchema, s) => new WorkOrderTemplatePurchaseOrderTemplateViewDataTable(tableSchema, s)) {
                }

                /// <inheritdoc/>   
                /// <remarks>Set up our managed-access-equivalents to our columns.</remarks>
                public override void SetupVariables() {
                    // Eight columns are bound here. A schema change to any of them must be
                    // mirrored in the strings below and in the matching field and accessor
                    // property.
                    this.__Id = this.Columns["Id"];
                    this.__TableEnum = this.Columns["TableEnum"];
                    this.__LinkedWorkOrderTemplateID = this.Columns["LinkedWorkOrderTemplateID"];
                    this.__LinkedPurchaseOrderTemplateID = this.Columns["LinkedPurchaseOrderTemplateID"];
                    this.__WorkOrderTemplateID = this.Columns["WorkOrderTemplateID"];
                    this.__PurchaseOrderTemplateID = this.Columns["PurchaseOrderTemplateID"];
                    this.__WorkOrderTemplatePurchaseOrderTemplateID = this.Columns["WorkOrderTemplatePurchaseOrderTemplateID"];
                    this.__POLineTemplateID = this.Columns["POLineTemplateID"];
                    // F is set last. Its properties read the fields above through the stored table
                    // reference.
                    this.F = new FAccessor(this);
                }


                /// <summary>
                /// Defines the structure accessor.
                /// </summary>
                [Dalsavik.Libraries.Translation.Invariant]
                public struct FAccessor {
                    /// <summary>
                    /// Entity used to create this structure accessor.
                    /// </summary>
                    private DBI_WorkOrderTemplatePurchaseOrderTemplateView this_table;
                    /// <summary>Constructor.</summary>
                    public FAccessor(DBI_WorkOrderTemplatePurchaseOrderTemplateView this_table) {
                        // The accessor copies the reference, not the column objects.
                        this.this_table = this_table;
                    }
                    /// <summary>
                    /// Defines a macro-action "WorkOrderTemplatePurchaseOrderTemplateView.Id".
                    /// </summary>
                    public Dalsavik.Libraries.DBILibrary.DBI_Column Id => this_table.__Id;
                    /// <summary>
                    /// Defines a macro-action "WorkOrderTemplatePurchaseOrderTemplateView.TableEnum".
                    /// </summary>
                    public Dalsavik.Libraries.DBILibrary.DBI_Column TableEnum => this_table.__TableEnum;
                    /// <summary>
                    /// Defines a macro-action "WorkOrderTemplatePurchaseOrderTemplateView.LinkedWorkOrderTemplateID".
                    /// </summary>
                    public Dalsavik.Libraries.DBILibrary.DBI_Column LinkedWorkOrderTemplateID => this_table.__LinkedWorkOrderTemplateID;
                    /// <summary>
                    /// Defines a macro-action "WorkOrderTemplatePurchaseOrderTemplateView.LinkedPurchaseOrderTemplateID".
                    /// </summary>
                    public Dalsavik.Libraries.DBILibrary.DBI_Column LinkedPurchaseOrderTemplateID => this_table.__LinkedPurchaseOrderTemplateID;
                    /// <summary>
                    /// Defines a macro-action "WorkOrderTemplatePurchaseOrderTemplateView.WorkOrderTemplateID".
                    /// </summary>
                    public Dalsavik.Libraries.DBILibrary.DBI_Column WorkOrderTemplateID => this_table.__WorkOrderTemplateID;
                    /// <summary>
                    /// Defines a macro-action "WorkOrderTemplatePurchaseOrderTemplateView.PurchaseOrderTemplateID".
                    /// </summary>
                    public Dalsavik.Libraries.DBILibrary.DBI_Column PurchaseOrderTemplateID => this_table.__PurchaseOrderTemplateID;
                    /// <summary>
                    /// Defines a macro-action "WorkOrderTemplatePurchaseOrderTemplateView.WorkOrderTemplatePurchaseOrderTemplateID".
                    /// </summary>
                    public Dalsavik.Libraries.DBILibrary.DBI_Column WorkOrderTemplatePurchaseOrderTemplateID => this_table.__WorkOrderTemplatePurchaseOrderTemplateID;
                    /// <summary>
                    /// Defines a macro-action "WorkOrderTemplatePurchaseOrderTemplateView.POLineTemplateID".
                    /// </summary>
                    public Dalsavik.Libraries.DBILibrary.DBI_Column POLineTemplateID => this_table.__POLineTemplateID;

                }
            }

            /// <summary>
            /// <para>A description of the database structure and relationships.</para>
            /// </summary>
            public class DBI_WorkOrderTemplateLinkedPurchaseOrderTemplatesTreeview : Dalsavik.Libraries.DBILibrary.DBI_Table {
                /// <summary>
                /// A property access to exported field, index, and constraint information.
                /// </summary>
                public FAccessor F;

                /// <summary>The backing store accessed as Id.</summary>
                private Dalsavik.Libraries.DBILibrary.DBI_Column __Id;
                /// <summary>The backing store accessed as FilterID.</summary>
                private Dalsavik.Libraries.DBILibrary.DBI_Column __FilterID;
                /// <summary>The backing store accessed as DisplayID.</summary>
                private Dalsavik.Libraries.DBILibrary.DBI_Column __DisplayID;
                /// <summary>The backing store accessed as IsPrimary.</summary>
                private Dalsavik.Libraries.DBILibrary.DBI_Column __IsPrimary;
                /// <summary>
                /// The tree view entry pairs FilterID and DisplayID with IsPrimary. Its data table
                /// is built by the factory given here.
                /// </summary>
                internal DBI_WorkOrderTemplateLinkedPurchaseOrderTemplatesTreeview()
                    : base("WorkOrderTemplateLinkedPurchaseOrderTemplatesTreeview", (tableSchema, s) => new WorkOrderTemplateLinkedPurchaseOrderTemplatesTreeviewDataTable(tableSchema, s)) {
                }

                /// <inheritdoc/>   
                /// <remarks>Set up our managed-access-equivalents to our columns.</remarks>
                public override void SetupVariables() {
                    // Columns are bound by exact name. This column set is the same as in the
                    // purchase-order-side tree view, but each class looks its columns up in its
                    // own table.
                    this.__Id = this.Columns["Id"];
                    this.__FilterID = this.Columns["FilterID"];
                    this.__DisplayID = this.Columns["DisplayID"];
                    this.__IsPrimary = this.Columns["IsPrimary"];
                    // F becomes usable only after this assignment. Before it, F is the default
                    // struct with a null table reference.
                    this.F = new FAccessor(this);
                }


                /// <summary>
                /// Defines the structure accessor.
                /// </summary>
                [Dalsavik.Libraries.Translation.Invariant]
                public struct FAccessor {
                    /// <summary>
                    /// Entity used to create this structure accessor.
                    /// </summary>
                    private DBI_WorkOrderTemplateLinkedPurchaseOrderTemplatesTreeview this_table;
                    /// <summary>Constructor.</summary>
                    public FAccessor(DBI_WorkOrderTemplateLinkedPurchaseOrderTemplatesTreeview this_table) {
                        // Only the reference is stored. Column lookups happen on each property
                        // read.
                        this.this_table = this_table;
                    }
                    /// <summary>
                    /// Defines a macro-action "WorkOrderTemplateLinkedPurchaseOrderTemplatesTreeview.Id".
                    /// </summary>
                    public Dalsavik.Libraries.DBILibrary.DBI_Column Id => this_table.__Id;
                    /// <summary>
                    /// Defines a macro-action "WorkOrderTemplateLinkedPurchaseOrderTemplatesTreeview.FilterID".
                    /// </summary>
                    public Dalsavik.Libraries.DBILibrary.DBI_Column FilterID => this_table.__FilterID;
                    /// <summary>
                    /// Defines a macro-action "WorkOrderTemplateLinkedPurchaseOrderTemplatesTreeview.DisplayID".
                    /// </summary>
                    public Dalsavik.Libraries.DBILibrary.DBI_Column DisplayID => this_table.__DisplayID;
                    /// <summary>
                    /// Defines a macro-action "WorkOrderTemplateLinkedPurchaseOrderTemplatesTreeview.IsPrimary".
                    /// </summary>
                    public Dalsavik.Libraries.DBILibrary.DBI_Column IsPrimary => this_table.__IsPrimary;

                }
            }

            /// <summary>
            /// <para>A description of the database structure and relationships.</para>
            /// </summary>
            public class DBI_PurchaseOrderTemplateLinkedWorkOrderTemplatesTreeview : Dalsavik.Libraries.DBILibrary.DBI_Table {
                /// <summary>
                /// A property access to exported field, index, and constraint information.
                /// </summary>
                public FAccessor F;

                /// <summary>The backing store accessed as Id.</summary>
                private Dalsavik.Libraries.DBILibrary.DBI_Column __Id;
                /// <summary>The backing store accessed as FilterID.</summary>
                private Dalsavik.Libraries.DBILibrary.DBI_Column __FilterID;
                /// <summary>The backing store accessed as DisplayID.</summary>
                private Dalsavik.Libraries.DBILibrary.DBI_Column __DisplayID;
                /// <summary>The backing store accessed as IsPrimary.</summary>
                private Dalsavik.Libraries.DBILibrary.DBI_Column __IsPrimary;
                /// <summary>
                /// This is the mirror of the work-order-side tree view, with the same column names.
                /// It has its own table name and data table type.
                /// </summary>
                internal DBI_PurchaseOrderTemplateLinkedWorkOrderTemplatesTreeview()
                    : base("PurchaseOrderTemplateLinkedWorkOrderTemplatesTreeview", (tableSchema, s) => new PurchaseOrderTemplateLinkedWorkOrderTemplatesTreeviewDataTable(tableSchema, s)) {
                }

                /// <inheritdoc/>   
                /// <remarks>Set up our managed-access-equivalents to our columns.</remarks>
                public override void SetupVariables() {
                    // The name strings must match this table's schema columns. They are not shared
                    // with the other tree view class.
                    this.__Id = this.Columns["Id"];
                    this.__FilterID = this.Columns["FilterID"];
                    this.__DisplayID = this.Columns["DisplayID"];
                    this.__IsPrimary = this.Columns["IsPrimary"];
                    // F is assigned after the fields. Reading through F before SetupVariables runs
                    // throws.
                    this.F = new FAccessor(this);
                }


                /// <summary>
                /// Defines the structure accessor.
                /// </summary>
                [Dalsavik.Libraries.Translation.Invariant]
                public struct FAccessor {
                    /// <summary>
                    /// Entity used to create this structure accessor.
                    /// </summary>
                    private DBI_PurchaseOrderTemplateLinkedWorkOrderTemplatesTreeview this_table;
                    /// <summary>Constructor.</summary>
                    public FAccessor(DBI_PurchaseOrderTemplateLinkedWorkOrderTemplatesTreeview this_table) {
                        // Only the table reference is kept. Each property reads the current
                        // backing field.
                        this.this_table = this_table;
                    }
                    /// <summary>
                    /// Defines a macro-action "PurchaseOrderTemplateLinkedWorkOrderTemplatesTreeview.Id".
                    /// </summary>
                    public Dalsavik.Libraries.DBILibrary.DBI_Column Id => this_table.__Id;
                    /// <summary>
                    /// Defines a macro-action "PurchaseOrderTemplateLinkedWorkOrderTemplatesTreeview.FilterID".
                    /// </summary>
                    public Dalsavik.Libraries.DBILibrary.DBI_Column FilterID => this_table.__FilterID;
                    /// <summary>
                    /// Defines a macro-action "PurchaseOrderTemplateLinkedWorkOrderTemplatesTreeview.DisplayID".
                    /// </summary>
                    public Dalsavik.Libraries.DBILibrary.DBI_Column DisplayID => this_table.__DisplayID;
                    /// <summary>
                    /// Defines a macro-action "PurchaseOrderTemplateLinkedWorkOrderTemplatesTreeview.IsPrimary".
                    /// </summary>
                    public Dalsavik.Libraries.DBILibrary.DBI_Column IsPrimary => this_table.__IsPrimary;

                }
            }

            /// <summary>
            /// <para>A description of the database structure and relationships.</para>
            /// </summary>
            public class DBI_ContactReport : Dalsavik.Libraries.DBILibrary.DBI_Table {
                /// <summary>
                /// A property access to exported field, index, and constraint information.
                /// </summary>
                public FAccessor F;

                /// <summary>The backing store accessed as Id.</summary>
                private Dalsavik.Libraries.DBILibrary.DBI_Column __Id;
                /// <summary>The backing store accessed as ContactID.</summary>
                private Dalsavik.Libraries.DBILibrary.DBI_Column __ContactID;
                /// <summary>The backing store accessed as ContactRelationship.</summary>
                private Dalsavik.Libraries.DBILibrary.DBI_Column __ContactRelationship;
                /// <summary>
                /// The report entry is named ContactReport, and its typed data table comes from
                /// this factory.
                /// </summary>
                internal DBI_ContactReport()
                    : base("ContactReport", (tableSchema, s) => new ContactReportDataTable(tableSchema, s)) {
                }

                /// <inheritdoc/>   
                /// <remarks>Set up our managed-access-equivalents to our columns.</remarks>
                public override void SetupVariables() {
                    // Three columns are bound by name. ContactRelationship is looked up like the
                    // ID columns, so a rename in the schema must be repeated here.
                    this.__Id = this.Columns["Id"];
                    this.__ContactID = this.Columns["ContactID"];
                    this.__ContactRelationship = this.Columns["ContactRelationship"];
                    // F is set once the fields are in place. It has no table reference before this
                    // line.
                    this.F = new FAccessor(this);
                }


                /// <summary>
                /// Defines the structure accessor.
                /// </summary>
                [Dalsavik.Libraries.Translation.Invariant]
                public struct FAccessor {
                    /// <summary>
                    /// Entity used to create this structure accessor.
                    /// </summary>
                    private DBI_ContactReport this_table;
                    /// <summary>Constructor.</summary>
                    public FAccessor(DBI_ContactReport this_table) {
                        // The accessor holds the table, not copies of the columns.
                        this.this_table = this_table;
                    }
                    /// <summary>
                    /// Defines a macro-action "ContactReport.Id".
                    /// </summary>
                    public Dalsavik.Libraries.DBILibrary.DBI_Column Id => this_table.__Id;
                    /// <summary>
                    /// Defines a macro-action "ContactReport.ContactID".
                    /// </summary>
                    public Dalsavik.Libraries.DBILibrary.DBI_Column ContactID => this_table.__ContactID;
                    /// <summary>
                    /// Defines a macro-action "ContactReport.ContactRelationship".
                    /// </summary>
                    public Dalsavik.Libraries.DBILibrary.DBI_Column ContactRelationship => this_table.__ContactRelationship;

                }
            }

            /// <summary>
            /// <para>A description of the database structure and relationships.</para>
            /// </summary>
            public class DBI_UnitRelatedContact : Dalsavik.Libraries.DBILibrary.DBI_Table {
                /// <summary>
                /// A property access to exported field, index, and constraint information.
                /// </summary>
                public FAccessor F;

                /// <summary>The backing store accessed as Id.</summary>
                private Dalsavik.Libraries.DBILibrary.DBI_Column __Id;
                /// <summary>The backing store accessed as RelationshipID.</summary>
                private Dalsavik.Libraries.DBILibrary.DBI_Column __RelationshipID;
                /// <summary>The backing store accessed as UnitLocationID.</summary>
                private Dalsavik.Libraries.DBILibrary.DBI_Column __UnitLocationID;
                /// <summary>The backing store accessed as ContactID.</summary>
                private Dalsavik.Libraries.DBILibrary.DBI_Column __ContactID;
                /// <summary>
                /// This entry links a unit location, a contact and a relationship through three ID
                /// columns.
                /// </summary>
                internal DBI_UnitRelatedContact()
                    : base("UnitRelatedContact", (tableSchema, s) => new UnitRelatedContactDataTable(tableSchema, s)) {
                }

                /// <inheritdoc/>   
                /// <remarks>Set up our managed-access-equivalents to our columns.</remarks>
                public override void SetupVariables() {
                    // Each of the four columns is bound by its exact schema name.
                    this.__Id = this.Columns["Id"];
                    this.__RelationshipID = this.Columns["RelationshipID"];
                    this.__UnitLocationID = this.Columns["UnitLocationID"];
                    this.__ContactID = this.Columns["ContactID"];
                    // F is built after the fields. Its properties dereference the stored table on
                    // every read.
                    this.F = new FAccessor(this);
                }


                /// <summary>
                /// Defines the structure accessor.
                /// </summary>
                [Dalsavik.Libraries.Translation.Invariant]
                public struct FAccessor {
                    /// <summary>
                    /// Entity used to create this structure accessor.
                    /// </summary>
                    private DBI_UnitRelatedContact this_table;
                    /// <summary>Constructor.</summary>
                    public FAccessor(DBI_UnitRelatedContact this_table) {
                        // Only the table reference is stored here.
                        this.this_table = this_table;
                    }
                    /// <summary>
                    /// Defines a macro-action "UnitRelatedContact.Id".
                    /// </summary>
                    public Dalsavik.Libraries.DBILibrary.DBI_Column Id => this_table.__Id;
                    /// <summary>
                    /// Defines a macro-action "UnitRelatedContact.RelationshipID".
                    /// </summary>
                    public Dalsavik.Libraries.DBILibrary.DBI_Column RelationshipID => this_table.__RelationshipID;
                    /// <summary>
                    /// Defines a macro-action "UnitRelatedContact.UnitLocationID".
                    /// </summary>
                    public Dalsavik.Libraries.DBILibrary.DBI_Column UnitLocationID => this_table.__UnitLocationID;
                    /// <summary>
                    /// Defines a macro-action "UnitRelatedContact.ContactID".
                    /// </summary>
                    public Dalsavik.Libraries.DBILibrary.DBI_Column ContactID => this_table.__ContactID;

                }
            }

            /// <summary>
            /// <para>A description of the database structure and relationships.</para>
            /// </summary>
            public class DBI_Relationship : Dalsavik.Libraries.DBILibrary.DBI_Table {
                /// <summary>
                /// A property access to exported field, index, and constraint information.
                /// </summary>
                public FAccessor F;

                /// <summary>The backing store accessed as Id.</summary>
                private Dalsavik.Libraries.DBILibrary.DBI_Column __Id;
                /// <summary>The backing store accessed as Code.</summary>
                private Dalsavik.Libraries.DBILibrary.DBI_Column __Code;
                /// <summary>The backing store accessed as Desc.</summary>
                private Dalsavik.Libraries.DBILibrary.DBI_Column __Desc;
                /// <summary>The backing store accessed as Comment.</summary>
                private Dalsavik.Libraries.DBILibrary.DBI_Column __Comment;
                /// <summary>The backing store accessed as BAsRelatedToAPhrase.</summary>
                private Dalsavik.Libraries.DBILibrary.DBI_Column __BAsRelatedToAPhrase;
                /// <summary>The backing store accessed as AAsRelatedToBPhrase.</summary>
                private Dalsavik.Libraries.DBILibrary.DBI_Column __AAsRelatedToBPhrase;
                /// <summary>The backing store accessed as AType.</summary>
                private Dalsavik.Libraries.DBILibrary.DBI_Column __AType;
                /// <summary>The backing store accessed as BType.</summary>
                private Dalsavik.Libraries.DBILibrary.DBI_Column __BType;
                /// <summary>
                /// The Relationship table name and its typed data table factory are fixed here.
                /// </summary>
                internal DBI_Relationship()
                    : base("Relationship", (tableSchema, s) => new RelationshipDataTable(tableSchema, s)) {
                }

                /// <inheritdoc/>   
                /// <remarks>Set up our managed-access-equivalents to our columns.</remarks>
                public override void SetupVariables() {
                    // Eight columns are bound by name, including the paired A/B phrase and type
                    // columns. Swapping the A and B strings would silently exchange which column
                    // each field refers to.
                    this.__Id = this.Columns["Id"];
                    this.__Code = this.Columns["Code"];
                    this.__Desc = this.Columns["Desc"];
                    this.__Comment = this.Columns["Comment"];
                    this.__BAsRelatedToAPhrase = this.Columns["BAsRelatedToAPhrase"];
                    this.__AAsRelatedToBPhrase = this.Columns["AAsRelatedToBPhrase"];
                    this.__AType = this.Columns["AType"];
                    this.__BType = this.Columns["BType"];
                    // F is assigned last. Before this, its default state has a null table
                    // reference.
                    this.F = new FAccessor(this);
                }


                /// <summary>
                /// Defines the structure accessor.
                /// </summary>
                [Dalsavik.Libraries.Translation.Invariant]
                public struct FAccessor {
                    /// <summary>
                    /// Entity used to create this structure accessor.
                    /// </summary>
                    private DBI_Relationship this_table;
                    /// <summary>Constructor.</summary>
                    public FAccessor(DBI_Relationship this_table) {
                        // The accessor reads fields through this reference each time, so it
                        // reflects the current column fields.
                        this.this_table = this_table;
                    }
                    /// <summary>
                    /// Defines a macro-action "Relationship.Id".
                    /// </summary>
                    public Dalsavik.Libraries.DBILibrary.DBI_Column Id => this_table.__Id;
                    /// <summary>
                    /// Defines a macro-action "Relationship.Code".
                    /// </summary>
                    public Dalsavik.Libraries.DBILibrary.DBI_Column Code => this_table.__Code;
                    /// <summary>
                    /// Defines a macro-action "Relationship.Desc".
                    /// </summary>
                    public Dalsavik.Libraries.DBILibrary.DBI_Column Desc => this_table.__Desc;
                    /// <summary>
                    /// Defines a macro-action "Relationship.Comment".
                    /// </summary>
                    public Dalsavik.Libraries.DBILibrary.DBI_Column Comment => this_table.__Comment;
                    /// <summary>
                    /// Defines a macro-action "Relationship.BAsRelatedToAPhrase".
                    /// </summary>
                    public Dalsavik.Libraries.DBILibrary.DBI_Column BAsRelatedToAPhrase => this_table.__BAsRelatedToAPhrase;
                    /// <summary>
                    /// Defines a macro-action "Relationship.AAsRelatedToBPhrase".
                    /// </summary>
                    public Dalsavik.Libraries.DBILibrary.DBI_Column AAsRelatedToBPhrase => this_table.__AAsRelatedToBPhrase;
                    /// <summary>
                    /// Defines a macro-action "Relationship.AType".
                    /// </summary>
                    public Dalsavik.Libraries.DBILibrary.DBI_Column AType => this_table.__AType;
                    /// <summary>
                    /// Defines a macro-action "Relationship.BType".
                    /// </summary>
                    public Dalsavik.Libraries.DBILibrary.DBI_Column BType => this_table.__BType;

                }
            }

            /// <summary>
            /// <para>A description of the database structure and relationships.</para>
            /// </summary>
            public class DBI_ContactFunctions : Dalsavik.Libraries.DBILibrary.DBI_Table {
                /// <summary>
                /// A property access to exported field, index, and constraint information.
                /// </summary>
                public FAccessor F;

                /// <summary>The backing store accessed as Id.</summary>
                private Dalsavik.Libraries.DBILibrary.DBI_Column __Id;
                /// <summary>The backing store accessed as TableEnum.</summary>
                private Dalsavik.Libraries.DBILibrary.DBI_Column __TableEnum;
                /// <summary>The backing store accessed as ParentContactID.</summary>
                private Dalsavik.Libraries.DBILibrary.DBI_Column __ParentContactID;
                /// <summary>The backing store accessed as ContactID.</summary>
                private Dalsavik.Libraries.DBILibrary.DBI_Column __ContactID;
                /// <summary>The backing store accessed as RequestorID.</summary>
                private Dalsavik.Libraries.DBILibrary.DBI_Column __RequestorID;
                /// <summary>The backing store accessed as BillableRequestorID.</summary>
                private Dalsavik.Libraries.DBILibrary.DBI_Column __BillableRequestorID;
                /// <summary>The backing store accessed as EmployeeID.</summary>
                private Dalsavik.Libraries.DBILibrary.DBI_Column __EmployeeID;
                /// <summary>The backing store accessed as VendorID.</summary>
                private Dalsavik.Libraries.DBILibrary.DBI_Column __VendorID;
                /// <summary>The backing store accessed as RequestAssigneeID.</summary>
                private Dalsavik.Libraries.DBILibrary.DBI_Column __RequestAssigneeID;
                /// <summary>The backing store accessed as WorkOrderAssigneeID.</summary>
                private Dalsavik.Libraries.DBILibrary.DBI_Column __WorkOrderAssigneeID;
                /// <summary>The backing store accessed as PurchaseOrderAssigneeID.</summary>
                private Dalsavik.Libraries.DBILibrary.DBI_Column __PurchaseOrderAssigneeID;
                /// <summary>The backing store accessed as UserID.</summary>
                private Dalsavik.Libraries.DBILibrary.DBI_Column __UserID;
                /// <summary>
                /// ContactFunctions carries one ID column per contact role, plus TableEnum and
                /// ParentContactID. Its typed data table comes from this factory.
                /// </summary>
                internal DBI_ContactFunctions()
                    : base("ContactFunctions", (tableSchema, s) => new ContactFunctionsDataTable(tableSchema, s)) {
                }

                /// <inheritdoc/>   
                /// <remarks>Set up our managed-access-equivalents to our columns.</remarks>
                public override void SetupVariables() {
                    // Twelve columns are bound by exact name. Adding or removing a role column in
                    // the schema needs a matching field, lookup line and accessor property.
                    this.__Id = this.Columns["Id"];
                    this.__TableEnum = this.Columns["TableEnum"];
                    this.__ParentContactID = this.Columns["ParentContactID"];
                    this.__ContactID = this.Columns["ContactID"];
                    this.__RequestorID = this.Columns["RequestorID"];
                    this.__BillableRequestorID = this.Columns["BillableRequestorID"];
                    this.__EmployeeID = this.Columns["EmployeeID"];
                    this.__VendorID = this.Columns["VendorID"];
                    this.__RequestAssigneeID = this.Columns["RequestAssigneeID"];
                    this.__WorkOrderAssigneeID = this.Columns["WorkOrderAssigneeID"];
                    this.__PurchaseOrderAssigneeID = this.Columns["PurchaseOrderAssigneeID"];
                    this.__UserID = this.Columns["UserID"];
                    // F is set after all twelve fields. Reading through it before SetupVariables
                    // runs throws a NullReferenceException.
                    this.F = new FAccessor(this);
                }


                /// <summary>
                /// Defines the structure accessor.
                /// </summary>
                [Dalsavik.Libraries.Translation.Invariant]
                public struct FAccessor {
                    /// <summary>
                    /// Entity used to create this structure accessor.
                    /// </summary>
                    private DBI_ContactFunctions this_table;
                    /// <summary>Constructor.</summary>
                    public FAccessor(DBI_ContactFunctions this_table) {
                        // Only the table reference is stored. Role columns are read from the
                        // table's fields on each access.
                        this.this_table = this_table;
                    }
                    /// <summary>
                    /// Defines a macro-action "ContactFunctions.Id".
                    /// </summary>
                    public Dalsavik.Libraries.DBILibrary.DBI_Column Id => this_table.__Id;
                    /// <summary>
                    /// Defines a macro-action "ContactFunctions.TableEnum".
                    /// </summary>
                    public Dalsavik.Libraries.DBILibrary.DBI_Column TableEnum => this_table.__TableEnum;
                    /// <summary>
                    /// Defines a macro-action "ContactFunctions.ParentContactID".
                    /// </summary>
                    public Dalsavik.Libraries.DBILibrary.DBI_Column ParentContactID => this_table.__ParentContactID;
                    /// <summary>
                    /// Defines a macro-action "ContactFunctions.ContactID".
                    /// </summary>
                    public Dalsavik.Libraries.DBILibrary.DBI_Column ContactID => this_table.__ContactID;
                    /// <summary>
                    /// Defines a macro-action "ContactFunctions.RequestorID".
                    /// </summary>
                    public Dalsavik.Libraries.DBILibrary.DBI_Column RequestorID => this_table.__RequestorID;
                    /// <summary>
                    /// Defines a macro-action "ContactFunctions.BillableRequestorID".
                    /// </summary>
                    public Dalsavik.Libraries.DBILibrary.DBI_Column BillableRequestorID => this_table.__BillableRequestorID;
                    /// <summary>
                    /// Defines a macro-action "ContactFunctions.EmployeeID".
                    /// </summary>
                    public Dalsavik.Libraries.DBILibrary.DBI_Column EmployeeID => this_table.__EmployeeID;
                    /// <summary>
                    /// Defines a macro-action "ContactFunctions.VendorID".
                    /// </summary>
                    public Dalsavik.Libraries.DBILibrary.DBI_Column VendorID => this_table.__VendorID;
                    /// <summary>
                    /// Defines a macro-action "ContactFunctions.RequestAssigneeID".
                    /// </summary>
                    public Dalsavik.Libraries.DBILibrary.DBI_Column RequestAssigneeID => this_table.__RequestAssigneeID;
                    /// <summary>
                    /// Defines a macro-action "ContactFunctions.WorkOrderAssigneeID".
                    /// </summary>
                    public Dalsavik.Libraries.DBILibrary.DBI_Column WorkOrderAssigneeID => this_table.__WorkOrderAssigneeID;
                    /// <summary>
                    /// Defines a macro-action "ContactFunctions.PurchaseOrderAssigneeID".
                    /// </summary>
                    public Dalsavik.Libraries.DBILibrary.DBI_Column PurchaseOrderAssigneeID => this_table.__PurchaseOrderAssigneeID;
                    /// <summary>
                    /// Defines a macro-action "ContactFunctions.UserID".
                    /// </summary>
                    public Dalsavik.Libraries.DBILibrary.DBI_Column UserID => this_table.__UserID;

                }
            }
        }


    }
}
