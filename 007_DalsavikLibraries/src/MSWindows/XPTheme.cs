/*
 * Declares P/Invoke bindings to the Windows visual-styles functions in uxtheme.dll. A caller can
 * check IsThemeActive, open a theme handle with OpenThemeData for a window and class list, and
 * pass that handle to the drawing and sizing calls. It then releases the handle with
 * CloseThemeData. The private constructor leaves the class as a holder for static externs.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

namespace Dalsavik.Libraries.MSWindows {
	/// <summary>
	/// Not CLS-compliant because several signatures take uint flag parameters.
	/// </summary>
	[CLSCompliant(false)]
	public sealed class XPTheme {
		[DllImport("uxtheme.dll")]
		public static extern int IsThemeActive();

		[DllImport("uxtheme.dll")]
		public static extern IntPtr OpenThemeData(IntPtr hWnd, [MarshalAs(UnmanagedType.LPTStr)]string classList);

		[DllImport("uxtheme.dll")]
		public static extern int CloseThemeData(IntPtr hTheme);

		[DllImport("uxtheme.dll")]
		public static extern int DrawThemeBackground(IntPtr hTheme, IntPtr hDC, int partId, int stateId, ref WinUser.RECT rect, ref WinUser.RECT clipRect);

		[DllImport("uxtheme.dll")]
		public static extern int DrawThemeEdge(IntPtr hTheme, IntPtr hDC, int partId, int stateId, ref WinUser.RECT destRect,
		   uint edge, uint flags, ref WinUser.RECT contentRect);

		[DllImport("uxtheme.dll")]
		public static extern int DrawThemeIcon(IntPtr hTheme, IntPtr hDC, int partId, int stateId, ref WinUser.RECT rect, IntPtr hIml,
		   int imageIndex);

		[DllImport("uxtheme.dll")]
		public static extern int DrawThemeText(IntPtr hTheme, IntPtr hDC, int partId, int stateId, [MarshalAs(UnmanagedType.LPTStr)]string text,
		   int charCount, uint textFlags, uint textFlags2, ref WinUser.RECT rect);

		[DllImport("uxtheme.dll")]
		public static extern int DrawThemeParentBackground(IntPtr hWnd, IntPtr hDC, ref WinUser.RECT rect);

		[DllImport("uxtheme.dll")]
		public static extern int SetWindowTheme(IntPtr hWnd, [MarshalAs(UnmanagedType.LPWStr)]string subAppName, [MarshalAs(UnmanagedType.LPWStr)]string subIdList);

		[DllImport("uxtheme.dll")]
		public static extern int GetThemePartSize(IntPtr hTheme, IntPtr hdc, int iPartId, int iStateId, ref WinUser.RECT prc, THEMESIZE eSize, ref WinUser.SIZE psz);

		private XPTheme() { }

		/// <summary>
		/// Suppressed so the enum values can keep their Win32 TS_ names.
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1712:DoNotPrefixEnumValuesWithTypeName")]
		public enum THEMESIZE {
			TS_MIN,             // minimum size
			TS_TRUE,            // size without stretching
			TS_DRAW             // size that theme mgr will use to draw part
		}
	}
}
