using System;
using Dalsavik.Libraries;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.Presentation.MSWindows;
using Dalsavik.Libraries.Translation;
using Dalsavik.TelvaLix.Database;
using Dalsavik.Libraries.XAF.UI.MSWindows;
using static Dalsavik.Libraries.RDL2010.Expression;
using Dalsavik.Libraries.RDLReports;

namespace Dalsavik.TelvaLix.Controls {
	public class PTbl : Dalsavik.Libraries.Presentation.MSWindows.PTbl {
		public PTbl(DelayedCreateTbl tblCreator) : base(tblCreator) { }
		public PTbl() { }
		/// <summary>
		/// Custom reports for these tables are built with CodeDescReportTbl.
		/// </summary>
		protected override Type CustomReportTblClass {
			get {
				return typeof(CodeDescReportTbl);
			}
		}
	}
	public static class TIReportHelpers {
		/// <summary>
		/// This is here instead of in Library code because there is only one Location in the Database project, and it
		/// has been relocated to the DTO namespace so can't be referenced from library code.
		/// </summary>
        public static TblReportGenericDetail SetLocation(this TblReportGenericDetail col, int order) {
			col
			.SetSortCol(order, false, false, null, null, null, new Map(RDLReport.LocationSort));
			return col;
		}
	}
}
