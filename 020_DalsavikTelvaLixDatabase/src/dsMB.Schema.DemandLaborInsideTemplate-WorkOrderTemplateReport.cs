/*
 * Describes a group of database tables for the schema. Each nested class ties a table name to a
 * factory that builds its data table, stores that table's columns by name, and exposes them
 * through a small accessor struct. The constructor only records the name and factory. The column
 * fields stay null until SetupVariables runs: it reads each column from the inherited Columns
 * lookup and then builds the accessor F over the table. Reading an accessor property before that
 * call throws, because F is still its default value and holds no table. Every class here follows
 * this pattern with its own name and column list.
 */
#pragma warning disable 218, 219, 169
using System;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;

using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.DBAccess;

using Dalsavik.Libraries;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.TypeInfo;
namespace Dalsavik.TelvaLix.Database {
	[Invariant]
	public partial class dsMB : XAFDataSet {
        [Invariant]
        public partial class SchemaClass : DBI_Database {
            public partial class DBI_DemandLaborInsideTemplate : DBI_Table {
                /// <summary>
                /// Value type that holds only a reference back to its table, so each property reads
                /// the table's stored column at the moment it is called, not a copy taken when the
                /// struct was built. Every copy of F points at the same table and so sees the same
                /// columns.
                /// </summary>
                [Invariant]
                public struct FAccessor {
                    /// <summary>
                    /// Null in a default accessor. Any property getter then dereferences null and
                    /// throws NullReferenceException, so F is usable only after SetupVariables has
                    /// assigned it.
                    /// </summary>
                    DBI_DemandLaborInsideTemplate this_table;
                    /// <summary>
                    /// Called from SetupVariables with the owning table. It stores the reference
                    /// and reads no column, so it does not depend on whether the column fields are
                    /// set yet.
                    /// </summary>
                    public FAccessor(DBI_DemandLaborInsideTemplate this_table) {
                        this.this_table=this_table;
                    }
                    /// <summary>
                    /// Returns whatever the table's __Id field holds when called: null before
                    /// SetupVariables, and the column found under "Id" after it.
                    /// </summary>
                    public DBI_Column Id {
                        get {
                            return this_table.__Id;
                        }
                    }
                    /// <summary>
                    /// Like Id, this looks up the field on each call, so it follows any later
                    /// reassignment of __DemandTemplateID.
                    /// </summary>
                    public DBI_Column DemandTemplateID {
                        get {
                            return this_table.__DemandTemplateID;
                        }
                    }
                    public DBI_Column LaborInsideID {
                        get {
                            return this_table.__LaborInsideID;
                        }
                    }
                    /// <summary>
                    /// Example: after SetupVariables, F.Quantity and Columns["Quantity"] return the
                    /// same column object, because this getter returns the field that was filled
                    /// from that lookup.
                    /// </summary>
                    public DBI_Column Quantity {
                        get {
                            return this_table.__Quantity;
                        }
                    }
                }

                /// <summary>
                /// Passes the table name and a factory to DBI_Table. The anonymous method captures
                /// nothing from this instance and builds the data table only from the tableSchema
                /// and server it is given. Because the constructor is internal, only code in this
                /// assembly can create the schema object.
                /// </summary>
                internal DBI_DemandLaborInsideTemplate() : base("DemandLaborInsideTemplate", delegate(DBI_Table tableSchema, IServer s) { return new DemandLaborInsideTemplateDataTable(tableSchema, s); }) {
                }

