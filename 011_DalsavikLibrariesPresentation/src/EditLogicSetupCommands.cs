#nullable enable
using System;
using System.Collections.Generic;
using Dalsavik.Libraries.Collections;
using Dalsavik.Libraries.DataFlow;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.XAF.Database.Service;
using Dalsavik.Libraries.XAF.Database.Layout;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.XAF.UI;

namespace Dalsavik.Libraries.Presentation {
	/// <summary>
	/// This code is an extension of the EditLogic class that deals with creating commands based on permissions and state.
	/// </summary>
	public partial class EditLogic {
		/// <summary>
		/// Each group is added to CommandGroupDeclarationsInOrder right after it is created, so the
		/// list order here fixes the order the groups appear in; commands added to a group later
		/// still land in that group's slot.
		/// </summary>
		protected virtual void SetupCommands() {
			NewCommandGroup = new MutuallyExclusiveCommandSetDeclaration();
			CommandGroupDeclarationsInOrder.Add(NewCommandGroup);
			CloneCommandGroup = new MutuallyExclusiveCommandSetDeclaration();
			CommandGroupDeclarationsInOrder.Add(CloneCommandGroup);
			PrintCommandGroup = new MutuallyExclusiveCommandSetDeclaration();
			CommandGroupDeclarationsInOrder.Add(PrintCommandGroup);
			SaveCommandGroup = new MultiplyValidCommandSetDeclaration();
			CommandGroupDeclarationsInOrder.Add(SaveCommandGroup);
			SaveAndCloseCommandGroup = new MutuallyExclusiveCommandSetDeclaration();
			CommandGroupDeclarationsInOrder.Add(SaveAndCloseCommandGroup);
			CloseCommandGroup = new MultiplyValidCommandSetDeclaration();
			CommandGroupDeclarationsInOrder.Add(CloseCommandGroup);

			// Here the order in which we add the becomes determines the order in which they appear
			// NOTE: It is important that the action supplied IMMEDIATELY BEFORE the transition command actually perform the state transition that results since the dependency in the OtherEditLogic is tested.
			// Not all commands are possible depending on the overall state, leave those for later.
			if (InitialStatesForModes[(int)EdtMode.New] != null) {
				NewCommandGroup.Add(new CommandDeclaration(CommandContext.K("Save && New"), StateTransitionCommand.NewSingleTargetState(this, KB.K("Save the current record and create a new one"), delegate () {
					SaveAction(NormalPostSaveState, null, System.Threading.CancellationToken.None);
					LoadNewAction();
				}, InitialStatesForModes[(int)EdtMode.New]
				, StateNewUnchanged
				, StateNewChanged
				, StateEditChanged
				, StateCloneUnchanged
				, StateCloneChanged
				)));
				NewCommandGroup.Add(new CommandDeclaration(CommandContext.K("New"), StateTransitionCommand.NewSingleTargetState(this, KB.K("Create a new record"), delegate () {
					SuspendBeforeRecordOp();
					LoadNewAction();
				}, InitialStatesForModes[(int)EdtMode.New]
				, StateEditUnchanged
				, StateView
				)));
			}

			if (InitialStatesForModes[(int)EdtMode.Clone] != null) {
				CloneCommandGroup.Add(new CommandDeclaration(CommandContext.K("Save && Clone"), StateTransitionCommand.NewSingleTargetState(this, KB.K("Save the current record and create a new one"), delegate () {
					SaveAction(NormalPostSaveState, null, System.Threading.CancellationToken.None);
					LoadCloneAction();
				}, InitialStatesForModes[(int)EdtMode.Clone]
				, StateNewUnchanged
				, StateNewChanged
				, StateEditChanged
				, StateCloneUnchanged
				, StateCloneChanged
				)));
				CloneCommandGroup.Add(new CommandDeclaration(CommandContext.K("Clone"), StateTransitionCommand.NewSingleTargetState(this, KB.K("Create a new record"), delegate () {
					SuspendBeforeRecordOp();
					LoadCloneAction();
				}, InitialStatesForModes[(int)EdtMode.Clone]
				, StateEditUnchanged
				, StateView
				)));
			}

			if (ETbl.CanPrint) {
				PrintCommandGroup.Add(new CommandDeclaration(CommandContext.K("Print"), StateTransitionCommand.NewSameTargetState(this, KB.K("Open the report form"), delegate () {
					EditUI.Print();
				}
				, StateEditUnchanged
				, StateView
				)));
				PrintCommandGroup.Add(new CommandDeclaration(CommandContext.K("Save && Print"), StateTransitionCommand.NewSingleTargetState(this, KB.K("Save the current record and open the report form"), delegate () {
					SaveAction(NormalPostSaveState, null, System.Threading.CancellationToken.None);
					LoadCurrentRecord();
					EditUI.Print();
				}, NormalPostSaveState
				, StateNewUnchanged
				, StateNewChanged
				, StateEditChanged
				, StateUndeleteUnchanged
				, StateUndeleteChanged
				, StateCloneUnchanged
				, StateCloneChanged
				)));
				SaveAndCloseCommandGroup.Add(new CommandDeclaration(CommandContext.K("Print && Close"), StateTransitionCommand.NewSameTargetState(this, KB.K("Print the report and close this editor"), delegate () {
					EditUI.PrintNow();
					AbandonRecordAction();
					CloseEditorAction();
				}
				, StateEditUnchanged
				, StateView
				)));
			}
			SaveCommandGroup.Add(new CommandDeclaration(CommandContext.K("Save Defaults"), StateTransitionCommand.NewSingleTargetState(this, KB.K("Save the current table's defaults"), delegate () {
				SaveAction(DefaultsPostSaveState, null, System.Threading.CancellationToken.None);
				LoadCurrentRecord();
			}, DefaultsPostSaveState
			, StateEditDefaultsChanged
			)));
			SaveCommandGroup.Add(new CommandDeclaration(CommandContext.K("Save"), StateTransitionCommand.NewSingleTargetState(this, KB.K("Save the current record"), delegate () {
				SaveAction(NormalPostSaveState, null, System.Threading.CancellationToken.None);
				LoadCurrentRecord();
			}, NormalPostSaveState
			, StateNewUnchanged
			, StateNewChanged
			, StateEditChanged
			, StateUndeleteUnchanged
			, StateUndeleteChanged
			, StateCloneUnchanged
			, StateCloneChanged
			)));
			SaveCommandGroup.Add(new CommandDeclaration(CommandContext.K("Edit Defaults"), StateTransitionCommand.NewSingleTargetState(this, KB.K("Change table's defaults"), delegate () {
				SuspendBeforeRecordOp();
				LoadEditDefaultsAction();
			}, StateEditDefaultsUnchanged
			, StateViewDefaults
			)));
			SaveCommandGroup.Add(new CommandDeclaration(CommandContext.K("Edit"), StateTransitionCommand.NewSingleTargetState(this, KB.K("Edit this record"), delegate () {
				SuspendBeforeRecordOp();
				LoadEditAction();
			}, StateEditUnchanged
			, StateView
			)));
			SaveCommandGroup.Add(new CommandDeclaration(CommandContext.K("Restore"), StateTransitionCommand.NewSingleTargetState(this, KB.K("Restore this record to active use"), delegate () {
				SuspendBeforeRecordOp();
				LoadUnDeleteAction();
			}, StateUndeleteUnchanged
			, StateViewDeleted
			)));

			SaveAndCloseCommandGroup.Add(new CommandDeclaration(CommandContext.K("Save Defaults && Close"), StateTransitionCommand.NewSingleTargetState(this, KB.K("Save the current table's defaults and close this editor"), delegate () {
				SaveAction(DefaultsPostSaveState, null, System.Threading.CancellationToken.None);
				CloseEditorAction();
			}, StateCloseForm
			, StateEditDefaultsChanged
			)));
			SaveAndCloseCommandGroup.Add(new CommandDeclaration(CommandContext.K("Save && Close"), StateTransitionCommand.NewSingleTargetState(this, KB.K("Save the current record and close this editor"), delegate () {
				SaveAction(NormalPostSaveState, null, System.Threading.CancellationToken.None);
				CloseEditorAction();
			}, StateCloseForm
			, StateNewUnchanged
			, StateNewChanged
			, StateEditChanged
			, StateUndeleteUnchanged
			, StateUndeleteChanged
			, StateCloneUnchanged
			, StateCloneChanged
			)));

			if (AllowMultiRecordEditing) {
				RecordTransitionCommand cmd = new RecordTransitionCommand(this, KB.K("Save the current record and go to the next one"), KB.K("This is the last edit record"), delegate () {
					SaveAction(NormalPostSaveState, null, System.Threading.CancellationToken.None);
				}, 1);
				// Save & Next goes in at index 0 so it comes before Save, while Save & Previous is
				// appended later and comes after the existing save commands.
				SaveCommandGroup.Insert(0, new CommandDeclaration(CommandContext.K("Save && Next"), cmd));
				AddNextPreviousCommandTransitions(cmd, SaveCommandPreStates);

				cmd = new RecordTransitionCommand(this, KB.K("Go to the next edit record"), KB.K("This is the last edit record"), delegate () {
					AbandonRecordAction();
				}, 1);
				CloseCommandGroup.Add(new CommandDeclaration(CommandContext.K("Next"), cmd));
				AddNextPreviousCommandTransitions(cmd, CloseCommandEnabledStates);
			}

			CloseCommandGroup.Add(new CommandDeclaration(CommandContext.K("Close"), StateTransitionCommand.NewSingleTargetState(this, KB.K("Close this editor"), delegate () {
				// The record is abandoned only when CloseEditorAction reports success, so a
				// refused close leaves the record and its changes in place.
				if (CloseEditorAction()) {
					AbandonRecordAction();
				}
			}, StateCloseForm
			, new List<EditorState>(CloseCommandEnabledStates).ToArray()
			)));

			StateTransitionCommand userChangeTransitionCommand = new StateTransitionCommand(null, null);

			foreach (KeyValuePair<EditorState, EditorState> item in UserChangeStateTransitions) {
				// One shared command with no action backs all user-change transitions; these
				// transitions exist only so DataChangedHandler can move the state when the user
				// edits a field.
				new StateTransition(this, item.Key, item.Value, userChangeTransitionCommand, StateTransition.DisallowedModeHandling.AllowRemainingInInitialMode);
			}

			// This declaration references the command, so it must be created lexically after the declaration of the command
			StateTransitionCommand? cancelCommand = null;
			cancelCommand = new StateTransitionCommand(KB.K("Cancel this record's unsaved changes"), delegate () {
				AbandonRecordAction();
				// The load action is chosen from the mode of the target state of a transition out
				// of the current state, so every state listed in CancelCommandStateTransitions
				// needs at least one transition for this command, or the lookup by State fails.
				LoadActionsForModes[(int)cancelCommand!.TransitionsByFrom[State].AnyElement.ToState.Mode]();
			});
			foreach (KeyValuePair<EditorState, EditorState> item in CancelCommandStateTransitions) {
				new StateTransition(this, item.Key, item.Value, cancelCommand, StateTransition.DisallowedModeHandling.AllowRemainingInInitialMode);
			}

			CloseCommandGroup.Add(new CommandDeclaration(CommandContext.K("Cancel"), cancelCommand));

			// Previous also needs a schema, which Next does not check for.
			if (TInfo.Schema != null && AllowMultiRecordEditing) {
				RecordTransitionCommand cmd = new RecordTransitionCommand(this, KB.K("Save the current record and go to the previous one"), KB.K("This is the first edit record"), delegate () {
					SaveAction(NormalPostSaveState, null, System.Threading.CancellationToken.None);
				}, -1);
				SaveCommandGroup.Add(new CommandDeclaration(CommandContext.K("Save && Previous"), cmd));
				AddNextPreviousCommandTransitions(cmd, SaveCommandPreStates);

				cmd = new RecordTransitionCommand(this, KB.K("Go to the previous edit record"), KB.K("This is the first edit record"), delegate () {
					AbandonRecordAction();
				}, -1);
				CloseCommandGroup.Add(new CommandDeclaration(CommandContext.K("Previous"), cmd));
				AddNextPreviousCommandTransitions(cmd, CloseCommandEnabledStates);
			}

			List<ETbl.CustomCommandArg>? customCommands = ETbl.CustomCommands;
			if (customCommands != null) {
				foreach (var creator in customCommands) {
					ICommandSetEntry? customCommand = creator.CreateCommand(this);
					if (customCommand != null) {
						CommandGroupDeclarationsInOrder.Add(customCommand);
					}
				}
			}
			// Now we've established all the initial conditions, prepare for changes.
			// Attach to the datasets (already setup for the TInfo.Schema) so we can respond to the movements they complete
			DataChangedHandler = new Notification(delegate () {
				// State changes from data notifications are ignored while RecordManager disallows
				// data flow, and also in states that have no user-change transition, such as view
				// states.
				if (RecordManager.DataFlowAllowed && UserChangeStateTransitions.TryGetValue(State, out EditorState? s)) {
					SetState(s);
				}
			});
		}

