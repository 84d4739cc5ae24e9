/*
 * Models a matrix data region and its parts; each part writes itself to XML in AddProperties and
 * reports through HasContent whether anything was set. Matrix holds a corner, column and row
 * groupings, rows of cells and a list of column widths. Each grouping holds an optional
 * DynamicColumns or DynamicRows with a Subtotal, plus static report items. DynamicColumns and
 * DynamicRows share DynamicColumnsRows, which forwards report-item placement to a private
 * ReportItemsBase container. Child-object and list getters create empty instances on first read,
 * so callers can fill them without null checks.
 */
using System.Collections.Generic;
using System.Xml;
using Size = Dalsavik.Libraries.RDL2010.Size;

namespace Dalsavik.Libraries.RDL {
	public class Matrix : DataRegion {
		private Corner pCorner;
		private List<ColumnGrouping> pColumnGroupings;
		private List<RowGrouping> pRowGroupings;
		private List<MatrixRow> pMatrixRows;
		private List<Size> pMatrixColumns;
		private bool? pLayoutDirectionLTR;
		private int? pGroupsBeforeRowHeaders;
		private string pCellDataElementName;
		private DataElementOutput? pCellDataElementOutput;
		/// <summary>
		/// Base properties come first, then the corner, the three nested groups and the column
		/// widths. Each MatrixColumns entry is written as a Width element.
		/// </summary>
		protected override void AddProperties(XmlElement node) {
			base.AddProperties(node);
			Helpers.AddProperty(Cardinality.Optional, node, pCorner);
			Helpers.AddNestedProperties<ColumnGrouping>(Cardinality.Multiple, node, "ColumnGroupings", pColumnGroupings);
			Helpers.AddNestedProperties<RowGrouping>(Cardinality.Multiple, node, "RowGroupings", pRowGroupings);
			Helpers.AddNestedProperties<MatrixRow>(Cardinality.Multiple, node, "MatrixRows", pMatrixRows);
			Helpers.AddNestedProperties<Size>(Cardinality.Multiple, node, "MatrixColumns", "Width", pMatrixColumns);
			// Only an explicit false emits LayoutDirection, with the value RTL; null and true both
			// emit nothing. For example, LayoutDirectionLTR = false adds LayoutDirection RTL,
			// while leaving it unset keeps the element out.
			if (pLayoutDirectionLTR.HasValue && !pLayoutDirectionLTR.Value)
				Helpers.AddProperty(Cardinality.Optional, node, "LayoutDirection", "RTL");
			Helpers.AddProperty(Cardinality.Optional, node, "GroupsBeforeRowHeaders", pGroupsBeforeRowHeaders);
			Helpers.AddProperty(Cardinality.Optional, node, "CellDataElementName", pCellDataElementName);
			Helpers.AddProperty(Cardinality.Optional, node, "CellDataElementOutput", pCellDataElementOutput);
		}

		internal override bool HasContent {
			get {
				// This checks the fields rather than the lazy getters, so evaluating it never
				// creates child objects. A true result is cached in hasContent and kept.
				hasContent = hasContent || base.HasContent || IsUsed(pCorner) || IsUsed(pColumnGroupings) || IsUsed(pRowGroupings) || IsUsed(pMatrixColumns) || pLayoutDirectionLTR != null || pGroupsBeforeRowHeaders != null || pCellDataElementName != null || pCellDataElementOutput != null;
				return hasContent;
			}
		}

