using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;

using Dalsavik.Libraries;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.Permissions;
using Dalsavik.Libraries.RDLReports;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.XAF.Database.Layout;
using Dalsavik.Libraries.XAF.Database.Service;
using Dalsavik.Libraries.XAF.UI;
using Dalsavik.TelvaLix.Database;

using KI=Dalsavik.TelvaLix.Controls.Resources.ResourcesItem.Keys;

namespace Dalsavik.TelvaLix.Controls {
	/// <summary>
	/// This class exists solely to provide a convenient namespace for all the Reports that TelvaLix has.
	/// </summary>
	public partial class TIReports : TIGeneralMB3 {
		#region SelectBy fields
		// The first argument passed to all SelectBy field constructors is an option object of the form KI.Foo.
		// These clauses are important parts of the SelectBy field definition, enabling MB to determine whether
		// the setting to show/hide the column associated with the field should be represented in the given
		// viewset.
		#endregion

		#region NewReportContents string constants
		private const string FormReportCaption="Print {0}";
		/// <summary>
		/// {0} is replaced by the report's name.
		/// </summary>
		private const string FormReportTitle="{0} Default Report Title";
		#endregion

		#region SelectBy, colorsets, and Layouts for various node types
		private static Key StateHistoryKey = KB.K( "State History" );
		public static readonly TIReports.FieldSelect ShowXID=new TIReports.FieldSelect(KI.ID, !AsFilter, false);
		/// <summary>
		/// The first key names the column option, and the trailing key adds the ID option alongside
		/// it.
		/// </summary>
		private static readonly TIReports.FieldSelect ShowXIDAndCost=new TIReports.FieldSelect(KI.Cost, !AsFilter, false, KI.ID);
		private static readonly TIReports.FieldSelect ShowXIDBold=new TIReports.FieldSelect(KI.ID, !AsFilter, true);
		public static readonly TIReports.FieldSelect ShowAll= new TIReports.FieldSelect(new KeyValuePair<Key, bool>(KI.AllDetails, true), !AsFilter, true);
		private static readonly TIReports.FieldSelect ShowXIDAndUOM=new TIReports.FieldSelect(KI.UOM, !AsFilter, false, KI.ID);
		private static readonly TIReports.FieldSelect ShowXIDAndOnHand=new TIReports.FieldSelect(KI.OnHand, !AsFilter, false, KI.ID);
		private static readonly TIReports.FieldSelect ShowXIDAndCurrentStateHistoryState = new TIReports.FieldSelect( new KeyValuePair<Key, bool>[] { new KeyValuePair<Key, bool>( KI.ID, true ), new KeyValuePair<Key, bool>( KI.CurrentStateHistoryState, true ), new KeyValuePair<Key, bool>( StateHistoryKey, true ) }, !AsFilter, true, !throughCombiningWithOr );
		private static readonly TIReports.FieldSelect ShowSalesContactBusPhoneEmail=new TIReports.FieldSelect(new KeyValuePair<Key, bool>[] {new KeyValuePair<Key, bool>(KI.SalesContact, true), new KeyValuePair<Key, bool>(KI.SalesBusinessPhone, true), new KeyValuePair<Key, bool>(KI.SalesEmail, true)}, !AsFilter, true, false, !throughCombiningWithOr);
		private static readonly TIReports.FieldSelect ShowServiceContactBusPhoneEmail=new TIReports.FieldSelect(new KeyValuePair<Key, bool>[] {new KeyValuePair<Key, bool>(KI.ServiceContact, true), new KeyValuePair<Key, bool>(KI.ServiceBusinessPhone, true), new KeyValuePair<Key, bool>(KI.ServiceEmail, true)}, !AsFilter, true, false, !throughCombiningWithOr);
		private static readonly TIReports.FieldSelect ShowPayablesContactBusPhoneEmail=new TIReports.FieldSelect(new KeyValuePair<Key, bool>[] {new KeyValuePair<Key, bool>(KI.PayablesContact, true), new KeyValuePair<Key, bool>(KI.PayablesBusinessPhone, true), new KeyValuePair<Key, bool>(KI.PayablesEmail, true)}, !AsFilter, true, false, !throughCombiningWithOr);
		private static readonly TIReports.FieldSelect ShowContactBusPhoneEmail=new TIReports.FieldSelect(new KeyValuePair<Key, bool>[] {new KeyValuePair<Key, bool>(KI.Contact, true), new KeyValuePair<Key, bool>(KI.BusinessPhone, true), new KeyValuePair<Key, bool>(KI.Email, true)}, !AsFilter, true, false, !throughCombiningWithOr);
		private static readonly TIReports.FieldSelect ShowStateHistory=new TIReports.FieldSelect(new KeyValuePair<Key, bool>[] {new KeyValuePair<Key, bool>(KI.NewState, true), new KeyValuePair<Key, bool>(KI.CreationDate, true), new KeyValuePair<Key, bool>(KI.ChangeDate, true), new KeyValuePair<Key, bool>(StateHistoryKey, true)}, !AsFilter, true, false, !throughCombiningWithOr);
		private static readonly TIReports.FieldSelect ShowWorkOrderAndUnitAddress=new TIReports.FieldSelect(new KeyValuePair<Key, bool>[] {new KeyValuePair<Key, bool>(KI.WorkOrder, true), new KeyValuePair<Key, bool>(KI.UnitAddress, true)}, !AsFilter, false, true, !throughCombiningWithOr);
		private static readonly TIReports.FieldSelect ShowUnitAndUnitAddress=new TIReports.FieldSelect(new KeyValuePair<Key, bool>[] {new KeyValuePair<Key, bool>(KI.Unit, true), new KeyValuePair<Key, bool>(KI.UnitAddress, true)}, !AsFilter, false, true, !throughCombiningWithOr);
		private static readonly TIReports.FieldSelect ShowUnitAndContainingUnitAndUnitAddress=new TIReports.FieldSelect(new KeyValuePair<Key, bool>[] {new KeyValuePair<Key, bool>(KI.Unit, true), new KeyValuePair<Key, bool>(KI.ContainingUnit, true), new KeyValuePair<Key, bool>(KI.UnitAddress, true)}, !AsFilter, false, true, !throughCombiningWithOr);
		private static readonly TIReports.FieldSelect ShowUnitAndContainingUnit=new TIReports.FieldSelect(new KeyValuePair<Key, bool>[] {new KeyValuePair<Key, bool>(KI.Unit, true), new KeyValuePair<Key, bool>(KI.ContainingUnit, true)}, !AsFilter, false, true, !throughCombiningWithOr);
		private static readonly TIReports.FieldSelect ShowAvailable=new TIReports.FieldSelect(KI.Available, !AsFilter, false);
		/// <summary>
		/// Selectors built with AsFilter act as report filters rather than as column show/hide
		/// options.
		/// </summary>
		private static readonly TIReports.FieldSelect ShowForVendor=new TIReports.FieldSelect(new KeyValuePair<Key, bool>[] {new KeyValuePair<Key, bool>(KI.Vendor, true)}, AsFilter, true);
		private static readonly TIReports.FieldSelect ShowForUnit=new TIReports.FieldSelect(new KeyValuePair<Key, bool>[] {new KeyValuePair<Key, bool>(KI.Unit, true)}, AsFilter, true);
		private static readonly TIReports.FieldSelect ShowForUnitSummary=new TIReports.FieldSelect(new KeyValuePair<Key, bool>[] {new KeyValuePair<Key, bool>(KI.UnitSummary, true)}, AsFilter, true);
		private static readonly TIReports.FieldSelect ShowForContact=new TIReports.FieldSelect(new KeyValuePair<Key, bool>[] {new KeyValuePair<Key, bool>(KI.Contact, true)}, AsFilter, true);
		private static readonly TIReports.FieldSelect ShowForRequest=new TIReports.FieldSelect(new KeyValuePair<Key, bool>[] {new KeyValuePair<Key, bool>(KI.Request, true)}, AsFilter, true);
		private static readonly TIReports.FieldSelect ShowForRequestSummary=new TIReports.FieldSelect(new KeyValuePair<Key, bool>[] {new KeyValuePair<Key, bool>(KI.RequestSummary, true)}, AsFilter, true);
		private static readonly TIReports.FieldSelect ShowForChargeback=new TIReports.FieldSelect(new KeyValuePair<Key, bool>[] {new KeyValuePair<Key, bool>(KI.Chargeback, true)}, AsFilter, true);
		private static readonly TIReports.FieldSelect ShowForChargebackSummary=new TIReports.FieldSelect(new KeyValuePair<Key, bool>[] {new KeyValuePair<Key, bool>(KI.ChargebackSummary, true)}, AsFilter, true);
		private static readonly TIReports.FieldSelect ShowForTask=new TIReports.FieldSelect(new KeyValuePair<Key, bool>[] {new KeyValuePair<Key, bool>(KI.Task, true)}, AsFilter, true);
		private static readonly TIReports.FieldSelect ShowForTaskSummary=new TIReports.FieldSelect(new KeyValuePair<Key, bool>[] {new KeyValuePair<Key, bool>(KI.TaskSummary, true)}, AsFilter, true);
		// This one is the a version of the Task fieldselect which disables the "TaskSummary" layout option
		static readonly TIReports.FieldSelect ShowForScheduledWorkOrderSummary=new TIReports.FieldSelect(new KeyValuePair<Key, bool>[] {new KeyValuePair<Key, bool>(KI.Task,true),new KeyValuePair<Key,bool>(KI.TaskSummary,false)},true,true);
		private static readonly TIReports.FieldSelect ShowForWorkOrder=new TIReports.FieldSelect(new KeyValuePair<Key, bool>[] {new KeyValuePair<Key, bool>(KI.WorkOrder, true)}, AsFilter, true);
		private static readonly TIReports.FieldSelect ShowForWorkOrderSummary=new TIReports.FieldSelect(new KeyValuePair<Key, bool>[] {new KeyValuePair<Key, bool>(KI.WorkOrderSummary, true)}, AsFilter, true);
		private static readonly TIReports.FieldSelect ShowForOverdueWorkOrder = new TIReports.FieldSelect( new KeyValuePair<Key, bool>[] { new KeyValuePair<Key, bool>( KI.WorkOrderOverdue, true ) }, AsFilter, true );
		private static readonly TIReports.FieldSelect ShowForMaintenanceHistory=new TIReports.FieldSelect(new KeyValuePair<Key, bool>[] {new KeyValuePair<Key, bool>(KI.MaintenanceHistory, true)}, AsFilter, true);
		private static readonly TIReports.FieldSelect ShowForServiceContract=new TIReports.FieldSelect(new KeyValuePair<Key, bool>[] {new KeyValuePair<Key, bool>(KI.ServiceContract, true)}, AsFilter, true);
		private static readonly TIReports.FieldSelect ShowForServiceContractSummary=new TIReports.FieldSelect(new KeyValuePair<Key, bool>[] {new KeyValuePair<Key, bool>(KI.ServiceContractSummary, true)}, AsFilter, true);
		private static readonly TIReports.FieldSelect ShowMaintenanceTiming=new TIReports.FieldSelect(KI.MaintenanceTiming, AsFilter, true);
		private static readonly TIReports.FieldSelect ShowForItem=new TIReports.FieldSelect(new KeyValuePair<Key, bool>[] {new KeyValuePair<Key, bool>(KI.Item, true)}, AsFilter, true);
		private static readonly TIReports.FieldSelect ShowReading=new TIReports.FieldSelect(KI.Reading, AsFilter, true);
		private static readonly TIReports.FieldSelect ShowForPurchaseOrder=new TIReports.FieldSelect(new KeyValuePair<Key, bool>[] {new KeyValuePair<Key, bool>(KI.PO, true)}, AsFilter, true);
		private static readonly TIReports.FieldSelect ShowForPurchaseOrderSummary=new TIReports.FieldSelect(new KeyValuePair<Key, bool>[] {new KeyValuePair<Key, bool>(KI.POSummary, true)}, AsFilter, true);
		private static readonly TIReports.FieldSelect ShowForItemPrice=new TIReports.FieldSelect(new KeyValuePair<Key, bool>[] {new KeyValuePair<Key, bool>(KI.ItemPrice, true)}, AsFilter, true);

