using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

using Dalsavik.Libraries;
using Dalsavik.Libraries.Collections;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.XAF.Database.Layout;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.DataFlow;
using Dalsavik.Libraries.RDL2010;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.Translation;
using RDL2010 = Dalsavik.Libraries.RDL2010;
using RDLReport = Dalsavik.Libraries.RDLReports.RDLReport;
using SortExpression = Dalsavik.Libraries.RDL2010.SortExpression;

namespace Dalsavik.Libraries.RDLReports {
	/// <summary>
	/// The base class of all RDL reports that generate a possibly nested rectangular (tablix) report in RDL
	/// </summary>
	public abstract class TabularReport : RDLReport {
		/// <summary>
		/// The RDL tablix we create in StartDataSchemaGeneration for use in derived classes CreateMainRecordContent.
		/// </summary>
		protected RDL2010.Table table;
		public RDL2010.SubTable OuterGrouping;
		public RDL2010.SubTable InnerGrouping;
		public RDL2010.SubTable PerElementGrouping;
		protected RDL2010.SubTable MainRecordGrouping;
		public RDL2010.TableRow ChildRecordBody;
		public RDL2010.TableRow MainRecordBody;
		public RDL2010.TableRow MainRecordBeforeChildFooter;
		public RDL2010.TableRow MainRecordTail;
		public RDL2010.TableRow LeftColumnContents;
		public RDL2010.TableRow RightColumnContents;
		protected groupingToApply ReportLevelGrouping;

		protected List<groupingToApply> RecordedGroupings = new List<groupingToApply>();
		/// <summary>
		/// Collection of static sorts specified
		/// </summary>
		protected List<SortExpression> staticSorting;

		protected Set<TblLeafNode> NodesShownInGroupHeaders = new Set<TblLeafNode>();
		protected Set<TblLeafNode> NodesShownInDocumentMap = new Set<TblLeafNode>();
		protected bool showRecordCount;
		protected bool notjustRows;
		/// <summary>
		/// The primary record key is used for counting records (e.g. in the message 'Total number of records:'), so pick the column that gives the most indicative
		/// count from the underlying table.
		/// </summary>
		private Expression pPrimaryRecordKeyExpression;
		protected Expression PrimaryRecordKeyExpression { get { return pPrimaryRecordKeyExpression; } }
		private TblQueryValue pPrimaryRecordKeyQueryValue;
		protected TblQueryValue PrimaryRecordKeyQueryValue { get { return pPrimaryRecordKeyQueryValue; } }

		protected abstract bool NodeShouldBeVisibleInFinalLayoutDetails(TblLayoutNode node);
		protected abstract void CreateMainRecordContent();

		// Since we wait to make the level of footer details is so growing data structures get sized correctly, our schema generation has to also keep track of some
		protected int NHeaderLevels;				// number of levels of headers we generate
		protected int NFooterLevels;				// number of levels of footers we generate
		protected int NDocumentMapLevels;			// number of levels of DocumentMap we generate
		protected object RequiredInvariantForFooters;	// the last Invariant that any footer that will be generated will need (i.e. is there a complete page footer ?)

		private static readonly Dalsavik.Libraries.Translation.Key DeletedOnKey = KB.K("[Deleted on {0}]");
		public static readonly object LeftColumnFmtId = GeneralKeyBuilder.I("LeftColumn");
		public static readonly object RightColumnFmtId = GeneralKeyBuilder.I("RightColumn");
		public static readonly object LVPRowsFmtId = GeneralKeyBuilder.I("LVPContent");
		public static readonly object MultiLineRowsFmtId = GeneralKeyBuilder.I("MultiLineContent");

		/// <summary>
		/// Contains a minimal amount of documentation and allocation of variables that are common to all TabularReport derived classes.
		/// </summary>
		/// <param name="r">The RDL2010.Report to be generated</param>
		/// <param name="logic">The logic to specify how the RDL is to be created.</param>

		public TabularReport(RDL2010.Report r, ReportViewLogic logic)
			: base(r, logic) {
		}

		public static RDL2010.TableRow AddBlankRow(RDL2010.TableRow parent, RDL2010.BoolExpr hidden = null, int colSpan = -1, int skipcolumns = 0) {
			var b = new RDL2010.TableRow(parent);
			if (hidden != null)
				b.Visibility.Hidden = hidden;
			b.Height = new RDL2010.Size(1, RDL2010.Size.Units.Point);
			if (skipcolumns > 0)
				b.AddCells(RDL2010.TablixCell.Blank(skipcolumns));
			// The default colSpan of -1 makes the blank cell span the rest of the row after any
			// skipped columns.
			b.AddCells(RDL2010.TablixCell.Blank(colSpan));
			return b;
		}
		private static readonly RDL2010.Size StandardRuleThickness = new RDL2010.Size(1, RDL2010.Size.Units.Point);

		public void AddStandardRule(RDL2010.TableRow parent, RDL2010.BoolExpr hidden = null, int colSpan = -1, RDL2010.BorderStyle lineStyle = RDL2010.BorderStyle.Dashed) {
			var row = AddBlankRow(parent, hidden, colSpan);
			_ = AddRule(row, lineStyle);
		}

		private RDL2010.TableRow AddRule(RDL2010.TableRow row, RDL2010.BorderStyle lineStyle = RDL2010.BorderStyle.Dashed, RDL2010.SizeExpr paddingBottom = null, RDL2010.SizeExpr paddingTop = null,
				RDL2010.SizeExpr lineThickness = null, int skipColumns = 0) {
			var colcount = 0;
			// The padding arguments are always replaced with Logic.RulePadding, so whatever values
			// callers pass for them are not used.
			paddingBottom = new RDL2010.Size(Logic.RulePadding, RDL2010.Size.Units.Point);
			paddingTop = new RDL2010.Size(Logic.RulePadding, RDL2010.Size.Units.Point);
			for (var i = 0; i < row.TablixCells.Count; i++) {
				var cell = row.TablixCells[i];
				// A cell with no span counts as 1, and a negative span (span to the end) also
				// counts as 1. This running total is compared against skipColumns.
				var cs = cell.ColSpan ?? 1;
				colcount += cs < 0 ? 1 : cs;
				if (colcount >= skipColumns) {
					if (cell.CellContents != null) {
						cell.CellContents.Style.BottomBorder.Style = (RDL2010.TypedExpr<RDL2010.BorderStyle>)lineStyle;
						cell.CellContents.Style.BottomBorder.Width = lineThickness ?? StandardRuleThickness;
						cell.CellContents.Style.PaddingTop = paddingTop;
						cell.CellContents.Style.PaddingBottom = paddingBottom;
					}
				}
			}

			return row;
		}
		protected void SetupTwoColumnLayout(RDL2010.TableRow parent, int percentlabel = 30) {
			RDL2010.Table l;
			(l = new RDL2010.Table(0)).AddColumn(100, null);
			l.AddRow();
			LeftColumnContents = l.RowHierarchy;

			RDL2010.Table r;
			(r = new RDL2010.Table(0)).AddColumn(100, null);
			r.AddRow();
			RightColumnContents = r.RowHierarchy;

			var hl = new RDL2010.HorizontalList(100);
			hl.AddCell(new RDL2010.TablixCell(l), 100);
			hl.AddCell(new RDL2010.TablixCell(r), 100);

			// A colspan of -1 makes the two-column list fill the whole row. In summary mode the
			// row is hidden, but LeftColumnContents and RightColumnContents are still set.
			var row = new RDL2010.TableRow(parent, new RDL2010.TablixCell(hl, -1));

			if (Logic.FormatAsSummary)
				row.Visibility.Hidden = true;
		}
		/// <summary>
		/// Given a node that can be added to an RDL report, adds a label/value row for it to the RDL layout
		/// if the node should be visible in the final layout details.
		/// </summary> 
		/// <param name="where">Where the RDL is to be generated into the report</param>
		/// <param name="node">The node to be added to the RDL</param>

