using System;
using System.Collections.Generic;
using System.Text;

using Dalsavik.Libraries.DataFlow;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.Database.Layout;
using Dalsavik.Libraries.XAF.UI;

namespace Dalsavik.Libraries.Presentation {
	/// <summary>
	/// BrowseLogic provides a refinement on CommonLogic used by simple Browse UI classes.
	/// </summary>
	public partial class BrowseLogic : CommonLogic {
		#region MultiBrowserCommand
		/// <summary>
		/// Base for all commands that operate on a selection of records from the leftmost data display; but not on records from other windows also (such as a Details window).
		/// </summary>
		public abstract partial class MultiBrowserCommand : ICommand, IDisablerProperties {
			/// <summary>
			/// Gets a key describing why this command is, or is not, Enabled.
			/// </summary>
			public virtual Key Tip {
				get {
					return pTip;
				}
			}

			/// <summary>
			/// Event to be triggered when Enabled changes.
			/// </summary>
			public event IEnabledChangedEvent EnabledChanged;

			/// <summary>
			/// Gets a value indicating if this command is available to execute.
			/// </summary>
			public bool Enabled {
				get {
					return pEnabled;
				}
				protected set {
					if (pEnabled != value) {
						pEnabled = value;
						EnabledChanged?.Invoke();
					}
				}
			}

			/// <summary>
			/// Called from the constructor to predetermine the Enabling result.
			/// </summary>
			/// <param name="changeType"></param>
			/// <param name="affectedRecord"></param>
			protected void UpdateEnabling(DataChangedEvent changeType, Position affectedRecord) {
				// While a selection update is in progress the recount is skipped and only flagged,
				// so enabling is not computed from a half-updated selection; whoever clears the
				// flag must call this again.
				if (Browser.InSelectionUpdate) {
					NeedDeferredUpdate = true;
					return;
				}
				bool newEnabled = true;
				int enabledCount = 0;
				int totalCount = 0;
				// A non-null key here disables the command before any record is analyzed; the
				// positioner walk that follows only estimates how many records are selected, so
				// the tip can still read "all selected" or give just the reason.
				Key initialDisqualification = StartUpdateEnablingLoop();
				var disabledTipCounts = new Dictionary<string, int>();
				if (initialDisqualification != null) {
					newEnabled = false;
					Position e = Browser.BrowserSelectionPositioner.StartPosition.Next;
					// If we know the record affected, and it is the first one, we ignore it for purposes of enabling
					if (changeType == DataChangedEvent.Deleted && e == affectedRecord)
						e = e.Next;
					// The count is capped at 2: one selected record gives 1, two or more give 2,
					// and the affected record is skipped both times so a record being deleted is
					// not counted.
					if (!e.IsEnd) {
						e = e.Next;
						if (changeType == DataChangedEvent.Deleted && e == affectedRecord)
							e = e.Next;
						if (e.IsEnd)
							totalCount = 1;
						else
							totalCount = 2; // "something more than one" (we're lazy about counting more exactly)
					}
				} else
					Browser.IterateOverContextRecords(changeType == DataChangedEvent.Deleted ? affectedRecord : null, delegate {
						totalCount++;
						// The count of enabled records seen so far is passed in, so a subclass can
						// treat the first enabled record as the reference that later ones are
						// compared with.
						Key d = AnalyzeSingleRecord(enabledCount);
						if (d != null) {
							newEnabled = false;
							// Reasons are grouped by their translated text, so two keys that
							// translate the same are counted as one reason.
							string t = d.Translate();
							if (!disabledTipCounts.TryGetValue(t, out var dtc))
								disabledTipCounts.Add(t, 1);
							else
								disabledTipCounts[t]++;
						} else
							enabledCount++;
						// Returning true keeps the iteration going, so every selected record is
						// analyzed even after one has disabled the command.
						return true;
					});
				// This runs even when the loop already found a disabled record; a subclass may set
				// newEnabled or enabledCount here, and its returned key is used only if newEnabled
				// is still true.
				Key nowDisqualifiedKey = EndUpdateEnablingLoop(ref enabledCount, ref newEnabled, totalCount);
				if (!newEnabled) {
					// When the disable came from StartUpdateEnablingLoop, disabledTipCounts is
					// empty and the multiple-reasons branch builds an empty tip.
					if (disabledTipCounts.Count == 1) {
						// exactly one state leading to a disabled state
						string disqualificationReason = null;
						foreach (KeyValuePair<string, int> dc in disabledTipCounts) {
							disqualificationReason = dc.Key;
							break;
						}
						// Example: 5 selected, 3 enabled, one reason R gives "R for 2 of 5
						// selected records"; with one selected record the reason is shown alone.
						if (totalCount == 1)
							// Just the reason
							pTip = GeneralKeyBuilder.T(disqualificationReason);
						else if (enabledCount == 0)
							// "All non-editable"
							pTip = GeneralKeyBuilder.T(string.Format(KB.K("{0} for all selected records").Translate(), disqualificationReason));
						else
							// Reason tells us why it can't be done
							pTip = GeneralKeyBuilder.T(string.Format(KB.K("{0} for {1} of {2} selected records").Translate(), disqualificationReason, totalCount - enabledCount, totalCount));
					} else {
						// Multiple reasons, some perhaps repeated: count each reason
						var q = new StringBuilder();
						foreach (KeyValuePair<string, int> dc in disabledTipCounts) {
							if (q.Length > 0)
								q.AppendLine();
							// Example: reason A on 1 record and reason B on 3 give two lines, "A
							// for one selected record" and "B for 3 selected records".
							if (dc.Value == 1)
								// 1 selected record is not editable due to this reason.
								q.Append(GeneralKeyBuilder.T(string.Format(KB.K("{0} for one selected record").Translate(), dc.Key)));
							else
								// More than 1 selected record is not editable due to this reason.
								q.Append(GeneralKeyBuilder.T(string.Format(KB.K("{0} for {1} selected records").Translate(), dc.Key, dc.Value)));
						}
						pTip = GeneralKeyBuilder.T(q.ToString());
					}
				} else if (nowDisqualifiedKey != null) {
					newEnabled = false;
					pTip = nowDisqualifiedKey;
				} else if (enabledCount > 1) {
					// The ' (%1 selected records)' can wind up after whatever TipWhenEnabled happens to be (which could
					// be derived from the Index and therefore specific to it). This is a case where the ideal order in
					// English would be "in this list (2 selected records)" and in other languages maybe it should be
					// "(2 selected records) in this list" but usually it would still want to follow the TipWhenEnabled
					// Order: the comma syntax in the translations allows both.
					pTip = GeneralKeyBuilder.T(string.Format(KB.K("{0} ({1} selected records)").Translate(), TipWhenEnabled.Translate(), enabledCount));
				} else
					pTip = TipWhenEnabled;
				// Set last, after pTip, so EnabledChanged handlers see the new tip; the event
				// fires only when the value actually changes.
				Enabled = newEnabled;
			}

