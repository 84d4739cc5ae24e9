using System.IO;

using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.Presentation.MSWindows;
using Dalsavik.Libraries.RDL2010;
using Dalsavik.Libraries.RDLReports;
using Dalsavik.Libraries.XAF.UI;
using Dalsavik.TelvaLix.Database;

namespace Dalsavik.TelvaLix.Controls {
	/// <summary>
	/// Extends the FormReportViewControl with additional capabilities for TelvaLix
	/// </summary>
	public class FormReportViewerControl : FormReportViewControl {
		public FormReportViewerControl(XAFClient db, ReportTbl tbl)
			: base(db, tbl) {
		}

		/// <summary>
		/// Specialization allowing TelvaLix to add the company logo when the report generated.
		/// This generates an error trapped by the form-open/report-generation error trapping if the logo fails to convert for any reason.
		/// </summary>
		/// <param name="report">The report to be configured</param>
		protected override bool ConfigureReport(RDLReport report) {
			using (dsMB ds = new dsMB(DB)) {
				FormReport fReport = report as FormReport;
				// Fetches only these two variables; when either is null, that part of the form is
				// left unset and the base defaults apply.
				DB.ViewAdditionalVariables(ds, dsMB.Schema.V.CompanyLogo, dsMB.Schema.V.CompanyLocationID);
				if (!ds.V.CompanyLogo.IsNull) {
					// The stream is not disposed because Image.FromStream needs its stream to stay
					// open for as long as the image is used.
					MemoryStream ms = new MemoryStream(ds.V.CompanyLogo.Value);
					System.Drawing.Image image = System.Drawing.Image.FromStream(ms);
					fReport.SetLogo(image);
				}
				if (!ds.V.CompanyLocationID.IsNull) {
					// The table is added to the dataset first so the location rows have somewhere
					// to load.
					ds.EnsureDataTableExists(dsMB.Schema.T.LocationReport);
					ds.DB.ViewAdditionalRows(ds, dsMB.Schema.T.LocationReport, new SqlExpression(dsMB.Path.T.LocationReport.F.LocationID).Eq(SqlExpression.Constant(ds.V.CompanyLocationID.Value)));
					// Only the first matching row is used, and no company info is set if the
					// location has no row.
					if (ds.T.LocationReport.Rows.Count > 0) {
						dsMB.LocationReportRow locationReportRow = (dsMB.LocationReportRow)ds.T.LocationReport.Rows[0];
						fReport.SetCompanyInfo(new Paragraph(locationReportRow.F.LocationCode), new Paragraph(locationReportRow.F.LocationDetail));
                    }
				}
			}
			// Base configuration runs after the logo and company info have been applied.
			return base.ConfigureReport(report);
		}
		/// <summary>
		/// Customiztion allows Labor Cost report to suppress certain fields that are dependent on the view operator's access role.
		/// </summary>
		public override System.Collections.Generic.IEnumerable<IDisablerProperties> SuppressCostPermissions {
			get {
				return ReportViewerControlHelper.SecurityPermissionsForTbl(pReportInfo);
			}
		}
	}	
}
