using Dalsavik.Libraries.Permissions;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.XAF.UI {
	/// <summary>
	/// The permissions manager of an application: the permission of a right is a PermissionDisabler named by the right's
	/// qualified name, denied until a loaded permission pattern grants it.
	/// </summary>
	public class PermissionDisablerManager : PermissionsManager, IRightGrantor {
		public PermissionDisablerManager()
			: base(false, (creator, owner, name) => new PermissionDisabler(owner, name)) {
		}
		public Permission GetPermission(Right r) {
			return FindPermission(r.QualifiedName);
		}
		/// <summary>
		/// A pattern is dot-separated names (or *), at least a group and a permission.
		/// </summary>
		public GeneralException ValidatePermission([Invariant] string permissionPattern) {
			string[] names = permissionPattern.Split('.');
			if (names.Length < 2 || System.Array.IndexOf(names, "") >= 0)
				return new GeneralException(KB.K("Permission pattern '{0}' must be a group and a permission name separated by '.'"), permissionPattern);
			return null;
		}
	}
}