			/// <summary>
			/// Initializes any state required for the UpdateEnabling loop executing through all the records.
			/// </summary>
			/// <returns>null if the update loop is required to determine enabling; otherwise a Key indicating why the command is disabled.</returns>
			protected virtual Key StartUpdateEnablingLoop() {
				return null;
			}
			/// <summary>
			/// Finalizes any state required from the UpdateEnabling loop executing through all the records.
			/// </summary>
			/// <param name="enabledCount">Ref parameter accomodating subclasses that may modify the enabledCount value; otherwise only input.</param>
			/// <param name="newEnabled">Ref parameter accodomdating subclasses that may modify the newEnabled value.</param>
			/// <param name="totalCount">Input only parameter giving the total number of records iterated.</param>
			/// <returns>null if the loop result is acceptable for the command; otherwise a Key indicating why the command is disabled.</returns>
			protected virtual Key EndUpdateEnablingLoop(ref int enabledCount, ref bool newEnabled, int totalCount) {
				// A loop that found nothing wrong but counted no enabled records, including an
				// empty selection, still leaves the command disabled.
				return newEnabled && enabledCount == 0 ? KB.K("No record is selected") : null;
			}
		};
		#endregion MultiBrowserCommand

		#region CallEditorCommandMulti

		/// <summary>
		/// A class which holds the information for a browser command that calls Editor, regardless of whether it is
		/// called from a toolbar or a menu, and knows how to draw any associated icons and tooltips, as well as how to
		/// calculate enabling and execution parameters based on the current context.
		/// </summary>
		public class CallEditorCommandMulti : MultiBrowserCommand {
			/// <summary>
			/// Construct an instance of this class.
			/// </summary>
			/// <param name="browser"></param>
			/// <param name="savedHandler"></param>
			public CallEditorCommandMulti(BrowseLogic browser, EditLogic.SavedEventHandler savedHandler = null)
				: base(browser) {
				SavedHandler = savedHandler;
				// Enabling is computed at once so the command has a valid state before any edit
				// command is assigned; with none assigned it is disabled with the internal-error
				// tip.
				UpdateEnabling(DataChangedEvent.Reset, null);
			}

			/// <summary>
			/// Get or set the <see cref="ICommand"/> that runs the edit command for a single record using the current context
			/// to determine the disposition of the command.
			/// Any <see cref="PerViewCommand"/> objects must be defined to have their CommandModifiesIndex property false.
			/// </summary>
			public ICommand ContextualSingleRecordEditCommand {
				get {
					return pContextualSingleRecordEditCommand;
				}
				set {
					// A null value is ignored, so once an edit command has been set it cannot be
					// cleared.
					if (value != null) {
						pContextualSingleRecordEditCommand = value;
						UpdateEnabling(DataChangedEvent.Reset, null);
					}
				}
			}

