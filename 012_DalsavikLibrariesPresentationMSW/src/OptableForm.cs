/*
 * Builds a modal dialog that edits each option of an option table through an input control and
 * stores the results under a registry key. A control's value starts from the caller's default and
 * is then overridden by any value already in the registry. Hidden options get a control and are
 * saved but are not shown. OK validates every control, writes all option values back, deleting
 * registry values that are now null, and closes the form with an OK result.
 */
using System.Collections;
using System.Collections.Specialized;
using System.ComponentModel;
using Microsoft.Win32;

using Dalsavik.Libraries.CommandLineParsing;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.XAF.UI;
using Dalsavik.Libraries.XAF.UI.MSWindows;

namespace Dalsavik.Libraries.Presentation.MSWindows {
	/// <summary>
	/// Makes the Visual Studio designer open the class as code rather than as a designable form.
	/// </summary>
	[DesignerCategory("Code")]
	public class OptableForm : TblForm {
		/// <summary>
		/// Invoked once, after all option rows exist, with the options panel so a caller can append
		/// extra rows.
		/// </summary>
		public delegate void CreateAdditionalControls(LabelledControlPanel panel);

		/// <summary>
		///  Build the form from the specified option table
		/// </summary>
		public OptableForm([Dalsavik.Libraries.Translation.Translated] string title,
											Dalsavik.Libraries.Translation.Key desc,
											RegistryKey rkey,
											Optable optable,
											Hashtable defaults,
											StringDictionary hiddenOptions,
											CreateAdditionalControls otherControlsCreator)
			: base(Dalsavik.Libraries.XAF.UI.MSWindows.Panel.NewCenterColumnPanel()) {
			Text = title;
			regkey = rkey;
			SetupControls(optable, defaults, hiddenOptions, otherControlsCreator);
			// lblTitle is created inside SetupControls, so the description can only be assigned
			// after that call.
			lblTitle.Text = desc.Translate();
		}

		private System.Collections.Generic.List<OptionWithControl> paramlist = new System.Collections.Generic.List<OptionWithControl>();

		private XAF.UI.MSWindows.Label lblTitle;
		private LabelledControlPanel pnlParams;
		private RegistryKey regkey;
		private object GetValue([Invariant]string name) {
			return regkey.GetValue(name, null);
		}
		/// <summary>
		/// A null value removes the named registry value if there is one, so a later dialog falls
		/// back to the caller's default; a non-null value is written as is.
		/// </summary>
		private void SetValue([Invariant]string name, object value) {
			if (value == null) {
				if (regkey.GetValue(name) != null)
					regkey.DeleteValue(name);
				else
					return;
			}
			else {
				regkey.SetValue(name, value);
			}
		}

		private void SetupControls(Optable oTab, Hashtable defaults, StringDictionary hidden, CreateAdditionalControls otherControlsCreator) {
			lblTitle = new Dalsavik.Libraries.XAF.UI.MSWindows.Label();
			lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

			// build a panel with all of our buttons (OK, cancel)
			ButtonRowPanel buttonsPanel = new ButtonRowPanel(Application.Instance.GetInterface<UIFactory>());
			var btnOK = new Dalsavik.Libraries.XAF.UI.MSWindows.Button(KB.K("OK"), new CallDelegateCommand(OKClicked));
			var btnCancel = new Dalsavik.Libraries.XAF.UI.MSWindows.Button(KB.K("Cancel"), UIDialogResult.Cancel);

			pnlParams = new LabelledControlPanel(true, null);
			buttonsPanel.Add(btnOK);
			buttonsPanel.Add(btnCancel);

			pnlParams.BorderStyle = System.Windows.Forms.BorderStyle.None;
			FormContents.Add(lblTitle);
			FormContents.Add(pnlParams);
			FormContents.Add(buttonsPanel);

			AcceptButton = btnOK;
			CancelButton = btnCancel;
			foreach (Option O in oTab) {
				Key label = GeneralKeyBuilder.T(O.OptionIdentifier);
				IInputControl control = null;
				// Pick up the caller default
				object callerDefault = defaults[O.OptionIdentifier];

				// Is this option hidden (if so, we must not create the control)
				bool isHiddenOption = hidden[O.OptionIdentifier] != null;

				control = GetOptableControl(O);

				// Set the caller's default first
				if (callerDefault != null)
					control.Value = callerDefault;
				// Don't add hidden options to the panel
				if (!isHiddenOption)
					pnlParams.AddControl(label, new Dalsavik.Libraries.XAF.UI.MSWindows.FeedbackProviderWrapper(control, control));
				// Read the option form the registry (overriding the default)
				object val = GetValue(O.OptionIdentifier);
				// Applied after the caller default, so a stored value wins over it.
				if (val != null)
					control.Value = val;

				// Hidden options are recorded too, so OKClicked saves their values as well.
				paramlist.Add(new OptionWithControl(O, control));
			}
			if (otherControlsCreator != null)
				otherControlsCreator(pnlParams);
		}
		/// <summary>
		/// Create the input control used to edit the given option
		/// </summary>
		public virtual IInputControl GetOptableControl(Option o) {
			if (o is StringValueOption)
				return new StringEditControl(new StringTypeInfo(1, null, 0, !o.Required, true, true), 1, null, null);
			else if (o is BooleanOption)
				return new BoolCheckboxControl(new BoolTypeInfo(!o.Required), null, null, GeneralKeyBuilder.T(o.OptionIdentifier));
			else if (o is KeywordValueOption) {
				KeywordValueOption kwo = (KeywordValueOption)o;
				uint numChoices = 2;
				// Exactly three keywords pass 3 to the radio set; any other count, such as 2 or 4,
				// passes 2.
				if (kwo.Keywords.Length == 3)
					numChoices = 3;
				XAF.UI.MSWindows.RadioButtonSet kwControl = new XAF.UI.MSWindows.RadioButtonSet(StringTypeInfo.NonNullUniverse, null, null, numChoices);
				foreach (string kw in kwo.Keywords)
					kwControl.AddChoice(KB.K(kw), kw);
				return kwControl;
			}
			// Any other option type gets no control.
			return null;
		}
		private void OKClicked() {
			// Returns the first control in error, or null when all are valid.
			IFocusControl err = XAF.UI.MSWindows.Control.ValidateAllControls(this);
			if (err != null) {
				Application.Instance.DisplayInfo(KB.K("Please correct the values in error identified on the form.").Translate());
				err.SetFocus();
			}
			else {
				foreach (OptionWithControl O in paramlist) {
					SetValue(O.Option.OptionIdentifier, O.Control.Value);
				}
				// CloseForm sets DialogResult before closing, which lets callers see OK.
				CloseForm(UIDialogResult.OK);
			}
		}
	}

	/// <summary>
	/// Pairs an option with the control that edits it, so OKClicked can write each control's value
	/// back under the option's identifier.
	/// </summary>
	public class OptionWithControl {
		private IInputControl control;
		private Option option;

		public OptionWithControl(Option option, IInputControl control) {
			this.control = control;
			this.option = option;
		}
		public IInputControl Control {
			get { return control; }
		}
		public Option Option {
			get { return option; }
		}
	}
}
