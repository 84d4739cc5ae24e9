#pragma warning disable 1591
#pragma warning disable 0168

namespace Dalsavik.TelvaLix.Database {
    using System;
    using Dalsavik.Libraries.DBILibrary;
    using Dalsavik.Libraries.DBAccess;
    using Dalsavik.Libraries.XAF.Database.Service;
    using Dalsavik.Libraries.XAF.Database.Layout;
    using Dalsavik.Libraries.Translation;
    using Dalsavik.Libraries;
    [Invariant()]
    public partial class dsMB : Dalsavik.Libraries.DBAccess.XAFDataSet {
        [Invariant()]
        public partial class SchemaClass : DBI_Database {
            public class DBI_DatabaseStatus : DBI_Table {
                public FAccessor F;
                private DBI_Column __Id;
                private DBI_Column __NumNewRequests;
                private DBI_Column __NumInProgressRequests;
                private DBI_Column __NumUnAssignedNewRequests;
                private DBI_Column __NumUnAssignedInProgressRequests;
                private DBI_Column __NumNewWorkOrders;
                private DBI_Column __NumOpenWorkOrders;
                private DBI_Column __NumUnAssignedNewWorkOrders;
                private DBI_Column __NumUnAssignedOpenWorkOrders;
                private DBI_Column __NumDraftPurchaseOrders;
                private DBI_Column __NumIssuedPurchaseOrders;
                private DBI_Column __NumUnAssignedDraftPurchaseOrders;
                private DBI_Column __NumUnAssignedIssuedPurchaseOrders;
                private DBI_Column __NumEmailNeedingManualProcessing;
                private DBI_Column __LastGenerationEntryDate;
                private DBI_Column __LatestGenerationEndDate;
                private DBI_Column __LastBackupDate;
                private DBI_Column __LastBackupFileName;
                internal DBI_DatabaseStatus()
                    : base("DatabaseStatus", delegate(DBI_Table tableSchema, IServer s) { return new DatabaseStatusDataTable(tableSchema, s); }) {
                }
                public override void SetupVariables() {
                    __Id = Columns["Id"];
                    __NumNewRequests = Columns["NumNewRequests"];
                    __NumInProgressRequests = Columns["NumInProgressRequests"];
                    __NumUnAssignedNewRequests = Columns["NumUnAssignedNewRequests"];
                    __NumUnAssignedInProgressRequests = Columns["NumUnAssignedInProgressRequests"];
                    __NumNewWorkOrders = Columns["NumNewWorkOrders"];
                    __NumOpenWorkOrders = Columns["NumOpenWorkOrders"];
                    __NumUnAssignedNewWorkOrders = Columns["NumUnAssignedNewWorkOrders"];
                    __NumUnAssignedOpenWorkOrders = Columns["NumUnAssignedOpenWorkOrders"];
                    __NumDraftPurchaseOrders = Columns["NumDraftPurchaseOrders"];
                    __NumIssuedPurchaseOrders = Columns["NumIssuedPurchaseOrders"];
                    __NumUnAssignedDraftPurchaseOrders = Columns["NumUnAssignedDraftPurchaseOrders"];
                    __NumUnAssignedIssuedPurchaseOrders = Columns["NumUnAssignedIssuedPurchaseOrders"];
                    __NumEmailNeedingManualProcessing = Columns["NumEmailNeedingManualProcessing"];
                    __LastGenerationEntryDate = Columns["LastGenerationEntryDate"];
                    __LatestGenerationEndDate = Columns["LatestGenerationEndDate"];
                    __LastBackupDate = Columns["LastBackupDate"];
                    __LastBackupFileName = Columns["LastBackupFileName"];
                    this.F = new FAccessor(this);
                }
                [Invariant()]
                public struct FAccessor {
                    private DBI_DatabaseStatus this_table;
                    public FAccessor(DBI_DatabaseStatus this_table) {
                        this.this_table = this_table;
                    }

                    public DBI_Column Id {
                        get {
                            return this_table.__Id;
                        }
                    }

                    public DBI_Column NumNewRequests {
                        get {
                            return this_table.__NumNewRequests;
                        }
                    }