		/// <summary>
		/// The text representations follow the order of the values: false maps to the first token
		/// and true to the second.
		/// </summary>
		public static readonly EnumValueTextRepresentations IsCorrectionNames=EnumValueTextRepresentations.NewForBool(KB.K("Non Correction"), null, KB.K("Correction"), null);

		private static TblLayoutNode.ICtorArg[] NoAttr=new TblLayoutNode.ICtorArg[0];
		#endregion
		#region Node map for Report types that have InputViews

		public static EnumValueTextRepresentations IsDemandEnumText = EnumValueTextRepresentations.NewForBool(KB.K("Actual"), null, KB.K("Demand"), null);
		#endregion
		private static readonly char[] DayLetter = new char[] { 'S', 'M', 'T', 'W', 'H', 'F', 'B' };

		#region Node map for Report types that have no InputViews
		/*
		These Reports have no InputViews, so each Report is modeled in terms of the column definitions it has.
		Each Report has a Report type that is used in the Reports window, and can have a record-specific table node
		supplied to the CreateReport method to distinguish among multiple possible versions of the Report.
		*/

		//Request reports and charts
		static public Tbl RequestFormReport;	// Request Form obsolete
		public static Tbl RequestNewFormReport;
		public static Tbl RequestInProgressFormReport;
		public static Tbl RequestInProgressAndAssignedFormReport;
		public static Tbl RequestClosedFormReport;
		public static Tbl RequestInProgressWithWOFormReport;
		public static Tbl RequestInProgressWithoutWOFormReport;
		public static Tbl SingleRequestFormReport;
		public static Tbl RequestByAssigneeFormReport;
		public static Tbl RequestHistory;
		public static Tbl RequestHistoryByAssignee;
		public static Tbl RequestSummary;
		public static Tbl RequestByAssigneeSummary;
		public static Tbl RequestorReport;
		public static Tbl RequestAssigneeReport;
		public static Tbl RequestChartCountByCreatedDate;
		public static Tbl RequestChartCountByInProgressDate;
		public static Tbl RequestChartCountByEndedDate;
		public static Tbl RequestChartCount;
		public static Tbl RequestChartAverageDuration;
		public static Tbl RequestChartLifetime;
		public static Tbl RequestStateHistory;
		public static Tbl RequestStateHistorySummary;
		public static Tbl RequestChartStatus;