		public Corner Corner {
			get {
				// The first read creates an empty Corner, which is built with required
				// cardinality.
				if (pCorner == null)
					pCorner = new Corner();
				return pCorner;
			}
			set {
				pCorner = value;
			}
		}
		public List<ColumnGrouping> ColumnGroupings {
			get {
				// The list is created on first read so callers can add groupings straight away. If
				// null is assigned, the next read creates a fresh list.
				if (pColumnGroupings == null)
					pColumnGroupings = new List<ColumnGrouping>();
				return pColumnGroupings;
			}
			set {
				pColumnGroupings = value;
			}
		}
		public List<RowGrouping> RowGroupings {
			get {
				if (pRowGroupings == null)
					pRowGroupings = new List<RowGrouping>();
				return pRowGroupings;
			}
			set {
				pRowGroupings = value;
			}
		}
		public List<MatrixRow> MatrixRows {
			get {
				if (pMatrixRows == null)
					pMatrixRows = new List<MatrixRow>();
				return pMatrixRows;
			}
			set {
				pMatrixRows = value;
			}
		}
		public List<Size> MatrixColumns {
			get {
				if (pMatrixColumns == null)
					pMatrixColumns = new List<Size>();
				return pMatrixColumns;
			}
			set {
				pMatrixColumns = value;
			}
		}
		public bool? LayoutDirectionLTR {
			get {
				return pLayoutDirectionLTR;
			}
			set {
				pLayoutDirectionLTR = value;
			}
		}
		public int? GroupsBeforeRowHeaders {
			get {
				return pGroupsBeforeRowHeaders;
			}
			set {
				pGroupsBeforeRowHeaders = value;
			}
		}
		public string CellDataElementName {
			get {
				return pCellDataElementName;
			}
			set {
				pCellDataElementName = value;
			}
		}
		public DataElementOutput? CellDataElementOutput {
			get {
				return pCellDataElementOutput;
			}
			set {
				pCellDataElementOutput = value;
			}
		}
	} //End of class Matrix

	/// <summary>
	/// A report-items container constructed with Cardinality.Required, with no members beyond the
	/// base.
	/// </summary>
	public class Corner : ReportItemsBase {
		/// <summary>
		/// Construct a Corner
		/// </summary>
		public Corner() : base(Cardinality.Required) { }
	} //End of class Corner
	
	public class ColumnGrouping : RdlBase {
		private Size pHeight;
		private DynamicColumns pDynamicColumns;
		private List<ReportItem> pStaticColumns;
		private bool? pFixedHeader;
		/// <summary>
		/// Height is written as required and StaticColumns as optional, even when they are empty.
		/// </summary>
		protected override void AddProperties(XmlElement node) {
			Helpers.AddProperty(Cardinality.Required, node, "Height", pHeight);
			Helpers.AddProperty(Cardinality.Optional, node, pDynamicColumns);
			Helpers.AddNestedProperties<ReportItem>(Cardinality.Optional, node, "StaticColumns", pStaticColumns);
			Helpers.AddProperty(Cardinality.Optional, node, "FixedHeader", pFixedHeader);
		}

		/// <summary>
		/// Height is not checked, so a grouping with only a height set still reports no content
		/// unless hasContent was already true.
		/// </summary>
		internal override bool HasContent {
			get {
				hasContent = hasContent || IsUsed(pDynamicColumns) || IsUsed(pStaticColumns) || pFixedHeader != null;
				return hasContent;
			}
		}

		public Size Height {
			get {
				return pHeight;
			}
			set {
				pHeight = value;
			}
		}
		public DynamicColumns DynamicColumns {
			get {
				// Reading DynamicColumns creates an empty instance, and its constructor sets up
				// that instance's report-item container.
				if (pDynamicColumns == null)
					pDynamicColumns = new DynamicColumns();
				return pDynamicColumns;
			}
			set {
				pDynamicColumns = value;
			}
		}
		public List<ReportItem> StaticColumns {
			get {
				if (pStaticColumns == null)
					pStaticColumns = new List<ReportItem>();
				return pStaticColumns;
			}
			set {
				pStaticColumns = value;
			}
		}
		public bool? FixedHeader {
			get {
				return pFixedHeader;
			}
			set {
				pFixedHeader = value;
			}
		}
	} //End of class ColumnGrouping

