/*
 * Declares the report-building side of the UI. Beyond the ICommonUIBase control factory, it
 * creates grouping levels and fills the sections of each level with content and map text.
 */
using Dalsavik.Libraries;
using Dalsavik.Libraries.DataFlow;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Permissions;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.Database.Layout;
using Dalsavik.Libraries.XAF.UI;

namespace Dalsavik.Libraries.Presentation {
	public interface IReportUI : ICommonUIBase {
		void CreateGroupingLevel(ReportLogic.PageBreak pageBreak, params ReportLogic.QueryColumnManager.QueryColumn[] groupingValues);
		/// <summary>
		/// groupLevel and section together address one part of the report, and section is one of
		/// the GroupSections values.
		/// </summary>
		void SetContent(int groupLevel, GroupSections section, CommonLogicBase.ContainerNodeContent contents);
		void SetMapText(int groupLevel, SqlExpression textExpression);
	}
}
