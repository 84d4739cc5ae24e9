using System;
using System.Linq;

using Dalsavik.Libraries;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.RDL2010;
using Dalsavik.Libraries.RDLReports;
using Dalsavik.Libraries.XAF.UI;
using Dalsavik.TelvaLix.Database;
using System.Data ;
using static Dalsavik.TelvaLix.Database.dsMB.SchemaClass;
using static Dalsavik.Libraries.RDL2010.Expression;

namespace Dalsavik.TelvaLix.Controls.Reports {
	#region Generic base classes for all our standard reports

	/// <summary>
	/// Extend the XAFReport to have some methods for setting up dynamic columns across 'n sections of the report'.
	/// </summary>
	public class DynamicColumnsReport :StandardReport {
		/// <summary>
		/// Create a columns report with the parameters given..
		/// </summary>
		public DynamicColumnsReport(Report r, ReportViewLogic logic)
			: base(r, logic) {
			// The base constructor runs setupColumns here, and FinalSetupBeforeRendering runs it
			// again, so an override executes at least twice and must give the same result each
			// time.
			ShowRecordCount = true ;
			setupColumns() ;
		}

		/// <summary>
		/// Override this to perform your i18n that must be done after the Report instance construction but before FinalSetupBeforeRendering.
		/// </summary>
		protected virtual void setupColumns() {
		}
		#region FinalSetupBeforeRendering
		/// <summary>
		/// OK call the setup functions and then the inherited init.
		/// </summary>
		public override void FinalSetupBeforeRendering() {
			// Repeat the column setup so it runs after Report construction is complete and before
			// the inherited rendering setup uses the columns.
			setupColumns() ;
			base.FinalSetupBeforeRendering() ;
		}
		#endregion

	}
	#endregion Generic base classes for all our standard reports

	#region Reports We Execute
	#region Accounting Reports
	/// <summary>
	/// Cost Center report
	/// </summary>
	public class AccountingCostCenterReport :DynamicColumnsReport {
		/// <summary>
		/// The base constructor has already run setupColumns before PrimaryRecordKey and
		/// PrimaryRecordName are set below.
		/// </summary>
		public AccountingCostCenterReport(Report r, ReportViewLogic logic)
			: base(r, logic) {
			PrimaryRecordKey = Field<Expression>(dsMB.Schema.T.AccountingTransactionReport.F.EffectiveDate) ;
			PrimaryRecordName = KB.K("Transaction");
		}

		public static StringExpr TransactionTypeNames(Expression TransactionType) {
			// A type code outside 1 to 15 maps to an empty string rather than failing.
			return Switch<StringExpr>(TransactionType, "",
				Pair(1, KB.K("Item Actual")), Pair(2, KB.K("Hourly Inside")), Pair(3, KB.K("Hourly Outside")),
				 Pair(4, KB.K("Per Job Inside")), Pair(5, KB.K("Per Job Outside")), Pair(6, KB.K("Miscellaneous Cost")),
				  Pair(7, KB.K("Chargeback")), Pair(8, KB.K("Item Adjustment")), Pair(9, KB.K("Physical Count")),
				   Pair(10, KB.K("Void Physical Count")), Pair(11, KB.K("Item Issue")), Pair(12, KB.K("Item Transfer")),
				   Pair(13, KB.K("Receive Item (no PO)")), Pair(14, KB.K("Receive Item")), Pair(15, KB.K("Receive Miscellaneous")));
		}