                /// <summary>
                /// Copies each named column from Columns into its field, then creates F. F reads
                /// the fields through the table at call time, so the order of the four assignments
                /// does not change what F returns once the method has finished.
                /// </summary>
                public override void SetupVariables() {
                    // This key must match the name the column is registered under in Columns. If a
                    // column is renamed, this string, the field and the accessor property have to
                    // change together.
                    __Id = Columns["Id"];
                    __DemandTemplateID = Columns["DemandTemplateID"];
                    __LaborInsideID = Columns["LaborInsideID"];
                    __Quantity = Columns["Quantity"];
                    // Each run replaces F with a fresh accessor. A copy of F taken earlier still
                    // refers to this same table, so it also sees the refreshed fields.
                    F = new FAccessor(this);
                }
            }
            /// <summary>
            /// Same shape as the labor table above, with OtherWorkInsideID in place of
            /// LaborInsideID: four columns stored in fields and exposed through F.
            /// </summary>
            public class DBI_DemandOtherWorkInsideTemplate : DBI_Table {
                /// <summary>
                /// Public field holding the default accessor until SetupVariables runs. Callers
                /// read columns as F.Id, F.Quantity and so on. Because it is a writable field,
                /// assigning default to it disconnects it from the table, and its getters then
                /// throw.
                /// </summary>
                public FAccessor F;
                [Invariant]
                public struct FAccessor {
                    /// <summary>
                    /// Back-reference set by the constructor. It is the only state the accessor
                    /// carries.
                    /// </summary>
                    DBI_DemandOtherWorkInsideTemplate this_table;
                    public FAccessor(DBI_DemandOtherWorkInsideTemplate this_table) {
                        this.this_table=this_table;
                    }
                    public DBI_Column Id {
                        get {
                            return this_table.__Id;
                        }
                    }
                    public DBI_Column DemandTemplateID {
                        get {
                            return this_table.__DemandTemplateID;
                        }
                    }
                    public DBI_Column OtherWorkInsideID {
                        get {
                            return this_table.__OtherWorkInsideID;
                        }
                    }
                    public DBI_Column Quantity {
                        get {
                            return this_table.__Quantity;
                        }
                    }
                }
                /// <summary>
                /// Private stores that start null and are filled by SetupVariables. The nested
                /// FAccessor can read them because a nested type has access to the private members
                /// of the type that encloses it.
                /// </summary>
                DBI_Column __Id;
                DBI_Column __DemandTemplateID;
                DBI_Column __OtherWorkInsideID;
                DBI_Column __Quantity;

                /// <summary>
                /// The factory creates a DemandOtherWorkInsideTemplateDataTable. Pairing this name
                /// with a different data table type would give the base class a table of the wrong
                /// kind.
                /// </summary>
                internal DBI_DemandOtherWorkInsideTemplate() : base("DemandOtherWorkInsideTemplate", delegate(DBI_Table tableSchema, IServer s) { return new DemandOtherWorkInsideTemplateDataTable(tableSchema, s); }) {
                }

                /// <summary>
                /// Fills the four fields by column name, then builds F last, so that F's getters
                /// return filled columns from the time this method returns.
                /// </summary>
                public override void SetupVariables() {
                    __Id = Columns["Id"];
                    __DemandTemplateID = Columns["DemandTemplateID"];
                    __OtherWorkInsideID = Columns["OtherWorkInsideID"];
                    __Quantity = Columns["Quantity"];
                    F = new FAccessor(this);
                }
            }
            /// <summary>
            /// Five-column table. Besides Id and DemandTemplateID it holds TableEnum, ItemID and
            /// WorkOrderExpenseModelEntryID, each exposed by a matching F property.
            /// </summary>
            public class DBI_WorkOrderTemplateItems : DBI_Table {
                public FAccessor F;
                [Invariant]
                public struct FAccessor {
                    /// <summary>
                    /// Back-reference used by every getter below. It is null in a default struct,
                    /// so these getters throw until SetupVariables has built F.
                    /// </summary>
                    DBI_WorkOrderTemplateItems this_table;
                    public FAccessor(DBI_WorkOrderTemplateItems this_table) {
                        this.this_table=this_table;
                    }
                    public DBI_Column Id {
                        get {
                            return this_table.__Id;
                        }
                    }
                    public DBI_Column TableEnum {
                        get {
                            return this_table.__TableEnum;
                        }
                    }
                    public DBI_Column ItemID {
                        get {
                            return this_table.__ItemID;
                        }
                    }
                    public DBI_Column DemandTemplateID {
                        get {
                            return this_table.__DemandTemplateID;
                        }
                    }
                    public DBI_Column WorkOrderExpenseModelEntryID {
                        get {
                            return this_table.__WorkOrderExpenseModelEntryID;
                        }
                    }
                }
                /// <summary>
                /// Five stores that match the five accessor properties one to one. A new column
                /// needs a field here, an assignment in SetupVariables and a property in FAccessor.
                /// </summary>
                DBI_Column __Id;
                DBI_Column __TableEnum;
                DBI_Column __ItemID;
                DBI_Column __DemandTemplateID;
                DBI_Column __WorkOrderExpenseModelEntryID;

