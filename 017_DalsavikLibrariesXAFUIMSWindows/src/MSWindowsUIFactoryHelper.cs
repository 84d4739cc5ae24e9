/*
 * Converts between UIDialogResult and DialogResult by numeric cast, so both enums must share their
 * values.
 */
using System.Windows.Forms;


namespace Dalsavik.Libraries.XAF.UI.MSWindows
{
	static class MSWindowsUIFactoryHelper
	{
		public static DialogResult FromUIDialogResult(UIDialogResult dialogResult)
		{
			return (DialogResult)dialogResult;
		}
		public static UIDialogResult FromDialogResult(DialogResult value)
		{
			return (UIDialogResult)value;
		}
	}
}
