/*
 * Shows a Browse form used to pick a single record and hand its value back to a caller. Each
 * change to the browser's selection runs bc_PositionChanged, which sets three disablers on the
 * Select command and records the chosen value in CurrentValue. Select closes the form with OK, and
 * OnFormClosed then passes CurrentValue to the acceptor delegate. The disablers are created in
 * AddCustomButtons, so that override must have run before the constructor's first call to
 * bc_PositionChanged.
 */
using Dalsavik.Libraries;
using Dalsavik.Libraries.DataFlow;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.Presentation.MSWindows;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.XAF.Database.Layout;
using Dalsavik.Libraries.XAF.Database.Service;
using Dalsavik.Libraries.XAF.UI;
namespace Dalsavik.Libraries.Presentation.MSWindows {
	/// <summary>
	/// This class is essentially a browser form used in a selection operation.
	/// It adds a Select command that accepts the single selected value and returns it through the acceptor delegate.
	/// </summary>
	public class SelectValueForm : BrowseForm {
		private SelectValueForm(BrowseControl bc, SettingsControl sc, [Context("TablePhraseRoots", Translatable = true)] string captionPhrase, CommandIdentification cancelCloseCommandIdentification, DataFlow.Source resultSource, AcceptReturnValueDelegate acceptor, bool allowNull)
			: base(bc, sc, null, captionPhrase, cancelCloseCommandIdentification) {
			ResultSource = resultSource;
			Acceptor = acceptor;
			AllowNull = allowNull;
			MainBrowseControl.BrowserLogic.BrowserSelectionPositioner.Changed += new DataChanged(bc_PositionChanged);
			// Running the handler once with no affected row sets the Select state for whatever is
			// already selected when the form opens.
			bc_PositionChanged(DataChangedEvent.Changed, null);
		}
		public static BrowseForm NewSelectValueForm(UIFactory uiFactory, XAFClient db, Tbl tbl, BrowserInitValue valueToReturn, AcceptReturnValueDelegate acceptor, bool allowNull) {
			SettingsControl sc = CreateSettingsControl(uiFactory, tbl, CustomizeFormCommand(uiFactory, tbl));
			BrowseControl bc = BrowseControl.NewBrowser(uiFactory, tbl, sc.Root, db, true, null);
			bool dummy;
			// The source obtained here becomes ResultSource, read for the single selected row; the
			// out flag is ignored.
			DataFlow.Source initSource = valueToReturn.GetSourceForInit(bc.BrowserLogic, -1, out dummy);
			// We go with the CloseExitCommandIdentification of the BTbl (which comes by default from Cancel) if
			// we don't have another specific one for the selection operation.
			return new SelectValueForm(bc, sc, "Select {0}", BTbl.Find(tbl).CloseExitCommandIdentification ?? new CommandIdentification(null, CommandContext.K("Cancel"), KB.K("Return leaving selection unchanged")), initSource, acceptor, allowNull);
		}
		protected override void AddCustomButtons() {
			base.AddCustomButtons();
			// Closing with OK is what makes OnFormClosed call Acceptor.
			MultiCommandIfAllEnabled selectCommand = new MultiCommandIfAllEnabled(new CloseFormCommand(KB.K("Return selection to previous form"), this, UIDialogResult.OK));
			// Each disabler starts disabled until bc_PositionChanged first sets it.
			RequiredValueDisabler = new SettableDisablerProperties(null, KB.K("No value is selected"), false);
			selectCommand.Add(RequiredValueDisabler);
			SingleValueDisabler = new SettableDisablerProperties(null, KB.K("Multiple values are selected"), false);
			selectCommand.Add(SingleValueDisabler);
			MustBeAllowedRecordTypeDisabler = new SettableDisablerProperties(null, KB.K("The current record type is not a valid selection"), false);
			selectCommand.Add(MustBeAllowedRecordTypeDisabler);
			// The UI-created handler makes the Select button the form's accept button.
			MainBrowseControl.BrowserLogic.Commands.AddCommand(CommandContext.K("Select"), null, selectCommand, selectCommand, new CommonLogicBase.CommandNode.Entry.UICreatedHandler(SetAcceptButton));
		}
		private SettableDisablerProperties RequiredValueDisabler;
		private SettableDisablerProperties SingleValueDisabler;
		private SettableDisablerProperties MustBeAllowedRecordTypeDisabler;
		private readonly DataFlow.Source ResultSource;
		private readonly AcceptReturnValueDelegate Acceptor;
		private readonly bool AllowNull;
		private object CurrentValue;
		public delegate void AcceptReturnValueDelegate(object returnValue);
		/// <summary>
		/// Walks the selection chain from StartPosition to EndPosition, counting only zero, one or
		/// more rows. During a Deleted event the row being removed may still be in the chain, so it
		/// is skipped. For example, if the only selected row A is being deleted, posAfter is A,
		/// equals rowAffected, becomes A.Next, which is EndPosition, and the selection is treated
		/// as empty.
		/// </summary>
		private void bc_PositionChanged(DataChangedEvent whatHappened, Position rowAffected) {
			// Determine the first selected position
			Position posAfter = MainBrowseControl.BrowserLogic.BrowserSelectionPositioner.StartPosition.Next;
			if (whatHappened == DataChangedEvent.Deleted && posAfter == rowAffected) {
				posAfter = posAfter.Next;
			}
			if (posAfter == MainBrowseControl.BrowserLogic.BrowserSelectionPositioner.EndPosition) {
				// An empty selection is acceptable only when AllowNull is set, and it returns
				// null.
				RequiredValueDisabler.Enabled = AllowNull;
				SingleValueDisabler.Enabled = true;
				MustBeAllowedRecordTypeDisabler.Enabled = true;
				CurrentValue = null;
			} else {
				Position positionAfterNext = posAfter.Next;
				if (whatHappened == DataChangedEvent.Deleted && positionAfterNext == rowAffected) {
					positionAfterNext = positionAfterNext.Next;
				}
				// With two or more rows, only SingleValueDisabler blocks Select, and CurrentValue
				// is left untouched.
				if (positionAfterNext != MainBrowseControl.BrowserLogic.BrowserSelectionPositioner.EndPosition) {
					RequiredValueDisabler.Enabled = true;
					SingleValueDisabler.Enabled = false;
					MustBeAllowedRecordTypeDisabler.Enabled = true;
				} else {
					// Making the single row current is needed so ResultSource reads that row's
					// value.
					MainBrowseControl.BrowserLogic.BrowserSelectionPositioner.CurrentPosition = posAfter;
					// A null IsPrimarySource counts as true; false marks a record type that cannot
					// be selected.
					if ((bool?)MainBrowseControl.IsPrimarySource.GetValue() ?? true) {
						MustBeAllowedRecordTypeDisabler.Enabled = true;
						CurrentValue = ResultSource.GetValue();
						// A null value from a selected row is refused unless AllowNull is set.
						if (!AllowNull && CurrentValue == null) {
							RequiredValueDisabler.Enabled = false;
							SingleValueDisabler.Enabled = true;
						} else {
							RequiredValueDisabler.Enabled = true;
							SingleValueDisabler.Enabled = true;
						}
					} else {
						RequiredValueDisabler.Enabled = true;
						SingleValueDisabler.Enabled = true;
						MustBeAllowedRecordTypeDisabler.Enabled = false;
					}
				}
			}
		}
		protected override void OnFormClosed() {
			base.OnFormClosed();
			// Any other result, such as Cancel, leaves the caller's value unchanged by not calling
			// Acceptor.
			if (DialogResult == UIDialogResult.OK) {
				Acceptor(CurrentValue);
			}
		}
		private void SetAcceptButton(object uiObject) {
			// UI objects that are not buttons are ignored.
			if (uiObject is UIButton button) {
				AcceptButton = button;
			}
		}
	}
}
