using Dalsavik.Libraries.Translation;
namespace Dalsavik.Libraries.Permissions {
	/// <summary>
	/// IRightGrantor - provide permissions relating to Rights.
	/// </summary>
	public interface IRightGrantor {
		/// <summary>
		/// Determine whether a right is applicable to the program at run time
		/// </summary>
		/// <param name="r">the right</param>
		/// <returns>either NULL if the right conveys control of the icon/menus or an indication of the kind of permission desired</returns>
		Permission GetPermission(Right r);
		/// <summary>
		/// returns NULL if the permission is valid or an explanation of why not.
		/// </summary>
		GeneralException ValidatePermission([Invariant]string permissionPattern);
	}
}