		private void AddLayoutForNode(RDL2010.TableRow where, TblLeafNode node) {
			if (!NodeShouldBeVisibleInFinalLayoutDetails(node))
				return;
			addLabelValuePair(where, node);
		}

		public void CreateContentFromLayoutNodes(RDL2010.TableRow where, params object[] sectionsWhereRuleApplies) {
			List<TblSectionNode> sections = new List<TblSectionNode>();
			// Traversal stops at section nodes, which are collected for later. Leaf nodes outside
			// any section are added straight away as label/value rows.
			Logic.TInfo.Columns.TraverseLayoutNodes(node => {
				if (node is TblSectionNode) {
					sections.Add(node as TblSectionNode);
					return false;
				}
				return true;
			},
				node => {
					if (node is TblLeafNode leaf)
						AddLayoutForNode(where, leaf);
				});
			foreach (var section in sections) {
				if (LeftColumnContents != null && Presentation.Fmt.HasId(section, LeftColumnFmtId))
					CreateContentFromTblContainer(section.Columns, n => AddLayoutForNode(LeftColumnContents, n));
				if (RightColumnContents != null && Presentation.Fmt.HasId(section, RightColumnFmtId))
					CreateContentFromTblContainer(section.Columns, n => AddLayoutForNode(RightColumnContents, n));
				if (Presentation.Fmt.HasId(section, LVPRowsFmtId)) {
					CreateContentFromTblContainer(section.Columns, n => AddLayoutForNode(where, n));
					// A dashed rule is added only after the section kinds named by the caller. It
					// is hidden in summary mode.
					if (sectionsWhereRuleApplies.Contains(LVPRowsFmtId))
						AddStandardRule(where, Logic.FormatAsSummary);
				}
				if (Presentation.Fmt.HasId(section, MultiLineRowsFmtId)) {
					CreateContentFromTblContainer(section.Columns, n => AddMultiLineRow(where, n, false));
					if (sectionsWhereRuleApplies.Contains(MultiLineRowsFmtId))
						AddStandardRule(where, Logic.FormatAsSummary);
				}
			}
		}
		private delegate void AddLeafNode(TblLeafNode n);

		/// <summary>
		/// Passes each TblLeafNode among the given columns to the process delegate
		/// </summary>
		/// <param name="columns">node array</param>
		/// <param name="process">delegate to add TblLeafNode in given RDL row</param>
		private void CreateContentFromTblContainer(TblLayoutNodeArray columns, AddLeafNode process) {
			foreach (var o in columns) {
				var c = (TblLayoutNode)o;
				if (c is TblLeafNode node)
					process(node);
			}
		}
		public void addLabelValuePair(RDL2010.TableRow parent, TblLeafNode node, double labelWidthPercent = 30) {
			if (Logic.FormatAsSummary)
				return;

			if (node != null
			    && node.Visibility == 0
			    && Logic.GetShowItemOption(node.Label, Logic.DefaultShowItem(node)).IsTrue) {
				PreAnalyzeColumn(node, out QueryColumnManager.QueryColumn fromExprNode, out QueryColumnManager.QueryColumn fromPath);
				if (fromExprNode == null)
					return;
				var ci = GetAnalyzedColumnInformation(node, out Expression val, false, StringAlignment.Near, StringAlignment.Far);

				if (ci.FormatValueMapper != null) {
					val = ci.FormatValueMapper(val);
				}

				RDL2010.HorizontalList hl;
				TablixCell v;
				RDL2010.TableRow tr;

				hl = new HorizontalList(100);
				hl.AddCell(new TablixCell(ci.LabelFormatting.MakeTextbox(this, new RDL2010.TextRun(node.Label))), labelWidthPercent);

				if (ci.FormatTypeInfo is Dalsavik.Libraries.TypeInfo.BlobTypeInfo)
					// A blob will be displayed as a barcode if appropriate
					v = new TablixCell(BarCodeReportItem(val));
				else {
					RDL2010.Textbox valueTextbox;
					valueTextbox = ci.ValueFormatting.MakeTextbox(this, new RDL2010.TextRun(val));
					v = new TablixCell(valueTextbox);
					valueTextbox.Style.Format = ci.FormatPictureForUnformattedValue;
					if (ci.UriValueExpression != null)
						v.SetHyperLink(ci.UriValueExpression);
					if (ci.Hidden != null)
						valueTextbox.Style.TextDecoration = ci.Hidden.IsNotNull.Query(
							new RDL2010.TypedExpr<RDL2010.TextDecoration>(RDL2010.TextDecoration.Underline),
							v.Style.TextDecoration ?? RDL2010.TypedExpr<RDL2010.TextDecoration>.Constant(RDL2010.TextDecoration.None));
				}
				hl.AddCell(v, 100 - labelWidthPercent);

				tr = new RDL2010.TableRow(parent, new TablixCell(hl, -1));
				// The row is hidden when the value is null, or when a string value is empty; a
				// ConditionalHideExpression can hide it further.
				tr.Visibility.Hidden = val is StringExpr _val ? _val.IsNullOrEmpty : val.IsNull;
				if (ci.ConditionalHideExpression != null)
					tr.Visibility.Hidden |= ci.ConditionalHideExpression;

				// Once any label/value row has been added, the plain "Total number of records"
				// message is suppressed.
				notjustRows = true;
			}
		}
		protected RDL2010.TablixCell MultiLineCell(Dalsavik.Libraries.Translation.Key title, RDL2010.Expression body, bool monoSpace) {
			var textbox = ValueTextbox();
			RDL2010.TextRun run;
			if (title != null) {
				run = new RDL2010.TextRun(title);
				SetFontStyle(run.Style, false);
				run.Style.FontWeight = (RDL2010.TypedExpr<RDL2010.FontWeighting>)RDL2010.FontWeighting.Bold;
				textbox.Paragraphs.Add(new RDL2010.Paragraph(run));
			}
			run = new RDL2010.TextRun(body, true);
			SetFontStyle(run.Style, monoSpace);
			textbox.Paragraphs.Add(new RDL2010.Paragraph(run));
			return new RDL2010.TablixCell(textbox, -1);
		}
		public void AddMultiLineRow(RDL2010.TableRow parent, Dalsavik.Libraries.Translation.Key title, RDL2010.Expression body, bool monoSpace, bool defaultDontShow = false, bool isChildRow = false) {
			if (Logic.FormatAsSummary)
				return;
			TableRowWithHiding(parent, title, !defaultDontShow, isChildRow, body.IsNull, MultiLineCell(title, body, monoSpace));
		}
		public void AddMultiLineRow(RDL2010.TableRow parent, Dalsavik.Libraries.Translation.Key title, RDL2010.Expression body, RDLReport.ColumnFormatInformation columnInfo, bool defaultDontShow = false, bool isChildRow = false) {
			if (Logic.FormatAsSummary)
				return;
			var textbox = columnInfo.ValueFormatting.MakeTextbox(this, new RDL2010.TextRun(body));
			if (title != null)
				textbox.Paragraphs.Insert(0, new RDL2010.Paragraph(columnInfo.LabelFormatting.MakeTextRun(this, title)));
			TableRowWithHiding(parent, title, !defaultDontShow, isChildRow, body.IsNull, new RDL2010.TablixCell(textbox, -1));
		}
		public void AddMultiLineRow(RDL2010.TableRow parent, TblLeafNode node, bool isChildRow = false) {
			var columnInfo = GetAnalyzedColumnInformation(node, out Expression body, false, StringAlignment.Near, StringAlignment.Near);
			// A missing value is skipped for main rows. For child rows, a field is built from the
			// column path, the query expression or the server expression, in that order.
			if (body == null) {
				if (!isChildRow)
					return;
				if (node is TblColumnNode columnNode)
					body = Field(columnNode.Path);
				if (body == null && node is TblQueryValueNode queryValueNode)
					body = Field(queryValueNode.Expression);
				if (body == null && node is TblServerExprNode serverExprNode)
					body = Field(new TblQueryExpression(serverExprNode.Expression));
			}
			AddMultiLineRow(parent, node.Label, body, columnInfo, !Logic.DefaultShowItem(node), isChildRow);
		}