                    public DBI_Column NumInProgressRequests {
                        get {
                            return this_table.__NumInProgressRequests;
                        }
                    }

                    public DBI_Column NumUnAssignedNewRequests {
                        get {
                            return this_table.__NumUnAssignedNewRequests;
                        }
                    }

                    public DBI_Column NumUnAssignedInProgressRequests {
                        get {
                            return this_table.__NumUnAssignedInProgressRequests;
                        }
                    }

                    public DBI_Column NumNewWorkOrders {
                        get {
                            return this_table.__NumNewWorkOrders;
                        }
                    }

                    public DBI_Column NumOpenWorkOrders {
                        get {
                            return this_table.__NumOpenWorkOrders;
                        }
                    }

                    public DBI_Column NumUnAssignedNewWorkOrders {
                        get {
                            return this_table.__NumUnAssignedNewWorkOrders;
                        }
                    }

                    public DBI_Column NumUnAssignedOpenWorkOrders {
                        get {
                            return this_table.__NumUnAssignedOpenWorkOrders;
                        }
                    }

                    public DBI_Column NumDraftPurchaseOrders {
                        get {
                            return this_table.__NumDraftPurchaseOrders;
                        }
                    }

                    public DBI_Column NumIssuedPurchaseOrders {
                        get {
                            return this_table.__NumIssuedPurchaseOrders;
                        }
                    }

                    public DBI_Column NumUnAssignedDraftPurchaseOrders {
                        get {
                            return this_table.__NumUnAssignedDraftPurchaseOrders;
                        }
                    }

                    public DBI_Column NumUnAssignedIssuedPurchaseOrders {
                        get {
                            return this_table.__NumUnAssignedIssuedPurchaseOrders;
                        }
                    }

                    public DBI_Column NumEmailNeedingManualProcessing {
                        get {
                            return this_table.__NumEmailNeedingManualProcessing;
                        }
                    }

                    public DBI_Column LastGenerationEntryDate {
                        get {
                            return this_table.__LastGenerationEntryDate;
                        }
                    }

                    public DBI_Column LatestGenerationEndDate {
                        get {
                            return this_table.__LatestGenerationEndDate;
                        }
                    }

                    public DBI_Column LastBackupDate {
                        get {
                            return this_table.__LastBackupDate;
                        }
                    }

                    public DBI_Column LastBackupFileName {
                        get {
                            return this_table.__LastBackupFileName;
                        }
                    }
                }
            }

            public class DBI_LocationReport : DBI_Table {
                public FAccessor F;
                private DBI_Column __Id;
                private DBI_Column __LocationID;
                private DBI_Column __Hidden;
                private DBI_Column __LocationType;
                private DBI_Column __ContainingLocationID;
                private DBI_Column __LocationCode;
                private DBI_Column __LocationDetail;
                private DBI_Column __OrderByRank;
                internal DBI_LocationReport()
                    : base("LocationReport", delegate(DBI_Table tableSchema, IServer s) { return new LocationReportDataTable(tableSchema, s); }) {
                }
                public override void SetupVariables() {
                    __Id = Columns["Id"];
                    __LocationID = Columns["LocationID"];
                    __Hidden = Columns["Hidden"];
                    __LocationType = Columns["LocationType"];
                    __ContainingLocationID = Columns["ContainingLocationID"];
                    __LocationCode = Columns["LocationCode"];
                    __LocationDetail = Columns["LocationDetail"];
                    __OrderByRank = Columns["OrderByRank"];
                    this.F = new FAccessor(this);
                }
                [Invariant()]
                public struct FAccessor {
                    private DBI_LocationReport this_table;
                    public FAccessor(DBI_LocationReport this_table) {
                        this.this_table = this_table;
                    }

                    public DBI_Column Id {
                        get {
                            return this_table.__Id;
                        }
                    }

                    public DBI_Column LocationID {
                        get {
                            return this_table.__LocationID;
                        }
                    }

                    public DBI_Column Hidden {
                        get {
                            return this_table.__Hidden;
                        }
                    }

                    public DBI_Column LocationType {
                        get {
                            return this_table.__LocationType;
                        }
                    }

