using Dalsavik.Libraries;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.Translation;
using Dalsavik.TelvaLix.Database;

namespace Dalsavik.TelvaLix.Controls {
	public partial class TIGeneralMB3 {
		/// <summary>
		/// The Database Management browser: the database history, whose editor also offers Update Database Statistics.
		/// </summary>
		static Tbl DatabaseManagementTbl() {
			return DatabaseHistoryTbl(FindDelayedEditTbl(dsMB.Schema.T.DatabaseHistory));
		}
		internal static readonly DelayedCreateTbl TelvaLixOverviewTblCreator = new DelayedCreateTbl(() => new DelayedTbls().TelvaLixOverviewTbl());
	}

	public partial class TIWorkOrder {
		internal static MenuDef[] WorkOrderMenuNodes() {
			return new MenuDef[] {
				new BrowseMenuDef("3ebd139a-abe0-4803-8e67-a31238ebd6cd", KB.K("Assigned Work Orders"), new DelayedCreateTbl(WorkOrderAssignedTo), xyzzy.WorkOrdersAssignmentsGroup),
				new BrowseMenuDef("24eef938-88e6-4dfc-80bf-5d0280356e12", KB.K("Unassigned Work Orders"), new DelayedCreateTbl(WorkOrderUnassigned), xyzzy.WorkOrdersAssignmentsGroup),
				new BrowseMenuDef("0686f41e-a20f-425f-95de-e25a11854834", KB.TOi(TId.WorkOrderAssignee), FindDelayedBrowseTbl(dsMB.Schema.T.WorkOrderAssignee), xyzzy.WorkOrdersGroup),
				new BrowseMenuDef("1c5de904-1feb-4f99-9e86-fdd1e812a52a", KB.TOi(TId.WorkOrderStateHistory), FindDelayedBrowseTbl(dsMB.Schema.T.WorkOrderStateHistory), xyzzy.WorkOrdersGroup),
				new BrowseMenuDef("cacd7c21-eebe-4ab7-889d-4e80537130f6", KB.TOi(TId.Chargeback), FindDelayedBrowseTbl(dsMB.Schema.T.Chargeback), xyzzy.WorkOrdersGroup)
			};
		}
		internal static MenuDef[] SchedulingMenuNodes() {
			return new MenuDef[] {
				new BrowseMenuDef("be8915fc-2886-4294-bdb9-c31f583efbdf", KB.TOi(TId.Task), TaskBrowseTblCreator, xyzzy.SchedulingGroup)
			};
		}
		internal static MenuDef[] AccountingMenuNodes() {
			return new MenuDef[] {
				new BrowseMenuDef("08198005-34bb-46f9-8ecf-33f1c4e19273", KB.TOi(TId.ExpenseMapping), new DelayedCreateTbl(FExpenseMapping), xyzzy.AccountingGroup)
			};
		}
		internal static MenuDef[] CodingMenuNodes() {
			return new MenuDef[] {
				new BrowseMenuDef("90d1ddbc-4ae6-4f92-89ab-ab7bbf8adc23", KB.TOi(TId.WorkOrderPriority), new DelayedCreateTbl(FWorkOrderPriority), xyzzy.WorkOrdersGroup)
			};
		}
	}

	public partial class TIReports {
		static Dalsavik.Libraries.Presentation.ReportMenuDef Report([Invariant]string id, TId name, Tbl tbl, FeatureGroup group) {
			return new Dalsavik.Libraries.Presentation.ReportMenuDef(id, KB.TOi(name), tbl, null, group);
		}
		/// <summary>
		/// The tree of an opened organization's main window: one node per screen or report that TelvaLix defines, under the
		/// feature group that names it. Each node (and a group whose nodes all hide) shows only while its feature group
		/// (set by the application mode and the licences) is enabled.
		/// </summary>
		public static MenuDef[] TelvaLixMainMenu() {
			TIReports defs = new TIReports();
			return new MenuDef[] {
				new MenuDef("93a35cc9-7534-4c3b-810f-94861b3c3a22", KB.K("Overview"),
					new BrowseMenuDef("115529da-5fe7-4dbe-8530-aeb26ca24c50", KB.TOi(TId.TelvaLixOverview), TelvaLixOverviewTblCreator, xyzzy.TelvaLixModeGroup)),
				new MenuDef("0db6b0cc-0abc-4f3f-aff8-b60f28c4e649", KB.K("Requests"),
					Report("3482c00e-181c-44eb-b28d-4afdb15f253a", TId.Request, BuildEmailRequestReport(TId.Request), xyzzy.RequestsGroup)),
				new MenuDef("b544f71c-8191-4a2e-91b2-f8a77de309cc", KB.K("Work Orders"),
					new MenuDef("d930b423-2ac4-4388-8fb4-b3048a4d95dd", KB.K("Browse"), TIWorkOrder.WorkOrderMenuNodes()),
					new MenuDef("de54917e-23bb-40c6-a48b-78bb6d2600a4", KB.K("Reports"),
						Report("237efddb-a742-4164-83b3-fc7d4b779ed4", TId.Chargeback, MakeChargebackFormReport(TId.Chargeback), xyzzy.WorkOrdersGroup),
						Report("9b6e5897-b427-481c-bcbf-b7bea82baf7f", TId.WorkOrderResourceActual, WorkOrderResourceActualTable(), xyzzy.WorkOrdersGroup))),
				new MenuDef("9f26f4b6-35d9-4a81-a19a-2f985f437864", KB.K("Units"),
					new BrowseMenuDef("75a82424-1cde-48c9-94b5-b8d0d12bfef1", KB.TOi(TId.SubLocation), new DelayedCreateTbl(defs.GetLocationTbl), xyzzy.LocationGroup)),
				new MenuDef("9340a118-0785-47ca-b352-ddd4cd39a187", KB.K("Scheduled Maintenance"), TIWorkOrder.SchedulingMenuNodes()),
				new MenuDef("51ccdc23-d0b7-40a8-900a-7e0f20fef31b", KB.K("Purchasing"),
					Report("9c7b6489-b487-46eb-8519-9bbe41bde14b", TId.Receipt, ReceiptReportTbl(), xyzzy.PurchasingGroup)),
				new MenuDef("c4872836-2513-4080-953d-50c8442c79a4", KB.K("Accounting"), TIWorkOrder.AccountingMenuNodes()),
				new MenuDef("2dc07cf8-d8a0-4b15-aef0-bf8ab4c82c33", KB.K("Coding Definitions"), TIWorkOrder.CodingMenuNodes()),
				new MenuDef("5e0d2c7a-0f53-4f0e-9a36-7d1b2a4c8e11", KB.K("Administration"),
					new BrowseMenuDef("6f1e3d8b-1a64-4a1f-8b47-8e2c3b5d9f22", KB.TOi(TId.DatabaseManagement), DatabaseManagementTblCreator, xyzzy.AdminGroup),
					new BrowseMenuDef("7a2f4e9c-2b75-4b20-9c58-9f3d4c6ea033", KB.TOi(TId.Session), new DelayedCreateTbl(defs.SessionTables), xyzzy.SessionsGroup),
					new BrowseMenuDef("8b3a5fad-3c86-4c31-ad69-a04e5d7fb144", KB.TOi(TId.ExternalTag), new DelayedCreateTbl(defs.ExternalTagTable), null))
			};
		}
	}
}
