using Dalsavik.Libraries;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.Translation;
using Dalsavik.TelvaLix.Database;

namespace Dalsavik.TelvaLix.Controls {
	public partial class TIWorkOrder {
		internal static MenuDef[] WorkOrderMenuNodes() {
			return new MenuDef[] {
				new BrowseMenuDef("3ebd139a-abe0-4803-8e67-a31238ebd6cd", KB.K("Assigned Work Orders"), new DelayedCreateTbl(WorkOrderAssignedTo), xyzzy.WorkOrdersAssignmentsGroup),
				new BrowseMenuDef("24eef938-88e6-4dfc-80bf-5d0280356e12", KB.K("Unassigned Work Orders"), new DelayedCreateTbl(WorkOrderUnassigned), xyzzy.WorkOrdersAssignmentsGroup),
				new BrowseMenuDef("0686f41e-a20f-425f-95de-e25a11854834", KB.TOi(TId.WorkOrderAssignee), FindDelayedBrowseTbl(dsMB.Schema.T.WorkOrderAssignee), xyzzy.WorkOrdersGroup),
				new BrowseMenuDef("d2a903b6-77fa-4218-afbe-ff6fd38a6e50", KB.TOi(TId.WorkOrderAssignment), WorkOrderAssignmentAllBrowsetteTbl(false), xyzzy.WorkOrdersGroup),
				new BrowseMenuDef("1c5de904-1feb-4f99-9e86-fdd1e812a52a", KB.TOi(TId.WorkOrderStateHistory), FindDelayedBrowseTbl(dsMB.Schema.T.WorkOrderStateHistory), xyzzy.WorkOrdersGroup),
				new BrowseMenuDef("cacd7c21-eebe-4ab7-889d-4e80537130f6", KB.TOi(TId.Chargeback), FindDelayedBrowseTbl(dsMB.Schema.T.Chargeback), xyzzy.WorkOrdersGroup)
			};
		}
		internal static MenuDef[] SchedulingMenuNodes() {
			return new MenuDef[] {
				new BrowseMenuDef("be8915fc-2886-4294-bdb9-c31f583efbdf", KB.TOi(TId.Task), TaskBrowseTblCreator, xyzzy.SchedulingGroup),
				new BrowseMenuDef("c0321a0a-cd14-47c5-b59a-586cd3ab9ae3", KB.TOi(TId.TaskSpecialization), new DelayedCreateTbl(WorkOrderTemplateSpecialization), xyzzy.SchedulingGroup)
			};
		}
		internal static MenuDef[] InventoryMenuNodes() {
			return new MenuDef[] {
				new BrowseMenuDef("20ea9f16-a4da-4500-b29e-511d73d0bd99", KB.TOi(TId.WorkOrderTemporaryStorage), WorkOrderTemporaryStorageTreeView, xyzzy.ItemResourcesGroup)
			};
		}
		internal static MenuDef[] ResourcesMenuNodes() {
			return new MenuDef[] {
				new BrowseMenuDef("315329f7-1227-4dcb-81bc-30a68ab26666", KB.TOi(TId.PerJobOutside), new DelayedCreateTbl(OtherWorkOutside), xyzzy.LaborResourcesGroup)
			};
		}
		internal static MenuDef[] AccountingMenuNodes() {
			return new MenuDef[] {
				new BrowseMenuDef("db1de0be-0d15-4749-a99f-0cd8ebc7d1dc", KB.K("Accounting Transactions"), AccountingTransactionDerivationsTblCreator, xyzzy.AccountingGroup),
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
		static ReportMenuDef Report([Invariant]string id, Tbl tbl, FeatureGroup group) {
			return new ReportMenuDef(id, KB.TOi(tbl.Identification), tbl, null, group);
		}
		static MenuDef Group([Invariant]string id, Key name, params MenuDef[][] nodes) {
			return new MenuDef(id, name, System.Linq.Enumerable.ToArray(System.Linq.Enumerable.SelectMany(nodes, n => n)));
		}
		/// <summary>
		/// The tree of an opened organization's main window: one node per screen or report that TelvaLix defines, under the
		/// feature group that names it. Each node (and a group whose nodes all hide) shows only while its feature group
		/// (set by the application mode and the licences) is enabled.
		/// </summary>
		public static MenuDef[] TelvaLixMainMenu() {
			TIReports defs = new TIReports();
			return new MenuDef[] {
				Group("93a35cc9-7534-4c3b-810f-94861b3c3a22", KB.K("Overview"), new MenuDef[] {
					new BrowseMenuDef("115529da-5fe7-4dbe-8530-aeb26ca24c50", KB.TOi(TId.TelvaLixOverview), TelvaLixOverviewTblCreator, TelvaLixModeGroup),
					new BrowseMenuDef("cc930958-057b-4d4d-a320-c7b9c427033c", KB.TOi(TId.MyAssignmentOverview), AssignmentStatusTblCreator, AssignmentsGroup) }),
				Group("0db6b0cc-0abc-4f3f-aff8-b60f28c4e649", KB.K("Requests"), new MenuDef[] {
					Report("3482c00e-181c-44eb-b28d-4afdb15f253a", BuildEmailRequestReport(TId.Request), RequestsGroup) }),
				Group("b544f71c-8191-4a2e-91b2-f8a77de309cc", KB.K("Work Orders"), TIWorkOrder.WorkOrderMenuNodes(), new MenuDef[] {
					Report("237efddb-a742-4164-83b3-fc7d4b779ed4", MakeChargebackFormReport(TId.Chargeback), WorkOrdersGroup),
					Report("9b6e5897-b427-481c-bcbf-b7bea82baf7f", WorkOrderResourceActualTable(), WorkOrdersGroup) }),
				Group("9f26f4b6-35d9-4a81-a19a-2f985f437864", KB.K("Units"), defs.UnitsMenuNodes(), new MenuDef[] {
					Report("f7e2483f-a4c8-4401-aade-9b85756ee7da", UnitReportOrSummary(false).Tbl, UnitsDependentGroup),
					Report("50c722b4-9ee3-438e-8abe-8c2ab89d0cd6", UnitReportOrSummary(true).Tbl, UnitsDependentGroup) }),
				Group("9340a118-0785-47ca-b352-ddd4cd39a187", KB.K("Scheduled Maintenance"), TIWorkOrder.SchedulingMenuNodes()),
				Group("e581ccf5-b14a-417b-a08f-a973de0ae136", KB.K("Inventory"), TIWorkOrder.InventoryMenuNodes()),
				Group("51ccdc23-d0b7-40a8-900a-7e0f20fef31b", KB.K("Purchasing"), new MenuDef[] {
					Report("9c7b6489-b487-46eb-8519-9bbe41bde14b", ReceiptReportTbl(), PurchasingGroup),
					Report("51dcb94a-06f4-4fe7-8653-c00da5d19d1e", MakeReceivingTbl(PurchasingGroup), PurchasingGroup) }),
				Group("85ffd5d9-5e25-4a11-837a-1d193f333ffa", KB.K("Resources"), TIWorkOrder.ResourcesMenuNodes()),
				Group("c4872836-2513-4080-953d-50c8442c79a4", KB.K("Accounting"), TIWorkOrder.AccountingMenuNodes()),
				Group("438cc0be-a3eb-42f5-9f21-061dc2f89f53", KB.K("Contacts"), defs.ContactsMenuNodes()),
				Group("2dc07cf8-d8a0-4b15-aef0-bf8ab4c82c33", KB.K("Coding Definitions"), TIWorkOrder.CodingMenuNodes()),
				Group("5e0d2c7a-0f53-4f0e-9a36-7d1b2a4c8e11", KB.K("Administration"), defs.AdministrationMenuNodes())
			};
		}
	}
}
