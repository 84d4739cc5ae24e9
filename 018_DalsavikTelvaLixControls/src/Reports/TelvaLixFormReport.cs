using System.Collections.Generic;
using Image = System.Drawing.Image;
using System.IO;
using System.Linq;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.RDL2010;
using Dalsavik.Libraries.RDLReports;
using Dalsavik.Libraries.Translation;
using Dalsavik.TelvaLix.Database;

namespace Dalsavik.TelvaLix.Controls.Reports {
	/// <summary>
	/// Common TelvaLixReport behaviour.
	/// </summary>
	public class TelvaLixFormReport : FormReport {
		public TelvaLixFormReport(Report r, ReportViewLogic logic) : base(r, logic) {
		}

		/// <summary>
		/// The TelvaLix standard Report does not include any Parameters based on the project table.
		/// </summary>
		protected override void ReportTblCodedParameters() {
		}

		/// <summary>
		/// Reads the CompanyLogo variable fresh on each access. Returns null when no logo is
		/// stored, so the header is drawn without an image.
		/// </summary>
		protected override Image LogoImage {
			get {
				// retrieve the Logo image record
				using (var ds = new dsMB(Logic.DB)) {
					Logic.DB.ViewAdditionalVariables(ds, dsMB.Schema.V.CompanyLogo);
					// A null variable means no logo was configured. Skip decoding rather than
					// build a stream over no bytes.
					if (ds.V.CompanyLogo.IsNull == false) {
						// The image reads from this stream for its whole lifetime, so it stays open.
						var stream = new MemoryStream(ds.V.CompanyLogo.Value);
						return Image.FromStream(stream);
					}
				}
				return null;
			}
		}

		/// <summary>
		/// Header lines are the company location's code and then its detail, in that order.
		/// </summary>
		protected override List<Paragraph> CompanyLocationInformation {
			get {
				using (var ds = new dsMB(Logic.DB)) {
					Logic.DB.ViewAdditionalVariables(ds, dsMB.Schema.V.CompanyLocationID);
					// With no company location set, no LocationReport query is made.
					if (ds.V.CompanyLocationID.IsNull == false) {
						Logic.DB.ViewAdditionalRows(ds, dsMB.Schema.T.LocationReport, new SqlExpression(dsMB.Path.T.LocationReport.F.LocationID).Eq(SqlExpression.Constant(ds.V.CompanyLocationID.Value)));
						if (ds.T.LocationReport.Rows.Count>0) {
							var cl = ds.T.LocationReport[0];
							return new[] { new Paragraph(cl.F.LocationCode), new Paragraph(cl.F.LocationDetail) }.ToList();
						}
					}
				}
				// Falls back to a single placeholder paragraph, so callers always get a non-empty
				// list.
				return new[] { new Paragraph((Key)KB.T("")) }.ToList();
			}
		}
	}
}
