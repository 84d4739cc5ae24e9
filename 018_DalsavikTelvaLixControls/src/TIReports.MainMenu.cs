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
				nodes.Add(Report("dcd59242-6be9-46e0-bec5-06ee209b545b", TIReports.RequestChartCountByCreatedDate, RequestsGroup));
				nodes.Add(Report("2e6636eb-8322-410a-9d39-7e94daa30694", TIReports.RequestChartCountByInProgressDate, RequestsGroup));
				nodes.Add(Report("43a2b75c-e575-4023-97c5-85fb679092bd", TIReports.RequestChartCountByEndedDate, RequestsGroup));
				nodes.Add(Report("fbda14a2-7199-4fc7-ad63-eabfc1e3407a", TIReports.RequestChartCount, RequestsGroup));
				break;
			case "Work Orders":
				nodes.Add(Report("237efddb-a742-4164-83b3-fc7d4b779ed4", TIReports.ChargebackFormReport, WorkOrdersGroup));
				nodes.Add(Report("9b6e5897-b427-481c-bcbf-b7bea82baf7f", TIReports.WorkOrderResourceActualTable(), WorkOrdersGroup));
				nodes.Add(Report("8ab674ab-bfe3-479c-989e-0abdf2946546", TIReports.WOChartCountByCreatedDate, WorkOrdersGroup));
				nodes.Add(Report("28f2a83f-a5d0-44bb-8bdc-ad367a40b994", TIReports.WOChartCountByOpenedDate, WorkOrdersGroup));
				nodes.Add(Report("732363ae-fa56-43ce-859e-681ec9f72d38", TIReports.WOChartCountByEndedDate, WorkOrdersGroup));
				nodes.Add(Report("bbd38dbc-562c-4ac6-9360-b8a905cd7410", TIReports.WOChartCount, WorkOrdersGroup));
				break;
			case "Units":
				nodes.Add(Report("f7e2483f-a4c8-4401-aade-9b85756ee7da", TIReports.UnitReportOrSummary(false).Tbl, UnitsDependentGroup));
				nodes.Add(Report("50c722b4-9ee3-438e-8abe-8c2ab89d0cd6", TIReports.UnitReportOrSummary(true).Tbl, UnitsDependentGroup));
				break;
			case "Purchasing":
				nodes.Add(Report("9c7b6489-b487-46eb-8519-9bbe41bde14b", TIReports.ReceiptReport, PurchasingGroup));
				nodes.Add(Report("51dcb94a-06f4-4fe7-8653-c00da5d19d1e", TIReports.MakeReceivingTbl(PurchasingGroup), PurchasingGroup));
				nodes.Add(Report("cb781467-721f-4dc6-a18c-3ea4aa912bd5", TIReports.POChartCountByCreatedDate, PurchasingGroup));
				nodes.Add(Report("f8b1c3ae-3bdb-4ef6-b8ce-d0a702d402f7", TIReports.POChartCountByIssuedDate, PurchasingGroup));
				nodes.Add(Report("8665e50f-f6d8-4958-bd03-016eb4ef9137", TIReports.POChartCountByEndedDate, PurchasingGroup));
				nodes.Add(Report("e6ecd9f9-1619-4f39-a82c-4d6feb7daec1", TIReports.POChartCount, PurchasingGroup));
				break;
			}
		}
	}
}