		protected override void setupColumns() {
			// The Cost Center column shows the other side of the transaction: the To center when
			// the grouping center is the source, otherwise the From center.
			AddStandardReportColumnsRow(PerElementGrouping, false, false,
				new StandardReportColumn(KB.K("Effective Date"), dsMB.Schema.T.AccountingTransactionReport.F.EffectiveDate, 20).SetFormatCode("g"),
				new StandardReportColumn(KB.K("Creator"), dsMB.Schema.T.AccountingTransactionReport.F.UserContactCode, 12.5).SetDefaultHidden(true).SetStrikeOutOn(dsMB.Schema.T.AccountingTransactionReport.F.UserContactHidden),
	   new StandardReportColumn(KB.K("Reference"), dsMB.Schema.T.AccountingTransactionReport.F.Reference, 56.25),
				 new StandardReportColumn(KB.K("Cost Center"), RDLReport.Pick(dsMB.Schema.T.AccountingTransactionReport.F.GroupingCostCenterIsSource, dsMB.Schema.T.AccountingTransactionReport.F.ToCostCenter, dsMB.Schema.T.AccountingTransactionReport.F.FromCostCenter), 31.25).SetStrikeOut(RDLReport.Pick(dsMB.Schema.T.AccountingTransactionReport.F.GroupingCostCenterIsSource, dsMB.Schema.T.AccountingTransactionReport.F.ToCostCenterHidden, dsMB.Schema.T.AccountingTransactionReport.F.FromCostCenterHidden).IsNotNull),
				 new StandardReportColumn(KB.K("Transaction Type"), dsMB.Schema.T.AccountingTransactionReport.F.TransactionType, 15).SetMapValue(TransactionTypeNames),
				 new StandardReportColumn(KB.K("Correction"), RDLReport.Pick(dsMB.Schema.T.AccountingTransactionReport.F.IsCorrection, KB.K("Correction"), ""), 10).SetDefaultHidden(true),
				 new StandardReportColumn(KB.K("Debit"), costExpression(true), 14).SetSum().SetMoney(SuppressCosts).SetFormatCode(dsMB.Schema.T.AccountingTransactionReport.F.CostToGroupingCostCenter),
				  new StandardReportColumn(KB.K("Credit"), costExpression(false), 14).SetSum().SetMoney(SuppressCosts).SetFormatCode(dsMB.Schema.T.AccountingTransactionReport.F.CostToGroupingCostCenter));
			//Clear the prompt from the SuppressCosts parameter (note this is essential that it happens after the report is Rebuilt (construction+setupcolumns) and
			// after SetMoney() is called, it gets created then).
			Report.ReportParameters["Show_Debit"].Prompt = null ;
			Report.ReportParameters["Show_Credit"].Prompt = null ;
			RecordElementGrouping(dsMB.Schema.T.AccountingTransactionReport.F.GroupingCostCenter, null, KB.K("Cost Center"), null, null, null, true, true);
			setStaticSorting(dsMB.Schema.T.AccountingTransactionReport.F.EffectiveDate);
			// Hide/Show cost center group cost center header based on cost center being hidden in the cost center settings...
			foreach (groupingToApply apply in RecordedGroupings) {
				// The group header strikes out the grouping center itself, which is the From
				// center when it is the source and the To center otherwise.
				if (apply.Groupby.Equals(XAFReport.Field<Expression>(dsMB.Schema.T.AccountingTransactionReport.F.GroupingCostCenter))) {
					apply.strikeOutOn = RDLReport.Pick(dsMB.Schema.T.AccountingTransactionReport.F.GroupingCostCenterIsSource,
						dsMB.Schema.T.AccountingTransactionReport.F.FromCostCenterHidden, dsMB.Schema.T.AccountingTransactionReport.F.ToCostCenterHidden).IsNotNull;
				}
			}
		}

		/// <summary>
		/// Splits the signed CostToGroupingCostCenter into two non-negative columns; each row fills
		/// exactly one of Debit or Credit, so the two sums stay separate.
		/// </summary>
		Expression costExpression(bool isDebitColumn) {
			Expression nothing = Null;
			// Check to see if the Grouping Cost Center (the center being reported against = AccountingOriginator) is the 
			// AccountingOriginator or the AccountingPayee.
			BoolExpr expCenterIsSource = XAFReport.Field<BoolExpr>(dsMB.Schema.T.AccountingTransactionReport.F.GroupingCostCenterIsSource);
			DoubleExpr expCost = XAFReport.Field<DoubleExpr>(dsMB.Schema.T.AccountingTransactionReport.F.CostToGroupingCostCenter);
			DoubleExpr expAbsoluteCost = expCost.Abs();
			// Credit column: a source center gets the absolute value of a negative cost, while a
			// payee center gets a non-negative cost as is. For example, a cost of -50 to a source
			// center shows Credit 50 and no Debit.
			if (!isDebitColumn) {
				return expCenterIsSource.Query(expCost.IsNegative.Query(expAbsoluteCost, nothing),
					expCost.IsNegative.Query(nothing, expCost));
			}
			else {
				// Debit column mirrors the credit rules: a source center gets a non-negative cost,
				// and a payee center gets the absolute value of a negative cost. For example, a
				// cost of 30 to a source center shows Debit 30.
				return expCenterIsSource.Query(expCost.IsNegative.Query(nothing, expCost), expCost.IsNegative.Query(expAbsoluteCost, nothing));
			}
		}
	}
	#endregion Accounting Reports
	#endregion Reports We Execute
}
