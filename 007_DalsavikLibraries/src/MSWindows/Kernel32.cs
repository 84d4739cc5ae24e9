using System;
using System.Security.Permissions;
using Dalsavik.Libraries.MSWindows;

namespace Dalsavik.Libraries.MSWindows {
	public static class Kernel32 {
		#region Wrappers on unmanaged code
		/// <summary>
		/// The handle for an instance of the current module. Used to address resources.
		/// </summary>
		/// <param name="modName">Indicate a specific module to get the handle for or Nothing to retrieve the handle of the current (code) module.</param>
		/// <returns>Result from unmanaged code.</returns>
		/// <seealso cref="Dalsavik.Libraries.HRESULTException"/>
		public static IntPtr GetModuleHandle(String modName) {
			// The demand is made before resolving the handle, so callers without window permission
			// cannot reach the native lookup.
			new UIPermission(UIPermissionWindow.AllWindows).Demand();
			return UnsafeNativeMethods.GetModuleHandle(modName);
		}
		#endregion
	}
}
