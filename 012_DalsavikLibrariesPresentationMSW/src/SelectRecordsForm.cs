/*
 * Opens browse forms over a table and picker forms that return a chosen record, or set of records,
 * to the browser that opened them. BrowseForm's constructor sets caption and icon, lets subclasses
 * add buttons through AddCustomButtons, then adds a close or cancel command and completes setup.
 * SelectRecordsForm uses that hook to add a Select command gated by disablers, which
 * bc_PositionChanged updates as the position moves. On closing with OK, the picker writes its
 * value into the calling browser.
 */
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.XAF.Database.Service;
using Dalsavik.Libraries.XAF.UI;

namespace Dalsavik.Libraries.Presentation.MSWindows {
	public class BrowseForm : DataForm {
		protected readonly BrowseControlWithValue CallingBrowser;
		public readonly BrowseControl MainBrowseControl;

		protected BrowseForm(BrowseControl bc, SettingsControl sc, BrowseControlWithValue callingBrowser, [Context("TablePhraseRoots", Translatable = true)] string captionPhrase, CommandIdentification cancelCloseCommandIdentification)
			: base(bc.UIFactory, bc, sc) {
			MainBrowseControl = bc;
			CallingBrowser = callingBrowser;
			Caption = MainBrowseControl.TblIdentification.Compose(captionPhrase);
			Icon = bc.UIFactory.ComposeFormIcon(MainBrowseControl.LogicObject.TInfo.IdentificationIcon);
			if (CallingBrowser != null)
				SetHiddenModeFromCreatingBrowser(CallingBrowser);
			bc.ForceCommandCreation();
			// This virtual call runs before any subclass constructor body, so overrides may rely
			// only on MainBrowseControl and CallingBrowser, which are assigned above. Custom
			// buttons are added ahead of the cancel command.
			AddCustomButtons();
			ICommand cancelCommand = new CloseFormCommand(cancelCloseCommandIdentification.Tip, this, UIDialogResult.Cancel);
			MainBrowseControl.BrowserLogic.Commands.AddCommand(cancelCloseCommandIdentification.Caption, null, cancelCommand, cancelCommand, uiObject => {
				if (uiObject is UIButton uiSaveButton)
					CancelButton = uiSaveButton;
			});
			bc.ForceCompleteSetup();
		}
		protected virtual void AddCustomButtons() {
		}
		protected static ICommand CustomizeFormCommand(UIFactory uiFactory, Tbl t) => new CallDelegateCommand(KB.K("Select which fields and columns are displayed"), () => {
			BrowseFormCustomizationForm.RunFormCustomizationForm(uiFactory, t);
		});

		public static SettingsControl CreateSettingsControl(UIFactory uiFactory, Tbl t, ICommand formCustomizationCommand) {
			return new SettingsControl(uiFactory, Strings.IFormat("Browse {0}", t.Identification.VisibilityIdentification), null, formCustomizationCommand);
		}

		public static BrowseForm NewBrowseForm(UIFactory uiFactory, XAFClient db, Tbl tbl) {
			var sc = CreateSettingsControl(uiFactory, tbl, CustomizeFormCommand(uiFactory, tbl));
			var bc = BrowseControl.NewBrowser(uiFactory, tbl, sc.Root, db, true, null);
			// When the table defines no close command identification, a generic Close command is
			// used.
			return new BrowseForm(bc, sc, null, "ViewBrowse {0}", BTbl.Find(tbl).CloseExitCommandIdentification ?? new CommandIdentification(null, CommandContext.K("Close"), KB.K("Close this form")));
		}
		public static BrowseForm NewBrowseForm(UIFactory uiFactory, XAFClient db, BrowseControlWithValue callingBrowser) {
			Tbl tbl = callingBrowser.TInfo;
			var sc = CreateSettingsControl(uiFactory, tbl, CustomizeFormCommand(uiFactory, tbl));
			var bc = BrowseControl.NewBrowser(uiFactory, tbl, sc.Root, db, true, null);
			// The new browser starts from the calling browser's state and filters.
			bc.SetState(callingBrowser.GetState());
			bc.CopyFiltersFromExistingBrowser(callingBrowser);
			return new BrowseForm(bc, sc, callingBrowser, "ViewBrowse {0}", BTbl.Find(tbl).CloseExitCommandIdentification ?? new CommandIdentification(null, CommandContext.K("Close"), KB.K("Close this form")));
		}
		public override string GetHelpContext() => HelpTopicComposer.Compose("Browse.{0}", MainBrowseControl.TblIdentification);
	}

	public class SelectRecordsForm : BrowseForm {
		private BrowseControlWithValue MainBrowseControl => (BrowseControlWithValue)base.MainBrowseControl;

