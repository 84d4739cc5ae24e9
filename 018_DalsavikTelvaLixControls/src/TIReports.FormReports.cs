using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using Dalsavik.TelvaLix.Database;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.Presentation.MSWindows;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries;
using Dalsavik.Libraries.XAF.Database.Layout;
using Dalsavik.Libraries.RDLReports;
using Dalsavik.TelvaLix.Controls.Reports;
using static Dalsavik.TelvaLix.Database.dsMB;

namespace Dalsavik.TelvaLix.Controls {
	public partial class TIReports : TIGeneralMB3 {
		/// <summary>
		/// The report Tbls other screens name (their print commands) and the columns the report bases share, built once from
		/// the report bases of the other TIReports parts, as TIWorkOrder's static constructor builds its Tbls.
		/// </summary>
		static TIReports() {
			var CBL = dsMB.Path.T.ChargebackFormReport.F.ChargebackLineID;
			ChargebackDetailsColumns = ColumnBuilder.New(CBL, CodeDescColumnBuilder.New(CBL.F.ChargebackLineCategoryID, ShowXID),
				AccountingTransactionColumns(CBL.F.AccountingTransactionID, ShowXID), TblColumnNode.New(CBL.F.Comment));
			ChargebackFormReport = MakeChargebackFormReport(TId.Chargeback);
			WOHistory = WOSummaryBase(TId.WorkOrderHistoryTitle, dsMB.Path.T.WorkOrder, ShowForWorkOrder);
			// The work order browsers' print reports: the form of the work orders in the browser's state, and the overdue summary.
			var state = dsMB.Path.T.WorkOrder.F.CurrentWorkOrderStateHistoryID.F.WorkOrderStateID.F;
			WorkOrderFormReport = MakeWorkOrderFormReport(TId.WorkOrder, null);
			WorkOrderDraftFormReport = MakeWorkOrderFormReport(TId.DraftWorkOrder, new SqlExpression(state.FilterAsDraft));
			WorkOrderOpenFormReport = MakeWorkOrderFormReport(TId.OpenWorkOrder, new SqlExpression(state.FilterAsOpen));
			WorkOrderClosedFormReport = MakeWorkOrderFormReport(TId.ClosedWorkOrder, new SqlExpression(state.FilterAsClosed));
			WorkOrderVoidFormReport = MakeWorkOrderFormReport(TId.VoidWorkOrder, new SqlExpression(state.FilterAsVoid));
			WorkOrderOpenAndAssignedFormReport = MakeWorkOrderFormReport(TId.OpenWorkOrder, TIWorkOrder.UserWorkOrderAssignmentsInProgress);
			WOOverdue = WOSummaryBase(TId.WorkOrder, dsMB.Path.T.WorkOrder, ShowForOverdueWorkOrder);
			ReceiptReport = ReceiptReportTbl();
			ExpenseModelReport = new Tbl(dsMB.Schema.T.WorkOrderExpenseModel, TId.ExpenseModel, new Tbl.IAttr[] { xyzzy.AccountingGroup, TblDrivenReportRtbl() },
				WorkOrderExpenseModelColumns(dsMB.Path.T.WorkOrderExpenseModel, ShowAll).LayoutArray());
			OtherWorkOutsideReport = new Tbl(dsMB.Schema.T.OtherWorkOutside, TId.PerJobOutside, new Tbl.IAttr[] { xyzzy.LaborResourcesGroup, CommonTblAttrs.ViewCostsDefinedBySchema, TblDrivenReportRtbl() },
				OtherWorkOutsideColumns(dsMB.Path.T.OtherWorkOutside, ShowAll).LayoutArray());
			WorkOrderTemplateReport = new Tbl(dsMB.Schema.T.WorkOrderTemplate, TId.Task, new Tbl.IAttr[] { xyzzy.SchedulingGroup, CommonTblAttrs.ViewCostsDefinedBySchema, TblDrivenReportRtbl() },
				TaskColumns(dsMB.Path.T.WorkOrderTemplate, ShowForTask).LayoutArray());
			DatabaseHistoryReport = new Tbl(dsMB.Schema.T.DatabaseHistory, TId.DatabaseManagement, new Tbl.IAttr[] { xyzzy.AdminGroup, TblDrivenReportRtbl() },
				new TblLayoutNodeArray(TblColumnNode.New(dsMB.Path.T.DatabaseHistory.F.EntryDate), TblColumnNode.New(dsMB.Path.T.DatabaseHistory.F.Subject), TblColumnNode.New(dsMB.Path.T.DatabaseHistory.F.Description)));
			// The count charts: by month of a date of the record's life, or (with no date) grouped by requestor, unit or vendor.
			var month = ReportViewLogic.IntervalSettings.Months;
			var RE = dsMB.Path.T.Request.F.Id.L.RequestExtras.RequestID.F;
			RequestChartCountByCreatedDate = RequestChartCountBase(TId.RequestCountByCreatedDate, RE.CreatedDate, month);
			RequestChartCountByInProgressDate = RequestChartCountBase(TId.RequestCountByInProgressDate, RE.InProgressDate, month);
			RequestChartCountByEndedDate = RequestChartCountBase(TId.RequestCountByEndedDate, RE.EndedDateIfEnded, month);
			RequestChartCount = RequestChartCountBase(TId.RequestCount, null, null);
			var WE = dsMB.Path.T.WorkOrder.F.Id.L.WorkOrderExtras.WorkOrderID.F;
			WOChartCountByCreatedDate = WOChartCountBase(TId.WorkOrderCountByCreatedDate, WE.CreatedDate, month);
			WOChartCountByOpenedDate = WOChartCountBase(TId.WorkOrderCountByOpenedDate, WE.FirstOpenedDate, month);
			WOChartCountByEndedDate = WOChartCountBase(TId.WorkOrderCountByEndedDate, WE.EndedDateIfEnded, month);
			WOChartCount = WOChartCountBase(TId.WorkOrderCount, null, null);
			var PE = dsMB.Path.T.PurchaseOrder.F.Id.L.PurchaseOrderExtras.PurchaseOrderID.F;
			POChartCountByCreatedDate = PurchaseOrderChartCountBase(TId.PurchaseOrderCountByCreatedDate, PE.CreatedDate, month);
			POChartCountByIssuedDate = PurchaseOrderChartCountBase(TId.PurchaseOrderCountByIssuedDate, PE.IssuedDate, month);
			POChartCountByEndedDate = PurchaseOrderChartCountBase(TId.PurchaseOrderCountByEndedDate, PE.EndedDateIfEnded, month);
			POChartCount = PurchaseOrderChartCountBase(TId.PurchaseOrderCount, null, null);
		}
		#region Chargeback Form
		/// <summary>
		/// The Tbl identity comes from TId.Chargeback or its ReportSingle form, chosen by
		/// singleRecord. The caption, title and primary record are the same for both variants.
		/// </summary>
		private static Tbl MakeChargebackFormReport(TId identification, bool singleRecord = false) {
			var specificArgs = new List<RTblBase.ICtorArg> {
				RTblBase.SetReportCaptionText(TId.Chargeback.Compose(FormReportCaption)),
				RTblBase.SetReportTitle(TId.Chargeback.Compose(FormReportTitle)),
				// Do not format as a summary, as that causes all heading text to be reversed out.
				RTblBase.SetAllowSummaryFormat(false),
				// Do not allow user to group by record ID
				RTblBase.SetNoUserGroupingAllowed(),
				// specify primary record Table and Count value for report
				RTblBase.SetPrimaryRecord(Path.T.ChargebackFormReport.F.ChargebackID.PathToReferencedRow, Path.T.ChargebackFormReport.F.ChargebackID.F.Code),
				// specify the parent-child info
				RTblBase.SetParentChildInformation(
					KB.TOi(TId.ChargebackActivity),
					RTblBase.ColumnsRowType.UnionWithChildren,
					Path.T.ChargebackFormReport.F.ChargebackLineID,
					ChargebackDetailsColumns.LayoutArray(),
					new TblLeafNode[] { TblColumnNode.New(Path.T.ChargebackFormReport.F.ChargebackID.F.Code) },
					new DBI_Path[] { Path.T.ChargebackFormReport.F.ChargebackLineID.F.ChargebackLineCategoryID.F.Code,
					                 Path.T.ChargebackFormReport.F.ChargebackLineID.F.AccountingTransactionID.F.EffectiveDate
					}
				)
			};
			// This is the same list as specificArgs, not a copy. The Adds below therefore also
			// change specificArgs.
			var specificRtblArgs = specificArgs;
			// A single-record form shows one chargeback, so user filtering and sorting are turned
			// off. User grouping is already turned off for every variant above.
			if (singleRecord) {
				specificRtblArgs.Add(RTblBase.SetNoUserFilteringAllowed());
				specificRtblArgs.Add(RTblBase.SetNoUserSortingAllowed());
			}
			// Define common column groups and Tbl.
			return new Tbl(Schema.T.ChargebackFormReport, singleRecord ? TId.Chargeback.ReportSingle : TId.Chargeback,
				new Tbl.IAttr[] {
					xyzzy.WorkOrdersGroup,			// The column sections containing WOs, ManHours
					CommonTblAttrs.ViewCostsDefinedBySchema,
                    new RTbl(typeof(TelvaLixFormReport), typeof(ReportViewerControl), specificRtblArgs.ToArray())
				},
                ColumnBuilder.New(Path.T.ChargebackFormReport,
							ChargebackColumns(Path.T.ChargebackFormReport.F.ChargebackID, ShowForChargeback)).
						LayoutArray()
			);
		}
		#endregion
		#region Work Order Form
		/// <summary>
		/// The work order form report over the WorkOrderFormReport view (each work order, then its demands and their actuals),
		/// of the work orders that pass the work order filter (all of them with none).
		/// </summary>
		internal static Tbl MakeWorkOrderFormReport(TId identification, SqlExpression workOrderFilter) {
			var WOFR = Path.T.WorkOrderFormReport.F;
			var resourceType = WOReportResourceDemandCategoryClassifier(WOFR.DemandID.F);
			return new Tbl(Schema.T.WorkOrderFormReport, identification,
				new Tbl.IAttr[] {
					xyzzy.WorkOrdersGroup,
					CommonTblAttrs.ViewCostsDefinedBySchema,
					new RTbl(typeof(TelvaLixFormReport), typeof(ReportViewerControl),
						RTblBase.SetReportCaptionText(identification.Compose(FormReportCaption)),
						RTblBase.SetReportTitle(identification.Compose(FormReportTitle)),
						RTblBase.SetAllowSummaryFormat(false),
						RTblBase.SetNoUserGroupingAllowed(),
						RTblBase.SetPrimaryRecord(WOFR.WorkOrderID.PathToReferencedRow, WOFR.WorkOrderID.F.Number),
						// the demands and actuals are the view's rows with a demand
						RTblBase.SetParentChildInformation(KB.K("Resources"), RTblBase.ColumnsRowType.UnionWithChildren, WOFR.DemandID,
							ColumnBuilder.New(WOFR.DemandID,
								TblServerExprNode.New(KB.K("Resource Type"), resourceType.RecordTypeExpression, Fmt.SetEnumText(resourceType.EnumValueProvider)),
								WorkOrderExpenseCategoryColumns(WOFR.DemandID.F.WorkOrderExpenseCategoryID, ShowXID),
								TblColumnNode.New(WOFR.DemandID.F.CostEstimate),
								AccountingTransactionColumns(WOFR.AccountingTransactionID, ShowXID)).LayoutArray(),
							new TblLeafNode[] { TblColumnNode.New(WOFR.WorkOrderID.F.Number) },
							new DBI_Path[] { WOFR.DemandID.F.EntryDate, WOFR.AccountingTransactionID.F.EffectiveDate }),
						workOrderFilter == null ? null : RTblBase.SetFilter(new SqlExpression(WOFR.WorkOrderID).In(
							new SelectSpecification(null, new[] { new SqlExpression(Path.T.WorkOrder.F.Id) }, workOrderFilter, null))))
				},
				ColumnBuilder.New(Path.T.WorkOrderFormReport, WorkOrderColumns(WOFR.WorkOrderID, ShowForWorkOrder)).LayoutArray());
		}
		#endregion
		#region EmailRequest report
		internal static Tbl BuildEmailRequestReport(TId identification, bool singleRecord = false) {
			var specificRtblArgs = new List<RTblBase.ICtorArg> {
													// Do not format as a summary, as that causes all heading text to be reversed out.
													RTblBase.SetAllowSummaryFormat(false),
													RTblBase.SetDualLayoutDefault(true)
											   };
			// The single-record variant also blocks user grouping. The list variant instead groups
			// by requestor e-mail address, so all requests from one sender appear together.
			if (singleRecord) {
				specificRtblArgs.Add(RTblBase.SetNoUserFilteringAllowed());
				specificRtblArgs.Add(RTblBase.SetNoUserSortingAllowed());
				specificRtblArgs.Add(RTblBase.SetNoUserGroupingAllowed());
			}
			else
				specificRtblArgs.Add(RTblBase.SetGrouping(Path.T.EmailRequest.F.RequestorEmailAddress));
			// Define common column groups and Tbl.
			return new Tbl(Schema.T.EmailRequest, identification,
							new Tbl.IAttr[] {
							   xyzzy.TelvaLixServiceGroup,			// The column sections containing email message queue information
								CommonTblAttrs.ViewCostsDefinedBySchema,
								TblDrivenReportRtbl(specificRtblArgs.ToArray())
							},
							ColumnBuilder.New(Path.T.EmailRequest,
									TblColumnNode.New(Path.T.EmailRequest.F.RequestorEmailAddress, DefaultShowInDetailsCol.Show()),
									DateHHMMColumnNode(Path.T.EmailRequest.F.ReceiveDate, DefaultShowInDetailsCol.Show()),
									RequestColumns(Path.T.EmailRequest.F.RequestID, Path.T.EmailRequest.F.RequestID.L.RequestExtras.RequestID, ShowXID),
									TblColumnNode.New(Path.T.EmailRequest.F.Comment),
									TblColumnNode.New(Path.T.EmailRequest.F.MailHeader),
									TblColumnNode.New(Path.T.EmailRequest.F.MailMessage)
							).LayoutArray()
			);
		}
		#endregion
		#region Security Role Report
		/// <summary>
		/// The first section holds single-line list values: code or name, type, and description.
		/// The second holds multi-line text. PermissionsAsText is added with ShowNever, so it is
		/// available to the report but hidden by default.
		/// </summary>
		private static ColumnBuilder SecurityRoleAndUserRoleReportColumns(dsMB.PathClass.PathToSecurityRoleAndUserRoleReportRow SecurityRoleAndUserRoleReport, FieldSelect effect = null) {
			return ColumnBuilder.New(SecurityRoleAndUserRoleReport)
				.ColumnSection(TabularReport.LVPRowsFmtId,
					CustomOrBuiltinRoleValue(SecurityRoleAndUserRoleReport.F.RolePrincipalID.F.CustomRoleID.F.Code, Path.T.SecurityRoleAndUserRoleReport.F.RolePrincipalID.F.RoleID.F.RoleName, effect.ShowIfOneOf(ShowAll, ShowXID)),
					SecurityRoleTypeClassifier(SecurityRoleAndUserRoleReport, effect),
					CustomOrBuiltinRoleValue(SecurityRoleAndUserRoleReport.F.RolePrincipalID.F.CustomRoleID.F.Desc, Path.T.SecurityRoleAndUserRoleReport.F.RolePrincipalID.F.RoleID.F.RoleDesc, effect.ShowIfOneOf(ShowAll))
			)
			.ColumnSection(TabularReport.MultiLineRowsFmtId,
					CustomOrBuiltinRoleValue(SecurityRoleAndUserRoleReport.F.RolePrincipalID.F.CustomRoleID.F.Comment, Path.T.SecurityRoleAndUserRoleReport.F.RolePrincipalID.F.RoleID.F.RoleComment, effect.ShowIfOneOf(ShowAll)),
					TblColumnNode.New(SecurityRoleAndUserRoleReport.F.RolePrincipalID.L.PrincipalExtraInformation.PrincipalID.F.PermissionsAsText, FieldSelect.ShowNever)
			);
		}
		/// <summary>
		/// Return a <see cref="TblColumnNode"/> that retrieves either the given <see cref="DBI_Path"/> from the built-in SecurityRole or the other from the custom
		/// </summary>
		/// <param name="custom">The field to fetch in the ROLE stripped of its prefixed CC_or_DI_PK</param>
		/// <param name="builtin">The field to fetch in a built-in ROLE</param>
		/// <param name="args">Additional info for the column</param>
		/// <returns></returns>
		public static TblQueryValueNode CustomOrBuiltinRoleValue(DBI_Path custom, DBI_Path builtin, params TblLayoutNode.ICtorArg[] args) {
			// values[0] is the custom field and values[1] the built-in one. A non-null custom
			// value wins and is returned as a string. Otherwise the built-in value is treated as a
			// translation key and translated. When both are null the result is null.
			return TblQueryValueNode.New(
				/*RES <Principal Role>*/builtin.Key(),
				new TblQueryCalculation(// the following converts from joined PK NULL (in which case 'build-in') to the matching value to NULL
						values => { return values[0] == null ? (values[1] == null ? null : ((Key)(SimpleKey)TranslationKeyTypeInfo.AsNativeType(values[1], typeof(SimpleKey))).Translate()) : (string)StringTypeInfo.AsNativeType(values[0], typeof(string)); },
				                custom.ReferencedColumn.EffectiveType,
				                new TblQueryPath(custom), new TblQueryPath(builtin)),
				args);
		}
		/// <summary>
		/// Return an expression that will classify rows based on membership of the given SecurityRoleAndUserRoleReport in tables PII and PIGM
		/// </summary>
		/// <param name="SecurityRoleAndUserRoleReport"></param>
		/// <param name="effect"></param>
		/// <returns>The classification expression</returns>
		public static TblServerExprNode SecurityRoleTypeClassifier(dsMB.PathClass.PathToSecurityRoleAndUserRoleReportRow SecurityRoleAndUserRoleReport, FieldSelect effect = null) {
			// Each row is classified by which linkage is present. A row linked through RoleID is
			// labelled Built-in. A row linked through CustomRoleID is labelled Custom.
			var sec = new RecordTypeClassifierByLinkages(true,
					new Tuple<DBI_Path, Key>(SecurityRoleAndUserRoleReport.F.RolePrincipalID.F.RoleID, /*RES <Role>*/
							KB.K("Built-in")),
					new Tuple<DBI_Path, Key>(SecurityRoleAndUserRoleReport.F.RolePrincipalID.F.CustomRoleID,/*RES <Role>*/
							KB.K("Custom"))
			);
			// The "Type" label is built in the same key context as the RoleID path. This keeps the
			// column's caption consistent with the other role columns.
			return TblServerExprNode.New(
						TIReports.SameKeyContextAs.K(/*RES <Role>*/KB.K("Type"), SecurityRoleAndUserRoleReport.F.RolePrincipalID.F.RoleID),
						sec.RecordTypeExpression, Fmt.SetEnumText(sec.EnumValueProvider), effect.ShowIfOneOf(ShowAll)
			);
		}
		#endregion
		#region Ledger/CostCenter reporting
		/// <summary>
		/// This case has only a condition and a value. The value passes through only where it is
		/// greater than zero, so 5 yields 5. Zero and negative amounts never come through as that
		/// value.
		/// </summary>
		private static SqlExpression NullIfNotPositive(SqlExpression value) {
			return SqlExpression.Select(value.Gt(SqlExpression.Constant(0)), value);
		}

