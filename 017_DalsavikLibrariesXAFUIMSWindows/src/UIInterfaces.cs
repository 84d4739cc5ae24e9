/*
 * Two small pieces of UI glue: a command that ends the form holding a given control with a chosen
 * dialog result, and a data sink that switches a list column's cell font depending on whether the
 * incoming value is null.
 */
using System.Windows.Forms;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.UI;
using Dalsavik.Libraries.XAF.UI;

namespace Dalsavik.Libraries.XAF.UI.MSWindows {
	public class CloseFormCommand : SettableDisablerProperties, ICommand {
		public Control ChildOfForm;
		private DialogResult Result;
		public CloseFormCommand(Key tip, Key disabledTip, ITopLevelControl ctrl, DialogResult dlgres, bool enabled)
			: base(tip, disabledTip, enabled) {
			Result = dlgres;
			ChildOfForm = (Control)ctrl;
		}
		public CloseFormCommand(Key tip, ITopLevelControl ctrl, DialogResult dlgres)
			: base(tip) {
			Result = dlgres;
			ChildOfForm = (Control)ctrl;
		}
		public CloseFormCommand(ITopLevelControl ctrl, DialogResult dlgres) {
			Result = dlgres;
			ChildOfForm = (Control)ctrl;
		}
		/// <summary>
		/// Leaves ChildOfForm unset, so it must be assigned before Execute runs, because Execute
		/// dereferences it.
		/// </summary>
		internal CloseFormCommand(DialogResult dlgres) {
			Result = dlgres;
		}
		public void Execute() {
			Form ctrl = (Form)ChildOfForm.TopLevelControl;
			// Assigning DialogResult on a modal form already ends ShowDialog, so only modeless
			// forms need the explicit Close.
			ctrl.DialogResult = Result;
			if (!ctrl.Modal)
				ctrl.Close();
		}
		public bool RunElevated {
			get { return false; }
		}
	}
	public class HiddenFontSink : Dalsavik.Libraries.DataFlow.Sink {
		private readonly IListColumn Column;
		private readonly int ActiveFontIndex;
		private readonly int HiddenFontIndex;
		public HiddenFontSink(IListColumn col, int activeFontIndex, int hiddenFontIndex) {
			Column = col;
			ActiveFontIndex = activeFontIndex;
			HiddenFontIndex = hiddenFontIndex;
		}
		public void SetValue(object val) {
			// A null value selects the active font; any non-null value, whatever it holds, selects
			// the hidden font.
			Column.CellFontIndex = val == null ? ActiveFontIndex : HiddenFontIndex;
		}
		public Dalsavik.Libraries.TypeInfo.TypeInfo TypeInfo {
			get { return Dalsavik.Libraries.TypeInfo.DateTimeTypeInfo.Universe; }
		}
	}
}
