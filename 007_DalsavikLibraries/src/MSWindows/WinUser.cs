using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace Dalsavik.Libraries.MSWindows {
	/// <summary>
	/// Declarations from winuser.h (user32.dll, plus the gdi32/oleacc calls used alongside them).
	/// </summary>
	public static class WinUser {
		public static readonly IntPtr zeroIntPtr = IntPtr.Zero;
		public static readonly IntPtr oneIntPtr = new IntPtr(1);
		public static readonly IntPtr IntPtrOne = oneIntPtr;

		#region Messages
		public const int WM_ACTIVATE = 0x0006;
		public const int WM_MOUSEACTIVATE = 0x0021;
		public const int WM_NOTIFY = 0x004E;
		public const int WM_CONTEXTMENU = 0x007B;
		public const int WM_NCLBUTTONDOWN = 0x00A1;
		public const int WM_NCRBUTTONDOWN = 0x00A4;
		public const int WM_NCMBUTTONDOWN = 0x00A7;
		public const int WM_KEYFIRST = 0x0100;
		public const int WM_KEYDOWN = 0x0100;
		public const int WM_CHAR = 0x0102;
		public const int WM_SYSCOMMAND = 0x0112;
		public const int WM_MOUSEMOVE = 0x0200;
		public const int WM_LBUTTONDOWN = 0x0201;
		public const int WM_LBUTTONUP = 0x0202;
		public const int WM_LBUTTONDBLCLK = 0x0203;
		public const int WM_RBUTTONDOWN = 0x0204;
		public const int WM_RBUTTONUP = 0x0205;
		public const int WM_MBUTTONDOWN = 0x0207;
		public const int WM_MOUSEWHEEL = 0x020A;
		public const int WM_SIZING = 0x0214;
		public const int WM_MOUSELEAVE = 0x02A3;
		public const int WM_CLEAR = 0x0303;
		public const int WM_USER = 0x0400;

		public static class WM {
			public const int WM_KEYFIRST = WinUser.WM_KEYFIRST;
			public const int WM_KEYDOWN = WinUser.WM_KEYDOWN;
			public const int WM_CHAR = WinUser.WM_CHAR;
		}
		public enum WindowsMessages {
			WM_NOTIFY = WinUser.WM_NOTIFY,
			WM_MOUSEMOVE = WinUser.WM_MOUSEMOVE,
			WM_LBUTTONDOWN = WinUser.WM_LBUTTONDOWN,
			WM_LBUTTONUP = WinUser.WM_LBUTTONUP
		}

		public const int LB_SETSEL = 0x0185;
		public const int LB_GETCOUNT = 0x018B;
		public const int LB_GETTOPINDEX = 0x018E;
		public const int LB_SETTOPINDEX = 0x0197;
		public const int LB_SETCARETINDEX = 0x019E;
		public const int LB_GETCARETINDEX = 0x019F;
		public const int LB_ITEMFROMPOINT = 0x01A9;
		public const int LBN_SELCHANGE = 1;
		public static class LBMessages {
			public const int LB_GETCOUNT = WinUser.LB_GETCOUNT;
			public const int LB_SETCARETINDEX = WinUser.LB_SETCARETINDEX;
			public const int LB_GETCARETINDEX = WinUser.LB_GETCARETINDEX;
		}

		public const int TTM_ACTIVATE = WM_USER + 1;
		public const int TTM_TRACKPOSITION = WM_USER + 18;
		public const int TTM_SETMAXTIPWIDTH = WM_USER + 24;
		#endregion

		#region Message parameters
		public const int WA_INACTIVE = 0;
		public const int MA_NOACTIVATE = 3;
		public const int MK_LBUTTON = 0x0001;
		public const int SC_MAXIMIZE = 0xF030;
		public const int SC_RESTORE = 0xF120;
		public const int WMSZ_LEFT = 1;
		public const int WMSZ_RIGHT = 2;
		public const int WMSZ_TOP = 3;
		public const int WMSZ_TOPLEFT = 4;
		public const int WMSZ_TOPRIGHT = 5;
		public const int WMSZ_BOTTOM = 6;
		public const int WMSZ_BOTTOMLEFT = 7;
		public const int WMSZ_BOTTOMRIGHT = 8;

		public static IntPtr MAKEWPARAM(int low, int high) {
			return new IntPtr((high << 16) | (low & 0xFFFF));
		}
		#endregion

		#region Window styles and flags
		public const int WS_POPUP = unchecked((int)0x80000000);
		public const int WS_CLIPCHILDREN = 0x02000000;
		public const int WS_BORDER = 0x00800000;
		public const int WS_THICKFRAME = 0x00040000;
		public const int WS_EX_TOPMOST = 0x00000008;
		public const int WS_EX_NOACTIVATE = 0x08000000;
		public enum WindowStylesEx {
			WS_EX_TOPMOST = WinUser.WS_EX_TOPMOST,
			WS_EX_NOACTIVATE = WinUser.WS_EX_NOACTIVATE
		}

		public const int SW_SHOWNA = 8;
		public enum Shows {
			SW_SHOWNA = WinUser.SW_SHOWNA
		}

		public const uint SWP_NOSIZE = 0x0001;
		public const uint SWP_NOMOVE = 0x0002;
		public const uint SWP_NOACTIVATE = 0x0010;

		public const uint TPM_LEFTALIGN = 0x0000;
		public const uint TPM_RIGHTBUTTON = 0x0002;
		public const uint TPM_CENTERALIGN = 0x0004;
		public const uint TPM_RIGHTALIGN = 0x0008;
		public const uint TPM_TOPALIGN = 0x0000;
		public const uint TPM_VCENTERALIGN = 0x0010;
		public const uint TPM_BOTTOMALIGN = 0x0020;

		public const uint CWP_SKIPINVISIBLE = 0x0001;
		public const uint MIIM_BITMAP = 0x0080;

		public const uint SPI_GETMOUSEHOVERWIDTH = 0x0062;
		public const uint SPI_GETMOUSEHOVERHEIGHT = 0x0064;
		public const uint SPI_GETMOUSEHOVERTIME = 0x0066;
		#endregion

		#region Structures
		[StructLayout(LayoutKind.Sequential)]
		public struct POINT {
			public int x;
			public int y;
			public POINT(int x, int y) {
				this.x = x;
				this.y = y;
			}
			public Point ToPoint() {
				return new Point(x, y);
			}
			/// <summary>
			/// The signed low and high words of a mouse message lParam.
			/// </summary>
			public static POINT FromLParam(IntPtr lParam) {
				int l = unchecked((int)lParam.ToInt64());
				return new POINT((short)(l & 0xFFFF), (short)(l >> 16));
			}
			public static int ToLParam(Point p) {
				return (p.Y << 16) | (p.X & 0xFFFF);
			}
		}
		[StructLayout(LayoutKind.Sequential)]
		public struct RECT {
			public int left;
			public int top;
			public int right;
			public int bottom;
			public Rectangle ToRectangle() {
				return Rectangle.FromLTRB(left, top, right, bottom);
			}
		}
		[StructLayout(LayoutKind.Sequential)]
		public struct SIZE {
			public int cx;
			public int cy;
		}
		[StructLayout(LayoutKind.Sequential)]
		public struct NMHDR {
			public IntPtr hwndFrom;
			public IntPtr idFrom;
			public int code;
		}
		[StructLayout(LayoutKind.Sequential)]
		public struct WINDOWPOS {
			public IntPtr hwnd;
			public IntPtr hwndInsertAfter;
			public int x;
			public int y;
			public int cx;
			public int cy;
			public uint flags;
		}
		[StructLayout(LayoutKind.Sequential)]
		public struct TPMPARAMS {
			public uint cbSize;
			public RECT rcExclude;
			/// <summary>
			/// Parameters asking the menu not to cover the given screen rectangle.
			/// </summary>
			public TPMPARAMS(Rectangle exclude) {
				cbSize = (uint)Marshal.SizeOf(typeof(TPMPARAMS));
				rcExclude.left = exclude.Left;
				rcExclude.top = exclude.Top;
				rcExclude.right = exclude.Right;
				rcExclude.bottom = exclude.Bottom;
			}
		}
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
		public struct MENUITEMINFO {
			public uint cbSize;
			public uint fMask;
			public uint fType;
			public uint fState;
			public uint wID;
			public IntPtr hSubMenu;
			public IntPtr hbmpChecked;
			public IntPtr hbmpUnchecked;
			public IntPtr dwItemData;
			public IntPtr dwTypeData;
			public uint cch;
			public IntPtr hbmpItem;
		}
		#endregion

		#region Functions
		/// <summary>
		/// Mono's WinForms has no user32: its windows are reached through their Controls and Mono's own message queue (XplatUI).
		/// </summary>
		static readonly bool Native = Type.GetType("Mono.Runtime") == null;
		static System.Windows.Forms.Control ControlOf(IntPtr hWnd) {
			return System.Windows.Forms.Control.FromChildHandle(hWnd);
		}
		static readonly Type XplatUI = typeof(System.Windows.Forms.Control).Assembly.GetType("System.Windows.Forms.XplatUI");
		static object XplatUICall(string name, IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam) {
			var method = XplatUI.GetMethod(name, System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic,
				null, new[] { typeof(IntPtr), XplatUI.Assembly.GetType("System.Windows.Forms.Msg"), typeof(IntPtr), typeof(IntPtr) }, null);
			return method.Invoke(null, new object[] { hWnd, Enum.ToObject(XplatUI.Assembly.GetType("System.Windows.Forms.Msg"), msg), wParam, lParam });
		}
		[DllImport("user32.dll", EntryPoint = "SendMessage")]
		static extern IntPtr SendMessageNative(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);
		public static IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam) {
			return Native ? SendMessageNative(hWnd, msg, wParam, lParam) : (IntPtr)XplatUICall("SendMessage", hWnd, msg, wParam, lParam);
		}
		public static IntPtr SendMessage(IntPtr hWnd, uint msg, IntPtr wParam, IntPtr lParam) {
			return SendMessage(hWnd, unchecked((int)msg), wParam, lParam);
		}
		[DllImport("user32.dll", EntryPoint = "SendMessage")]
		static extern IntPtr SendMessageNative(IntPtr hWnd, uint msg, int wParam, [In, Out] int[] lParam);
		/// <summary>
		/// On Mono (whose controls hold no native status bar to ask) lParam is left as it is.
		/// </summary>
		public static IntPtr SendMessage(IntPtr hWnd, uint msg, int wParam, [In, Out] int[] lParam) {
			return Native ? SendMessageNative(hWnd, msg, wParam, lParam) : IntPtr.Zero;
		}
		[DllImport("user32.dll", EntryPoint = "PostMessage")]
		[return: MarshalAs(UnmanagedType.Bool)]
		static extern bool PostMessageNative(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);
		public static bool PostMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam) {
			return Native ? PostMessageNative(hWnd, msg, wParam, lParam) : (bool)XplatUICall("PostMessage", hWnd, msg, wParam, lParam);
		}
		public static bool PostMessage(IntPtr hWnd, uint msg, IntPtr wParam, IntPtr lParam) {
			return PostMessage(hWnd, unchecked((int)msg), wParam, lParam);
		}
		[DllImport("user32.dll", EntryPoint = "RegisterWindowMessage", CharSet = CharSet.Auto)]
		static extern uint RegisterWindowMessageNative(string lpString);
		static readonly System.Collections.Generic.Dictionary<string, uint> RegisteredMessages = new System.Collections.Generic.Dictionary<string, uint>(StringComparer.OrdinalIgnoreCase);
		/// <summary>
		/// On Mono the registered messages are numbered from 0xC000 up, as Windows does, within this process.
		/// </summary>
		public static uint RegisterWindowMessage(string lpString) {
			if (Native)
				return RegisterWindowMessageNative(lpString);
			lock (RegisteredMessages) {
				if (!RegisteredMessages.TryGetValue(lpString, out uint msg))
					RegisteredMessages.Add(lpString, msg = 0xC000 + (uint)RegisteredMessages.Count);
				return msg;
			}
		}

		[DllImport("user32.dll", EntryPoint = "ClientToScreen")]
		[return: MarshalAs(UnmanagedType.Bool)]
		static extern bool ClientToScreenNative(IntPtr hWnd, ref POINT lpPoint);
		public static bool ClientToScreen(IntPtr hWnd, ref POINT lpPoint) {
			if (Native)
				return ClientToScreenNative(hWnd, ref lpPoint);
			var c = ControlOf(hWnd);
			if (c == null)
				return false;
			Point p = c.PointToScreen(lpPoint.ToPoint());
			lpPoint = new POINT(p.X, p.Y);
			return true;
		}
		[DllImport("user32.dll", EntryPoint = "WindowFromPoint")]
		static extern IntPtr WindowFromPointNative(POINT point);
		/// <summary>
		/// On Mono: the deepest visible control under the screen point, in the topmost of the process's open forms that holds it.
		/// </summary>
		public static IntPtr WindowFromPoint(POINT point) {
			if (Native)
				return WindowFromPointNative(point);
			System.Windows.Forms.Control found = null;
			var forms = System.Windows.Forms.Application.OpenForms;
			for (int i = forms.Count; --i >= 0 && found == null;)
				if (forms[i].Visible && forms[i].Bounds.Contains(point.ToPoint()))
					found = forms[i];
			for (var c = found; c != null; c = c.GetChildAtPoint(c.PointToClient(point.ToPoint()), System.Windows.Forms.GetChildAtPointSkip.Invisible))
				found = c;
			return found?.Handle ?? IntPtr.Zero;
		}
		[DllImport("user32.dll", EntryPoint = "ChildWindowFromPointEx")]
		private static extern IntPtr ChildWindowFromPointEx(IntPtr hwndParent, POINT pt, uint uFlags);
		/// <summary>
		/// On Mono: the direct child at the client point (CWP_SKIPINVISIBLE skipping hidden ones), the parent itself if none, zero outside the parent.
		/// </summary>
		public static IntPtr ChildWindowFromPointEx(IntPtr hwndParent, int x, int y, uint uFlags) {
			if (Native)
				return ChildWindowFromPointEx(hwndParent, new POINT(x, y), uFlags);
			var parent = ControlOf(hwndParent);
			if (parent == null || !parent.ClientRectangle.Contains(x, y))
				return IntPtr.Zero;
			var child = parent.GetChildAtPoint(new Point(x, y), (uFlags & CWP_SKIPINVISIBLE) != 0 ? System.Windows.Forms.GetChildAtPointSkip.Invisible : System.Windows.Forms.GetChildAtPointSkip.None);
			return child == null ? hwndParent : child.Handle;
		}
		[DllImport("user32.dll", EntryPoint = "GetFocus")]
		static extern IntPtr GetFocusNative();
		/// <summary>
		/// On Mono: the focused control of the process's open forms.
		/// </summary>
		public static IntPtr GetFocus() {
			if (Native)
				return GetFocusNative();
			foreach (System.Windows.Forms.Form f in System.Windows.Forms.Application.OpenForms) {
				System.Windows.Forms.Control c = f;
				while (c is System.Windows.Forms.ContainerControl cc && cc.ActiveControl != null)
					c = cc.ActiveControl;
				if (c.Focused)
					return c.Handle;
			}
			return IntPtr.Zero;
		}
		[DllImport("user32.dll", EntryPoint = "ShowWindow")]
		[return: MarshalAs(UnmanagedType.Bool)]
		static extern bool ShowWindowNative(IntPtr hWnd, int nCmdShow);
		public static bool ShowWindow(IntPtr hWnd, int nCmdShow) {
			if (Native)
				return ShowWindowNative(hWnd, nCmdShow);
			var c = ControlOf(hWnd);
			bool wasVisible = c != null && c.Visible;
			if (c != null)
				c.Visible = nCmdShow != 0;	// SW_HIDE
			return wasVisible;
		}
		[DllImport("user32.dll", EntryPoint = "SetWindowPos")]
		[return: MarshalAs(UnmanagedType.Bool)]
		static extern bool SetWindowPosNative(IntPtr hWnd, IntPtr hWndInsertAfter, int x, int y, int cx, int cy, uint uFlags);
		/// <summary>
		/// On Mono: the z-order (HWND_BOTTOM or HWND_TOP), and the position and size unless SWP_NOMOVE/SWP_NOSIZE.
		/// </summary>
		public static bool SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter, int x, int y, int cx, int cy, uint uFlags) {
			if (Native)
				return SetWindowPosNative(hWnd, hWndInsertAfter, x, y, cx, cy, uFlags);
			var c = ControlOf(hWnd);
			if (c == null)
				return false;
			if (hWndInsertAfter == oneIntPtr)
				c.SendToBack();
			else if (hWndInsertAfter == zeroIntPtr)
				c.BringToFront();
			if ((uFlags & SWP_NOMOVE) == 0)
				c.Location = new Point(x, y);
			if ((uFlags & SWP_NOSIZE) == 0)
				c.Size = new Size(cx, cy);
			return true;
		}
		[DllImport("user32.dll", EntryPoint = "SystemParametersInfo")]
		[return: MarshalAs(UnmanagedType.Bool)]
		private static extern bool SystemParametersInfoNative(uint uiAction, uint uiParam, ref int pvParam, uint fWinIni);
		public static bool SystemParametersInfo(uint uiAction, uint uiParam, ref int pvParam, uint fWinIni) {
			try {
				return SystemParametersInfoNative(uiAction, uiParam, ref pvParam, fWinIni);
			}
			catch (TypeLoadException) {	// no user32 (Mono): the mouse hover settings WinForms keeps
				pvParam = uiAction == SPI_GETMOUSEHOVERTIME ? System.Windows.Forms.SystemInformation.MouseHoverTime
					: uiAction == SPI_GETMOUSEHOVERWIDTH ? System.Windows.Forms.SystemInformation.MouseHoverSize.Width : System.Windows.Forms.SystemInformation.MouseHoverSize.Height;
				return true;
			}
		}

		[DllImport("user32.dll", EntryPoint = "TrackPopupMenuEx")]
		static extern IntPtr TrackPopupMenuExNative(HandleRef hmenu, uint fuFlags, int x, int y, HandleRef hwnd, ref TPMPARAMS lptpm);
		public static IntPtr TrackPopupMenuEx(HandleRef hmenu, uint fuFlags, int x, int y, HandleRef hwnd, ref TPMPARAMS lptpm) {
			return Native ? TrackPopupMenuExNative(hmenu, fuFlags, x, y, hwnd, ref lptpm) : ShowMenu(hmenu, x, y, hwnd);
		}
		[DllImport("user32.dll", EntryPoint = "TrackPopupMenuEx")]
		private static extern IntPtr TrackPopupMenuEx(HandleRef hmenu, uint fuFlags, int x, int y, HandleRef hwnd, IntPtr lptpm);
		/// <summary>
		/// TrackPopupMenuEx with optional TPMPARAMS (null: no rectangle to avoid).
		/// </summary>
		public static IntPtr TrackPopupMenuEx(HandleRef hmenu, uint fuFlags, int x, int y, HandleRef hwnd, TPMPARAMS? lptpm) {
			if (!Native)
				return ShowMenu(hmenu, x, y, hwnd);
			if (lptpm == null)
				return TrackPopupMenuEx(hmenu, fuFlags, x, y, hwnd, IntPtr.Zero);
			TPMPARAMS p = lptpm.Value;
			return TrackPopupMenuEx(hmenu, fuFlags, x, y, hwnd, ref p);
		}
		/// <summary>
		/// On Mono the menu (the handle's wrapper, a ContextMenu or a ContextMenuStrip) shows itself at the screen point over the window's control.
		/// </summary>
		static IntPtr ShowMenu(HandleRef hmenu, int x, int y, HandleRef hwnd) {
			var owner = (System.Windows.Forms.Control)hwnd.Wrapper;
			Point at = owner.PointToClient(new Point(x, y));
			if (hmenu.Wrapper is System.Windows.Forms.ContextMenu menu)
				menu.Show(owner, at);
			else
				((System.Windows.Forms.ToolStripDropDown)hmenu.Wrapper).Show(owner, at);
			return IntPtr.Zero;
		}
		[DllImport("user32.dll", EntryPoint = "GetMenuItemRect")]
		[return: MarshalAs(UnmanagedType.Bool)]
		static extern bool GetMenuItemRectNative(IntPtr hWnd, IntPtr hMenu, uint uItem, out RECT lprcItem);
		/// <summary>
		/// Mono's menus are drawn by WinForms itself: no native item rectangle, so an empty one.
		/// </summary>
		public static bool GetMenuItemRect(IntPtr hWnd, IntPtr hMenu, uint uItem, out RECT lprcItem) {
			if (Native)
				return GetMenuItemRectNative(hWnd, hMenu, uItem, out lprcItem);
			lprcItem = new RECT();
			return false;
		}
		[DllImport("user32.dll", EntryPoint = "SetMenuItemInfo", CharSet = CharSet.Auto)]
		[return: MarshalAs(UnmanagedType.Bool)]
		static extern bool SetMenuItemInfoNative(IntPtr hMenu, int item, [MarshalAs(UnmanagedType.Bool)] bool fByPosition, ref MENUITEMINFO lpmii);
		/// <summary>
		/// Mono's menu items hold no native item to change (their bitmap is not shown).
		/// </summary>
		public static bool SetMenuItemInfo(IntPtr hMenu, int item, [MarshalAs(UnmanagedType.Bool)] bool fByPosition, ref MENUITEMINFO lpmii) {
			return Native && SetMenuItemInfoNative(hMenu, item, fByPosition, ref lpmii);
		}

		[DllImport("gdi32.dll", EntryPoint = "DeleteObject")]
		[return: MarshalAs(UnmanagedType.Bool)]
		static extern bool DeleteObjectNative(IntPtr hObject);
		public static bool DeleteObject(IntPtr hObject) {
			return !Native || DeleteObjectNative(hObject);
		}
		[DllImport("oleacc.dll", EntryPoint = "CreateStdAccessibleObject")]
		static extern int CreateStdAccessibleObjectNative(HandleRef hwnd, int idObject, ref Guid riid, [MarshalAs(UnmanagedType.Interface)] ref object ppvObject);
		/// <summary>
		/// Mono has no oleacc: E_NOTIMPL, and ppvObject stays null.
		/// </summary>
		public static int CreateStdAccessibleObject(HandleRef hwnd, int idObject, ref Guid riid, [MarshalAs(UnmanagedType.Interface)] ref object ppvObject) {
			return Native ? CreateStdAccessibleObjectNative(hwnd, idObject, ref riid, ref ppvObject) : unchecked((int)0x80004001);
		}
		#endregion
	}
}
