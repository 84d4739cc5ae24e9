/*
 * Builds a work order statistics report made of charts: two stacked area charts plotted over the
 * estimated start date and three stacked bar charts. Each chart is split into series by the
 * preventive flag, labelled Corrective or Preventive. The constructor sets the work order number
 * as the primary record key and calls BasicRDLLayout, which hides the subgroup-chart parameter and
 * adds the charts. Both RecordUserGrouping overrides pass the call to the base class with
 * showHeader forced to false, so user groupings never add group headers.
 */
using Dalsavik.Libraries;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.RDL2010;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.RDLReports;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.Database.Layout;
using Dalsavik.Libraries.XAF.Database.Service;

using dsMB = Dalsavik.TelvaLix.Database.dsMB;

using RDLR = Dalsavik.Libraries.RDLReports;

namespace Dalsavik.TelvaLix.Controls.Reports {
	public class WorkOrderStatisticsReport : StatisticsReport{
		public WorkOrderStatisticsReport(Dalsavik.Libraries.RDL2010.Report r, ReportViewLogic logic)
			:base(r, logic, null) {
			PrimaryRecordKey = XAFReport.Field<Expression>(dsMB.Schema.T.WorkOrderStatisticsReport.F.WorkOrderNumber);
			PrimaryRecordName = KB.K("Work Order");
			BasicRDLLayout();
		}

		/// <summary>
		/// Adds five charts in order: duration over time, count over time, average duration, total
		/// duration and count. Each uses 100 and a height of 3 inches.
		/// </summary>
		public override void BasicRDLLayout() {
			//Parameter for showing subgroup charts, which by default appears as a parameter box. Don't show it by default.
			showSubGroupCharts.Hidden = true;

			table.AddColumn(100, null);

			// exp is the estimated start date formatted with "d" (short date). It is used as both
			// the category value and the category label in the two time charts.
			StringExpr exp;
			Expression tmpexp;
			exp = XAFReport.Field<Expression>(dsMB.Schema.T.WorkOrderStatisticsReport.F.WorkOrderStartDateEstimate).Format("d")
				;
			// Maps the preventive flag to one of two labels. Every chart uses this as its series,
			// which gives separate stacked corrective and preventive parts.
			tmpexp = RDLR.RDLReport.Pick(dsMB.Schema.T.WorkOrderStatisticsReport.F.WorkOrderIsPreventive
				, KB.K("Corrective")
				, KB.K("Preventive")
				);
			// Orders the underlying rows by work order number.
			this.setStaticSorting(dsMB.Schema.T.WorkOrderStatisticsReport.F.WorkOrderNumber);

			//wo duration over time chart
			this.AddChart(new StandardChart(KB.K("Duration Over Time"), ChartType.Area, ChartSubtype.Stacked)
				.SetCategory(
							 KB.K("Start Date of Work Orders"),
							 exp, exp,
							 new Dalsavik.Libraries.RDL2010.SortExpression(XAFReport.Field<Expression>(dsMB.Schema.T.WorkOrderStatisticsReport.F.WorkOrderStartDateEstimate))
							 )
				.SetSeries(KB.K("Total Hours recorded by Work Order")
						  , tmpexp
						  , null
						  , null
						  )
				.AddData(dsMB.Schema.T.WorkOrderStatisticsReport.F.DurationHours)
				.AddLegend(KB.K("Corrective and Preventive"))
						  , 100
						  , new Size(3, Size.Units.Inch)
						  );
			//wo over time chart
			this.AddChart(new StandardChart(KB.K("Work Orders Over Time"), ChartType.Area, ChartSubtype.Stacked)
				.SetCategory(
							 KB.K("Start Date of Work Orders"),
							 exp, exp,
							 new Dalsavik.Libraries.RDL2010.SortExpression(XAFReport.Field<Expression>(dsMB.Schema.T.WorkOrderStatisticsReport.F.WorkOrderStartDateEstimate))
							 )
				.SetSeries(KB.K("Number of Work Orders")
						  , tmpexp
						  , null
						  , null
						  )
				.AddDataCountDistinct(dsMB.Schema.T.WorkOrderStatisticsReport.F.WorkOrderID)
				.AddLegend(KB.K("Corrective and Preventive"))
						  , 100
						  , new Size(3, Size.Units.Inch)
						  );
			//average duration per wo
			this.AddChart(new StandardChart(KB.K("Average Work Duration"), ChartType.Bar, ChartSubtype.Stacked)
				.AddAveragePerItem(dsMB.Schema.T.WorkOrderStatisticsReport.F.DurationHours, dsMB.Schema.T.WorkOrderStatisticsReport.F.WorkOrderID)
				.SetSeries(KB.K("Corrective and Preventive")
						  , tmpexp
						  , null
						  , null
						  )

				.SetGroupAsCategory(ChartsShowWhere.Charts)
				.AddLegend(KB.K("Average Hours per Work Order"))
						  , 100
						  , new Size(3, Size.Units.Inch)
						  );
			//total wo duration
			this.AddChart(new StandardChart(KB.K("Total Work Duration"), ChartType.Bar, ChartSubtype.Stacked)
				.AddDataSum(dsMB.Schema.T.WorkOrderStatisticsReport.F.DurationHours)
				.SetSeries(KB.K("Corrective and Preventive")
						  , tmpexp
						  , null
						  , null
						  )

				.SetGroupAsCategory(ChartsShowWhere.Charts)
				.AddLegend(KB.K("Total Hours"))
						  , 100
						  , new Size(3, Size.Units.Inch)
						  );
			//number of wo's
			this.AddChart(new StandardChart(KB.K("Number of Work Orders"), ChartType.Bar, ChartSubtype.Stacked)
				.AddDataCountDistinct(dsMB.Schema.T.WorkOrderStatisticsReport.F.WorkOrderID)
				.SetSeries(KB.K("Number of Work Orders")
						  , tmpexp
						  , null
						  , null
						  )
				.SetGroupAsCategory(ChartsShowWhere.Charts)
				.AddLegend(KB.K("Corrective and Preventive"))
						  , 100
						  , new Size(3, Size.Units.Inch)
						  );
		}
		/// <summary>
		/// Forwards every argument to the base class except showHeader, which is replaced by false.
		/// showFooter and newPage still follow the caller.
		/// </summary>
		public override void RecordUserGrouping(DBI_Column onwhat, DBI_Column strikeOutOn, Key title, Expression.Map mapValue, Expression.Map mapLabel, Expression.Map mapSort, bool ascending, bool showHeader, bool? showFooter, bool newPage) {
			base.RecordUserGrouping(onwhat, strikeOutOn, title, mapValue, mapLabel, mapSort, ascending, false, showFooter, newPage);
		}
		/// <summary>
		/// The shorter overload likewise forces showHeader to false and passes ascending and
		/// newPage through.
		/// </summary>
		public override void RecordUserGrouping(DBI_Column onwhat, Key title, bool ascending, bool showHeader, bool newPage) {
			base.RecordUserGrouping(onwhat, title, ascending, false, newPage);
		}
	}
}