		//Unit reports (Replacement Report #1).
		public static DelayedCreateTbl UnitReport;
		public static DelayedCreateTbl UnitSummary;
		// Report to show active cost-tracked (non-meter) parts on a hierarchic unit (Replacement Report #2)
		public static Tbl UnitParts;
		// Report to show active meters on a hierarchic unit (Replacement Report #2)
		public static Tbl UnitMeters;		// Obsoleted (use UnitMeter with a MeterClass restriction)
		public static Tbl MeterReadingHistory;
		// Report to show maintenance history of selected unites
		public static Tbl UnitMaintenanceHistory;
		public static Tbl MeterClassReport;

		//Service Contract Reports
		public static Tbl ServiceContractReport;		// list details of all working contracts
		public static Tbl ServiceContractSummaryReport;	// OBSOLETE: Service Contract summary

		//Specifications and Purchase Order reports and charts
		public static Tbl SpecificationFormReport;	// single ItemPrice form
		public static Tbl PurchaseOrderFormReport;
		public static Tbl PurchaseOrderDraftFormReport;
		public static Tbl PurchaseOrderIssuedFormReport;
		public static Tbl PurchaseOrderIssuedAndAssignedFormReport;
		public static Tbl PurchaseOrderClosedFormReport;
		public static Tbl PurchaseOrderVoidFormReport;
		public static Tbl SinglePurchaseOrderFormReport;
		public static Tbl PurchaseOrderByAssigneeFormReport;
		public static Tbl POHistory;
		public static Tbl POHistoryByAssignee;
		public static Tbl POSummary;
		public static Tbl POSummaryByAssignee;
		public static Tbl POChartCountByCreatedDate;
		public static Tbl POChartCountByIssuedDate;
		public static Tbl POChartCountByEndedDate;
		public static Tbl POChartCount;
		public static Tbl POChartAverageDuration;
		public static Tbl POChartLifetime;
		public static Tbl MiscellaneousReport;	// Miscellaneous Reports: removed
		public static Tbl PurchaseOrderTemplateReport;	// obsolete!
		public static Tbl InventoryOnOrder;	// Inventory on Order to list quantities by storage location for POs that have not been fulfilled (by closure, void, or receipt of delivery)