		private SubTable RecordGrouping(SubTable where, SortingGrouping sortingGrouping) {
			var t = new SubTable(null);
			where.Parent.ReplaceChild(where, t);
			t.Body.AddChildren(where);
			var g = new groupingToApply(this, sortingGrouping, t);
			t.Group = g;
			RecordedGroupings.Add(g);
			return t;
		}
		public override void StartDataSchemaGeneration(IEnumerable<SortingGrouping> grouping) {
			// Start with the basic tablix
			table = new RDL2010.Table(100) {
				Style = {
					PaddingLeft = new RDL2010.Size(Logic.StandardPadding, RDL2010.Size.Units.Point),
					PaddingRight = new RDL2010.Size(Logic.StandardPadding, RDL2010.Size.Units.Point)
				}
			};

			// We generate at least to sub-row groups
			OuterGrouping = new RDL2010.SubTable(null);
			table.AddRow(OuterGrouping);
			InnerGrouping = new RDL2010.SubTable(OuterGrouping.Body);
			PerElementGrouping = new RDL2010.SubTable(InnerGrouping.Body);
			PerElementGrouping.Group = RDL2010.Group.NewDetailRowGroup();
			PerElementGrouping.KeepElementTogether = true;

			// Clears any static sorting left from an earlier generation. setStaticSorting calls
			// made after this point start a new list.
			if (staticSorting != null) {
				staticSorting = null;
			}
			// Passing null makes the per-element group the main record group, with no child record
			// body.
			SetupChildParentGrouping(null);
			// The first grouping is always taken as the report-level grouping on OuterGrouping, so
			// grouping must not be empty or First() throws. Each of the remaining groupings is
			// expanded into one or more nested subtables inside InnerGrouping.
			ReportLevelGrouping = new groupingToApply(this, grouping.First(), OuterGrouping);
			foreach (var sg in grouping.Skip(1))
				foreach (var extendedGrouping in ExpandGroupingXIDs(sg))
					_ = RecordGrouping(InnerGrouping, extendedGrouping);
		}
		protected void setStaticSorting(TblQueryValue qValue) {
			setStaticSorting(Field(qValue));
		}
		public void setStaticSorting(DBI_Path col, RDL2010.SortDirection? d = null, RDL2010.Expression.Map mapSort = null) {
			setStaticSorting(Field(col), d, mapSort);
		}
		public void setStaticSorting(RDL2010.Expression e, RDL2010.SortDirection? d = null, RDL2010.Expression.Map mapSort = null) {
			if (staticSorting == null)
				staticSorting = new List<SortExpression>();
			if (mapSort != null)
				e = mapSort(e);
			staticSorting.Add(new SortExpression(e, d));
		}
		[System.Diagnostics.Conditional("MarkMajorSubTables")]
		private void DecorateSubtableStartForDebug(RDL2010.SubTable where, [Invariant] string text) {
			RDL2010.TableRow marker(string suffix) => new RDL2010.TableRow(null, ValueTablixCell((RDL2010.Expression)(text + suffix), -1));
			where.AfterGroupHeader.InsertChild(0, marker(GeneralKeyBuilder.I(" Header")));
			where.Body.InsertChild(0, marker(GeneralKeyBuilder.I(" Body")));
			where.AfterGroupFooter.InsertChild(0, marker(GeneralKeyBuilder.I(" After")));
			where.BeforeGroupFooter.InsertChild(0, marker(GeneralKeyBuilder.I(" Footer")));
		}
		[System.Diagnostics.Conditional("MarkMajorSubTables")]
		private void DecorateSubtableEndForDebug(RDL2010.SubTable where, [Invariant] string text) {
			RDL2010.TableRow marker(string suffix) => new RDL2010.TableRow(null, ValueTablixCell((RDL2010.Expression)(text + suffix), -1));
			where.AfterGroupHeader.AddChildren(marker(GeneralKeyBuilder.I(" Header")));
			where.Body.AddChildren(marker(GeneralKeyBuilder.I(" Body")));
			where.AfterGroupFooter.AddChildren(marker(GeneralKeyBuilder.I(" After")));
			where.BeforeGroupFooter.AddChildren(marker(GeneralKeyBuilder.I(" Footer")));
		}
		protected void SetupChildParentGrouping(SortingGrouping parentGrouping) {
			if (parentGrouping == null) {
				ChildRecordBody = null;
				MainRecordGrouping = PerElementGrouping;
			} else {
				ChildRecordBody = PerElementGrouping.Body;
				// With a parent grouping, the per-element rows become child records and a new
				// group wrapped around them becomes the main record. The main record's header and
				// footer rows then belong to that outer group.
				MainRecordGrouping = RecordGrouping(PerElementGrouping, parentGrouping);
			}
			MainRecordBody = MainRecordGrouping.AfterGroupHeader;
			MainRecordBeforeChildFooter = MainRecordGrouping.BeforeGroupFooter;
			MainRecordTail = MainRecordGrouping.AfterGroupFooter;
		}
		private static void GetXidPaths(DBI_Path linkingPath, List<Tuple<DBI_Path, bool>> output) {
			DBI_PathToRow pathToRowContainer;
			// For a constrained column the external id is read from the referenced row; otherwise
			// it is read from the row that contains the link.
			if (linkingPath.ReferencedColumn.IsConstrained)
				pathToRowContainer = linkingPath.PathToReferencedRow;
			else
				pathToRowContainer = linkingPath.PathToContainingRow;
			var indexingColumn = pathToRowContainer.ReferencedTable.ExternalId;
			DBI_Column nameColumn = null;
			if (indexingColumn != null)
				foreach (DBI_Column column in indexingColumn) {
					DBI_Path pathToTargetColumn = new DBI_Path(pathToRowContainer, column);
					if (pathToTargetColumn == pathToRowContainer.HidingPath)
						nameColumn = column;
					else if (pathToTargetColumn.ReferencedType is Dalsavik.Libraries.TypeInfo.LinkedTypeInfo)
						GetXidPaths(pathToTargetColumn, output);
					else
						output.Add(new Tuple<DBI_Path, bool>(pathToTargetColumn, false));
				}
			// When the row's name column is among its external-id columns, the step emitted just
			// before it is flagged true (that flag turns off its document map entry) and the name
			// is appended after the other key parts.
			if (nameColumn != null) {
				// Last one emitted claims a name
				if (output.Count > 0)
					output[output.Count - 1] = Tuple.Create(output[output.Count - 1].Item1, true);
				output.Add(Tuple.Create(new DBI_Path(pathToRowContainer, nameColumn), false));
			}
			// Group this by the object in question if any, but only if the key is the name or there is no name. If there is a name (and we did not add that above), put it first
			if (indexingColumn == null || indexingColumn.Length == 0 || indexingColumn[0].UConstrainedBy == null) {
				// Last one emitted claims
				if (output.Count > 0)
					output[output.Count - 1] = Tuple.Create(output[output.Count - 1].Item1, true);
				output.Add(Tuple.Create(linkingPath, false));
			}
		}
		public TblLeafNode XIDHiddenColumnRepresentation(DBI_Path pathToHiddenXID) {
			var format = DeletedOnKey.Translate();
			// Null input gives null, so only rows with a deletion value show the annotation. The
			// width is the date width plus the format length minus 3, which removes the three
			// characters of the "{0}" placeholder.
			return TblQueryValueNode.New(null, new TblQueryCalculation(inputs => inputs[0] == null ? null : string.Format(format, DateHHMMFormatter.Format((DateTime)pathToHiddenXID.ReferencedType.GenericAsNativeType(inputs[0], typeof(DateTime)))),
										new StringTypeInfo(0, DateHHMMFormatterResultWidth + format.Length - 3, 0, true, true, true),
										new TblQueryPath(pathToHiddenXID)), RFmt.SetNoValueText(null));
		}
		/// <summary>
		/// This code returns the stack of groupings to apply if the supplied sortingGrouping is an identification of one of our (or any 'user') record type. IE we interpret
		/// a sort specification on an 'Id' column as a specification to sort on the Name column associated with that type.
		/// </summary>
		public List<SortingGrouping> ExpandGroupingXIDs(SortingGrouping sortingGrouping) {
			var rval = new List<SortingGrouping>();
			var searchvalue = sortingGrouping.KeyExpression.Op;
			var extractor = new GroupingValueExtractor();
			sortingGrouping.KeyExpression.TransformLeafNodes(extractor, 0);
			if (extractor.Result == null)
				throw new NotImplementedException(GeneralKeyBuilder.I("Grouping Expression does not reference any Grouping Value"));
			var linkingPath = extractor.Result.Data.Path;
			if (linkingPath != null && linkingPath.ReferencedTypeWithSelfLinkage is Dalsavik.Libraries.TypeInfo.LinkedTypeInfo) {
				var steps = new List<Tuple<DBI_Path, bool>>();
				GetXidPaths(linkingPath, steps);
				for (var i = 0; i < steps.Count; i++) {
					var pathToObject = steps[i].Item1;
					// Header and footer are kept only on the last step. The page-break flags apply
					// only when i is the final index, and the document map entry is dropped for
					// any step flagged by GetXidPaths.
					var isNotEnd = i < steps.Count - 1;
					// Use an explicitly specified search value for this path if there is one, otherwise construct one.
					var searchValue = (SearchValueWithData<GroupingValueExtraData>)Logic.FindExistingSearchValueFromPath(pathToObject);
					if (searchValue == null) {
						// We have to construct a SearchValue.
						TblLeafNode contentNode;
						// Id, blob and linked columns are grouped on but display nothing, because
						// their formatter always returns Null.
						if (pathToObject.ReferencedType is Dalsavik.Libraries.TypeInfo.IdTypeInfo || pathToObject.ReferencedType is Dalsavik.Libraries.TypeInfo.BlobTypeInfo || pathToObject.ReferencedType is Dalsavik.Libraries.TypeInfo.LinkedTypeInfo)
							contentNode = TblColumnNode.New(null, pathToObject, new FormatCol(_ => RDL2010.Expression.Null), RFmt.SetNoValueText(null));
						else if (pathToObject.ReferencedTable.PathToHiddenColumn != null && pathToObject.ReferencedTable.PathToHiddenColumn.ReferencedColumn == pathToObject.ReferencedColumn) {
							contentNode = XIDHiddenColumnRepresentation(pathToObject);
						} else
							contentNode = TblColumnNode.New(pathToObject, Array.Empty<TblLayoutNode.ICtorArg>());
						searchValue = MakeSearchValueFromNode(contentNode);
					}
					var searchSortField = SqlExpression.CustomLeafNode(searchValue);
					var sg = new SortingGrouping(searchSortField, sortingGrouping.Ordering, sortingGrouping.DocumentMapEntry && !steps[i].Item2, sortingGrouping.PageBreakBetweenElements && i == steps.Count - 1,
							sortingGrouping.Header && !isNotEnd, sortingGrouping.PageBreakAfterHeader && i == steps.Count - 1, sortingGrouping.PageBreakBeforeFooter && i == steps.Count - 1, sortingGrouping.Footer && !isNotEnd,
							sortingGrouping.ColumnarLayout);
					rval.Add(sg);
				}
			} else
				rval.Add(sortingGrouping);
			return rval;
		}

