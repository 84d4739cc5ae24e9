using System;
using System.Collections.Generic;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.XAF.UI;

namespace Dalsavik.TelvaLix.Controls {
	public partial class TIGeneralMB3 {
		/// <summary>
		/// The signed-in user's assignment status: the My Assignment Overview dashboard.
		/// </summary>
		static Tbl AssignmentStatusTbl() {
			return new aw().wc();
		}
		/// <summary>
		/// A group charting the work orders of the histogram table by work end date: preventive and corrective, each with
		/// and without a request, as columns whose date axis crosses today. The filters narrow the rows (to one assignee).
		/// </summary>
		static TblLayoutNode WorkOrdersByEndDateHistogramGroup(FeatureGroup group, DBI_Table histogram, DBI_Path workEndDate, DBI_Path pmCount, DBI_Path cmCount,
				DBI_Path requestedPMCount, DBI_Path requestedCMCount, params BTbl.ICtorArg[] filters) {
			var btblArgs = new List<BTbl.ICtorArg>(filters) {
				BTbl.SetCustomListCreator((BrowseLogic browseLogic, TypeInfo rowIdType) => {
					var uiChart = browseLogic.CommonUI.UIFactory.CreateChart(rowIdType, null, UIListStyles.ChartUnattributedColumn | UIListStyles.ShowXAxis);
					uiChart.SetAxisXCrossing(0, DateTime.Today.ToOADate());
					return uiChart;
				}),
				BTbl.ListColumn(workEndDate), BTbl.ListColumn(pmCount), BTbl.ListColumn(cmCount), BTbl.ListColumn(requestedPMCount), BTbl.ListColumn(requestedCMCount)
			};
			return TblGroupNode.New(KB.K("Number of Work Orders by Work End Date"), new TblLayoutNode.ICtorArg[] { DCol.Normal }, new TblLayoutNode[] {
				TblColumnNode.NewBrowsette(new DelayedCreateTbl(new Tbl(histogram, TId.WorkOrderEndDateHistogram, new Tbl.IAttr[] { group, new BTbl(btblArgs.ToArray()) }, new TblLayoutNodeArray(), new TblActionNode[0])), DCol.Normal)
			});
		}
	}
}