		/// <summary>
		/// Return an expression accessing this account's normal cost.
		/// </summary>
		/// <returns></returns>
		private static SqlExpression NormalCost() {
			// The case expression wouldn't be required normally but it is necessary here because both directions of a transfer need to appear as positives
			// in the same report column for which Sum is called.
			return SqlExpression.Select(
				new SqlExpression(Path.T.AccountingTransactionsAndReversals.F.IsReversed),
				new SqlExpression(Path.T.AccountingTransactionsAndReversals.F.AccountingTransactionID.F.Cost).Negate(),
				new SqlExpression(Path.T.AccountingTransactionsAndReversals.F.AccountingTransactionID.F.Cost));
		}
		/// <summary>
		/// Return an expression accessing the negation of this account's normal cost.
		/// </summary>
		/// <returns></returns>
		private static SqlExpression NegatedCost() {
			// The case expression wouldn't be required normally but it is necessary here because both directions of a transfer need to appear as positives
			// in the same report column for which Sum is called.
			return SqlExpression.Select(
				new SqlExpression(Path.T.AccountingTransactionsAndReversals.F.IsReversed),
				new SqlExpression(Path.T.AccountingTransactionsAndReversals.F.AccountingTransactionID.F.Cost),
				new SqlExpression(Path.T.AccountingTransactionsAndReversals.F.AccountingTransactionID.F.Cost).Negate());
		}

