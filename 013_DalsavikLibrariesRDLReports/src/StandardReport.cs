/*
 * Builds the column layout, detail row and group footer rows of a tabular report from a list of
 * column descriptors, and decides which layout nodes the user may show or hide.
 * AddStandardReportMainRecordColumnsRow or AddStandardReportChildColumnsRow prunes the columns,
 * adds one table column and header cell per column, and adds a detail row whose visibility depends
 * on the row type. It then stores the columns in standardReportColumns and builds footerRows, one
 * AggregateRow per distinct footer aggregate function. CreateGroupFooter reads both fields, so it
 * produces footers only after a columns row has been added. CleanUpForReuse clears both fields
 * again. ParameterManager works apart from this, combining customization, user options and
 * defaults into a per-node show decision.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Dalsavik.Libraries;
using Dalsavik.Libraries.Collections;
using Dalsavik.Libraries.DataFlow;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.RDL2010;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.XAF.UI;

namespace Dalsavik.Libraries.RDLReports
{
	/// <summary>
	/// Tabular report built from a set of standard report columns, with aggregate footer rows for each grouping level.
	/// </summary>
	public abstract class StandardReport : TabularReport
	{
		public StandardReport(Dalsavik.Libraries.RDL2010.Report r, ReportViewLogic logic)
			: base(r, logic) {
		}
		/// <summary>
		/// Clears the column list and footer rows along with the base state; until a columns row is
		/// added again, CreateGroupFooter sees null footerRows and adds nothing.
		/// </summary>
		public override void CleanUpForReuse() {
			base.CleanUpForReuse();
			standardReportColumns = null;
			footerRows = null;
		}
		/// <summary>
		/// Supplies the user-facing show/hide option for a node, given its label key and the
		/// default taken from Logic.DefaultShowItem.
		/// </summary>
		public delegate ReportViewLogic.ShowItemOption MakeShowItemOption(Key k, bool defaultSetting);
		/// <summary>
		/// This class manages the user interaction parameters for TblDrivenReports
		/// </summary>
		public class ParameterManager {
			public readonly TblLayoutNodeArray Nodes;
			private readonly ReportViewLogic Logic;
			private readonly TblDrivenReportBase Report;
			/// <summary>
			/// Holds an option only for visible leaf nodes that were hidden by customization or
			/// that allow user show/hide; every other node falls back to Logic.DefaultShowItem.
			/// </summary>
			protected readonly Dictionary<TblLeafNode, ReportViewLogic.ShowItemOption> parameterSet;
			/// <summary>
			/// Create a ParameterManager for the TblLayoutNodeArray 'nodes' that makes 'ShowItemOption' entries for the visible
			/// TblLeafNode nodes that permit the user to show or hide them.
			/// </summary>
			/// <param name="report">The report the parameters belong to</param>
			/// <param name="makeOption">
			/// Given a label key and a default setting, provides the ShowItemOption for the node.
			/// </param>
			/// <param name="nodes">The nodes on which to operate</param>
			public ParameterManager(TblDrivenReportBase report, MakeShowItemOption makeOption, TblLayoutNodeArray nodes) {
				// Keys are compared by reference, so two distinct node objects that compare equal
				// still get separate options.
				parameterSet = new Dictionary<TblLeafNode, ReportViewLogic.ShowItemOption>(ObjectByReferenceEqualityComparer<TblLeafNode>.Instance);
				Logic = report.Logic;
				Report = report;
				Nodes = nodes;
				IApplicationWithCustomizations customizableApp = Application.Instance.QueryInterface<IApplicationWithCustomizations>();
				foreach (TblLayoutNode n in nodes) {
					TblLeafNode n2 = n as TblLeafNode;
					if (n2 != null && n.Visibility == Tbl.Visibilities.Visible) {
						// Customization only applies when the application supports it and it is
						// enabled; a node it hides gets a fixed non-visible option, so the user is
						// never offered a choice for it.
						if (customizableApp != null && customizableApp.Enabler.Enabled && !customizableApp.GetReportLeafNodeVisibility(Logic.LeafNodeVisibilityIdentification(n, null))) {
							// it is not visible, so we don't give the user a choice, we just do it internally.
							parameterSet[n2] = Logic.GetNonVisibleShowItemOption(false);
						}
						else if (n.Label != null && RFmt.AllowUserShowHide(n)) {
							// Unlabelled nodes and nodes that forbid user show/hide get no entry
							// here and are decided by the default later.
							parameterSet[n2] = makeOption(n.Label, Logic.DefaultShowItem(n2));
						}
					}
				}
			}
			/// <summary>
			/// Non-leaf or non-visible nodes are never shown; otherwise a stored option wins over
			/// the default. For example, a visible leaf with no entry returns
			/// Logic.DefaultShowItem(leaf).
			/// </summary>
			public bool UltimateShowItem(TblLayoutNode node) {
				TblLeafNode leaf = node as TblLeafNode;
				if (leaf == null || node.Visibility != Tbl.Visibilities.Visible)
					return false;
				ReportViewLogic.ShowItemOption option;
				if (parameterSet.TryGetValue(leaf, out option))
					return option.IsTrue;
				else
					return Logic.DefaultShowItem(leaf);
			}
			public bool DisplayThisNode(TblLayoutNode n, bool excludeIfShownInHeaders = false) {
				// The node is displayed only when both the parameter decision and the report's own
				// DisplayThisNode agree.
				return UltimateShowItem(n) && Report.DisplayThisNode(n);
			}
			public Dictionary<TblLayoutNode, Key> BuildLabelMapping(bool excludeIfShownInHeaders) {
				// Collects the label of every labelled node that will be displayed, then passes
				// the whole map to XKey.RemoveUnneededContext before returning it.
				Dictionary<TblLayoutNode, Key> result = new Dictionary<TblLayoutNode, Key>();
				foreach (TblLayoutNode n in Nodes)
					if (n.Label != null && DisplayThisNode(n, excludeIfShownInHeaders))
						result.Add(n, n.Label);
				XKey.RemoveUnneededContext(result);
				return result;
			}
			public void PreAnalyzeNodes() {
				// Visits the whole layout tree: shown leaf nodes are pre-analyzed as columns and
				// every container node is pre-analyzed; the visit callback always returns true and
				// the second callback does nothing.
				Nodes.TraverseLayoutNodes(
					(TblLayoutNode n) => {
						if (n is TblLeafNode && UltimateShowItem(n)) {
							Report.PreAnalyzeColumn((TblLeafNode)n);
						}
						else if (n is TblContainerNode) {
							Report.PreAnalyzeContainer((TblContainerNode)n);
						}
						return true;
					},
					(TblLayoutNode n) => { }
				);
			}
		}
#pragma warning disable CA1024
		[System.Diagnostics.DebuggerDisplay("StandardReportColumn {Label}={Expression} {percentWidth}%  show={ShowColumn}}")]
#pragma warning restore CA1024
		public class StandardReportColumn {
			/// <summary>
			/// Factory equivalent to the constructor; callers pass a null node to make a column
			/// without a node, as the summary layout does.
			/// </summary>
			public static StandardReportColumn New(RDLReport report, TblLeafNode node, double percentWidth = 100.0) {
				return new StandardReportColumn(report, node, percentWidth);
			}

			/// <summary>
			/// Builds the value cell by wrapping the column expression first in the optional
			/// aggregate and then in the format mapper, so formatting applies to the aggregated
			/// value; for example Sum gives FormatValue(Sum(expr)). Blob-typed columns become bar
			/// code items, and columns without a node get an empty text box.
			/// </summary>
			public virtual RDL2010.TablixCell GetValueTablixCell(RDL2010.Expression.Function? aggregateFunction = null) {
				RDL2010.ReportItem valueItem = null;
				if (Node != null) {
					var expression = Expression;
					if (aggregateFunction != null)
						expression = RDL2010.Expression.Func(aggregateFunction.Value, expression);
					if (FormatValue != null)
						expression = FormatValue(expression);
					if (FormatInfo.FormatTypeInfo is BlobTypeInfo)
						valueItem = RDLReport.BarCodeReportItem(expression);
					else
						valueItem = FormatInfo.ValueFormatting.MakeTextbox(Report, new RDL2010.TextRun(expression));
					// The format picture is set on the item after it is built, for both the bar
					// code and the text box forms.
					valueItem.Style.Format = FormatCode;
				}
				else {
					valueItem = new RDL2010.Textbox(new RDL2010.Paragraph(new RDL2010.TextRun(GeneralKeyBuilder.I(""))));
				}
				var tc = new RDL2010.TablixCell(valueItem);
				tc.SetHyperLink(Hyperlink);
				tc.SetStrikeOut(StrikeOutCondition);
				// Conditional hiding is added only when the analyzed format defines a hide
				// expression.
				if (FormatInfo.ConditionalHideExpression != null)
					tc.SetHidden(FormatInfo.ConditionalHideExpression);
				return tc;
			}
			/// <summary>
			/// Header cells show the label underlined, using the column's label formatting; columns
			/// without a node get an empty text box so the header row keeps one cell per column.
			/// </summary>
			public RDL2010.TablixCell GetColumnHeaderTablixCell() {
				RDL2010.Textbox t = null;
				if (Node != null) {
					var r = new RDL2010.TextRun(Label);
					r.Style.TextDecoration = RDL2010.TextDecoration.Underline;
					t = FormatInfo.LabelFormatting.MakeTextbox(Report, r);
				}
				else {
					t = new RDL2010.Textbox(new RDL2010.Paragraph(new RDL2010.TextRun(GeneralKeyBuilder.I(""))));
				}
				return new RDL2010.TablixCell(t);
			}
			protected readonly RDLReport Report;     // Report to which the column belongs.
			/// <summary>
			/// Used as the table column width, except for the columns after the first three in
			/// summary layout, which are forced to 20.
			/// </summary>
			internal readonly double PercentWidth; // default 100 is stretch-to-fit
			// For derived types, Node can be null at times when computing ShowColumn.
			internal readonly TblLeafNode Node;
			public ReportViewLogic.ShowItemOption ShowColumnOption;
			public RDL2010.TableColumn Column; // Access to the corresponding XML column within the table XML
			/// <summary>
			/// Filled only in the constructor and only for column nodes;
			/// AddStandardReportColumnsRow uses these paths to choose the primary record path.
			/// </summary>
			internal readonly Dalsavik.Libraries.Collections.Set<DBI_Path> referencedPaths = new Collections.Set<DBI_Path>();
			// Constructor for building columns that tracks their corresponding data node. The paths referenced by a column node are collected.
			public StandardReportColumn(RDLReport report, TblLeafNode node, double percentWidth = 100.0) {
				Report = report;
				PercentWidth = percentWidth;
				Node = node;
				// Walks the leaves of the column's path expression, starting at scope depth 0, to
				// collect the paths it references.
				if (Node is TblColumnNode columnNode) {
					var s = new SqlExpression(columnNode.Path);
					s.TransformLeafNodes(new FindReferencedPaths(this), 0);
				}
			}
			/// <summary>
			/// Leaf visitor that records only paths at net scope depth 0 and returns null for each;
			/// custom leaves and data flow sources throw, so a column path containing them fails
			/// during construction.
			/// </summary>
			protected class FindReferencedPaths : SqlExpression.ILeafTransformation {
				readonly StandardReportColumn Col;
				public FindReferencedPaths(StandardReportColumn col) {
					Col = col;
				}
				#region ILeafTransformation Members
				
				public SqlExpression CustomLeafNode(object customLeafValue, TypeInfo.TypeInfo resultType, int currentScopeDepth) {
					throw new NotSupportedException();
				}

				public SqlExpression Path(DBI_Path path, int currentScopeDepth, int netScopeDepth) {
					if (netScopeDepth == 0)
						Col.referencedPaths.Add(path);
					return null;
				}

				public SqlExpression DataFlowSource(DataFlow.Source dataFlowSource, int currentScopeDepth) {
					throw new NotSupportedException();
				}

				#endregion
			}
			public virtual Key Label {
				get {
					return Node?.Label;
				}
			}
			/// <summary>
			/// Should be used to determine whether or not to show this column and is based on the permanent choice or the dialog box choice.
			/// </summary>
			public virtual bool ShowColumn {
				// Checks run in a fixed order: cost suppression, then node visibility, then the
				// explicit option, then the default. For example, a currency column whose option
				// is true is still hidden while SuppressCosts is set.
				get {
					// Currency columns are not shown when costs are suppressed.
					if (Report.Logic.SuppressCosts && FormatInfo.FormatTypeInfo is CurrencyTypeInfo)
						return false;

					// Columns that are not always visible are never shown
					if (Node != null && Node.Visibility != Tbl.Visibilities.Visible)
						return false;
					if (ShowColumnOption != null)
						return ShowColumnOption.IsTrue;
					return showColumnDefault;
				}
			}
			/// <summary>
			/// Returns true if the column allows hide/show as an end-user option
			/// </summary>
			public virtual bool ShowShowColumnOption {
				get {
					// Functional columns have no NODE and are therefore fixed.
					if (Node == null)
						return false;
					if (Node.Visibility != Tbl.Visibilities.Visible)
						return false;
					return RFmt.AllowUserShowHide(Node);
				}
			}
			/// <summary>
			/// The showColumnDefault property returns whether or not to default to this column being shown.
			/// </summary>
			public virtual bool showColumnDefault {
				get {
					// Columns without a node always default to shown; otherwise the report logic's
					// default for the node decides.
					return Node == null ||   // synthetic cells
						Report.Logic.DefaultShowItem(Node);
				}
			}
			/// <summary>
			/// One shared empty sequence returned for every column without a node.
			/// </summary>
			static readonly IEnumerable<RDL2010.Expression.Function> EmptyFooterAggregateFunctions = new RDL2010.Expression.Function[] { }.AsEnumerable();
			public RDL2010.TextAlignment Alignment {
				get {
					return FormatInfo.ValueFormatting.Alignment;
				}
			}
			public RDL2010.StringExpr FormatCode {
				get {
					return FormatInfo.FormatPictureForUnformattedValue;
				}
			}
			public RDL2010.Expression.Map FormatValue {
				get {
					return FormatInfo.FormatValueMapper;
				}
			}
			RDLReport.ColumnFormatInformation pFormatInfo;
			/// <summary>
			/// Format information is computed on first use by MakeInfo and then cached.
			/// </summary>
			private RDLReport.ColumnFormatInformation FormatInfo {
				get {
					if (pFormatInfo == null)
						MakeInfo();
					return pFormatInfo;
				}
			}
			RDL2010.Expression pValueExpression;
			private RDL2010.Expression ValueExpression {
				get {
					// Tests pFormatInfo rather than pValueExpression because MakeInfo sets both
					// together; for a column without a node the value expression stays null.
					if (pFormatInfo == null)
						MakeInfo();
					return pValueExpression;
				}
			}
			void MakeInfo() {
				if (Node != null) {
					// Runs PreAnalyzeColumn for the node, discarding its outputs, before asking
					// the report for the analyzed format and value expression.
					Report.PreAnalyzeColumn(Node, out _, out _);
					pFormatInfo = Report.GetAnalyzedColumnInformation(Node, out pValueExpression, false);
				}
				else {
					// Columns without a node get default format information and no value
					// expression.
					pFormatInfo = new RDLReport.ColumnFormatInformation();
				}
			}

			public RDL2010.Expression Expression {
				get {
					return this.ValueExpression;
				}
			}
			public RDL2010.BoolExpr StrikeOutCondition {
				get {
					// A strike-out condition exists only when the format information has a Hidden
					// expression; the cell is struck out where that expression is not null.
					return FormatInfo.Hidden?.IsNotNull;
				}
			}
			public RDL2010.BoolExpr CellIsBlank {
				get {
					// String values count as blank when null or empty; other types count as blank
					// only when null.
					if (Expression is RDL2010.StringExpr sx)
						return sx.IsNullOrEmpty;
					else
						return Expression.IsNull;
				}
			}
			public RDL2010.Expression Hyperlink {
				get {
					return FormatInfo.UriValueExpression;
				}
			}
			/// <summary>
			/// Columns without a node have no footer aggregates, so they never take part in footer
			/// totals.
			/// </summary>
			public IEnumerable<RDL2010.Expression.Function> FooterAggregateFunctions {
				get {
					if (Node != null)
						return RFmt.GetFooterAggregateFunctions(Node);
					else
						return EmptyFooterAggregateFunctions;
				}
			}
			public bool HasFooterAggregates {
				get {
					// Enumerates the whole function sequence on every call.
					return FooterAggregateFunctions.Count() > 0;
				}
			}
		}
		/// <summary>
		/// Column whose label is given explicitly instead of taken from its node; it is always
		/// shown, and asking for its default or its show option throws, so callers must not query
		/// those for this type.
		/// </summary>
		public class TblDrivenReportStandardReportColumn : StandardReportColumn {
			readonly Key pLabel;
			public TblDrivenReportStandardReportColumn(RDLReport report, Key label, TblLeafNode node, double percentWidth)
				: base(report, node, percentWidth) {
				pLabel = label;
			}
			public override Key Label {
				get {
					return pLabel;
				}
			}
			public override bool ShowColumn {
				get {
					// Columns of TblDrivenReports are always shown.
					return true;
				}
			}
			public override bool showColumnDefault {
				get {
					throw new NotSupportedException();
				}
			}
			public override bool ShowShowColumnOption {
				get {
					throw new NotSupportedException();
				}
			}
		}

		public enum StandardReportColumnsRowType {
			MainRecord,
			UnionWithChildren,
			JoinWithChildren,
			UnionWithAssuredChildren,
			JoinWithAssuredChildren,
		}

		/// <summary>
		/// Maps the row type of Logic.RTbl case by case; any value not listed falls back to
		/// MainRecord.
		/// </summary>
		public StandardReportColumnsRowType RowTypeFromRTbl {
			get {
				switch (Logic.RTbl.ChildRowType) {
					case RTblBase.ColumnsRowType.JoinWithAssuredChildren:
						return StandardReportColumnsRowType.JoinWithAssuredChildren;
					case RTblBase.ColumnsRowType.JoinWithChildren:
						return StandardReportColumnsRowType.JoinWithChildren;
					case RTblBase.ColumnsRowType.MainRecord:
						return StandardReportColumnsRowType.MainRecord;
					case RTblBase.ColumnsRowType.UnionWithAssuredChildren:
						return StandardReportColumnsRowType.UnionWithAssuredChildren;
					case RTblBase.ColumnsRowType.UnionWithChildren:
						return StandardReportColumnsRowType.UnionWithChildren;
				}
				return StandardReportColumnsRowType.MainRecord;
			}
		}

		/// <summary>
		/// Wraps a value in Count and types the result as a non-null integer; it is used for the
		/// Count column in summary layout.
		/// </summary>
		private static readonly RFmt.MapValueArg CountMapper = new RFmt.MapValueArg(
			(RDL2010.Expression e) => RDL2010.Expression.Count(e),
			(TypeInfo.TypeInfo ty) => IntegralTypeInfo.NonNullUniverse);

		protected override void CreateGroupFooter(int level, groupingToApply[] groupings, int outerGroupingIndex, int currentGroupingIndex, int innerGroupingIndex) {
			// Generate the footer rows for the grouping at currentGroupingIndex, identified by the header values of the enclosed groupings
			if (footerRows != null && footerRows.Count > 0) {
				// Takes the header texts of the groupings after outerGroupingIndex up to and
				// including currentGroupingIndex; for example outer 0 and current 2 skip one and
				// take two, giving groupings 1 and 2.
				var ghValue = groupings.Skip(outerGroupingIndex + 1).Take((currentGroupingIndex - outerGroupingIndex)).Select(g => g.GroupHeaderValueFullyFormattedText);
				// Joins those header texts with " / " as the delimiter to identify the group the
				// footer belongs to.
				var identification = this.Call<RDL2010.StringExpr>(ConcatenateWithDelimiter, (new RDL2010.StringExpr[] { new RDL2010.StringExpr(" / ") }).Concat(ghValue).ToArray());
				// Passed by reference through the footer rows so that each row knows whether an
				// earlier row already showed the group label and count.
				RDL2010.BoolExpr labelCountShownByPreviousFooterRow = new RDL2010.BoolExpr(false);
				// All footer rows are emitted when no invariant is required or it holds;
				// otherwise, in summary layout, only the last row is emitted, which is the amounts
				// row with no aggregate function.
				if (RequiredInvariantForFooters == null || InvarianceTracker.IsInvariant(RequiredInvariantForFooters)) {
					foreach (var f in footerRows)
						f.Row(groupings[currentGroupingIndex].where.GroupFooter, groupings[currentGroupingIndex], ref labelCountShownByPreviousFooterRow, level, groupings[outerGroupingIndex + 1].MakeIdentificationReportItemForFooterRow(identification));
				}
				else if (Logic.FormatAsSummary) {
					footerRows[footerRows.Count - 1].Row(groupings[currentGroupingIndex].where.GroupFooter, groupings[currentGroupingIndex], ref labelCountShownByPreviousFooterRow, level, groupings[outerGroupingIndex + 1].MakeIdentificationReportItemForFooterRow(identification));
				}
				// Keep the group footer with the group it follows
				groupings[currentGroupingIndex].where.GroupFooter.KeepWithGroup = RDL2010.KeepWithGroup.Before;
			}
		}

		/// <summary>
		/// Given the columns and a RowType, add a row of column headers and a row of column values. Return the row containing the cell data,
		/// or null when formatting as a summary.
		/// </summary>
		public RDL2010.TableRow AddStandardReportChildColumnsRow(StandardReportColumnsRowType rowType, RDL2010.Expression valueNonNullInChildRecords, params StandardReportColumn[] columns) {
			// Child rows put their column headers under the main record grouping.
			return AddStandardReportColumnsRow(MainRecordGrouping, rowType, valueNonNullInChildRecords, columns);
		}
		public RDL2010.TableRow AddStandardReportMainRecordColumnsRow(params StandardReportColumn[] columns) {
			// Main record rows put their column headers under the outer grouping and use no child
			// value expression.
			return AddStandardReportColumnsRow(OuterGrouping, StandardReportColumnsRowType.MainRecord, null, columns);
		}
		private RDL2010.TableRow AddStandardReportColumnsRow(RDL2010.SubTable whereHeaderGoes, StandardReportColumnsRowType rowType, RDL2010.Expression valueNonNullInChildRecords, params StandardReportColumn[] columns) {
			// First prune the columns array
			columns = Array.FindAll(columns, x => x != null && x.ShowColumn && (!Logic.FormatAsSummary || x.HasFooterAggregates));
			// Headers repeat on every page and stay with the rows that follow them.
			whereHeaderGoes.ColumnHeaders.KeepWithGroup = RDL2010.KeepWithGroup.After;
			whereHeaderGoes.ColumnHeaders.RepeatOnNewPage = true;
			RDL2010.TableRow colHeaderRow = new RDL2010.TableRow(whereHeaderGoes.ColumnHeaders);

			// Generate the columns and their headers
			int i;
			// If primary record key has not already been set then try setting it here
			if (PrimaryRecordKeyQueryValue == null) {
				// Only labelled columns are considered; the table of the first path they reference
				// becomes the primary record path.
				var pathsInColumns = columns.Where(c => c.Label != null).SelectMany(c => c.referencedPaths);
				if (pathsInColumns.Any()) {
					SetPrimaryRecordPath(pathsInColumns.First().Table.InternalId);
				}
			}
			// The three leading summary columns, sized 20, 40 and 10, line up with the count,
			// identification and function-name cells that AggregateRow.Row places first in each
			// summary footer row.
			if (Logic.FormatAsSummary) {
				// insert a "Count" column
				var countColumn = new StandardReportColumn(this, TblQueryValueNode.New(KB.K("Count"), PrimaryRecordKeyQueryValue,
						new AllowShowInDetailsChangeCol(false),
						DefaultShowInDetailsCol.Show(),
						CountMapper), 20.0);
				var priceColumn = StandardReportColumn.New(this, null, 40);
				var detailsColumn = StandardReportColumn.New(this, null, 10);
				columns = new List<StandardReportColumn> { countColumn, priceColumn, detailsColumn }.Concat(columns).ToArray();
			}
			// Stored before the footer rows are derived, because CreateGroupFooter and
			// AggregateRow read these columns later.
			standardReportColumns = columns;
			i = 0;
			// Cleared here so that the check after the loop can tell whether any column was added.
			table.ColumnHierarchy = null;
			foreach (var p in columns) {
				// When formatting as a Summary, the columns after the leading three get 20% each.
				p.Column = table.AddColumn(Logic.FormatAsSummary && i > 2 ? 20.0 : p.PercentWidth);
				colHeaderRow.AddCells(p.GetColumnHeaderTablixCell());
				i++;
			}
			RDL2010.TableRow detailRow = null;
			// Summary layout has no detail row, so the method returns null in that case.
			if (!Logic.FormatAsSummary) {
				detailRow = new RDL2010.TableRow(PerElementGrouping.Body);
				foreach (var p in columns) {
					detailRow.AddCells(p.GetValueTablixCell());
				}
			}
			switch (rowType) {
				case StandardReportColumnsRowType.JoinWithChildren:
					// For joins, the headers are hidden when no child record has a value, and each
					// detail row is hidden where its child value is null; |= keeps any hiding
					// already set.
					colHeaderRow.Visibility.Hidden |= RDL2010.Expression.Count(valueNonNullInChildRecords).IsZero;
					if (detailRow != null)
						detailRow.Visibility.Hidden |= valueNonNullInChildRecords.IsNull;
					break;
				case StandardReportColumnsRowType.UnionWithAssuredChildren:
					if (detailRow != null)
						detailRow.Visibility.Hidden |= valueNonNullInChildRecords.IsNull;
					break;
				case StandardReportColumnsRowType.UnionWithChildren:
					// For unions, the headers are hidden when the scope has at most one row.
					colHeaderRow.Visibility.Hidden |= RDL2010.Expression.CountRows() <= 1;
					if (detailRow != null)
						detailRow.Visibility.Hidden |= valueNonNullInChildRecords.IsNull;
					break;
				case StandardReportColumnsRowType.MainRecord:
					break;
				case StandardReportColumnsRowType.JoinWithAssuredChildren:
					// no change for the headers or the detail row
					break;
			}
			if (table.ColumnHierarchy == null) {
				// There are no columns in this report - we will generate an invisible 100% wide pseudo-column
				// The column itself needs to be listed, but will never be displayed.
				table.AddColumn(100);
			}
			if (table.RowHierarchy == null) {
				// There are no detail rows in this report - we will generate a hidden pseudo-row.
				AddBlankRow(PerElementGrouping.Body, true);
			}
			// Aggregate would throw on an empty sequence, so an empty column list gets an empty
			// footer list instead.
			if (standardReportColumns.Length == 0) {
				footerRows = new List<AggregateRow>();
			}
			else {
				// Takes the union of all columns' footer functions, keeping the first-seen order,
				// and makes one row per function. For example, columns with {Sum} and {Sum, Avg}
				// give a Sum row and then an Avg row.
				footerRows = standardReportColumns.Select<StandardReportColumn, IEnumerable<RDL2010.Expression.Function>>(col => col.FooterAggregateFunctions).Aggregate((prev, curr) => prev.Union(curr))
					.Select(func => new AggregateRow(this, func)).ToList();
			}
			// The amounts row has no aggregate function and is added last, which is the row
			// CreateGroupFooter picks when the invariant does not hold.
			if (Logic.FormatAsSummary) {
				// Add amounts row
				footerRows.Add(new AggregateRow(this, null));
			}
			return detailRow;
		}

		protected StandardReportColumn[] standardReportColumns;

		private List<AggregateRow> footerRows;
		/// <summary>
		/// Builds one footer row for one aggregate function, or the count and amounts row when the
		/// function is null.
		/// </summary>
		class AggregateRow {
			public readonly RDL2010.Expression.Function? AggregateFunction;
			readonly StandardReport OwnerReport;
			public AggregateRow(StandardReport ownerReport, RDL2010.Expression.Function? aggregateFunction) {
				OwnerReport = ownerReport;
				AggregateFunction = aggregateFunction;
			}
			// Generate an aggregate-row to the table below
			public void Row(RDL2010.TableRow parent, groupingToApply g, ref RDL2010.BoolExpr groupLabelAndCountShownByPreviousFooterRow, int level, RDL2010.ReportItem identificationItem) {
				var tr = new RDL2010.TableRow(parent);
				tr.KeepWithGroup = RDL2010.KeepWithGroup.Before;
				var col = 0;
				RDL2010.TablixCell amountCell = null;
				if (OwnerReport.Logic.FormatAsSummary) {
					// First insert a leading "Count" and identification cell and then the aggregate function name cell
					var countCell = OwnerReport.ValueTablixCell(RDL2010.Expression.CountDistinct(OwnerReport.PrimaryRecordKeyExpression), 1).SetAlignment(RDL2010.TextAlignment.Center).SetHidden(groupLabelAndCountShownByPreviousFooterRow);
					AggregateStyle(countCell, level);
					var identificationCell = new RDL2010.TablixCell(identificationItem).SetHidden(groupLabelAndCountShownByPreviousFooterRow);
					AggregateStyle(identificationCell, level);
					amountCell = OwnerReport.ValueTablixCell(RDL2010.Expression.FunctionName(AggregateFunction), 1).SetAlignment(RDL2010.TextAlignment.Center);
					AggregateStyle(amountCell, level);
					tr.AddCells(countCell, identificationCell, amountCell);
					col = 3;
				}
				else {
					// Find the first column with footer aggregates
					int firstNonForbiddenTotal;
					// footerRows is non-empty outside summary layout only when some column has
					// footer aggregates, so this scan stops inside the array.
					for (firstNonForbiddenTotal = 0; !OwnerReport.standardReportColumns[firstNonForbiddenTotal].HasFooterAggregates; firstNonForbiddenTotal++)
						;
					// Leading columns without aggregates are merged into one spanning cell that
					// holds the identification, plus the function name when at least two columns
					// are spanned; for example, a first aggregate column at index 3 gives a cell
					// spanning 3 columns.
					if (firstNonForbiddenTotal > 0) {
						// Create a subcell we can span for the identification
						var spanningCell = new RDL2010.HorizontalList(100);
						var identificationCell = new RDL2010.TablixCell(identificationItem).SetHidden(groupLabelAndCountShownByPreviousFooterRow);
						spanningCell.AddCell(identificationCell, 100);
						AggregateStyle(identificationCell, level);
						if (firstNonForbiddenTotal > 1) {
							amountCell = OwnerReport.ValueTablixCell(RDL2010.Expression.FunctionName(AggregateFunction), 1).SetAlignment(RDL2010.TextAlignment.Center);
							AggregateStyle(amountCell, level);
							spanningCell.AddCell(amountCell, 50);
						}
						tr.AddCells(new RDL2010.TablixCell(spanningCell, firstNonForbiddenTotal));
						col = firstNonForbiddenTotal;
					}
				}
				// Whether the row above may carry the group label
				var rowAboveMayHaveGroupLabel = !OwnerReport.Logic.FormatAsSummary && (g.Title == null || g.ShowHeader);
				// Starts as that flag and is ANDed with "count below 2" for each aggregated
				// column, so a group with a single row hides the redundant total.
				RDL2010.BoolExpr lessThanTwoRowsInGroup = (RDL2010.BoolExpr)rowAboveMayHaveGroupLabel;
				RDL2010.BoolExpr allAggregatesAreNull = true;
				for (; col < OwnerReport.standardReportColumns.Length; col++) {
					var p = OwnerReport.standardReportColumns[col];
					RDL2010.TablixCell valueTC;
					// A column gets a value only when it lists this row's function; otherwise the
					// cell is blank but still styled.
					if (AggregateFunction.HasValue && p.FooterAggregateFunctions.Contains(AggregateFunction.Value)) {
						RDL2010.Expression e = p.Expression;
						if (rowAboveMayHaveGroupLabel)
							lessThanTwoRowsInGroup = lessThanTwoRowsInGroup & (RDL2010.Expression.Count(e) < 2);
						e = RDL2010.Expression.Func(AggregateFunction.Value, e);
						// Nullness is tested on the aggregate before formatting is applied.
						allAggregatesAreNull = allAggregatesAreNull & e.IsNull;
						if (p.FormatValue != null)
							e = p.FormatValue(e);
						valueTC = OwnerReport.ValueTablixCell(e, 1).SetAlignment(p.Alignment).SetFormat(p.FormatCode);
					}
					else {
						valueTC = RDL2010.TablixCell.Blank();
					}
					AggregateStyle(valueTC, level);
					tr.AddCells(valueTC);
				}
				// Hide the aggregate name cell when all the aggregates are null
				if (amountCell != null) {
					amountCell.Visibility.Hidden = allAggregatesAreNull;
				}
				if (AggregateFunction.HasValue) {
					// Function rows are hidden for groups of fewer than two rows when a label may
					// sit above, and otherwise when every aggregate is null; a shown row sets the
					// flag for the rows after it.
					var lrowHidden = rowAboveMayHaveGroupLabel ? lessThanTwoRowsInGroup : allAggregatesAreNull;
					tr.Visibility.Hidden = lrowHidden;
					groupLabelAndCountShownByPreviousFooterRow = groupLabelAndCountShownByPreviousFooterRow | !lrowHidden;
				}
				else {
					// The count row is hidden if a previous footer row already showed the label and count
					tr.Visibility.Hidden = groupLabelAndCountShownByPreviousFooterRow;
					// After the count row, later rows treat the label and count as already shown.
					groupLabelAndCountShownByPreviousFooterRow = true;
				}
			}
			void AggregateStyle(RDL2010.TablixCell tc, int level) {
				// Inverts the level so the outermost footers get the most emphasis; outside
				// summary layout the level shifts by one. For example, with 4 footer levels, level
				// 1 in normal layout gives 4: 4 % 3 = 1 makes it bold and 4 / 3 = 1 makes it light
				// gray.
				level = OwnerReport.NFooterLevels - level;
				if (!OwnerReport.Logic.FormatAsSummary)
					level += 1;
				switch (level % 3) {
					case 1:
						tc.SetFontWeight(RDL2010.FontWeighting.Bold);
						break;
					case 2:
						tc.SetFontWeight(RDL2010.FontWeighting.Bold).SetUnderline();
						break;
					case 0:
						break;
				}
				// A quotient of 1 gives light gray and 2 gives light blue; 0 or 3 and above leave
				// the background unchanged.
				switch (level / 3) {
					case 1:
						tc.Style.BackgroundColor = Color.LightGray;
						break;
					case 2:
						tc.Style.BackgroundColor = Color.LightBlue;
						break;
					default:
						break;
				}
			}
		}
	}
}
