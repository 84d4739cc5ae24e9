using Dalsavik.Libraries;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.TelvaLix.Controls {
	public partial class TIGeneralMB3 {
		static ReportMenuDef Report([Invariant]string id, Tbl tbl, FeatureGroup group) {
			return new ReportMenuDef(id, KB.TOi(tbl.Identification), tbl, null, group);
		}
		/// <summary>
		/// The reports of each feature group of the main window's tree.
		/// </summary>
		static partial void AddReportNodes(string group, System.Collections.Generic.List<MenuDef> nodes) {
			switch (group) {
			case "Requests":
				nodes.Add(Report("3482c00e-181c-44eb-b28d-4afdb15f253a", TIReports.BuildEmailRequestReport(TId.Request), RequestsGroup));
				break;
			case "Work Orders":
				nodes.Add(Report("237efddb-a742-4164-83b3-fc7d4b779ed4", TIReports.MakeChargebackFormReport(TId.Chargeback), WorkOrdersGroup));
				nodes.Add(Report("9b6e5897-b427-481c-bcbf-b7bea82baf7f", TIReports.WorkOrderResourceActualTable(), WorkOrdersGroup));
				break;
			case "Units":
				nodes.Add(Report("f7e2483f-a4c8-4401-aade-9b85756ee7da", TIReports.UnitReportOrSummary(false).Tbl, UnitsDependentGroup));
				nodes.Add(Report("50c722b4-9ee3-438e-8abe-8c2ab89d0cd6", TIReports.UnitReportOrSummary(true).Tbl, UnitsDependentGroup));
				break;
			case "Purchasing":
				nodes.Add(Report("9c7b6489-b487-46eb-8519-9bbe41bde14b", TIReports.ReceiptReportTbl(), PurchasingGroup));
				nodes.Add(Report("51dcb94a-06f4-4fe7-8653-c00da5d19d1e", TIReports.MakeReceivingTbl(PurchasingGroup), PurchasingGroup));
				break;
			}
		}
	}
}
