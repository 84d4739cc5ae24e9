using System.Diagnostics;
using System.Xml;

namespace Dalsavik.Libraries.RDL2010 {
	/// <summary>
	/// The report item shown in a Tablix cell, header or corner, and the number of columns and rows it spans.
	/// </summary>
	public class CellContents : RdlBase, IRdlStyle {
		public CellContents(ReportItem item, int? colSpan = null, int? rowSpan = null) {
			ReportItem = item;
			ColSpan = colSpan;
			RowSpan = rowSpan;
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public ReportItem ReportItem { get; set; }
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public int? ColSpan { get; set; }
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public int? RowSpan { get; set; }
		/// <summary>
		/// The style of a cell is that of its report item.
		/// </summary>
		public Style Style { get { return ReportItem.Style; } set { ReportItem.Style = value; } }
		protected override void AddProperties(XmlElement node) {
			Helpers.AddProperty(Cardinality.Required, node, ReportItem);
			Helpers.AddProperty(Cardinality.Optional, node, "ColSpan", ColSpan);
			Helpers.AddProperty(Cardinality.Optional, node, "RowSpan", RowSpan);
		}
		internal override bool HasContent => ReportItem != null;
	}

	/// <summary>
	/// Common part of the Tablix cells, headers and corner cells: their optional CellContents.
	/// </summary>
	public abstract class TablixCellBase : RdlBase, IRdlStyle, IRdlVisibility, IReportItemActions, IReportItemBookMark {
		protected TablixCellBase(CellContents c) {
			CellContents = c;
		}
		protected TablixCellBase(ReportItem r, int? colSpan = null, int? rowSpan = null)
			: this(new CellContents(r, colSpan, rowSpan)) {
		}
		protected TablixCellBase(Expression e, int? colSpan = null, int? rowSpan = null)
			: this(new Textbox(e), colSpan, rowSpan) {
		}
		protected TablixCellBase([Dalsavik.Libraries.Translation.Invariant] string s, int? colSpan = null, int? rowSpan = null)
			: this(new StringExpr(s), colSpan, rowSpan) {
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public CellContents CellContents { get; set; }
		public int? ColSpan { get { return CellContents.ColSpan; } set { CellContents.ColSpan = value; } }
		public int? RowSpan { get { return CellContents.RowSpan; } set { CellContents.RowSpan = value; } }
		public Textbox Textbox => CellContents?.ReportItem as Textbox;
		public Size? Height => CellContents?.ReportItem?.Height;
		public Style Style { get { return CellContents.Style; } set { CellContents.Style = value; } }
		public Visibility Visibility { get { return CellContents.ReportItem.Visibility; } set { CellContents.ReportItem.Visibility = value; } }
		public Expression ToolTip { get { return CellContents.ReportItem.ToolTip; } set { CellContents.ReportItem.ToolTip = value; } }
		public Expression BookMark { get { return CellContents.ReportItem.BookMark; } set { CellContents.ReportItem.BookMark = value; } }
		public ActionInfo ActionInfo { get { return CellContents.ReportItem.ActionInfo; } set { CellContents.ReportItem.ActionInfo = value; } }
		protected override void AddProperties(XmlElement node) {
			Helpers.AddProperty(Cardinality.Optional, node, CellContents);
		}
		internal override bool HasContent => hasContent = hasContent || IsUsed(CellContents);
	}
}
