/*
 * Declares nine database tables for the schema as nested DBI_Table subclasses, and each one gives
 * typed handles to its columns. Each constructor passes the table's name and a delegate to the
 * base. The delegate wraps a given schema object and IServer in the matching typed data table.
 * SetupVariables then looks up every column by its string name in the base Columns collection and
 * stores it in a private field. Only after that does it build the F accessor. F must not be read
 * before SetupVariables has run on that table, because until then it is the default struct and its
 * table reference is null.
 */
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.DBILibrary.MSSql;
using Dalsavik.Libraries;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.XAF.Database.Service;
using Dalsavik.Libraries.XAF.Database.Layout;
namespace Dalsavik.TelvaLix.Database {
#region Typed dataset
	public partial class dsMB : XAFDataSet {
		public partial class SchemaClass :DBI_Database {
        /// <summary>
        /// Schema entry for the OtherWorkInside table, with nine columns; its column handles keep
        /// their default values until SetupVariables fills them from Columns.
        /// </summary>
        public class DBI_OtherWorkInside : DBI_Table {
            /// <summary>
            /// Public way in to the private column fields; being a struct, it holds no columns
            /// itself, only a reference back to this table, and SetupVariables replaces it as its
            /// last step.
            /// </summary>
            public FAccessor F;
            /// <summary>
            /// Column handles are private and are assigned only in SetupVariables, so outside code
            /// reaches them only through F; each field name is the column name with a
            /// double-underscore prefix.
            /// </summary>
            DBI_Column __Id;
            DBI_Column __Code;
            DBI_Column __EmployeeID;
            DBI_Column __TradeID;
            DBI_Column __Hidden;
            DBI_Column __Desc;
            DBI_Column __Comment;
            DBI_Column __CostCenterID;
            DBI_Column __Cost;
            /// <summary>
            /// Each property reads the table's field at call time through this_table, so a copy of
            /// F made after SetupVariables stays current; a copy made before it keeps a null
            /// this_table and throws NullReferenceException on any property, even after
            /// SetupVariables later runs.
            /// </summary>
            [Invariant()]
            public struct FAccessor {
                DBI_OtherWorkInside this_table;
                /// <summary>
                /// Keeps only the owning table; SetupVariables builds it once every column field
                /// has been assigned.
                /// </summary>
                public FAccessor(DBI_OtherWorkInside this_table) {
                    this.this_table = this_table;
                }
                /// <summary>
                /// Returns the live field rather than a cached value, so the result is whatever
                /// SetupVariables last stored.
                /// </summary>
                public DBI_Column Id {
                    get {
                        return this_table.__Id;
                    }
                }
                public DBI_Column Code {
                    get {
                        return this_table.__Code;
                    }
                }
                /// <summary>
                /// EmployeeID and CostCenterID appear in this table but not in OtherWorkOutside,
                /// whose matching slots hold VendorID and PurchaseOrderText.
                /// </summary>
                public DBI_Column EmployeeID {
                    get {
                        return this_table.__EmployeeID;
                    }
                }
                public DBI_Column TradeID {
                    get {
                        return this_table.__TradeID;
                    }
                }
                public DBI_Column Hidden {
                    get {
                        return this_table.__Hidden;
                    }
                }
                public DBI_Column Desc {
                    get {
                        return this_table.__Desc;
                    }
                }
                public DBI_Column Comment {
                    get {
                        return this_table.__Comment;
                    }
                }
                public DBI_Column CostCenterID {
                    get {
                        return this_table.__CostCenterID;
                    }
                }
                public DBI_Column Cost {
                    get {
                        return this_table.__Cost;
                    }
                }
            }
					
