using System.Xml;
using System.Collections.Generic;
using System.Collections;
using System.Diagnostics;

namespace Dalsavik.Libraries.RDL2010 {
	/// <summary>
	/// A single row of a Tablix, made of its height and the cells laid across it.
	/// </summary>
	public class TablixRow : RdlBase, IRdlHeight {
		#region Instance data
		private Size? pHeight;
		private List<TablixCell> pTablixCells;
		#endregion

		#region Constructors/Destructors
		public TablixRow() {
		}

		/// <summary>
		/// A null cells array leaves the list empty rather than failing. Reading TablixCells
		/// creates the list on demand.
		/// </summary>
		public TablixRow(Size height, params TablixCell[] cells) {
			pHeight = height;
			if (cells != null)
				TablixCells.AddRange(cells);
		}
		public TablixRow(Size height, IEnumerable<TablixCell> cells) {
			pHeight = height;
			if (cells != null)
				TablixCells.AddRange(cells);
		}

		#endregion

		#region Properties
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public Size? Height {
			get { return pHeight; }
			set { pHeight = value; }
		}


		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public List<TablixCell> TablixCells {
			get {
				if (pTablixCells == null)
					pTablixCells = new List<TablixCell>();
				return pTablixCells;
			}
			set { pTablixCells = value; }
		}
		#endregion

		#region XML
		/// <summary>
		/// Height is required in the output, so an unset row gets a 0.001 inch floor and is then
		/// raised to the tallest cell height that has a value. A row with no height and no cell
		/// heights is written as 0.001in.
		/// </summary>
		protected override void AddProperties(XmlElement node) {
			// Ensure Height is set, maybe compute it from the cells
			Size? h = Height;
			if (!h.HasValue) {
				Height = new Size(0.001, Size.Units.Inches);
			}
			// This reads the backing field, not the property, so a row built with the
			// parameterless constructor and never given cells has a null list here, which the
			// loop treats as empty.
			foreach (var c in pTablixCells ?? new List<TablixCell>()) {
				h = c.Height;
				if (h.HasValue) {
					h = c.Height;
					Size? rowHeight = Height;
					// The comparison only applies when both sides have values. A cell with no
					// height never lowers or clears the row height.
					if (h.HasValue && rowHeight.HasValue && h.GetValueOrDefault() > rowHeight.GetValueOrDefault()) {
						Height = c.Height;
					}
				}
			}
			Helpers.AddProperty(Cardinality.Required, node, "Height", Height);
			Helpers.AddNestedProperties<TablixCell>(Cardinality.Multiple, node, "TablixCells", pTablixCells);
		}
		#endregion

		#region Implementation
		internal override bool HasContent {
			get {
				// Content is sticky: once true it stays true. An empty but non-null cell list
				// still counts as content.
				hasContent = hasContent || base.HasContent || pHeight.HasValue || pTablixCells != null;
				return hasContent;
			}
		}
		#endregion
	}

	/// <summary>
	/// <para>A TablixCornerCell contains the Left or Right cells at the end of a row at the top of the exposed extreme columns (left or right) of the Tablix in which they
	/// are placed and above which are no other rows.</para>
	/// <para>In a regular ReportItemsCollection the TablixCornerCell contributes nothing directly to the report contents.
	/// In a SubreportsReportItems collection a TablixCornerCell that has Contents specified instructs that particular content to be placed in the associated subreport</para>
	/// </summary>
	public class TablixCornerCell : TablixCellBase {
		#region Constructors/Destructors
		public TablixCornerCell()
			: base(null) {
		}
		#endregion
	}

	public class TablixHeader : TablixCellBase {
		#region Instance data
		private Size pSize;
		#endregion

		#region Constructors/Destructors
		public TablixHeader(CellContents/*?*/ c = null)
			: base(c) {
		}

		public TablixHeader(ReportItem/*!*/ r, int? colSpan = null, int? rowSpan = null)
			: base(r, colSpan, rowSpan) {
		}