		/// <summary>
		/// Adds transitions from each given state to NormalPostSaveState and, when it differs, to
		/// the initial state of InitialEditMode; states in EditDefault or ViewDefault mode get
		/// none, so record stepping is never offered there.
		/// </summary>
		void AddNextPreviousCommandTransitions(IStateTransitionOperation command, IEnumerable<EditorState> fromStates) {
			foreach (EditorState st in fromStates) {
				// EditLogic specific to BaseForm:
				// If we're in EditDefaults or ViewDefaults mode, we don't transition between records
				// If the customer overrode the default EditMode, the state transitions defined will be to those new initial edit states
				// so our new state transitions from those states are needed
				if (st.Mode != EdtMode.EditDefault && st.Mode != EdtMode.ViewDefault) {
					new StateTransition(this, st, NormalPostSaveState, command, StateTransition.DisallowedModeHandling.AllowInitialState);
					if (InitialStatesForModes[(int)InitialEditMode] != NormalPostSaveState) {
						new StateTransition(this, st, InitialStatesForModes[(int)InitialEditMode], command, StateTransition.DisallowedModeHandling.AllowInitialState);
					}
				}
			}
		}

		/// <summary>
		/// Walks the transition graph outward from the initial state to fill ReachableStates and
		/// ReachableModes, then drops commands whose transitions can never be used.
		/// </summary>
		void PruneImpossibleCommands() {
			Set<EditorState> reachableStatesFromFound = new Set<EditorState>();
			// Connected commands are always present whenever others are (although some combinations that are command-valid might still not be called for).
			// We use this to find all possible commands and hence their disablers. Note this works recursively somewhat. EditDefault's
			// connection from View makes us want to display EditDefaults (based on the disabler) even though the starting state doesn't show the View command.
			// Note that clone and new are not connected and hence won't cause the Edit/View command to show up.
			//
			// Also note that we could (tho not currently) add other connections between commands.

			// Find all the states reachable from the initial one, noting which commands are valid based on them.
			reachableStatesFromFound.AddUnique(InitialStatesForModes[(int)InitialEditMode]);
			while (reachableStatesFromFound.Count > 0) {
				EditorState s = reachableStatesFromFound.AnyElement;
				reachableStatesFromFound.Remove(s);
				// In case we somehow connect in a cycle, remember all the states we find, and queue up only those neighbours we didn't already find.
				if (!ReachableStates.Contains(s)) {
					ReachableStates.AddUnique(s);
					reachableStatesFromFound.UnionWith(s.TransitionsOutByTo.Keys);
					// A possible connection: If we're editing a uses existing record, cancel commands will allow going back to View mode
					if (s.Mode == EdtMode.Edit) {
						// Edit and UnDelete states can go back to their view states through
						// Cancel, so those view states count as reachable even without a direct
						// transition in the graph.
						reachableStatesFromFound.Add(InitialStatesForModes[(int)EdtMode.View]);
					}
					// A possible connection: If we're editing a deleted record, cancel commands will allow going back to ViewDeleted mode
					if (s.Mode == EdtMode.UnDelete) {
						reachableStatesFromFound.Add(InitialStatesForModes[(int)EdtMode.ViewDeleted]);
					}
				}
			}
			// The validity of allowing for the presence of the modes determines what commands exist.
			for (int i = (int)EdtMode.Max; --i >= 0;) {
				ReachableModes[i] = false;
			}
			foreach (EditorState s in ReachableStates) {
				if (s.Mode != EdtMode.Max) {
					ReachableModes[(int)s.Mode] = true;
				}
			}
			// For Editor command-choices the highlighted one is always clearly ordained
			CommandGroupDeclarationsInOrder.RemoveImpossibleCommands();
		}

