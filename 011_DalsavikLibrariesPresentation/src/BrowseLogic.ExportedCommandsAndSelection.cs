using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Xml.Schema;
using System.Xml.Serialization;

using Dalsavik.Libraries;
using Dalsavik.Libraries.DataFlow;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.XAF.Database.Layout;
using Dalsavik.Libraries.XAF.UI;
using Dalsavik.Libraries.Xml;

namespace Dalsavik.Libraries.Presentation {
	/// <summary>
	/// Manage exactly one browser of a table
	/// </summary>
	public partial class BrowseLogic : CommonLogic {
		#region Queries
		/// <summary>
		/// Add commands that work for views where EditTblVisibility==NormallyNotVisible. It doesn't seem useful to call this, but who knows..
		/// </summary>
		/// <param name="exportTarget"></param>
		/// <param name="savedHandler">If provided, gets called if the user commits a change originating from a command thus created; useful to set up to automatically refresh the source of data</param>
		public void CreateExportedNewCommands(CommonLogic exportTarget, EditLogic.SavedEventHandler savedHandler) {
			// Marks views already folded into a New command, so each view ends up in at most one
			// group, and the outer loop skips views that an earlier group already took.
			BitArray Exported = new BitArray(NTotalCompositeViews);
			Dictionary<object, CommonLogicBase.CommandNode> NestedNodes = new Dictionary<object, CommonLogicBase.CommandNode>(ObjectByReferenceEqualityComparer<object>.Instance);
			for (int j = 0; j < NTotalCompositeViews; ++j) {
				if (!Exported[j] && CompositeViews[j].EditTblVisibility == Tbl.Visibilities.Hidden) {
					MultiCommandIfAnyEnabled alt = null;
					CompositeView FirstCV = CompositeViews[j];
					Translation.Key NewCaption = FirstCV.JoinedNewCommandCaptionKey;
					// A group that shares a joined caption uses that caption as its command name.
					// Otherwise the name is composed from the first view's identification.
					Translation.Key NewAltCommandName = NewCaption ?? FirstCV.Identification.ComposeCommand("New {0}", null);
					for (int i = j; i < NTotalCompositeViews; ++i) {
						// A later view joins view j's group only when both have the same non-null
						// joined caption and that view is not Hidden. When NewCaption is null,
						// each exported view forms a group of one.
						if (!Exported[i] && (i == j || (NewCaption != null && CompositeViews[i].EditTblVisibility != Tbl.Visibilities.Hidden && object.Equals(NewCaption, CompositeViews[i].JoinedNewCommandCaptionKey)))) {
						 	CompositeView cv = CompositeViews[i];
							Translation.Key NewCommandMessage = cv.Identification.Compose("Create a new {0}");
							if (cv.HasContextFreeNew && cv.ExportsNewVerb) {
								MultiCommandIfAllEnabled command;
								{
									CallEditorCommand cmd = new CallEditorCommand(this, EdtMode.New, i, NewCommandMessage, savedHandler);
									AddContextFreeInitDirectives(cmd, cv.ContextFreeNewInitializers);
									// Create permission on the edit table must hold. A Disabled
									// visibility adds a disabler that is never satisfied and shows
									// EditTblTipWhenNotVisible as its tip.
									command = new MultiCommandIfAllEnabled(cmd, cv.EditTbl.GetPermissionBasedDisabler(DB.Session, TableOperationRightsGroup.TableOperation.Create));
									if (cv.EditTblVisibility == Tbl.Visibilities.Disabled)
										command.Add(new SettableDisablerProperties(null, cv.EditTblTipWhenNotVisible, false));
									command = CreateBasicBrowserCommand(command);
								}
								if (alt == null)
									alt = new MultiCommandIfAnyEnabled(command);
								else
									alt.Add(command);
							}
							// Set even when no command was built for this view, so a view that
							// lacks a context-free New or the exported verb is still never
							// reconsidered.
							Exported[i] = true;
						}
					}
					// alt stays null when no view in the group produced a command, and then
					// nothing is added to the target.
					if (alt != null) {
						// At least one CompositeView deals with the associated df so "create something"
						CommonLogicBase.CommandNode cn = exportTarget.Commands;
						// Nested nodes are cached by key using reference equality, so groups with
						// the same key object share one submenu within this call.
						if (FirstCV.NewCommandGroupMenuCaptionAndGroupKey != null) {
							// This says to make a submenu just for this/these commands, rather than share the general one for many commands the usual way
							if (!NestedNodes.ContainsKey(FirstCV.NewCommandGroupMenuCaptionAndGroupKey))
								NestedNodes[FirstCV.NewCommandGroupMenuCaptionAndGroupKey] = exportTarget.Commands.CreateNestedNode(FirstCV.NewCommandGroupMenuCaptionAndGroupKey, FirstCV.NewCommandGroupMenuCaptionAndGroupKey);
							cn = NestedNodes[FirstCV.NewCommandGroupMenuCaptionAndGroupKey];
						}
						if (NewCaption != null) {
							// Look for an existing command to augment in the same node
							foreach (CommonLogicBase.CommandNode.Entry e in cn.Nodes) {
								// An entry with the same caption already in the node gets this
								// group as another contextual alternative instead of a second,
								// duplicate entry.
								if (e.Caption == NewCaption) {
									// It is important to know that all commands created on CommandNode objects with these calls are "imported" commands that show up in the context menu if the its node is shown in the context menu in some client. Such references need to activate the corresponding row before invoking the command or no command is allowed.
									e.AddContextualCommandAlternative(exportTarget.AddImportedCommandDisablers(alt));
									// A null node signals that the group was merged, so the plain
									// AddCommand below is skipped.
									cn = null;
									break;
								}
							}
						}
						if (cn != null) {
							// It is important to know that all commands created on CommandNode objects with these calls are "imported" commands that show up in the context menu if the its node is shown in the context menu in some client. Such references need to activate the corresponding row before invoking the command or no command is allowed.
							cn.AddCommand(NewAltCommandName, null, exportTarget.AddImportedCommandDisablers(alt), null, null);
						}
					}
				}
			}
		}
		/// <summary>
		/// A null list means no initial values; the editor starts without directives.
		/// </summary>
		private void AddContextFreeInitDirectives(CallEditorCommand command, IEnumerable<CompositeView.Init> inits) {
			if (inits == null)
				return;
			foreach (CompositeView.Init init in inits)
				command.AddContextFreeInitDirective(init.InitValue, init.InitTarget);
		}
		private void AddContextualInitDirectives(CallEditorCommand command, IEnumerable<CompositeView.Init> inits, ref RowContentChangedHandler notifier) {
			if (inits == null)
				return;
			foreach (CompositeView.Init init in inits)
				command.AddContextualInitDirective(init.InitValue, init.InitTarget, ref notifier);
		}
		public void CreateEditDefaultsCommand() {
			// Only view 0 is consulted for the table, its UpdateDefaults permission and its
			// visibility. The command uses editor mode EditDefault at view index 0.
			var command = new MultiCommandIfAllEnabled(new CallEditorCommand(this, EdtMode.EditDefault, 0, KB.K("Edit this table's defaults"), null), CompositeViews[0].EditTbl.GetPermissionBasedDisabler(DB.Session, TableOperationRightsGroup.TableOperation.EditDefault));
			if (CompositeViews[0].EditTblVisibility == Tbl.Visibilities.Disabled)
				command.Add(new SettableDisablerProperties(null, CompositeViews[0].EditTblTipWhenNotVisible, false));
			command = CreateBasicBrowserCommand(command);
			Commands.AddCommand(CommandContext.K("Edit Defaults"), TblIdentification.ComposeCommand("Edit {0} Defaults", null), command, command, null);
		}
		public void CreateViewDefaultsCommand() {
			// Same shape as the Edit Defaults command, but it checks Read permission and uses
			// ViewDefault mode.
			var command = new MultiCommandIfAllEnabled(new CallEditorCommand(this, EdtMode.ViewDefault, 0, KB.K("View this table's defaults"), null), CompositeViews[0].EditTbl.GetPermissionBasedDisabler(DB.Session, TableOperationRightsGroup.TableOperation.View));
			if (CompositeViews[0].EditTblVisibility == Tbl.Visibilities.Disabled)
				command.Add(new SettableDisablerProperties(null, CompositeViews[0].EditTblTipWhenNotVisible, false));
			command = CreateBasicBrowserCommand(command);
			Commands.AddCommand(CommandContext.K("View Defaults"), TblIdentification.ComposeCommand("View {0} Defaults", null), command, command, null);
		}
		/// <summary>
		/// Manufacture those commands that come from any view that are not view-specific
		/// </summary>
		public void CreateAdditionalContextualCommands() {
			// Maps each additional verb name to whether a multi-record (contextual) command can be
			// built. The first view to name a verb sets the value, and later views can only turn
			// it off. For example, verb X in views 1 and 3, where only view 1 supplies
			// CreateMultiEditCommand, ends up false.
			Dictionary<Translation.Key, bool> CommandsAndContexts = new Dictionary<Translation.Key, bool>();
			for (short i = 0; i < NQueryCompositeViews; ++i) {
				var cv = CompositeViews[i];
				// Include them if they might only be visible for primary records
				if (cv.AdditionalVerbs != null && ViewMightShowPrimaryRecords[i] && cv.EditTblVisibility != Tbl.Visibilities.Hidden) {
					foreach (CompositeView.AdditionalVerbArg arg in cv.AdditionalVerbs) {
						if (arg.CommandName != null) {
							if (!CommandsAndContexts.ContainsKey(arg.CommandName))
								CommandsAndContexts[arg.CommandName] = arg.CreateMultiEditCommand != null;
							else if (arg.CreateMultiEditCommand == null)
								// Turn it off - there's at least one view with this verb/title that doesn't do contextual commands.
								CommandsAndContexts[arg.CommandName] = false;
						}
					}
				}
			}
			foreach (KeyValuePair<Translation.Key, bool> cct in CommandsAndContexts) {
				// A non-null menu selects the multi-edit path. Its Notification is passed by ref
				// so every per-view command created below shares it.
				CallEditorCommandMulti menu = cct.Value ? new CallEditorCommandMulti(this, null) : null;
				// At least one CompositeView has this command name, create it and add all alternatives
				PerViewCommand cc = null;

				for (short i = 0; i < NQueryCompositeViews; ++i) {
					var cv = CompositeViews[i];
					// Include them if they might only be visible for primary records
					if (cv.AdditionalVerbs != null && ViewMightShowPrimaryRecords[i] && cv.EditTblVisibility != Tbl.Visibilities.Hidden) {
						MultiCommandIfAnyEnabled alt = null;
						// Some CompositeViews have the command name
						foreach (CompositeView.AdditionalVerbArg arg in cv.AdditionalVerbs) {
							if (arg.CommandName != cct.Key)
								continue;
							// Factories may return null; such views simply contribute no
							// alternative for this verb.
							var cmd = menu == null ? arg.CreateEditCommand(this, i) : arg.CreateMultiEditCommand(this, i, ref menu.Notification);
							if (cmd != null) {
								if (alt == null) {
									alt = new MultiCommandIfAnyEnabled(cmd);
									
									// create the cc command on demand
									if (cc == null)
										cc = menu == null ? new PerViewCommand(this) : new PerViewCommand(this, ref menu.Notification);
									cc.AddCommand(alt, i);
								} else
									alt.Add(cmd);
							}
						}
					}
				}
				{
					MultiCommandIfAllEnabled command;
					if (cc != null) {
						// The single-record path needs exactly one selected row. The multi path
						// leaves selection handling to the menu command.
						if (menu == null)
							command = new MultiCommandIfAllEnabled(cc, NeedSingleSelectionDisabler);
						else {
							menu.ContextualSingleRecordEditCommand = cc;
							command = new MultiCommandIfAllEnabled(menu);
						}
						Commands.AddCommand(cct.Key, null, CreateBasicBrowserContextualCommand(command), null, null);
					}
				}
			}
		}
		public void CreateImportExportCommands() {
			// No Import/Export submenu is created unless the application supplies import/export
			// information for this table.
			if (AppDataImportExport != null) {
				var df = AppDataImportExport.FindImportExportInformation(TInfo.Identification);
				if (df != null) {
					var importExport = Commands.CreateNestedNode(KB.K("ImportExport"), null);
					// Export and schema generation need Read permission; Import needs Create.
					var exportCommand = new MultiCommandIfAllEnabled(new ExportCommand(this, df), TInfo.GetPermissionBasedDisabler(DB.Session, TableOperationRightsGroup.TableOperation.View));
					importExport.AddCommand(BrowseUI.ExportBitmap, CommandContext.K("Export"), exportCommand, exportCommand, null);
					var importCommand = new MultiCommandIfAllEnabled(new ImportCommand(this, df), TInfo.GetPermissionBasedDisabler(DB.Session, TableOperationRightsGroup.TableOperation.Create));
					importExport.AddCommand(BrowseUI.ImportBitmap, CommandContext.K("Import"), importCommand, importCommand, null);
					var genExport = new MultiCommandIfAllEnabled(new GenerateXmlSchemaCommand(this, df), TInfo.GetPermissionBasedDisabler(DB.Session, TableOperationRightsGroup.TableOperation.View));
					importExport.AddCommand(KB.K("Save XML Schema"), CommandContext.K("Save XML Schema"), genExport, genExport, null);
				}
			}
		}
		#endregion
		#region View Linkage stuff
		public IDisablerProperties NeedSingleSelectionDisabler {
			get {
				// Created once and reused, so every command shares the same disabler instance.
				if (pNeedSingleSelectionDisabler == null)
					pNeedSingleSelectionDisabler = new NeedSingleSelectionDisablerClass(this);
				return pNeedSingleSelectionDisabler;
			}
		}
		/// <summary>
		/// Add a disabler that is applied only to commands created with CreateBasicBrowserCommand(); this disabler then applies to those
		/// commands but there is no explicit need to remove the disabler later--doing so does not affect the enabling of commands created previously
		/// any more than it affects commands to be created afterwards.
		/// </summary>
		/// <param name="disabler"></param>
		public void AddCommandDisablerForAllCommands(IDisablerProperties disabler) {
			DisablersAppliedToAllCommands.Add(disabler);
		}
		/// <summary>
		/// Return a command combining the given command and disablers with the disablers applied to all commands
		/// </summary>
		public MultiCommandIfAllEnabled/*!*/ CreateBasicBrowserCommand(ICommand first, params IDisablerProperties[] rest) {
			if (first == null)
				return null;
			else {
				// When first is already a MultiCommandIfAllEnabled, that same object is extended
				// and returned, not copied.
				var command = first as MultiCommandIfAllEnabled;
				if (command == null)
					command = new MultiCommandIfAllEnabled(first, rest);
				else
					command.AddRange(rest);
				// The shared disabler collection is added rather than a snapshot. Later additions
				// to it therefore follow whatever that object does with the collection.
				command.Add(DisablersAppliedToAllCommands);
				return command;
			}
		}
		/// <summary>
		/// Add a disabler that is applied only to commands created with CreateBasicBrowserContextualCommand()
		/// </summary>
		/// <param name="disabler"></param>
		public void AddCommandDisablerForContextualCommands(IDisablerProperties disabler) {
			DisablersAppliedToContextualCommands.Add(disabler);
		}
		/// <summary>
		/// Return a command combining the given command and disablers with the disablers applied to all commands and those applied to contextual commands
		/// </summary>
		public MultiCommandIfAllEnabled/*!*/ CreateBasicBrowserContextualCommand(ICommand first, params IDisablerProperties[] rest) {
			if (first == null)
				return null;
			else {
				var command = first as MultiCommandIfAllEnabled;
				if (command == null)
					command = new MultiCommandIfAllEnabled(first, rest);
				else
					command.AddRange(rest);
				// Note the base version of the call adds in DisablersAppliedToAllCommands
				command.Add(DisablersAppliedToAllCommands);
				// Contextual commands get both the all-commands disablers and the contextual-only
				// ones.
				command.Add(DisablersAppliedToContextualCommands);
				return command;
			}
		}
		/// <summary>
		/// For internal consumption only - manufacture a command that can be shared between browsers if they happen to use the command for the same viewindex
		/// </summary>
		public override ICommand/*!*/ AddImportedCommandDisablers(ICommand baseCommand) {
			var cvIndex = ContextViewIndex();
			// Registers the base command under the current context view index only, so it is
			// enabled only while that view is showing.
			var command = new PerViewCommand(this);
			command.AddCommand(baseCommand, cvIndex);
			var alt = new MultiCommandIfAllEnabled(command, NeedSingleSelectionDisabler);
			// Make it standalone by adding the application level disabler that can only be satisfied when there is a selection
			if (ImportedCommandPerViewCommandObjects == null)
				ImportedCommandPerViewCommandObjects = new List<PerViewCommand>[NQueryCompositeViews];
			if (ImportedCommandPerViewCommandObjects[cvIndex] == null)
				ImportedCommandPerViewCommandObjects[cvIndex] = new List<PerViewCommand> { };
			ImportedCommandPerViewCommandObjects[cvIndex].Add(command);
			if (AlreadyBeingEditedDisablersPerView == null) {
				AlreadyBeingEditedDisablersPerView = new ApplicationTblDefaults.AlreadyBeingEditedDisabler[NQueryCompositeViews];
				AlreadyBeingEditedDisablerPerViewSources = new Source[NQueryCompositeViews];
			}
			// Created once per view and only when the edit table has a schema. Views without a
			// schema get no already-being-edited check.
			if (AlreadyBeingEditedDisablersPerView[cvIndex] == null && CompositeViews[cvIndex].EditTbl.Schema != null) {
				AlreadyBeingEditedDisablersPerView[cvIndex] = Application.Instance.GetInterface<ITblDrivenApplication>().CreateAlreadyBeingEditedDisabler(CompositeViews[cvIndex].EditTbl.Schema, null);
				// The paired source supplies the record id that HandleDataRowContentChanged copies
				// into this disabler.
				AlreadyBeingEditedDisablerPerViewSources[cvIndex] = GetTblPathDisplaySource(CompositeViews[cvIndex].EditRecordLinkagePath, -1);
			}
			if (AlreadyBeingEditedDisablersPerView[cvIndex] != null) {
				alt.Add(AlreadyBeingEditedDisablersPerView[cvIndex]);
			}
			return alt;
		}
		/// <summary>
		/// Change the CVIndex value for which the command is enabled (if it was previously enabled, it is no longer)
		/// by moving the per-view commands of the existing CVIndex to the new one.
		/// </summary>
		/// <param name="existingViewIndex"></param>
		/// <param name="newViewIndex"></param>
		public void EnableImportedCommandsForDifferentViewIndex(int existingViewIndex, int newViewIndex) {
			if (ImportedCommandPerViewCommandObjects == null)
				return;
			if (ImportedCommandPerViewCommandObjects[existingViewIndex] == null)
				return;
			// The new index shares the same list object as the existing index; both slots now
			// refer to it.
			ImportedCommandPerViewCommandObjects[newViewIndex] = ImportedCommandPerViewCommandObjects[existingViewIndex];
			foreach (var cv in ImportedCommandPerViewCommandObjects[existingViewIndex])
				cv.EnableCommandForDifferentViewIndex(existingViewIndex, newViewIndex);
		}
		#endregion
		#region Properties
		/// <summary>
		/// Tell whether the given id names a record in the browser's data
		/// </summary>
		public bool IsValidRecordId(object selectionId) {
			// A null id is rejected before the positioner is consulted.
			return selectionId != null && BrowserDataPositioner.PositionOfId(selectionId) != null;
		}
		/// <summary>
		/// Set whether the positioners are being kept up to date.
		/// </summary>
		public void KeepUpToDate(bool keepUpToDate) {
			// Saves the previous flag so a nested call restores it rather than clearing it.
			// EndingSelectionUpdate then fires only when the outermost update ends.
			bool wasInSelectionUpdate = InSelectionUpdate;
			try {
				InSelectionUpdate = true;
				SetAllKeepUpdated(keepUpToDate);
			} finally {
				InSelectionUpdate = wasInSelectionUpdate;
			}
			// Set after the positioners are updated, so KeepUpToDateChanged listeners see the
			// final state.
			KeepingUpToDate = keepUpToDate;
			if (KeepUpToDateChanged != null)
				KeepUpToDateChanged();
		}
		public event Notification KeepUpToDateChanged;
		public bool IsUpToDate {
			get {
				return KeepingUpToDate;
			}
		}
		#endregion
		/// <summary>
		/// A place to put routines that loop over the browsing results with a delegate-based routine.
		/// By design, this method may be used to iterate over the result of a tree rooted browser, at the top level ignoring the fact that row set
		/// objects can be parents or children. The iteration is top-down without any visible context about the current row itself.
		/// </summary>
		/// <param name="iterator"></param>
		public void IterateOverAllRecords(RowIterator/*!*/ iterator) {
			// StartPosition is a sentinel, so iteration begins at its Next. It stops at the end
			// position or when the iterator returns false.
			for (Position pos = BrowserDataPositioner.StartPosition.Next; !pos.IsEnd; pos = pos.Next)
				if (!iterator(pos.Id))
					break;
		}
		/// <summary>
		/// A place to put routines that loop over the selection with a delegate-based routine
		/// </summary>
		/// <remarks>
		/// The iterator is free to do what it likes with the other fields of the BrowserSelectionPositioner - they'll be put back to their original value after iteration.
		/// </remarks>
		/// <param name="iterator"></param>
		/// <returns>false if iteration was interrupted</returns>
		public bool IterateOverContextRecords(ContextRecordIterator/*!*/ iterator) {
			return IterateOverContextRecords(null, iterator);
		}
		/// <param name="skipThisOne">Skip over the record at the given position, if non-null</param>
		public bool IterateOverContextRecords(Position skipThisOne, ContextRecordIterator/*!*/ iterator) {
			// The finally block restores the current position on early false, on normal completion
			// and on exceptions.
			Position initial = BrowserSelectionPositioner.CurrentPosition;
			try {
				for (Position pos = BrowserSelectionPositioner.StartPosition.Next; !pos.IsEnd; pos = pos.Next) {
					// Positions are compared by reference, not by value.
					if (object.ReferenceEquals(pos, skipThisOne))
						continue;
					BrowserSelectionPositioner.CurrentPosition = pos;
					if (!iterator())
						return false;
				}
				return true;
			} finally {
				BrowserSelectionPositioner.CurrentPosition = initial;
			}
		}
		#region Positioner Implementation
		private void HandleBrowseContextChanged(DataChangedEvent whatHappened, Position affectedPosition) {
			// Picks the sole remaining row, or none. For example, with rows A and B where A is
			// about to be deleted, NewChoice skips to B, SecondChoice is the end, and B is
			// selected. With three rows the position becomes null.
			Position NewChoice = BrowserSelectionPositioner.StartPosition.Next;
			if (whatHappened == DataChangedEvent.Deleted && object.ReferenceEquals(NewChoice, affectedPosition))
				NewChoice = NewChoice.Next;
			if (NewChoice.IsEnd) {
				//  If there are no choices the position must become undefined
				BrowserSelectionPositioner.CurrentPosition = null;
			} else {
				Position SecondChoice = NewChoice.Next;
				if (whatHappened == DataChangedEvent.Deleted && object.ReferenceEquals(SecondChoice, affectedPosition))
					SecondChoice = SecondChoice.Next;
				if (SecondChoice.IsEnd) {
					//  If there is only one choice, move to it whether it is well-defined or not
					//  That is, we wish to override the implicit "keep-what-may-be-now-illegal but that was considered well defined-in-an-older-context-previously" attempted moves between rows.
					BrowserSelectionPositioner.CurrentPosition = NewChoice;
				} else {
					//  In these cases we are at "more than 1" new choice, so we cannot be selecting the only one.
					BrowserSelectionPositioner.CurrentPosition = null;
				}
			}
			// We do a HandleDataRowContentChanged independently (as opposed to merely through positioner effects) because
			// The Undefined->SomethingDefined and Something->Undefind are important changes that the source implementations
			// dutifully ignore when filtering. By doing this call directly we notify things like buttons to enable/disable
			// independent of the data values available in the selection.
			if (LastHandleDataRowContentChangedPosition != BrowserSelectionPositioner.CurrentPosition || (BrowserSelectionPositioner.CurrentPosition != null && (whatHappened == DataChangedEvent.Changed || whatHappened == DataChangedEvent.MovedAndChanged || whatHappened == DataChangedEvent.Moved)))
				HandleDataRowContentChanged();
		}
		private void HandleVariableChanged(DataChangedEvent whatHappened, Position affectedPosition) {
			HandleDataRowContentChanged();
		}
		public bool InSelectionUpdate {
			get {
				return pInSelectionUpdate;
			}
			private set {
				// Ignoring same-value sets keeps EndingSelectionUpdate from firing twice.
				if (pInSelectionUpdate == value)
					return;
				pInSelectionUpdate = value;
				if (!pInSelectionUpdate)
					if (EndingSelectionUpdate != null)
						EndingSelectionUpdate();
			}
		}
		public event EndingSelectionUpdateHandler EndingSelectionUpdate;
		#endregion Positioner Implementation
		#region Legacy Support
		/// <summary>
		/// Define a new selection state with a fixed set of items - only appropriate for un-dependant browsers
		/// </summary>
		public Collections.Set<object> BrowseContextRecordIds {
			set {
				pContextSelectionIds = value;
				bool wasInSelectionUpdate = InSelectionUpdate;
				try {
					InSelectionUpdate = true;
					BrowserSelectionPositioner.SelectedIds = value;
				} finally {
					InSelectionUpdate = wasInSelectionUpdate;
				}
			}
			get {
				return pContextSelectionIds;
			}
		}
		#endregion
		/// <summary>
		/// Notify listeners that the content of the selected record may have changed
		/// </summary>
		protected virtual void HandleDataRowContentChanged() {
			// Recorded first so HandleBrowseContextChanged can compare against it on the next
			// change.
			LastHandleDataRowContentChangedPosition = BrowserSelectionPositioner.CurrentPosition;
			RecordChangedChannel.Transfer();
			if (RowContentChanged != null)
				RowContentChanged();
			if (AlreadyBeingEditedDisablersPerView != null) {
				// Views with no disabler are skipped. The matching source entry exists whenever
				// the disabler does, because both are filled together.
				for (int i = AlreadyBeingEditedDisablersPerView.Length; --i >= 0; )
					if (AlreadyBeingEditedDisablersPerView[i] != null)
						AlreadyBeingEditedDisablersPerView[i].Id = AlreadyBeingEditedDisablerPerViewSources[i].GetValue();
			}
		}
		public Tbl.TblIdentification TblIdentification {
			get {
				return TInfo.Identification;
			}
		}
		/// <summary>
		/// Find out if any of the views could EditOrView the data using the given kind of Edit-like operation.
		/// This just informs the caller whether any view leads to data that might be edited, but the edit
		/// perhaps should be ViewOnly because linkage paths cannot predict row permissions. Specifying 
		/// a fixed version of the permission constants in EdtMode will rule out Edit or Create based on the "other mode"
		/// for the view, but not based on EditTblVisibility - the actual disabler also takes that into account.
		/// </summary>
		public bool RequireEditMode(EdtMode mode) {
			// True as soon as any view that may show primary records can edit in the given mode;
			// false when there are no such views.
			for (int i = ViewMightShowPrimaryRecords.Length; --i >= 0; )
				if (ViewMightShowPrimaryRecords[i] && CompositeViews[i].CanEdit(mode))
					return true;
			return false;
		}
		public IBrowseUI BrowseUI {
			get {
				return (IBrowseUI)CommonUI;
			}
		}
		/// <summary>
		/// How many CompositeViews are there in this logic. N.B. some of them may be "new mode" views even if this is a browser type or ReportLogic, so you need to test more to decide whether it is query-based BROWSE mode or whatever
		/// </summary>
		public int NTotalCompositeViews {
			get {
				return CompositeViews.Length;
			}
		}
		/// <summary>
		/// The value of CompositeVIewSource - the selection of which CompositeView this browser is currently displaying
		/// </summary>
		public short? CompositeRecordType {
			get {
				object v = CompositeRecordTypeSource.GetValue();
				// A null source value means no view is selected.
				if (v == null)
					return null;
				return (short)IntegralTypeInfo.AsNativeType(v, typeof(short));
			}
		}
		/// <summary>
		/// Provide access to the schema of the browsed table.
		/// </summary>
		public DBI_Table/*!*/ TblSchema {
			get {
				return TInfo.Schema;
			}
		}
		/// <summary>
		/// Define a Boolean function of the state of SELECTED_RECORD, and use this to set BrowserFilteringPositioner.FilterSource.
		/// For tree-structured data the filter is applied through a tree-aware filter result.
		/// </summary>
		public Source ClientFilter {
			set {
				LocalFilterSource = value;
				// Clearing the filter also removes the tree handler, so no stale filtering is left
				// attached.
				if (LocalFilterSource == null) {
					BrowserFilteringPositioner.FilterSource = null;
					if (DataIsTreeStructured)
						Interceptor.EarlyNotification -= HandleTreeStructuredClientFilterChanges;
				} else {
					if (DataIsTreeStructured) {
						// Removing before adding keeps repeated sets from subscribing the handler
						// twice.
						Interceptor.EarlyNotification -= HandleTreeStructuredClientFilterChanges;
						Interceptor.EarlyNotification += HandleTreeStructuredClientFilterChanges;
						// Run once right away so the tree filter state matches current data before
						// the filter source is installed.
						HandleTreeStructuredClientFilterChanges(DataChangedEvent.Reset, null);
						BrowserFilteringPositioner.FilterSource = new TreeStructuredFilterResultClass(this);
					} else
						BrowserFilteringPositioner.FilterSource = value;
				}
			}
		}
	}
}