		public static Tbl PurchaseReceiving;	// ObsoleteQty detail report linked to a Receipt (i.e. a parent link Receipt to PurchaseOrder)
		public static Tbl ItemReceiving;	// Obsolete Qty detail report linked to a Receipt (i.e. a parent link Receipt to Item)
		public static Tbl ResourceReceiving;	// Quantity detail report linked to a Receipt (i.e. a parent link Receipt to Resource)
		// Receipts
		public static Tbl ReceiptReport;	// Receipt detail (a list of Individual Qty? Purchase Receiving, Item Receiving or Resource Receiving

		public static Tbl PurchaseOrderAssigneeReport;
		//Sorting reports: Only used for sorting out PO and WO reports, these essentially are used to add historical
		// state information and summaries
		public static Tbl POStateHistory;
		public static Tbl POStateHistorySummary;

		//Item reports and charts
		public static Tbl POChartStatus;
		public static Tbl ItemReport;
		public static Tbl ItemPricing;
		public static Tbl StorageLocationStatus;
		public static Tbl InventoryActivity;
		public static Tbl InventoryUsageAsParts;
		public static Tbl InventoryRestocking;
		public static Tbl TemporaryInventoryLocation;
		public static Tbl PermanentInventoryLocation;
		public static Tbl TemplateInventoryLocation;
		public static Tbl InventoryAdjustment;
		public static Tbl ItemAdjustmentCodeReport;
		public static Tbl InventoryIssue;
		public static Tbl ItemIssueCodeReport;
		//Forecasting Reports and Charts

