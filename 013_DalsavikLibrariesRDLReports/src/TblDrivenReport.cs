/*
 * Builds a report whose layout comes from table view logic. For detail (non-summary) reports on
 * tables with an external id, data-schema generation collects the external-id column paths, reuses
 * matching list columns where it can, and pre-analyzes them. CreateMainRecordContent later joins
 * the ones missing from the document map into each record group's document map label. The record
 * body is then laid out either as one row of columns (column or summary format) or as one
 * label/value row per displayed node.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using Dalsavik.Libraries;
using Dalsavik.Libraries.Drawing;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.RDL2010;
using Dalsavik.Libraries.XAF.UI;
using Dalsavik.Libraries.XAF.Database.Layout;
using Dalsavik.Libraries.Collections;

namespace Dalsavik.Libraries.RDLReports {
	/// <summary>
	/// A class to handle report printing where the definition comes from table logic
	/// </summary>
	public class TblDrivenReport : TblDrivenReportBase {
		public TblDrivenReport(RDL2010.Report r, ReportViewLogic logic) : base(r, logic) { }
		public override void StartDataSchemaGeneration(IEnumerable<SortingGrouping> grouping) {
			base.StartDataSchemaGeneration(grouping);
			// XidNodes is only filled under this condition, and CreateMainRecordContent tests the
			// same condition before reading it.
			if (!Logic.FormatAsSummary && Logic.PrimaryPath.Table.ExternalId != null) {
				var xids = new List<DBI_Path>();
				GetXidPaths(Logic.PrimaryPath, xids);
				XidNodes = new List<TblLeafNode>();
				foreach (var xid in xids) {
					TblLeafNode xidNode = null;
					foreach (var check in Logic.TInfo.Columns) {
						// A list column matches if it is a plain column on the same path or a
						// server expression that is only that path, so the id field is not added a
						// second time.
						if ((check is TblColumnNode listCol && listCol.Path == xid) || (check is TblServerExprNode listExpr && listExpr.Expression.Op == SqlExpression.OpName.Path && listExpr.Expression.Path == xid)) {
							xidNode = (TblLeafNode)check;
							break;
						}
					}
					if (xidNode == null) {
						// Id, blob and linked columns with no matching list column are skipped and
						// get no node.
						if ((xid.ReferencedType is IdTypeInfo) || (xid.ReferencedType is BlobTypeInfo) || (xid.ReferencedType is LinkedTypeInfo)) {
							continue;
						}
						// When the path's column is the one the referenced table reaches through
						// its hidden-column path, a special representation is used instead of a
						// plain column node.
						if (xid.ReferencedTable.PathToHiddenColumn != null && xid.ReferencedTable.PathToHiddenColumn.ReferencedColumn == xid.ReferencedColumn)
							xidNode = XIDHiddenColumnRepresentation(xid);
						else
							xidNode = TblColumnNode.New(xid);
					}
					XidNodes.Add(xidNode);
					// Pre-analysis here lets GetAnalyzedColumnInformation handle these nodes later
					// in CreateMainRecordContent.
					PreAnalyzeColumn(xidNode);
				}
			}
		}

		List<TblLeafNode> XidNodes;

		public override void StartLayoutGeneration() {
			// && binds tighter than ||, so this reads (AllowDualLayout && FormatInColumns) ||
			// FormatAsSummary, the same test that selects buildColumns.
			ShowRecordCount = Logic.RTbl.AllowDualLayout && Logic.FormatInColumns || Logic.FormatAsSummary;
			base.StartLayoutGeneration();
		}

		/// <summary>
		/// Define and load row headers as a single line in header, columns per "display" fields, not included in grouping
		/// Define and load body as a single row, columns per "display" fields.
		/// </summary>
		private void buildColumns() {
			var labels = ShowParameters.BuildLabelMapping(true);
			// The positions hold a start and an end for each displayed column, so column k spans
			// positions[2k] to positions[2k+1]. For example, with 0, 30, 30, 70 the second column
			// is 40 wide; indexing by columns already added skips non-displayed nodes.
			var myPositions = CalculateColumnPositions(ShowParameters.Nodes, ShowParameters, labels, true);
			var standardReportColumns = new List<StandardReport.StandardReportColumn>();
			foreach (TblLayoutNode col in ShowParameters.Nodes) {
				if (ShowParameters.DisplayThisNode(col, true))
					standardReportColumns.Add(new StandardReport.TblDrivenReportStandardReportColumn(this, labels[col],
								 (TblLeafNode)col,
								 (int)(myPositions[(2 * standardReportColumns.Count) + 1] - myPositions[2 * standardReportColumns.Count])));
			}
			AddStandardReportMainRecordColumnsRow(standardReportColumns.ToArray());
		}

		/// <summary>
		/// Add rows into the real body of the standard style report, using the "record row".
		/// </summary>
		private void buildRows() {
			var labels = ShowParameters.BuildLabelMapping(true);
			foreach (TblLayoutNode col in ShowParameters.Nodes) {
				if (ShowParameters.DisplayThisNode(col, true)) {
					var leaf = (TblLeafNode)col;
					Expression colContent;
					RDLReport.ColumnFormatInformation colformat;
					var returnsWide = false;
					colformat = GetAnalyzedColumnInformation(leaf, out colContent, returnsWide, StringAlignment.Near, StringAlignment.Far);

					// Only nodes that have a label are looked up; otherwise the label text stays
					// null.
					var colLabel = col.Label == null ? null : labels[col];
					if (colformat.FormatValueMapper != null) {
						colContent = colformat.FormatValueMapper(colContent);
					}
					TablixCell contentCell;
					// Blob-typed values are rendered as a bar code item instead of a textbox.
					if (colformat.FormatTypeInfo is BlobTypeInfo)
						contentCell = new TablixCell(RDLReport.BarCodeReportItem(colContent));
					else {
						var valueReport = colformat.ValueFormatting.MakeTextbox(this, new TextRun(colContent));
						contentCell = new TablixCell(valueReport);
						if (colformat.UriValueExpression != null) {
							contentCell.SetHyperLink(colformat.UriValueExpression);
						}
						if (colformat.Hidden != null) {
							// The value is struck through when the Hidden expression is not null
							// at run time; otherwise it keeps the cell's decoration, or None.
							valueReport.Style.TextDecoration = colformat.Hidden.IsNotNull.Query((TextDecoration.LineThrough), contentCell.Style.TextDecoration ?? TextDecoration.None);
						}
					}
					TableRow r;
					// A wide field takes two rows, a label row and then a value row, both spanning
					// the columns; the label row's visibility is set before r is reassigned to the
					// value row.
					if (colformat.Wide) {
						var labelReport = colformat.LabelFormatting.MakeTextbox(this, new TextRun(colLabel));

						r = new RDL2010.TableRow(MainRecordBody,
								new TablixCell(labelReport, -1));
						r.Visibility.Hidden = colContent.IsNull;
						contentCell.SetColSpan(-1);
						r = new TableRow(MainRecordBody, contentCell);
					}
					else {
						var labelReport = colformat.LabelFormatting.MakeTextbox(this, new TextRun(colLabel));
						r = new TableRow(MainRecordBody,
								new TablixCell(labelReport),
								contentCell);
					}

					// A row with a null value is hidden, and a conditional hide expression is OR'd
					// onto that test.
					r.Visibility.Hidden = colContent.IsNull;
					if (colformat.ConditionalHideExpression != null) {
						r.Visibility.Hidden = r.Visibility.Hidden | colformat.ConditionalHideExpression;
					}
				}
			}
			MainRecordBody.MoveChildrenToNewChildTableRow(true);
			new TableRow(MainRecordBody, TablixCell.Blank());
		}

		private const double labelWidth = 30;

		protected override void CreateMainRecordContent() {
			if (!Logic.FormatAsSummary && Logic.PrimaryPath.Table.ExternalId != null) {
				// Nodes without format or value are dropped; the rest get value mapping, the
				// no-value message and the format picture, then are concatenated with " / " passed
				// first.
				var missingXids = XidNodes.Except(NodesShownInDocumentMap);
				var docGroup = MainRecordGrouping.Group;
				var xidLabels = missingXids.Select(n => {
					Expression value;
					var format = GetAnalyzedColumnInformation(n, out value, false);
					if (format == null || value == null)
						return null;
					var formatted = format.FormatValueMapper == null ? value : format.FormatValueMapper(value);
					if (format.NoValueMessage != null)
						formatted = formatted.WhenNull(format.NoValueMessage);
					return formatted.Format(format.FormatPictureForFormattedValue);
				}).Where(expr => expr != null);
				docGroup.DocumentMapLabel = Call<StringExpr>(RDLReport.ConcatenateWithDelimiter, new[] { new StringExpr(" / ") }.Concat(xidLabels).ToArray());
			}
			ReportTblCodedParameters();
			if (Logic.RTbl.AllowDualLayout && Logic.FormatInColumns || Logic.FormatAsSummary) {
				buildColumns();
			}
			else {
				// The row layout uses two columns, 30 wide for labels and 70 wide for data.
				table.AddColumn(labelWidth, null);    // label
				table.AddColumn(70d, null);           // data
				buildRows();
			}
		}

		/// <summary>
		/// Works recursively: linked id columns are followed into the referenced row's own external
		/// id, and the column on the hiding path is appended last, after all other id parts.
		/// </summary>
		private void GetXidPaths(DBI_PathToRow rowPath, List<DBI_Path> output) {
			var xidSpec = rowPath.ReferencedTable.ExternalId;
			DBI_Column hidingColumn = null;
			if (xidSpec != null) {
				foreach (DBI_Column xidc in xidSpec) {
					var xidPath = new DBI_Path(rowPath, xidc);
					if (xidPath == rowPath.HidingPath)
						hidingColumn = xidc;
					else if (xidPath.ReferencedType is LinkedTypeInfo linkedType) {
						GetXidPaths(xidPath.PathToReferencedRow, output);
					}
					else
						output.Add(xidPath);
				}
			}
			if (hidingColumn != null)
				output.Add(new DBI_Path(rowPath, hidingColumn));
		}
	}
}