                /// <summary>
                /// Registers the name "WorkOrderTemplateItems" with a factory that returns a
                /// WorkOrderTemplateItemsDataTable for the given schema and server.
                /// </summary>
                internal DBI_WorkOrderTemplateItems() : base("WorkOrderTemplateItems", delegate(DBI_Table tableSchema, IServer s) { return new WorkOrderTemplateItemsDataTable(tableSchema, s); }) {
                }

                /// <summary>
                /// Looks up all five columns by name, then creates F. Example: afterwards F.ItemID
                /// returns the object that Columns["ItemID"] returned here.
                /// </summary>
                public override void SetupVariables() {
                    __Id = Columns["Id"];
                    __TableEnum = Columns["TableEnum"];
                    __ItemID = Columns["ItemID"];
                    __DemandTemplateID = Columns["DemandTemplateID"];
                    __WorkOrderExpenseModelEntryID = Columns["WorkOrderExpenseModelEntryID"];
                    F = new FAccessor(this);
                }
            }
            /// <summary>
            /// One of four tables in this file that share the columns Id, FilterID, DisplayID and
            /// IsPrimary. They are separate types, so each keeps its own name, factory, fields and
            /// F.
            /// </summary>
            public class DBI_WorkOrderTemplateItemsTreeView : DBI_Table {
                public FAccessor F;
                [Invariant]
                public struct FAccessor {
                    DBI_WorkOrderTemplateItemsTreeView this_table;
                    public FAccessor(DBI_WorkOrderTemplateItemsTreeView this_table) {
                        this.this_table=this_table;
                    }
                    public DBI_Column Id {
                        get {
                            return this_table.__Id;
                        }
                    }
                    public DBI_Column FilterID {
                        get {
                            return this_table.__FilterID;
                        }
                    }
                    public DBI_Column DisplayID {
                        get {
                            return this_table.__DisplayID;
                        }
                    }
                    public DBI_Column IsPrimary {
                        get {
                            return this_table.__IsPrimary;
                        }
                    }
                }
                DBI_Column __Id;
                DBI_Column __FilterID;
                DBI_Column __DisplayID;
                DBI_Column __IsPrimary;

                /// <summary>
                /// The table name and the data table type both follow the ItemsTreeView naming, and
                /// the factory builds WorkOrderTemplateItemsTreeViewDataTable from the schema and
                /// server passed in.
                /// </summary>
                internal DBI_WorkOrderTemplateItemsTreeView() : base("WorkOrderTemplateItemsTreeView", delegate(DBI_Table tableSchema, IServer s) { return new WorkOrderTemplateItemsTreeViewDataTable(tableSchema, s); }) {
                }