		public static Tbl MaintenanceTimings;
		public static Tbl ScheduledWorkOrderReport;	// Report work orders in the forecast
		public static Tbl ScheduledWorkOrderSummary;	// Summarize work orders in the forecast
		public static Tbl MaterialForecast;
		public static Tbl LaborForecast;
		public static Tbl MaintenanceForecast;
		public static DelayedCreateTbl UnitReplacementSchedule;	// #3

		//Work Order reports and charts
		public static Tbl WorkOrderFormReport;
		public static Tbl WorkOrderDraftFormReport;
		public static Tbl WorkOrderOpenFormReport;	//actually OpenAndOpened
		public static Tbl WorkOrderOpenAndAssignedFormReport;
		public static Tbl WorkOrderClosedFormReport;
		public static Tbl WorkOrderVoidFormReport;
		public static Tbl SingleWorkOrderFormReport;
		public static Tbl WorkOrderByAssigneeFormReport;
		public static Tbl WOHistory;
		public static Tbl WOHistoryByAssignee;
		public static Tbl WOSummary;
		public static Tbl WOOverdue;
		public static Tbl WOSummaryByAssignee;
		public static Tbl WOChartCountByCreatedDate;
		public static Tbl WOChartCountByOpenedDate;
		public static Tbl WOChartCountByEndedDate;
		public static Tbl WOChartCount;
		public static Tbl WOChartAverageDuration;
		public static Tbl WOChartTotalDuration;
		public static Tbl WOChartAverageDowntime;
		public static Tbl WOChartTotalDowntime;
		public static Tbl WOChartLifetime;
		//WO Resource/Material Cost reports
		public static DelayedCreateTbl WOResourceDemand;
		public static Tbl WODemandItem;
		public static Tbl WODemandHourlyInside;
		public static Tbl WODemandHourlyOutside;
		public static Tbl WODemandPerJobInside;
		public static Tbl WODemandPerJobOutside;
		public static Tbl WODemandMiscellaneousWorkOrderCost;
		public static DelayedCreateTbl WOResourceActual;
		public static Tbl WOActualItem;
		public static Tbl WOActualHourlyInside;
		public static Tbl WOActualHourlyOutsidePO;
		public static Tbl WOActualHourlyOutsideNonPO;
		public static Tbl WOActualPerJobInside;
		public static Tbl WOActualPerJobOutsidePO;
		public static Tbl WOActualPerJobOutsideNonPO;
		public static Tbl WOActualMiscellaneousWorkOrderCost;
		//WO Resource Costs Charts
		public static Tbl WOChartCosts;
		public static Tbl WOChartCostsByResourceType;
		public static Tbl WOChartCostsByTrade;
		public static Tbl WOChartCostsByEmployee;
		public static Tbl WOChartCostsByVendor;
		//WO Resource Hours Charts
		public static Tbl WOChartHours;		// pie chart with results by trade, employee, and vendor
		public static Tbl WOChartHoursByTrade;
		public static Tbl WOChartHoursByEmployee;
		public static Tbl WOChartHoursByVendor;