            /// <summary>
            /// Internal, so only code in this assembly can create the table; the anonymous delegate
            /// captures nothing and just wraps the schema and server it is given in a new
            /// OtherWorkInsideDataTable.
            /// </summary>
            internal DBI_OtherWorkInside() :
                base("OtherWorkInside", delegate(DBI_Table tableSchema, IServer s) { return new OtherWorkInsideDataTable(tableSchema, s); })
            {
            }
            /// <summary>
            /// Binds the column handles by exact string name, so renaming a column means changing
            /// the field, this literal and the matching F property together.
            /// </summary>
            public override void SetupVariables() {
                // Each lookup runs against this table's own Columns, so the Cost handle here is
                // separate from the Cost handles bound by OtherWorkOutside and POLine.
                this.__Id = Columns["Id"];
                this.__Code = Columns["Code"];
                this.__EmployeeID = Columns["EmployeeID"];
                this.__TradeID = Columns["TradeID"];
                this.__Hidden = Columns["Hidden"];
                this.__Desc = Columns["Desc"];
                this.__Comment = Columns["Comment"];
                this.__CostCenterID = Columns["CostCenterID"];
                this.__Cost = Columns["Cost"];
                // F is replaced last; the lookups above are independent of each other, so their
                // order has no effect, but without this line F keeps its default null table
                // reference.
                this.F = new FAccessor(this);
            }
        }
						
        /// <summary>
        /// Schema entry for OtherWorkOutside, also nine columns and the same pattern as
        /// OtherWorkInside, but with VendorID and PurchaseOrderText where that table has EmployeeID
        /// and CostCenterID.
        /// </summary>
        public class DBI_OtherWorkOutside : DBI_Table {
            /// <summary>
            /// Valid only after SetupVariables has run on this instance, as with every other
            /// table's F.
            /// </summary>
            public FAccessor F;
            /// <summary>
            /// Assigned only in SetupVariables, from the "Id" entry of Columns.
            /// </summary>
            DBI_Column __Id;
            DBI_Column __Code;
            DBI_Column __Hidden;
            DBI_Column __Desc;
            DBI_Column __Comment;
            DBI_Column __VendorID;
            DBI_Column __TradeID;
            DBI_Column __PurchaseOrderText;
            DBI_Column __Cost;
            /// <summary>
            /// The accessor type is nested per table, so each F exposes exactly that table's
            /// columns, and asking for a column the table lacks fails at compile time instead of at
            /// run time.
            /// </summary>
            [Invariant()]
            public struct FAccessor {
                /// <summary>
                /// Holds the table by reference, so copying this struct copies no column data.
                /// </summary>
                DBI_OtherWorkOutside this_table;
                public FAccessor(DBI_OtherWorkOutside this_table) {
                    this.this_table = this_table;
                }
                public DBI_Column Id {
                    get {
                        return this_table.__Id;
                    }
                }
                public DBI_Column Code {
                    get {
                        return this_table.__Code;
                    }
                }
                public DBI_Column Hidden {
                    get {
                        return this_table.__Hidden;
                    }
                }
                public DBI_Column Desc {
                    get {
                        return this_table.__Desc;
                    }
                }
                public DBI_Column Comment {
                    get {
                        return this_table.__Comment;
                    }
                }
                /// <summary>
                /// Returns the handle bound from the "VendorID" entry; PurchaseOrder and
                /// ReceiveItemNonPO bind their own VendorID handles separately.
                /// </summary>
                public DBI_Column VendorID {
                    get {
                        return this_table.__VendorID;
                    }
                }
                public DBI_Column TradeID {
                    get {
                        return this_table.__TradeID;
                    }
                }
                public DBI_Column PurchaseOrderText {
                    get {
                        return this_table.__PurchaseOrderText;
                    }
                }
                public DBI_Column Cost {
                    get {
                        return this_table.__Cost;
                    }
                }
            }
					