                    public DBI_Column ContainingLocationID {
                        get {
                            return this_table.__ContainingLocationID;
                        }
                    }

                    public DBI_Column LocationCode {
                        get {
                            return this_table.__LocationCode;
                        }
                    }

                    public DBI_Column LocationDetail {
                        get {
                            return this_table.__LocationDetail;
                        }
                    }

                    public DBI_Column OrderByRank {
                        get {
                            return this_table.__OrderByRank;
                        }
                    }
                }
            }

            public class DBI_LocationDerivations : DBI_Table {
                public FAccessor F;
                private DBI_Column __Id;
                private DBI_Column __TableEnum;
                private DBI_Column __ContainingLocationID;
                private DBI_Column __LocationID;
                internal DBI_LocationDerivations()
                    : base("LocationDerivations", delegate(DBI_Table tableSchema, IServer s) { return new LocationDerivationsDataTable(tableSchema, s); }) {
                }
                public override void SetupVariables() {
                    __Id = Columns["Id"];
                    __TableEnum = Columns["TableEnum"];
                    __ContainingLocationID = Columns["ContainingLocationID"];
                    __LocationID = Columns["LocationID"];
                    this.F = new FAccessor(this);
                }
                [Invariant()]
                public struct FAccessor {
                    private DBI_LocationDerivations this_table;
                    public FAccessor(DBI_LocationDerivations this_table) {
                        this.this_table = this_table;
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

                    public DBI_Column ContainingLocationID {
                        get {
                            return this_table.__ContainingLocationID;
                        }
                    }

                    public DBI_Column LocationID {
                        get {
                            return this_table.__LocationID;
                        }
                    }
                }
            }

            public class DBI_LocationAndContainers : DBI_Table {
                public FAccessor F;
                private DBI_Column __Id;
                private DBI_Column __FilterID;
                private DBI_Column __DisplayID;
                private DBI_Column __IsPrimary;
                internal DBI_LocationAndContainers()
                    : base("LocationAndContainers", delegate(DBI_Table tableSchema, IServer s) { return new LocationAndContainersDataTable(tableSchema, s); }) {
                }
                public override void SetupVariables() {
                    __Id = Columns["Id"];
                    __FilterID = Columns["FilterID"];
                    __DisplayID = Columns["DisplayID"];
                    __IsPrimary = Columns["IsPrimary"];
                    this.F = new FAccessor(this);
                }
                [Invariant()]
                public struct FAccessor {
                    private DBI_LocationAndContainers this_table;
                    public FAccessor(DBI_LocationAndContainers this_table) {
                        this.this_table = this_table;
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
            }

            public class DBI_ActiveTemporaryStorageWithItemAssignments : DBI_Table {
                public FAccessor F;
                private DBI_Column __Id;
                private DBI_Column __TableEnum;
                private DBI_Column __LocationID;
                private DBI_Column __ItemLocationID;
                private DBI_Column __ContainingLocationID;
                private DBI_Column __ParentID;
                internal DBI_ActiveTemporaryStorageWithItemAssignments()
                    : base("ActiveTemporaryStorageWithItemAssignments", delegate(DBI_Table tableSchema, IServer s) { return new ActiveTemporaryStorageWithItemAssignmentsDataTable(tableSchema, s); }) {
                }
                public override void SetupVariables() {
                    __Id = Columns["Id"];
                    __TableEnum = Columns["TableEnum"];
                    __LocationID = Columns["LocationID"];
                    __ItemLocationID = Columns["ItemLocationID"];
                    __ContainingLocationID = Columns["ContainingLocationID"];
                    __ParentID = Columns["ParentID"];
                    this.F = new FAccessor(this);
                }
                [Invariant()]
                public struct FAccessor {
                    private DBI_ActiveTemporaryStorageWithItemAssignments this_table;
                    public FAccessor(DBI_ActiveTemporaryStorageWithItemAssignments this_table) {
                        this.this_table = this_table;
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

                    public DBI_Column ContainingLocationID {
                        get {
                            return this_table.__ContainingLocationID;
                        }
                    }

                    public DBI_Column ParentID {
                        get {
                            return this_table.__ParentID;
                        }
                    }
                }
            }

