using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.IO;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.RDL2010;

namespace Dalsavik.Libraries.RDLReports {
	/// <summary>
	/// A Tbl-driven report printed as a paper form: the page header carries the company logo and the company location lines
	/// above the report title.
	/// </summary>
	public class FormReport : TblDrivenDynamicColumnsReport {
		public FormReport(RDL2010.Report r, ReportViewLogic logic) : base(r, logic) {
		}
		/// <summary>
		/// The logo drawn at the top left of each page, or null for none.
		/// </summary>
		protected virtual System.Drawing.Image LogoImage => null;
		/// <summary>
		/// The lines drawn at the top right of each page, or null for none.
		/// </summary>
		protected virtual List<Paragraph> CompanyLocationInformation => null;

		protected override void SetupPageHeader() {
			var header = Report.LastSection.Page.PageHeader;
			var logo = LogoImage;
			if (logo != null) {
				string data;
				using (var stream = new MemoryStream()) {
					logo.Save(stream, ImageFormat.Png);
					data = Convert.ToBase64String(stream.ToArray());
				}
				header.AddReportItem(new RDL2010.Image(Report, EmbeddedImage.MIME.PNG, data) { Sizing = Sizing.FitProportional, Height = new Size(0.75, Size.Units.Inch), Width = new Size(2, Size.Units.Inch) }, Size.Zero);
			}
			var lines = CompanyLocationInformation;
			if (lines != null)
				header.AddReportItem(ValueTextbox(false, lines).SetAlignment(TextAlignment.Right), Size.Zero);
			base.SetupPageHeader();
		}
	}
}