		/// <summary>
		/// Creates a search value for the column node of the given path.
		/// </summary>
		/// <param name="p"></param>
		public static SearchValueWithData<GroupingValueExtraData> MakeSearchValueFromPath(DBI_Path p) {
			return MakeSearchValueFromNode(TblColumnNode.New(p, Array.Empty<TblLayoutNode.ICtorArg>()));
		}
		public static SearchValueWithData<GroupingValueExtraData> MakeSearchValueFromNode(TblLeafNode node) {
			var gd = new GroupingValueExtraData(node);
			return new SearchValueWithData<GroupingValueExtraData>(node.Label, gd, gd.Fmt, gd.TypeInfo);
		}
		public struct GroupingValueExtraData {
			public readonly TblLeafNode Node;
			public readonly DBI_Path Path;

			public GroupingValueExtraData(TblLeafNode n) {
				Node = n;
				var srv = n as TblColumnNode;
				Path = srv == null ? null : srv.Path;
			}
			public SqlExpression ServerExpr {
				get {
					if (Path != null)
						return new SqlExpression(Path);
					var cn = Node as TblColumnNode;
					if (cn != null)
						return new SqlExpression(cn.Path);
					var sn = Node as TblServerExprNode;
					if (sn != null)
						return sn.Expression;
					return null;
				}
			}
			public Presentation.Fmt Fmt {
				get {
					if (Path != null)
						return new Presentation.Fmt(Path.ReferencedTypeWithSelfLinkage, Path.ReferencedColumn, Node);
					return new Presentation.Fmt(Node.ReferencedType, null, Node);
				}
			}
			public Dalsavik.Libraries.TypeInfo.TypeInfo TypeInfo {
				get {
					return Path == null ? Node.ReferencedType : Path.ReferencedTypeWithSelfLinkage;
				}
			}
		}