			/// <summary>
			/// Gets or sets the <see cref="ICommand"/> that runs the edit command for a single record without using the current selection to determine what record is opened,
			/// but relies only on context from the browser (sorting order, filtering).
			/// </summary>
			public ICommand ContextFreeSingleRecordEditCommand {
				get {
					return pContextFreeSingleRecordEditCommand;
				}
				set {
					if (value != null) {
						pContextFreeSingleRecordEditCommand = value;
						// Each assignment adds another handler and none is ever removed, so
						// assigning the same command again makes it trigger the recount more than
						// once.
						pContextFreeSingleRecordEditCommand.EnabledChanged += () => UpdateEnabling(DataChangedEvent.Reset, null);
						UpdateEnabling(DataChangedEvent.Reset, null);
					}
				}
			}
			#region UpdateEnabling support

			/// <summary>
			/// Initializes any state required for the UpdateEnabling loop executing through all the records.
			/// </summary>
			/// <returns>null if the update loop is required to determine enabling; otherwise a Key indicating why the command is disabled.</returns>
			protected override Key StartUpdateEnablingLoop() {
				// Prepare the flags used to accumulate whether things are mixed
				ContextualCommandsHaveMixedModes = false;
				// These flags are reset on every recount so a mismatch from an earlier selection
				// cannot disable the command now.
				ContextualCommandsHaveMixedTbls = false;
				ContextualCommandsHaveMixedTips = false;
				// If we don't have an edit command to work with we don't need to "explain" it.
				if (ContextualSingleRecordEditCommand == null)
					return GeneralKeyBuilder.T("Internal error: there is neither a contextual nor a context-free edit command");
				return base.StartUpdateEnablingLoop();
			}
			/// <summary>
			/// Analyzes one record, modifies any accumulated state, and returns a cause of disablement (if any).
			/// </summary>
			/// <param name="enabledCount">The count of how many enabled records have been encountered before this one.</param>
			/// <returns>null if this record (if there is one) would be the context of an enabled command, pTip otherwise</returns>
			protected override Key AnalyzeSingleRecord(int enabledCount) {
				// Notify the subclass that we will want a new rendition of the context of the selection.
				NotifyOfContextChange();
				CallEditorCommandBase cmcsources;
				// Whether EditTbl is unhidden, and we are enabled, depends on whether the particular view-specific
				// filtering for this particular record leaves it editable
					_ = Browser.CompositeRecordType;
				// If we have an edit command builder, try to use it to distinguish what we need out of it.
				if (!ContextualSingleRecordEditCommand.Enabled) {
					// The contextual command is read for the current record, so the caller must
					// have positioned the browser on that record before calling here.
					return ContextualSingleRecordEditCommand.Tip ?? GeneralKeyBuilder.T("No reason given");
				}
				cmcsources = FindRootEditCommand(ContextualSingleRecordEditCommand);
				// A missing root command is reported as a disabling reason instead of an error
				// being thrown.
				if (cmcsources == null) {
					// No single-record edit command, can't configure us
					return ContextualSingleRecordEditCommand.Tip ?? KB.K("This command is not defined for the current record type");
				}
				// The first enabled record fixes the form, mode and subsequent-mode flags that
				// every later record is compared with.
				if (enabledCount == 0) {
					cmcsources.GetCompatibilityInformation(out EditTbl, out Mode, out SubsequentModes);
					EnabledTip = cmcsources.Tip;
				} else {
					cmcsources.GetCompatibilityInformation(out Tbl ndextbl, out EdtMode ndex_mode, out bool[] ncom_sec);
					// Assimilate the new mode into the SubsequentModes array.
					bool[] cmc_roles = SubsequentModes;
					// SubsequentModes becomes the element-wise AND over all records: a flag stays
					// set only if every record allows it. Example: {T,T,F} and {T,F,F} give
					// {T,F,F}. The array is cloned before its first change, because the reference
					// could be shared with the edit command. The loop uses ncom_sec.Length, so the
					// new array must not be longer than the stored one.
					for (int j = ncom_sec.Length; --j >= 0;) {
						if (cmc_roles[j] && !ncom_sec[j]) {
							if (cmc_roles == SubsequentModes)
								SubsequentModes = (bool[])SubsequentModes.Clone();
							SubsequentModes[j] = false;
						}
					}
					// Only allow multi-record editing on the same tbl if that tbl requested
					if (EditTbl != ndextbl)
						ContextualCommandsHaveMixedTbls = true;
					// Only allow multi-record editing in non-edit mode (RecordChange)
					if (Mode != ndex_mode)
						ContextualCommandsHaveMixedModes = true;
					// Tips are compared as references, so two equal keys that are separate objects
					// still count as mixed.
					if (EnabledTip != cmcsources.Tip)
						// The tip that explains the command to the user when we are disabled, because it can't possibly
						// be root editing all of the records.
						ContextualCommandsHaveMixedTips = true;
				}
				return null;
			}
			/// <summary>
			/// Finalizes any state required from the UpdateEnabling loop executing through all the records.
			/// </summary>
			/// <param name="enabledCount">Ref parameter accomodating subclasses that may modify the enabledCount value; otherwise only input.</param>
			/// <param name="newEnabled">Ref parameter accodomdating subclasses that may modify the newEnabled value.</param>
			/// <param name="totalCount">Input only parameter giving the total number of records iterated.</param>
			/// <returns>null if the loop result is acceptable for the command; otherwise a Key indicating why the command is disabled.</returns>
			protected override Key EndUpdateEnablingLoop(ref int enabledCount, ref bool newEnabled, int totalCount) {
				// First, check if we have a potentially usable context-free edit command, and if so use that if the
				// current sort/filter context doesn't prevent selection of a single record to edit.
				if (ContextFreeSingleRecordEditCommand != null && enabledCount == 0) {
					// The context-free edit command is now enabled, so allow it to be used, so long as the edit command
					// doesn't match any criteria that would force the comnand off (whether newEnabled was true is
					// irrelevant).
					newEnabled = true;
					// Check for more than one record being selected.
					if (totalCount > 1)
						return KB.K("More than one record is selected");
					// The context-free path is tried only when no record was enabled through the
					// contextual command, and it allows at most one selected record.
					if (!ContextFreeSingleRecordEditCommand.Enabled) {
						// All we have is a tooltip, current context isn't sufficient to select something to edit
						return ContextFreeSingleRecordEditCommand.Tip ?? GeneralKeyBuilder.T("No reason given");
					}
					IsContextFree = true;
					// Form, mode and flags are taken from the context-free command and replace
					// whatever the loop recorded.
					FindRootEditCommand(ContextFreeSingleRecordEditCommand).GetCompatibilityInformation(out EditTbl, out Mode, out SubsequentModes);
					// Execute sees this flag and this count of 1 and opens the single context-free
					// record.
					EnabledEditRecordCount = 1;
					EnabledTip = ContextFreeSingleRecordEditCommand.Tip;
					return null;
				}
				Key ret = base.EndUpdateEnablingLoop(ref enabledCount, ref newEnabled, totalCount);
				if (ret != null)
					return ret;
				// Before allowing them to set the menu up like it would be for an edit command, ensure that the command
				// is available for use.
				if (newEnabled) {
					// These checks run only while the command is still enabled, so a disabling
					// reason that was already found is reported instead of a mixed-records
					// message.
					if (ContextualCommandsHaveMixedTbls)
						return KB.K("This command does not use the same form for all of the selected records");
					else if (ContextualCommandsHaveMixedModes)
						return KB.K("This command does not use the same initial edit mode for all of the selected records");
					else if (ContextualCommandsHaveMixedTips)
						return KB.K("This command does not do the same operation for all of the selected records");
					else if (enabledCount > 1 && !ETbl.Find(EditTbl).AllowMultiRecordEditing) {
						// Check for more than one record being selected.
						return KB.K("More than one record is selected");
					}
				}
				// Note the count of enabled records for the MultiEdit
				this.EnabledEditRecordCount = enabledCount;
				// When enabled, the count sizes the arrays in Execute, so it must equal the number
				// of records Execute will visit.
				this.IsContextFree = false;
				return null;
			}
			#endregion UpdateEnabling support