		/// <summary>
		/// Created only when the calling browser's type disallows null; it stays null otherwise.
		/// </summary>
		private SettableDisablerProperties RequiredValueDisabler;
		private SettableDisablerProperties MustBeAllowedRecordTypeDisabler;
		/// <summary>
		/// Each handler is subscribed and then called once to set the initial disablers and
		/// original value. The OriginalValueChanged subscription on the caller is removed in
		/// OnFormClosed.
		/// </summary>
		private SelectRecordsForm(BrowseControlWithValue bc, SettingsControl sc, BrowseControlWithValue callingBrowser, [Context("TablePhraseRoots", Translatable = true)] string captionPhrase, CommandIdentification cancelCloseCommandIdentification)
			: base(bc, sc, callingBrowser, captionPhrase, cancelCloseCommandIdentification) {
			MainBrowseControl.Notify += bc_PositionChanged;
			bc_PositionChanged();
			PositionNearOtherForm(callingBrowser.ContainingForm);
			CallingBrowser.OriginalValueChanged += PropagateOriginalValue;
			PropagateOriginalValue();
		}

		private void PropagateOriginalValue() {
			// Provide a known value so that we show modifications when compared to it
			MainBrowseControl.OriginalValue = CallingBrowser.OriginalValue;
		}

		public static SelectRecordsForm NewSelectForm(UIFactory uiFactory, XAFClient db, BrowseControlWithValue callingBrowser, bool distinctValueAndSelection) {
			Tbl tbl = callingBrowser.TInfo;

			var sc = CreateSettingsControl(uiFactory, tbl, null);
			var bc = BrowseControlWithValue.NewFullBrowserPicker(uiFactory, tbl, sc.Root, db, callingBrowser.TypeInfo, distinctValueAndSelection, null, null);
			bc.SetState(callingBrowser.GetState());
			bc.CopyFiltersFromExistingBrowser(callingBrowser);
			// A set-typed caller gets the "Select multiple" caption. If the table defines no close
			// command identification, the fallback is Cancel, which leaves the selection
			// unchanged.
			return new SelectRecordsForm(bc, sc, callingBrowser, (callingBrowser.TypeInfo is SetTypeInfo) ? "Select multiple {0}" : "Select {0}", BTbl.Find(tbl).CloseExitCommandIdentification ?? new CommandIdentification(null, CommandContext.K("Cancel"), KB.K("Return to edit form leaving selection unchanged")));
		}
		protected override void AddCustomButtons() {
			base.AddCustomButtons();

			// The Select command is enabled only when all grouped disablers are: value status,
			// required value where present, and allowed record type.
			ICommand okCommand = new CloseFormCommand(KB.K("Return selection to previous form"), this, UIDialogResult.OK);
			var okDisabler = new MultiCommandIfAllEnabled(okCommand);
			okDisabler.Add(new ValueStatusDisabler(MainBrowseControl));
			if (!CallingBrowser.TypeInfo.AllowNull) {
				// Some kind of diabler with a constant invalid-reason message
				RequiredValueDisabler = new SettableDisablerProperties(null, KB.K("A record must be selected"), false);
				okDisabler.Add(RequiredValueDisabler);
			}
			MustBeAllowedRecordTypeDisabler = new SettableDisablerProperties(null, KB.K("The current record type is not a valid selection"), false);
			okDisabler.Add(MustBeAllowedRecordTypeDisabler);

			MainBrowseControl.BrowserLogic.Commands.AddCommand(CommandContext.K("Select"), null, okDisabler, okDisabler, uiObject => {
				if (uiObject is UIButton uiOkButton)
					AcceptButton = uiOkButton;
			});
		}

		/// <summary>
		/// A missing required value disables Select through RequiredValueDisabler. Otherwise, with
		/// no error status, a set-typed caller accepts the record, while a single-value caller
		/// accepts it only if IsPrimarySource is true or null. Any other status leaves the
		/// record-type disabler enabled.
		/// </summary>
		private void bc_PositionChanged() {
			var vs = MainBrowseControl.ValueStatus;
			if (vs is NonnullValueRequiredException) {
				RequiredValueDisabler.Enabled = false;
				MustBeAllowedRecordTypeDisabler.Enabled = true;
			}
			else {
				if (RequiredValueDisabler != null)
					RequiredValueDisabler.Enabled = true;
				if (vs == null) {
					if (CallingBrowser.TypeInfo is SetTypeInfo)
						MustBeAllowedRecordTypeDisabler.Enabled = true;
					else
						MustBeAllowedRecordTypeDisabler.Enabled = (bool?)MainBrowseControl.IsPrimarySource.GetValue() ?? true;
				}
				else
					MustBeAllowedRecordTypeDisabler.Enabled = true;
			}
		}

		/// <summary>
		/// Unsubscribes from the caller first. On OK, if the picker shows inactive records but the
		/// caller shows only active ones, ForceChildBrowserHidden is applied to the caller before
		/// the value is copied.
		/// </summary>
		protected override void OnFormClosed() {
			base.OnFormClosed();
			CallingBrowser.OriginalValueChanged -= PropagateOriginalValue;
			if (DialogResult == UIDialogResult.OK) {
				if (!MainBrowseControl.IsBrowsingActiveOnly && CallingBrowser.IsBrowsingActiveOnly)
					ForceChildBrowserHidden(CallingBrowser);
				CallingBrowser.Value = MainBrowseControl.Value;
			}
		}
	}
}