		class GroupingValueExtractor : SqlExpression.ILeafTransformation {
			public Presentation.SearchValueWithData<GroupingValueExtraData> Result;
			public SqlExpression CustomLeafNode(object customLeafValue, Dalsavik.Libraries.TypeInfo.TypeInfo resultType, int currentScopeDepth) {
				Result = (Presentation.SearchValueWithData<GroupingValueExtraData>)customLeafValue;   //PARM: result type ignored
				var serverexpr = Result.Data.ServerExpr;
				if (serverexpr != null)
					return serverexpr;
				if (Result.Data.Node == null)
					return null;
				var lv = (TblQueryValueNode)Result.Data.Node;
				return SqlExpression.CustomLeafNode(lv.Expression, lv.ReferencedType);
			}
			public SqlExpression Path(DBI_Path path, int currentScopeDepth, int netScopeDepth) {
				return null;
			}
			public SqlExpression DataFlowSource(DataFlow.Source dataFlowSource, int currentScopeDepth) {
				throw new NotImplementedException();
			}
		}
		/// <summary>
		/// Helper class to remember all of the information that goes with a grouping element (e.g. both the grouping, body and header layout) as well as 'note'
		/// the value in question so that we can effectively align group values (e.g. as header columns get wider, tighten the display of preceding columns).
		/// </summary>
		public class groupingToApply : RDL2010.Group {
			public readonly RDLReport Report;
			public RDL2010.SubTable where;		// the RDLSubTable representing this grouping
			public readonly Presentation.SortingGrouping SortingGrouping;
			private SortExpression pSort;
			public readonly TblLeafNode Node;
			public readonly Presentation.SearchValueWithData<TabularReport.GroupingValueExtraData> SearchValue;
			private Expression GroupingExpressionFromAnalysis;
			private RDLReport.ColumnFormatInformation FormatInformationFromAnalysis;
			public bool ForceShowHeader;		// used by xid columns to indicate unconditionally true value
			public bool ForceShowFooter;		// used by xid columns to indicate unconditionally true value
			public bool ForceShowDocumentMapEntry; // used by xid columns to indicate unconditionally true value
			private bool PreAnalyzed;		// analysis of value has been started (such as, has the report scope been added at the appropriate level)
			private bool Analyzed;			// analysis of value has been completed and both GroupingExpressionFromAnalysis and FormatInformationFromAnalysis are valid. Analyze() implies PreAnalyze().

			public SortExpression Sort {
				get {
					// Computed once and cached. PreAnalyze must run first so the report scope is
					// added at the right nesting before the column is analyzed.
					if (pSort == null) {
						// PreAnalyze adds the scope at the appropriate level so that values come out correctly in nested tablixes.
						// We need the correct analyzed values since some sort values (e.g. time spans) get mapped to sort specific values.
						PreAnalyze();
						Report.GetAnalyzedColumnInformation(Node, out Expression sortColumn, false);
						var sortColumnMap = RFmt.GetSortMap(Node);
						if (sortColumnMap != null)
							sortColumn = sortColumnMap(sortColumn);
						pSort = new RDL2010.SortExpression(sortColumn, SortingGrouping.Ordering == Presentation.SortingGrouping.Orderings.Descending ? RDL2010.SortDirection.Descending : RDL2010.SortDirection.Ascending);
					}
					return pSort;
				}
			}
			public bool IsOverallGrouping { get { return SearchValue == null; } }
			public bool IsPerRecordGrouping { get { return SearchValue != null && Node == null; } }

			public TblLeafNode MagicGroupingValue { get { return Node; } }
			public Dalsavik.Libraries.Translation.Key Title { get { return Node == null ? null : Node.Label; } }
			public bool ShowHeader { get { return SortingGrouping.Header || ForceShowHeader; } }
			public bool ShowFooter { get { return SortingGrouping.Footer || ForceShowFooter; } }
			public bool ShowDocumentMapEntry { get { return SortingGrouping.DocumentMapEntry || ForceShowDocumentMapEntry;} }
			private void PreAnalyze() {
				if (!PreAnalyzed) {
					// Overall and per-record groupings have no node to analyze.
					if (!IsOverallGrouping && !IsPerRecordGrouping)
						Report.PreAnalyzeColumn(Node);
					PreAnalyzed = true;
				}
			}
			private void Analyze() {
				if (!Analyzed) {
					PreAnalyze();
					if (IsOverallGrouping) {
						GroupingExpressionFromAnalysis = (RDL2010.Expression)KB.K("Overall");
						FormatInformationFromAnalysis = new RDLReport.ColumnFormatInformation();
						FormatInformationFromAnalysis.ValueFormatting.Alignment = RDL2010.TextAlignment.Center;
						FormatInformationFromAnalysis.ValueFormatting.FontFamily = Report.Logic.ProportionalFaceName;
						FormatInformationFromAnalysis.ValueFormatting.Font = Report.Logic.ProportionalFont;
						FormatInformationFromAnalysis.ValueFormatting.FontSize = new RDL2010.Size(Report.Logic.ProportionalTextSizePoints, RDL2010.Size.Units.Point);
					} else if (IsPerRecordGrouping)
						GroupingExpressionFromAnalysis = null;
					else
						FormatInformationFromAnalysis = Report.GetAnalyzedColumnInformation(Node, out GroupingExpressionFromAnalysis, false, StringAlignment.Near, StringAlignment.Far);
					Analyzed = true;
				}
			}
			/// <summary>
			/// Returns the grouping value in the 'unformatted' value state for display in a Header. Eg. for localized enumerated values this returns the non-localized value for search purposes,
			/// for null values it returns a null value and so on.
			/// </summary>
			public RDL2010.Expression GroupHeaderValueUnformatted {
				get { Analyze(); return GroupingExpressionFromAnalysis; }
			}
			/// <summary>
			/// Returns the RDL textbox 'Format' attribute needed to properly format the 'GroupHeaderValueUnformatted' for storage in the RDL file (thus must be constant).
			/// </summary>
			public string GroupHeaderValueFormatPictureForUnformattedValue {
				get { Analyze(); return FormatInformationFromAnalysis.FormatPictureForUnformattedValue; }
			}
			/// <summary>
			/// Returns an expression to render the fully formatted 'value' of a Header value, including the no value message if appropriate
			/// (none for a per-record grouping, which has no value).
			/// </summary>
			public RDL2010.StringExpr GroupHeaderValueFullyFormattedText {
				get {
					Analyze();
					if (IsPerRecordGrouping)
						return null;
					var value = FormatInformationFromAnalysis.FormatValueMapper == null ? GroupingExpressionFromAnalysis : FormatInformationFromAnalysis.FormatValueMapper(GroupingExpressionFromAnalysis);
					if (FormatInformationFromAnalysis.NoValueMessage != null)
						value = value.WhenNull(FormatInformationFromAnalysis.NoValueMessage);
					return value.Format(FormatInformationFromAnalysis.FormatPictureForFormattedValue);
				}
			}
			/// <summary>
			/// Returns a TextRun containing all that is needed to format the value in the Header. Used in the TabularReport.CreateGroupHeader for example.
			/// </summary>
			public RDL2010.TextRun GroupHeaderValueTextRun {
				get {
					Analyze();
					var value = FormatInformationFromAnalysis.FormatValueMapper == null ? GroupingExpressionFromAnalysis : FormatInformationFromAnalysis.FormatValueMapper(GroupingExpressionFromAnalysis);
					if (FormatInformationFromAnalysis.NoValueMessage != null)
						value = value.WhenNull(FormatInformationFromAnalysis.NoValueMessage);
					var rval = FormatInformationFromAnalysis.ValueFormatting.MakeTextRun(Report, value);
					if (FormatInformationFromAnalysis.FormatPictureForFormattedValue != null)
						rval.Style.Format = FormatInformationFromAnalysis.FormatPictureForFormattedValue;
					if (FormatInformationFromAnalysis.Hidden != null)
						rval.Style.TextDecoration = FormatInformationFromAnalysis.Hidden.IsNotNull.Query(new RDL2010.TypedExpr<RDL2010.TextDecoration>(RDL2010.TextDecoration.Underline), rval.Style.TextDecoration ?? RDL2010.TypedExpr<RDL2010.TextDecoration>.Constant(RDL2010.TextDecoration.None));
					return rval;
				}
			}
			public void GenerateSchemaForGroupHeaderValue() {
				PreAnalyze();
			}
			public RDL2010.ReportItem MakeIdentificationReportItemForFooterRow(RDL2010.StringExpr value) {
				Analyze();
				return FormatInformationFromAnalysis.ValueFormatting.MakeTextbox(Report, FormatInformationFromAnalysis.ValueFormatting.MakeTextRun(Report, value)); ;
			}

