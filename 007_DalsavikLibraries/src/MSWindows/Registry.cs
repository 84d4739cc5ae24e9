using System;
using System.Security.Permissions;

namespace Dalsavik.Libraries.MSWindows {
	/// <summary>
	/// Wrappers for some of the registry API to MSWindows.
	/// </summary>
	/// <seealso cref="WinError"/>
	public static class Registry {
		#region Unmanaged code wrappers
		/// <summary>
		/// Wrapper for the API to copy a single possibly large registry tree at once.
		/// </summary>
		/// <param name="srcHandle">Handle to a registry key to copy the tree of</param>
		/// <param name="destHandle">A registry key to write the copy to</param>
		/// <returns>Documented set of error codes</returns>
		public static Int64 RegCopyTree(IntPtr srcHandle, IntPtr destHandle) {
			new UIPermission(UIPermissionWindow.AllWindows).Demand();

			// Passing IntPtr.Zero as the subkey copies the whole tree under srcHandle. The return
			// value is a Win32 error code, where zero means success.
			Int64 rc = UnsafeNativeMethods.RegCopyTree(srcHandle, System.IntPtr.Zero, destHandle);
			return rc;
		}
		#endregion
	}
}
