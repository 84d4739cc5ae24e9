namespace Dalsavik.Libraries.XAF.UI.MSWindows {
	/// <summary>
	/// The Win32 message and key numbers this assembly tests messages against.
	/// </summary>
	internal static class NativeMethods {
		public const int WM_KEYFIRST = 0x0100;
		public const int WM_KEYDOWN = 0x0100;
		public const int WM_SYSKEYDOWN = 0x0104;
		public const int VK_ESCAPE = 0x1B;
	}
	internal static class Constants {
		public const int WM_LBUTTONDOWN = 0x0201;
	}
	/// <summary>
	/// A control standing for a button; ClickTarget is the WinForms button a form's Accept and Cancel buttons are set to.
	/// </summary>
	internal interface IClickTarget {
		Button ClickTarget { get; }
	}
}
