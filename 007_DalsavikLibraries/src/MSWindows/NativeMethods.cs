using System;
using System.Runtime.InteropServices;

namespace Dalsavik.Libraries.MSWindows {
	/// <summary>
	/// Native calls behind the checked wrappers in CommCtrl, Kernel32 and Registry; callers demand permissions first.
	/// </summary>
	internal static class UnsafeNativeMethods {
		[DllImport("user32.dll", CharSet = CharSet.Unicode)]
		internal static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, [In] ref CommCtrl.HDITEM lParam);
		[DllImport("user32.dll")]
		internal static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, ref CommCtrl.HDLAYOUT lParam);
		[DllImport("user32.dll")]
		internal static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, ref CommCtrl.HDHITTESTINFO lParam);
		[DllImport("user32.dll")]
		internal static extern int SendMessage(IntPtr hWnd, int msg, IntPtr wParam, ref CommCtrl.TCHITTESTINFO lParam);
		[DllImport("user32.dll", CharSet = CharSet.Auto)]
		internal static extern IntPtr SendMessage(IntPtr hWnd, uint msg, IntPtr wParam, ref CommCtrl.MSG lParam);
		[DllImport("user32.dll", CharSet = CharSet.Auto)]
		internal static extern int SendMessage(IntPtr hWnd, uint msg, IntPtr wParam, ref CommCtrl.TOOLINFO lParam);
		[DllImport("user32.dll", CharSet = CharSet.Auto)]
		internal static extern IntPtr SendMessage(IntPtr hWnd, uint msg, IntPtr wParam, ref CommCtrl.TOOLINFO_CALLBACK lParam);
		[DllImport("kernel32.dll", CharSet = CharSet.Auto)]
		internal static extern IntPtr GetModuleHandle(string modName);
		[DllImport("advapi32.dll")]
		internal static extern int RegCopyTree(IntPtr hKeySrc, IntPtr lpSubKey, IntPtr hKeyDest);
		[DllImport("comctl32.dll")]
		[return: MarshalAs(UnmanagedType.Bool)]
		internal static extern bool InitCommonControlsEx(CommCtrl.INITCOMMONCONTROLSEX icc);
	}
	/// <summary>
	/// Native calls that need no permission check.
	/// </summary>
	internal static class SafeNativeMethods {
		[DllImport("comctl32.dll")]
		internal static extern int DllGetVersion(ref CommCtrl.DLLVERSIONINFO pdvi);
	}
}
