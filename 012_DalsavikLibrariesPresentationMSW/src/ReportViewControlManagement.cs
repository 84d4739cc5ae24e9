using System;
using System.IO;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.Permissions;
using Dalsavik.Libraries.XAF.UI;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.RDL2010;

namespace Dalsavik.Libraries.Presentation.MSWindows {
	/// <summary>
	/// Class to hold all the static information about what to do for a particular class of report.
	/// It is a separate object from the IReportViewControl instances in order to know how to create
	/// those instances (which usually are utilized in the form of a Control on a StatusForm to
	/// host the report), and in order to know the table it operates on.
	/// </summary>
	public static class ReportViewControlManagement {
		/// <summary>
		/// Order must match the constructor parameters and the argument array in New.
		/// </summary>
		internal static readonly System.Type[] ReportViewControlClassCtorSigTypes = {
			typeof(UIFactory),
			typeof(XAFClient),
			typeof(Tbl),
			typeof(Settings.Container),
			typeof(SqlExpression)
		};
		/// <summary>
		/// Same as the constructor signature but with a SettingsControl in place of a container.
		/// </summary>
		internal static readonly System.Type[] ReportViewControlPrintNowSigTypes = {
			typeof(UIFactory),
			typeof(XAFClient),
			typeof(Tbl),
			typeof(SettingsControl),
			typeof(SqlExpression)
		};

		public const string? DebugReportViewer = null;

		/// <summary>
		/// A static accessor to return whether the report has the Table specific behavior supported by NewReportViewControl.
		/// </summary>
		public static bool IsNewReport(Type rvcType) {
			// Counts the exact NewReportViewControl type as well as its subclasses.
			return rvcType.IsSubclassOf(typeof(NewReportViewControl)) || rvcType == typeof(NewReportViewControl);
		}

		/// <summary>
		/// A factory method for reportBase types.
		/// </summary>
		/// <param name="uiFactory">The UIFactory to use for UI element creation</param>
		/// <param name="tbl">The Tbl instance represented by the ReportViewControl instance</param>
		/// <param name="settingsContainer">The Settings Container for the ReportViewControl instance.</param>
		/// <param name="filterExpression">The parameters for reporting</param>
		/// <param name="db">The database reference to use for report data sourcing and other database activity.</param>
		/// <returns></returns>
		public static IReportViewControl New(UIFactory uiFactory, Tbl tbl, Settings.Container settingsContainer, SqlExpression? filterExpression, XAFClient db) {
			// Assumes the table has an RTbl attribute; without one this throws a
			// NullReferenceException.
			RTbl rt = RTbl.Find(tbl)!;
			try {
				Type? t = rt.ReportControlClass;
				// The control class needs a constructor matching
				// ReportViewControlClassCtorSigTypes; a missing one gives null and Invoke throws.
				return (IReportViewControl)t.GetConstructor(ReportViewControlClassCtorSigTypes).Invoke(new object?[] { uiFactory, db, tbl, settingsContainer, filterExpression });
			}
			catch (System.Reflection.TargetInvocationException ex) {
				// Rethrown with its origin kept.
				System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(ex.InnerException!).Throw();
				throw;
			}
		}

		/// <summary>
		/// This function does the printing part of CreateNew without bringing up a UI or controls.
		/// We provide it to be a drop-in replacement for the NewReportViewControl function when the
		/// requesting instance does not really need the UI and control overhead.
		/// For example, when the facility is being driven by context-sensitive menus for printing,
		/// and the facility's UI is owned by the context-sensitive clients, we can cut some unneeded
		/// objects.
		/// </summary>
		/// <param name="uiFactory">The UIFactory to use for generating UI elements for performing the report</param>
		/// <param name="tbl">The Tbl instance represented by the ReportViewControl</param>
		/// <param name="filterExpression">The parameters for reporting</param>
		/// <param name="db">The database reference to use for report data sourcing and other database activity.</param>
		public static void PrintNow(UIFactory uiFactory, Tbl tbl, SqlExpression? filterExpression, XAFClient db) {
			RTbl rt = RTbl.Find(tbl)!;
			System.Reflection.MethodInfo? mi;
			Type t = rt.ReportControlClass;
			// DoPrintNow must be a static non-public method, possibly inherited, with the PrintNow
			// signature.
			mi = rt.ReportControlClass.GetMethod(Dalsavik.Libraries.Translation.GeneralKeyBuilder.I("DoPrintNow"), System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.FlattenHierarchy, null, ReportViewControlPrintNowSigTypes, null);
			if (mi == null)
				throw new GeneralException(Dalsavik.Libraries.Translation.GeneralKeyBuilder.T("This Report Control does not support 'PrintNow'"));
			SettingsControl settings = ReportForm.CreateSettingsControl(uiFactory, tbl, null);
			try {
				mi.Invoke(null, new object?[] { uiFactory, db, tbl, settings, filterExpression });
			}
			catch (System.Reflection.TargetInvocationException ex) {
				// Rethrown with its origin kept.
				System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(ex.InnerException!).Throw();
				throw;
			}
		}

		/// <summary>
		/// Look for the exception that indicates a report can't be run because the ReportViewer is not properly installed, and return a GeneralException
		/// with a help topic link to report on the problem.
		/// </summary>
		public static GeneralExceptionWithHelpLink? TestForMissingReportViewer(FileNotFoundException e) {
			// Only a missing file whose name contains "ReportViewer" counts as a missing Report
			// Viewer.
			if (!e.FileName.Contains(Dalsavik.Libraries.Translation.GeneralKeyBuilder.I("ReportViewer")))
				return null;
			return new GeneralExceptionWithHelpLink(e, Dalsavik.Libraries.Presentation.KB.HelpTopicKey("MissingReportViewer"), KB.K("Unable to start a report because the required Report Viewer support is not installed, or is misconfigured"));
		}
	}
}