			public RDL2010.StringExpr GroupHeaderValueDeletedAnnotation([Dalsavik.Libraries.Translation.Translated] string prefix) {
				Analyze();
				// Returns null when the column has no deletion marker. Otherwise the expression
				// yields null for rows that are not deleted, and the prefix plus the formatted
				// deletion date for deleted ones.
				return FormatInformationFromAnalysis.Hidden == null ? null : FormatInformationFromAnalysis.Hidden.IsNull.Query<RDL2010.StringExpr>(null, RDL2010.Expression.Func<RDL2010.StringExpr>(GeneralKeyBuilder.I("System.String.Format"), prefix + DeletedOnKey.Translate(), FormatInformationFromAnalysis.Hidden.Format(RDLReport.LongDateTimeFormat)));
			}
			public RDL2010.Group CloneForChartGrouping {
				get {
					return new RDL2010.Group((RDL2010.Expression)null, GroupExpressions);
				}
			}
			public groupingToApply(RDLReport report, SortingGrouping sortingGrouping, SubTable where = null) {
				this.XmlIdentifier = "Group";
				SortingGrouping = sortingGrouping;
				Report = report;
				this.where = where;
				// No page breaks are set in summary mode. When both Start and End are requested
				// they combine into StartAndEnd; when the break is requested without either, it
				// becomes Between.
				if (!report.Logic.FormatAsSummary) {
					if (sortingGrouping.PageBreakBetweenElements) {
						if (sortingGrouping.PageBreakAfterHeader && sortingGrouping.PageBreakBeforeFooter)
							PageBreak = new RDL2010.PageBreak(RDL2010.PageBreakType.StartAndEnd);
						else if (sortingGrouping.PageBreakAfterHeader)
							PageBreak = new RDL2010.PageBreak(RDL2010.PageBreakType.Start);
						else if (sortingGrouping.PageBreakBeforeFooter)
							PageBreak = new RDL2010.PageBreak(RDL2010.PageBreakType.End);
						else
							PageBreak = new RDL2010.PageBreak(RDL2010.PageBreakType.Between);
					}
				}
				if (sortingGrouping.KeyExpression != null) {
					var extractor = new GroupingValueExtractor();
					var extractorresult = sortingGrouping.KeyExpression.TransformLeafNodes(extractor, 0);
					SearchValue = extractor.Result;
					Node = SearchValue.Data.Node;
					// When the key is not a plain server column, the transformed expression is
					// wrapped in a server-expression node. For this, the extracted search value
					// must supply a server expression, otherwise construction throws.
					if (sortingGrouping.KeyExpression.Op != SqlExpression.OpName.CustomLeafNode) {
						if (extractor.Result.Data.ServerExpr == null)
							throw new NotImplementedException(GeneralKeyBuilder.I("No LayoutNode can express an RDL Expression"));
						Node = TblServerExprNode.New(extractor.Result.Key, extractorresult, extractor.Result.Data.Fmt.AllAttributes.OfType<TblLayoutNode.ICtorArg>().ToArray());
					}
					if (Node != null) {
						report.PreAnalyzeColumn(Node);
						report.GetAnalyzedColumnInformation(Node, out Expression groupingExpressionTmp, false);
						GroupBy(groupingExpressionTmp);
					} else
						GroupByIndividualRecord();
				}
			}

			class GroupingValueExtractor : SqlExpression.ILeafTransformation {
				public Presentation.SearchValueWithData<GroupingValueExtraData> Result;
				public SqlExpression CustomLeafNode(object customLeafValue, Dalsavik.Libraries.TypeInfo.TypeInfo resultType, int currentScopeDepth) {
					Result = (Presentation.SearchValueWithData<GroupingValueExtraData>)customLeafValue;
					var serverexpr = Result.Data.ServerExpr;
					if (serverexpr != null)
						return serverexpr;
					// Unlike the outer extractor, this one accepts the artificial leaf with
					// default data and returns null instead of casting.
					if (Result.Data.Node == null)
						return null;
					var lv = (TblQueryValueNode)Result.Data.Node;
					return SqlExpression.CustomLeafNode(lv.Expression, lv.ReferencedType);
				}
				public SqlExpression Path(DBI_Path path, int currentScopeDepth, int netScopeDepth) {
					return null;
				}
				public SqlExpression DataFlowSource(DataFlow.Source dataFlowSource, int currentScopeDepth) {
					throw new NotImplementedException();
				}
			}
		}

		protected override void SetupBody() {
			base.SetupBody();
			Report.LastSection.Body.ReportItems.Add(table);
			table.DataSet = DataSet;		// our tables only draw from one source
			// Reset on every body setup so that rows from an earlier build do not suppress the
			// count.
			notjustRows = false;			// Only use 'number of records' message if we actually present a table of some sort
		}
		[System.Diagnostics.Conditional("MarkMajorSubTables")]
		private void CompleteBody() {
		}

		protected virtual bool ShowRecordCount {
			// The record count is shown only when it was requested, no label/value rows were
			// produced and there is no two-column layout.
			get { return showRecordCount && !notjustRows && LeftColumnContents == null; }
			set { showRecordCount = value; }
		}

