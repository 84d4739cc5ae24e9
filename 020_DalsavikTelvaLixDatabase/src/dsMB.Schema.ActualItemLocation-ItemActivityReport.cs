/*
 * Defines typed schema descriptors for eleven tables or views, each a DBI_Table nested in
 * dsMB.SchemaClass. Each constructor passes the base a table name and a delegate that builds the
 * matching typed DataTable from a table schema and an IServer. SetupVariables then looks up each
 * declared column by its exact name in the inherited Columns collection and stores it in a private
 * field. It creates the F accessor only after those lookups, so F can be used only once
 * SetupVariables has run. Each FAccessor struct reads the table's private fields through a
 * back-reference, which gives callers named, get-only column handles such as F.OnHand in place of
 * string lookups.
 */
namespace Dalsavik.TelvaLix.Database {
#pragma warning disable CS3014
    using System.Data;
    using System.Data.Common;
    using System.Data.SqlClient;
    using System.Resources;
    using Dalsavik.Libraries;
    using Dalsavik.Libraries.DBAccess;
    using Dalsavik.Libraries.DBILibrary;
    using Dalsavik.Libraries.Translation;
    using Dalsavik.Libraries.XAF.Database.Service;
    /// <summary>
    ///This is the Schema Definition the Dalsavik Typed DataSet for TelvaLix
    ///</summary>
    public partial class dsMB : XAFDataSet {
        /// <summary>
        /// Known Schema Definitions for tables and views
        ///</summary>
        public partial class SchemaClass : DBI_Database {
            /// <summary>
            /// Schema descriptor for ActualItemLocation, the widest table here with fourteen cached
            /// column handles. All of them are reached through F after SetupVariables.
            /// </summary>
            public class DBI_ActualItemLocation : DBI_Table { 
                /// <summary>
                /// Holds a default FAccessor until SetupVariables assigns it. At that point
                /// this_table is null, so reading any F property earlier throws
                /// NullReferenceException. Because FAccessor is a struct, reading F hands out a
                /// copy, but every copy shares the same table reference and so sees the current
                /// column fields.
                /// </summary>
                public FAccessor F;
                /// <summary>
                /// Cached column handles, null until SetupVariables fills them by name. Each one is
                /// exposed by the FAccessor property of the same name without the underscores.
                /// </summary>
                private DBI_Column __Id;
                private DBI_Column __ItemLocationID;
                private DBI_Column __CostCenterID;
                private DBI_Column __EffectiveMinimum;
                private DBI_Column __EffectiveMaximum;
                private DBI_Column __OnHand;
                private DBI_Column __OnOrder;
                private DBI_Column __OnReserve;
                private DBI_Column __Available;
                private DBI_Column __Shortage;
                private DBI_Column __UnitCost;
                private DBI_Column __TotalCost;
                private DBI_Column __PermanentItemLocationID;
                private DBI_Column __TemporaryItemLocationID;
                /// <summary>
                /// Internal, so only code in this assembly can build the descriptor. The factory
                /// delegate uses its tableSchema argument rather than this instance, and it creates
                /// an ActualItemLocationDataTable for whatever schema and server it is called with.
                /// </summary>
                internal DBI_ActualItemLocation()
                        : base("ActualItemLocation", delegate(DBI_Table tableSchema, IServer s) { return new ActualItemLocationDataTable(tableSchema, s); } ) {
                }
                /// <summary>
                /// Relies on Columns already holding these names, because every lookup uses the
                /// literal column name. Renaming a column means changing the string here as well as
                /// the matching field and FAccessor property. If any one of those is missed, the
                /// property keeps returning a stale or null handle.
                /// </summary>
                public override void SetupVariables() {
                    __Id = Columns["Id"];
                    __ItemLocationID = Columns["ItemLocationID"];
                    __CostCenterID = Columns["CostCenterID"];
                    __EffectiveMinimum = Columns["EffectiveMinimum"];
                    __EffectiveMaximum = Columns["EffectiveMaximum"];
                    __OnHand = Columns["OnHand"];
                    __OnOrder = Columns["OnOrder"];
                    __OnReserve = Columns["OnReserve"];
                    __Available = Columns["Available"];
                    __Shortage = Columns["Shortage"];
                    __UnitCost = Columns["UnitCost"];
                    __TotalCost = Columns["TotalCost"];
                    __PermanentItemLocationID = Columns["PermanentItemLocationID"];
                    __TemporaryItemLocationID = Columns["TemporaryItemLocationID"];
                    // Assigned last, after all fourteen fields are set, so F is not available
                    // while the fields are still being filled. Passing this gives the struct the
                    // back-reference that its properties read through.
                    F = new FAccessor(this);
                }
                /// <summary>
                /// Nested inside the table class, so it can read the table's private __ fields
                /// directly. It stores no column values of its own, only the table reference, and
                /// each property reads the field at the moment it is called.
                /// </summary>
                [Dalsavik.Libraries.Translation.Invariant]
                public struct FAccessor {
                    /// <summary>
                    /// The accessor's only state. A default-constructed FAccessor leaves it null.
                    /// </summary>
                    private DBI_ActualItemLocation this_table;
                    /// <summary>
                    /// Accepts a null argument without complaint. The problem only appears as a
                    /// NullReferenceException when a property is later read.
                    /// </summary>
                    public FAccessor(DBI_ActualItemLocation this_table) {
                        this.this_table = this_table;
                    }
                    /// <summary>
                    /// Example: after SetupVariables, F.Id returns the same DBI_Column object that
                    /// Columns["Id"] returned during that call, not a new one.
                    /// </summary>
                    public DBI_Column Id { get { return this_table.__Id; } }
                    public DBI_Column ItemLocationID { get { return this_table.__ItemLocationID; } }
                    public DBI_Column CostCenterID { get { return this_table.__CostCenterID; } }
                    public DBI_Column EffectiveMinimum { get { return this_table.__EffectiveMinimum; } }
                    public DBI_Column EffectiveMaximum { get { return this_table.__EffectiveMaximum; } }
                    public DBI_Column OnHand { get { return this_table.__OnHand; } }
                    public DBI_Column OnOrder { get { return this_table.__OnOrder; } }
                    public DBI_Column OnReserve { get { return this_table.__OnReserve; } }
                    public DBI_Column Available { get { return this_table.__Available; } }
                    public DBI_Column Shortage { get { return this_table.__Shortage; } }
                    public DBI_Column UnitCost { get { return this_table.__UnitCost; } }
                    public DBI_Column TotalCost { get { return this_table.__TotalCost; } }
                    public DBI_Column PermanentItemLocationID { get { return this_table.__PermanentItemLocationID; } }
                    public DBI_Column TemporaryItemLocationID { get { return this_table.__TemporaryItemLocationID; } }
                }
            }; 
            /// <summary>
            /// Descriptor for RelativeLocation with nine columns. ContainingLocationID and
            /// LocationID also appear in DBI_TemporaryStorage, but each class caches its own
            /// DBI_Column objects from its own Columns collection, so the handles are never shared
            /// between tables.
            /// </summary>
            public class DBI_RelativeLocation : DBI_Table { 
                /// <summary>
                /// Follows the same rule as every other F: it is unusable until SetupVariables
                /// runs, and copies stay tied to this table instance.
                /// </summary>
                public FAccessor F;
                private DBI_Column __Id;
                private DBI_Column __ContainingLocationID;
                private DBI_Column __Code;
                private DBI_Column __Hidden;
                private DBI_Column __ExternalTag;
                private DBI_Column __LocationID;
                private DBI_Column __PermanentStorageID;
                private DBI_Column __PlainRelativeLocationID;
                private DBI_Column __UnitID;
                /// <summary>
                /// The factory produces a RelativeLocationDataTable from the schema and server
                /// passed to it, and the base keeps it alongside the "RelativeLocation" name.
                /// </summary>
                internal DBI_RelativeLocation()
                        : base("RelativeLocation", delegate(DBI_Table tableSchema, IServer s) { return new RelativeLocationDataTable(tableSchema, s); } ) {
                }
                /// <summary>
                /// Nine lookups followed by the accessor. Adding a column takes three edits: a new
                /// field, a lookup here and a property in FAccessor. A property without a lookup
                /// here returns null.
                /// </summary>
                public override void SetupVariables() {
                    __Id = Columns["Id"];
                    __ContainingLocationID = Columns["ContainingLocationID"];
                    __Code = Columns["Code"];
                    __Hidden = Columns["Hidden"];
                    __ExternalTag = Columns["ExternalTag"];
                    __LocationID = Columns["LocationID"];
                    __PermanentStorageID = Columns["PermanentStorageID"];
                    __PlainRelativeLocationID = Columns["PlainRelativeLocationID"];
                    __UnitID = Columns["UnitID"];
                    // Assigned only after the nine fields are set, for the same reason as in the
                    // other descriptors.
                    F = new FAccessor(this);
                }
                [Dalsavik.Libraries.Translation.Invariant]
                public struct FAccessor {
                    /// <summary>
                    /// Back-reference that every property below dereferences.
                    /// </summary>
                    private DBI_RelativeLocation this_table;
                    public FAccessor(DBI_RelativeLocation this_table) {
                        this.this_table = this_table;
                    }
                    public DBI_Column Id { get { return this_table.__Id; } }
                    public DBI_Column ContainingLocationID { get { return this_table.__ContainingLocationID; } }
                    public DBI_Column Code { get { return this_table.__Code; } }
                    public DBI_Column Hidden { get { return this_table.__Hidden; } }
                    public DBI_Column ExternalTag { get { return this_table.__ExternalTag; } }
                    public DBI_Column LocationID { get { return this_table.__LocationID; } }
                    public DBI_Column PermanentStorageID { get { return this_table.__PermanentStorageID; } }
                    public DBI_Column PlainRelativeLocationID { get { return this_table.__PlainRelativeLocationID; } }
                    public DBI_Column UnitID { get { return this_table.__UnitID; } }
                }
            }; 
            /// <summary>
            /// Descriptor for ItemPrice with eight columns. Quantity, Cost and UnitCost are
            /// separate handles, and this class only locates them; it does no arithmetic between
            /// them.
            /// </summary>
            public class DBI_ItemPrice : DBI_Table { 
                public FAccessor F;
                private DBI_Column __Id;
                private DBI_Column __EffectiveDate;
                private DBI_Column __ItemID;
                private DBI_Column __VendorID;
                private DBI_Column __PurchaseOrderText;
                private DBI_Column __Quantity;
                private DBI_Column __Cost;
                private DBI_Column __UnitCost;
                /// <summary>
                /// Internal constructor with an ItemPriceDataTable factory. The descriptor's column
                /// state stays empty until SetupVariables runs.
                /// </summary>
                internal DBI_ItemPrice()
                        : base("ItemPrice", delegate(DBI_Table tableSchema, IServer s) { return new ItemPriceDataTable(tableSchema, s); } ) {
                }
                /// <summary>
                /// Eight name lookups. The strings must match the Columns keys exactly, including
                /// case where the collection compares that way.
                /// </summary>
                public override void SetupVariables() {
                    __Id = Columns["Id"];
                    __EffectiveDate = Columns["EffectiveDate"];
                    __ItemID = Columns["ItemID"];
                    __VendorID = Columns["VendorID"];
                    __PurchaseOrderText = Columns["PurchaseOrderText"];
                    __Quantity = Columns["Quantity"];
                    __Cost = Columns["Cost"];
                    __UnitCost = Columns["UnitCost"];
                    // Assigned after all eight fields are set.
                    F = new FAccessor(this);
                }
                [Dalsavik.Libraries.Translation.Invariant]
                public struct FAccessor {
                    /// <summary>
                    /// Back-reference to the owning ItemPrice descriptor.
                    /// </summary>
                    private DBI_ItemPrice this_table;
                    public FAccessor(DBI_ItemPrice this_table) {
                        this.this_table = this_table;
                    }
                    public DBI_Column Id { get { return this_table.__Id; } }
                    public DBI_Column EffectiveDate { get { return this_table.__EffectiveDate; } }
                    public DBI_Column ItemID { get { return this_table.__ItemID; } }
                    public DBI_Column VendorID { get { return this_table.__VendorID; } }
                    public DBI_Column PurchaseOrderText { get { return this_table.__PurchaseOrderText; } }
                    public DBI_Column Quantity { get { return this_table.__Quantity; } }
                    public DBI_Column Cost { get { return this_table.__Cost; } }
                    public DBI_Column UnitCost { get { return this_table.__UnitCost; } }
                }
            }; 
            /// <summary>
            /// Three-column descriptor. ActualItemLocationID and WorkOrderID are plain column
            /// handles here, and nothing in this class ties them to DBI_ActualItemLocation or to
            /// any other descriptor.
            /// </summary>
            public class DBI_TemporaryItemLocation : DBI_Table { 
                public FAccessor F;
                private DBI_Column __Id;
                private DBI_Column __ActualItemLocationID;
                private DBI_Column __WorkOrderID;
                /// <summary>
                /// Factory builds a TemporaryItemLocationDataTable from the schema and server it
                /// receives.
                /// </summary>
                internal DBI_TemporaryItemLocation()
                        : base("TemporaryItemLocation", delegate(DBI_Table tableSchema, IServer s) { return new TemporaryItemLocationDataTable(tableSchema, s); } ) {
                }
                /// <summary>
                /// Even with only three lookups the order matters. F is assigned last, so the
                /// accessor is not available while the fields are still being filled.
                /// </summary>
                public override void SetupVariables() {
                    __Id = Columns["Id"];
                    __ActualItemLocationID = Columns["ActualItemLocationID"];
                    __WorkOrderID = Columns["WorkOrderID"];
                    F = new FAccessor(this);
                }
                [Dalsavik.Libraries.Translation.Invariant]
                public struct FAccessor {
                    /// <summary>
                    /// Back-reference to the owning TemporaryItemLocation descriptor.
                    /// </summary>
                    private DBI_TemporaryItemLocation this_table;
                    public FAccessor(DBI_TemporaryItemLocation this_table) {
                        this.this_table = this_table;
                    }
                    public DBI_Column Id { get { return this_table.__Id; } }
                    public DBI_Column ActualItemLocationID { get { return this_table.__ActualItemLocationID; } }
                    public DBI_Column WorkOrderID { get { return this_table.__WorkOrderID; } }
                }
            }; 
            /// <summary>
            /// The smallest descriptor here, caching only two columns: Id and ItemLocationID.
            /// </summary>
            public class DBI_TemplateItemLocation : DBI_Table { 
                public FAccessor F;
                private DBI_Column __Id;
                private DBI_Column __ItemLocationID;
                /// <summary>
                /// Factory creates a TemplateItemLocationDataTable from the schema and server it
                /// receives.
                /// </summary>
                internal DBI_TemplateItemLocation()
                        : base("TemplateItemLocation", delegate(DBI_Table tableSchema, IServer s) { return new TemplateItemLocationDataTable(tableSchema, s); } ) {
                }
                /// <summary>
                /// Two lookups, then the accessor, following the same order as every other
                /// SetupVariables in this class.
                /// </summary>
                public override void SetupVariables() {
                    __Id = Columns["Id"];
                    __ItemLocationID = Columns["ItemLocationID"];
                    F = new FAccessor(this);
                }
                [Dalsavik.Libraries.Translation.Invariant]
                public struct FAccessor {
                    /// <summary>
                    /// Back-reference to the owning TemplateItemLocation descriptor.
                    /// </summary>
                    private DBI_TemplateItemLocation this_table;
                    public FAccessor(DBI_TemplateItemLocation this_table) {
                        this.this_table = this_table;
                    }
                    public DBI_Column Id { get { return this_table.__Id; } }
                    public DBI_Column ItemLocationID { get { return this_table.__ItemLocationID; } }
                }
            }; 
            /// <summary>
            /// Descriptor for TemporaryStorage with four columns. WorkOrderID also appears in
            /// DBI_TemporaryItemLocation, but each table resolves its own handle.
            /// </summary>
            public class DBI_TemporaryStorage : DBI_Table { 
                public FAccessor F;
                private DBI_Column __Id;
                private DBI_Column __ContainingLocationID;
                private DBI_Column __LocationID;
                private DBI_Column __WorkOrderID;
                /// <summary>
                /// Factory creates a TemporaryStorageDataTable from the schema and server it
                /// receives.
                /// </summary>
                internal DBI_TemporaryStorage()
                        : base("TemporaryStorage", delegate(DBI_Table tableSchema, IServer s) { return new TemporaryStorageDataTable(tableSchema, s); } ) {
                }
                /// <summary>
                /// Four lookups, then F.
                /// </summary>
                public override void SetupVariables() {
                    __Id = Columns["Id"];
                    __ContainingLocationID = Columns["ContainingLocationID"];
                    __LocationID = Columns["LocationID"];
                    __WorkOrderID = Columns["WorkOrderID"];
                    F = new FAccessor(this);
                }
                [Dalsavik.Libraries.Translation.Invariant]
                public struct FAccessor {
                    /// <summary>
                    /// Back-reference to the owning TemporaryStorage descriptor.
                    /// </summary>
                    private DBI_TemporaryStorage this_table;
                    public FAccessor(DBI_TemporaryStorage this_table) {
                        this.this_table = this_table;
                    }
                    public DBI_Column Id { get { return this_table.__Id; } }
                    public DBI_Column ContainingLocationID { get { return this_table.__ContainingLocationID; } }
                    public DBI_Column LocationID { get { return this_table.__LocationID; } }
                    public DBI_Column WorkOrderID { get { return this_table.__WorkOrderID; } }
                }
            }; 
            /// <summary>
            /// Descriptor for RationalizedInventoryActivityDeltas with nine columns. TotalQuantity
            /// and TotalCost sit beside Quantity and Cost as stored columns; this class computes no
            /// totals and only hands out the column handles.
            /// </summary>
            public class DBI_RationalizedInventoryActivityDeltas : DBI_Table { 
                public FAccessor F;
                private DBI_Column __Id;
                private DBI_Column __AccountingTransactionID;
                private DBI_Column __ItemLocationID;
                private DBI_Column __EffectiveDate;
                private DBI_Column __EntryDate;
                private DBI_Column __Quantity;
                private DBI_Column __Cost;
                private DBI_Column __TotalQuantity;
                private DBI_Column __TotalCost;
                /// <summary>
                /// Factory builds a RationalizedInventoryActivityDeltasDataTable.
                /// </summary>
                internal DBI_RationalizedInventoryActivityDeltas()
                        : base("RationalizedInventoryActivityDeltas", delegate(DBI_Table tableSchema, IServer s) { return new RationalizedInventoryActivityDeltasDataTable(tableSchema, s); } ) {
                }
                /// <summary>
                /// Nine lookups, with EffectiveDate and EntryDate resolved as two distinct columns,
                /// then the accessor.
                /// </summary>
                public override void SetupVariables() {
                    __Id = Columns["Id"];
                    __AccountingTransactionID = Columns["AccountingTransactionID"];
                    __ItemLocationID = Columns["ItemLocationID"];
                    __EffectiveDate = Columns["EffectiveDate"];
                    __EntryDate = Columns["EntryDate"];
                    __Quantity = Columns["Quantity"];
                    __Cost = Columns["Cost"];
                    __TotalQuantity = Columns["TotalQuantity"];
                    __TotalCost = Columns["TotalCost"];
                    F = new FAccessor(this);
                }
                [Dalsavik.Libraries.Translation.Invariant]
                public struct FAccessor {
                    /// <summary>
                    /// Back-reference to the owning RationalizedInventoryActivityDeltas descriptor.
                    /// </summary>
                    private DBI_RationalizedInventoryActivityDeltas this_table;
                    public FAccessor(DBI_RationalizedInventoryActivityDeltas this_table) {
                        this.this_table = this_table;
                    }
                    public DBI_Column Id { get { return this_table.__Id; } }
                    public DBI_Column AccountingTransactionID { get { return this_table.__AccountingTransactionID; } }
                    public DBI_Column ItemLocationID { get { return this_table.__ItemLocationID; } }
                    public DBI_Column EffectiveDate { get { return this_table.__EffectiveDate; } }
                    public DBI_Column EntryDate { get { return this_table.__EntryDate; } }
                    public DBI_Column Quantity { get { return this_table.__Quantity; } }
                    public DBI_Column Cost { get { return this_table.__Cost; } }
                    public DBI_Column TotalQuantity { get { return this_table.__TotalQuantity; } }
                    public DBI_Column TotalCost { get { return this_table.__TotalCost; } }
                }
            }; 
            /// <summary>
            /// Has the same five column names as DBI_UnitOfMeasure: Id, Code, Hidden, Desc and
            /// Comment. Its handles are still distinct objects resolved from this table's own
            /// Columns.
            /// </summary>
            public class DBI_ItemCategory : DBI_Table { 
                public FAccessor F;
                private DBI_Column __Id;
                private DBI_Column __Code;
                private DBI_Column __Hidden;
                private DBI_Column __Desc;
                private DBI_Column __Comment;
                internal DBI_ItemCategory()
                        : base("ItemCategory", delegate(DBI_Table tableSchema, IServer s) { return new ItemCategoryDataTable(tableSchema, s); } ) {
                }
                /// <summary>
                /// Five lookups, then F. The "Desc" lookup is the literal column name and must stay
                /// exactly as written.
                /// </summary>
                public override void SetupVariables() {
                    __Id = Columns["Id"];
                    __Code = Columns["Code"];
                    __Hidden = Columns["Hidden"];
                    __Desc = Columns["Desc"];
                    __Comment = Columns["Comment"];
                    F = new FAccessor(this);
                }
                [Dalsavik.Libraries.Translation.Invariant]
                public struct FAccessor {
                    /// <summary>
                    /// Back-reference to the owning ItemCategory descriptor.
                    /// </summary>
                    private DBI_ItemCategory this_table;
                    public FAccessor(DBI_ItemCategory this_table) {
                        this.this_table = this_table;
                    }
                    public DBI_Column Id { get { return this_table.__Id; } }
                    public DBI_Column Code { get { return this_table.__Code; } }
                    public DBI_Column Hidden { get { return this_table.__Hidden; } }
                    public DBI_Column Desc { get { return this_table.__Desc; } }
                    public DBI_Column Comment { get { return this_table.__Comment; } }
                }
            }; 
            /// <summary>
            /// Same five-column layout as DBI_ItemCategory. Code that takes a column from one of
            /// these two tables cannot use the handle from the other, because each handle comes
            /// from a separate descriptor.
            /// </summary>
            public class DBI_UnitOfMeasure : DBI_Table { 
                public FAccessor F;
                private DBI_Column __Id;
                private DBI_Column __Code;
                private DBI_Column __Hidden;
                private DBI_Column __Desc;
                private DBI_Column __Comment;
                internal DBI_UnitOfMeasure()
                        : base("UnitOfMeasure", delegate(DBI_Table tableSchema, IServer s) { return new UnitOfMeasureDataTable(tableSchema, s); } ) {
                }
                /// <summary>
                /// Five lookups, then F.
                /// </summary>
                public override void SetupVariables() {
                    __Id = Columns["Id"];
                    __Code = Columns["Code"];
                    __Hidden = Columns["Hidden"];
                    __Desc = Columns["Desc"];
                    __Comment = Columns["Comment"];
                    F = new FAccessor(this);
                }
                [Dalsavik.Libraries.Translation.Invariant]
                public struct FAccessor {
                    /// <summary>
                    /// Back-reference to the owning UnitOfMeasure descriptor.
                    /// </summary>
                    private DBI_UnitOfMeasure this_table;
                    public FAccessor(DBI_UnitOfMeasure this_table) {
                        this.this_table = this_table;
                    }
                    public DBI_Column Id { get { return this_table.__Id; } }
                    public DBI_Column Code { get { return this_table.__Code; } }
                    public DBI_Column Hidden { get { return this_table.__Hidden; } }
                    public DBI_Column Desc { get { return this_table.__Desc; } }
                    public DBI_Column Comment { get { return this_table.__Comment; } }
                }
            }; 
            /// <summary>
            /// Descriptor for ItemActivity with eight columns. TableEnum and ParentID are exposed
            /// as plain column handles, and no code here reads or interprets their values.
            /// </summary>
            public class DBI_ItemActivity : DBI_Table { 
                public FAccessor F;
                private DBI_Column __Id;
                private DBI_Column __TableEnum;
                private DBI_Column __ParentID;
                private DBI_Column __Quantity;
                private DBI_Column __Cost;
                private DBI_Column __UnitCost;
                private DBI_Column __ItemLocationID;
                private DBI_Column __AccountingTransactionID;
                /// <summary>
                /// Factory builds an ItemActivityDataTable from the schema and server it receives.
                /// </summary>
                internal DBI_ItemActivity()
                        : base("ItemActivity", delegate(DBI_Table tableSchema, IServer s) { return new ItemActivityDataTable(tableSchema, s); } ) {
                }
                /// <summary>
                /// Eight lookups, then the accessor.
                /// </summary>
                public override void SetupVariables() {
                    __Id = Columns["Id"];
                    __TableEnum = Columns["TableEnum"];
                    __ParentID = Columns["ParentID"];
                    __Quantity = Columns["Quantity"];
                    __Cost = Columns["Cost"];
                    __UnitCost = Columns["UnitCost"];
                    __ItemLocationID = Columns["ItemLocationID"];
                    __AccountingTransactionID = Columns["AccountingTransactionID"];
                    F = new FAccessor(this);
                }
                [Dalsavik.Libraries.Translation.Invariant]
                public struct FAccessor {
                    /// <summary>
                    /// Back-reference to the owning ItemActivity descriptor.
                    /// </summary>
                    private DBI_ItemActivity this_table;
                    public FAccessor(DBI_ItemActivity this_table) {
                        this.this_table = this_table;
                    }
                    public DBI_Column Id { get { return this_table.__Id; } }
                    public DBI_Column TableEnum { get { return this_table.__TableEnum; } }
                    public DBI_Column ParentID { get { return this_table.__ParentID; } }
                    public DBI_Column Quantity { get { return this_table.__Quantity; } }
                    public DBI_Column Cost { get { return this_table.__Cost; } }
                    public DBI_Column UnitCost { get { return this_table.__UnitCost; } }
                    public DBI_Column ItemLocationID { get { return this_table.__ItemLocationID; } }
                    public DBI_Column AccountingTransactionID { get { return this_table.__AccountingTransactionID; } }
                }
            }; 
            public partial class DBI_ItemActivityReport : DBI_Table { 
                /// <summary>
                /// Same lifecycle as every other F: it is a default struct with a null table
                /// reference until SetupVariables assigns it.
                /// </summary>
                public FAccessor F;
                private DBI_Column __Id;
                private DBI_Column __ActivityType;
                private DBI_Column __IsCorrection;
                private DBI_Column __QuantityChange;
                private DBI_Column __CostChange;
                private DBI_Column __ResultingQuantity;
                private DBI_Column __ResultingCost;
                private DBI_Column __ItemLocationID;
                private DBI_Column __AccountingTransactionID;
                /// <summary>
                /// Factory builds an ItemActivityReportDataTable from the schema and server it
                /// receives.
                /// </summary>
                internal DBI_ItemActivityReport()
                        : base("ItemActivityReport", delegate(DBI_Table tableSchema, IServer s) { return new ItemActivityReportDataTable(tableSchema, s); } ) {
                }
                /// <summary>
                /// Fills all nine column fields, from Id through AccountingTransactionID, before F
                /// is created.
                /// </summary>
                public override void SetupVariables() {
                    __Id = Columns["Id"];
                    __ActivityType = Columns["ActivityType"];
                    __IsCorrection = Columns["IsCorrection"];
                    __QuantityChange = Columns["QuantityChange"];
                    __CostChange = Columns["CostChange"];
                    __ResultingQuantity = Columns["ResultingQuantity"];
                    __ResultingCost = Columns["ResultingCost"];
                    __ItemLocationID = Columns["ItemLocationID"];
                    __AccountingTransactionID = Columns["AccountingTransactionID"];
                    // Assigned last, after the nine lookups.
                    F = new FAccessor(this);
                }
                [Dalsavik.Libraries.Translation.Invariant]
                public partial struct FAccessor {
                    /// <summary>
                    /// Uses the same back-reference scheme as the other accessors. It is null on a
                    /// default FAccessor and set by the constructor below.
                    /// </summary>
                    private DBI_ItemActivityReport this_table;
                    public FAccessor(DBI_ItemActivityReport this_table) {
                        this.this_table = this_table;
                    }
                    /// <summary>
                    /// Reads __Id at call time, so it returns null if SetupVariables has not yet
                    /// run on the referenced table.
                    /// </summary>
                    public DBI_Column Id { get { return this_table.__Id; } }
                }
            }; 
        }
    }
}
#pragma warning restore CS3014
