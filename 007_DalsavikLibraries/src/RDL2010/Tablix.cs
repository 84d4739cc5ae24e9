/*
 * Models an RDL Tablix and its parts (corner, body, row and column hierarchies, members and
 * columns) as objects that write themselves into XML through AddProperties and report through
 * HasContent whether anything was set. Most child objects and lists are created by their property
 * getters on first read, so merely reading a property makes its backing field non-null, while the
 * HasContent checks and serialization read the fields directly. SetWidth turns fixed and percent
 * column widths into absolute sizes, spreads the columns over a number of pages, and then sizes
 * each cell's report item to the columns it spans. TablixMember offers Mergable and Merge to
 * combine two members whose single-valued settings do not clash.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Linq;
using System.Diagnostics;

namespace Dalsavik.Libraries.RDL2010 {
	/// <summary>
	/// After much experimentation and preliminary disaster, we believe the width must be "large enough" to accommodate a set of columns that each span a page in
	/// their entirety - eg. width of the page is larger than the internal width of the page, leading to vertical scrolling.
	/// </summary>
	public class Tablix : DataRegion {
		/// <summary>
		/// Inherited properties are written first, then the Tablix children and flags in this fixed
		/// order.
		/// </summary>
		protected override void AddProperties(XmlElement node) {
			base.AddProperties(node);
			Helpers.AddProperty(Cardinality.Optional, node, pTablixCorner);
			Helpers.AddProperty(Cardinality.Required, node, pTablixBody);
			Helpers.AddProperty(Cardinality.Required, node, pTablixColumnHierarchy);
			Helpers.AddProperty(Cardinality.Required, node, pTablixRowHierarchy);
			Helpers.AddProperty(Cardinality.Optional, node, "LayoutDirection", pLayoutDirection);
			Helpers.AddProperty(Cardinality.Optional, node, "GroupsBeforeRowHeader", pGroupsBeforeRowHeader);
			Helpers.AddProperty(Cardinality.Optional, node, "RepeatColumnHeaders", pRepeatColumnHeaders);
			Helpers.AddProperty(Cardinality.Optional, node, "RepeatRowHeaders", pRepeatRowHeaders);
			Helpers.AddProperty(Cardinality.Optional, node, "FixedColumnHeaders", pFixedColumnHeaders);
			Helpers.AddProperty(Cardinality.Optional, node, "FixedRowHeaders", pFixedRowHeaders);
			Helpers.AddProperty(Cardinality.Optional, node, "OmitBorderOnPageBreak", pOmitBorderOnPageBreak);
			Helpers.AddProperty(Cardinality.Optional, node, "KeepTogether", pKeepTogether);
		}

		internal override bool HasContent {
			get {
				// hasContent is ORed with itself, so once true it stays true even if values are
				// cleared later.
				hasContent = hasContent || base.HasContent || IsUsed(pTablixBody) || IsUsed(pTablixCorner) || IsUsed(pTablixColumnHierarchy) || IsUsed(pTablixRowHierarchy) || pLayoutDirection.HasValue || pGroupsBeforeRowHeader.HasValue || pRepeatColumnHeaders.HasValue || pFixedColumnHeaders.HasValue || pOmitBorderOnPageBreak.HasValue || pOmitBorderOnPageBreak.HasValue || pKeepTogether.HasValue;
				return hasContent;
			}
		}

		public override bool HasSubContent {
			get {
				// Reads the field rather than the property, so checking this never creates an
				// empty body.
				return pTablixBody != null && IsUsed(pTablixBody.TablixRows);
			}
		}

		public Tablix() {
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public TablixCorner TablixCorner {
			// Each child getter creates and caches an empty object on first read, so callers can
			// chain into it without null checks; assigning null makes the next read create a fresh
			// one.
			get { return pTablixCorner ?? (pTablixCorner = new TablixCorner()); }
			set { pTablixCorner = value; }
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public TablixBody TablixBody {
			get { return pTablixBody ?? (pTablixBody = new TablixBody()); }
			set { pTablixBody = value; }
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public TablixHierarchy TablixColumnHierarchy {
			// The default created here is the column subclass, but any TablixHierarchy can be
			// assigned.
			get { return pTablixColumnHierarchy ?? (pTablixColumnHierarchy = new TablixColumnHierarchy()); }
			set { pTablixColumnHierarchy = value; }
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public TablixHierarchy TablixRowHierarchy {
			get { return pTablixRowHierarchy ?? (pTablixRowHierarchy = new TablixRowHierarchy()); }
			set { pTablixRowHierarchy = value; }
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public LayoutDirectionChoice? LayoutDirection {
			get { return pLayoutDirection; }
			set { pLayoutDirection = value; }
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public int? GroupsBeforeRowHeader {
			get { return pGroupsBeforeRowHeader; }
			set { pGroupsBeforeRowHeader = value; }
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public bool? RepeatColumnHeaders {
			get { return pRepeatColumnHeaders; }
			set { pRepeatColumnHeaders = value; }
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public bool? RepeatRowHeaders {
			get { return pRepeatRowHeaders; }
			set { pRepeatRowHeaders = value; }
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public bool? FixedColumnHeaders {
			get { return pFixedColumnHeaders; }
			set { pFixedColumnHeaders = value; }
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public bool? FixedRowHeaders {
			get { return pFixedRowHeaders; }
			set { pFixedRowHeaders = value; }
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public bool? OmitBorderOnPageBreak {
			get { return pOmitBorderOnPageBreak; }
			set { pOmitBorderOnPageBreak = value; }
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public bool? KeepTogether {
			get { return pKeepTogether; }
			set { pKeepTogether = value; }
		}

		/// <summary>
		/// width is the total for all pages and pages the number of page-wide slices it is cut
		/// into. Column widths are computed into a local array, written back to the columns, and
		/// then pushed down to every cell's report item.
		/// </summary>
		public override void SetWidth(Size width, int pages = 1) {
			Size presetsWidth = Left ?? Size.Zero;
			foreach (TablixColumn column in TablixBody.TablixColumns) {
				// Columns with no width at all default to 100 percent, and a percent width always
				// wins over a fixed one, which is cleared here.
				if (column.Width == null && column.PercentWidth == null) {
					column.PercentWidth = 100;
				} else if(column.PercentWidth != null) {
					column.Width = null;
				}
			}
			// sizes starts with the fixed widths (zero for percent columns), and percentageSizes
			// holds the percent values (zero for fixed columns).
			TablixColumn[] thisColumns = TablixBody.TablixColumns.ToArray();
			Size[] sizes = new Size[thisColumns.Length];
			double[] percentageSizes = new double[thisColumns.Length];
			for (int i = 0; i < thisColumns.Length; i++) {
				if (thisColumns[i].PercentWidth != null) {
					percentageSizes[i] = thisColumns[i].PercentWidth.Value;
				}

				sizes[i] = thisColumns[i].Width ?? Size.Zero;
			}
			// Requires at least one column: Aggregate without a seed throws on an empty array.
			presetsWidth = sizes.Aggregate((s, e) => s + e);
			Size remainingWidth = width - presetsWidth;
			double percentageSum = thisColumns.Sum(x => x.PercentWidth ?? 0.0);
			// With no percent columns the method stops here, so fixed widths are left as they are
			// and no page spreading or cell sizing happens.
			if (percentageSum == 0) return;
			Size pageWidth = width / pages;
			for (int i = 0; i < thisColumns.Length; i++) {
				if (thisColumns[i].PercentWidth != null) {
					// Remaining width and percent sum shrink after each column, so the last
					// percent column takes exactly what is left. Example: width 10cm, one fixed
					// 2cm column and two 50 percent columns: remaining is 8cm, the first gets
					// 50/100*8 = 4cm, leaving 4cm and sum 50, and the second gets 50/50*4 = 4cm.
					sizes[i] = percentageSizes[i] / percentageSum * remainingWidth;
					remainingWidth -= sizes[i];
					percentageSum -= percentageSizes[i];
				}
				// No single column, fixed or percent, may be wider than one page.
				if (sizes[i] > pageWidth) {
					sizes[i] = pageWidth;
				}
			}

			// Distribute fewer columns onto each page to avoid horizontal scrolling
			int startColumn = 0;
			// Every page but the last takes a run of columns starting at startColumn, and the last
			// page takes whatever is left over.
			for (int page = 0; page < pages - 1; page++) {
				presetsWidth = sizes[startColumn];
				// The bound Length - pages + page + 1 leaves at least one column for every later
				// page, and a column joins while half of it still fits. Example: four 4cm columns
				// over two 10cm pages have a bound of 3, so columns 0 to 2 join (4, 8, then 8 + 2
				// <= 10) and presetsWidth ends at 12cm, giving factor 10/12.
				int endColumn;
				// Columns from left to right are aggregated onto a page until one more column at most would require scrolling
				for (endColumn = startColumn + 1; endColumn < thisColumns.Length - pages + page + 1 && presetsWidth + sizes[endColumn] * 0.5 <= pageWidth; presetsWidth += sizes[endColumn], endColumn++) {
					// Empty block
				}
				// The width of the columns on a page is increased such that the columns fill the page exactly
				double factor = pageWidth / presetsWidth;
				for(int c = startColumn; c < endColumn; c++) {
					sizes[c] *= factor;
				}
				// All the remaining columns (excluding the last ones with horizontal scrolling) are decreased until they fit on the horizontal page size
				for (int c = endColumn; c < thisColumns.Length; c++) {
					// Dividing by a factor below 1 enlarges these columns instead: in the example
					// above, the fourth column grows from 4cm to 4.8cm.
					sizes[c] = (sizes[c] / factor < pageWidth) ? sizes[c] / factor : pageWidth;
				}

				startColumn = endColumn;
			}
			
			// Every column now has a Width, which the Width.Value reads below depend on.
			for (int i = 0; i < thisColumns.Length; i++) {
				thisColumns[i].Width = sizes[i];
			}
			// Also set the width of cells and inner tablices
			int columns = TablixBody.TablixColumns.Count;
			foreach (var row in TablixBody.TablixRows) {
				List<TablixCell> cells = row.TablixCells;
				// The cell index c doubles as the column index, so each row must list one cell per
				// column, including the cells covered by a span.
				for (int c = 0; c < cells.Count; c++) {
					if (cells[c].CellContents != null) {
						int colSpan = cells[c].CellContents.ColSpan ?? 1;
						if (colSpan < 0) { // negative values indicate a distance from the right side of the report
							// Example: with 5 columns, a cell at c = 1 with ColSpan -1 gets 5 - 1
							// - 1 + 1 = 4 and spans columns 1 to 4, through the last column. The
							// positive value is stored back on the cell.
							cells[c].CellContents.ColSpan = (colSpan = columns + colSpan - c + 1);
						}
						Size cellSize = new Size();
						// The loop counts colSpan down, adding the widths of columns c + colSpan -
						// 1 down to c.
						while (colSpan-- > 0) {
							cellSize += TablixBody.TablixColumns[c+colSpan].Width.Value;
						}
						if (cells[c].CellContents.ReportItem != null) {
							// Inner report items, such as nested tablices, get the summed width of
							// the columns they span.
							cells[c].CellContents.ReportItem.SetWidth(cellSize);
						}
					}
				}
			}
		}

		private TablixCorner pTablixCorner;
		private TablixBody pTablixBody;
		private TablixHierarchy pTablixColumnHierarchy;
		private TablixHierarchy pTablixRowHierarchy;
		private LayoutDirectionChoice? pLayoutDirection;
		private int? pGroupsBeforeRowHeader;
		private bool? pRepeatColumnHeaders;
		private bool? pRepeatRowHeaders;
		private bool? pFixedColumnHeaders;
		private bool? pFixedRowHeaders;
		private bool? pOmitBorderOnPageBreak;
		private bool? pKeepTogether;
	}

	/// <summary>
	/// Holds the rows of the tablix corner, each with its own list of corner cells; both lists are
	/// created on first read of their property.
	/// </summary>
	public class TablixCorner : RdlBase {
		protected override void AddProperties(XmlElement node) {
			Helpers.AddNestedProperties<TablixCornerRow>(Cardinality.Required, node, "TablixCornerRows", pTablixCornerRows);
		}

		internal override bool HasContent {
			get {
				hasContent = hasContent || base.HasContent || IsUsed(pTablixCornerRows);
				return hasContent;
			}
		}

		public TablixCorner() {
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public List<TablixCornerRow> TablixCornerRows {
			get { return pTablixCornerRows ?? (pTablixCornerRows = new List<TablixCornerRow>()); }
			set { pTablixCornerRows = value; }
		}

		private List<TablixCornerRow> pTablixCornerRows;
	}

	public class TablixCornerRow : RdlBase {
		protected override void AddProperties(XmlElement node) {
			Helpers.AddNestedProperties<TablixCornerCell>(Cardinality.Required, node, "TablixCornerCells", pTablixCornerCells);
		}

		internal override bool HasContent {
			get {
				hasContent = hasContent || base.HasContent || IsUsed(pTablixCornerCells);
				return hasContent;
			}
		}

		public TablixCornerRow() { }

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public List<TablixCornerCell> TablixCornerCells {
			get { return pTablixCornerCells ?? (pTablixCornerCells = new List<TablixCornerCell>()); }
			set { pTablixCornerCells = value; }
		}

		private List<TablixCornerCell> pTablixCornerCells;
	}

	// Provides access to the Tablix Members including convience methods for using the tablix like an array.
	public abstract class TablixHierarchy : RdlBase, ITablixMembers {
		protected override void AddProperties(XmlElement node) {
			Helpers.AddNestedProperties<TablixMember>(Cardinality.Any, node, "TablixMembers", pTablixMembers);
		}

		internal override bool HasContent {
			get {
				// Counts as content as soon as the member list exists, even when it is empty.
				hasContent = hasContent || base.HasContent || pTablixMembers != null;
				return hasContent;
			}
		}

		/// <summary>
		/// ToList copies the sequence, so later changes to the source are not seen by the
		/// hierarchy.
		/// </summary>
		public TablixHierarchy(IEnumerable<TablixMember> m = null) {
			if (m != null) {
				TablixMembers = m.ToList();
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public List<TablixMember> TablixMembers {
			get { return pTablixMembers ?? (pTablixMembers = new List<TablixMember>()); }
			set { pTablixMembers = value; }
		}
		/// <summary>
		/// Reading needs an existing list and a valid index. Writing at an index equal to the count
		/// appends through Add, which also creates the list, so members can be filled like an array
		/// in ascending order; any other index replaces an existing entry.
		/// </summary>
		public TablixMember this[int index] {
			get {
				return pTablixMembers[index];
			}
			set {
				if ((pTablixMembers?.Count ?? 0) == index) {
					Add(value);
				} else {
					pTablixMembers[index] = value;
				}
			}
		}
		/// <summary>
		/// Returns the added member so the caller can keep configuring it.
		/// </summary>
		public TablixMember Add(TablixMember n) {
			TablixMembers.Add(n);
			return n;
		}

		private List<TablixMember> pTablixMembers;
	}
	public class TablixRowHierarchy : TablixHierarchy {
		public TablixRowHierarchy(IEnumerable<TablixMember> m = null) : base(m) { }
	}
	public class TablixColumnHierarchy : TablixHierarchy {
		public TablixColumnHierarchy(IEnumerable<TablixMember> m = null) : base(m) { }
	}
	public class TablixMember : RdlBase, ITablixMembers {
		protected override void AddProperties(XmlElement node) {
			Helpers.AddProperty(Cardinality.Optional, node, pGroup);
			Helpers.AddNestedProperties<SortExpression>(Cardinality.Any, node, "SortExpressions", pSortExpressions);
			Helpers.AddProperty(Cardinality.Optional, node, pTablixHeader);
			Helpers.AddProperty(Cardinality.Optional, node, "FixedData", pFixedData);
			Helpers.AddProperty(Cardinality.Optional, node, pVisibility);
			Helpers.AddProperty(Cardinality.Optional, node, "HideIfNoRows", pHideIfNoRows);
			Helpers.AddProperty(Cardinality.Optional, node, "KeepWithGroup", pKeepWithGroup);
			Helpers.AddProperty(Cardinality.Optional, node, "RepeatOnNewPage", pRepeatOnNewPage);
			Helpers.AddProperty(Cardinality.Optional, node, "DataElementName", pDataElementName);
			Helpers.AddProperty(Cardinality.Optional, node, "DataElementOutput", pDataElementOutput);
			Helpers.AddProperty(Cardinality.Optional, node, "KeepTogether", pKeepTogether);
			Helpers.AddNestedProperties<TablixMember>(Cardinality.Any, node, "TablixMembers", pTablixMembers);
		}

		internal override bool HasContent {
			get {
				// Any set field checked by PlaceHolder, or child members in use, makes the member
				// count as content.
				hasContent = hasContent || base.HasContent || !PlaceHolder || IsUsed(pTablixMembers);
				return hasContent;
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public Group Group {
			get { return pGroup; }
			set { pGroup = value; }
		}
		public bool HasGroup {
			get {
				return pGroup != null;
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public List<SortExpression> SortExpressions {
			get { return pSortExpressions ?? (pSortExpressions = new List<SortExpression>()); }
			set { pSortExpressions = value; }
		}
		public void AddSorting(params SortExpression[] sorts) {
			AddSorting(sorts as IEnumerable<SortExpression>);
		}
		/// <summary>
		/// Creates the list on demand and adds each expression unless an existing entry's Value
		/// equals it, so repeating a call adds no duplicates.
		/// </summary>
		public void AddSorting(IEnumerable<SortExpression> sorts) {
			if(pSortExpressions == null) {
				pSortExpressions = new List<SortExpression>();
			}
			foreach(var s in sorts) {
				if(!pSortExpressions.Any(e => e.Value.Equals(s))) {
					pSortExpressions.Add(s);
				}
			}
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public TablixHeader TablixHeader {
			get { return pTablixHeader; }
			set { pTablixHeader = value; }
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public List<TablixMember> TablixMembers {
			// Unlike the other list getters this one creates nothing, so it is null until child
			// members are assigned.
			get { return pTablixMembers; }
			set { pTablixMembers = value; }
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public bool? FixedData {
			get { return pFixedData; }
			set { pFixedData = value; }
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public Visibility Visibility {
			// Reading this creates a Visibility, which also makes PlaceHolder false for this
			// member.
			get { return pVisibility ?? (pVisibility = new Visibility()); }
			set { pVisibility = value; }
		}
		public bool AlwaysHidden {
			// True only when a Hidden expression exists and is constant true; reads the field, so
			// it never creates a Visibility.
			get { return pVisibility?.Hidden != null && pVisibility.Hidden.IsConstantTrue; }

		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public bool? HideIfNoRows {
			get { return pHideIfNoRows; }
			set { pHideIfNoRows = value; }
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public KeepWithGroup? KeepWithGroup {
			get { return pKeepWithGroup; }
			set { pKeepWithGroup = value; }
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public bool? RepeatOnNewPage {
			get { return pRepeatOnNewPage; }
			set { pRepeatOnNewPage = value; }
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public string DataElementName {
			get { return pDataElementName; }
			set { pDataElementName = value; }
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public DataElementOutput? DataElementOutput {
			get { return pDataElementOutput; }
			set { pDataElementOutput = value; }
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public bool? KeepTogether {
			get { return pKeepTogether; }
			set { pKeepTogether = value; }
		}

		/// <summary>
		/// True when nothing that shapes the member is set. KeepTogether counts only when true, and
		/// sort expressions and child members do not affect the result.
		/// </summary>
		public bool PlaceHolder {
			get {
				return pGroup == null && pTablixHeader == null && pFixedData == null && pVisibility == null && pHideIfNoRows == null && pDataElementName == null && pDataElementName == null && !pKeepTogether.GetValueOrDefault();
			}
		}

		/// <summary>
		/// Fields set on other overwrite this member's, and Mergable returns false when both
		/// members set them, so a true Mergable means nothing set here is lost. HideIfNoRows,
		/// RepeatOnNewPage and KeepTogether are ORed instead. Child members are not merged.
		/// </summary>
		public void Merge(TablixMember other) {
			if(other.pGroup != null) {
				pGroup = other.pGroup;
			}
			if(other.pSortExpressions != null) {
				// When this member has no sorts, other's list object itself is taken over, so both
				// members then share it; otherwise this member's sorts come first.
				pSortExpressions = pSortExpressions == null ? other.pSortExpressions : pSortExpressions.Concat(other.pSortExpressions).ToList();
			}
			if(other.pTablixHeader != null) {
				pTablixHeader = other.pTablixHeader;
			}
			if(other.pFixedData != null) {
				pFixedData = other.pFixedData;
			}
			if(other.KeepWithGroup != null) {
				pKeepWithGroup = other.KeepWithGroup;
			}
			if(other.pDataElementName != null) {
				pDataElementName = other.pDataElementName;
			}
			if(other.pDataElementOutput != null) {
				pDataElementOutput = other.pDataElementOutput;
			}
			if(other.pHideIfNoRows != null) {
				// Unset on this side counts as false, so the result is true when either member has
				// true.
				pHideIfNoRows = other.pHideIfNoRows.GetValueOrDefault() | pHideIfNoRows.GetValueOrDefault();
			}
			if(other.pRepeatOnNewPage != null) {
				pRepeatOnNewPage = other.pRepeatOnNewPage.GetValueOrDefault() | pRepeatOnNewPage.GetValueOrDefault();
			}
			if(other.pKeepTogether != null) {
				pKeepTogether = other.pKeepTogether.GetValueOrDefault() | pKeepTogether.GetValueOrDefault();
			}
			if(other.pVisibility != null) {
				// Goes through the property, so a Visibility is created on this member first when
				// it had none.
				Visibility.Hidden &= other.pVisibility.Hidden;
			}
		}

		/// <summary>
		/// Two members clash when both set the same single-valued field. Sort expressions,
		/// visibility and the ORed flags never block a merge.
		/// </summary>
		public bool Mergable(TablixMember other) {
			if (pGroup != null && other.pGroup != null) {
				return false;
			}
			if (pTablixHeader != null && other.pTablixHeader != null) {
				return false;
			}
			if (pFixedData != null && other.pFixedData != null) {
				return false;
			}
			if (pKeepWithGroup != null && other.pKeepWithGroup != null) {
				return false;
			}
			if (pDataElementName != null && other.pDataElementName != null) {
				return false;
			}
			if (pDataElementOutput != null && other.pDataElementOutput != null) {
				return false;
			}
			// A KeepTogether on either side blocks merging as soon as either member has a group.
			if(pKeepTogether.GetValueOrDefault() || other.pKeepTogether.GetValueOrDefault()) {
				if(other.HasGroup||HasGroup) {
					return false;
				}
			}
			return true;
		}

		public TablixMember() {
		}

		private Group pGroup;
		protected List<SortExpression> pSortExpressions;
		private TablixHeader pTablixHeader;
		private List<TablixMember> pTablixMembers;
		private bool? pFixedData;
		protected Visibility pVisibility;
		private bool? pHideIfNoRows;
		private KeepWithGroup? pKeepWithGroup;
		private bool? pRepeatOnNewPage;
		private string pDataElementName;
		private DataElementOutput? pDataElementOutput;
		private bool? pKeepTogether;

		// Not actually an RDL property - its presence means at least one layer of sorting must be applied to this member for the implicit sorting rules to work
		protected bool pRequiredForSubstructure;
	}

	/// <summary>
	/// Tablix.SetWidth treats TablixColumns as the column list and indexes each row's TablixCells
	/// by the same position.
	/// </summary>
	public class TablixBody : RdlBase {
		protected override void AddProperties(XmlElement node) {
			Helpers.AddNestedProperties<TablixColumn>(Cardinality.Multiple, node, "TablixColumns", pTablixColumns);
			Helpers.AddNestedProperties<TablixRow>(Cardinality.Multiple, node, "TablixRows", pTablixRows);
		}

		internal override bool HasContent {
			get {
				hasContent = hasContent || base.HasContent || IsUsed(pTablixColumns) || IsUsed(pTablixRows);
				return hasContent;
			}
		}

		public TablixBody() {
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public List<TablixColumn> TablixColumns {
			get { return pTablixColumns ?? (pTablixColumns = new List<TablixColumn>()); }
			set { pTablixColumns = value; }
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public List<TablixRow> TablixRows {
			get { return pTablixRows ?? (pTablixRows = new List<TablixRow>()); }
			set { pTablixRows = value; }
		}

		private List<TablixColumn> pTablixColumns;
		private List<TablixRow> pTablixRows;
	}
	public class TablixColumn : RdlBase {
		protected override void AddProperties(XmlElement node) {
			// Width is Required, so a column without a fixed width is written as Size.Zero;
			// PercentWidth and Hide are not written here.
			Helpers.AddProperty(Cardinality.Required, node, "Width", pWidth ?? Size.Zero);
		}

		internal override bool HasContent {
			get {
				// A percent width alone does not count as content.
				hasContent = hasContent || base.HasContent || pWidth != null;
				return hasContent;
			}
		}

		public TablixColumn(Size? width) {
			pWidth = width;
		}

		public TablixColumn() {
		}

		/// <summary>
		/// Creates one fixed-width column per argument, in order; no arguments gives an empty list.
		/// </summary>
		public static List<TablixColumn> DefineWidths(params Size[] columWidths) {
			List<TablixColumn> rc = new List<TablixColumn>();
			foreach (Size s in columWidths) {
				rc.Add(new TablixColumn(s));
			}
			return rc;
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public Size? Width {
			get { return pWidth; }
			set { pWidth = value; }
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public double? PercentWidth {
			get { return percentWidth; }
			set { percentWidth = value; }
		}

		public bool Hide {
			get { return hide; }
			set { hide = value; }
		}

		private Size? pWidth;
		private double? percentWidth;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool hide;
	}
}
