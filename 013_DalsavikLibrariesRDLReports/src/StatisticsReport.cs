using System;
using System.Collections.Generic;
using Dalsavik.Libraries.RDL2010;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.XAF.Database;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.RDLReports {
	/// <summary>
	/// This class extends StandardReport by keeping a list of StandardCharts and displaying their in various groupings.
	/// </summary>
	public class StatisticsReport : StandardReport {
		List<StandardChart> charts;
		/// <summary>
		/// Control over displaying an inner list of charts. This list of charts is applied for each group one level deeper than the last group with charts
		/// </summary>
		protected ReportParameter<bool> showSubGroupCharts;
		/// <summary>
		/// Control the display of summary charts for each group level
		/// </summary>
		protected ReportParameter<bool> showGroupCharts;
		/// <summary>
		/// Control over display of summary charts for the whole report
		/// </summary>
		protected ReportParameter<bool> showReportCharts;
		/// <summary>
		/// Sometimes a report has rows that arnt to be included in the charts, put the name of the group you want to start at.
		/// </summary>
		protected Key IgnoreUntilGroup;

		public StatisticsReport(Report r, ReportViewLogic logic, DBI_Column primaryGroupCol) : base(r, logic) {
			charts = new List<StandardChart>();
			// Sub-group charts are off by default; group and report charts are on.
			showSubGroupCharts = new ReportParameter<bool>(Report, "showsubgroupcharts").
				SetDefaultValue(new bool[] { false }).SetNullable(false).SetPrompt(
				KB.K("Show summary charts for each sub group"));
			showGroupCharts = new ReportParameter<bool>(Report, "showgroupcharts").
				SetDefaultValue(new bool[] { true }).
				SetNullable(false).SetPrompt(KB.K("Show summary charts for each group"));
			showReportCharts = new ReportParameter<bool>(Report, "showreportcharts").
				SetDefaultValue(new bool[] { true }).
				SetNullable(false).SetPrompt(KB.K("Show summary charts for the report"));
		}
		/// <summary>
		/// Override it to center a chart at the bottom of the report with charts in it
		/// </summary>
		public override void FinalSetupBeforeRendering() {
			// The base setup runs first, so the grouping rows walked below already exist.
			base.FinalSetupBeforeRendering();
			if (showSubGroupCharts.Hidden == true) {
				// When the sub-group option is hidden from the user, it follows the group-charts
				// setting.
				showSubGroupCharts.SetDefaultValue(new bool[] { showGroupCharts.FirstValue });
			}
			SubTable gr = null;

			TableRow row = PerElementGrouping;
			if (IgnoreUntilGroup != null) {
				StringExpr NameOfRecord = IgnoreUntilGroup;
				// Walks up from the record level until it passes the named group; charting then
				// starts at that group's parent. If no group matches, row ends null and no charts
				// are added.
				while (row != null) {
					SubTable variable = row as SubTable;
					row = row.Parent;
					if (variable != null && variable.Body.HasGroup && NameOfRecord.Equals(variable.Body.Group.Title)) {
						break;
					}
				}
			}
			// Walks from the innermost group outward. gr is still null only at the first titled
			// group, so that level follows the sub-group setting and every outer level follows the
			// group setting.
			for (TableRow variable = row; variable != null; variable = variable.Parent) {
				SubTable whole = variable as SubTable;
				if (whole != null && whole.Body.HasGroup && whole.Body.Group.Title != null) {
					// if you havent added expressions yourself and its a primary variable
					foreach (StandardChart chart in charts) {
						if (chart.AddGroupAsCategory) {
							// Each titled level replaces the chart category, so after the loop the
							// category is the outermost group.
							chart.SetCategory(whole.Body.Group.Title, whole.Body.Group.GroupExpressions[0], whole.Body.Group.DocumentMapLabel);
						}
					}

					//adds SubCharts Groups (not the lowest level)
					if (gr == null && showSubGroupCharts.FirstValue) {
						AddChartRow(whole.Body, ChartsShowWhere.InGroups, whole.Body.Group.DocumentMapLabel);
					}

					if (gr != null && showGroupCharts.FirstValue) {
						AddChartRow(whole.Body, ChartsShowWhere.InGroups, whole.Body.Group.DocumentMapLabel);
					}
					gr = whole;
				}
			}

			// Report charts go after the outermost titled group; with no titled group, none are
			// added.
			if (showReportCharts.FirstValue && gr != null) {
				foreach (StandardChart chart in charts) {
					if (chart.AddGroupAsCategory) {
						// Sets the category again from the outermost group before the summary row
						// is built.
						chart.SetCategory(gr.Body.Group.Title, gr.Body.Group.GroupExpressions[0], gr.Body.Group.DocumentMapLabel);
					}
				}
				AddChartRow(gr.After, ChartsShowWhere.InSummary, KB.K("Summary"));
			}
		}
		/// <summary>
		/// Adds all the charts to the parent TableRow using subtitle as the category for The whole rows, 
		/// this is to be called after a chart has been assembled into a standardchart, such that the table collumns are already done
		/// </summary>
		/// <param name="row"></param>
		/// <param name="show"></param>
		/// <param name="SubTitle"></param>
		protected void AddChartRow(TableRow row, ChartsShowWhere show, Expression SubTitle) {
			List<StandardChart> show2 = new List<StandardChart>();
			TableRow var = null;
			foreach (StandardChart item in charts) {
				if ((item.ShowThis & show) != 0) {
					// Only charts whose ShowThis flags share a bit with show are generated for
					// this row.
					item.GenerateChart(this, SubTitle, Report.Height).SetHeight(item.Height);
					show2.Add(item);
				}
			}
			double totalWidth = 0;
			HorizontalList tableChart = null;
			BoolExpr tempBool = null;
			foreach (StandardChart item in show2) {
				int n = item.NumberOfLines;
				// A chart that would push the current row past 100 percent closes that row first,
				// and the gap is filled with a blank textbox.
				if (totalWidth + item.PercentWidth > 100) {
					if (totalWidth < 100) {
						// With two items the filler goes between them, otherwise at the front.
						// Example: two 40 percent charts get a 20 percent blank in the middle.
						tableChart.InsertReportItem(tableChart.Count == 2 ? 1 : 0, new Textbox(""), 100 - totalWidth);
					}
					var = new TableRow(row, new TablixCell(tableChart, colSpan: -1));
					var.KeepTogether = true;
					var.Visibility.Hidden = tempBool;
					totalWidth = 0;
					tempBool = null;
					tableChart = null;
				}
				ReportItem reportItem = item.Chart;
				if (item.Chart.Filters != null) {
					// A filtered chart is wrapped in a full-width list that carries the filters.
					var filteredChart = new HorizontalList(100);
					filteredChart.Filters = item.Filters;
					filteredChart.AddReportItem(item.Chart, 100);
					reportItem = filteredChart;
				}
				// A 100 percent chart gets its own row and does not close any partly filled row.
				if (item.PercentWidth == 100) {
					var = new TableRow(row, new TablixCell(reportItem, colSpan: -1));
					var.Visibility.Hidden = item.Chart.Visibility.Hidden;
					var.KeepTogether = true;
				} else {
					if (tableChart == null) {
						tableChart = new HorizontalList(100);
					}
					totalWidth += item.PercentWidth;
					tableChart.AddReportItem(reportItem, item.PercentWidth);
					tableChart.RowHierarchy.KeepTogether = true;
					// A shared row hides only when all of its charts are hidden.
					tempBool &= item.Chart.Visibility.Hidden;
				}
			}
			// Flushes the last partly filled row, padding it to 100 percent in the same way.
			if (tableChart != null) {
				if (totalWidth < 100) {
					tableChart.InsertReportItem(tableChart.Count == 2 ? 1 : 0, new Textbox(""), 100 - totalWidth);
				}
				var = new TableRow(row, new TablixCell(tableChart, colSpan: -1));
				var.KeepTogether = true;
				var.Visibility.Hidden = tempBool;
			}
		}
		/// <summary>
		/// Calls addInfo on the parent with col as the Database column label holding the value of the datacoulmn evaluated.
		/// </summary>
		/// <param name="parent"></param>
		/// <param name="label"></param>
		/// <param name="col"></param>
		/// <returns></returns>
		protected TablixCell addInfo(TableRow parent, Key label, DBI_Column col) {
			return addInfo(parent, label, XAFReport.Field(col)).SetFormat(XAFReport.GetFormatCode(col)).SetHyperLink(XAFReport.GetHyperlink(col));
		}
		protected TablixCell addInfo(TableRow parent, Key label, Expression value) {
			HorizontalList tableHorizontal = new HorizontalList(100);
			var cell1 = ValueTablixCell(value, 1);
			// The label takes a quarter of the width and the value three quarters.
			tableHorizontal.AddCell(LabelTablixCell(label, 1, TextAlignment.Left), 0.25);
			tableHorizontal.AddCell(cell1, .75);
			TableRowWithHiding(parent, label, value.IsNull, new TablixCell[]{
				new TablixCell(tableHorizontal, colSpan: -1),
			});

			return cell1;
		}
		public override void CleanUpForReuse() {
			base.CleanUpForReuse();
			// Charts are dropped on reuse, so AddChart has to be called again for the next run.
			charts = new List<StandardChart>();
		}

		/// <summary>
		/// Adds a chart to the report, taking the given percentage of the width and, if given, the given height.
		/// </summary>
		public void AddChart(StandardChart sc, double percentWidth = 100d, Size? height = null) {
			sc.PercentWidth = percentWidth;
			// Without a height the chart keeps its current Height.
			if (height.HasValue) {
				sc.Height = height.Value;
			}
			charts.Add(sc);
		}
	}
}