            /// <summary>
            /// The name string passed to the base and the data table class built by the delegate
            /// must stay paired; only these two differ from the other tables' constructors.
            /// </summary>
            internal DBI_OtherWorkOutside() :
                base("OtherWorkOutside", delegate(DBI_Table tableSchema, IServer s) { return new OtherWorkOutsideDataTable(tableSchema, s); })
            {
            }
            /// <summary>
            /// Binds all nine handles and then rebuilds F; calling it again simply looks the
            /// columns up again and replaces F.
            /// </summary>
            public override void SetupVariables() {
                this.__Id = Columns["Id"];
                this.__Code = Columns["Code"];
                this.__Hidden = Columns["Hidden"];
                this.__Desc = Columns["Desc"];
                this.__Comment = Columns["Comment"];
                // The assignment order follows the field declarations and does not change the
                // result.
                this.__VendorID = Columns["VendorID"];
                this.__TradeID = Columns["TradeID"];
                this.__PurchaseOrderText = Columns["PurchaseOrderText"];
                this.__Cost = Columns["Cost"];
                // Built after every lookup, matching the pattern in every table here.
                this.F = new FAccessor(this);
            }
        }
						
        /// <summary>
        /// Schema entry for POLine, with ten columns; besides PurchaseOrderID and LineNumber it has
        /// four ID columns named after the POLineItem, POLineLabor, POLineMiscellaneous and
        /// POLineOtherWork tables, each of which in turn has a POLineID column.
        /// </summary>
        public class DBI_POLine : DBI_Table {
            /// <summary>
            /// The only public field; the ten private handles below are reachable from outside only
            /// through it.
            /// </summary>
            public FAccessor F;
            DBI_Column __Id;
            DBI_Column __PurchaseOrderID;
            DBI_Column __LineNumber;
            /// <summary>
            /// Cost and ReceiveCost are bound as two independent handles, and nothing here relates
            /// their values.
            /// </summary>
            DBI_Column __Cost;
            DBI_Column __ReceiveCost;
            DBI_Column __PurchaseOrderText;
            DBI_Column __POLineItemID;
            DBI_Column __POLineLaborID;
            DBI_Column __POLineMiscellaneousID;
            DBI_Column __POLineOtherWorkID;
            /// <summary>
            /// The accessor's ten properties mirror the ten fields one to one and add no logic.
            /// </summary>
            [Invariant()]
            public struct FAccessor {
                DBI_POLine this_table;
                public FAccessor(DBI_POLine this_table) {
                    this.this_table = this_table;
                }
                public DBI_Column Id {
                    get {
                        return this_table.__Id;
                    }
                }
                public DBI_Column PurchaseOrderID {
                    get {
                        return this_table.__PurchaseOrderID;
                    }
                }
                public DBI_Column LineNumber {
                    get {
                        return this_table.__LineNumber;
                    }
                }
                public DBI_Column Cost {
                    get {
                        return this_table.__Cost;
                    }
                }
                public DBI_Column ReceiveCost {
                    get {
                        return this_table.__ReceiveCost;
                    }
                }
                public DBI_Column PurchaseOrderText {
                    get {
                        return this_table.__PurchaseOrderText;
                    }
                }
                /// <summary>
                /// The four line-kind ID handles are plain column handles; this class sets no rule
                /// between them.
                /// </summary>
                public DBI_Column POLineItemID {
                    get {
                        return this_table.__POLineItemID;
                    }
                }
                public DBI_Column POLineLaborID {
                    get {
                        return this_table.__POLineLaborID;
                    }
                }
                public DBI_Column POLineMiscellaneousID {
                    get {
                        return this_table.__POLineMiscellaneousID;
                    }
                }
                public DBI_Column POLineOtherWorkID {
                    get {
                        return this_table.__POLineOtherWorkID;
                    }
                }
            }
					
            /// <summary>
            /// The delegate builds a POLineDataTable for the schema and server passed to it.
            /// </summary>
            internal DBI_POLine() :
                base("POLine", delegate(DBI_Table tableSchema, IServer s) { return new POLineDataTable(tableSchema, s); })
            {
            }
            /// <summary>
            /// Looks up all ten columns by name, including the four per-kind ID columns, before F
            /// is built.
            /// </summary>
            public override void SetupVariables() {
                this.__Id = Columns["Id"];
                this.__PurchaseOrderID = Columns["PurchaseOrderID"];
                this.__LineNumber = Columns["LineNumber"];
                this.__Cost = Columns["Cost"];
                this.__ReceiveCost = Columns["ReceiveCost"];
                this.__PurchaseOrderText = Columns["PurchaseOrderText"];
                this.__POLineItemID = Columns["POLineItemID"];
                this.__POLineLaborID = Columns["POLineLaborID"];
                this.__POLineMiscellaneousID = Columns["POLineMiscellaneousID"];
                this.__POLineOtherWorkID = Columns["POLineOtherWorkID"];
                // Any F copied before this point still holds a null this_table, because the struct
                // keeps its own reference.
                this.F = new FAccessor(this);
            }
        }
						
