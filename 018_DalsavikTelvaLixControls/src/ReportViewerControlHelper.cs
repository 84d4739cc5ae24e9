/*
 * Collects, for each cost right named in a table's schema, the permission granted by the running
 * application's permissions manager, returned as disablers.
 */
using System.Collections.Generic;
using Dalsavik.Libraries.Permissions;
using Dalsavik.Libraries.Presentation;
using Dalsavik.TelvaLix.Database;
using Dalsavik.Libraries.Presentation.MSWindows;
using Dalsavik.Libraries.XAF.UI;

namespace Dalsavik.TelvaLix.Controls {
	public static class ReportViewerControlHelper {
		public static IEnumerable<IDisablerProperties> SecurityPermissionsForTbl(Tbl tbl) {
			IRightGrantor gr = Dalsavik.Libraries.Presentation.MSWindows.Application.Instance.GetInterface<ITblDrivenApplication>().PermissionsManager;
			List<IDisablerProperties> l = new List<IDisablerProperties>();
			// Each cost right is found as a direct child of the view-cost right before its
			// permission is fetched.
			foreach (var cr in tbl.Schema.CostRights)
				l.Add((IDisablerProperties)gr.GetPermission((Right)Root.Rights.ViewCost.FindDirectChild(cr)));
			return l.ToArray();
		}
	}
}
