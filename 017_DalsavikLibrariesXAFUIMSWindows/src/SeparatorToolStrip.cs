/*
 * Separator for XAF menu containers; converting it to either menu form just yields a new
 * separator, and its Popup event drops every handler.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace Dalsavik.Libraries.XAF.UI.MSWindows {
	[DesignerCategory ("Code")]
	internal class SeparatorToolStrip : ToolStripSeparator, IContainableMenuItem {
		public SeparatorToolStrip () {
		}

		public IContainableMenuItem MakeAsMenuItem () {
			return new SeparatorMenuItem ();
		}

		public IContainableMenuItem MakeAsToolStripMenuItem () {
			return new SeparatorToolStrip ();
		}

		public event ControlNotification Popup {
			add { }
			remove { }
		}
	}
}
