using Dalsavik.Libraries;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.Translation;
using Dalsavik.TelvaLix.Database;

namespace Dalsavik.TelvaLix.Controls {
	public partial class TIWorkOrder {
		internal static MenuDef[] WorkOrderMenuNodes() {
			return new MenuDef[] {
				new BrowseMenuDef("0e8d111f-1233-4db1-81bd-b27d66c23382", KB.TOi(TId.WorkOrder), WorkOrderAllBrowseTbl, xyzzy.WorkOrdersGroup),
				new BrowseMenuDef("5a9a4c61-b5a6-4e49-9c48-fa3444fc43fc", KB.TOi(TId.DraftWorkOrder), WorkOrderDraftBrowseTbl, xyzzy.WorkOrdersGroup),
				new BrowseMenuDef("82840a54-2c57-4148-a1fa-f5c568211bbe", KB.TOi(TId.OpenWorkOrder), WorkOrderOpenBrowseTbl, xyzzy.WorkOrdersGroup),
				new BrowseMenuDef("eb0b4237-eb72-49ad-952f-3b567950a9d4", KB.TOi(TId.ClosedWorkOrder), WorkOrderClosedBrowseTbl, xyzzy.WorkOrdersGroup),
				new BrowseMenuDef("903176de-f7c5-4e23-9fb3-b2eac8c6fff0", KB.TOi(TId.VoidWorkOrder), WorkOrderVoidBrowseTbl, xyzzy.WorkOrdersGroup),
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
				new BrowseMenuDef("be8915fc-2886-4294-bdb9-c31f583efbdf", KB.TOi(TId.Task), TaskBrowseTblCreator, xyzzy.SchedulingGroup)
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
				new BrowseMenuDef("042c9be6-75f8-416a-9b0e-ba68adcb7744", KB.TOi(TId.ExpenseModel), new DelayedCreateTbl(WorkOrderExpenseModelUsedTablTableDef), xyzzy.AccountingGroup),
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
		/// <summary>
		/// The work order screens of each feature group of the main window's tree.
		/// </summary>
		static partial void AddWorkOrderNodes(string group, System.Collections.Generic.List<MenuDef> nodes) {
			switch (group) {
			case "Work Orders":
				nodes.AddRange(TIWorkOrder.WorkOrderMenuNodes());
				break;
			case "Scheduled Maintenance":
				nodes.AddRange(TIWorkOrder.SchedulingMenuNodes());
				break;
			case "Inventory":
				nodes.AddRange(TIWorkOrder.InventoryMenuNodes());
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
			}
		}
	}
}