		/// <summary>
		/// A non-transition command is returned unchanged. Otherwise its usable from-states are
		/// grouped by target mode, with ViewDefault and ViewDeleted counted as View. A single mode
		/// gives one wrapped command. Several modes give one wrapper per mode, joined so the
		/// command is enabled if any of them is enabled.
		/// </summary>
		public ICommand GetWrappedCommand(CommandDeclaration cd) {
			// If this command is not explicitly a StateTransitionCommand (i.e. NOT created by one of the
			// factory methods like NewSingleTargetState), then it is a "raw" command and not wrapped in any way.
			if (cd.Command is not IStateTransitionOperation directCommand) {
				return cd.Command;
			}
			// We want to enable it whenever it makes sense to make use of the command regardless of the current state.
			// This is possible if:
			//  It has some transition starting from the initial state (already knowing that it has ANY usable transitions)
			//  We're not in a state where no transitions begin at all (or the customer wouldn't let them take effect?)

			// NOTE: since we already reduced to TransitionsBy... collections to most restricted, we can use the more elegant -
			// Solely in the sense of highlighting the command, since all "disablers" will tell us that an otherwise active command
			// is not permitted.
			// We also have to handle unexpected paths (e.g. in our derived forms - "Restore" case can go to EditDefault
			// Also the EditDefaults case needs to be disabled anyway for a roview-only database. This was the original intent
			// of the code we replaced. We fix the Restore command by using the Restored    rights to pick the mode, could
			// do similarly for the EditDefaults/ViewDefaults mode.
			HashSet<EditorState> fromStates = ReachableStates.Clone();
			fromStates.IntersectWith(directCommand.TransitionsByFrom.Keys);

			// Avoid enabling if no start state actually maps as near as we can tell to given permission state? This handles
			// derived-class state transitions not otherwise obey any other internal state-transitions (but in fact could but
			// they were present before the derived class was instantiated).
			Set<EditorState>[] modeSet = new Set<EditorState>[(int)EdtMode.Max + 1];
			// -1 means no target mode has been found yet and -2 means more than one; a value of 0
			// or more is the only mode found.
			int mode = -1;
			foreach (EditorState st in fromStates) {
				foreach (StateTransition transition in directCommand.TransitionsByFrom[st]) {
					// Pretend everything has the same mode
					EdtMode m = transition.ToState.Mode;
					// Discount the extras we added for consistency in manipulation.
					if (m == EdtMode.ViewDefault || m == EdtMode.ViewDeleted) {
						m = EdtMode.View;
					}
					Set<EditorState>? stset = modeSet[(int)m];
					if (stset == null) {
						modeSet[(int)m] = stset = new Set<EditorState>();
						if (mode == -1)
							mode = (int)m;
						else if (mode != (int)m)
							mode = -2; // Multiple modes involved (no restrictions)
					}
					stset.Add(st);
				}
			}
			// With no modes at all, multiCommand stays null and null is returned.
			if (mode < 0) {
				// More than one mode involved (or no modes at all), need AnyEnabled disablers everywhere.
				MultiCommandIfAnyEnabled? multiCommand = null;
				ICommand cd2;
				// The array has EdtMode.Max + 1 slots, so this loop also visits the Max slot.
				for (int m = (int)EdtMode.Max + 1; --m >= 0;) {
					if (modeSet[m] != null) {
						cd2 = GetWrappedCommand(cd.Command, modeSet[m], (EdtMode)m);
						if (multiCommand == null) {
							multiCommand = new MultiCommandIfAnyEnabled(cd2);
						} else {
							multiCommand.Add(cd2);
						}
					}
				}
				return multiCommand!;
			}
			// Just step through, choosing the 'first' to be the command/tooltip etc. displayed when disabled. Maybe should try to
			// generate something more informative. A clone of the "real" tooltip for example?
			return GetWrappedCommand(cd.Command, modeSet[mode], (EdtMode)mode);
		}

