/*
 * Defines the columns and inner grouping of a dynamic-column report over accounting transactions.
 * The constructor makes each record's effective date its key and names a record "Transaction". The
 * setupColumns override adds one row of eight columns to the outer grouping, clears the prompt of
 * the Show_Value parameter, and adds an inner grouping on effective date displayed as a short
 * date.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Dalsavik.Libraries;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.RDL2010;
using Dalsavik.Libraries.RDLReports;
using static Dalsavik.Libraries.RDLReports.StandardReport;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.XAF.Database.Layout;
using Dalsavik.Libraries.XAF.Database.Service;
using Dalsavik.Libraries.XAF.UI.MSWindows;
using Dalsavik.TelvaLix.Database;
using Map = Dalsavik.Libraries.RDL2010.Expression.Map;

namespace Dalsavik.TelvaLix.Controls.Reports {
	public class AccountingTransactionReport : DynamicColumnsReport
	{
		public AccountingTransactionReport(Report r, ReportViewLogic logic)
			: base(r, logic) {
			// The effective date identifies a record, and the same field is the one the inner
			// grouping in setupColumns uses.
			PrimaryRecordKey =				XAFReport.Field<Expression>(dsMB.Schema.T.AccountingTransactionReport.F.EffectiveDate);
			PrimaryRecordName = (StringExpr)KB.K("Transaction");
		}

		protected override void setupColumns() {
			// The "g" format code shows the date together with its time. Creator and Correction
			// start hidden, and Creator and both cost center names are struck out when their
			// matching Hidden flag is set. Transaction Type values are mapped through
			// AccountingCostCenterReport.TransactionTypeNames. Correction prints the word
			// Correction when IsCorrection is true and an empty string otherwise. Value is a
			// summed money column built with SuppressCosts.
			base.AddStandardReportColumnsRow(OuterGrouping, false, false, new StandardReportColumn(KB.K("Effective Date"), dsMB.Schema.T.AccountingTransactionReport.F.EffectiveDate, 16).SetFormatCode("g"),
									new StandardReportColumn(KB.K("Creator"), dsMB.Schema.T.AccountingTransactionReport.F.UserContactCode, 20).SetDefaultHidden(true).SetStrikeOutOn(dsMB.Schema.T.AccountingTransactionReport.F.UserContactHidden),
									new StandardReportColumn(KB.K("Reference"), dsMB.Schema.T.AccountingTransactionReport.F.Reference, 30),
									new StandardReportColumn(KB.K("From Cost Center"), dsMB.Schema.T.AccountingTransactionReport.F.FromCostCenter, 15).SetStrikeOutOn(dsMB.Schema.T.AccountingTransactionReport.F.FromCostCenterHidden),
									new StandardReportColumn(KB.K("To Cost Center"), dsMB.Schema.T.AccountingTransactionReport.F.ToCostCenter, 15).SetStrikeOutOn(dsMB.Schema.T.AccountingTransactionReport.F.ToCostCenterHidden),
									new StandardReportColumn(KB.K("Transaction Type"), dsMB.Schema.T.AccountingTransactionReport.F.TransactionType, 15).SetMapValue(new Map(AccountingCostCenterReport.TransactionTypeNames)),
									new StandardReportColumn(KB.K("Correction"), RDLReport.Pick(dsMB.Schema.T.AccountingTransactionReport.F.IsCorrection, KB.K("Correction"), ""), 10).SetDefaultHidden(true),
									new StandardReportColumn(KB.K("Value"), dsMB.Schema.T.AccountingTransactionReport.F.CostToGroupingCostCenter, 10).SetMoney(SuppressCosts).SetSum()
									);
			// unset the prompt
			Report.ReportParameters["Show_Value"].Prompt = null;

			// The first two maps pass the date through RDLReport.GetDateShort, while the third is
			// an identity delegate that returns its expression unchanged, so that step works on
			// the raw effective date.
			RecordInnerGrouping(dsMB.Schema.T.AccountingTransactionReport.F.EffectiveDate, null, null, new Map(RDLReport.GetDateShort), new Map(RDLReport.GetDateShort), new Map(delegate(Expression e) { return e; }), true, false);
		}
	}
}
