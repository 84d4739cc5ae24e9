/*
 * Builds administration browse definitions and commands: a tree of user settings, a database
 * history browser with an update-statistics action, a database backup flow, a license analysis
 * function and a license updater command. The database-changing actions run inside an unfettered
 * access scope from the application's version handler. They show any exception through the
 * application's error display, then mark the browser's data out of date.
 */
using System;
using System.Data;
using System.IO;
using System.Text;

using Dalsavik.Libraries;
using Dalsavik.Libraries.DataFlow;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.DBILibrary.MSSql;
using Dalsavik.Libraries.Licensing;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.Presentation.MSWindows;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.UI;
using Dalsavik.TelvaLix.Controls;
using Dalsavik.TelvaLix.Database;
using Application = Dalsavik.Libraries.Application;

namespace Dalsavik.TelvaLix.Controls;

public partial class TIGeneralMB3 {
	#region MB3Specific constructions
	#pragma warning disable 162
	/// <summary>
	/// Requires database version 1.0.10.58. Each tree record is shown by the view that recognizes
	/// it. The first view matches only when UserID, SettingsID and SettingsNameID are all null. The
	/// other three match when their linkage field is valid. Each view fills the shared column with
	/// its own label: the Id, the user's contact code, the settings name code or the settings code.
	/// </summary>
	public static Tbl UserSettingsTbl(DelayedCreateTbl settingsUser,DelayedCreateTbl settingsNamePanelTbl, DelayedCreateTbl settingsPanelTbl) {
		// One key ties the single "User Setting" list column to each view's PerViewColumnValue, so
		// that column takes a different source per view.
		object virtValue = GeneralKeyBuilder.I("userSettingID");
		return new CompositeTbl(dsMB.Schema.T.SettingsAdministration,TId.Settings,new Tbl.IAttr[]{AdminGroup, new MinimumDBVersionTbl(new Version(1,0,10,58)),
			new BTbl(
				BTbl.PerViewListColumn(KB.K("User Setting"), virtValue),
				BTbl.ListColumn(dsMB.Path.T.SettingsAdministration.F.Size),
				BTbl.ListColumn(dsMB.Path.T.SettingsAdministration.F.IsDefault)
			),
			new TreeStructuredTbl(dsMB.Path.T.SettingsAdministration.F.ParentID, 3, true)},
		null,
		new CompositeView[]{
			// Creates a node of the setting set
			new CompositeView(
				settingsUser,
				dsMB.Path.T.SettingsAdministration.F.Id,
				CompositeView.AddRecognitionCondition(
					new SqlExpression(dsMB.Path.T.SettingsAdministration.F.UserID).IsNull().And(
					new SqlExpression(dsMB.Path.T.SettingsAdministration.F.SettingsID).IsNull()).And(
					new SqlExpression(dsMB.Path.T.SettingsAdministration.F.SettingsNameID).IsNull()
					)
				),ReadonlyView,
				BTbl.PerViewColumnValue(virtValue,dsMB.Path.T.SettingsAdministration.F.Id)
			),
			// Creates a node of user associated to a specific setting set
			new CompositeView(
				dsMB.Path.T.SettingsAdministration.F.UserID,
				CompositeView.RecognizeByValidEditLinkage(),ReadonlyView,
				BTbl.PerViewColumnValue(virtValue,dsMB.Path.T.User.F.ContactID.F.Code)
			),
			// Creates a node of the setting name
			new CompositeView(
				settingsNamePanelTbl,
				dsMB.Path.T.SettingsAdministration.F.SettingsNameID,
				CompositeView.RecognizeByValidEditLinkage(),ReadonlyView,
				BTbl.PerViewColumnValue(virtValue,dsMB.Path.T.SettingsName.F.Code)	
			),
			// Creates a node of the setting panel
			new CompositeView(
				settingsPanelTbl,
				dsMB.Path.T.SettingsAdministration.F.SettingsID,
				CompositeView.RecognizeByValidEditLinkage(),ReadonlyView,
				BTbl.PerViewColumnValue(virtValue,dsMB.Path.T.Settings.F.Code)	
			)
		}
		);
	}
	#pragma warning restore 162
	public static Tbl DatabaseHistoryTbl(DelayedCreateTbl UpdateStatisticsTbl) {
		return new CompositeTbl(dsMB.Schema.T.DatabaseHistory, TId.DatabaseManagement, [
			AdminGroup,
			new BTbl(BTbl.ListColumn(dsMB.Path.T.DatabaseHistory.F.EntryDate, BTbl.ListColumnArg.Contexts.AllLists), BTbl.ListColumn(dsMB.Path.T.DatabaseHistory.F.Subject)),
			TIReports.NewRemotePTbl(new DelayedCreateTbl(()=>TIReports.DatabaseHistoryReport))],
			null, new CompositeView[]{
				CompositeView.ChangeEditTbl(UpdateStatisticsTbl, CompositeView.AdditionalVerb(KB.K("Update Database Statistics"), (sender, viewIndex)=>{
					// The sender must be a BrowseLogic, or the cast throws. Its session is
					// captured when the verb is built and used later, when the command runs.
					var browserLogic=(BrowseLogic)sender;
					ISession session=browserLogic.DB.Session;
					return new CallDelegateCommand(()=>{
						try {
							// The scope is disposed only after both the statistics run and the
							// history log, so both happen under unfettered access.
							using (((Application)Application.Instance).GetInterface<IApplicationWithSingleDatabaseConnection>().VersionHandler.GetUnfetteredDatabaseAccess(browserLogic.DB)) {
								var CommandSpec=new MSSqlLiteralCommandSpecification(GeneralKeyBuilder.I("EXEC sp_updatestats"));
								// The builder collects the command's output, which becomes the
								// body of the logged history entry.
								var sb=new StringBuilder();
								session.ExecuteCommand(CommandSpec,sb);
								((Application)Application.Instance).GetInterface<IApplicationWithSingleDatabaseConnection>().VersionHandler.LogHistory(browserLogic.DB,((Key)KB.K("Database Management - Update Statistics")).Translate(),sb.ToString());
							}
						} catch (System.Exception ex) {
							// A failure in either the statistics run or the logging lands here, so
							// no history entry is written for a failed run.
							Application.Instance.DisplayError(ex);
						}
						// Runs after success and after failure, so the browser reloads either way.
						browserLogic.SetAllOutOfDate();
					});
				}))
			});
	}
	#endregion MB3Specific constructions
	#region SAVE CHOOSE LOCATION - BACKUP DATABASE
	/// <summary>
	/// The form fills pathSource. saveDelegate reads it as a string path only when the form calls
	/// it, so the path is the value chosen at that moment. pathDef is built from the
	/// DatabaseInformation view's server name.
	/// </summary>
	public void SelectBackupFileLocation(object sender) {
		var browserLogic = (BrowseLogic)sender;
		var pathSource = new Source();
		var pathDef = SelectionLoggingFileDef.New(new TblLogic(browserLogic.CommonUI.UIFactory, browserLogic.DB, dsMB.Schema.V.DatabaseInformation).CreateSubReport(dsMB.Path.V.DatabaseInformation),dsMB.Path.V.DatabaseInformation.F.ServerName.E);
		void saveDelegate() {
			try {
				// The backup runs inside the unfettered access scope, and the DB must be an
				// MB3Client for the cast.
				using (((Application)Application.Instance).GetInterface<IApplicationWithSingleDatabaseConnection>().VersionHandler.GetUnfetteredDatabaseAccess(browserLogic.DB)) {
					((MB3Client)browserLogic.DB).BackupDatabase((string)pathSource.GetValue());
				}
			} catch (System.Exception ex) {
				Application.Instance.DisplayError(ex);
			}
			// The browser is refreshed whether or not the backup succeeded.
			browserLogic.SetAllOutOfDate();
		}
		((FormProxy)SelectionLoggingForm.NewSelectionLoggingFormForDatabaseBackup(browserLogic.CommonUI.UIFactory, williamsSetting, pathDef, pathSource, saveDelegate)).ShowForm();
	}
	#endregion SAVE CHOOSE LOCATION - BACKUP DATABASE
	#region SHOW LICENSE ANALYSIS
	/// <summary>
	/// Returns a deferred function, so the licenses are read each time it is called, not when it is
	/// created.
	/// </summary>
	protected static Func<object> LicenseAnalysis(LicenseDefinition closureLDef) {
		return ()=>{
			try {
				var app=((Application)Application.Instance).GetInterface<IApplicationWithSingleDatabaseConnection>();
				// Only licenses whose ApplicationID matches the definition are analyzed, and
				// BestLicense picks one of them.
				var license=LicenseManager.BestLicense(app.VersionHandler.GetLicenses(app.Session)
					.FindAll(l => l.ApplicationID == closureLDef.LicensingApplicationID)
					.ConvertAll(l=>new AnalyzedLicense(l, null, new Dalsavik.TelvaLix.Database.Licensing.MBLicensedObjectSet(app.Session)))
					);
				// A null best license means no matching license qualified, and the function
				// returns the translated "Not Licensed" text.
				if (license==null)
					return KB.K("Not Licensed").Translate();
				else
					return TIGeneralMB3.LicenseAnalysis(license);
			} catch (System.Exception e) {
				// Any exception becomes its full message as the returned value instead of
				// propagating to the caller.
				return Dalsavik.Libraries.Exception.FullMessage(e, false);
			}
		};
	}
	#endregion SHOW LICENSE ANALYSIS
	#region SHOW LICENSE UPDATER
	protected Func<BrowseLogic, ICommand> NewLicenseUpdaterCommand() {
		// The table is built once per call and shared by every command the returned function
		// makes. Each command opens a new browse form on it.
		Tbl licenseUpdaterTbl=new Table(KB.K("License Updater"), null, new LicenseUpdaterView(this));
		return (browserLogic)=>new CallDelegateCommand((
		)=>((Dalsavik.Libraries.XAF.UI.FormProxy)Dalsavik.Libraries.Presentation.MSWindows.BrowseForm.NewBrowseForm(browserLogic.CommonUI.UIFactory, browserLogic.DB, licenseUpdaterTbl)).ShowForm()
		);
	}
	#endregion SHOW LICENSE UPDATER
}