		/// <summary>
		/// Every condition added here must be enabled for the command to be enabled: the current
		/// state must be one of fromStates, the change-based disablers must pass, and so must each
		/// permission that the target mode needs.
		/// </summary>
		ICommand GetWrappedCommand(ICommand cmd, Set<EditorState> fromStates, EdtMode targetEdtMode) {
			MultiCommandIfAllEnabled mcmd = new(cmd);

			mcmd.Add(new StateDependentDisabler(this, fromStates));
			// Now oversee whether it makes sense to exec the command on the basis of changes
			bool canSave = true, shouldSave = false, isNewUnsavedRecord = true;
			foreach (EditorState state in fromStates) {
				if (!state.CanSave) {
					canSave = false;
				}
				if (state.ShouldSave) {
					shouldSave = true;
				}
				if (state.EditRecordState != EditRecordStates.Existing) {
					isNewUnsavedRecord = false;
				}
			}
			// The disabler for nothing to save applies only when every from-state can save.
			if (canSave) {
				mcmd.Add(NothingToSaveDisabler);
			}
			if (!shouldSave) {
				mcmd.Add(YouHaveChangesToSaveDisabler);
			}
			if (isNewUnsavedRecord) {
				mcmd.Add(NewUnsavedRecordDisabler);
			}

			// Only enable based on permissions the modes that we can instantiate in, not all the modes we transition from.
			var arr = ModesToPermissions[(int)targetEdtMode];
			// Permission disablers come from the target mode, not the from-states, so the command
			// is checked against the rights of the mode it leads to.
			for (int i = arr.Length; --i >= 0;) {
				mcmd.Add(TInfo.GetPermissionBasedDisabler(DB?.Session, arr[i]));
			}

			return mcmd;
		}