                /// <summary>
                /// Same four lookups as the other tree-view tables. Because each class has its own
                /// fields, filling this one leaves the others untouched.
                /// </summary>
                public override void SetupVariables() {
                    __Id = Columns["Id"];
                    __FilterID = Columns["FilterID"];
                    __DisplayID = Columns["DisplayID"];
                    __IsPrimary = Columns["IsPrimary"];
                    F = new FAccessor(this);
                }
            }
            /// <summary>
            /// Six-column table with TableEnum, LocationID, ItemLocationID, WorkOrderTemplateID and
            /// ParentID besides Id, all reachable through F.
            /// </summary>
            public class DBI_WorkOrderTemplateStorage : DBI_Table {
                public FAccessor F;
                [Invariant]
                public struct FAccessor {
                    /// <summary>
                    /// Reference to the owning table, read on each property call rather than copied
                    /// into the struct.
                    /// </summary>
                    DBI_WorkOrderTemplateStorage this_table;
                    public FAccessor(DBI_WorkOrderTemplateStorage this_table) {
                        this.this_table=this_table;
                    }
                    public DBI_Column Id {
                        get {
                            return this_table.__Id;
                        }
                    }
                    public DBI_Column TableEnum {
                        get {
                            return this_table.__TableEnum;
                        }
                    }
                    public DBI_Column LocationID {
                        get {
                            return this_table.__LocationID;
                        }
                    }
                    public DBI_Column ItemLocationID {
                        get {
                            return this_table.__ItemLocationID;
                        }
                    }
                    public DBI_Column WorkOrderTemplateID {
                        get {
                            return this_table.__WorkOrderTemplateID;
                        }
                    }
                    public DBI_Column ParentID {
                        get {
                            return this_table.__ParentID;
                        }
                    }
                }
                /// <summary>
                /// Six stores, one per accessor property, all null until SetupVariables assigns
                /// them.
                /// </summary>
                DBI_Column __Id;
                DBI_Column __TableEnum;
                DBI_Column __LocationID;
                DBI_Column __ItemLocationID;
                DBI_Column __WorkOrderTemplateID;
                DBI_Column __ParentID;

                /// <summary>
                /// Factory for WorkOrderTemplateStorageDataTable. Like the others, it uses only its
                /// two parameters.
                /// </summary>
                internal DBI_WorkOrderTemplateStorage() : base("WorkOrderTemplateStorage", delegate(DBI_Table tableSchema, IServer s) { return new WorkOrderTemplateStorageDataTable(tableSchema, s); }) {
                }

                /// <summary>
                /// Six name lookups followed by building F. If F were used before this point, its
                /// null back-reference would throw rather than return a null column.
                /// </summary>
                public override void SetupVariables() {
                    __Id = Columns["Id"];
                    __TableEnum = Columns["TableEnum"];
                    __LocationID = Columns["LocationID"];
                    __ItemLocationID = Columns["ItemLocationID"];
                    __WorkOrderTemplateID = Columns["WorkOrderTemplateID"];
                    __ParentID = Columns["ParentID"];
                    F = new FAccessor(this);
                }
            }
            /// <summary>
            /// Tree-view table with the same four columns as the items, outside and miscellaneous
            /// tree views.
            /// </summary>
            public class DBI_WorkOrderTemplateStorageTreeView : DBI_Table {
                public FAccessor F;
                [Invariant]
                public struct FAccessor {
                    DBI_WorkOrderTemplateStorageTreeView this_table;
                    public FAccessor(DBI_WorkOrderTemplateStorageTreeView this_table) {
                        this.this_table=this_table;
                    }
                    public DBI_Column Id {
                        get {
                            return this_table.__Id;
                        }
                    }
                    public DBI_Column FilterID {
                        get {
                            return this_table.__FilterID;
                        }
                    }
                    public DBI_Column DisplayID {
                        get {
                            return this_table.__DisplayID;
                        }
                    }
                    public DBI_Column IsPrimary {
                        get {
                            return this_table.__IsPrimary;
                        }
                    }
                }
                /// <summary>
                /// Stores for the four tree-view columns, filled by SetupVariables below.
                /// </summary>
                DBI_Column __Id;
                DBI_Column __FilterID;
                DBI_Column __DisplayID;
                DBI_Column __IsPrimary;

                /// <summary>
                /// Registers "WorkOrderTemplateStorageTreeView" with a factory for its matching
                /// data table type.
                /// </summary>
                internal DBI_WorkOrderTemplateStorageTreeView() : base("WorkOrderTemplateStorageTreeView", delegate(DBI_Table tableSchema, IServer s) { return new WorkOrderTemplateStorageTreeViewDataTable(tableSchema, s); }) {
                }