		// WO history/state summary/state distribution charts
		public static Tbl WOStateHistory;
		public static Tbl WOStateHistorySummary;
		public static Tbl WOChartStatus;
		//WO Miscellaneous Reports
		public static Tbl EmployeeReport;
		public static Tbl LaborInsideReport;
		public static Tbl LaborOutsideReport;
		public static Tbl OtherWorkInsideReport;
		public static Tbl OtherWorkOutsideReport;	// OtherWorkOutside (=Subcontractor per-job WO resources) dealt with via LaborOutside as WO is only a query value
		public static Tbl MiscellaneousWorkOrderCostReport;
		public static Tbl WorkOrderAssigneeReport;
		//WO Template reports and sorting report: Only used for sorting out report types, these do not really have content of their own
		public static Tbl WorkOrderTemplateReport;
		public static Tbl WorkOrderTemplateSummary;
		public static Tbl WOTemplateResource;
		public static Tbl WOTemplateItem;
		public static Tbl WOTemplateHourlyInside;
		public static Tbl WOTemplateHourlyOutside;
		public static Tbl WOTemplatePerJobInside;
		public static Tbl WOTemplatePerJobOutside;
		public static Tbl WOTemplateMisc;

		//Chargeback reports
		public static ColumnBuilder ChargebackDetailsColumns;
		public static Tbl ChargebackFormReport;
		public static Tbl SingleChargebackFormReport;
		public static Tbl ChargebackHistoryReport;
		public static Tbl ChargebackSummaryReport;
		public static Tbl ChargebackLineReport;
		public static Tbl ChargebackLineCategoryReport;
		public static Tbl BillableRequestorReport;
		//Legacy Reports
		public static Tbl LocationReport;	// OBSOLETE??
		public static Tbl PermanentStorageReport;
		public static Tbl TemporaryStorageReport;
		public static Tbl ContactReport;	// OBSOLETE??
		public static Tbl VendorReport;	// OBSOLETE??
		// Email Requests
		public static Tbl EmailRequestReport;
		public static Tbl SingleEmailRequestReport;
		//Setup Reports
		public static Tbl LicenseReport;
		public static Tbl UserReport;
		public static Tbl RelationshipReport;
		public static Tbl RoleReport;
		public static Tbl DatabaseHistoryReport;
		public static Tbl BackupFileReport;

		//Admin Reports
		public static Tbl ExpenseCategoryReport;
		public static Tbl ExpenseModelReport;
		//Accounting reports
		public static Tbl AccountingLedgerReport;
		public static Tbl AccountingTransactionReport;

		// Helper functions to use when coding per-Report lists of child records to show.

		//! Produce a TblLayoutNode that implements the standard HHMM column style
		static TblLeafNode DateHHMMColumnNode(DBI_Path p, params TblLayoutNode.ICtorArg[] attrs) {
			// The caller's attribute array is copied before the HHMM format is appended, so the
			// array passed in is left unchanged.
			List<TblLayoutNode.ICtorArg> attr=new List<TblLayoutNode.ICtorArg>(attrs);
			attr.Add(RDLReport.DateHHMMFmt);
			return TblColumnNode.New(p, attr.ToArray());
		}
		/// <summary>
		/// Map the given UnitOfMeasure text to a value possibly representing two correlated quantities
		/// with the combination of their UOM.
		/// </summary>
		/// <param name="longQuantityExpression">The expression for the secondary quantity, e.g. Miles, Km</param>
		/// <param name="timeQuantityExpression">The expression for the primary quantity, e.g. Hours</param>
		/// <param name="uomCodePath">The path to the raw Code value for the UOM</param>
		public static TblLeafNode UoMNodeForMixedQuantities(SqlExpression longQuantityExpression, SqlExpression timeQuantityExpression, DBI_Path uomCodePath, params TblLayoutNode.ICtorArg[] args) {
			// This explicit use of the Hours name (when the primary UOM is null) goes against the general
			//	scheme but it simplifies its use as otherwise the UOM name would have to be supplied according
			//	to the object being printed (which in some reports varies).
			SqlExpression expr=(object)timeQuantityExpression==null
														? SqlExpression.Select(longQuantityExpression.IsNotNull(),new SqlExpression(uomCodePath),SqlExpression.Constant(KB.K("Hours").Translate()))
														: SqlExpression.Select(longQuantityExpression.IsNotNull(),new SqlExpression(uomCodePath),timeQuantityExpression.IsNotNull(),SqlExpression.Constant(KB.K("Hours").Translate()));
			// Both branches produce text, so the column reuses the UnitOfMeasure label while
			// showing either a stored code or a constant.
			return TblQueryValueNode.New(dsMB.Schema.T.UnitOfMeasure.LabelKey, new TblQueryExpression(expr), args);
		}