		protected virtual void SetupDataset() {
			// Determine what the operation of LoadSelectData would be so we can set up RowEditType appropriately
			ETbl.MarkRowEditTypes(RecordManager);
		}
		public void SetupTitle() {
			// if TInfo.Schema is null, XIDSources remains the empty sequence of XIDSources but it is not null
			if (TInfo.Schema != null) {
				// Each XID path produces one title source; enum columns are shown through their
				// text choices and formatted with that text type instead of the raw column type.
				List<XIDSource> xsrl = new List<XIDSource>();
				foreach (var xid in TInfo.Schema.XIDPathList()) {
					NotifyingSource xxxsource = RecordManager.GetPathOriginalNotifyingSource(xid, 0);
					TypeInfo.TypeInfo t = xid.ReferencedColumn.EffectiveType;
					EnumValueTextRepresentations? clrep = xid.ReferencedColumn.ObtainEnumText();
					if (clrep != null) {
						NotifyingEnumTextSource xsource = new NotifyingEnumTextSource(xxxsource);
						xsource.AddChoices(clrep);
						xxxsource = xsource;
						t = xxxsource.TypeInfo;
					}
					XIDSource x = new XIDSource(xxxsource, t.GetTypeFormatter(Application.InstanceFormatCultureInfo));
					// Any change to one of these sources raises TitleTextChanged so the title can
					// be rebuilt.
					x.Source.Notify += delegate () {
						TitleTextChanged?.Invoke();
					};
					xsrl.Add(x);
				}
				XIDSources = xsrl.ToArray();
				if (TInfo.Schema.PathToHiddenColumn != null) {
					HiddenSink = RecordManager.GetPathValue(TInfo.Schema.PathToHiddenColumn, 0);
				}
			}
			// We assume this function did not attach itself as a notification to the sources it created above.
			TitleTextChanged?.Invoke();
		}

