using System;
using Dalsavik.Libraries.XAF.UI;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Permissions;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.Presentation.MSWindows {
	/// <summary>
	/// The ReportForm class provides the outer shell (excluding the data source parameters part) for a report form.
	/// A report form combines a StatusForm, composed from a ReportViewControl and SettingsControl with a limited
	/// FunctionalityControl with:
	///		a Close button
	/// </summary>
	public class ReportForm : StatusForm<IControl> {
		public ReportForm(IReportViewControl reportControl, SettingsControl sc)
			: base(reportControl.UIFactory, reportControl.Control, sc) {
			this.reportControl = reportControl;

			// Cancel is the dialog result, so closing this way reads as a cancel.
			ICommand Close = new CloseFormCommand(KB.K("Close this window"), this, UIDialogResult.Cancel);

			UIButton b = reportControl.UIFactory.CreateButton(CommandContext.K("Close"), Close);
			// If the control rejects the button, it is disposed before rethrowing so no orphan
			// control remains.
			try {
				reportControl.AddFormButton(b);
			}
			catch (Exception) { //Don't leave anything halfway done...
				(b as IDisposable)?.Dispose();
				throw;
			}
			// Making Close the cancel button lets Escape close the form.
			CancelButton = b;
			this.Caption = reportControl.CaptionText;
			this.Icon = reportControl.UIFactory.ComposeFormIcon(reportControl.Icon);
		}
		public override string GetHelpContext() {
			return reportControl.GetHelpContext();
		}

		public static SettingsControl CreateSettingsControl(UIFactory uiFactory, Tbl t, ICommand? formCustomizationCommand) {
			// The settings title uses the table's visibility identification, e.g. "Report"
			// followed by that name.
			return new SettingsControl(uiFactory, Strings.IFormat("Report {0}", t.Identification.VisibilityIdentification), null, formCustomizationCommand);
		}

		public static ReportForm NewReportForm(UIFactory uiFactory, XAFClient db, Tbl tbl, SqlExpression? filterExpression) {
			try {
				var settingsControl = CreateSettingsControl(uiFactory, tbl, null);
				// Both the settings and the report control are built here; a missing Report Viewer
				// is reported with a help link below.
				return new ReportForm(ReportViewControlManagement.New(uiFactory, tbl, settingsControl.Root, filterExpression, db), settingsControl);
			}
			catch (System.IO.FileNotFoundException ex) {
				GeneralExceptionWithHelpLink? helpLink = ReportViewControlManagement.TestForMissingReportViewer(ex);
				if (helpLink != null)
					throw helpLink;
				else
					throw;
			}
		}

		/// <summary>
		/// Keep a reference to the report control, so we can access it later.
		/// </summary>
		readonly IReportViewControl reportControl;
	}
}