		/// <summary>
		/// Return a TblLeafNode that correctly forms the two-payload value from the given two quantities
		/// of different base units, omitting any UOM.
		/// </summary>
		/// <param name="label">The Key for the label for the column for the quantity</param>
		/// <param name="longQuantityExpression">The secondary quantity, e.g. Miles, Km</param>
		/// <param name="timeQuantityExpression">The primary quantity, e.g. Hours</param>
		/// <param name="attribs">Column attributes for the value</param>
		public static TblLeafNode QuantityNodeForMixedQuantities(Key label, SqlExpression longQuantityExpression, SqlExpression timeQuantityExpression, params TblLayoutNode.ICtorArg[] attribs) {
			// The attributes are copied before right alignment is added. Quantities then line up
			// on the right edge whatever the caller passed.
			List<TblLayoutNode.ICtorArg> at=new List<TblLayoutNode.ICtorArg>(attribs);
			at.Add(Fmt.SetHorizontalAlignment(StringAlignment.Far));
			// Both expression result types must be TypeTextConversionProvider, or these casts
			// throw when the column is built.
			TypeFormatter longFormatter=((TypeTextConversionProvider)longQuantityExpression.ResultType).GetTypeFormatter(Application.InstanceFormatCultureInfo);
			TypeFormatter timeFormatter=((TypeTextConversionProvider)timeQuantityExpression.ResultType).GetTypeFormatter(Application.InstanceFormatCultureInfo);
			// Note the incorrect but still giving decent approximation to the
			//	width max calculation needed as we can't formulate them properly
			//	without completely understanding each type as distinct.
			return TblQueryValueNode.New(label,
				new TblQueryCalculation(delegate (object[] values) {
					// The values come in the order the expressions are passed below, long quantity
					// first. When both quantities are present, only the long quantity is shown.
					if (values[0]!=null)
						return longFormatter.Format(values[0]);
					if (values[1]!=null)
						return timeFormatter.Format(values[1]);
					return null;
				},
														new StringTypeInfo(1, Math.Max((int)longFormatter.SizingInformation.MaxWidth,(int)timeFormatter.SizingInformation.MaxWidth),0,(longQuantityExpression.ResultType.AllowNull||timeQuantityExpression.ResultType.AllowNull),true,true),
														new TblQueryExpression(longQuantityExpression),
														new TblQueryExpression(timeQuantityExpression)
				),
				at.ToArray());
		}
		/// <summary>
		/// Convenience routine.
		/// </summary>
		public static TblLeafNode QuantityNodeForMixedQuantities(Key label, DBI_Path longQuantityExpression, DBI_Path timeQuantityExpression, params TblLayoutNode.ICtorArg[] attribs) {
			// Wraps both paths in expressions. Neither path may be null, because the overload it
			// calls reads each expression's ResultType.
			return QuantityNodeForMixedQuantities(label, new SqlExpression(longQuantityExpression), new SqlExpression(timeQuantityExpression), attribs);
		}