                /// <summary>
                /// Fills the four fields, then creates F so that F.FilterID, F.DisplayID and the
                /// rest return the looked-up columns.
                /// </summary>
                public override void SetupVariables() {
                    __Id = Columns["Id"];
                    __FilterID = Columns["FilterID"];
                    __DisplayID = Columns["DisplayID"];
                    __IsPrimary = Columns["IsPrimary"];
                    F = new FAccessor(this);
                }
            }
            /// <summary>
            /// Four-column table like the labor and other-work demand tables, with ItemLocationID
            /// as its third column.
            /// </summary>
            public class DBI_DemandItemTemplate : DBI_Table {
                public FAccessor F;
                [Invariant]
                public struct FAccessor {
                    DBI_DemandItemTemplate this_table;
                    public FAccessor(DBI_DemandItemTemplate this_table) {
                        this.this_table=this_table;
                    }
                    public DBI_Column Id {
                        get {
                            return this_table.__Id;
                        }
                    }
                    public DBI_Column DemandTemplateID {
                        get {
                            return this_table.__DemandTemplateID;
                        }
                    }
                    public DBI_Column ItemLocationID {
                        get {
                            return this_table.__ItemLocationID;
                        }
                    }
                    public DBI_Column Quantity {
                        get {
                            return this_table.__Quantity;
                        }
                    }
                }
                /// <summary>
                /// Stores behind F. Quantity here is this table's own column object and differs
                /// from the Quantity field of the other tables.
                /// </summary>
                DBI_Column __Id;
                DBI_Column __DemandTemplateID;
                DBI_Column __ItemLocationID;
                DBI_Column __Quantity;

                /// <summary>
                /// Factory for DemandItemTemplateDataTable, created from the supplied schema and
                /// server.
                /// </summary>
                internal DBI_DemandItemTemplate() : base("DemandItemTemplate", delegate(DBI_Table tableSchema, IServer s) { return new DemandItemTemplateDataTable(tableSchema, s); }) {
                }

                /// <summary>
                /// Same lookup-then-accessor order as the other tables: four columns first, then F.
                /// </summary>
                public override void SetupVariables() {
                    __Id = Columns["Id"];
                    __DemandTemplateID = Columns["DemandTemplateID"];
                    __ItemLocationID = Columns["ItemLocationID"];
                    __Quantity = Columns["Quantity"];
                    F = new FAccessor(this);
                }
            }
            /// <summary>
            /// Five-column table with TableEnum, TradeID, DemandTemplateID and ParentID besides Id.
            /// </summary>
            public class DBI_WorkOrderTemplateOutside : DBI_Table {
                public FAccessor F;
                [Invariant]
                public struct FAccessor {
                    DBI_WorkOrderTemplateOutside this_table;
                    public FAccessor(DBI_WorkOrderTemplateOutside this_table) {
                        this.this_table=this_table;
                    }
                    public DBI_Column Id {
                        get {
                            return this_table.__Id;
                        }
                    }
                    public DBI_Column TableEnum {
                        get {
                            return this_table.__TableEnum;
                        }
                    }
                    public DBI_Column TradeID {
                        get {
                            return this_table.__TradeID;
                        }
                    }
                    public DBI_Column DemandTemplateID {
                        get {
                            return this_table.__DemandTemplateID;
                        }
                    }
                    public DBI_Column ParentID {
                        get {
                            return this_table.__ParentID;
                        }
                    }
                }
                /// <summary>
                /// One private store per F property, all null until SetupVariables runs.
                /// </summary>
                DBI_Column __Id;
                DBI_Column __TableEnum;
                DBI_Column __TradeID;
                DBI_Column __DemandTemplateID;
                DBI_Column __ParentID;