			#region ICommand Members

			/// <summary>
			/// Invoke this command.
			/// </summary>
			public override void Execute() {
				// Execute relies on the state stored by the last recount; if the selection changed
				// without a recount, the sizes will not match.
				if (IsContextFree) {
					// One-element arrays let a single record go through the same multi-edit call
					// used for the contextual path.
					object[][] o = { null };
					List<TblActionNode>[] cmc_icl = { null };
					if (!ContextFreeSingleRecordEditCommand.Enabled)
						throw new GeneralException(ContextFreeSingleRecordEditCommand.Tip);
					FindRootEditCommand(ContextFreeSingleRecordEditCommand).GetExecutionInformation(out o[0], out cmc_icl[0]);
					CallEditor(o, cmc_icl);
					return;
				}
				// If the iteration visits more records than counted at enabling, the writes run
				// past these arrays and throw IndexOutOfRangeException.
				object[][] editIdList = new object[EnabledEditRecordCount][];
				List<TblActionNode>[] initLists = new List<TblActionNode>[EnabledEditRecordCount];
				int recordIndex = 0;
				Browser.IterateOverContextRecords(delegate {
					// Must come before the contextual command is read, so that command reflects
					// the record now being visited.
					NotifyOfContextChange();
					if (!ContextualSingleRecordEditCommand.Enabled)
						throw new GeneralException(ContextualSingleRecordEditCommand.Tip);
					FindRootEditCommand(ContextualSingleRecordEditCommand).GetExecutionInformation(out editIdList[recordIndex], out initLists[recordIndex]);
					recordIndex++;
					return true;
				});
				CallEditor(editIdList, initLists);
			}
			#endregion