        /// <summary>
        /// Schema entry for POLineItem, with five columns: Id, Quantity, ReceiveQuantity, POLineID
        /// and ItemLocationID.
        /// </summary>
        public class DBI_POLineItem : DBI_Table {
            /// <summary>
            /// Default until SetupVariables runs.
            /// </summary>
            public FAccessor F;
            DBI_Column __Id;
            /// <summary>
            /// Quantity and ReceiveQuantity are separate handles; the same pair recurs in
            /// POLineLabor, POLineMiscellaneous and POLineOtherWork.
            /// </summary>
            DBI_Column __Quantity;
            DBI_Column __ReceiveQuantity;
            DBI_Column __POLineID;
            /// <summary>
            /// ItemLocationID is also a column of ReceiveItemNonPO, but each table binds its own
            /// handle.
            /// </summary>
            DBI_Column __ItemLocationID;
            /// <summary>
            /// Five read-only properties, one per private field, each reading through this_table on
            /// every call.
            /// </summary>
            [Invariant()]
            public struct FAccessor {
                DBI_POLineItem this_table;
                public FAccessor(DBI_POLineItem this_table) {
                    this.this_table = this_table;
                }
                public DBI_Column Id {
                    get {
                        return this_table.__Id;
                    }
                }
                public DBI_Column Quantity {
                    get {
                        return this_table.__Quantity;
                    }
                }
                public DBI_Column ReceiveQuantity {
                    get {
                        return this_table.__ReceiveQuantity;
                    }
                }
                public DBI_Column POLineID {
                    get {
                        return this_table.__POLineID;
                    }
                }
                public DBI_Column ItemLocationID {
                    get {
                        return this_table.__ItemLocationID;
                    }
                }
            }
					
            /// <summary>
            /// The delegate creates a POLineItemDataTable; the base decides when it is invoked.
            /// </summary>
            internal DBI_POLineItem() :
                base("POLineItem", delegate(DBI_Table tableSchema, IServer s) { return new POLineItemDataTable(tableSchema, s); })
            {
            }
            /// <summary>
            /// Binds five handles and then builds F.
            /// </summary>
            public override void SetupVariables() {
                this.__Id = Columns["Id"];
                this.__Quantity = Columns["Quantity"];
                this.__ReceiveQuantity = Columns["ReceiveQuantity"];
                this.__POLineID = Columns["POLineID"];
                this.__ItemLocationID = Columns["ItemLocationID"];
                this.F = new FAccessor(this);
            }
        }
						
        /// <summary>
        /// Schema entry for POLineLabor; like POLineMiscellaneous and POLineOtherWork it has five
        /// columns in the order Id, POLineID, one further ID, Quantity, ReceiveQuantity, and here
        /// that ID is DemandLaborOutsideID.
        /// </summary>
        public class DBI_POLineLabor : DBI_Table {
            /// <summary>
            /// Only meaningful once SetupVariables has replaced the default struct.
            /// </summary>
            public FAccessor F;
            DBI_Column __Id;
            DBI_Column __POLineID;
            /// <summary>
            /// Bound from the "DemandLaborOutsideID" entry; POLineOtherWork has the analogous
            /// DemandOtherWorkOutsideID.
            /// </summary>
            DBI_Column __DemandLaborOutsideID;
            DBI_Column __Quantity;
            DBI_Column __ReceiveQuantity;
            /// <summary>
            /// Each property dereferences this_table, so an F left at its default throws
            /// NullReferenceException.
            /// </summary>
            [Invariant()]
            public struct FAccessor {
                DBI_POLineLabor this_table;
                public FAccessor(DBI_POLineLabor this_table) {
                    this.this_table = this_table;
                }
                public DBI_Column Id {
                    get {
                        return this_table.__Id;
                    }
                }
                public DBI_Column POLineID {
                    get {
                        return this_table.__POLineID;
                    }
                }
                public DBI_Column DemandLaborOutsideID {
                    get {
                        return this_table.__DemandLaborOutsideID;
                    }
                }
                public DBI_Column Quantity {
                    get {
                        return this_table.__Quantity;
                    }
                }
                public DBI_Column ReceiveQuantity {
                    get {
                        return this_table.__ReceiveQuantity;
                    }
                }
            }
					
