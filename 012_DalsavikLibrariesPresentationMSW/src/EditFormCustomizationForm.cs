namespace Dalsavik.Libraries.Presentation.MSWindows {
	using Dalsavik.Libraries.DBILibrary;
	using Dalsavik.Libraries.Presentation.CommonUI;

	/// <summary>
	/// This class is the customizer for layout of EditForms.
	/// This form can be modal and reads data from the table and/or changes data in it and in the user's settings file
	/// </summary>
	public class EditFormCustomizationForm : CommonFormCustomizationForm {
		protected EditFormCustomizationForm(EditFormCustomizationControl vc)
			: base(vc) {
			// The caption is taken from the control's table identification, so the base
			// constructor must have stored the control first.
			Caption = MainCustomizerControl.TblIdentification.Compose("Customize {0} Edit Form");
		}

		/// <summary>
		/// Always run modally for now, so that we don't have to worry about any incomplete work or an unexpected changed database
		/// </summary>
		/// <param name="uiFactory">Construct a representative control through this factory</param>
		/// <param name="tbl">The table to be displayed/edited</param>
		/// <param name="forPanels">true if we are laying out for EformSections, false for Editform</param>
		public static void RunFormCustomizationForm(Dalsavik.Libraries.XAF.UI.UIFactory uiFactory, Tbl tbl, bool forPanels) {
			// ShowModal blocks until the form closes, so no customization is pending when this
			// returns.
			new EditFormCustomizationForm(new EditFormCustomizationControl(uiFactory, tbl, forPanels)).ShowModal();
		}

		#region IHasModalHelpTopic Members
		public override string GetHelpContext() {
			return Dalsavik.Libraries.Presentation.KB.HelpTopicKey("EditFormCustomizationForm");
		}
		#endregion // IHasModalHelpTopic Members
	}
}