		void SetupChecks() {
			// For every Check, one PartiallyBuiltValidator is recorded for each operand that has a
			// node id, keyed by that id; operands with a null id are skipped. The operands are
			// visited from the last one down.
			for (int i = 0; i < InitList.Count; ++i) {
				if (InitList[i] is Check chk) {
					ValidatorAndCorrector chkr = chk.MakeChecker(this, RecordManager);
					// Link up the operands; yes this could have been direct bindings but this scheme easily lets us change which operands
					// participate in which manner.
					int opCount = chk.GetOperandCount();
					while (--opCount >= 0) {
						object? nodeId = chk.GetOperandNodeId(opCount);
						if (nodeId != null) {
							if (!validatorIniters.TryGetValue(nodeId, out var partbuilt)) {
								partbuilt = validatorIniters[nodeId] = new List<PartiallyBuiltValidator>();
							}
							partbuilt.Add(new PartiallyBuiltValidator(opCount, chkr, chk));
						}
					}
				}
			}
			// The array is sized from ValidatorAndCorrectorCount and is created only after every
			// checker has been made.
			PendingValidatorsAndCorrectors = new ValidatorAndCorrector[ValidatorAndCorrectorCount];
		}
		[System.Diagnostics.Conditional("DEBUG")]
		public void CheckForUnsatisfiedCheckOperands() {
		}

		/// <summary>
		/// Assuming node was loaded into a field and we're now going to execute checks that need to be fed that value, find applicable checks.
		/// </summary>
		public void FindCheckOperands(TblLeafNode leafNode, CtorArgCollection ecol, HandleCheckOperand handler) {
			// A key matches when the column collection holds it as an id or when it is the leaf
			// node itself; every partial validator under a matching key goes to the handler.
			foreach (var key in validatorIniters.Keys) {
				if (Fmt.HasId(ecol, key) || key == leafNode) {
					foreach (var init in validatorIniters[key]) {
						handler(init);
					}
				}
			}
		}
	}
}