            /// <summary>
            /// The delegate creates a POLineLaborDataTable for the given schema and server.
            /// </summary>
            internal DBI_POLineLabor() :
                base("POLineLabor", delegate(DBI_Table tableSchema, IServer s) { return new POLineLaborDataTable(tableSchema, s); })
            {
            }
            /// <summary>
            /// Binds the five handles by name, then rebuilds F.
            /// </summary>
            public override void SetupVariables() {
                this.__Id = Columns["Id"];
                this.__POLineID = Columns["POLineID"];
                this.__DemandLaborOutsideID = Columns["DemandLaborOutsideID"];
                this.__Quantity = Columns["Quantity"];
                this.__ReceiveQuantity = Columns["ReceiveQuantity"];
                this.F = new FAccessor(this);
            }
        }
						
        /// <summary>
        /// Schema entry for POLineMiscellaneous; it has the same five-column shape as POLineLabor,
        /// but its further ID column is MiscellaneousID.
        /// </summary>
        public class DBI_POLineMiscellaneous : DBI_Table {
            /// <summary>
            /// Stays at the default struct until SetupVariables has run.
            /// </summary>
            public FAccessor F;
            DBI_Column __Id;
            DBI_Column __POLineID;
            /// <summary>
            /// Bound from the "MiscellaneousID" entry of Columns.
            /// </summary>
            DBI_Column __MiscellaneousID;
            DBI_Column __Quantity;
            DBI_Column __ReceiveQuantity;
            /// <summary>
            /// Five pass-through properties reading the live fields.
            /// </summary>
            [Invariant()]
            public struct FAccessor {
                DBI_POLineMiscellaneous this_table;
                public FAccessor(DBI_POLineMiscellaneous this_table) {
                    this.this_table = this_table;
                }
                public DBI_Column Id {
                    get {
                        return this_table.__Id;
                    }
                }
                public DBI_Column POLineID {
                    get {
                        return this_table.__POLineID;
                    }
                }
                public DBI_Column MiscellaneousID {
                    get {
                        return this_table.__MiscellaneousID;
                    }
                }
                public DBI_Column Quantity {
                    get {
                        return this_table.__Quantity;
                    }
                }
                public DBI_Column ReceiveQuantity {
                    get {
                        return this_table.__ReceiveQuantity;
                    }
                }
            }
					
            /// <summary>
            /// The delegate creates a POLineMiscellaneousDataTable.
            /// </summary>
            internal DBI_POLineMiscellaneous() :
                base("POLineMiscellaneous", delegate(DBI_Table tableSchema, IServer s) { return new POLineMiscellaneousDataTable(tableSchema, s); })
            {
            }
            /// <summary>
            /// Looks up the five columns by name, then builds F last.
            /// </summary>
            public override void SetupVariables() {
                this.__Id = Columns["Id"];
                this.__POLineID = Columns["POLineID"];
                this.__MiscellaneousID = Columns["MiscellaneousID"];
                this.__Quantity = Columns["Quantity"];
                this.__ReceiveQuantity = Columns["ReceiveQuantity"];
                this.F = new FAccessor(this);
            }
        }
						
