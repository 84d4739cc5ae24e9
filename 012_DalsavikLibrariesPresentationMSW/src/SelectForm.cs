using System;

using Dalsavik.Libraries.DataFlow;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.UI;
using Dalsavik.Libraries.XAF.UI.MSWindows;

namespace Dalsavik.Libraries.Presentation.MSWindows {

	/// <summary>
	/// Class which creates a BrowseForm with a 'Select'-type button and obtains the resulting record
	/// to form a value for the control on a data form which has a popup browse button.
	/// </summary>
	public class SelectForm : BrowseForm {
		/// <summary>
		/// The row control which is part of our FormContents.
		/// </summary>
		private BrowseControlWithValue MainBrowseControl {
			get { return (BrowseControlWithValue)ls; }
		}
		/// <summary>
		/// Disablers which we're using to control the 'Select' button
		/// </summary>
		Dalsavik.Libraries.XAF.UI.SettableDisablerProperties RequiredValueDisabler;
		/// <summary>
		/// Disablers which we're using to control the 'Select' button
		/// </summary>
		Dalsavik.Libraries.XAF.UI.SettableDisablerProperties MustBeAllowedRecordTypeDisabler;

		/// <summary>
		/// Construct a select-only BrowseForm given the appropriate BrowseControl. It opens on top of the requested parent form (as given by the BrowseControlWithValue instance).
		/// </summary>
		/// <param name="bc">The BrowseControlWithValue instance to which we're connected</param>
		/// <param name="callingBrowser">The BrowseControlWithValue instance on the form which requested the BrouseFormWith instance</param>
		/// <param name="captionPhrase">The phrase to use as the caption of the form, it is immediately formatted with the name of the matching table and the distinct/active-only differences and the language alteration applied.</param>
		/// <param name="cancelText">The text for the button which will do a 'Cancel' return</param>
		/// <param name="cancelTip">The text for the tooltip of the 'Cancel' button</param>
		private SelectForm(BrowseControlWithValue bc, BrowseControlWithValue callingBrowser, [Context("Dalsavik.Libraries.Presentation.BrowsePhraseRoots", Translatable = false)] string captionPhrase, Key cancelText, Key cancelTip)
			: base(bc, callingBrowser, captionPhrase, cancelText, cancelTip) {
			// Runs once up front so the disablers reflect the initial position before any Notify
			// arrives.
			bc_PositionChanged();
			if (callingBrowser != null) {
				// Positions over the form holding the calling browser; a non-XAF form yields null
				// here.
				StartRelativeToOwner(callingBrowser.FindForm() as XAF.UI.MSWindows.Form);
				// Keeps the picker's original value in step with later changes on the calling
				// control; the handler is removed in OnClosed.
				CallingBrowser.OriginalValueChanged += PropagateOriginalValue;
				MainBrowseControl.OriginalValue = CallingBrowser.OriginalValue;
			}
		}
		private void PropagateOriginalValue() {
			MainBrowseControl.OriginalValue = CallingBrowser.OriginalValue;
		}
		/// <summary>
		/// Create a 'select'-type BrowseForm given some properties of the calling BrowseControl
		/// </summary>
		/// <param name="db">The DB connect to use, same as on the calling BrowseControl</param>
		/// <param name="callingBrowser">The calling BrowseControl object providing additional properties to copy to the BrowseForm.</param>
		/// <param name="distinctValueAndSelection">If true, the calling BrowseControl's concept of the distinct/active-only selection is used to set the initial state of the Distinct and Selected checkboxes in the created BrowseForm.</param>
		static public SelectForm NewSelectForm(XAFClient db, BrowseControlWithValue callingBrowser, bool distinctValueAndSelection) {
			// callingBrowser must not be null here, although the constructor tolerates a null one.
			var bc = BrowseControlWithValue.NewFullBrowserPicker(callingBrowser.TInfo, db, callingBrowser.TypeInfo, distinctValueAndSelection, null, null);
			// Copy some properties of the calling browse control to the one in the browse form
			bc.SetMatchingContext(callingBrowser);
			// Copy the browse filters to the new form.
			bc.CopyFiltersFromExistingBrowser(callingBrowser);
			// Setup is forced before the form is built so the constructor's first status check
			// sees a ready browser.
			bc.ForceCompleteSetup();
			// A set-typed field gets the multiple-selection caption; {0} is replaced by the table
			// name.
			return new SelectForm(bc, callingBrowser, (callingBrowser.TypeInfo is SetTypeInfo) ? "Select multiple {0}" : "Select {0}", KB.K("Cancel"), KB.K("Return to edit form leaving selection unchanged"));
		}
		/// <summary>
		/// Add 'Select' and 'Cancel' buttons and configure the AcceptButton.
		/// </summary>
		protected override void AddCustomButtons() {
			base.AddCustomButtons();
			CloseFormCommand c = new CloseFormCommand(KB.K("Return selection to previous form"), this, System.Windows.Forms.DialogResult.OK);
			{
				MultiCommandIfAllEnabled a = new MultiCommandIfAllEnabled(c);
				a.Add(new ValueStatusDisabler(MainBrowseControl));
				// The required-value disabler exists only when the calling field disallows null,
				// so it may stay null.
				if (!CallingBrowser.TypeInfo.AllowNull) {
					RequiredValueDisabler = new SettableDisablerProperties(null, KB.K("A record must be selected"), false);
					a.Add(RequiredValueDisabler);
				}
				{
					MustBeAllowedRecordTypeDisabler = new SettableDisablerProperties(null, KB.K("The current record type is not a valid selection"), false);
					a.Add(MustBeAllowedRecordTypeDisabler);
				}
				// Every position change re-evaluates both disablers for the Select button.
				MainBrowseControl.Notify += bc_PositionChanged;
				var b = new XAF.UI.MSWindows.Button(KB.K("Select"), a);
				MainBrowseControl.AddFormButton(b);
				// Enter triggers Select, and only when all disablers allow it.
				AcceptButton = b;
			}
		}
		protected override void OnClosed(EventArgs e) {
			base.OnClosed(e);
			// Unhooking happens whatever the result, so the calling control does not keep this
			// closed form alive.
			if (CallingBrowser != null) {
				CallingBrowser.OriginalValueChanged -= PropagateOriginalValue;
				if (DialogResult == System.Windows.Forms.DialogResult.OK) {
					// Picking a record outside the active-only view makes the caller show inactive
					// records as well.
					if (!MainBrowseControl.IsBrowsingActiveOnly && CallingBrowser.IsBrowsingActiveOnly)
						// Tell the parent form that we've decided the active-only version does not usefully include the
						// selected record so we should display inactive records as well as active.
						DataForm.ForceChildBrowserHidden(CallingBrowser);
					// The value is copied back only on OK; Cancel leaves the calling field
					// untouched.
					CallingBrowser.Value = MainBrowseControl.Value;
				}
			}
		}
		private void bc_PositionChanged() {
			// A null status means the current value is acceptable.
			Exception v = MainBrowseControl.ValueStatus;
			if (v is NonnullValueRequiredException) {
				// A null value can only be rejected when RequiredValueDisabler was created (the calling browser disallows null).
				RequiredValueDisabler.Enabled = false;
			} else {
				if (RequiredValueDisabler != null)
					RequiredValueDisabler.Enabled = true;
			}
			// On a valid value the record type must be a primary source; a null IsPrimarySource
			// counts as allowed.
			if (v == null)
				// If it is both acceptable and active, enable the MustBeAllowedRecordTypeDisabler
				// Or if no primary can be identified, enable too (this happens, and there is not much more we can do).
				MustBeAllowedRecordTypeDisabler.Enabled = CallingBrowser.TypeInfo is SetTypeInfo || (bool)(MainBrowseControl.IsPrimarySource.GetValue() ?? true);
			else
				MustBeAllowedRecordTypeDisabler.Enabled = true;
		}

	}
}
