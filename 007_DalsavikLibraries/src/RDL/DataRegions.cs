namespace Dalsavik.Libraries.RDL {
	using System.Collections.Generic;
	using System.Xml;
	using Size = Dalsavik.Libraries.RDL2010.Size;

	///<summary>
	///Basic structure ready for reporting
	///</summary>
	/// <remarks>Based on v1.6 RDL specification as of 11/24/2003 </remarks>
	public class Table : DataRegion {
		#region Class data

		private Header pHeader;

		private Footer pFooter;

		private Details pDetails;

		private bool? pFillPage;

		private List<TableColumn> pTableColumns;

		private List<TableGroup> pTableGroups;

		private string pDetailDataElementName;

		private string pDetailDataCollectionName;

		private DataElementOutput? pDetailDataElementOutput;

		#endregion Class data

		#region RdlBase members

		/// <summary>
		/// Add the applicable properties of this instance to the node 
		/// </summary>
		/// <param name="node">The parent node</param>
		protected override void AddProperties(XmlElement node) {
			// The base DataRegion properties come first. Header, Footer and Details follow, then
			// the scalar options, then TableColumns and TableGroups.
			base.AddProperties(node);
			Helpers.AddProperty(Cardinality.Optional, node, pHeader);
			Helpers.AddProperty(Cardinality.Optional, node, pFooter);
			Helpers.AddProperty(Cardinality.Optional, node, pDetails);
			Helpers.AddProperty(Cardinality.Optional, node, "FillPage", pFillPage);
			Helpers.AddProperty(Cardinality.Optional, node, "DetailDataElementName", pDetailDataElementName);
			Helpers.AddProperty(Cardinality.Optional, node, "DetailDataCollectionName", pDetailDataCollectionName);
			Helpers.AddProperty(Cardinality.Optional, node, "DetailDataElementOutput", pDetailDataElementOutput);
			// Multiple means at least one TableColumn is expected; TableGroups uses Any, so it may
			// be empty.
			Helpers.AddNestedProperties(Cardinality.Multiple, node, "TableColumns", pTableColumns);
			Helpers.AddNestedProperties(Cardinality.Any, node, "TableGroups", pTableGroups);
		}

		internal override bool HasContent {
			get {
				// HasContent is sticky and also counts nested parts only when IsUsed accepts them.
				// Lazily created empty Header, Footer or Details objects therefore do not mark the
				// table.
				hasContent = hasContent || base.HasContent || IsUsed(pHeader) || IsUsed(pFooter) || IsUsed(pDetails) || pFillPage != null ||
					pDetailDataElementName != null || pDetailDataElementOutput != null || pDetailDataCollectionName != null || IsUsed(pTableColumns)
					|| IsUsed(pTableGroups);
				return hasContent;
			}
		}

		#endregion RdlBase members

		#region Functions

		///<summary>
		///Access the table's header
		///</summary>
		/// <remarks>Optional. See XAF.Header</remarks>
		public Header Header {
			// Header, Footer, Details, TableColumns and TableGroups are all created empty on first
			// read, so their getters never return null.
			get {
				if (pHeader == null) {
					pHeader = new Header();
				}
				return pHeader;
			}
			set { pHeader = value; }
		}

		///<summary>
		///Access the table's footer
		///</summary>
		/// <remarks>Optional. See XAF.Footer</remarks>
		public Footer Footer {
			get {
				if (pFooter == null) {
					pFooter = new Footer();
				}
				return pFooter;
			}
			set { pFooter = value; }
		}

		///<summary>
		///Access the table's detail body region.
		///</summary>
		/// <remarks>Optional. See XAF.Details</remarks>
		public Details Details {
			get {
				if (pDetails == null) {
					pDetails = new Details();
				}
				return pDetails;
			}
			set { pDetails = value; }
		}

		///<summary>
		///specify whether the report processor should stretch table cells
		///so that the table can "fill its containing page."
		///</summary>
		/// <remarks>Optional. Boolean, DEFAULT is False</remarks>
		public bool? FillPage {
			get { return pFillPage; }
			set { pFillPage = value; }
		}

		///<summary>
		///Access the set of columns in the table, each in left to right zero to n order.
		///</summary>
		/// <remarks>Collection of TableColumn</remarks>
		public List<TableColumn> TableColumns {
			get {
				if (pTableColumns == null) {
					pTableColumns = new List<TableColumn>();
				}
				return pTableColumns;
			}
			set { pTableColumns = value; }
		}

		///<summary>
		///Access the collection of grouping criteria for data records to be displayed.
		///Table grouping criteria should be ordered from outermost to innermost.
		///</summary>
		/// <remarks>Optional, Collection of TableGroup</remarks>
		public List<TableGroup> TableGroups {
			get {
				if (pTableGroups == null) {
					pTableGroups = new List<TableGroup>();
				}
				return pTableGroups;
			}
			set { pTableGroups = value; }
		}

		///<summary>
		///The name to use for the data element for each detail row of the table.
		///</summary>
		/// <remarks>Optional, Textual data</remarks>
		public string DetailDataElementName {
			get { return pDetailDataElementName; }
			set { pDetailDataElementName = value; }
		}

		///<summary>
		///The name to use for the data element for the collection of detail rows.
		///</summary>
		/// <remarks>Optional, Textual data</remarks>
		public string DetailDataCollectionName {
			get { return pDetailDataCollectionName; }
			set { pDetailDataCollectionName = value; }
		}

		///<summary>
		///value specify whether the data for this table should be rendered.
		///If you specify <b>Auto</b>, the processor follows its internal rules to determine whether to render
		///the data.
		///</summary>
		/// <remarks>Optional, Auto</remarks>
		public DataElementOutput? DetailDataElementOutput {
			get { return pDetailDataElementOutput; }
			set { pDetailDataElementOutput = value; }
		}
		#endregion Functions
	}

	///<summary>
	///Columns, in XAF.Table, have common attributes that the cells of the column share.
	///</summary>
	/// <remarks>Based on v1.6 RDL specification as of 11/24/2003</remarks>
	public class TableColumn : RdlBase {
		#region Class data

		private Size? pWidth;

		private bool? pFixedHeader;

		private Visibility pVisibility;
		#endregion Class data

		#region RdlBase members

		/// <summary>
		/// Add the applicable properties of this instance to the node 
		/// </summary>
		/// <param name="node">The parent node</param>
		protected override void AddProperties(XmlElement node) {
			Helpers.AddProperty(Cardinality.Required, node, "Width", pWidth);
			Helpers.AddProperty(Cardinality.Optional, node, pVisibility);
			Helpers.AddProperty(Cardinality.Optional, node, "FixedHeader", pFixedHeader);
		}

		internal override bool HasContent {
			get {
				// Width is not checked here, so setting only Width does not by itself make the
				// column count as used.
				hasContent = hasContent || IsUsed(pVisibility) || pFixedHeader != null;
				return hasContent;
			}
		}

		#endregion RdlBase members

		///<summary>
		///specify the width of a column in a table.
		///</summary>
		/// <remarks> Required. Size</remarks>
		public Size? Width {
			get { return pWidth; }
			set { pWidth = value; }
		}

		///<summary>
		///When true, indicates that the corresponding cells, which are in the same column as this column,
		///in all the header rows should be rendered only once in the dynamic rendering formats
		///(e.g. in HTML) and should appear to be always visible during vertical scrolling.
		///</summary>
		/// <remarks>Optional. Boolean, DEFAULT is False</remarks>
		public bool? FixedHeader {
			get { return pFixedHeader; }
			set { pFixedHeader = value; }
		}

		///<summary>
		///Hide or display a column
		///</summary>
		/// <remarks>Optional.See XAF.Visibility</remarks>
		public Visibility Visibility {
			// Visibility has no setter. It is created on first read, and the same instance is
			// returned every time after that.
			get {
				if (pVisibility == null) {
					pVisibility = new Visibility();
				}
				return pVisibility;
			}
		}
	}

	///<summary>
	///Defines grouping and sorting criteria for records in a table, with
	///an optional header and footer for each group.
	///</summary>
	/// <remarks>Based on v1.6 RDL specification as of 11/24/2003</remarks>
	public class TableGroup : GroupingSortingVisibility {
		#region Class data

		private Header pHeader;

		private Footer pFooter;

		#endregion Class data

		#region RdlBase members

		/// <summary>
		/// Add the applicable properties of this instance to the node 
		/// </summary>
		/// <param name="node">The parent node</param>
		protected override void AddProperties(XmlElement node) {
			// Grouping is passed as Required for a table group, whereas Details passes Optional.
			base.AddProperties(node, Cardinality.Required);
			Helpers.AddProperty(Cardinality.Optional, node, pHeader);
			Helpers.AddProperty(Cardinality.Optional, node, pFooter);
		}

		#endregion RdlBase members

		///<summary>
		///the header for a table group.
		///</summary>
		/// <remarks>Optional See XAF.Header</remarks>
		public Header Header {
			get {
				if (pHeader == null) {
					pHeader = new Header();
				}
				return pHeader;
			}
			set { pHeader = value; }
		}

		///<summary>
		///the footer for a table group.
		///</summary>
		/// <remarks>Optional, See Footer</remarks>
		public Footer Footer {
			get {
				if (pFooter == null) {
					pFooter = new Footer();
				}
				return pFooter;
			}
			set { pFooter = value; }
		}
	}

	/// <summary>
	/// Detail rows of a table
	/// <see cref="TableGroup"/>
	/// </summary>
	/// <remarks>Based on v1.6 RDL specification</remarks>
	public class Details : GroupingSortingVisibility {
		#region Class data

		private List<TableRow> pTableRows;

		#endregion Class data

		#region RdlBase members

		/// <summary>
		/// Add the applicable properties of this instance to the node 
		/// </summary>
		/// <param name="node">The parent node</param>
		protected override void AddProperties(XmlElement node) {
			base.AddProperties(node, Cardinality.Optional);
			Helpers.AddNestedProperties(Cardinality.Multiple, node, "TableRows", pTableRows);
		}

		internal override bool HasContent {
			get {
				// Details is used when its grouping, sorting or visibility base or its rows have
				// content.
				hasContent = hasContent || base.HasContent || IsUsed(pTableRows);
				return hasContent;
			}
		}

		#endregion RdlBase members

		///<summary>
		///Access the rows in the table
		///</summary>
		/// <remarks>Collection of XAF.TableRow</remarks>
		public List<TableRow> TableRows {
			get {
				if (pTableRows == null) {
					pTableRows = new List<TableRow>();
				}
				return pTableRows;
			}
			set { pTableRows = value; }
		}
	}

	/// <summary>
	/// Root class for Footers and Headers
	/// </summary>
	/// <remarks>Based on v1.6 RDL specification as of 11/24/2003</remarks>
	public class HeaderFooter : RdlBase {
		#region Class data

		private bool? pRepeatOnNewPage;

		private List<TableRow> pTableRows;

		#endregion Class data

		#region RdlBase members

		/// <summary>
		/// Add the applicable properties of this instance to the node 
		/// </summary>
		/// <param name="node">The parent node</param>
		protected override void AddProperties(XmlElement node) {
			// TableRows are written before RepeatOnNewPage, and Header appends FixedHeader after
			// both.
			Helpers.AddNestedProperties(Cardinality.Multiple, node, "TableRows", pTableRows);
			Helpers.AddProperty(Cardinality.Optional, node, "RepeatOnNewPage", pRepeatOnNewPage);
		}

		internal override bool HasContent {
			get {
				// RepeatOnNewPage is not checked here, so a header or footer with only that flag
				// set is not counted as used.
				hasContent = hasContent || IsUsed(pTableRows);
				return hasContent;
			}
		}

		#endregion RdlBase members

		///<summary>
		///Specifies whether the rows for this header or footer should appear with
		///each part of a report that is split across multiple pages or
		///should appear only once.
		///This property is ignored by dynamic renderers
		///</summary>
		/// <remarks>True = RepeatOnNewPage DEFAULT is False</remarks>
		public bool? RepeatOnNewPage {
			get { return pRepeatOnNewPage; }
			set { pRepeatOnNewPage = value; }
		}

		/// <summary>
		/// The rows of the header or footer
		/// </summary>
		/// <remarks>Collection of TableRow</remarks>
		public List<TableRow> TableRows {
			get {
				if (pTableRows == null) {
					pTableRows = new List<TableRow>();
				}
				return pTableRows;
			}
			set { pTableRows = value; }
		}
	}

	/// <summary>
	/// Footer rows of a table or table group.
	/// </summary>
	/// <remarks>Based on v1.6 RDL specification as of 11/24/2003</remarks>
	public class Footer : HeaderFooter {}

	/// <summary>
	/// Header rows of a table or table group.
	/// <see cref="GroupingSortingVisibility"/>
	/// </summary>
	/// <remarks>Based on v1.6 RDL specification as of 11/24/2003</remarks>
	public class Header : HeaderFooter {
		#region Class data

		private bool? pFixedHeader;

		#endregion Class data

		#region RdlBase members

		/// <summary>
		/// Add the applicable properties of this instance to the node 
		/// </summary>
		/// <param name="node">The parent node</param>
		protected override void AddProperties(XmlElement node) {
			base.AddProperties(node);
			Helpers.AddProperty(Cardinality.Optional, node, "FixedHeader", FixedHeader);
		}

		#endregion RdlBase members

		///<summary>
		///When true, indicates that the corresponding cells in the header rows should be 
		///rendered only once in dynamic rendering formats (e.g. in HTML)
		///and should appear to be always visible during vertical scrolling.
		///</summary>
		/// <remarks>Optional. Boolean</remarks>
		public bool? FixedHeader {
			get { return pFixedHeader; }
			set {
				// Setting FixedHeader marks the header as used even when it has no rows.
				hasContent = true;
				pFixedHeader = value;
			}
		}
	}

	/// <summary>
	/// A row of cells in a table, header, footer or details section
	/// </summary>
	/// <remarks>Based on v1.6 RDL specification as of 11/24/2003</remarks>
	public class TableRow : RdlBase {
		#region Class data

		private Size? pHeight;

		private Visibility pVisibility;

		private List<TableCell> pTableCells;

		#endregion Class data

		#region RdlBase members

		/// <summary>
		/// Add the applicable properties of this instance to the node 
		/// </summary>
		/// <param name="node">The parent node</param>
		protected override void AddProperties(XmlElement node) {
			// TableCells are written before Height, and both are required for every row.
			Helpers.AddNestedProperties(Cardinality.Multiple, node, "TableCells", pTableCells);
			Helpers.AddProperty(Cardinality.Required, node, "Height", pHeight);
			Helpers.AddProperty(Cardinality.Optional, node, pVisibility);
		}

		internal override bool HasContent {
			get {
				// Visibility counts when it is merely non-null. Reading the Visibility getter
				// creates one, so a single read makes the row count as used.
				hasContent = hasContent || IsUsed(pTableCells) || pVisibility != null;
				return hasContent;
			}
		}

		#endregion RdlBase members

		///<summary>
		///Height of the row
		///</summary>
		/// <remarks>Required. XAF.Size</remarks>
		public Size? Height {
			get { return pHeight; }
			set { pHeight = value; }
		}

		///<summary>
		///Controls whether a row is visible
		///</summary>
		/// <remarks>Optional. See XAF.VISIBILITY</remarks>
		public Visibility Visibility {
			get {
				if (pVisibility == null) {
					pVisibility = new Visibility();
				}
				return pVisibility;
			}
			set { pVisibility = value; }
		}

		/// <summary>
		/// The number of elements in this XAF.TableRow::TableCells collection
		/// should be equal to the number of XAF.TableColumn elements in the XAF.TableColumns collection
		/// </summary>
		/// <remarks>Required. Collection of TableCell</remarks>
		public List<TableCell> TableCells {
			get {
				if (pTableCells == null) {
					pTableCells = new List<TableCell>();
				}
				return pTableCells;
			}
			set { pTableCells = value; }
		}
	}

	/// <summary>
	/// XAF.TableRow::TableCells:The XAF.TableCell element is contained in a XAF.TableRow element.
	/// </summary>
	/// <remarks>Based on v1.6 RDL specification as of 11/24/2003</remarks>
	public class TableCell : ReportItemsBase {
		#region RdlBase members

		/// <summary>
		/// Add the applicable properties of this instance to the node 
		/// </summary>
		/// <param name="node">The parent node</param>
		protected override void AddProperties(XmlElement node) {
			base.AddProperties(node);

			// ColSpan is written only when it differs from its default of 1. Values of 0 or below
			// would also be written, because nothing here rejects them.
			if (ColSpan != 1) {
				Helpers.AddProperty(Cardinality.Optional, node, "ColSpan", ColSpan);
			}
		}

		#endregion RdlBase members
		/// <summary>
		/// A new cell starts with ColSpan 1, which is why the element is normally left out.
		/// </summary>
		private int pColSpan = 1;

		///<summary>
		///Make a single cell
		///</summary>
		public TableCell() : base(Cardinality.Required){}

		///<summary>
		///the number of columns the cell spans
		///</summary>
		/// <remarks>Optional, unsignedInt, DEFAULT is 1</remarks>
		public int ColSpan {
			get { return pColSpan; }
			set { pColSpan = value; }
		}
	}
}
