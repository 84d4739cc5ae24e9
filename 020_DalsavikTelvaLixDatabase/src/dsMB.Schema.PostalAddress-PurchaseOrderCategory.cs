namespace Dalsavik.TelvaLix.Database {
    using System;
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [Dalsavik.Libraries.Translation.Invariant()]
    public partial class dsMB : Dalsavik.Libraries.DBAccess.XAFDataSet {
        [Dalsavik.Libraries.Translation.Invariant()]
        public partial class SchemaClass : Dalsavik.Libraries.DBILibrary.DBI_Database {
            
            #region Table DBI_PostalAddress
            
            public class DBI_PostalAddress : Dalsavik.Libraries.DBILibrary.DBI_Table {
                public FAccessor F;

                private Dalsavik.Libraries.DBILibrary.DBI_Column __Id;

                private Dalsavik.Libraries.DBILibrary.DBI_Column __Code;

                private Dalsavik.Libraries.DBILibrary.DBI_Column __Address1;

                private Dalsavik.Libraries.DBILibrary.DBI_Column __Address2;

                private Dalsavik.Libraries.DBILibrary.DBI_Column __City;

                private Dalsavik.Libraries.DBILibrary.DBI_Column __Territory;

                private Dalsavik.Libraries.DBILibrary.DBI_Column __Country;

                private Dalsavik.Libraries.DBILibrary.DBI_Column __PostalCode;

                private Dalsavik.Libraries.DBILibrary.DBI_Column __Hidden;

                private Dalsavik.Libraries.DBILibrary.DBI_Column __LocationID;

                internal DBI_PostalAddress() : base(
                        "PostalAddress", delegate(Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema,
                                Dalsavik.Libraries.DBILibrary.IServer s) {
                            return new PostalAddressDataTable(tableSchema, s);
                        }) {}

                public override void SetupVariables() {
                    this.__Id = this.Columns["Id"];
                    this.__Code = this.Columns["Code"];
                    this.__Address1 = this.Columns["Address1"];
                    this.__Address2 = this.Columns["Address2"];
                    this.__City = this.Columns["City"];
                    this.__Territory = this.Columns["Territory"];
                    this.__Country = this.Columns["Country"];
                    this.__PostalCode = this.Columns["PostalCode"];
                    this.__Hidden = this.Columns["Hidden"];
                    this.__LocationID = this.Columns["LocationID"];
                    this.F = new FAccessor(this);
                }

                [Dalsavik.Libraries.Translation.Invariant()]
                public struct FAccessor {
                    private DBI_PostalAddress this_table;
                    public FAccessor(SchemaClass.DBI_PostalAddress this_table) {
                        this.this_table = this_table;
                    }
                    public Dalsavik.Libraries.DBILibrary.DBI_Column Id {
                        get {return this.this_table.__Id;}
                    }

                    public Dalsavik.Libraries.DBILibrary.DBI_Column Code {
                        get {return this.this_table.__Code;}
                    }

                    public Dalsavik.Libraries.DBILibrary.DBI_Column Address1 {
                        get {return this.this_table.__Address1;}
                    }

                    public Dalsavik.Libraries.DBILibrary.DBI_Column Address2 {
                        get {return this.this_table.__Address2;}
                    }

                    public Dalsavik.Libraries.DBILibrary.DBI_Column City {
                        get {return this.this_table.__City;}
                    }

                    public Dalsavik.Libraries.DBILibrary.DBI_Column Territory {
                        get {return this.this_table.__Territory;}
                    }

                    public Dalsavik.Libraries.DBILibrary.DBI_Column Country {
                        get {return this.this_table.__Country;}
                    }

                    public Dalsavik.Libraries.DBILibrary.DBI_Column PostalCode {
                        get {return this.this_table.__PostalCode;}
                    }

                    public Dalsavik.Libraries.DBILibrary.DBI_Column Hidden {
                        get {return this.this_table.__Hidden;}
                    }

                    public Dalsavik.Libraries.DBILibrary.DBI_Column LocationID {
                        get {return this.this_table.__LocationID;}
                    }

                }
            }
            #endregion
            
            #region Table DBI_TemplateTemporaryStorage
            
            public class DBI_TemplateTemporaryStorage : Dalsavik.Libraries.DBILibrary.DBI_Table {
                public FAccessor F;

                private Dalsavik.Libraries.DBILibrary.DBI_Column __Id;

                private Dalsavik.Libraries.DBILibrary.DBI_Column __ContainingLocationID;

                private Dalsavik.Libraries.DBILibrary.DBI_Column __LocationID;

                private Dalsavik.Libraries.DBILibrary.DBI_Column __WorkOrderTemplateID;

                internal DBI_TemplateTemporaryStorage() : base(
                        "TemplateTemporaryStorage", delegate(Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema,
                                Dalsavik.Libraries.DBILibrary.IServer s) {
                            return new TemplateTemporaryStorageDataTable(tableSchema, s);
                        }) {}

                public override void SetupVariables() {
                    this.__Id = this.Columns["Id"];
                    this.__ContainingLocationID = this.Columns["ContainingLocationID"];
                    this.__LocationID = this.Columns["LocationID"];
                    this.__WorkOrderTemplateID = this.Columns["WorkOrderTemplateID"];
                    this.F = new FAccessor(this);
                }

                [Dalsavik.Libraries.Translation.Invariant()]
                public struct FAccessor {
                    private DBI_TemplateTemporaryStorage this_table;
                    public FAccessor(SchemaClass.DBI_TemplateTemporaryStorage this_table) {
                        this.this_table = this_table;
                    }
                    public Dalsavik.Libraries.DBILibrary.DBI_Column Id {
                        get {return this.this_table.__Id;}
                    }

                    public Dalsavik.Libraries.DBILibrary.DBI_Column ContainingLocationID {
                        get {return this.this_table.__ContainingLocationID;}
                    }

                    public Dalsavik.Libraries.DBILibrary.DBI_Column LocationID {
                        get {return this.this_table.__LocationID;}
                    }

                    public Dalsavik.Libraries.DBILibrary.DBI_Column WorkOrderTemplateID {
                        get {return this.this_table.__WorkOrderTemplateID;}
                    }

                }
            }
            #endregion
            
            #region Table DBI_Unit
            
            public class DBI_Unit : Dalsavik.Libraries.DBILibrary.DBI_Table {
                public FAccessor F;

                private Dalsavik.Libraries.DBILibrary.DBI_Column __Id;

                private Dalsavik.Libraries.DBILibrary.DBI_Column __RelativeLocationID;

                private Dalsavik.Libraries.DBILibrary.DBI_Column __UnitCategoryID;

                private Dalsavik.Libraries.DBILibrary.DBI_Column __Make;

                private Dalsavik.Libraries.DBILibrary.DBI_Column __Model;

                private Dalsavik.Libraries.DBILibrary.DBI_Column __Serial;

                private Dalsavik.Libraries.DBILibrary.DBI_Column __PurchaseDate;

                private Dalsavik.Libraries.DBILibrary.DBI_Column __Drawing;

                private Dalsavik.Libraries.DBILibrary.DBI_Column __PurchaseVendorID;

                private Dalsavik.Libraries.DBILibrary.DBI_Column __OwnershipID;

                private Dalsavik.Libraries.DBILibrary.DBI_Column __AssetCodeID;

                private Dalsavik.Libraries.DBILibrary.DBI_Column __SystemCodeID;

                private Dalsavik.Libraries.DBILibrary.DBI_Column __UnitUsageID;

                private Dalsavik.Libraries.DBILibrary.DBI_Column __OriginalCost;

                private Dalsavik.Libraries.DBILibrary.DBI_Column __ReplacementCost;

                private Dalsavik.Libraries.DBILibrary.DBI_Column __ReplacementCostLastDate;

                private Dalsavik.Libraries.DBILibrary.DBI_Column __TypicalLife;

                private Dalsavik.Libraries.DBILibrary.DBI_Column __ScrapDate;

                private Dalsavik.Libraries.DBILibrary.DBI_Column __ScrapValue;

                private Dalsavik.Libraries.DBILibrary.DBI_Column __WorkOrderExpenseModelID;

                private Dalsavik.Libraries.DBILibrary.DBI_Column __AccessCodeID;

                internal DBI_Unit() : base(
                        "Unit", delegate(Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema,
                                Dalsavik.Libraries.DBILibrary.IServer s) {
                            return new UnitDataTable(tableSchema, s);
                        }) {}

                public override void SetupVariables() {
                    this.__Id = this.Columns["Id"];
                    this.__RelativeLocationID = this.Columns["RelativeLocationID"];
                    this.__UnitCategoryID = this.Columns["UnitCategoryID"];
                    this.__Make = this.Columns["Make"];
                    this.__Model = this.Columns["Model"];
                    this.__Serial = this.Columns["Serial"];
                    this.__PurchaseDate = this.Columns["PurchaseDate"];
                    this.__Drawing = this.Columns["Drawing"];
                    this.__PurchaseVendorID = this.Columns["PurchaseVendorID"];
                    this.__OwnershipID = this.Columns["OwnershipID"];
                    this.__AssetCodeID = this.Columns["AssetCodeID"];
                    this.__SystemCodeID = this.Columns["SystemCodeID"];
                    this.__UnitUsageID = this.Columns["UnitUsageID"];
                    this.__OriginalCost = this.Columns["OriginalCost"];
                    this.__ReplacementCost = this.Columns["ReplacementCost"];
                    this.__ReplacementCostLastDate = this.Columns["ReplacementCostLastDate"];
                    this.__TypicalLife = this.Columns["TypicalLife"];
                    this.__ScrapDate = this.Columns["ScrapDate"];
                    this.__ScrapValue = this.Columns["ScrapValue"];
                    this.__WorkOrderExpenseModelID = this.Columns["WorkOrderExpenseModelID"];
                    this.__AccessCodeID = this.Columns["AccessCodeID"];
                    this.F = new FAccessor(this);
                }

                [Dalsavik.Libraries.Translation.Invariant()]
                public struct FAccessor {
                    private DBI_Unit this_table;
                    public FAccessor(SchemaClass.DBI_Unit this_table) {
                        this.this_table = this_table;
                    }
                    public Dalsavik.Libraries.DBILibrary.DBI_Column Id {
                        get {return this.this_table.__Id;}
                    }

                    public Dalsavik.Libraries.DBILibrary.DBI_Column RelativeLocationID {
                        get {return this.this_table.__RelativeLocationID;}
                    }

                    public Dalsavik.Libraries.DBILibrary.DBI_Column UnitCategoryID {
                        get {return this.this_table.__UnitCategoryID;}
                    }

                    public Dalsavik.Libraries.DBILibrary.DBI_Column Make {
                        get {return this.this_table.__Make;}
                    }

                    public Dalsavik.Libraries.DBILibrary.DBI_Column Model {
                        get {return this.this_table.__Model;}
                    }

                    public Dalsavik.Libraries.DBILibrary.DBI_Column Serial {
                        get {return this.this_table.__Serial;}
                    }

                    public Dalsavik.Libraries.DBILibrary.DBI_Column PurchaseDate {
                        get {return this.this_table.__PurchaseDate;}
                    }

                    public Dalsavik.Libraries.DBILibrary.DBI_Column Drawing {
                        get {return this.this_table.__Drawing;}
                    }

                    public Dalsavik.Libraries.DBILibrary.DBI_Column PurchaseVendorID {
                        get {return this.this_table.__PurchaseVendorID;}
                    }

                    public Dalsavik.Libraries.DBILibrary.DBI_Column OwnershipID {
                        get {return this.this_table.__OwnershipID;}
                    }

                    public Dalsavik.Libraries.DBILibrary.DBI_Column AssetCodeID {
                        get {return this.this_table.__AssetCodeID;}
                    }

                    public Dalsavik.Libraries.DBILibrary.DBI_Column SystemCodeID {
                        get {return this.this_table.__SystemCodeID;}
                    }

                    public Dalsavik.Libraries.DBILibrary.DBI_Column UnitUsageID {
                        get {return this.this_table.__UnitUsageID;}
                    }

                    public Dalsavik.Libraries.DBILibrary.DBI_Column OriginalCost {
                        get {return this.this_table.__OriginalCost;}
                    }

                    public Dalsavik.Libraries.DBILibrary.DBI_Column ReplacementCost {
                        get {return this.this_table.__ReplacementCost;}
                    }

                    public Dalsavik.Libraries.DBILibrary.DBI_Column ReplacementCostLastDate {
                        get {return this.this_table.__ReplacementCostLastDate;}
                    }

                    public Dalsavik.Libraries.DBILibrary.DBI_Column TypicalLife {
                        get {return this.this_table.__TypicalLife;}
                    }

                    public Dalsavik.Libraries.DBILibrary.DBI_Column ScrapDate {
                        get {return this.this_table.__ScrapDate;}
                    }

                    public Dalsavik.Libraries.DBILibrary.DBI_Column ScrapValue {
                        get {return this.this_table.__ScrapValue;}
                    }

                    public Dalsavik.Libraries.DBILibrary.DBI_Column WorkOrderExpenseModelID {
                        get {return this.this_table.__WorkOrderExpenseModelID;}
                    }

                    public Dalsavik.Libraries.DBILibrary.DBI_Column AccessCodeID {
                        get {return this.this_table.__AccessCodeID;}
                    }

                }
            }
            #endregion
            
            #region Table DBI_ItemLocationContainment
            
            public class DBI_ItemLocationContainment : Dalsavik.Libraries.DBILibrary.DBI_Table {
                public FAccessor F;

                private Dalsavik.Libraries.DBILibrary.DBI_Column __Id;

                private Dalsavik.Libraries.DBILibrary.DBI_Column __ContainedLocationID;

                private Dalsavik.Libraries.DBILibrary.DBI_Column __ContainingLocationID;

                internal DBI_ItemLocationContainment() : base(
                        "ItemLocationContainment", delegate(Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema,
                                Dalsavik.Libraries.DBILibrary.IServer s) {
                            return new ItemLocationContainmentDataTable(tableSchema, s);
                        }) {}

                public override void SetupVariables() {
                    this.__Id = this.Columns["Id"];
                    this.__ContainedLocationID = this.Columns["ContainedLocationID"];
                    this.__ContainingLocationID = this.Columns["ContainingLocationID"];
                    this.F = new FAccessor(this);
                }

                [Dalsavik.Libraries.Translation.Invariant()]
                public struct FAccessor {
                    private DBI_ItemLocationContainment this_table;
                    public FAccessor(SchemaClass.DBI_ItemLocationContainment this_table) {
                        this.this_table = this_table;
                    }
                    public Dalsavik.Libraries.DBILibrary.DBI_Column Id {
                        get {return this.this_table.__Id;}
                    }

                    public Dalsavik.Libraries.DBILibrary.DBI_Column ContainedLocationID {
                        get {return this.this_table.__ContainedLocationID;}
                    }

                    public Dalsavik.Libraries.DBILibrary.DBI_Column ContainingLocationID {
                        get {return this.this_table.__ContainingLocationID;}
                    }

                }
            }
            #endregion
            
            #region Table DBI_LocationContainment
            
            public class DBI_LocationContainment : Dalsavik.Libraries.DBILibrary.DBI_Table {
                public FAccessor F;

                private Dalsavik.Libraries.DBILibrary.DBI_Column __Id;

                private Dalsavik.Libraries.DBILibrary.DBI_Column __ContainedLocationID;

                private Dalsavik.Libraries.DBILibrary.DBI_Column __ContainingLocationID;

                private Dalsavik.Libraries.DBILibrary.DBI_Column __Depth;

                internal DBI_LocationContainment() : base(
                        "LocationContainment", delegate(Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema,
                                Dalsavik.Libraries.DBILibrary.IServer s) {
                            return new LocationContainmentDataTable(tableSchema, s);
                        }) {}

                public override void SetupVariables() {
                    this.__Id = this.Columns["Id"];
                    this.__ContainedLocationID = this.Columns["ContainedLocationID"];
                    this.__ContainingLocationID = this.Columns["ContainingLocationID"];
                    this.__Depth = this.Columns["Depth"];
                    this.F = new FAccessor(this);
                }

                [Dalsavik.Libraries.Translation.Invariant()]
                public struct FAccessor {
                    private DBI_LocationContainment this_table;
                    public FAccessor(SchemaClass.DBI_LocationContainment this_table) {
                        this.this_table = this_table;
                    }
                    public Dalsavik.Libraries.DBILibrary.DBI_Column Id {
                        get {return this.this_table.__Id;}
                    }

                    public Dalsavik.Libraries.DBILibrary.DBI_Column ContainedLocationID {
                        get {return this.this_table.__ContainedLocationID;}
                    }

                    public Dalsavik.Libraries.DBILibrary.DBI_Column ContainingLocationID {
                        get {return this.this_table.__ContainingLocationID;}
                    }

                    public Dalsavik.Libraries.DBILibrary.DBI_Column Depth {
                        get {return this.this_table.__Depth;}
                    }

                }
            }
            #endregion
            
            #region Table DBI_ItemLocationAndContainers
            
            public class DBI_ItemLocationAndContainers : Dalsavik.Libraries.DBILibrary.DBI_Table {
                public FAccessor F;

                private Dalsavik.Libraries.DBILibrary.DBI_Column __Id;

                private Dalsavik.Libraries.DBILibrary.DBI_Column __FilterID;

                private Dalsavik.Libraries.DBILibrary.DBI_Column __DisplayID;

                private Dalsavik.Libraries.DBILibrary.DBI_Column __IsPrimary;

                internal DBI_ItemLocationAndContainers() : base(
                        "ItemLocationAndContainers", delegate(Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema,
                                Dalsavik.Libraries.DBILibrary.IServer s) {
                            return new ItemLocationAndContainersDataTable(tableSchema, s);
                        }) {}

                public override void SetupVariables() {
                    this.__Id = this.Columns["Id"];
                    this.__FilterID = this.Columns["FilterID"];
                    this.__DisplayID = this.Columns["DisplayID"];
                    this.__IsPrimary = this.Columns["IsPrimary"];
                    this.F = new FAccessor(this);
                }

                [Dalsavik.Libraries.Translation.Invariant()]
                public struct FAccessor {
                    private DBI_ItemLocationAndContainers this_table;
                    public FAccessor(SchemaClass.DBI_ItemLocationAndContainers this_table) {
                        this.this_table = this_table;
                    }
                    public Dalsavik.Libraries.DBILibrary.DBI_Column Id {
                        get {return this.this_table.__Id;}
                    }

                    public Dalsavik.Libraries.DBILibrary.DBI_Column FilterID {
                        get {return this.this_table.__FilterID;}
                    }

                    public Dalsavik.Libraries.DBILibrary.DBI_Column DisplayID {
                        get {return this.this_table.__DisplayID;}
                    }

                    public Dalsavik.Libraries.DBILibrary.DBI_Column IsPrimary {
                        get {return this.this_table.__IsPrimary;}
                    }

                }
            }
            #endregion
            
            #region Table DBI_PurchaseOrderTemplate
            
            public class DBI_PurchaseOrderTemplate : Dalsavik.Libraries.DBILibrary.DBI_Table {
                public FAccessor F;

                private Dalsavik.Libraries.DBILibrary.DBI_Column __Id;

                private Dalsavik.Libraries.DBILibrary.DBI_Column __Code;

                private Dalsavik.Libraries.DBILibrary.DBI_Column __Hidden;

                private Dalsavik.Libraries.DBILibrary.DBI_Column __Desc;

                private Dalsavik.Libraries.DBILibrary.DBI_Column __Subject;

                private Dalsavik.Libraries.DBILibrary.DBI_Column __Comment;

                private Dalsavik.Libraries.DBILibrary.DBI_Column __RequiredByInterval;

                private Dalsavik.Libraries.DBILibrary.DBI_Column __PurchaseOrderStateID;

                private Dalsavik.Libraries.DBILibrary.DBI_Column __VendorID;

                private Dalsavik.Libraries.DBILibrary.DBI_Column __ShipToLocationID;

                private Dalsavik.Libraries.DBILibrary.DBI_Column __ShippingModeID;

                private Dalsavik.Libraries.DBILibrary.DBI_Column __PaymentTermID;

                private Dalsavik.Libraries.DBILibrary.DBI_Column __PurchaseOrderCategoryID;

                private Dalsavik.Libraries.DBILibrary.DBI_Column __ProjectID;

                private Dalsavik.Libraries.DBILibrary.DBI_Column __CommentToVendor;

                private Dalsavik.Libraries.DBILibrary.DBI_Column __SelectPrintFlag;

                internal DBI_PurchaseOrderTemplate() : base(
                        "PurchaseOrderTemplate", delegate(Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema,
                                Dalsavik.Libraries.DBILibrary.IServer s) {
                            return new PurchaseOrderTemplateDataTable(tableSchema, s);
                        }) {}

                public override void SetupVariables() {
                    this.__Id = this.Columns["Id"];
                    this.__Code = this.Columns["Code"];
                    this.__Hidden = this.Columns["Hidden"];
                    this.__Desc = this.Columns["Desc"];
                    this.__Subject = this.Columns["Subject"];
                    this.__Comment = this.Columns["Comment"];
                    this.__RequiredByInterval = this.Columns["RequiredByInterval"];
                    this.__PurchaseOrderStateID = this.Columns["PurchaseOrderStateID"];
                    this.__VendorID = this.Columns["VendorID"];
                    this.__ShipToLocationID = this.Columns["ShipToLocationID"];
                    this.__ShippingModeID = this.Columns["ShippingModeID"];
                    this.__PaymentTermID = this.Columns["PaymentTermID"];
                    this.__PurchaseOrderCategoryID = this.Columns["PurchaseOrderCategoryID"];
                    this.__ProjectID = this.Columns["ProjectID"];
                    this.__CommentToVendor = this.Columns["CommentToVendor"];
                    this.__SelectPrintFlag = this.Columns["SelectPrintFlag"];
                    this.F = new FAccessor(this);
                }

                [Dalsavik.Libraries.Translation.Invariant()]
                public struct FAccessor {
                    private DBI_PurchaseOrderTemplate this_table;
                    public FAccessor(SchemaClass.DBI_PurchaseOrderTemplate this_table) {
                        this.this_table = this_table;
                    }
                    public Dalsavik.Libraries.DBILibrary.DBI_Column Id {
                        get {return this.this_table.__Id;}
                    }

                    public Dalsavik.Libraries.DBILibrary.DBI_Column Code {
                        get {return this.this_table.__Code;}
                    }

                    public Dalsavik.Libraries.DBILibrary.DBI_Column Hidden {
                        get {return this.this_table.__Hidden;}
                    }

                    public Dalsavik.Libraries.DBILibrary.DBI_Column Desc {
                        get {return this.this_table.__Desc;}
                    }

                    public Dalsavik.Libraries.DBILibrary.DBI_Column Subject {
                        get {return this.this_table.__Subject;}
                    }

                    public Dalsavik.Libraries.DBILibrary.DBI_Column Comment {
                        get {return this.this_table.__Comment;}
                    }

                    public Dalsavik.Libraries.DBILibrary.DBI_Column RequiredByInterval {
                        get {return this.this_table.__RequiredByInterval;}
                    }

                    public Dalsavik.Libraries.DBILibrary.DBI_Column PurchaseOrderStateID {
                        get {return this.this_table.__PurchaseOrderStateID;}
                    }

                    public Dalsavik.Libraries.DBILibrary.DBI_Column VendorID {
                        get {return this.this_table.__VendorID;}
                    }

                    public Dalsavik.Libraries.DBILibrary.DBI_Column ShipToLocationID {
                        get {return this.this_table.__ShipToLocationID;}
                    }

                    public Dalsavik.Libraries.DBILibrary.DBI_Column ShippingModeID {
                        get {return this.this_table.__ShippingModeID;}
                    }

                    public Dalsavik.Libraries.DBILibrary.DBI_Column PaymentTermID {
                        get {return this.this_table.__PaymentTermID;}
                    }

                    public Dalsavik.Libraries.DBILibrary.DBI_Column PurchaseOrderCategoryID {
                        get {return this.this_table.__PurchaseOrderCategoryID;}
                    }

                    public Dalsavik.Libraries.DBILibrary.DBI_Column ProjectID {
                        get {return this.this_table.__ProjectID;}
                    }

                    public Dalsavik.Libraries.DBILibrary.DBI_Column CommentToVendor {
                        get {return this.this_table.__CommentToVendor;}
                    }

                    public Dalsavik.Libraries.DBILibrary.DBI_Column SelectPrintFlag {
                        get {return this.this_table.__SelectPrintFlag;}
                    }

                }
            }
            #endregion
            
            #region Table DBI_ShippingMode
            
            public class DBI_ShippingMode : Dalsavik.Libraries.DBILibrary.DBI_Table {
                public FAccessor F;

                private Dalsavik.Libraries.DBILibrary.DBI_Column __Id;

                private Dalsavik.Libraries.DBILibrary.DBI_Column __Code;

                private Dalsavik.Libraries.DBILibrary.DBI_Column __Hidden;

                private Dalsavik.Libraries.DBILibrary.DBI_Column __Desc;

                private Dalsavik.Libraries.DBILibrary.DBI_Column __Comment;

                internal DBI_ShippingMode() : base(
                        "ShippingMode", delegate(Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema,
                                Dalsavik.Libraries.DBILibrary.IServer s) {
                            return new ShippingModeDataTable(tableSchema, s);
                        }) {}

                public override void SetupVariables() {
                    this.__Id = this.Columns["Id"];
                    this.__Code = this.Columns["Code"];
                    this.__Hidden = this.Columns["Hidden"];
                    this.__Desc = this.Columns["Desc"];
                    this.__Comment = this.Columns["Comment"];
                    this.F = new FAccessor(this);
                }

                [Dalsavik.Libraries.Translation.Invariant()]
                public struct FAccessor {
                    private DBI_ShippingMode this_table;
                    public FAccessor(SchemaClass.DBI_ShippingMode this_table) {
                        this.this_table = this_table;
                    }
                    public Dalsavik.Libraries.DBILibrary.DBI_Column Id {
                        get {return this.this_table.__Id;}
                    }

                    public Dalsavik.Libraries.DBILibrary.DBI_Column Code {
                        get {return this.this_table.__Code;}
                    }

                    public Dalsavik.Libraries.DBILibrary.DBI_Column Hidden {
                        get {return this.this_table.__Hidden;}
                    }

                    public Dalsavik.Libraries.DBILibrary.DBI_Column Desc {
                        get {return this.this_table.__Desc;}
                    }

                    public Dalsavik.Libraries.DBILibrary.DBI_Column Comment {
                        get {return this.this_table.__Comment;}
                    }

                }
            }
            #endregion
            
            #region Table DBI_PaymentTerm
            
            public class DBI_PaymentTerm : Dalsavik.Libraries.DBILibrary.DBI_Table {
                public FAccessor F;

                private Dalsavik.Libraries.DBILibrary.DBI_Column __Id;

                private Dalsavik.Libraries.DBILibrary.DBI_Column __Code;

                private Dalsavik.Libraries.DBILibrary.DBI_Column __Hidden;

                private Dalsavik.Libraries.DBILibrary.DBI_Column __Desc;

                private Dalsavik.Libraries.DBILibrary.DBI_Column __Comment;

                internal DBI_PaymentTerm() : base(
                        "PaymentTerm", delegate(Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema,
                                Dalsavik.Libraries.DBILibrary.IServer s) {
                            return new PaymentTermDataTable(tableSchema, s);
                        }) {}

                public override void SetupVariables() {
                    this.__Id = this.Columns["Id"];
                    this.__Code = this.Columns["Code"];
                    this.__Hidden = this.Columns["Hidden"];
                    this.__Desc = this.Columns["Desc"];
                    this.__Comment = this.Columns["Comment"];
                    this.F = new FAccessor(this);
                }

                [Dalsavik.Libraries.Translation.Invariant()]
                public struct FAccessor {
                    private DBI_PaymentTerm this_table;
                    public FAccessor(SchemaClass.DBI_PaymentTerm this_table) {
                        this.this_table = this_table;
                    }
                    public Dalsavik.Libraries.DBILibrary.DBI_Column Id {
                        get {return this.this_table.__Id;}
                    }

                    public Dalsavik.Libraries.DBILibrary.DBI_Column Code {
                        get {return this.this_table.__Code;}
                    }

                    public Dalsavik.Libraries.DBILibrary.DBI_Column Hidden {
                        get {return this.this_table.__Hidden;}
                    }

                    public Dalsavik.Libraries.DBILibrary.DBI_Column Desc {
                        get {return this.this_table.__Desc;}
                    }

                    public Dalsavik.Libraries.DBILibrary.DBI_Column Comment {
                        get {return this.this_table.__Comment;}
                    }

                }
            }
            #endregion
            
            #region Table DBI_PurchaseOrderCategory
            
            public partial class DBI_PurchaseOrderCategory : Dalsavik.Libraries.DBILibrary.DBI_Table {
                public FAccessor F;

                private Dalsavik.Libraries.DBILibrary.DBI_Column __Id;

                private Dalsavik.Libraries.DBILibrary.DBI_Column __Code;

                private Dalsavik.Libraries.DBILibrary.DBI_Column __Hidden;

                private Dalsavik.Libraries.DBILibrary.DBI_Column __Desc;

                private Dalsavik.Libraries.DBILibrary.DBI_Column __Comment;

                internal DBI_PurchaseOrderCategory() : base(
                        "PurchaseOrderCategory", delegate(Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema,
                                Dalsavik.Libraries.DBILibrary.IServer s) {
                            return new PurchaseOrderCategoryDataTable(tableSchema, s);
                        }) {}

                public override void SetupVariables() {
                    this.__Id = this.Columns["Id"];
                    this.__Code = this.Columns["Code"];
                    this.__Hidden = this.Columns["Hidden"];
                    this.__Desc = this.Columns["Desc"];
                    this.__Comment = this.Columns["Comment"];
                    this.F = new FAccessor(this);
                }

                [Dalsavik.Libraries.Translation.Invariant()]
                public partial struct FAccessor {
                    private DBI_PurchaseOrderCategory this_table;
                    public FAccessor(SchemaClass.DBI_PurchaseOrderCategory this_table) {
                        this.this_table = this_table;
                    }
                    public Dalsavik.Libraries.DBILibrary.DBI_Column Id {
                        get {return this.this_table.__Id;}
                    }

                    public Dalsavik.Libraries.DBILibrary.DBI_Column Code {
                        get {return this.this_table.__Code;}
                    }

                    public Dalsavik.Libraries.DBILibrary.DBI_Column Hidden {
                        get {return this.this_table.__Hidden;}
                    }

                }
            }
            #endregion
        }
    }
}