                /// <summary>
                /// Registers "WorkOrderTemplateOutside" with a factory for
                /// WorkOrderTemplateOutsideDataTable.
                /// </summary>
                internal DBI_WorkOrderTemplateOutside() : base("WorkOrderTemplateOutside", delegate(DBI_Table tableSchema, IServer s) { return new WorkOrderTemplateOutsideDataTable(tableSchema, s); }) {
                }

                /// <summary>
                /// Example: after this runs, F.TradeID returns the object from Columns["TradeID"].
                /// Before it runs, the same call throws because F has no table.
                /// </summary>
                public override void SetupVariables() {
                    __Id = Columns["Id"];
                    __TableEnum = Columns["TableEnum"];
                    __TradeID = Columns["TradeID"];
                    __DemandTemplateID = Columns["DemandTemplateID"];
                    __ParentID = Columns["ParentID"];
                    F = new FAccessor(this);
                }
            }
            /// <summary>
            /// Third tree-view table with the shared four-column shape.
            /// </summary>
            public class DBI_WorkOrderTemplateOutsideTreeView : DBI_Table {
                public FAccessor F;
                [Invariant]
                public struct FAccessor {
                    DBI_WorkOrderTemplateOutsideTreeView this_table;
                    public FAccessor(DBI_WorkOrderTemplateOutsideTreeView this_table) {
                        this.this_table=this_table;
                    }
                    public DBI_Column Id {
                        get {
                            return this_table.__Id;
                        }
                    }
                    public DBI_Column FilterID {
                        get {
                            return this_table.__FilterID;
                        }
                    }
                    public DBI_Column DisplayID {
                        get {
                            return this_table.__DisplayID;
                        }
                    }
                    public DBI_Column IsPrimary {
                        get {
                            return this_table.__IsPrimary;
                        }
                    }
                }
                /// <summary>
                /// Four stores backing F, assigned only in SetupVariables.
                /// </summary>
                DBI_Column __Id;
                DBI_Column __FilterID;
                DBI_Column __DisplayID;
                DBI_Column __IsPrimary;

                /// <summary>
                /// Factory for WorkOrderTemplateOutsideTreeViewDataTable, paired with the matching
                /// table name.
                /// </summary>
                internal DBI_WorkOrderTemplateOutsideTreeView() : base("WorkOrderTemplateOutsideTreeView", delegate(DBI_Table tableSchema, IServer s) { return new WorkOrderTemplateOutsideTreeViewDataTable(tableSchema, s); }) {
                }

                /// <summary>
                /// Four lookups by name, then F is built over this table.
                /// </summary>
                public override void SetupVariables() {
                    __Id = Columns["Id"];
                    __FilterID = Columns["FilterID"];
                    __DisplayID = Columns["DisplayID"];
                    __IsPrimary = Columns["IsPrimary"];
                    F = new FAccessor(this);
                }
            }
            /// <summary>
            /// Six-column table that holds both DemandTemplateID and WorkOrderTemplateID, together
            /// with TableEnum, MiscellaneousWorkOrderCostID and ParentID.
            /// </summary>
            public class DBI_WorkOrderTemplateMiscellaneous : DBI_Table {
                public FAccessor F;
                [Invariant]
                public struct FAccessor {
                    DBI_WorkOrderTemplateMiscellaneous this_table;
                    public FAccessor(DBI_WorkOrderTemplateMiscellaneous this_table) {
                        this.this_table=this_table;
                    }
                    public DBI_Column Id {
                        get {
                            return this_table.__Id;
                        }
                    }
                    public DBI_Column TableEnum {
                        get {
                            return this_table.__TableEnum;
                        }
                    }
                    public DBI_Column DemandTemplateID {
                        get {
                            return this_table.__DemandTemplateID;
                        }
                    }
                    public DBI_Column MiscellaneousWorkOrderCostID {
                        get {
                            return this_table.__MiscellaneousWorkOrderCostID;
                        }
                    }
                    public DBI_Column WorkOrderTemplateID {
                        get {
                            return this_table.__WorkOrderTemplateID;
                        }
                    }
                    public DBI_Column ParentID {
                        get {
                            return this_table.__ParentID;
                        }
                    }
                }
                /// <summary>
                /// Six stores matching the six accessor properties.
                /// </summary>
                DBI_Column __Id;
                DBI_Column __TableEnum;
                DBI_Column __DemandTemplateID;
                DBI_Column __MiscellaneousWorkOrderCostID;
                DBI_Column __WorkOrderTemplateID;
                DBI_Column __ParentID;

