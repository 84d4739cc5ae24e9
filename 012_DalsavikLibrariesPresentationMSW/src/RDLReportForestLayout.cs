/*
 * Builds the layout for a tree of RDL reports on a fixed page size and margins. The constructor
 * stores the geometry and the UI factory, resets the element name counter, and creates the root
 * report layout from the database and the viewer logic. It then creates and runs the root report's
 * query, and only then builds its layout.
 */
using System.Collections.Generic;

using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.RDL2010;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.UI;

namespace Dalsavik.Libraries.Presentation.MSWindows {
	public class RDLReportForestLayout {
		public readonly double PageWidth;
		public readonly double PageHeight;
		public readonly double MarginLeft, MarginRight, MarginTop, MarginBottom;
		public readonly RDLReportLayout RootReport;
		public readonly UIFactory UIFactory;

		public Dictionary<string, RDLReportLayout> Reports = new Dictionary<string, RDLReportLayout>();

		public RDLReportForestLayout(UIFactory uiFactory, XAFClient db, NewReportViewLogic viewerLogic, double pageWidth, double pageHeight, double marginLeft, double marginRight, double marginTop, double marginBottom) {
			PageWidth = pageWidth;
			PageHeight = pageHeight;
			MarginLeft = marginLeft;
			MarginRight = marginRight;
			MarginTop = marginTop;
			MarginBottom = marginBottom;
			UIFactory = uiFactory;

			// The counter is reset before any layout object is created, so element naming for this
			// forest does not carry on from a previous one.
			NamedElement.ResetNameCounter();
			RootReport = new RDLReportLayout(db, viewerLogic, this);
			// The query is created and executed before CreateLayout, so the layout is built after
			// the report data has been fetched.
			RootReport.ReporterLogic.CreateQuery();
			RootReport.ReporterLogic.ExecuteQuery(false);

			RootReport.CreateLayout();
		}

	}
}
