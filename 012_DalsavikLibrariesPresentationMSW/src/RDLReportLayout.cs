using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;

using Dalsavik.Libraries.Collections;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Permissions;
using Dalsavik.Libraries.Presentation.MSWindows.Resources;
using Dalsavik.Libraries.RDL2010;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.TypeInfo;

using DataSet = Dalsavik.Libraries.RDL2010.DataSet;
using Image = System.Drawing.Image;
using Rectangle = Dalsavik.Libraries.RDL2010.Rectangle;
using Size = Dalsavik.Libraries.RDL2010.Size;
using XAF = Dalsavik.Libraries.XAF.UI;

namespace Dalsavik.Libraries.Presentation.MSWindows {
	/// <summary>
	/// Extends ReportUI for a few goodies involved in using BaseUI highlevel objects to construct the report.
	/// </summary>
	public class RDLReportLayout : CommonControlBase, IReportUI, ICommonUIBase {
		protected readonly RTbl RTbl;

		/// <summary>
		/// The ReportLogic.ViewerLogic object for this ReportUI's UI.
		/// </summary>
		protected readonly NewReportViewLogic ViewerLogic;
		public SqlExpression LoadTimeLinkageFilter;

		/// <summary>
		/// The forest that this report is a part of, and the one in which UIFactory should be accessed.
		/// </summary>
		protected readonly RDLReportForestLayout Owner;

		/// <summary>
		/// Names a report code function and its definition text; the function name is stored with
		/// the "Code." prefix so the call expression refers to the report's own code block.
		/// </summary>
		public class ReportCode {
			public readonly string FunctionName;
			public readonly string CodeDefinition;
			public ReportCode([Invariant]string functionName, [Invariant]string codeDefinition) {
				FunctionName = GeneralKeyBuilder.I("Code.") + functionName;
				CodeDefinition = codeDefinition;
			}
		}

		/// <summary>
		/// The loaded report library functions this report layout contains.
		/// </summary>
		private readonly Set<ReportCode> LoadedCode = new Set<ReportCode>();

		/// <summary>
		/// Report function that turns a byte array into a hex string, used so blob columns can
		/// serve as group expressions; it returns Nothing for a null array.
		/// </summary>
		private ReportCode ByteArrayToHexString = new ReportCode("ByteArrayToHexString", "\r\n\t\t\tPublic Function ByteArrayToHexString(bytes as Byte()) as String\r\n\t\t\t\tif bytes is Nothing then\r\n\t\t\t\t\texit Function\r\n\t\t\t\tend if\r\n\t\t\t\tdim c as Char()\r\n\t\t\t\tc = new Char(bytes.Length * 2) {}\r\n\t\t\t\tdim b as Integer\r\n\t\t\t\tfor i as Integer = 0 to bytes.Length-1\r\n\t\t\t\t\tb = bytes(i) >> 4\r\n\t\t\t\t\tc(i * 2) = ChrW(55 + b + (((b-10)>>31) and -7))\r\n\t\t\t\t\tb = bytes(i) and &H0F\r\n\t\t\t\t\tc(i * 2 + 1) = ChrW(55 + b + (((b-10)>>31) and -7))\r\n\t\t\t\tnext i\r\n\t\t\t\tByteArrayToHexString = new string(c)\r\n\t\t\tEnd Function\r\n");

		/// <summary>
		/// Calls the given code including it into the report if it is not already. 
		/// </summary>
		/// <typeparam name="T">The type of result needed.</typeparam>
		/// <param name="code">Code object describing the report function and its definition</param>
		/// <param name="args">The arguments for the given code section</param>
		/// <returns>The call expression for the given code section.</returns>
		public T Call<T>(ReportCode code, params Expression[] args) where T : Expression, new() {
			// The definition is added to the report at most once per layout, however many
			// expressions call it; later calls only build the call expression.
			if (!LoadedCode.Contains(code)) {
				LayoutObject.AddCode(code.CodeDefinition);
				LoadedCode.Add(code);
			}

			return Expression.Func<T>(code.FunctionName, args);
		}

