namespace Dalsavik.Libraries.RDL2010 {
	using System.Xml;
	using System.Diagnostics;

	/// <summary>
	/// Represents the RDL ReportSection complex type from http://schemas.microsoft.com/sqlserver/reporting/2008/01/reportdefinition/reportdefinition.xsd
	/// </summary>
	public class ReportSection : RdlBase {
		public ReportSection()
			: base() {
		}
		/// <summary>
		/// SetWidth runs first so header, footer and body widths match Width before being written;
		/// it also creates Page and Body if absent.
		/// </summary>
		protected override void AddProperties(XmlElement node) {
			// In case they are wanted...
			SetWidth();
			Helpers.AddProperty(Cardinality.Required, node, this.pBody);
			Helpers.AddProperty(Cardinality.Required, node, "Width", Width);
			Helpers.AddProperty(Cardinality.Required, node, this.pPage);
			Helpers.AddProperty(Cardinality.Optional, node, "DataElementOutput", pDataElementOutput);
			Helpers.AddProperty(Cardinality.Optional, node, "DataElementName", pDataElementName);
		}
		internal override bool HasContent {
			get {
				return this.hasContent = this.hasContent || base.HasContent || IsUsed(pBody);
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public Size Width {
			// Width is the printable width times PagesWide: an 8.5 in page with 1 in side margins
			// and 2 pages wide gives 13 in; with no page it is 7 in per page.
			get {
				if (pPage == null)
					return new Size(7, Size.Units.Inches) * pPagesWide;
				else
					return ((pPage.PageWidth - pPage.LeftMargin - pPage.RightMargin) ?? new Size(7, Size.Units.Inches)) * pPagesWide;
			}
		}
		private int pPagesWide = 1;
		/// <summary>
		/// Note that this property is actually editable only if Page layout is simple (PagesAcross == 1, ColumnSpacing == 0). We expect the
		/// layout code to guarantee this.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public int PagesWide {
			get {
				return pPagesWide;
			}
			set {
				this.pPagesWide = value;
			}
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public Size Height {
			get {
				// The printable height, page height minus top and bottom margins, falling back to
				// 10 in when there is no page or the result is null.
				return ((pPage == null) ? null : (pPage.PageHeight - pPage.TopMargin - pPage.BottomMargin)) ?? new Size(10, Size.Units.Inches);
			}
		}
		/// <summary>
		/// Internal code that calls the SetWidth functions of the page header, the page footer and the body with the
		/// value of the expression for Width (a convenience designed to allow stuff that constructs reports (but not Transformation implementations) to
		/// avoid calling the SetWidth methods in those properties. This is not part of the RDL schema definition but rather is
		/// used inside this library to avoid callers having to call SetWidth repeatedly.
		/// </summary>
		public void SetWidth() {
			// The full Width and the page count are passed together so each part can divide its
			// width across pages.
			this.Page.PageHeader.SetWidth(this.Width, pPagesWide);
			this.Page.PageFooter.SetWidth(this.Width, pPagesWide);
			this.Body.SetWidth(this.Width, pPagesWide);
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public Body Body {
			get {
				if (pBody == null)
					pBody = new Body();
				return this.pBody;
			}
			set {
				this.pBody = value;
			}
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public Page Page {
			get {
				if (pPage == null)
					pPage = new Page();
				return this.pPage;
			}
			set {
				this.pPage = value;
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public string DataElementName {
			get {
				return pDataElementName;
			}
			set {
				this.pDataElementName = value;
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public DataElementOutput? DataElementOutput {
			get {
				return pDataElementOutput;
			}
			set {
				this.pDataElementOutput = value;
			}
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public string InitialPageName {
			get {
				return pInitialPageName;
			}
			set {
				this.pInitialPageName = value;
			}
		}

		private Body pBody;
		private Page pPage;
		private string pDataElementName;
		private DataElementOutput? pDataElementOutput;
		private string pInitialPageName;
	}
}