		public TablixHeader(Expression/*!*/ e, int? colSpan = null, int? rowSpan = null)
			: base(e, colSpan, rowSpan) {
		}

		public TablixHeader([Dalsavik.Libraries.Translation.Invariant] string s, int? colSpan = null, int? rowSpan = null)
			: base(s, colSpan, rowSpan) {
		}
		#endregion

		#region Properties
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public Size Size {
			get { return pSize; }
			set { pSize = value; }
		}
		#endregion

		#region XML
		protected override void AddProperties(XmlElement node) {
			base.AddProperties(node);
			// Size is written as a required property even when it was never assigned.
			Helpers.AddProperty(Cardinality.Required, node, "Size", pSize);
		}
		#endregion

		#region Implementation
		internal override bool HasContent {
			get {
				// Size has no Nullable wrapper here, so the null test does not decide the result.
				// Content comes from the earlier flag or the base class.
				hasContent = hasContent || base.HasContent || pSize != null;
				return hasContent;
			}
		}
		#endregion
	}

	/// <summary>
	/// <para>A TablixCell specifies the contents to be placed in a Tablix and may contain DataValues (in which case it's a detail cell).</para>
	/// <para>In a regular ReportItemsCollection the TablixCell contributes its contents to the report contents.
	/// In a SubreportsReportItems collection a TablixCell that has Contents specified instructs that particular content to be placed in the associated subreport</para>
	/// </summary>
	public class TablixCell : TablixCellBase {
		#region Instance data
		private string pDataElementName;
		private DataElementOutput? pDataElementOutput;
		#endregion

		#region Constructors/Destructors
		public TablixCell(CellContents/*?*/ c = null)
			: base(c) {
			XmlIdentifier = "TablixCell";
		}

		public TablixCell(ReportItem/*!*/ r, int? colSpan = null, int? rowSpan = null)
			: base(r, colSpan, rowSpan) {
			XmlIdentifier = "TablixCell";
		}

		public TablixCell(Expression/*!*/ e, int? colSpan = null, int? rowSpan = null)
			: base(e, colSpan, rowSpan) {
			XmlIdentifier = "TablixCell";
		}

		public TablixCell(string s, int? colSpan = null, int? rowSpan = null)
			: base(s, colSpan, rowSpan) {
			XmlIdentifier = "TablixCell";
		}
		#endregion

		#region Properties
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
		#endregion

		#region XML
		protected override void AddProperties(XmlElement node) {
			base.AddProperties(node);
			Helpers.AddProperty(Cardinality.Optional, node, "DataElementName", pDataElementName);
			Helpers.AddProperty(Cardinality.Optional, node, "DataElementOutput", pDataElementOutput);
		}
		#endregion

		#region Implementation
		internal override bool HasContent {
			// Data cells are always emitted, even when empty, so the grid keeps its positions.
			get {
				// This class always has content, because it represents a place where data is placed.
				return true;
			}
		}
		#endregion

		// Helpers to create the common cases at once.
		public static TablixCell Text(Expression/*!*/ value, int? colSpan = null, int? rowSpan = null) {
			return new TablixCell(new Textbox(value), colSpan, rowSpan);
		}
		public static TablixCell Text([Dalsavik.Libraries.Translation.Invariant] string/*!*/ value, int? colSpan = null, int? rowSpan = null) {
			return Text(new StringExpr(value), colSpan, rowSpan);
		}
		public static TablixCell Blank(int? colSpan = null, int? rowSpan = null) {
			// A blank cell still carries an empty textbox rather than no contents.
			return new TablixCell(new Textbox(""), colSpan, rowSpan);
		}
	}

	public static class TablixHelper {
		/// <summary>
		/// Returns the same cell, so span setters can be chained onto a constructor or factory
		/// call.
		/// </summary>
		public static T SetColSpan<T>(this T c, int s) where T : TablixCellBase {
			c.ColSpan = s;
			return c;
		}
		public static T SetRowSpan<T>(this T c, int r) where T : TablixCellBase {
			c.RowSpan = r;
			return c;
		}
	}
}