		private Report LayoutObject;
		private Tablix MainTable;
		private List<TablixMember> GroupContentSections = new List<TablixMember>();
		private readonly List<ColumnInfo> Columns = new List<ColumnInfo>();
		public static readonly Size VerticalEpsilon = new Size(0.001, Size.Units.Inch);

		private const double labelShare = .30;

		private class ColumnInfo {
			public readonly Key Header;
			public readonly TypeInfo.TypeInfo TypeInfo;
			public readonly CtorArgCollection Fmt;
			public readonly ReportItem ColumnItem;
		}

		/// <summary>
		/// Builds an empty report with one dynamic data source, one data set and the main table
		/// bound to it, then registers the layout in the forest under the data set name.
		/// </summary>
		public RDLReportLayout(XAFClient db, NewReportViewLogic viewerLogic, RDLReportForestLayout reportForest)
			: base(reportForest.UIFactory, null) {
			ViewerLogic = viewerLogic;
			Owner = reportForest;
			LogicObject = ReportLogic.Create(this, db, ViewerLogic);
			LayoutObject = new Report();
			LayoutObject.DataSources.Add(new DataSource(new ConnectionProperties(GeneralKeyBuilder.I("DYNAMIC"), (StringExpr)"")));

			LayoutObject.DataSets.Add(new DataSet(new Query(LayoutObject.DataSources[0])));

			MainTable = new Tablix();
			MainTable.DataSet = LayoutObject.DataSets[0];
			// Name is read from the data set, so the data set must exist before the layout is
			// registered.
			Owner.Reports.Add(Name, this);
		}

		private static readonly Size LabelSpacing = new Size(10, Size.Units.Point);

		/// <summary>
		/// Sets up the page geometry and the single column main table, lets the report logic fill
		/// the rows, then closes the innermost group and fixes widths.
		/// </summary>
		public void CreateLayout() {
			LayoutObject.ReportSections = new List<ReportSection>() { new ReportSection() };
			Size bodyWidth = new Size(PageWidth - MarginLeft - MarginRight, Size.Units.Inch);
			LayoutObject.LastSection.Page.PageHeight = new Size(PageHeight, Size.Units.Inch);
			LayoutObject.LastSection.Page.PageWidth = new Size(PageWidth, Size.Units.Inch);
			LayoutObject.LastSection.Page.BottomMargin = new Size(MarginBottom, Size.Units.Inch);
			LayoutObject.LastSection.Page.TopMargin = new Size(MarginTop, Size.Units.Inch);
			LayoutObject.LastSection.Page.LeftMargin = new Size(MarginLeft, Size.Units.Inch);
			LayoutObject.LastSection.Page.RightMargin = new Size(MarginRight, Size.Units.Inch);
			LayoutObject.LastSection.Body.Height = Size.Zero;
			LayoutObject.LastSection.Body.AddReportItem(MainTable);
			// We will generate a 1-column table for the main heirarchy - the typical 2 column label/value will be
			// generated by subordinate nested tables - this is so we can generate the single story page as a subreport
			// and insert it into the main report with a 0 height and get the sectioning and page breaks algorithm as desired.
			// Ideally all data would present in a 2 column style with a single Header Section row spanning both columns.
			TablixMember rowMember = new TablixMember();
			// The main table always has exactly one column; label/value pairs live in nested
			// tables inside its cells.
			MainTable.TablixColumnHierarchy.TablixMembers.Add(rowMember);
			MainTable.TablixBody.TablixColumns.Add(new TablixColumn());
			// The one inch width is a unit placeholder; SetWidth later scales it to the body
			// width.
			MainTable.TablixBody.TablixColumns[0].Width = new Size(1, Size.Units.Inch);
			TablixMember mainContentMember = new TablixMember();
			MainTable.TablixRowHierarchy.TablixMembers.Add(mainContentMember);
			MainTable.TablixBody.TablixRows.Add(new TablixRow());
			GroupContentSections.Add(mainContentMember);
			// The query table name must equal the data set name or the data will not bind to the
			// report.
			ReporterLogic.QueryData.Tables[0].TableName = LayoutObject.DataSets[0].Name; // Must be EXACTLY the same!
			foreach (DataColumn c in ReporterLogic.QueryData.Tables[0].Columns)
				LayoutObject.DataSets[0].Fields.Add(new Field(c.ColumnName));
			ReporterLogic.CreateLayout();
			// Create a group level for all those items that aren't in a repetition  -
			// We need a group with no expressions (despite any grouping context containers generated) because every TablixMember has to be in a group.
			GroupContentSections[GroupContentSections.Count - 1].Group = new Group();
			// Rows with no cell get an empty zero height rectangle, since every row needs a cell.
			foreach (var row in MainTable.TablixBody.TablixRows)
				if (row.TablixCells == null || row.TablixCells.Count == 0) {
					Rectangle r = new Rectangle(null);
					r.Height = Size.Zero;
					row.TablixCells.Add(new TablixCell(r));
					row.Height = r.Height;
				}
			// Do an initial guess as to sections widths based on maximal possibilities
			SetWidth(MainTable, bodyWidth);
		}