		/// <summary>
		/// Return an expression resolving to, for this account's normal cost center value, the outgoing or incoming
		/// field path defined by <paramref name="infoPath"/>.
		/// </summary>
		/// <param name="infoPath"></param>
		/// <returns></returns>
		private static SqlExpression LedgerCCInformation(DBI_Path infoPath) {
			// The case expression wouldn't be required normally but it is necessary here because both directions of a transfer need to appear as positives
			// in the same report column for which Sum is called.
			return SqlExpression.Select(
				new SqlExpression(Path.T.AccountingTransactionsAndReversals.F.IsReversed),
				new SqlExpression(new DBI_Path(Path.T.AccountingTransactionsAndReversals.F.AccountingTransactionID.F.ToCostCenterID.PathToReferencedRow,
						infoPath)),
				new SqlExpression(new DBI_Path(Path.T.AccountingTransactionsAndReversals.F.AccountingTransactionID.F.FromCostCenterID.PathToReferencedRow,
						infoPath)));
		}

		/// <summary>
		/// Return an expression resolving to, for this account's contra cost center value, the outgoing or incoming
		/// field path defined by <paramref name="infoPath"/>.
		/// </summary>
		/// <param name="infoPath"></param>
		/// <returns></returns>
		private static SqlExpression ContraCCInformation(DBI_Path infoPath) {
			// The case expression wouldn't be required normally but it is necessary here because both directions of a transfer need to appear as positives
			// in the same report column for which Sum is called.
			return SqlExpression.Select(
				new SqlExpression(Path.T.AccountingTransactionsAndReversals.F.IsReversed),
				new SqlExpression(new DBI_Path(Path.T.AccountingTransactionsAndReversals.F.AccountingTransactionID.F.FromCostCenterID.PathToReferencedRow,
						infoPath)),
				new SqlExpression(new DBI_Path(Path.T.AccountingTransactionsAndReversals.F.AccountingTransactionID.F.ToCostCenterID.PathToReferencedRow,
						infoPath)));
		}
		#endregion
	}
}