			private void NotifyOfContextChange() {
				Notification?.Invoke();
			}
			/// <summary>
			/// Go through (recursively if necessary) any PerViewCommands until you find a CallEditorCommand.
			/// </summary>
			/// <param name="overallCommand">A CallEditorCommandMulti, perViewCommand or a MultiCommandChooser (recursive).</param>
			/// <returns>null if there was no CallEditorCommand (which is a usage error), otherwise the appropriate CallEditorCommand.</returns>
			protected static CallEditorCommandBase FindRootEditCommand(ICommand overallCommand) {
				// Wrappers are unwrapped until a CallEditorCommandBase is found; any other command
				// type throws NotImplementedException.
				for (;;) {
					if (overallCommand == null)
						return null;
					PerViewCommand perViewCommand = overallCommand as PerViewCommand;
					MultiCommandIfAnyEnabled multiCommandIfAnyEnabled = overallCommand as MultiCommandIfAnyEnabled;
					MultiCommandIfAllEnabled multiCommandIfAllEnabled = overallCommand as MultiCommandIfAllEnabled;
					CallEditorCommandBase result = overallCommand as CallEditorCommandBase;
					if (result != null)
						return result;
					else if (perViewCommand != null)
						overallCommand = perViewCommand.CurrentSelectedCommand;
					else if (multiCommandIfAnyEnabled != null)
						overallCommand = multiCommandIfAnyEnabled.CurrentSelectedCommand;
					else if (multiCommandIfAllEnabled != null)
						overallCommand = multiCommandIfAllEnabled.CurrentSelectedCommand;
					else
						throw new NotImplementedException();
				}
			}
			/// <summary>
			/// Calls out to our host app.
			/// </summary>
			/// <param name="editIdList">A list of the record IDs to edit</param>
			/// <param name="initLists">A list of any additional initialization actions to take when the editor opens.</param>
			protected virtual void CallEditor(object[][] editIdList, List<TblActionNode>[] initLists) {
				Application.Instance.GetInterface<ITblDrivenApplication>().PerformMultiEdit(Browser.CommonUI.UIFactory, Browser.DB, EditTbl, Mode, editIdList, SubsequentModes, initLists, Browser.BrowseUI.Form, Browser.CallEditorsModally, SavedHandler);
			}

			/// <summary>
			/// This overridable property for MultiBrowserCommand-based commands indicates if the invocation should be RunElevated.
			/// </summary>
			public override bool RunElevated {
				get {
					return false;
				}
			}

			/// <summary>
			/// Gets a key describing this command while Enabled.
			/// </summary>
			protected override Key TipWhenEnabled { get { return EnabledTip; } }
			private readonly EditLogic.SavedEventHandler SavedHandler;   // The handler to be called when the modification is saved.
			private ICommand pContextualSingleRecordEditCommand;  // The command to use in a single-selection enablement situation
			private ICommand pContextFreeSingleRecordEditCommand;   // The command to use in a zero selection, but 1 record available situation.
			public RowContentChangedHandler Notification;   // An event to raise on Deleting when the browsewindow may otherwise miss it (usually because we're a menu/toolbar)
			// Input parameters cached off from Command state
			protected Tbl EditTbl;          // The ETbl<xxx> instance of the form we are configured for.
			private EdtMode Mode;          // The way we open when p_onlyone or only 1 of the records are selected.
			private Key EnabledTip;         // The tip (Key) describing our enabling state if we are enabled (computed and cached later).
			private bool[] SubsequentModes;    // Some flags to supply to the form when we are in "edit one" mode.
			private bool IsContextFree; // Whether we want to use the ContextFree command or not (cached for Execute())
			private int EnabledEditRecordCount; // How many records will actually be modified.
			private bool ContextualCommandsHaveMixedModes;
			private bool ContextualCommandsHaveMixedTbls;
			private bool ContextualCommandsHaveMixedTips;
		};
		#endregion CallEditorCommandMulti

		#region DeleteRecordsCommand