            public class DBI_Periodicity : DBI_Table {
                public FAccessor F;
                private DBI_Column __Id;
                private DBI_Column __ScheduleID;
                private DBI_Column __Interval;
                private DBI_Column __MeterClassID;
                private DBI_Column __CalendarUnit;
                internal DBI_Periodicity()
                    : base("Periodicity", delegate(DBI_Table tableSchema, IServer s) { return new PeriodicityDataTable(tableSchema, s); }) {
                }
                public override void SetupVariables() {
                    __Id = Columns["Id"];
                    __ScheduleID = Columns["ScheduleID"];
                    __Interval = Columns["Interval"];
                    __MeterClassID = Columns["MeterClassID"];
                    __CalendarUnit = Columns["CalendarUnit"];
                    this.F = new FAccessor(this);
                }
                [Invariant()]
                public struct FAccessor {
                    private DBI_Periodicity this_table;
                    public FAccessor(DBI_Periodicity this_table) {
                        this.this_table = this_table;
                    }

                    public DBI_Column Id {
                        get {
                            return this_table.__Id;
                        }
                    }

                    public DBI_Column ScheduleID {
                        get {
                            return this_table.__ScheduleID;
                        }
                    }

                    public DBI_Column Interval {
                        get {
                            return this_table.__Interval;
                        }
                    }

                    public DBI_Column MeterClassID {
                        get {
                            return this_table.__MeterClassID;
                        }
                    }

                    public DBI_Column CalendarUnit {
                        get {
                            return this_table.__CalendarUnit;
                        }
                    }
                }
            }

            public class DBI_Schedule : DBI_Table {
                public FAccessor F;
                private DBI_Column __Id;
                private DBI_Column __Code;
                private DBI_Column __Hidden;
                private DBI_Column __Desc;
                private DBI_Column __Comment;
                private DBI_Column __InhibitSeason;
                private DBI_Column __InhibitWeek;
                private DBI_Column __EnableSunday;
                private DBI_Column __EnableMonday;
                private DBI_Column __EnableTuesday;
                private DBI_Column __EnableWednesday;
                private DBI_Column __EnableThursday;
                private DBI_Column __EnableFriday;
                private DBI_Column __EnableSaturday;
                private DBI_Column __InhibitIfOverdue;
                private DBI_Column __SeasonStart;
                private DBI_Column __SeasonEnd;
                internal DBI_Schedule()
                    : base("Schedule", delegate(DBI_Table tableSchema, IServer s) { return new ScheduleDataTable(tableSchema, s); }) {
                }
                public override void SetupVariables() {
                    __Id = Columns["Id"];
                    __Code = Columns["Code"];
                    __Hidden = Columns["Hidden"];
                    __Desc = Columns["Desc"];
                    __Comment = Columns["Comment"];
                    __InhibitSeason = Columns["InhibitSeason"];
                    __InhibitWeek = Columns["InhibitWeek"];
                    __EnableSunday = Columns["EnableSunday"];
                    __EnableMonday = Columns["EnableMonday"];
                    __EnableTuesday = Columns["EnableTuesday"];
                    __EnableWednesday = Columns["EnableWednesday"];
                    __EnableThursday = Columns["EnableThursday"];
                    __EnableFriday = Columns["EnableFriday"];
                    __EnableSaturday = Columns["EnableSaturday"];
                    __InhibitIfOverdue = Columns["InhibitIfOverdue"];
                    __SeasonStart = Columns["SeasonStart"];
                    __SeasonEnd = Columns["SeasonEnd"];
                    this.F = new FAccessor(this);
                }
                [Invariant()]
                public struct FAccessor {
                    private DBI_Schedule this_table;
                    public FAccessor(DBI_Schedule this_table) {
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

                    public DBI_Column InhibitSeason {
                        get {
                            return this_table.__InhibitSeason;
                        }
                    }

                    public DBI_Column InhibitWeek {
                        get {
                            return this_table.__InhibitWeek;
                        }
                    }

                    public DBI_Column EnableSunday {
                        get {
                            return this_table.__EnableSunday;
                        }
                    }

                    public DBI_Column EnableMonday {
                        get {
                            return this_table.__EnableMonday;
                        }
                    }

                    public DBI_Column EnableTuesday {
                        get {
                            return this_table.__EnableTuesday;
                        }
                    }

                    public DBI_Column EnableWednesday {
                        get {
                            return this_table.__EnableWednesday;
                        }
                    }

                    public DBI_Column EnableThursday {
                        get {
                            return this_table.__EnableThursday;
                        }
                    }

                    public DBI_Column EnableFriday {
                        get {
                            return this_table.__EnableFriday;
                        }
                    }

                    public DBI_Column EnableSaturday {
                        get {
                            return this_table.__EnableSaturday;
                        }
                    }

                    public DBI_Column InhibitIfOverdue {
                        get {
                            return this_table.__InhibitIfOverdue;
                        }
                    }

                    public DBI_Column SeasonStart {
                        get {
                            return this_table.__SeasonStart;
                        }
                    }

                    public DBI_Column SeasonEnd {
                        get {
                            return this_table.__SeasonEnd;
                        }
                    }
                }
            }

