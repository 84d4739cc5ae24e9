/*
 * Registers a start action on a report view that clears the select-for-print flag on the records
 * the report covers. The clearing runs as one SQL update and only when the report's client-side
 * filter is constant true, so the server filter alone defines those records.
 */
using System;

using Dalsavik.Libraries;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.RDLReports;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.XAF.UI;
using Dalsavik.TelvaLix.Database;

namespace Dalsavik.TelvaLix.Controls {
	public partial class TIReports : TIGeneralMB3 {
		public void ClearSelectForPrint(Dalsavik.Libraries.DBILibrary.Table TableForProcess, Dalsavik.Libraries.Presentation.MBAccessInfo accessInfoProcess, Dalsavik.Libraries.Presentation.DialogHelper findButtonsTarget) {
			Dalsavik.Libraries.DBILibrary.DBI_Path selectForPrintFlagPath = new Dalsavik.Libraries.DBILibrary.DBI_Path(TableForProcess, new string[] { SelectedForPrintFlag.SelectedForPrintFlagName });
			Dalsavik.Libraries.DBILibrary.DBI_Path reportLinkToRecord;
			// Besides the view roles, this also returns reportLinkToRecord, the column the report
			// uses to reach each record.
			Dalsavik.Libraries.Presentation.ReportSelectionMasterDetailRoles rsmdr=PrepareReportFindControls(TableForProcess, accessInfoProcess, findButtonsTarget, out reportLinkToRecord);

			// With no view, nothing is registered and no flag is ever cleared.
			if (rsmdr.View != null) {
				rsmdr.View.AddStartTaskAction(delegate(Dalsavik.Libraries.Presentation.ReportViewLogic rl) {
					if (rl.GetReportClientFilter().IsConstant(true)) {
						// Sets the flag to false where InternalId is in the subquery selecting
						// reportLinkToRecord under the report's server filter.
						Dalsavik.Libraries.DBILibrary.UpdateSpecification u = new Dalsavik.Libraries.DBILibrary.UpdateSpecification(selectForPrintFlagPath.ReferencedTable, new Dalsavik.Libraries.DBILibrary.DBI_Column[] { selectForPrintFlagPath.ReferencedColumn }, new Dalsavik.Libraries.DBILibrary.SqlExpression[] { Dalsavik.Libraries.DBILibrary.SqlExpression.Constant(false) }, 
							new Dalsavik.Libraries.DBILibrary.SqlExpression(selectForPrintFlagPath.ReferencedTable.InternalId).In(new Dalsavik.Libraries.DBILibrary.SelectSpecification(reportLinkToRecord.Table, new Dalsavik.Libraries.DBILibrary.SqlExpression[] { new Dalsavik.Libraries.DBILibrary.SqlExpression(reportLinkToRecord) }, rl.GetReportServerFilter(), null)));
						// A null second argument passes no extra parameters or options.
						rl.DB.Session.ExecuteCommand(u, null);
					} else
						throw new NotImplementedException(Dalsavik.Libraries.Translation.GeneralKeyBuilder.I("Unable to apply client-side filtering to Clear Select for Printing"));
				});
			}
		}
	}
}