                /// <summary>
                /// Registers "WorkOrderTemplateMiscellaneous" with a factory for its data table.
                /// </summary>
                internal DBI_WorkOrderTemplateMiscellaneous() : base("WorkOrderTemplateMiscellaneous", delegate(DBI_Table tableSchema, IServer s) { return new WorkOrderTemplateMiscellaneousDataTable(tableSchema, s); }) {
                }

                /// <summary>
                /// Fills all six fields by name, then creates F last.
                /// </summary>
                public override void SetupVariables() {
                    __Id = Columns["Id"];
                    __TableEnum = Columns["TableEnum"];
                    __DemandTemplateID = Columns["DemandTemplateID"];
                    __MiscellaneousWorkOrderCostID = Columns["MiscellaneousWorkOrderCostID"];
                    __WorkOrderTemplateID = Columns["WorkOrderTemplateID"];
                    __ParentID = Columns["ParentID"];
                    F = new FAccessor(this);
                }
            }
            /// <summary>
            /// Fourth tree-view table, with the same Id, FilterID, DisplayID and IsPrimary columns
            /// as the other three.
            /// </summary>
            public class DBI_WorkOrderTemplateMiscellaneousTreeView : DBI_Table {
                public FAccessor F;
                [Invariant]
                public struct FAccessor {
                    DBI_WorkOrderTemplateMiscellaneousTreeView this_table;
                    public FAccessor(DBI_WorkOrderTemplateMiscellaneousTreeView this_table) {
                        this.this_table=this_table;
                    }
                    public DBI_Column Id {
                        get {
                            return this_table.__Id;
                        }
                    }
                    public DBI_Column FilterID {
                        get {
                            return this_table.__FilterID;
                        }
                    }
                    public DBI_Column DisplayID {
                        get {
                            return this_table.__DisplayID;
                        }
                    }
                    public DBI_Column IsPrimary {
                        get {
                            return this_table.__IsPrimary;
                        }
                    }
                }
                DBI_Column __Id;
                DBI_Column __FilterID;
                DBI_Column __DisplayID;
                DBI_Column __IsPrimary;

                /// <summary>
                /// Factory for WorkOrderTemplateMiscellaneousTreeViewDataTable, built from the
                /// schema and server passed to it.
                /// </summary>
                internal DBI_WorkOrderTemplateMiscellaneousTreeView() : base("WorkOrderTemplateMiscellaneousTreeView", delegate(DBI_Table tableSchema, IServer s) { return new WorkOrderTemplateMiscellaneousTreeViewDataTable(tableSchema, s); }) {
                }

                /// <summary>
                /// Same four lookups as the other tree views, then F.
                /// </summary>
                public override void SetupVariables() {
                    __Id = Columns["Id"];
                    __FilterID = Columns["FilterID"];
                    __DisplayID = Columns["DisplayID"];
                    __IsPrimary = Columns["IsPrimary"];
                    F = new FAccessor(this);
                }
            }
            /// <summary>
            /// Three-column table: Id, DemandTemplateID and MiscellaneousWorkOrderCostID, with no
            /// Quantity column.
            /// </summary>
            public class DBI_DemandMiscellaneousWorkOrderCostTemplate : DBI_Table {
                public FAccessor F;
                [Invariant]
                public struct FAccessor {
                    DBI_DemandMiscellaneousWorkOrderCostTemplate this_table;
                    public FAccessor(DBI_DemandMiscellaneousWorkOrderCostTemplate this_table) {
                        this.this_table=this_table;
                    }
                    public DBI_Column Id {
                        get {
                            return this_table.__Id;
                        }
                    }
                    public DBI_Column DemandTemplateID {
                        get {
                            return this_table.__DemandTemplateID;
                        }
                    }
                    public DBI_Column MiscellaneousWorkOrderCostID {
                        get {
                            return this_table.__MiscellaneousWorkOrderCostID;
                        }
                    }
                }
                /// <summary>
                /// Three stores, null until SetupVariables fills them.
                /// </summary>
                DBI_Column __Id;
                DBI_Column __DemandTemplateID;
                DBI_Column __MiscellaneousWorkOrderCostID;