		public override void CleanUpForReuse() {
		    base.CleanUpForReuse();
		    RecordedGroupings.Clear();
		    pPrimaryRecordKeyExpression = null;
		    pPrimaryRecordKeyQueryValue = null;
		    NodesShownInDocumentMap.Clear();
		    NodesShownInGroupHeaders.Clear();
		    showRecordCount = false;
		    notjustRows = false;
		}
		protected void SetPrimaryRecordPath(DBI_Path p) {
			var valueType = p.ReferencedType;
			if (valueType is Dalsavik.Libraries.TypeInfo.LinkedTypeInfo) {
				valueType = ((Dalsavik.Libraries.TypeInfo.LinkedTypeInfo)valueType).BaseType;
			}
			// Blob keys are converted to hex strings so that CountDistinct can compare them.
			if (valueType is Dalsavik.Libraries.TypeInfo.BlobTypeInfo)
				pPrimaryRecordKeyQueryValue = new TblQueryExpression(SqlExpression.Call(SqlExpression.BlobToHexString, new SqlExpression(p)));
			else
				pPrimaryRecordKeyQueryValue = new TblQueryPath(p);
			pPrimaryRecordKeyExpression = Field(pPrimaryRecordKeyQueryValue);
		}
		public override void FinishDataSchemaGeneration() {
			base.FinishDataSchemaGeneration();

			int headerLevel = 1;
			int footerLevel = 1;
			int documentMapLevel = 1;

			// Count the number of grouping levels to generate for each so we know at the correct level whether to generate an _imm or a footer.
			NHeaderLevels = RecordedGroupings.Where(g => g.ShowHeader).Count();
			NFooterLevels = RecordedGroupings.Where(g => g.ShowFooter).Count();
			RequiredInvariantForFooters = Logic.RTbl.RequiredInvariantForFooterAggregates;
			NDocumentMapLevels = RecordedGroupings.Where(g => g.ShowDocumentMapEntry).Count();

			foreach (var g in RecordedGroupings) {
				// Generate the schema for the Header grouping level
				if (g.ShowHeader)
					GenerateSchemaForGroupHeader(headerLevel++, g);
				// Generate the schema for the Footer grouping level
				if (g.ShowFooter)
					GenerateSchemaForGroupFooter(footerLevel++, g);
				// Generate the schema for the Document Map entry (not Footer of Header)
				if (g.ShowDocumentMapEntry)
					GenerateSchemaForGroupDocumentMapLabel(documentMapLevel++, g);
			}
			// Reading g.Sort runs PreAnalyze and column analysis on each grouping's node, so it
			// must happen after the grouping schema loop above.
			var sort = RecordedGroupings.Where(g => !g.IsPerRecordGrouping).Select(g => g.Sort).Where(t => t.Value != null);
			if (staticSorting != null)
				sort = sort.Concat(staticSorting);
			// Removes duplicate sorts by expression value, keeping the first one. Grouping sorts
			// come before static sorts, so a grouping's direction takes precedence over a static
			// sort on the same value.
			sort = sort.Where(t => t.Value != null).GroupBy(t => t.Value).Select(tg => tg.First());
			if (sort.Count() > 0)
				Sorting = sort.ToList();
			else
				Sorting = null;
		}
		protected virtual void GenerateSchemaForGroupHeader(int level, groupingToApply g) {
			if (Logic.FormatAsSummary && level == NHeaderLevels)
				return;							// Don't need the bottom level in Format as Summary mode
			g.GenerateSchemaForGroupHeaderValue();			// always need the grouping value.
		}
		protected virtual void GenerateSchemaForGroupFooter(int level, groupingToApply g) {
		}
		protected virtual void GenerateSchemaForGroupDocumentMapLabel(int level, groupingToApply g) {
		}
		protected List<SortExpression> Sorting;
		public override void StartLayoutGeneration() {
			base.StartLayoutGeneration();

			// Set the sort criteria
			table.SortExpressions = Sorting;

			// Signal page breaks on each of the main grouping levels if/as appropriate. Note that the first required group is the last one of the two that we

			// generate (the outer grouping is an overall one so we generate it as the last thing before the child header/records/footer)
			bool pagebreak = false;
			// Walks up from the per-element body to the root. Every grouped row gets the table's
			// sort, and once an outer group breaks Between, each inner group that has no page
			// break of its own also gets a Between break.
			for (RDL2010.TableRow where = PerElementGrouping.Body; where != null; where = where.Parent) {
				if (where.HasGroup) {
					where.SortExpressions = table.SortExpressions;
					if (where.Group.PageBreak != null)
						pagebreak |= where.Group.PageBreak.BreakLocation == RDL2010.PageBreakType.Between;
					else if (pagebreak)
						where.Group.PageBreak = new RDL2010.PageBreak(RDL2010.PageBreakType.Between);
				}
			}
			var a = ValueTextbox(KB.K("No records match your criteria."));
			a.Visibility.Hidden = RDL2010.Expression.CountRows(null).IsNotZero;					// display No Values only if we got no values
			// Shown together with the "No records match your criteria." textbox: exactly one of
			// the two is visible, keyed on whether the dataset returned any rows at all.
			table.Visibility.Hidden = !RDL2010.Expression.CountRows(null).IsNotZero;				// Display table only if we got at least one value.
			Report.LastSection.Body.ReportItems.Add(a);
		}
		public override void FinishLayoutGeneration() {
			var groupings = (new groupingToApply[] { ReportLevelGrouping }).Concat(RecordedGroupings).Concat(
					// Create a per-record grouping for purposes of header/footer passing.
					new[] {
						new groupingToApply(
							this,
							new SortingGrouping(
								// Grouping here is a 'purely' artificial value - it is never actually appear in the ResultsSet as a single value, but instead
								// serves to loop over all values from the parent grouping indexed by their ParentTable's respective values.
								SqlExpression.CustomLeafNode(new Presentation.SearchValueWithData<GroupingValueExtraData>(null, default(GroupingValueExtraData), null, ObjectTypeInfo.Universe)),
								SortingGrouping.Orderings.Unordered,
								true,
								false,
								true,false,false,true,
								false),// Must unconditionally define a Header and footer at every invariance gate here, or risk losing page footers
							PerElementGrouping)
				}).ToArray();

			// Sized NFooterLevels + 2 because the artificial per-element grouping appended to the
			// list always shows a footer, and that grouping is not counted in NFooterLevels.
			var invariantForFooters = new InvarianceTrackerClass[NFooterLevels + 2];
			// We have do go through the forward passed creating Headers for 'outer' layers. so we only drop all the way down to the pre/post change value pair. At that point we can go back down
			var rgheaderGroupings = new int[] { -1 }.Concat(groupings.Select((g, i) => new { g, i }).Where(e => e.g.ShowHeader).Select(e => e.i)).ToArray();
			// Generate footers in reverse because it allows the InvarianceTrackers to be correct (inner group changes leave the 'after' value from outer groupings only).
			var rgdocumentMapGroupings = new int[] { -1 }.Concat(groupings.Select((g, i) => new { g, i }).Where(e => e.g.ShowDocumentMapEntry).Select(e => e.i)).ToArray();
			// The footer index array uses the same -1 prefix as the header array, so footer level
			// n gets its outer, current and inner grouping indices at positions n, n + 1 and n +
			// 2.
			var rgfooterGroupings = new int[] { -1 }.Concat(groupings.Select((g, i) => new { g, i }).Where(e => e.g.ShowFooter).Select(e => e.i)).ToArray();

			// Generate the Header layers
			{
				int outerGroupingIndex = 0;
				int currentGroupingIndex;
				int innerFooterGroupingIndex = 0;
				int innerDocumentMapGroupingIndex = 0;
				// The last grouping is the artificial per-element one. It is skipped here, and the
				// main record content is generated after this loop.
				for (currentGroupingIndex = 0; currentGroupingIndex < groupings.Length - 1; currentGroupingIndex++) {
					var g = groupings[currentGroupingIndex];
					// A Node of null means that we have no value to trigger an invariant (yet?)
					if (g.Node != null)
						InvarianceTracker.AssumeInvariant(g.Node);
					if (g.ShowHeader) {
						// Levels count the recorded groupings' headers from 1, as the schema pass does; the report-level grouping is level 0.
						CreateGroupHeader(outerGroupingIndex + (groupings[0].ShowHeader ? 0 : 1),
								groupings,
								rgheaderGroupings[outerGroupingIndex],
								rgheaderGroupings[outerGroupingIndex + 1],
								rgheaderGroupings[outerGroupingIndex + 2]);
						outerGroupingIndex++;
					}

					if (g.ShowDocumentMapEntry) {
						CreateDocumentMapLabel(innerDocumentMapGroupingIndex,
								groupings,
								rgdocumentMapGroupings[innerDocumentMapGroupingIndex],
								rgdocumentMapGroupings[innerDocumentMapGroupingIndex + 1],
								rgdocumentMapGroupings[innerDocumentMapGroupingIndex + 2]);
						innerDocumentMapGroupingIndex++;
					}

					if (g.ShowFooter)
						invariantForFooters[innerFooterGroupingIndex++] = new InvarianceTrackerClass(InvarianceTracker);
				}
				CreateMainRecordContent();

				// Generate the Footer layers. By doing it in the right order, we properly 'pass' on an invariant case to the footers that we produce. The current InvarianceTracker when we start
				// should be the final one, and when we hit iteration 0, the final group which means the tablix as a whole is a valid Invariant scope so we don't need
				// to go back and pickup any gates for earlier ones.
				while (--currentGroupingIndex >= 0) {
					if (groupings[currentGroupingIndex].ShowFooter) {
						// Restoring the tracker here drops any invariants that were added by
						// groupings nested inside this footer's level.
						InvarianceTracker = invariantForFooters[--innerFooterGroupingIndex];
						CreateGroupFooter(innerFooterGroupingIndex,
								groupings,
								rgfooterGroupings[innerFooterGroupingIndex],
								rgfooterGroupings[innerFooterGroupingIndex + 1],
								rgfooterGroupings[innerFooterGroupingIndex + 2]);
					}
				}
			}

			// The layout can end up with no rows or no columns, for example when nothing is
			// selected for display. This adds a single column and a message row so the tablix is
			// still well formed.
			if (table.RowHierarchy == null || table.ColumnHierarchy == null) {
				table.AddColumn(100, null);
				_ = new RDL2010.TableRow(OuterGrouping, ValueTablixCell((RDL2010.Expression)"No values selected for display in report", 1));
			}

			base.FinishLayoutGeneration();
		}
		protected virtual void CreateGroupHeader(int level, groupingToApply[] groupings, int outerGroupingIndex, int currentGroupingIndex, int innerGroupingIndex) {
			if (Logic.FormatAsSummary && level == NHeaderLevels)
				return;							// Don't need the bottom level in Format as Summary mode
			if (level > 0) {
				--level;
				RDL2010.Paragraph hack = null;
				for (int q = currentGroupingIndex; q > outerGroupingIndex; --q) {
					var g = groupings[q];
					if (g.Title != null) {
						var textruns = new List<RDL2010.TextRun>();
						textruns.Add(new RDL2010.TextRun(g.Title));
						textruns.Add(new RDL2010.TextRun(GeneralKeyBuilder.I(": ")));
						textruns.Add(g.GroupHeaderValueTextRun);
						var deletedtext = g.GroupHeaderValueDeletedAnnotation(" ");
						if (deletedtext != null)
							textruns.Add(new RDL2010.TextRun(deletedtext));
						bool isFirstParagraph = hack == null;
						hack = new RDL2010.Paragraph(textruns);
						if (isFirstParagraph)
							hack.SpaceAfter = new RDL2010.Size(Logic.RulePadding, RDL2010.Size.Units.Point);
						var headerTextbox = ValueTextbox(hack);
						headerTextbox.SetFontWeight(RDL2010.FontWeighting.Bold);
						// Header indentation is capped at 6 levels. If NHeaderLevels is 8,
						// availablelvls is 6, and levels 6 and 7 get a full-width row with no grey
						// background.
						int availablelvls = Math.Min(NHeaderLevels, 6);		// 6 here matches RDL specification for Header and paragraph heights (H1..H6).
						if (availablelvls > level) {
							headerTextbox.SetAlignment(RDL2010.TextAlignment.Right);
							headerTextbox.Style.BackgroundColor = (RDL2010.ColorExpr)Color.LightGray;
							headerTextbox.SetAlignment(RDL2010.TextAlignment.Right);
						}

						RDL2010.TableRow tr;
						// A level of 0 or below, or a level past the indentation cap, gets a
						// single full-width cell. Otherwise the header takes availablelvls - level
						// parts of the row and a blank textbox takes the remaining level parts;
						// with 4 levels and level 1 that is 3 parts to 1.
						if (level <= 0 || availablelvls <= level)
						    tr = new RDL2010.TableRow(null, new RDL2010.TablixCell(headerTextbox, -1));
						else {
						    RDL2010.HorizontalList columnContent = new RDL2010.HorizontalList(100);
						    columnContent.AddReportItem(headerTextbox, availablelvls - level);
						    columnContent.AddReportItem(new RDL2010.Textbox(new RDL2010.Expression[] { (RDL2010.StringExpr)" " }), level);

						    tr = new RDL2010.TableRow(null, new RDL2010.TablixCell(columnContent, -1));
						}
						// Each title row is inserted at position 0 while q counts down. The
						// outermost title therefore ends up first, and hack holds the paragraph of
						// the outermost title when the loop finishes.
						groupings[currentGroupingIndex].where.GroupHeader.InsertChild(0, tr);
						tr.KeepWithGroup = RDL2010.KeepWithGroup.After;
						NodesShownInGroupHeaders.Add(g.Node);
					}
				}
				// The spacing and the distinct-record count are added only to the outermost
				// title's paragraph. The count appears only when there are more than 5 distinct
				// primary keys, for example "  (12)".
				if (hack != null) {
					hack.SpaceBefore = new RDL2010.Size(Logic.RulePadding, RDL2010.Size.Units.Point);
					hack.TextRuns.Add(new RDL2010.TextRun((RDL2010.Expression.CountDistinct(PrimaryRecordKeyExpression, null) > 5L).Query<RDL2010.StringExpr>(
						RDL2010.Expression.Concat((RDL2010.Expression)"  (", RDL2010.Expression.CountDistinct(PrimaryRecordKeyExpression, null), (RDL2010.Expression)")"),
						(RDL2010.StringExpr)"")));
				}
				groupings[currentGroupingIndex].where.GroupHeader.KeepTogether = true;
				groupings[currentGroupingIndex].where.GroupHeader.KeepWithGroup = RDL2010.KeepWithGroup.After;
			} else if (ShowRecordCount) {
				RDL2010.LongExpr count;
				// If no primary record path was set, rows are counted instead of distinct keys.
				// The two counts can differ when joins repeat a record.
				if (PrimaryRecordKeyExpression == null)
					count = RDL2010.Expression.CountRows(null);
				else
					count = RDL2010.Expression.CountDistinct(PrimaryRecordKeyExpression, null);

				RDL2010.Textbox a = ValueTextbox(new RDL2010.Paragraph((RDL2010.Expression)KB.K("Total number of records:"), GeneralKeyBuilder.I(" "), count));
				groupings[currentGroupingIndex].where.GroupHeader.InsertChild(0, new RDL2010.TableRow(null, new RDL2010.TablixCell(a, -1)));
			}
		}
		protected virtual void CreateGroupFooter(int level, groupingToApply[] groupings, int outerGroupingIndex, int currentGroupingIndex, int innerGroupingIndex) {
		}
		protected virtual void CreateDocumentMapLabel(int level, groupingToApply[] groupings, int outerGroupingIndex, int currentGroupingIndex, int innerGroupingIndex) {
			if (level > 0) {
				// The label joins, with " / ", the values of every grouping from just inside the
				// previous map level down to the current one.
				var l = groupings.Skip(outerGroupingIndex + 1).Take(currentGroupingIndex - outerGroupingIndex);
				var current = groupings[currentGroupingIndex];
				current.DocumentMapLabel = Call<RDL2010.StringExpr>(ConcatenateWithDelimiter, new RDL2010.StringExpr[] { new RDL2010.StringExpr(" / ") }.Concat(l.Select(g => g.GroupHeaderValueFullyFormattedText)).ToArray());
				NodesShownInDocumentMap.UnionWith(l.Select(g => g.Node));
			}
		}

	}
}
