/*
 * Hosts filter popup contents in a dialog whose OK button enables the report field filter with the
 * chosen expression and whose Cancel button, or any other close, disables it. The OK command is
 * enabled only while the contents produce a non-null filter, and this is rechecked on every option
 * change.
 */
using System;

using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.XAF.UI;
using Dalsavik.Libraries.XAF.UI.MSWindows;

namespace Dalsavik.Libraries.Presentation.MSWindows {
	public class FieldFilterPopupForm : TblForm {
		private readonly CloseFormCommand okCommand;
		private readonly ReportFieldFilter Rff;
		private BaseFieldFilterPopupContentsY FormContents { get { return (BaseFieldFilterPopupContentsY)base.FormContents; } }
		public FieldFilterPopupForm(ReportFieldFilter rff, BaseFieldFilterPopupContentsY c)
			: base(c) {
			Text = FormContents.Text;
			Rff = rff;
			okCommand = new CloseFormCommand(KB.K("Enable the filter and close this window"), KB.K("The filter settings are not valid"), this, System.Windows.Forms.DialogResult.OK);
			var okButton = new XAF.UI.MSWindows.Button(KB.K("Enable Filter"), okCommand);
			AcceptButton = okButton;
			var cancelCommand = new CloseFormCommand(KB.K("Disable the filter and close this window"), this, System.Windows.Forms.DialogResult.Cancel);
			var cancelButton = new XAF.UI.MSWindows.Button(KB.K("Disable Filter"), cancelCommand);
			CancelButton = cancelButton;
			// Cancel is passed before OK, so it is added to the button row first.
			FormContents.AddFormButtons(cancelButton, okButton);
			// The current filter is loaded before the change handler is attached, and the handler
			// is then run once by hand to set the OK button's initial state.
			FormContents.SetFilter(Rff.GetFilterAlways());
			FormContents.FilterOptionChangedEvent += filterOptionChangedEvent;
			filterOptionChangedEvent(null, null);
		}

		private void filterOptionChangedEvent(object sender, EventArgs e) {
			okCommand.Enabled = FormContents.GetFilter() != null;
		}
		public override Key GetHelpContext() {
			return KB.HelpTopicKey("ReportFilter");
		}

		protected override void OnClosed(EventArgs e) {
			var dr = DialogResult;
			if (dr == System.Windows.Forms.DialogResult.OK)
				Rff.EnableFilter(FormContents.GetFilter(), FormContents.FilterDisplayValue);
			else
				Rff.DisableFilter();
			base.OnClosed(e);
		}
	}
}
