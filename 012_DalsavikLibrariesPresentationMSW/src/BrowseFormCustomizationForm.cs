/*
 * Modal form that hosts a BrowseFormCustomizationControl for a Tbl. RunFormCustomizationForm
 * builds the control and form and shows it, and the caption is composed from the table's
 * identification.
 */
using Dalsavik.Libraries.XAF.UI;
using static Dalsavik.Libraries.Presentation.KB;

namespace Dalsavik.Libraries.Presentation.MSWindows {
	public class BrowseFormCustomizationForm : CommonFormCustomizationForm {
		protected BrowseFormCustomizationForm(BrowseFormCustomizationControl vc)
			: base(vc) {
			Caption = MainCustomizerControl.TblIdentification.Compose("Customize {0} View");
		}

		public static void RunFormCustomizationForm(UIFactory uiFactory, Tbl tbl) {
			new BrowseFormCustomizationForm(new BrowseFormCustomizationControl(uiFactory, tbl)).ShowModal();
		}
		public override string GetHelpContext() {
			return KB.HelpTopicKey("BrowseFormCustomizationForm");
		}

	}
}
