using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.XAF.UI;

namespace Dalsavik.Libraries.Presentation {
	public sealed class DynamicPermissionTbl : Tbl.IAttr {
		/// <summary>
		/// Called with the session and the operation each time, so permission can change while the
		/// program runs.
		/// </summary>
		public delegate IDisablerProperties GetDisabler(ISession session, TableOperationRightsGroup.TableOperation operation);

		public DynamicPermissionTbl(GetDisabler getDisabler) {
			DynamicDisabler = getDisabler;
		}
		public readonly GetDisabler DynamicDisabler;

		#region Interface IAttr
		/// <summary>
		/// Method to be invoked when the object is attached to a Tbl, after all the creation arguments have been processed.
		/// </summary>
		/// <param name="tbl">The new Tbl that has been created or copied and is now known.</param>
		public void AssignToTbl(Tbl tbl) {
		}
		#endregion
	}
}