		/// <summary>
		/// A class which holds the information for a browser command that operates on multiple selected records.
		/// </summary>
		public class DeleteRecordsCommand : MultiBrowserCommand {
			/// <summary>
			/// Construct an instance of this class.
			/// </summary>
			/// <param name="browser"></param>
			/// <param name="tipWhenEnabled"></param>
			public DeleteRecordsCommand(BrowseLogic browser, Key tipWhenEnabled)
				: base(browser) {
				// Each composite view gets its own disabler chain; views that cannot delete get a
				// fixed disabled reason with no per-record check.
				pTipWhenEnabled = tipWhenEnabled;
				// One disabler object captures the logic that we require at least one selected record.
				IDisablerProperties needNonDeleted = new NeedNonDeletedRecordClass(Browser, ref Notification);
				// One disabler object captures the logic that we only like primary records for deletion.
				IDisablerProperties needPrimary = new NeedPrimaryRecordDisablerClass(Browser, ref Notification);
				// Write all that logic down for each possible view.
				// Initialize the array:
				Disablers = new IDisablerProperties[Browser.NQueryCompositeViews];
				EditTbls = new Tbl[Browser.NQueryCompositeViews];
				TablesToModify = new DBI_Table[Browser.NQueryCompositeViews];
				SourcesForIDOfRowToModify = new Source[Browser.NQueryCompositeViews];
				ColumnsToModify = new DBI_Column[Browser.NQueryCompositeViews];
				// Now iterate through it to fill it in
				for (var i = Browser.NQueryCompositeViews; --i >= 0;) {
					CompositeView mmv = Browser.CompositeViews[i];
					// If any of these checks fails the view's path, table and column entries stay
					// null, and AnalyzeSingleRecord returns the fixed reason for every record of
					// this view.
					if (!mmv.CanEdit(EdtMode.Delete) || !Browser.ViewMightShowPrimaryRecords[i] || mmv.EditTbl.Schema == null) {
						Disablers[i] = new SettableDisablerProperties(null, KB.K("This record type cannot be deleted using this browser"), false);
						continue;
					}
					MultiDisablerIfAllEnabled d = new MultiDisablerIfAllEnabled(needNonDeleted, new IDisablerProperties[] { needPrimary });
					if (mmv.EditTblVisibility == Tbl.Visibilities.Disabled)
						_ = d.Add(new SettableDisablerProperties(null, mmv.EditTblTipWhenNotVisible, false));
					// The record we want to modify is at the "Destination" of this path
					DBI_Table me = mmv.EditTbl.Schema;
					DBI_Path p = null;
					// For Hide, ColumnsToModify gets the column that Execute stamps; for Discard
					// it stays null and Execute deletes the row. Any other DeleteMethod leaves p
					// null and the next use of p throws.
					switch (me.DeleteMethod) {
						case DBI_Table.DeleteMethods.Hide:
							// To hide a record, we UpdateTable it, so we know the row in the last table along an exitable path.
							p = me.PathToHiddenColumn;
							ColumnsToModify[i] = p.ReferencedColumn;
							break;
						case DBI_Table.DeleteMethods.Delete:
							// To discard a record, we UpdateTable it, so we know the ID of a record in the last table along a simple path.
							p = me.PathToDeletionIdColumn;
							break;
					}
					EditTbls[i] = mmv.EditTbl;
					// Yes, TblPathDisplay() is for display, but the QueryCompositeView's source didn't come from a DBI_Path.
					SourcesForIDOfRowToModify[i] = Browser.GetTblPathDisplaySource(p.IsSimple ? mmv.EditRecordLinkagePath : new DBI_Path(mmv.PathToEditRecordRow, p.AllButLastLink), i);
					// We'll read the ID of the found ID by scanning our newly constructed file.
					TablesToModify[i] = p.ReferencedTable;
					DBI_PathToRow iter = mmv.PathToEditRecordRow;
					// Write restrictions of the variant base tables apply too; each step moves
					// iter to the base row so every restriction is checked against its own row.
					for (; ; ) {
						// Find all columns of the table I know about that may permit discard or hide.
						for (var j = me.Columns.Count; --j >= 0;)
							if (me.Columns[j].WriteRestrictions != null) {
								// Only restrictions whose flag column is this same column are
								// added, so restrictions that depend on flags in other tables are
								// left out.
								foreach (DBI_WriteRestriction r in me.Columns[j].WriteRestrictions)
									if (r.PathToFlag.Column == me.Columns[j])
										_ = d.Add(new RestrictionBasedDeletionDisablerClass(Browser, iter, r, i, ref Notification));
							}
						// Traverse up the VariantTypeCriteria if there is one.
						if (me.VariantBaseRecordIDColumn != null) {
							iter = DBI_PathToRow.NewFromAssuredPath(iter, new DBI_Path(me.VariantBaseRecordIDColumn).PathToReferencedRow);
							me = me.VariantBaseTable;
						}
						else
							break;
					}
					// Check permissions first. This may require a download of the permission from the server.
					_ = d.Add(mmv.EditTbl.GetPermissionBasedDisabler(browser.DB.Session, TableOperationRightsGroup.TableOperation.Edit));
					Disablers[i] = d;
				}
				// Called last, once all the arrays are filled, because AnalyzeSingleRecord reads
				// Disablers.
				UpdateEnabling(DataChangedEvent.Reset, null);
			}
			#region DeleteRecordsUnpacking support code
			/// <summary>
			/// Query whether this command is always disqualified, independent of any selection. This is used to prevent menu items from showing up without being disabled on any view.
			/// </summary>
			/// <returns></returns>
			public bool NeverEnabled() {
				// Only multi-disablers can ever become enabled; the fixed
				// SettableDisablerProperties entries are always disabled.
				for (int i = Disablers.Length; --i >= 0;)
					// If there is at least 1 multi-disabler, it has at least 1 transient part. We don't support anything else, so don't go examine the content of these.
					if (Disablers[i] is MultiDisablerIfAllEnabled)
						return false;
				return true;
			}
			#endregion
			#region UpdateEnabling support

			/// <summary>
			/// Analyzes one record, modifies any accumulated state, and returns a cause of disablement (if any).
			/// </summary>
			/// <param name="enabledCount">The count of how many enabled records have been encountered before this one.</param>
			/// <returns>null if this record (if there is one) would be the context of an enabled command, pTip otherwise</returns>
			protected override Key AnalyzeSingleRecord(int enabledCount) {
				// Raised before the view index is read so the disablers reevaluate against the
				// current record.
				Notification();
				int viewIndex;
				// A record with no composite type becomes int.MaxValue and falls into the
				// unrecognized-type reason.
				if (!Browser.CompositeRecordType.HasValue)
					viewIndex = int.MaxValue;
				else
					viewIndex = Browser.CompositeRecordType.Value;
				if (viewIndex >= Disablers.Length)
					return KB.K("The record is not a recognized type");
				else if (!Disablers[viewIndex].Enabled)
					return Disablers[viewIndex].Tip ?? KB.K("No reason specified");
				return null;
			}
			#endregion