                /// <summary>
                /// Registers "DemandMiscellaneousWorkOrderCostTemplate" with a factory for its data
                /// table.
                /// </summary>
                internal DBI_DemandMiscellaneousWorkOrderCostTemplate() : base("DemandMiscellaneousWorkOrderCostTemplate", delegate(DBI_Table tableSchema, IServer s) { return new DemandMiscellaneousWorkOrderCostTemplateDataTable(tableSchema, s); }) {
                }

                /// <summary>
                /// Three lookups by name, then F. Its getters throw until this has run.
                /// </summary>
                public override void SetupVariables() {
                    __Id = Columns["Id"];
                    __DemandTemplateID = Columns["DemandTemplateID"];
                    __MiscellaneousWorkOrderCostID = Columns["MiscellaneousWorkOrderCostID"];
                    F = new FAccessor(this);
                }
            }
            public partial class DBI_WorkOrderTemplateReport : DBI_Table {
                /// <summary>
                /// Accessor for this table, default until SetupVariables builds it.
                /// </summary>
                public FAccessor F;
                [Invariant]
                public partial struct FAccessor {
                    /// <summary>
                    /// Back-reference shared by the getters in this part of the struct.
                    /// </summary>
                    DBI_WorkOrderTemplateReport this_table;
                    public FAccessor(DBI_WorkOrderTemplateReport this_table) {
                        this.this_table=this_table;
                    }
                    public DBI_Column Id {
                        get {
                            return this_table.__Id;
                        }
                    }
                    public DBI_Column Resource {
                        get {
                            return this_table.__Resource;
                        }
                    }
                    public DBI_Column Code {
                        get {
                            return this_table.__Code;
                        }
                    }
                    public DBI_Column Quantity {
                        get {
                            return this_table.__Quantity;
                        }
                    }
                    public DBI_Column Labor {
                        get {
                            return this_table.__Labor;
                        }
                    }
                }
                /// <summary>
                /// Seven column stores. SetupVariables assigns each of them from Columns, including
                /// __UOM and __WorkOrderTemplateID.
                /// </summary>
                DBI_Column __Id;
                DBI_Column __Resource;
                DBI_Column __Code;
                DBI_Column __Quantity;
                DBI_Column __Labor;
                DBI_Column __UOM;
                DBI_Column __WorkOrderTemplateID;

                /// <summary>
                /// Registers "WorkOrderTemplateReport" with a factory for
                /// WorkOrderTemplateReportDataTable.
                /// </summary>
                internal DBI_WorkOrderTemplateReport() : base("WorkOrderTemplateReport", delegate(DBI_Table tableSchema, IServer s) { return new WorkOrderTemplateReportDataTable(tableSchema, s); }) {
                }

                /// <summary>
                /// Looks up all seven columns by name before creating F, so any accessor property
                /// reading these fields sees them filled once this returns.
                /// </summary>
                public override void SetupVariables() {
                    __Id = Columns["Id"];
                    __Resource = Columns["Resource"];
                    __Code = Columns["Code"];
                    __Quantity = Columns["Quantity"];
                    __Labor = Columns["Labor"];
                    __UOM = Columns["UOM"];
                    __WorkOrderTemplateID = Columns["WorkOrderTemplateID"];
                    // Built after every field is set. Copies of the earlier F still refer to this
                    // table and see the same values.
                    F = new FAccessor(this);
                }
            }
        }
    }
}