	/// <summary>
	/// Shared base for dynamic columns and rows. Grouping, sorting and visibility come from the
	/// base class, while the report items live in a private container that this class only forwards
	/// to.
	/// </summary>
	public abstract class DynamicColumnsRows : GroupingSortingVisibility, IReportItems {
		private Subtotal pSubtotal;
		/// <summary>
		/// Writes the base properties, then the subtotal, and then asks the container to add its
		/// report-item properties to this same node.
		/// </summary>
		protected override void AddProperties(XmlElement node) {
			base.AddProperties(node);
			Helpers.AddProperty(Cardinality.Optional, node, pSubtotal);
			ReportItemsContainer.AddReportItemProperties(node);
		}

		internal override bool HasContent {
			get {
				hasContent = hasContent || base.HasContent || IsUsed(pSubtotal) || ReportItemsContainer.HasContent;
				return hasContent;
			}
		}

		/// <summary>
		/// The container is created here with required cardinality because the readonly field can
		/// only be assigned during construction. Every report-item member below depends on it being
		/// non-null.
		/// </summary>
		public DynamicColumnsRows() {
			ReportItemsContainer = new ReportItemsBase(Cardinality.Required);
		}
		public Subtotal Subtotal {
			get {
				if (pSubtotal == null)
					pSubtotal = new Subtotal();
				return pSubtotal;
			}
			set {
				pSubtotal = value;
			}
		}
		public List<ReportItem> ReportItems {
			get {
				return ReportItemsContainer.ReportItems;
			}
		}
		public void AddReportItem(ReportItem item) {
			ReportItemsContainer.AddReportItem(item);
		}
		/// <summary>
		/// Passes the top position through to the container. VerticalCursor, Bottom and AdvanceLine
		/// likewise forward to the container's own members.
		/// </summary>
		public void AddReportItem(ReportItem item, Size top) {
			ReportItemsContainer.AddReportItem(item, top);
		}
		private readonly ReportItemsBase ReportItemsContainer;
		public Size VerticalCursor {
			get {
				return ReportItemsContainer.VerticalCursor;
			}
			set {
				ReportItemsContainer.VerticalCursor = value;
			}
		}
		public Size Bottom {
			get {
				return ReportItemsContainer.Bottom;
			}
		}
		public void AdvanceLine() {
			ReportItemsContainer.AdvanceLine();
		}
	} //End of class DynamicColumnsRows

	/// <summary>
	/// Column form of DynamicColumnsRows that adds nothing; its type lets ColumnGrouping accept
	/// only column instances.
	/// </summary>
	public class DynamicColumns : DynamicColumnsRows {
		public DynamicColumns() {
		}
	} //End of class DynamicColumns

	public class DynamicRows : DynamicColumnsRows {
		public DynamicRows() {
		}
	} //End of class DynamicRows

	public class RowGrouping : RdlBase {
		private Size pWidth;
		/// <summary>
		/// The dynamic rows are held as DynamicRows, so they are written under that type's
		/// element name.
		/// </summary>
		private DynamicRows pDynamicRows;
		private List<ReportItem> pStaticRows;
		private bool? pFixedHeader;
		/// <summary>
		/// Unlike ColumnGrouping, the dynamic part is written before the required Width. Static
		/// rows and the fixed-header flag follow.
		/// </summary>
		protected override void AddProperties(XmlElement node) {
			Helpers.AddProperty(Cardinality.Optional, node, pDynamicRows);
			Helpers.AddProperty(Cardinality.Required, node, "Width", pWidth);
			Helpers.AddNestedProperties<ReportItem>(Cardinality.Optional, node, "StaticRows", pStaticRows);
			Helpers.AddProperty(Cardinality.Optional, node, "FixedHeader", pFixedHeader);
		}

		internal override bool HasContent {
			get {
				// Width is not checked, so a grouping with only a width reports no content unless
				// hasContent is already true.
				hasContent = hasContent || IsUsed(pDynamicRows) || IsUsed(pStaticRows) || pFixedHeader != null;
				return hasContent;
			}
		}