            public class DBI_MeterClass : DBI_Table {
                public FAccessor F;
                private DBI_Column __Id;
                private DBI_Column __Code;
                private DBI_Column __Hidden;
                private DBI_Column __Desc;
                private DBI_Column __Comment;
                private DBI_Column __UnitOfMeasureID;
                internal DBI_MeterClass()
                    : base("MeterClass", delegate(DBI_Table tableSchema, IServer s) { return new MeterClassDataTable(tableSchema, s); }) {
                }
                public override void SetupVariables() {
                    __Id = Columns["Id"];
                    __Code = Columns["Code"];
                    __Hidden = Columns["Hidden"];
                    __Desc = Columns["Desc"];
                    __Comment = Columns["Comment"];
                    __UnitOfMeasureID = Columns["UnitOfMeasureID"];
                    this.F = new FAccessor(this);
                }
                [Invariant()]
                public struct FAccessor {
                    private DBI_MeterClass this_table;
                    public FAccessor(DBI_MeterClass this_table) {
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

                    public DBI_Column UnitOfMeasureID {
                        get {
                            return this_table.__UnitOfMeasureID;
                        }
                    }
                }
            }

            public class DBI_MaintenanceTimingReport : DBI_Table {
                public FAccessor F;
                private DBI_Column __Id;
                private DBI_Column __ScheduleID;
                private DBI_Column __PeriodicityID;
                internal DBI_MaintenanceTimingReport()
                    : base("MaintenanceTimingReport", delegate(DBI_Table tableSchema, IServer s) { return new MaintenanceTimingReportDataTable(tableSchema, s); }) {
                }
                public override void SetupVariables() {
                    __Id = Columns["Id"];
                    __ScheduleID = Columns["ScheduleID"];
                    __PeriodicityID = Columns["PeriodicityID"];
                    this.F = new FAccessor(this);
                }
                [Invariant()]
                public struct FAccessor {
                    private DBI_MaintenanceTimingReport this_table;
                    public FAccessor(DBI_MaintenanceTimingReport this_table) {
                        this.this_table = this_table;
                    }

                    public DBI_Column Id {
                        get {
                            return this_table.__Id;
                        }
                    }

                    public DBI_Column ScheduleID {
                        get {
                            return this_table.__ScheduleID;
                        }
                    }

                    public DBI_Column PeriodicityID {
                        get {
                            return this_table.__PeriodicityID;
                        }
                    }
                }
            }

            public partial class DBI_ScheduledWorkOrderReport : DBI_Table {
                public FAccessor F;
                private DBI_Column __Id;
                private DBI_Column __ScheduledWorkOrderID;
                private DBI_Column __DemandTemplateID;
                internal DBI_ScheduledWorkOrderReport()
                    : base("ScheduledWorkOrderReport", delegate(DBI_Table tableSchema, IServer s) { return new ScheduledWorkOrderReportDataTable(tableSchema, s); }) {
                }
            }
        }
    }
}
#pragma warning restore 1591