		/// <summary>
		/// Column widths are treated as multiples of one inch; for example a 1 inch column in a 6.5
		/// inch body becomes 6.5 inches.
		/// </summary>
		private static void SetContentsWidths(Tablix table, Size width) {
			double scale = width / new Size(1, Size.Units.Inch);
			foreach (TablixColumn column in table.TablixBody.TablixColumns)
				column.Width = column.Width.Value * scale;
			SetContentsWidths(table.TablixBody.TablixRows, table);
		}

		private static void SetContentsWidths(IEnumerable<TablixRow> rows, Tablix table) {
			foreach (TablixRow row in rows) {
				int columnIndex = 0;
				foreach (TablixCell cell in row.TablixCells) {
					Size cellWidth = Size.Zero;
					// A cell spanning several columns gets the sum of their widths; columnIndex
					// moves past every spanned column.
					int span = cell.CellContents.ColSpan ?? 1;
					while (--span >= 0)
						cellWidth += table.TablixBody.TablixColumns[columnIndex++].Width.Value;
					if (cell.CellContents.ReportItem != null)
						SetWidth(cell.CellContents.ReportItem, cellWidth);
				}
			}
		}

		/// <summary>
		/// Left and right padding are taken off before the width is passed on to the item's
		/// contents.
		/// </summary>
		private static void SetWidth(ReportItem item, Size width) {
			item.Width = width;
			if (item.HasStyle) {
				SizeExpr padding = item.Style.PaddingLeft;
				if (padding != null)
					width -= padding.TypedValue;
				padding = item.Style.PaddingRight;
				if (padding != null)
					width -= padding.TypedValue;
			}
			Rectangle rectangle = item as Rectangle;
			Tablix table = item as Tablix;
			if (rectangle != null) {
				SetWidthsAndLefts(rectangle.ReportItems, width);
				return;
			}
			if (table != null)
				SetContentsWidths(table, width);
		}

