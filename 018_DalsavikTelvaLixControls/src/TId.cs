using System.Drawing;
using Dalsavik.Libraries.Translation;
using Dalsavik.TelvaLix.Controls.Resources;

namespace Dalsavik.TelvaLix.Controls {
	/// <summary>
	/// The TelvaLix table identifiers: each names a screen, browser or report and is translatable under the TableObjects context.
	/// </summary>
	public class TId : Dalsavik.Libraries.Presentation.MSWindows.TId {
		protected TId([Context("TableObjects", Translatable = true)]string ident, Icon primaryIcon = null, Icon secondaryIcon = null)
			: base(ident, primaryIcon, secondaryIcon) {
		}
		protected TId(Key ident) : base(ident) {
		}
		/// <summary>
		/// The identifications of this table's report on a single record (printed from its editor) and of its summary report.
		/// </summary>
		public TId ReportSingle => new TId(Compose("Single {0}"));
		public TId ReportSummary => new TId(Compose("{0} Summary"));
		public static readonly TId ActualHourlyInside = new TId("Actual Hourly Inside");
		public static readonly TId ActualHourlyOutsideNoPO = new TId("Actual Hourly Outside no PO");
		public static readonly TId ActualHourlyOutsideWithPO = new TId("Actual Hourly Outside with PO");
		public static readonly TId ActualItem = new TId("Actual Item", Images.Item);
		public static readonly TId ActualMiscellaneousCost = new TId("Actual Miscellaneous Cost", Images.MiscellaneousCost);
		public static readonly TId ActualPerJobInside = new TId("Actual Per Job Inside");
		public static readonly TId ActualPerJobOutsideNoPO = new TId("Actual Per Job Outside no PO");
		public static readonly TId ActualPerJobOutsideWithPO = new TId("Actual Per Job Outside with PO");
		public static readonly TId AssignmentsOfPersonnel = new TId("Assignments of Personnel");
		public static readonly TId Backup = new TId("Backup");
		public static readonly TId BillableRequestor = new TId("Billable Requestor", Images.RequestBillable);
		public static readonly TId BrowsetteTitleTemplateComponents = new TId("Browsette Title Template Components");
		public static readonly TId Chargeback = new TId("Chargeback", Images.Chargeback);
		public static readonly TId ChargebackActivity = new TId("Chargeback Activity", Images.Chargeback);
		public static readonly TId ChargebackEditTitle = new TId("Chargeback Edit Title");
		public static readonly TId ClosedWorkOrder = new TId("Closed Work Order", Images.WorkOrderClosed);
		public static readonly TId CompanyInformation = new TId("Company Information");
		public static readonly TId Contact = new TId("Contact", Images.Contact);
		public static readonly TId CorrectionofActualHourlyInside = new TId("Correction of Actual Hourly Inside");
		public static readonly TId CorrectionofActualHourlyOutsideNoPO = new TId("Correction of Actual Hourly Outside no PO");
		public static readonly TId CorrectionofActualHourlyOutsideWithPO = new TId("Correction of Actual Hourly Outside with PO");
		public static readonly TId CorrectionofActualItem = new TId("Correction of Actual Item");
		public static readonly TId CorrectionofActualMiscellaneousCost = new TId("Correction of Actual Miscellaneous Cost");
		public static readonly TId CorrectionofActualPerJobInside = new TId("Correction of Actual Per Job Inside");
		public static readonly TId CorrectionofActualPerJobOutsideNoPO = new TId("Correction of Actual Per Job Outside no PO");
		public static readonly TId CorrectionofActualPerJobOutsideWithPO = new TId("Correction of Actual Per Job Outside with PO");
		public static readonly TId CorrectionofChargebackActivity = new TId("Correction of Chargeback Activity", Images.Correction);
		public static readonly TId CostCenter = new TId("Cost Center");
		public static readonly TId DatabaseManagement = new TId("Database Management");
		public static readonly TId DemandHourlyInside = new TId("Demand Hourly Inside");
		public static readonly TId DemandHourlyOutside = new TId("Demand Hourly Outside");
		public static readonly TId DemandItem = new TId("Demand Item", Images.Item);
		public static readonly TId DemandMiscellaneousCost = new TId("Demand Miscellaneous Cost");
		public static readonly TId DemandPerJobInside = new TId("Demand Per Job Inside");
		public static readonly TId DemandPerJobOutside = new TId("Demand Per Job Outside");
		public static readonly TId DraftWorkOrder = new TId("Draft Work Order", Images.WorkOrderDraft);
		public static readonly TId Employee = new TId("Employee", Images.Employee);
		public static readonly TId ExpenseCategory = new TId("Expense Category");
		public static readonly TId ExpenseMapping = new TId("Expense Mapping");
		public static readonly TId ExpenseModel = new TId("Expense Model");
		public static readonly TId ExternalTag = new TId("External Tag");
		public static readonly TId InProgressRequestByPriority = new TId("In Progress Request By Priority");
		public static readonly TId InProgressRequestByStatus = new TId("In Progress Request By Status");
		public static readonly TId InProgressRequestInProgressDateHistogram = new TId("In Progress Request In Progress Date Histogram");
		public static readonly TId Item = new TId("Item", Images.Item);
		public static readonly TId Labor = new TId("Labor", Images.LaborInside);
		public static readonly TId Location = new TId("Location", Images.PlainRelativeLocation);
		public static readonly TId MiscellaneousCost = new TId("Miscellaneous Cost", Images.MiscellaneousCost);
		public static readonly TId MyAssignmentOverview = new TId("My Assignment Overview");
		public static readonly TId OpenWorkOrder = new TId("Open Work Order", Images.WorkOrderOpen);
		public static readonly TId OpenWorkOrderbyPriority = new TId("Open Work Order by Priority");
		public static readonly TId OpenWorkOrderbyStatus = new TId("Open Work Order by Status");
		public static readonly TId POLinesWOTemplateLinkageBrowsetteShort = new TId("PO Lines WO Template Linkage Browsette Short");
		public static readonly TId Part = new TId("Part", Images.Item);
		public static readonly TId PerJobOutside = new TId("Per Job Outside");
		public static readonly TId PoLinesBrowsette = new TId("PO Lines Browsette");
		public static readonly TId PostalAddress = new TId("Postal Address", Images.PostalAddress);
		public static readonly TId PurchaseOrder = new TId("Purchase Order", Images.PurchaseOrder);
		public static readonly TId PurchaseOrderState = new TId("Purchase Order State");
		public static readonly TId PurchaseOrderCount = new TId("Purchase Order Count");
		public static readonly TId PurchaseOrderCountByCreatedDate = new TId("Purchase Order Count by Created Date");
		public static readonly TId PurchaseOrderCountByIssuedDate = new TId("Purchase Order Count by Issued Date");
		public static readonly TId PurchaseOrderCountByEndedDate = new TId("Purchase Order Count by Ended Date");
		public static readonly TId PurchaseOrderTemplateHourlyOutside = new TId("Purchase Order Template Hourly Outside");
		public static readonly TId PurchaseOrderTemplatePerJobOutside = new TId("Purchase Order Template Per Job Outside");
		public static readonly TId Receipt = new TId("Receipt", Images.Receipt);
		public static readonly TId ReceiptActivity = new TId("Receipt Activity", Images.Receipt);
		public static readonly TId Request = new TId("Request", Images.Request);
		public static readonly TId RequestState = new TId("Request State");
		public static readonly TId RequestCount = new TId("Request Count");
		public static readonly TId RequestCountByCreatedDate = new TId("Request Count by Created Date");
		public static readonly TId RequestCountByInProgressDate = new TId("Request Count by In Progress Date");
		public static readonly TId RequestCountByEndedDate = new TId("Request Count by Ended Date");
		public static readonly TId Requestor = new TId("Requestor", Images.Contact);
		public static readonly TId ResourceGroup = new TId("Resource Group");
		public static readonly TId Session = new TId("Session");
		public static readonly TId Settings = new TId("Settings");
		public static readonly TId StorageAssignment = new TId("Storage Assignment", Images.Item);
		public static readonly TId Storeroom = new TId("Storeroom", Images.PermanentStorage);
		public static readonly TId SubLocation = new TId("Sub Location", Images.PlainRelativeLocation);
		public static readonly TId TemporaryItemLocation = new TId("Temporary Item Location", Images.TemporaryStorage);
		public static readonly TId TemporaryStorage = new TId("Temporary Storage", Images.TemporaryStorage);
		public static readonly TId Task = new TId("Task", Images.Task);
		public static readonly TId TaskDemandHourlyInside = new TId("Task Demand Hourly Inside");
		public static readonly TId TaskDemandHourlyOutside = new TId("Task Demand Hourly Outside");
		public static readonly TId TaskDemandItem = new TId("Task Demand Item", Images.Item);
		public static readonly TId TaskDemandMiscellaneousCost = new TId("Task Demand Miscellaneous Cost");
		public static readonly TId TaskDemandPerJobInside = new TId("Task Demand Per Job Inside");
		public static readonly TId TaskDemandPerJobOutside = new TId("Task Demand Per Job Outside");
		public static readonly TId TaskInside = new TId("Task Inside");
		public static readonly TId TaskItem = new TId("Task Item", Images.Item);
		public static readonly TId TaskOutside = new TId("Task Outside");
		public static readonly TId TaskResource = new TId("Task Resource");
		public static readonly TId TaskSpecialization = new TId("Task Specialization");
		public static readonly TId TelvaLixOverview = new TId("TelvaLix Overview");
		public static readonly TId TemporaryStorageAndItem = new TId("Temporary Storage And Item", Images.TemporaryStorage);
		public static readonly TId Trade = new TId("Trade", Images.Trade);
		public static readonly TId UnassignedWorkOrder = new TId("Unassigned Work Order");
		public static readonly TId Unit = new TId("Unit", Images.Unit);
		public static readonly TId UnitReplacementForecast = new TId("Unit Replacement Forecast");
		public static readonly TId UnitValue = new TId("Unit Value");
		public static readonly TId Vendor = new TId("Vendor", Images.Vendor);
		public static readonly TId VoidWorkOrder = new TId("Void Work Order", Images.WorkOrderVoid);
		public static readonly TId WorkOrder = new TId("Work Order", Images.WorkOrder);
		public static readonly TId WorkOrderAssignee = new TId("Work Order Assignee");
		public static readonly TId WorkOrderAssignment = new TId("Work Order Assignment");
		public static readonly TId WorkOrderEndDateHistogram = new TId("Work Order End Date Histogram");
		public static readonly TId WorkOrderBrowsetteTitle = new TId("Work Order Browsette Title");
		public static readonly TId WorkOrderCount = new TId("Work Order Count");
		public static readonly TId WorkOrderCountByCreatedDate = new TId("Work Order Count by Created Date");
		public static readonly TId WorkOrderCountByOpenedDate = new TId("Work Order Count by Opened Date");
		public static readonly TId WorkOrderCountByEndedDate = new TId("Work Order Count by Ended Date");
		public static readonly TId WorkOrderFromTask = new TId("Work Order From Task");
		public static readonly TId WorkOrderHistoryTitle = new TId("Work Order History Title");
		public static readonly TId WorkOrderItem = new TId("Work Order Item", Images.Item);
		public static readonly TId WorkOrderPriority = new TId("Work Order Priority");
		public static readonly TId WorkOrderResourceActual = new TId("Work Order Resource Actual");
		public static readonly TId WorkOrderResourceDemand = new TId("Work Order Resource Demand");
		public static readonly TId WorkOrderState = new TId("Work Order State");
		public static readonly TId WorkOrderStateHistory = new TId("Work Order State History");
		public static readonly TId WorkOrderTemporaryStorage = new TId("Work Order Temporary Storage", Images.TemporaryStorage);
		public static readonly TId AccountingTransaction = new TId("Accounting Transaction");
		public static readonly TId Administration = new TId("Administration");
		public static readonly TId News = new TId("News");
		public static readonly TId UserMessageKey = new TId("User Message");
		public static readonly TId UserMessageTranslation = new TId("User Message Translation");
	}
}