			#region ICommand Members

			/// <summary>
			/// How to invoke the command (with or without the Ctrl key down meaning something).
			/// </summary>
			public override void Execute() {
				int count = 0;
				int viewIndex = int.MaxValue;
				// In this first pass nothing is changed; it counts the records and stops when one
				// is open in another form, and the false return then ends Execute.
				if (!Browser.IterateOverContextRecords(delegate {
					if (!Browser.CompositeRecordType.HasValue)
						viewIndex = int.MaxValue;
					else
						viewIndex = Browser.CompositeRecordType.Value;
					count++;
					if (viewIndex < EditTbls.Length) {
						IUIModifyingRecord modifier = Application.Instance.GetInterface<ITblDrivenApplication>().FindRecordModifier(new object[] { Browser.CompositeRecordEditIDSource.GetValue() }, new DBI_Table[] { EditTbls[viewIndex].Schema }, null);
						if (modifier != null) {
							if (Ask.Question(KB.K("Cannot delete because a record is currently being modified in another form. Do you want to switch to that form?").Translate()) == Ask.Result.Yes)
								modifier.Activate();
							return false;   // Could not do the operation because the record was locked when the operation should have gone through.
						}
					}
					return true;
				}))
					return; // Something failed earlier.
				if (count == 0)
					throw new GeneralException(KB.K("There are no records to delete"));
				string msg;
				// Type-specific wording is used only for a single record of a known view;
				// viewIndex is whatever was left from the last record visited.
				if (count == 1 && viewIndex < EditTbls.Length)
					msg = EditTbls[viewIndex].Identification.Compose("OK to delete {0}?").Translate();
				else
					msg = KB.K("OK to delete {0} records?").Translate();
				msg = string.Format(msg, count);
				if (Ask.Question(msg) != Ask.Result.Yes)
					return;
				// Grab all records for the selection; set up the modifications.
				using (XAFDataSet dsDel = XAFDataSet.New(Browser.TblSchema.Database, Browser.DB)) {
					// Constraints are off so that if one deleted row cascades to another row in
					// this set, that does not break the delete.
					dsDel.EnforceConstraints = false; // If 2 of our rows get deleted in a Cascade situation, we don't get messed up.
					dsDel.DataSetName = GeneralKeyBuilder.I("BrowseBaseControl.DeleteRecord.dsDel");
					_ = Browser.IterateOverContextRecords(delegate {
						if (!Browser.CompositeRecordType.HasValue)
							viewIndex = int.MaxValue;
						else
							viewIndex = Browser.CompositeRecordType.Value;
						// Records of views that cannot delete, and rows the query no longer finds,
						// are silently skipped, so fewer rows than confirmed can be changed.
						if (viewIndex >= TablesToModify.Length)
							return true;
						var dr = dsDel.DB.ViewAdditionalRow(dsDel, TablesToModify[viewIndex], new SqlExpression(TablesToModify[viewIndex].InternalId).Eq(SqlExpression.Constant(SourcesForIDOfRowToModify[viewIndex].GetValue())));
						if (dr == null)
							return true;
						if (ColumnsToModify[viewIndex] != null)
							ColumnsToModify[viewIndex][dr] = ColumnsToModify[viewIndex].EffectiveType.ClosestValueTo(System.DateTime.Now);
						else
							dr.Delete();
						return true;
					});
					// The first attempt uses Normal; after a concurrency error the handler
					// accepts, one retry with NoConcurrencyCheck is made. One the handler declines
					// ends the loop without rethrowing; a concurrency error on the retry is rethrown.
					var options = Server.UpdateOptions.Normal;
					while (true) {
						try {
							dsDel.DB.Update(dsDel, options);
							break;
						}
						catch (System.Data.DBConcurrencyException dce) when (options == Server.UpdateOptions.Normal) {
							if (Browser.BrowseUI.HandleConcurrencyError(Browser.DB, dce)) {
								options = Server.UpdateOptions.NoConcurrencyCheck;
								continue;
							}
							break;
						}
						catch (InterpretedDbException idx) {
							// A foreign-key violation is turned into a user-readable message;
							// every other database error is rethrown unchanged.
							if (idx.InterpretedErrorCode == InterpretedDbExceptionCodes.ViolationForeignConstraint) {
								// While we attempted to generate a DRC for delete (ie. disable the command), data
								// integrity rules in the actual database sometimes lead to FK violation instead
								throw new GeneralException(idx, KB.K("Cannot delete the record because it is referenced by another record in the database."));
							}
							throw;
						}
					}
				}
			}
			/// <summary>
			/// This overridable property for MultiBrowserCommand-based commands indicates if the invocation should be RunElevated.
			/// </summary>
			public override bool RunElevated {
				get {
					return false;
				}
			}