        /// <summary>
        /// Schema entry for POLineOtherWork; it has the same five-column shape, with
        /// DemandOtherWorkOutsideID as its further ID column.
        /// </summary>
        public class DBI_POLineOtherWork : DBI_Table {
            /// <summary>
            /// Not usable until SetupVariables has run on this instance.
            /// </summary>
            public FAccessor F;
            DBI_Column __Id;
            DBI_Column __POLineID;
            /// <summary>
            /// Bound from the "DemandOtherWorkOutsideID" entry of Columns.
            /// </summary>
            DBI_Column __DemandOtherWorkOutsideID;
            DBI_Column __Quantity;
            DBI_Column __ReceiveQuantity;
            /// <summary>
            /// Pass-through properties over the five private handles.
            /// </summary>
            [Invariant()]
            public struct FAccessor {
                DBI_POLineOtherWork this_table;
                public FAccessor(DBI_POLineOtherWork this_table) {
                    this.this_table = this_table;
                }
                public DBI_Column Id {
                    get {
                        return this_table.__Id;
                    }
                }
                public DBI_Column POLineID {
                    get {
                        return this_table.__POLineID;
                    }
                }
                public DBI_Column DemandOtherWorkOutsideID {
                    get {
                        return this_table.__DemandOtherWorkOutsideID;
                    }
                }
                public DBI_Column Quantity {
                    get {
                        return this_table.__Quantity;
                    }
                }
                public DBI_Column ReceiveQuantity {
                    get {
                        return this_table.__ReceiveQuantity;
                    }
                }
            }
					
            /// <summary>
            /// The delegate creates a POLineOtherWorkDataTable.
            /// </summary>
            internal DBI_POLineOtherWork() :
                base("POLineOtherWork", delegate(DBI_Table tableSchema, IServer s) { return new POLineOtherWorkDataTable(tableSchema, s); })
            {
            }
            /// <summary>
            /// Binds the five handles, then rebuilds F.
            /// </summary>
            public override void SetupVariables() {
                this.__Id = Columns["Id"];
                this.__POLineID = Columns["POLineID"];
                this.__DemandOtherWorkOutsideID = Columns["DemandOtherWorkOutsideID"];
                this.__Quantity = Columns["Quantity"];
                this.__ReceiveQuantity = Columns["ReceiveQuantity"];
                this.F = new FAccessor(this);
            }
        }
						
