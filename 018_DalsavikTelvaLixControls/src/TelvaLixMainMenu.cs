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

	public partial class TIGeneralMB3 {
		static ReportMenuDef Report([Invariant]string id, Tbl tbl, FeatureGroup group) {
			return new ReportMenuDef(id, KB.TOi(tbl.Identification), tbl, null, group);
		}
		/// <summary>
		/// The work order screens and the reports of each feature group of the main window's tree.
		/// </summary>
		static partial void AddMenuNodes(string group, System.Collections.Generic.List<MenuDef> nodes) {
			TIReports defs = new TIReports();
			switch (group) {
			case "Requests":
				nodes.Add(Report("3482c00e-181c-44eb-b28d-4afdb15f253a", TIReports.BuildEmailRequestReport(TId.Request), RequestsGroup));
				break;
			case "Work Orders":
				nodes.AddRange(TIWorkOrder.WorkOrderMenuNodes());
				nodes.Add(Report("237efddb-a742-4164-83b3-fc7d4b779ed4", TIReports.MakeChargebackFormReport(TId.Chargeback), WorkOrdersGroup));
				nodes.Add(Report("9b6e5897-b427-481c-bcbf-b7bea82baf7f", TIReports.WorkOrderResourceActualTable(), WorkOrdersGroup));
				break;
			case "Units":
				nodes.Add(Report("f7e2483f-a4c8-4401-aade-9b85756ee7da", TIReports.UnitReportOrSummary(false).Tbl, UnitsDependentGroup));
				nodes.Add(Report("50c722b4-9ee3-438e-8abe-8c2ab89d0cd6", TIReports.UnitReportOrSummary(true).Tbl, UnitsDependentGroup));
				break;
			case "Scheduled Maintenance":
				nodes.AddRange(TIWorkOrder.SchedulingMenuNodes());
				break;
			case "Inventory":
				nodes.AddRange(TIWorkOrder.InventoryMenuNodes());
				break;
			case "Purchasing":
				nodes.Add(Report("9c7b6489-b487-46eb-8519-9bbe41bde14b", TIReports.ReceiptReportTbl(), PurchasingGroup));
				nodes.Add(Report("51dcb94a-06f4-4fe7-8653-c00da5d19d1e", TIReports.MakeReceivingTbl(PurchasingGroup), PurchasingGroup));
				break;
			case "Resources":
				nodes.AddRange(TIWorkOrder.ResourcesMenuNodes());
				break;
			case "Accounting":
				nodes.AddRange(TIWorkOrder.AccountingMenuNodes());
				break;
			case "Coding Definitions":
				nodes.AddRange(TIWorkOrder.CodingMenuNodes());
				break;
			case "Administration":
				// External tags open the editors that TIWorkOrder registers.
				nodes.Add(new BrowseMenuDef("8b3a5fad-3c86-4c31-ad69-a04e5d7fb144", KB.TOi(TId.ExternalTag), new DelayedCreateTbl(ExternalTagTable)));
				break;
			}
		}
	}
}