			/// <summary>
			/// Gets a key describing DeleteRecordsCommand while Enabled.
			/// </summary>
			protected override Key TipWhenEnabled {
				get {
					return pTipWhenEnabled;
				}
			}
			private Key pTipWhenEnabled;  // Key describing the state of the individual records selected from the list.
			private RowContentChangedHandler Notification;   // An event to raise on Deleting when the browsewindow may otherwise miss it (usually because we're a menu/toolbar)
			private readonly IDisablerProperties[] Disablers;  // A MultiDisabler for each kind of composite view; or a disabler describing why the view disallows delete (no primary table, etc)
			private readonly Tbl[] EditTbls;    // The tbl we will delete rows from after we select their ID
			private readonly DBI_Table[] TablesToModify;   // The tables the rows we're modifying are stored in.
			private readonly Source[] SourcesForIDOfRowToModify;   // Sources for the IDs of the rows we are modifying.
			private readonly DBI_Column[] ColumnsToModify; // Columns to modify if non-null (used when deleting by hiding a row with a datetime stamp) for rows we are modifying; The DBI_Table instance is still modified as a table for compatibility of updating.
			#endregion ICommand Members
		}
		#endregion DeleteRecordsCommand

		#region DataImportExportCommand
		/// <summary>
		/// A class which holds the information for a browser command that triggers some common DataImportExport operations.
		/// </summary>
		protected abstract class DataImportExportCommand : ICommand, IDisablerProperties {
			/// <summary>
			/// Construct an instance of this class.
			/// </summary>
			/// <param name="browseLogic"></param>
			/// <param name="importInfo"></param>
			protected DataImportExportCommand(BrowseLogic browseLogic, Tuple<string, DelayedCreateTbl> importInfo) {
				Browser = browseLogic;
				DataImportExportInformation = importInfo;
			}
			protected readonly Tuple<string, DelayedCreateTbl> DataImportExportInformation;
			/// <summary>
			/// The browser we run on.
			/// </summary>
			protected readonly BrowseLogic Browser;
#pragma warning disable CA1303

			#region ICommand Members

			/// <summary>
			/// How to invoke this command.
			/// </summary>
			public abstract void Execute();

			/// <summary>
			/// Gets a key describing why this command is, or is not, Enabled.
			/// </summary>
			public abstract Key Tip {
				get;
			}

			/// <summary>
			/// Gets a value indicating if this command should always run as an elevated application.
			/// </summary>
			public bool RunElevated {
				get {
					return false;
				}
			}

			/// <summary>
			/// Gets a value indicating this command is always available to execute.
			/// </summary>
			public bool Enabled {
				get {
					// Because Enabled is always true, the "not permitted" tip texts in the
					// subclasses are never chosen.
					return true;
				}
			}

			/// <summary>
			/// Event to be triggered when Enabled changes (never, since this is always true).
			/// </summary>
			public event IEnabledChangedEvent EnabledChanged {
				// The accessors are empty because Enabled never changes, so no handler has to be
				// stored.
				add { }
				remove { }
			}
			#endregion ICommand Members
#pragma warning restore CA1303
		}
		private class ImportCommand : DataImportExportCommand {
			public ImportCommand(BrowseLogic browseLogic, Tuple<string, DelayedCreateTbl> info) : base(browseLogic, info) { }
#pragma warning disable CA1303
			/// <summary>
			/// Every view is marked out of date after an import, since it may have added or changed
			/// records.
			/// </summary>
			public override void Execute() { Browser.AppDataImportExport.Import(Browser.CommonUI.UIFactory, Browser.DB, DataImportExportInformation); Browser.SetAllOutOfDate(); }
			public override Key Tip { get { return Enabled ? KB.K("Import records from an XML file") : KB.K("Import is not permitted"); } }
#pragma warning restore CA1303
		}
		private class ExportCommand : DataImportExportCommand {
			public ExportCommand(BrowseLogic browseLogic, Tuple<string, DelayedCreateTbl> info) : base(browseLogic, info) { }
#pragma warning disable CA1303
			public override void Execute() { Browser.AppDataImportExport.Export(Browser.CommonUI.UIFactory, Browser.DB, DataImportExportInformation); }
			public override Key Tip { get { return Enabled ? KB.K("Export records to an XML file") : KB.K("Export is not permitted"); } }
#pragma warning restore CA1303
		}
		private class GenerateXmlSchemaCommand : DataImportExportCommand {
			public GenerateXmlSchemaCommand(BrowseLogic browseLogic, Tuple<string, DelayedCreateTbl> info) : base(browseLogic, info) { }
#pragma warning disable CA1303
			public override void Execute() { Browser.AppDataImportExport.GenerateXmlSchema(Browser.CommonUI.UIFactory, DataImportExportInformation); }
			public override Key Tip { get { return Enabled ? KB.K("Save XML Schema to an XML file") : KB.K("Generate XML Schema is not permitted"); } }
#pragma warning restore CA1303
		}
		#endregion DataImportExportCommand
		protected partial class NeedSingleSelectionDisablerClass : IDisablerProperties {

			private BrowseLogic Browser;
			private bool pEnabled;
		}
	};
}