		/// <summary>
		/// Return a TblLeafNode that correctly forms the two-payload unit cost value from the given two quantities
		/// of different base units divided into the given costCalculation (which presumably relates to a cost of
		/// a quantity of the longQuantityExpression, and which is formatted according to the cost type), omitting any
		/// UOM which may be accompanied by a /unit of the longQuantityExpression.
		/// E.g. Cost $X.XX / Time and/or Cost $X.XX / LongQuantity
		/// Omits any division by zero errors that would otherwise occur from rates.
		/// </summary>
		/// <param name="label">The Key for the label for the column for the quantity</param>
		/// <param name="longQuantityExpression">The secondary quantity, e.g. Miles, Km</param>
		/// <param name="timeQuantityExpression">The primary quantity, e.g. Hours</param>
		/// <param name="attribs">Column attributes for the value</param>
		public static TblLeafNode UnitCostNodeForMixedValues(Key label, SqlExpression longQuantityExpression, SqlExpression timeQuantityExpression, TblQueryExpression costCalculation, params TblLayoutNode.ICtorArg[] attribs) {
			// The hourly formatter is built on the union of the hourly and item unit cost types,
			// so its text width covers either kind of rate the column can show.
			TypeFormatter unitCostFormatter=((TypeTextConversionProvider)ItemUnitCostTypeOnServer).GetTypeFormatter(Application.InstanceFormatCultureInfo);
			TypeFormatter hourlyCostFormatter=((TypeTextConversionProvider)HourlyCostTypeOnServer.UnionCompatible(ItemUnitCostTypeOnServer)).GetTypeFormatter(Application.InstanceFormatCultureInfo);
			// Right alignment is added to a copy of the caller's attributes, as in the quantity
			// column.
			List<TblLayoutNode.ICtorArg> at=new List<TblLayoutNode.ICtorArg>(attribs);
			at.Add(Fmt.SetHorizontalAlignment(StringAlignment.Far));
			return TblQueryValueNode.New(label,
				new TblQueryCalculation(delegate (object[] values) {
					// The values follow the order of the expressions passed below: [0] is the
					// cost, [1] the time quantity and [2] the long quantity. A null cost always
					// gives an empty cell.
					if (values[0]==null)
						return null;
					// With no time quantity, the cost is taken per unit of the long quantity. For
					// example, a cost of 12.50 over a quantity of 5 gives 2.50, rounded to the
					// closest value the item unit cost type holds.
					if (values[1]==null) {
						long q=(long)IntegralTypeInfo.AsNativeType(values[2],typeof(long));
						// A zero quantity gives an empty cell rather than a division by zero.
						if (q==0)
							return null;
						return unitCostFormatter.Format(ItemUnitCostTypeOnServer.ClosestValueTo(Compute.Divide<long>((decimal)(values[0]), q)));
					}
					else {
						// A zero time span likewise gives an empty cell. Otherwise the cost is
						// divided by the time span and rounded to the hourly cost type.
						if (((TimeSpan)(values[1])).TotalSeconds==0.0)
							return null;
						return hourlyCostFormatter.Format(HourlyCostTypeOnServer.ClosestValueTo(Compute.Divide<TimeSpan>((decimal)(values[0]), (TimeSpan)(values[1]))));
					}
				},
														new StringTypeInfo(1, 100,0,true,true,false),
														costCalculation,
														new TblQueryExpression(timeQuantityExpression),
														new TblQueryExpression(longQuantityExpression)
				),
				at.ToArray());
		}

		/// <summary>
		/// Produce a TblQueryExpression that yields a text interval difference of Days.Hours or Hours.Days such as might be used for differences
		/// between two calendward records (e.g. WO.ActualDuration, or WO.ActualDowntime).
		/// </summary>
		public static TblQueryExpression IntervalDifferenceQueryExpression(DBI_Path original, DBI_Path revised) {
			// Convenience overload that wraps both paths in expressions and builds the same
			// interval difference.
			return IntervalDifferenceQueryExpression(new SqlExpression(original),new SqlExpression(revised));
		}
		/// <summary>
		/// Produce a TblQueryExpression that yields a text interval difference of Days.Hours or Hours.Days such as might be used for differences
		/// between two calendward records (e.g. WO.ActualDuration, or WO.ActualDowntime).
		/// </summary>
		public static TblQueryExpression IntervalDifferenceQueryExpression(SqlExpression original, SqlExpression revised) {
			// The text of the difference comes entirely from CommonExpressions. This method only
			// wraps that expression so it can be used as a report column.
			return new TblQueryExpression(CommonExpressions.IntervalDifferenceSqlExpression(original, revised));
		}
		#endregion
	}
}