        /// <summary>
        /// Schema entry for PurchaseOrder, the largest table here with seventeen columns, from Id
        /// and Number through VendorID, PaymentTermID and ProjectID to TotalPurchase and
        /// TotalReceive.
        /// </summary>
        public class DBI_PurchaseOrder : DBI_Table {
            /// <summary>
            /// Default until SetupVariables runs, after which its seventeen properties return the
            /// bound handles.
            /// </summary>
            public FAccessor F;
            DBI_Column __Id;
            /// <summary>
            /// Bound from the "CurrentPurchaseOrderStateHistoryID" entry; the literal must match
            /// the column name exactly, or the lookup will not find the intended column.
            /// </summary>
            DBI_Column __CurrentPurchaseOrderStateHistoryID;
            DBI_Column __Number;
            DBI_Column __Subject;
            DBI_Column __Comment;
            DBI_Column __RequiredByDate;
            DBI_Column __VendorID;
            DBI_Column __ShipToLocationID;
            DBI_Column __ShippingModeID;
            DBI_Column __PaymentTermID;
            DBI_Column __PurchaseOrderCategoryID;
            DBI_Column __ProjectID;
            DBI_Column __CommentToVendor;
            /// <summary>
            /// SelectPrintFlag and HasReceiving are plain column handles like the rest, with no
            /// extra handling here.
            /// </summary>
            DBI_Column __SelectPrintFlag;
            DBI_Column __HasReceiving;
            /// <summary>
            /// TotalPurchase and TotalReceive are bound as ordinary columns; this class computes no
            /// values for them.
            /// </summary>
            DBI_Column __TotalPurchase;
            DBI_Column __TotalReceive;
            /// <summary>
            /// Seventeen properties, one per field, with no logic beyond reading through
            /// this_table.
            /// </summary>
            [Invariant()]
            public struct FAccessor {
                DBI_PurchaseOrder this_table;
                public FAccessor(DBI_PurchaseOrder this_table) {
                    this.this_table = this_table;
                }
                public DBI_Column Id {
                    get {
                        return this_table.__Id;
                    }
                }
                public DBI_Column CurrentPurchaseOrderStateHistoryID {
                    get {
                        return this_table.__CurrentPurchaseOrderStateHistoryID;
                    }
                }
                public DBI_Column Number {
                    get {
                        return this_table.__Number;
                    }
                }
                public DBI_Column Subject {
                    get {
                        return this_table.__Subject;
                    }
                }
                public DBI_Column Comment {
                    get {
                        return this_table.__Comment;
                    }
                }
                public DBI_Column RequiredByDate {
                    get {
                        return this_table.__RequiredByDate;
                    }
                }
                public DBI_Column VendorID {
                    get {
                        return this_table.__VendorID;
                    }
                }
                public DBI_Column ShipToLocationID {
                    get {
                        return this_table.__ShipToLocationID;
                    }
                }
                public DBI_Column ShippingModeID {
                    get {
                        return this_table.__ShippingModeID;
                    }
                }
                public DBI_Column PaymentTermID {
                    get {
                        return this_table.__PaymentTermID;
                    }
                }
                public DBI_Column PurchaseOrderCategoryID {
                    get {
                        return this_table.__PurchaseOrderCategoryID;
                    }
                }
                public DBI_Column ProjectID {
                    get {
                        return this_table.__ProjectID;
                    }
                }
                public DBI_Column CommentToVendor {
                    get {
                        return this_table.__CommentToVendor;
                    }
                }
                public DBI_Column SelectPrintFlag {
                    get {
                        return this_table.__SelectPrintFlag;
                    }
                }
                public DBI_Column HasReceiving {
                    get {
                        return this_table.__HasReceiving;
                    }
                }
                public DBI_Column TotalPurchase {
                    get {
                        return this_table.__TotalPurchase;
                    }
                }
                public DBI_Column TotalReceive {
                    get {
                        return this_table.__TotalReceive;
                    }
                }
            }
					
            /// <summary>
            /// The delegate creates a PurchaseOrderDataTable for the schema and server passed to
            /// it.
            /// </summary>
            internal DBI_PurchaseOrder() :
                base("PurchaseOrder", delegate(DBI_Table tableSchema, IServer s) { return new PurchaseOrderDataTable(tableSchema, s); })
            {
            }
            /// <summary>
            /// Performs seventeen lookups by name; adding a column means adding a field, a lookup
            /// here and an F property.
            /// </summary>
            public override void SetupVariables() {
                this.__Id = Columns["Id"];
                this.__CurrentPurchaseOrderStateHistoryID = Columns["CurrentPurchaseOrderStateHistoryID"];
                this.__Number = Columns["Number"];
                this.__Subject = Columns["Subject"];
                this.__Comment = Columns["Comment"];
                this.__RequiredByDate = Columns["RequiredByDate"];
                this.__VendorID = Columns["VendorID"];
                this.__ShipToLocationID = Columns["ShipToLocationID"];
                this.__ShippingModeID = Columns["ShippingModeID"];
                this.__PaymentTermID = Columns["PaymentTermID"];
                this.__PurchaseOrderCategoryID = Columns["PurchaseOrderCategoryID"];
                this.__ProjectID = Columns["ProjectID"];
                this.__CommentToVendor = Columns["CommentToVendor"];
                this.__SelectPrintFlag = Columns["SelectPrintFlag"];
                this.__HasReceiving = Columns["HasReceiving"];
                this.__TotalPurchase = Columns["TotalPurchase"];
                this.__TotalReceive = Columns["TotalReceive"];
                // Built last, after all seventeen handles are set.
                this.F = new FAccessor(this);
            }
        }
						
