/*
 * Builds a report where each main record gets a centered header, a two-column body and,
 * optionally, a child section whose rows and columns come from table layout nodes. Schema
 * generation runs first: it turns all but the last main-record grouping into ascending sort
 * groupings, uses the last one (or the primary record header when there are none) as the
 * child-parent grouping, and pre-analyzes the header nodes. Layout generation then switches the
 * record count on and builds each record's content from the same nodes and the child-record marker
 * field.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.RDL2010;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.RDLReports {
	public class TblDrivenDynamicColumnsReport : TblDrivenReportBase {
		public TblDrivenDynamicColumnsReport(RDL2010.Report r, ReportViewLogic logic) : base(r, logic) {
		}
		public override void StartDataSchemaGeneration(IEnumerable<SortingGrouping> grouping) {
			var groupings = Logic.RTbl.MainRecordGroupings;
			TblLeafNode pageBreakNode = null;
			if (groupings == null || !groupings.Any()) {
				base.StartDataSchemaGeneration(grouping);
				if (Logic.RTbl.PrimaryRecordHeaderNode != null)
					pageBreakNode = Logic.RTbl.PrimaryRecordHeaderNode;
			} else {
				int count = groupings.Count();
				if (count > 0) {
					// With groupings A, B, C the count is 3: A and B are appended to the caller's
					// groupings as ascending sort groupings, and C alone becomes the node for the
					// child-parent grouping below.
					base.StartDataSchemaGeneration(grouping.Concat(groupings.Take(count - 1).Select(ln => new SortingGrouping(SqlExpression.CustomLeafNode(MakeSearchValueFromNode(ln)), SortingGrouping.Orderings.Ascending, true, false, false, false, false, false, false))));
					pageBreakNode = groupings.Last();
				}
			}
			// The child-parent grouping is ascending and takes WantPageBreakOnEachMainRecord as
			// one of its flags.
			if (pageBreakNode != null)
				SetupChildParentGrouping(new SortingGrouping(SqlExpression.CustomLeafNode(MakeSearchValueFromNode(pageBreakNode)), SortingGrouping.Orderings.Ascending, true, WantPageBreakOnEachMainRecord, false, false, false, true, false));
			// Each header node that is set is pre-analyzed here; SetupRecordHeaderLayout later
			// reads the primary one back through GetAnalyzedColumnInformation.
			if (Logic.RTbl.PrimaryRecordHeaderNode != null)
				PreAnalyzeColumn(Logic.RTbl.PrimaryRecordHeaderNode);
			if (Logic.RTbl.ReportRecordHeaderLeft != null)
				PreAnalyzeColumn(Logic.RTbl.ReportRecordHeaderLeft);
			if (Logic.RTbl.ReportRecordHeaderCenter != null)
				PreAnalyzeColumn(Logic.RTbl.ReportRecordHeaderCenter);
			if (Logic.RTbl.ReportRecordHeaderRight != null)
				PreAnalyzeColumn(Logic.RTbl.ReportRecordHeaderRight);
		}
		/// <summary>
		/// Defaults to the logic's PageBreakBeforeHeader setting; a subclass can override it
		/// without changing StartDataSchemaGeneration.
		/// </summary>
		protected virtual bool WantPageBreakOnEachMainRecord { get { return Logic.PageBreakBeforeHeader; } }
		public override void FinishDataSchemaGeneration() {
			base.FinishDataSchemaGeneration();
			// Field is called here only for its effect and its result is discarded; the layout
			// code later calls Field on the same node to hide child rows.
			if (Logic.RTbl.ChildQueryValueNonNullInChildRecords != null)
				Field(Logic.RTbl.ChildQueryValueNonNullInChildRecords);
		}
		public override void StartLayoutGeneration() {
			// Set before the base call so the base layout generation already sees the record count
			// switched on.
			ShowRecordCount = true;
			base.StartLayoutGeneration();
		}
		protected override void CreateMainRecordContent() {
			// The main record is built top to bottom: coded parameters, header row, 30-percent
			// two-column body and its content, then a rule, before any child section.
			ReportTblCodedParameters();
			SetupRecordHeaderLayout();
			SetupTwoColumnLayout(MainRecordBody, 30);
			CreateContentFromLayoutNodes(MainRecordBody);
			AddStandardRule(MainRecordBody, Logic.FormatAsSummary, -1, BorderStyle.Solid);
			if (ShowChildrenOption.IsTrue) {
				// Now produce the child report.
				Dictionary<TblLayoutNode, Translation.Key> CreatedFieldLabels = ShowChildParameters.BuildLabelMapping(false);
				TblLayoutNodeArray ChildRecordParameters = ShowChildParameters.Nodes;
				if (ChildRecordParameters.Count > 0 && ChildRecordParameters.ColumnArray[0] is TblRowNode) {
					// One or more top-level elements are Rows. The first Row produced carries the column headers; later Rows are
					// produced without headers, and non-row elements are produced as 30/70 label/value rows.
					// For sanity's sake, the actual hiding depends ONLY on the top-level elements.
					bool suppressHeaderRow = false;
					foreach (var CurChild in ChildRecordParameters.ColumnArray) {
						var hidingExpression = RFmt.GetHideIf(CurChild);
						if (hidingExpression != null) {
							hidingExpression = ResolveParameterValues(hidingExpression);
							if (hidingExpression.IsConstant(true)) {
								// the CurChild element is never shown. Skip generating the columns (or row and columns); a hidden Row
								// leaves the headers to the next Row that is shown
								// A constant-true hide rule drops the element from the layout
								// entirely instead of emitting a permanently hidden row.
								continue;
							}
						}
						TableRow ChildRow;

						if (CurChild is TblRowNode) {
							var ThisChild = (TblRowNode)CurChild;
							var ChildColumns = ThisChild.Columns;
							var ChildColumnInformation = new List<TblDrivenReportStandardReportColumn>();
							// Once a Row has been emitted, labels are passed as null so later Rows
							// are sized without header text.
							var ChildColumnWidths = CalculateColumnPositions(ChildColumns, ShowChildParameters, suppressHeaderRow ? null : CreatedFieldLabels, false);
							foreach (TblLayoutNode col in ChildColumns) {
								if (!ShowChildParameters.DisplayThisNode(col))
									continue;
								if (!(CreatedFieldLabels.TryGetValue(col, out var HeaderValue)))
									HeaderValue = null;
								// The positions come in start/end pairs, so column i spans entries
								// 2i and 2i+1; for example 0, 30, 30, 100 give widths 30 and 70.
								// The index uses the count of columns added so far, so skipped
								// nodes consume no pair.
								ChildColumnInformation.Add(new TblDrivenReportStandardReportColumn(this, HeaderValue, (TblLeafNode)col, (int)(ChildColumnWidths[2 * ChildColumnInformation.Count + 1] - ChildColumnWidths[2 * ChildColumnInformation.Count])));
							}
							if (suppressHeaderRow) {
								HorizontalList ChildList = new HorizontalList(100);
								BoolExpr ChildListIsBlank = null;
								foreach (var cci in ChildColumnInformation) {
									ChildList.AddCell(cci.GetValueTablixCell(), cci.PercentWidth);
									ChildListIsBlank &= cci.CellIsBlank;
								}
								ChildRow = new TableRow(ChildRecordBody, new TablixCell(ChildList, -1));
								// The blank conditions are combined with &= from a null start, and
								// the row is hidden on them only when the result is not null.
								if (ChildListIsBlank != null)
									ChildRow.Visibility.Hidden |= ChildListIsBlank;
								// Rows are also hidden when the child marker field is null, so
								// records with a null marker show no child row.
								if (Logic.RTbl.ChildQueryValueNonNullInChildRecords != null)
									ChildRow.Visibility.Hidden |= Field(Logic.RTbl.ChildQueryValueNonNullInChildRecords).IsNull;
							} else
								ChildRow = AddStandardReportChildColumnsRow(RowTypeFromRTbl, Logic.RTbl.ChildQueryValueNonNullInChildRecords == null ? null : Field(Logic.RTbl.ChildQueryValueNonNullInChildRecords), ChildColumnInformation.ToArray());
							// Set after any Row that passes the hiding check, so only the first
							// shown Row carries the headers.
							suppressHeaderRow = true;
						} else {
							var ThisChild = (TblLeafNode)CurChild;
							if (!ShowChildParameters.DisplayThisNode(ThisChild))
								continue;
							if (!(CreatedFieldLabels.TryGetValue(ThisChild, out var HeaderValue)))
								HeaderValue = null;
							HorizontalList ChildList = new HorizontalList(100);
							// A non-row element becomes one line: a right-aligned label at 30
							// percent and its value at 70 percent, the value column being given
							// the full width of 100.
							ChildList.AddCell(LabelTablixCell(HeaderValue, 1, TextAlignment.Right), 30);
							var ChildNodeInformation = new TblDrivenReportStandardReportColumn(this, HeaderValue, ThisChild, 100);
							ChildList.AddCell(ChildNodeInformation.GetValueTablixCell(), 70);
							ChildRow = new TableRow(ChildRecordBody, new TablixCell(ChildList, -1));
							// Assigned rather than combined, so the value's blank test is the base
							// condition before the marker term is added.
							ChildRow.Visibility.Hidden = ChildNodeInformation.CellIsBlank;
							if (Logic.RTbl.ChildQueryValueNonNullInChildRecords != null)
								ChildRow.Visibility.Hidden |= Field(Logic.RTbl.ChildQueryValueNonNullInChildRecords).IsNull;
						}
						// Hide rules that did not fold to constant true are evaluated per record
						// through a query field.
						if (hidingExpression != null)
							ChildRow.Visibility.Hidden |= BoolField(new TblQueryExpression(hidingExpression));
					}
				} else {
					// The child parameters represent a single row of columns
					var ChildParameterWidths = CalculateColumnPositions(ChildRecordParameters, ShowChildParameters, CreatedFieldLabels, false);
					var ChildFieldInformation = new List<TblDrivenReportStandardReportColumn>();
					foreach (TblLayoutNode col in ChildRecordParameters) {
						if (!ShowChildParameters.DisplayThisNode(col))
							continue;
						if (!(CreatedFieldLabels.TryGetValue(col, out var HeaderValue)))
							HeaderValue = null;
						ChildFieldInformation.Add(new TblDrivenReportStandardReportColumn(this, HeaderValue, (TblLeafNode)col, (int)(ChildParameterWidths[2 * ChildFieldInformation.Count + 1] - ChildParameterWidths[2 * ChildFieldInformation.Count])));
					}
					AddStandardReportChildColumnsRow(RowTypeFromRTbl, Logic.RTbl.ChildQueryValueNonNullInChildRecords == null ? null : Field(Logic.RTbl.ChildQueryValueNonNullInChildRecords), ChildFieldInformation.ToArray());
				}
			}
		}
		/// <summary>
		/// Builds the record header as one full-width cell holding the primary header node's value,
		/// centered and bold at two points above the proportional text size, with a solid bottom
		/// border and 10 points of top padding.
		/// </summary>
		protected virtual void SetupRecordHeaderLayout() {
			RDL2010.Expression HeaderFieldValue;
			var RecordHeader = GetAnalyzedColumnInformation(Logic.RTbl.PrimaryRecordHeaderNode, out HeaderFieldValue, false, System.Drawing.StringAlignment.Center).ValueFormatting.MakeTextbox(
					this,
					new TextRun(HeaderFieldValue)
				).SetFontPointSize(Logic.ProportionalTextSizePoints + 2).SetFontWeight(FontWeighting.Bold).SetAlignment(TextAlignment.Center);
			RecordHeader.Style.BottomBorder.Style = BorderStyle.Solid;
			RecordHeader.Style.PaddingTop = new Size(10, Size.Units.Point);
			HorizontalList RecordHeaderTableCell = new HorizontalList(100);
			RecordHeaderTableCell.AddReportItem(RecordHeader, 100);
			new TableRow(MainRecordBody, new TablixCell(RecordHeaderTableCell, -1));
		}
	}
}
