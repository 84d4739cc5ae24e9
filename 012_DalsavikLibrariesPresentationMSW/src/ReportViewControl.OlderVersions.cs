using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using Dalsavik.Libraries.XAF.UI;

using System.Data;
using System.Drawing.Printing;
using Dalsavik.Libraries.DataFlow;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Presentation.MSWindows.Resources;
using Dalsavik.Libraries.RDL2010;
using Dalsavik.Libraries.RDLReports;
using Dalsavik.Libraries.Collections;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.XAF.Database.Layout;
using Settings = Dalsavik.Libraries.XAF.Database.Layout.Settings;

namespace Dalsavik.Libraries.Presentation.MSWindows
{
	public abstract class GenericSchemaBasedReportViewControl : ReportViewControl {
		public GenericSchemaBasedReportViewControl(XAFClient db, Tbl tbl)
			: base(db, tbl) {
		}
		protected override void genericSetup(Dalsavik.Libraries.RDLReports.RDLReport report) {
			// Columns and options are set before BasicRDLLayout so the layout is built from them;
			// the base setup runs last, on the laid-out report.
			BuildColumns(report);
			report.BasicRDLLayout();

			base.genericSetup(report);
		}

		private void BuildColumns(Dalsavik.Libraries.RDLReports.RDLReport report) {
			Dalsavik.Libraries.RDLReports.GenericSchemaBasedReport matrixreport = report as Dalsavik.Libraries.RDLReports.GenericSchemaBasedReport;
			matrixreport.Options(Options.AsColumn == true, Options.Summary, Options.CountRecords);
			// Entries that are not TblReportGenericDetail become null under the cast and are
			// dropped, so only those details become report fields.
			matrixreport.ReportFields(pReportInfo.InitList.Select(t => t as TblReportGenericDetail).Where(t => !object.ReferenceEquals(t,null)));

		}

		protected override TblReportOption Options {
			get {
				// Without stored options, a default set is built on each read.
				return base.Options != null ? base.Options : new TblReportOption(false,false,false,true,true);
			}
		}

	}
	public abstract class ReportViewControlBase : CommonControl {
		public const string DebugReportViewer = null;
		protected abstract Tbl pReportInfo { get; }

		internal static readonly System.Type[] RDLReportClassCtorSigTypes = new System.Type[] { typeof(RDL2010.Report), typeof(ReportViewLogic) };
		internal static readonly System.Type[] ReportViewControlClassCtorSigTypes = new System.Type[] { typeof(XAFClient), typeof(Tbl) };
		internal static readonly System.Type[] ReportViewControlPrintNowSigTypes = new System.Type[] { typeof(XAFClient), typeof(Tbl) };

		public static ReportViewControlBase New(Tbl tbl,XAFClient db) {
			RTbl r = RTbl.Find(tbl);
			try {
				// The report control class must expose a public constructor taking exactly
				// (XAFClient, Tbl), in that order, because the argument array is built in
				// the same order as ReportViewControlClassCtorSigTypes.
				return (ReportViewControlBase)r.ReportControlClass.GetConstructor(ReportViewControlClassCtorSigTypes).Invoke(new object[]{db,tbl});
			}
			catch (System.Reflection.TargetInvocationException e) {throw e.InnerException;} // Rethrow the *inner* exception no matter WHAT type it is.
		}
		public static void PrintNow(Tbl tbl,XAFClient db) {
			RTbl r = RTbl.Find(tbl);
			// DoPrintNow must be a static, non-public method taking (XAFClient, Tbl).
			// FlattenHierarchy lets a protected static declared on a base class be found as well.
			System.Reflection.MethodInfo m = r.ReportControlClass.GetMethod("DoPrintNow",System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.FlattenHierarchy,null,ReportViewControlPrintNowSigTypes,null);
			// A report class without DoPrintNow gets a translated error here instead of failing at
			// Invoke.
			if (m == null)
				throw new GeneralException(Dalsavik.Libraries.Translation.GeneralKeyBuilder.T("This Report Control does not support 'PrintNow'"));
			try {
				m.Invoke(null,new object[] { db,tbl });
			}
			catch (System.Reflection.TargetInvocationException e) { throw e.InnerException; } // Rethrow the *inner* exception no matter WHAT type it is.
		}

		protected ReportViewControlBase(IDisablerProperties enabler) : base(enabler) {
		}
		public void AddFormButton(Dalsavik.Libraries.XAF.UI.MSWindows.Button b) {
			AddButton(b);
		}
		#region ReportViewFormI methods
		public Dalsavik.Libraries.Translation.Key GetHelpContext() {
			// The help key is built from the report's Identification, so each report has its own
			// help topic.
			return HelpTopicComposer.Compose("Report.{0}",pReportInfo.Identification);
		}
		public void Activate() {}
		public void Deactivate() {}
		#region Methods to satisfy FormI enough without needing to the code into TblForm and ListForm
		public void SetMatchingContext(ReportViewControlBase from) {
		}
		#endregion
		#endregion
	}
}