        /// <summary>
        /// Schema entry for ReceiveItemNonPO, with eleven columns, including
        /// AccountingTransactionID, ItemLocationID, VendorID, PaymentTermID and Quantity, a
        /// CorrectionID with CorrectedQuantity and CorrectedCost, and TotalQuantity and TotalCost.
        /// </summary>
        public class DBI_ReceiveItemNonPO : DBI_Table {
            /// <summary>
            /// Valid only after SetupVariables, as in every table here.
            /// </summary>
            public FAccessor F;
            DBI_Column __Id;
            DBI_Column __AccountingTransactionID;
            DBI_Column __ItemLocationID;
            DBI_Column __VendorID;
            DBI_Column __PaymentTermID;
            DBI_Column __Quantity;
            /// <summary>
            /// CorrectionID, CorrectedQuantity and CorrectedCost are three independent handles;
            /// nothing here links their values.
            /// </summary>
            DBI_Column __CorrectionID;
            DBI_Column __CorrectedQuantity;
            DBI_Column __CorrectedCost;
            /// <summary>
            /// TotalQuantity and TotalCost are bound like any other column; no arithmetic happens
            /// in this class.
            /// </summary>
            DBI_Column __TotalQuantity;
            DBI_Column __TotalCost;
            /// <summary>
            /// Eleven properties, each reading the matching field on every call.
            /// </summary>
            [Invariant()]
            public struct FAccessor {
                DBI_ReceiveItemNonPO this_table;
                public FAccessor(DBI_ReceiveItemNonPO this_table) {
                    this.this_table = this_table;
                }
                public DBI_Column Id {
                    get {
                        return this_table.__Id;
                    }
                }
                public DBI_Column AccountingTransactionID {
                    get {
                        return this_table.__AccountingTransactionID;
                    }
                }
                public DBI_Column ItemLocationID {
                    get {
                        return this_table.__ItemLocationID;
                    }
                }
                public DBI_Column VendorID {
                    get {
                        return this_table.__VendorID;
                    }
                }
                public DBI_Column PaymentTermID {
                    get {
                        return this_table.__PaymentTermID;
                    }
                }
                public DBI_Column Quantity {
                    get {
                        return this_table.__Quantity;
                    }
                }
                public DBI_Column CorrectionID {
                    get {
                        return this_table.__CorrectionID;
                    }
                }
                public DBI_Column CorrectedQuantity {
                    get {
                        return this_table.__CorrectedQuantity;
                    }
                }
                public DBI_Column CorrectedCost {
                    get {
                        return this_table.__CorrectedCost;
                    }
                }
                public DBI_Column TotalQuantity {
                    get {
                        return this_table.__TotalQuantity;
                    }
                }
                public DBI_Column TotalCost {
                    get {
                        return this_table.__TotalCost;
                    }
                }
            }
					
            /// <summary>
            /// The delegate creates a ReceiveItemNonPODataTable for the given schema and server.
            /// </summary>
            internal DBI_ReceiveItemNonPO() :
                base("ReceiveItemNonPO", delegate(DBI_Table tableSchema, IServer s) { return new ReceiveItemNonPODataTable(tableSchema, s); })
            {
            }
            /// <summary>
            /// Binds all eleven handles by name, in declaration order.
            /// </summary>
            public override void SetupVariables() {
                this.__Id = Columns["Id"];
                this.__AccountingTransactionID = Columns["AccountingTransactionID"];
                this.__ItemLocationID = Columns["ItemLocationID"];
                this.__VendorID = Columns["VendorID"];
                this.__PaymentTermID = Columns["PaymentTermID"];
                this.__Quantity = Columns["Quantity"];
                this.__CorrectionID = Columns["CorrectionID"];
                this.__CorrectedQuantity = Columns["CorrectedQuantity"];
                this.__CorrectedCost = Columns["CorrectedCost"];
                this.__TotalQuantity = Columns["TotalQuantity"];
                this.__TotalCost = Columns["TotalCost"];
                // Built last, so every property of the new F sees an assigned field.
                this.F = new FAccessor(this);
            }
        }
        }
	}
		
		
#endregion
}