		/// <summary>
		/// Lefts and widths of rectangle children scale by the same factor; a child with no width
		/// takes the rest of the space from its left edge, or zero.
		/// </summary>
		private static void SetWidthsAndLefts(IEnumerable<ReportItem> items, Size width) {
			double scale = width / new Size(1, Size.Units.Inch);
			foreach (ReportItem item in items) {
				item.Left = scale * item.Left;
				Size? scaledWidth = item.Width * scale;
				SetWidth(item, scaledWidth ?? (width - item.Left) ?? Size.Zero);
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public Stream RDLStream {
			get {
				return LayoutObject.ValueAsStream(Encoding.UTF8);
			}
		}
		public string Name { get { return LayoutObject.DataSets[0].Name; } }
		private double PageWidth { get { return Owner.PageWidth; } }
		private double PageHeight { get { return Owner.PageHeight; } }
		private double MarginLeft { get { return Owner.MarginLeft; } }
		private double MarginRight { get { return Owner.MarginRight; } }
		private double MarginTop { get { return Owner.MarginTop; } }
		private double MarginBottom { get { return Owner.MarginBottom; } }
		public ReportLogic ReporterLogic { get { return (ReportLogic)LogicObject; } }
		/// <summary>
		/// Each new level turns the current innermost content member into a group on the given
		/// values, with six child members: context, header, footer, contents, page and footer
		/// hider.
		/// </summary>
		public void CreateGroupingLevel(ReportLogic.PageBreak pageBreak, params ReportLogic.QueryColumnManager.QueryColumn[] groupingValues) {
			TablixMember parentGroup = GroupContentSections[GroupContentSections.Count - 1];
			TablixMember groupingContext = new TablixMember();
			TablixMember header = new TablixMember();
			TablixMember footer = new TablixMember();
			TablixMember contents = new TablixMember();
			TablixMember page = new TablixMember();
			TablixMember footerHiderForGroup = new TablixMember();
			parentGroup.Group = new Group();
			parentGroup.Group.GroupExpressions = new List<Expression>();
			// Blob values are grouped by their hex string form rather than the raw field.
			foreach (var x in groupingValues)
				if (x.ActualTypeInfo is BlobTypeInfo)
					parentGroup.Group.GroupExpressions.Add(Call<StringExpr>(ByteArrayToHexString, Expression.Field<Expression>(x.ColumnName)));
				else
					parentGroup.Group.GroupExpressions.Add(Expression.Field<Expression>(x.ColumnName));
			parentGroup.TablixMembers = new List<TablixMember>();
			parentGroup.TablixMembers.Add(groupingContext);
			parentGroup.TablixMembers.Add(header);
			parentGroup.TablixMembers.Add(footer);
			parentGroup.TablixMembers.Add(contents);
			parentGroup.TablixMembers.Add(page);
			parentGroup.TablixMembers.Add(footerHiderForGroup);

			// Adds five rows, one for each new member apart from the contents member, which
			// becomes the next level's parent.
			for (int count = 5; --count >= 0; )
				MainTable.TablixBody.TablixRows.Add(new TablixRow());
			GroupContentSections.Add(contents);
		}

		/// <summary>
		/// Rows are laid out as three per level (header, contents, footer) from the outermost
		/// level, then two per level (page eject, footer hider) counted back from the end.
		/// </summary>
		public void SetContent(int groupLevel, GroupSections section, CommonLogicBase.ContainerNodeContent contents) {
			// 0 level is the body (outside any grouping heirarchy)
			int insertAt = (GroupContentSections.Count - groupLevel) * 3;
			int groupLevelIndex = GroupContentSections.Count - groupLevel - 1;
			// Level 0 is the body outside any grouping, which has only one section.
			if (groupLevel == 0)
				section = GroupSections.GroupIdentification;
			switch (section) {
			case GroupSections.GroupIdentification:
				insertAt = groupLevelIndex * 3;
				break;
			case GroupSections.GroupInvariants:
				insertAt = groupLevelIndex * 3 + 1;
				break;
			case GroupSections.GroupSummaries:
				insertAt = groupLevelIndex * 3 + 2;
				break;
			case GroupSections.GroupContentHeader:
				// For example with 2 grouping levels (11 rows) and level index 0, page eject goes in
				// row 9 and the footer hider in row 10.
				insertAt = GroupContentSections.Count * 5 - groupLevelIndex * 2 - 6;
				break;
			case GroupSections.GroupIdentificationForSummaries:
				insertAt = GroupContentSections.Count * 5 - groupLevelIndex * 2 - 5;
				break;
			}
			var container = CreateGroupContent(contents);
			// A TablixItem {} is removed by the minimizing layout, whereas a TablixItem {Rectangle{containervisibilityexpr, contents}} is not.
			var cell = new TablixCell((ReportItem)(object)container);
			MainTable.TablixBody.TablixRows[insertAt].TablixCells.Add(cell);
			// Row height is the container's preferred vertical size, taken in points.
			MainTable.TablixBody.TablixRows[insertAt].Height = new Size(container.Arranger.Info.Vertical.Preferred.Value, Size.Units.Point);
		}

		public void SetMapText(int groupLevel, SqlExpression textExpression) {
			TablixMember group = GroupContentSections[GroupContentSections.Count - groupLevel];
			group.Group.DocumentMapLabel = Expression.Constant(Strings.IFormat("Group level {0} map text", groupLevel));
		}

		/// <summary>
		/// Makes sure the query column exists as a field of the data set before an expression
		/// refers to it.
		/// </summary>
		private string GetQueryColumnName(DBI_Path path) {
			string result=ReporterLogic.GetQueryColumnName(path);
			if (!MainTable.DataSet.Fields.Exists(f=>f.Name==result))
				MainTable.DataSet.Fields.Add(new Field(result));
			return result;
		}
		private string GetQueryColumnName(SqlExpression expr) {
			string result=ReporterLogic.GetQueryColumnName(expr);
			if (!MainTable.DataSet.Fields.Exists(f=>f.Name==result))
				MainTable.DataSet.Fields.Add(new Field(result));
			return result;
		}
		/// <summary>
		/// Fit Image proportional
		/// </summary>
		/// <param name="source">Image source</param>
		/// <param name="maxW">Max width</param>
		/// <param name="maxH">Max height</param>
		/// <returns>Image</returns>
		private static Image ImageFitProportional(Image source, int maxW, int maxH) {
			float f1 = (float)maxW / (float)(source.Width == 0 ? 1 : source.Width);
			float f2 = (float)maxH / (float)(source.Height == 0 ? 1 : source.Height);
			if (f2 < f1)
				f1 = f2;
			if (f1 >= 1)
				return new Bitmap(source);
			return new Bitmap(source, (int)(source.Width * f1), (int)(source.Height * f1));
		}

		private static void CreatAdditionalSubreportLinkages(Subreport subreport, TblLayoutNode node) {
		}

		protected override XAF.UI.IControl CreateBrowsette(TblLeafNode leafNode, Fmt.ShowReferencesArg browsetteArg, ref Key label, Tbl tbl, Settings.Container settingsContainer, XAFClient db, bool takeDBCustody, XAF.UI.IDisablerProperties disabler, bool doExport) {
			// Need to construct a subreport
			NewReportViewLogic child = ReporterLogic.ViewerLogic.GetChildAreaViewerLogic(leafNode);
			if (child == null)
				return null;
			// The child layout registers itself with the same forest, so its name can be used for
			// the subreport reference.
			RDLReportLayout r = new RDLReportLayout(DB, child, Owner);
			r.ReporterLogic.CreateQuery();
			XAF.UI.IControl area = (XAF.UI.IControl)(object)new Subreport(r.Name);
			XAF.UI.IControl label2 = UIFactory.CreateGroupBox(label, area);
			// The group box now owns the label, so the caller must not also place it.
			label = null; // Don't pass responsibility for label to parent
			r.CreateLayout();
			return label2;
		}

		protected override CommonLogicBase.TblLayoutNodeInfoBase CreateTblLayoutNodeInfo(TblLayoutNode leafNode, Fmt fmt, XAF.UI.IControl geometricControl, XAF.UI.MultiDisablerIfAllEnabled writeableDisabler, XAF.UI.MultiDisablerIfAllEnabled enabledDisabler) {
			return new TblLayoutNodeInfo(leafNode);
		}

		protected override CommonLogicBase.TblLayoutNodeInfoBase CreateRowTblLayoutNodeInfo(CommonLogicBase.ContainerNodeContent contents) {
			return new TblLayoutNodeInfo(contents);
		}

		public class TblLayoutNodeInfo : CommonLogicBase.TblLayoutNodeInfoBase {
			public TblLayoutNodeInfo(TblLayoutNode definingNode)
				: base(definingNode) {
			}
			public TblLayoutNodeInfo(CommonLogicBase.ContainerNodeContent content)
				: base(content) {
			}
		}
	}
}
