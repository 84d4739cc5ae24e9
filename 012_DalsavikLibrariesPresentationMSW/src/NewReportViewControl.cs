using System;
using System.Drawing;
using System.Drawing.Printing;

using Dalsavik.Libraries.DataFlow;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.XAF.UI;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.DBILibrary;

namespace Dalsavik.Libraries.Presentation.MSWindows {
	/// <summary>
	/// A <see cref="ReportSettingsControl"/> for ad-hoc reports, allowing selection of report layout and filtering options.
	/// </summary>
	public class NewReportViewControl : ReportSettingsControl, IReportViewControl, IDisposable {
		/// <summary>
		/// The control for view and navigation of ad-hoc reports.
		/// </summary>
		private UIReportViewer ReportViewerControl;
		/// <summary>
		/// The preview tab's page index.
		/// </summary>
		private uint PreviewTabPageIndex;

		public NewReportViewControl(UIFactory uiFactory, XAFClient db, Tbl tbl, Settings.Container settingsContainer, SqlExpression filterExpression)
			: base(uiFactory, db, tbl, settingsContainer, filterExpression) {
			CreateControls();
		}

		protected override void Dispose(bool disposing) {
			base.Dispose(disposing);
		}

		/// <summary>
		/// Create the controls of the form.
		/// </summary>
		private void CreateControls() {
			TabControl.Notify += () => {
				if ((int)TabControl.Value == PreviewTabPageIndex) {
					try {
						ValidateControls();
						RefreshReport();
					} catch (Exception e) {
						Application.Instance.DisplayError(e);
					}
				}
			};
			CreatePreviewTab();
			CreateButtons();
		}

		/// <summary>
		/// Create the control for the preview tab.
		/// </summary>
		private void CreatePreviewTab() {
			PreviewTabPageIndex = TabControl.PageCount;
			ReportViewerControl = UIFactory.CreateReportViewer();
			ReportViewerControl.PageSettingsChanged += () => PageSettingsChanged();
			TabControl.AddPage(KB.K("Preview"), ReportViewerControl, new SettableDisablerProperties(KB.K("Preview the report with current settings")));
		}

		/// <summary>
		/// Create the standard buttons for the form.
		/// </summary>
		private void CreateButtons() {
			AddButton(UIFactory.CreateButton(CommandContext.K("Preview"), new CallDelegateCommand(KB.K("Preview the report"), () => TabControl.Value = PreviewTabPageIndex)));
			AddButton(UIFactory.CreateButton(CommandContext.K("Export Data"), new CallDelegateCommand(KB.K("Export the report data to an XML file"), ExportData)));
			AddButtonPanelToSelf();
		}

		/// <summary>
		/// Executed when the page settings in the report viewer control change, and refreshes the report.
		/// </summary>
		private void PageSettingsChanged() {
			RefreshReport();
		}

		/// <summary>
		/// Refresh the report on the report viewer control.
		/// </summary>
		private void RefreshReport() {
			SizeF pSize = ReportViewerControl.PageSize;
			Margins pMargins = ReportViewerControl.PageMargins;
			RDLReportForestLayout layout = new RDLReportForestLayout(new RDL2010UIFactory(), DB, ReportViewerLogic, pSize.Width, pSize.Height, pMargins.Left / 100.0f, pMargins.Right / 100.0f, pMargins.Top / 100.0f, pMargins.Bottom / 100.0f);
			ReportViewerControl.RenderReport(layout.RootReport.Name,
				() => {
					foreach (RDLReportLayout r in layout.Reports.Values) {
						ReportViewerControl.Load(r.RDLStream, r.ReporterLogic.QueryData, r.LoadTimeLinkageFilter, r == layout.RootReport ? null : r.Name);
					}
				},
				null,
				null
			);
		}

		/// <summary>
		/// Export the report data to an XML file.
		/// </summary>
		private void ExportData() {
			// get target file
			UISelectedFileInformation? chosenFile = UIFactory.SelectFileToSaveTo(filePatterns: new[] { new UIFileSelectorPattern(KB.K("XML Files (*.xml)"), "*.xml") });
			if (chosenFile != null)
				using (XAFDataSet ds = ReportViewerLogic.FetchData())
					ds.WriteXml(chosenFile.Value.Pathname);
		}

		/// <summary>
		/// Add a button to the form button panel.
		/// </summary>
		/// <param name="b">The button to add.</param>
		public void AddFormButton(UIButton b) {
			AddButton(b);
		}

		/// <summary>
		/// Retrieve the help context for the report.
		/// </summary>
		/// <returns>The help context.</returns>
		public string GetHelpContext() {
			return HelpTopicComposer.Compose("Report.{0}", pReportInfo.Identification);
		}
		#region IReportViewControl
		/// <summary>
		/// Not applicable.
		/// </summary>
		public void Activate() {
			// nothing to do
		}
		/// <summary>
		/// Not applicable.
		/// </summary>
		public void Deactivate() {
			// nothing to do
		}
		/// <summary>
		/// This instance is the control for the report.
		/// </summary>
		public IControl Control {
			get { return this; }
		}
		/// <summary>
		/// Not applicable.
		/// </summary>
		/// <param name="state">Ignored.</param>
		public void SetState(ReportViewControlState state) {
			// This instance does not require state changes
		}
		/// <summary>
		/// Not applicable.
		/// </summary>
		/// <returns>A <see cref="ReportViewControlState"/> for this control.</returns>
		public ReportViewControlState GetState() {
			return new ReportViewControlStateImplementation(this);
		}

		private class ReportViewControlStateImplementation : ReportViewControlState {
			public ReportViewControlStateImplementation(NewReportViewControl rvc) {
			}
		}
		#endregion IReportViewControl
	}
}