		public Size Width {
			get {
				return pWidth;
			}
			set {
				pWidth = value;
			}
		}
		public DynamicRows DynamicRows {
			get {
				if (pDynamicRows == null)
					pDynamicRows = new DynamicRows();
				return pDynamicRows;
			}
			set {
				pDynamicRows = value;
			}
		}
		public List<ReportItem> StaticRows {
			get {
				if (pStaticRows == null)
					pStaticRows = new List<ReportItem>();
				return pStaticRows;
			}
			set {
				pStaticRows = value;
			}
		}
		public bool? FixedHeader {
			get {
				return pFixedHeader;
			}
			set {
				pFixedHeader = value;
			}
		}
	} //End of class RowGrouping

	/// <summary>
	/// A subtotal is itself a required report-items container that adds a style, a position and
	/// data-element settings.
	/// </summary>
	public class Subtotal : ReportItemsBase {
		private Style pStyle;
		private Position? pPosition;
		private string pDataElementName;
		private DataElementOutput? pDataElementOutput;
		/// <summary>
		/// Base report items come first, then the style, the position and the two data-element
		/// values, all optional.
		/// </summary>
		protected override void AddProperties(XmlElement node) {
			base.AddProperties(node);
			Helpers.AddProperty(Cardinality.Optional, node, pStyle);
			Helpers.AddProperty(Cardinality.Optional, node, "Position", pPosition);
			Helpers.AddProperty(Cardinality.Optional, node, "DataElementName", pDataElementName);
			Helpers.AddProperty(Cardinality.Optional, node, "DataElementOutput", pDataElementOutput);
		}

		internal override bool HasContent {
			get {
				hasContent = hasContent || base.HasContent || IsUsed(pStyle) || pPosition != null || pDataElementName != null || pDataElementOutput != null;
				return hasContent;
			}
		}

		/// <summary>
		/// Construct a Subtotal
		/// </summary>
		public Subtotal() : base(Cardinality.Required) { }
		public Style Style {
			get {
				// A Style is created on first read so callers can set style fields directly.
				if (pStyle == null) {
					pStyle = new Style();
				}
				return pStyle;
			}
			set {
				pStyle = value;
			}
		}
		public Position? Position {
			get {
				return pPosition;
			}
			set {
				pPosition = value;
			}
		}
		public string DataElementName {
			get {
				return pDataElementName;
			}
			set {
				pDataElementName = value;
			}
		}
		public DataElementOutput? DataElementOutput {
			get {
				return pDataElementOutput;
			}
			set {
				pDataElementOutput = value;
			}
		}
	} //End of class Subtotal

	/// <summary>
	/// A matrix row pairs a required height with a list of cell report items.
	/// </summary>
	public class MatrixRow : RdlBase {
		private Size pHeight;
		private List<ReportItem> pMatrixCells;
		protected override void AddProperties(XmlElement node) {
			Helpers.AddProperty(Cardinality.Required, node, "Height", pHeight);
			// Cells are passed with Required cardinality, unlike the Optional static items in the
			// groupings.
			Helpers.AddNestedProperties<ReportItem>(Cardinality.Required, node, "MatrixCells", pMatrixCells);
		}

		internal override bool HasContent {
			get {
				// Only the cells are considered, so setting Height alone leaves the row reported
				// as empty unless hasContent is already true.
				hasContent = hasContent || IsUsed(pMatrixCells);
				return hasContent;
			}
		}

		public Size Height {
			get {
				return pHeight;
			}
			set {
				pHeight = value;
			}
		}
		public List<ReportItem> MatrixCells {
			get {
				if (pMatrixCells == null)
					pMatrixCells = new List<ReportItem>();
				return pMatrixCells;
			}
			set {
				pMatrixCells = value;
			}
		}
	} //End of class MatrixRow
}
