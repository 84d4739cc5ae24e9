using System;
using System.Collections.Generic;

using Dalsavik.Libraries;
using Dalsavik.Libraries.DataFlow;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.Database.Layout;
using Dalsavik.Libraries.XAF.UI;

namespace Dalsavik.Libraries.Presentation {
	public interface IReportViewUI : ICommonUI {
		IEnumerable<IDisablerProperties> SuppressCostPermissions {
			get;
		}
		/// <summary>
		/// Whether the report offers a choice of bar code symbology.
		/// </summary>
		bool AddBarCodeSymbology { get; }
		void AddControlReadonlyDisabler(CommonLogicBase.TblLayoutNodeInfo ci, IDisablerProperties disabler);
		/// <summary>
		/// Returns the default value for the named parameter, or null if there is none.
		/// </summary>
		/// <param name="parameterName"></param>
		/// <returns></returns>
		object GetDefaultValue([Invariant] String parameterName);
		/// <summary>
		/// Returns the search value already bound to the grouping path, if there is one.
		/// </summary>
		SearchValue FindExistingSearchValueFromPath(DBI_Path groupingPath);
	}
}
