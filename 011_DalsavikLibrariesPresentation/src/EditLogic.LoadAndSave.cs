using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Text;

using Dalsavik.Libraries.DataFlow;
using Dalsavik.Libraries.DBILibrary;
using static Dalsavik.Libraries.DBILibrary.Server;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.Database.Service;
using Dalsavik.Libraries.XAF.UI;

namespace Dalsavik.Libraries.Presentation
{
	/// <summary>
	/// The base class for XCT editing and Field Defaults for BBI programs. This class decodes an editor specification
	/// (eventually including expressions) in order to move data for a record or table to and from controls in a UI.
	/// </summary>
	public partial class EditLogic : CommonLogic
	{
		#region Setup 
		private void CreateDynamicInit(Init dinit, int initListsIndex) {
			// The initer is added once if any reachable mode may use it; the loop stops at the
			// first such mode.
			for (int i = ReachableModes.Length; --i >= 0; ) {
				if (ReachableModes[i] && dinit.GetActivity((EdtMode)i) != TblActionNode.Activity.Never) {
					// tn stays null unless there is an enabler, which makes the initer
					// conditional.
					NotifyingSource tn = null;	// non-null for a conditional initer
					if (dinit.EnablerValue != null)
						tn = dinit.EnablerValue.GetNotifyingSource(this);
					AddDynamicInit(new BindingOrInitDataAction(this, dinit.InitValue.GetNotifyingSource(this), dinit.InitTarget.GetSink(this), tn, dinit, initListsIndex));
					break;
				}
			}
		}
		/// <summary>
		/// Called once from the application-specific constructor (or equivalent elsewhere) to finish setup.
		/// </summary>
		/// <remarks>
		/// This function is virtual so classes deriving from EditLogic can add other phases of setup as needed.
		/// It is expected that those classes will call this function as their final phase of setup.
		/// </remarks>
		public virtual void EndSetup() {
			// The initers are set up before RecordManager.EndSetup and before the first load, so
			// they take part in that load.
			SetupRegularInits();
			SetupPathOrFilterInits();
			SetupNewEquates();

			RecordManager.EndSetup();
			if (StartupOperation != null) {
				StartupOperation.Dispose();
				StartupOperation = null;
			}
			// The first load happens only after the startup operation has been disposed.
			LoadCurrentRecord();
		}
		#endregion
		#region Commands
		/// <summary>
		/// Override the virtual function from base to add our own command disablers.
		/// </summary>
		public override void AddBrowsetteCommandDisablers(BrowseLogic browser) {
			base.AddBrowsetteCommandDisablers(browser);
			browser.AddCommandDisablerForAllCommands(BrowsetteDisabler);
		}
		/// <summary>
		/// Override the virtual function from base to add our own command disablers.
		/// </summary>
		public override ICommand AddImportedCommandDisablers(ICommand baseCommand) {
			return new MultiCommandIfAllEnabled(base.AddImportedCommandDisablers(baseCommand), new IDisablerProperties[] { AnyAlreadyBeingEditedDisabler });
		}
		/// <summary>
		/// Corresponds with a menu command and the command's enabledness (is a function of that enabledness), but handles its own use of the UI.
		/// </summary>
		/// <returns>true if OK to close editing window, false to keep it open.</returns>
		public bool CloseEditorAction() {
			// Ask UI to close editor, return status.
			return EditUI.CloseEditor();
		}
		#endregion
		#region Load and record editing state management and EditRecordState transictions.
		/// <summary>
		/// Called to load (or reload) the current EditingHistoryEntry (CurrentEditingHistoryIndex) as per the current initListsIndex.
		/// </summary>
		protected void LoadCurrentRecord() {
			// The listeners of CurrentInitListsIndexChanged are told only when the index really
			// changes, and always before the load action runs.
			if (EditingHistory[CurrentEditingHistoryIndex].InitListsIndex!=CurrentInitListsIndex) {
				CurrentInitListsIndex=EditingHistory[CurrentEditingHistoryIndex].InitListsIndex;
				CurrentInitListsIndexChanged?.Invoke();
			}
			// The load action is picked by the entry's load mode, used as an index into
			// LoadActionsForModes.
			LoadActionsForModes[(int)EditingHistory[CurrentEditingHistoryIndex].LoadMode]();
		}
		/// <summary>
		/// Corresponds with a menu command and the command's enabledness (is a function of that enabledness), but handles its own use of the UI.
		/// </summary>
		protected void LoadNewAction() {
			DiscardMultipleValues();
			SetInitialStateForMode(EdtMode.New);
			RecordManager.NewRecordSet();
			ResumeAfterRecordOp();
			EditUI.SetInitialFocus();
		}
		/// <summary>
		/// Corresponds with a menu command and the command's enabledness (is a function of that enabledness), but handles its own use of the UI.
		/// </summary>
		protected void LoadCloneAction() {
			DiscardMultipleValues();
			SetInitialStateForMode(EdtMode.Clone);
			RecordManager.CloneRecordSet(GetCloneRowIDs());
			ResumeAfterRecordOp();
			EditUI.SetInitialFocus();
		}
		/// <summary>
		/// Corresponds with the menu commands View,Edit,ViewDeleted,UnDelete and the commands' enabledness (is a function of that enabledness), but handles its own use of the UI.
		/// </summary>
		protected void LoadExistingRecordAction(EditorState newState) {
			DiscardMultipleValues();
			SetState(newState);
			RecordManager.EditRecordSet(GetEditRowIDs());
			ResumeAfterRecordOp();
			EditUI.SetInitialFocus();
		}
		/// <summary>
		/// Corresponds with a menu command and the command's enabledness (is a function of that enabledness), but handles its own use of the UI.
		/// </summary>
		protected void LoadViewAction() {
			LoadExistingRecordAction(InitialStatesForModes[(int)EdtMode.View]);
		}
		/// <summary>
		/// Corresponds with a menu command and the command's enabledness (is a function of that enabledness), but handles its own use of the UI.
		/// </summary>
		protected void LoadEditAction() {
			var m = EdtMode.Edit;
			// If the record is already open for editing in another editor, it is opened for
			// viewing instead and the user is told why.
			if (!AnyAlreadyBeingEditedDisabler.Enabled)
				m = EdtMode.View;
			LoadExistingRecordAction(InitialStatesForModes[(int)m]);
			if (m != EdtMode.Edit) {
				Application.Instance.DisplayInfo(KB.K("Record is already being modified in another editor").Translate());
			}
		}
		protected void LoadViewDeletedAction() {
			LoadExistingRecordAction(InitialStatesForModes[(int)EdtMode.ViewDeleted]);
		}
		protected void LoadUnDeleteAction() {
			var m = EdtMode.UnDelete;
			// Restoring falls back to viewing the deleted record if it is already being edited
			// elsewhere.
			if (!AnyAlreadyBeingEditedDisabler.Enabled)
				m = EdtMode.ViewDeleted;
			LoadExistingRecordAction(InitialStatesForModes[(int)m]);
			if (m != EdtMode.UnDelete) {
				Application.Instance.DisplayInfo(KB.K("Record is already being modified in another editor").Translate());
			} else
				HiddenSink.SetValue(null);
		}
		/// <summary>
		/// Corresponds with menu commands ViewDefaults and EditDefaults and the commands' enabledness (is a function of that enabledness), but handles its own use of the UI.
		/// </summary>
		private void LoadDefaultRecordAction(EdtMode mode) {
			DiscardMultipleValues();
			SetInitialStateForMode(mode);
			RecordManager.EditDefaultRecord();
			ResumeAfterRecordOp();
			EditUI.SetInitialFocus();
		}
		/// <summary>
		/// Corresponds with a menu command and the command's enabledness (is a function of that enabledness), but handles its own use of the UI.
		/// </summary>
		protected void LoadViewDefaultsAction() {
			LoadDefaultRecordAction(EdtMode.ViewDefault);
		}
		/// <summary>
		/// Corresponds with a menu command and the command's enabledness (is a function of that enabledness), but handles its own use of the UI.
		/// </summary>
		protected void LoadEditDefaultsAction() {
			LoadDefaultRecordAction(EdtMode.EditDefault);
		}
		/// <summary>
		/// Corresponds to the menu command and the command's enabledness (is a function of that enabledness), but handles its own use of the UI.
		/// </summary>
		protected void AbandonRecordAction() {
			SuspendBeforeRecordOp();
			RecordManager.CancelEdit();
		}

		#endregion
		#region Save state management
		public void SaveBeforeCloseAction() {
			SaveAction(State.EditRecordState == EditLogic.EditRecordStates.Defaults ? DefaultsPostSaveState : NormalPostSaveState);
		}
		// For Printing programs which wish to save all changes AND their new current state before doing something dangerous like print
		public void SaveAllBeforeCloseAction() {
			// Saves each history entry in turn, starting at the current one, and stops after the
			// last; a throw ends the loop with the failing entry loaded.
			for (; ; ) {
				SaveBeforeCloseAction();
				if (CurrentEditingHistoryIndex>=EditingHistory.Count-1)
					break;
				++CurrentEditingHistoryIndex;
				LoadCurrentRecord();
			}
		}
		/// <summary>
		/// Saves the record with the next two state setting actions to be done after the save has successfully completed (result goes to SetState).
		/// </summary>
		/// <exception cref="DBConcurrencyException">Raised if some table had its records updated (except UpdateTime and UpdateUser) after the record was loaded into a Browcette which might want to recover.
		/// This return (UpdateTime and UpdateUser still have their original UpdatePropagation columns wiped to NULL in the DB layer).</exception>
		/// <param name="postSaveState">result of the call on success.</param>
		internal protected void SaveAction(EditorState postSaveState, IProgress<IProgressDisplay> rP=null, System.Threading.CancellationToken cT=default(System.Threading.CancellationToken)) {
			var i = CurrentMultiValueInfo;
			// Values are frozen so the selector's value list cannot change while the records are
			// saved; the finally block always releases them, whether the save succeeds or throws.
			i?.MultiValueSelector.FreezeValuesForSave();
			try {
				SaveMultipleRecords(UpdateOptions.Normal, postSaveState, rP, cT);
			} catch (DBConcurrencyException ex) {
				// An override is offered only for a single value; with several values earlier
				// clones were already part of the transaction, and a forced retry would repeat the
				// whole sequence.
				if (ETbl.CanAllowConcurrencyErrorOverride && (CurrentMultiValueInfo==null||CurrentMultiValueInfo.MultiValueSelector.ValueCount<=1) && EditUI.HandleConcurrencyError(DB, ex)) {
					// The retry uses NoConcurrencyCheck so the update goes through despite the
					// concurrency conflict the user chose to override.
					SaveMultipleRecords(UpdateOptions.NoConcurrencyCheck, postSaveState, rP, cT);
				} else {
					throw;
				}
			} catch (Exception ex) {
				// Flag all controls which are in error
				EditUI.MarkControlWarnings(ex);
				throw;
			} finally {
				i?.MultiValueSelector.ReleaseFrozenValues();
			}
			// The state is only changed once the whole save has completed without an exception.
			SetState(postSaveState);
			OnRecordSaved(RootRowIDs);
		}
		protected virtual void OnRecordSaved(object[] rootRowIDs) {
			RecordSaved?.Invoke(this, new SavedEventArgs(rootRowIDs));
		}
		/// <summary>
		/// Called by Save Processing to verify the data in the editor is valid (e.g. all the required fields are non-null, any other static verification)
		/// before trying to do the Database save. If things are not valid you should throw a MessageException to get a message box and prevent the save.
		/// </summary>
		protected virtual void ValidateBeforeSave() {
			// Check to ensure that all user data can be converted to the underlying data type.
			foreach (TblLayoutNodeInfo info in TblLeafNodeInfoCollection) {
				var e = info.ValidationStatus;
				if (e!=null) {
					// Unambiguously point at where the error occurred
					info.HighlightControl();
					throw new GeneralException(e, ErrorMessageComposer.K("Record not saved because of invalid form values.")).WithContext(new MessageExceptionContext(KB.K("Value '{0}' is not valid"), new object[] { info.UniqueLabel }));
				}
			}
		}
		/// <summary>
		/// The virtual property SaveTransactionIsolationLevel can be overridden by an application if it needs to have a stricter transaction model.
		/// </summary>
		protected virtual System.Data.IsolationLevel SaveTransactionIsolationLevel {
			get {
				// Saves run with ReadUncommitted by default; an override can make the transaction
				// stricter.
				return System.Data.IsolationLevel.ReadUncommitted;
			}
		}
		private void DoInTransaction(Transaction toDo) {
			// Without a database the action runs directly, with no transaction.
			if (DB!=null)
				DB.PerformTransaction(true, SaveTransactionIsolationLevel, toDo);
			else
				toDo();
		}
		/// <summary>
		/// Do a Save on all the records in the set, aborting mid-way through if something goes wrong.
		/// </summary>
		/// <param name="updateOptions">variations on the update operation</param>
		/// <param name="postSaveState">the state to leave the EditLogic in in case we return normally (all saves succeeded).</param>
		protected virtual void SaveMultipleRecords(UpdateOptions updateOptions,EditorState postSaveState, IProgress<IProgressDisplay> rP, System.Threading.CancellationToken cT) {
			// The whole multi-record save runs in one transaction, so a failure on any clone rolls
			// back every row already written in this call.
			DoInTransaction(delegate {
				var saveState= State;
				var tmpEntry = EditingHistory[CurrentEditingHistoryIndex];
				var tmpCount = EditingHistory.Count;
				try {
					for (; ; ) {
						ValidateBeforeSave();
						object[] thisRowIDs;
						try {
							// No changes allowed during save process.
							SuspendBeforeRecordOp();
							thisRowIDs=SaveRecord(updateOptions);
						} catch (System.Exception) {
							// On failure the suspension is undone here, before the outer handler
							// restores the state, so the controls keep working with the unsaved
							// data.
							ResumeAfterFailedSaveOp();
							throw;
						}
						var saveEntry=new EditingHistoryEntry(thisRowIDs, CurrentInitListsIndex, postSaveState.Mode);
						// A New record saved from a history entry that was not loaded as New or
						// Clone gets a fresh history slot after the current one, so the entry it
						// was created from is kept.
						if (State.EditRecordState==EditRecordStates.New && EditingHistory[CurrentEditingHistoryIndex].LoadMode!=EdtMode.New && EditingHistory[CurrentEditingHistoryIndex].LoadMode!=EdtMode.Clone)
							EditingHistory.Insert(++CurrentEditingHistoryIndex, null);
						EditingHistory[CurrentEditingHistoryIndex]=saveEntry;

						// Only a multi-value selector with further values keeps the loop going;
						// each further value is saved as a clone of the record just saved.
						if (CurrentMultiValueInfo==null || !CurrentMultiValueInfo.MultiValueSelector.HasAnotherValue())
							break;
						// Do next clone editing and set up for next iteration.
						SetState(InitialStatesForModes[(int)EdtMode.Clone]);
						RecordManager.CloneRecordSet(GetCloneRowIDs());
						ResumeAfterRecordOp();
						CurrentMultiValueInfo.MultiValueSelector.SelectNextValue();
						EditUI.ProcessDelayedControlNotifications();
					}
				} catch {
					// On failure the editor state and the editing history are put back as they
					// were before the save, so the history never names rows the rolled-back
					// transaction did not keep.
					SetState(saveState);
					// delta counts the entries inserted during this save; e.g. two inserts raise
					// Count from 3 to 5, so the index moves back by 2 and those 2 entries are
					// removed.
					var delta=EditingHistory.Count-tmpCount;
					if (delta>0) {
						CurrentEditingHistoryIndex-=delta;
						EditingHistory.RemoveRange(CurrentEditingHistoryIndex, delta);
					}
					// The entry at the restored index may have been overwritten by a save entry,
					// so the saved original is written back.
					EditingHistory[CurrentEditingHistoryIndex]=tmpEntry;
					throw;
				}
			});
			OnEditingHistoryChanged();
		}
		private void OnEditingHistoryChanged() {
			var r=RootRowIDs;
			// Each record set's already-being-edited disabler follows the new root IDs; record
			// sets beyond the IDs present get null.
			for (var i=TInfo.RecordSetCount;--i>=0;)
				AlreadyBeingEditedDisablers[i].Id=r==null||i>=r.Length?null:r[i];
			EditingHistoryChanged?.Invoke();
		}
		/// <summary>
		/// Do a Save on the current record, either a New or pre-existing one (including default records).
		/// </summary>
		/// <returns>The row identifying object (often the table PK value) of the edited row which you should use to refresh the browser.</returns>
		/// <exception cref="DBI_DatabaseConcurrencyException">rethrows any concurrency exception after turning it into a DBI_DatabaseConcurrencyException</exception>
		/// <exception cref="DBI_DatabaseException">rethrows any non-DBI_DatabaseConcurrencyException after turning it into a DBI_DatabaseException</exception>
		protected virtual object[] SaveRecord(UpdateOptions updateOptions) {
			RecordManager.EndEdit();
			try {
				// Update propagation is deferred for the span of the save, so dependent updates
				// happen after the record set is written.
				using (DataSet.UpdatePropagationDeferral())
					RecordManager.SaveRecordSet(updateOptions);
				return RecordManager.GetCurrentRecordIDs();
			} catch (ColumnRelatedDBException ex) {
				var r = MapColumnsInError(ex);
				Libraries.Exception.AddContext(ex, new TblLayoutNodeListExceptionContext(r));
				Exception newEx=ex;
				// Only prohibited duplicates get a rewritten message; other column errors are
				// rethrown with the affected controls attached.
				if (ex.InterpretedErrorCode==InterpretedDbExceptionCodes.ViolationUniqueConstraint) {
					var userRelevant = new StringBuilder();
					// build up the list involved in the exception which the user can relate to, this is the LABEL (editors)
					// typically preceded by the -Table Label- if we have it.
					bool hidden=false;
					List<string> userRelevantColumns=new List<string>();
					foreach (var li in r)
						if (li.UniqueLabel!=null)
							userRelevantColumns.Add(li.UniqueLabel.Translate());

					var errorTable=TInfo.Schema.Database.Tables[ex.TableInError];
					// identify the value in the record which conflicts with the record already in question.
					// first build up the set of uniquish columns that make up the record
					var pathElements=errorTable?.XIDPathList();
					if (pathElements!=null && pathElements.Count>0) {
						// construct the where clause to retrieve the tuple which is causing the offense
						// which in all likelihood is simply the tuple to be modified, but we don't know that for sure.
						SqlExpression where = null;
						foreach (var cName in ex.ColumnsInError) {
							// Construct a column reference from the table:column string.
							DBI_Path cp = new DBI_Path(errorTable.Columns[cName]);
							FromDSType tFromDs;
							ToDSType tToDs;
							// Get the DS specfic bits
							DB.Session.Server.DataColumnConverters(cp.ReferencedColumn.EffectiveType, out tFromDs, out tToDs);
							// Convert the offending value form the database to a nice DS thing.
							var val = tFromDs(ex.RowInError[cName]);
							// A null value must be matched with IS NULL, since equality with a
							// constant never matches a null column.
							if (val == null)
								where = SqlExpression.And(where, new SqlExpression(cp).IsNull());
							else
								where = SqlExpression.And(where, new SqlExpression(cp).Eq(SqlExpression.Constant(val)));
						}
						// Attempt to query the db for that data
						using (var snapshot = DB.Session.ExecuteCommandReturningTable(new SelectSpecification(errorTable, pathElements.ConvertAll(p => new SqlExpression(p)).ToArray(), where, null))) {
							// The existing record is described only when exactly one row matches;
							// no match or several matches leave the identification out.
							if (snapshot.Tables[0].Rows.Count == 1) {
								for (int x = 0; x < pathElements.Count; x++) {
									DBI_Path cp = pathElements[x];
									FromDSType tFromDs;
									ToDSType tToDs;
									// Get the DS specfic bits
									DB.Session.Server.DataColumnConverters(cp.ReferencedColumn.EffectiveType, out tFromDs, out tToDs);
									// Convert the offending value form the database to a nice DS thing.
									var val = tFromDs(snapshot.Tables[0].Rows[0][x]);
									// Null identification parts are skipped, so separators only
									// appear between values that are present.
									if (val != null) {
										if (userRelevant.Length > 0)
											userRelevant.Append(" : ");
										// If the row is identified through the table's hidden
										// column, the message says the existing record is hidden.
										if (cp == errorTable.PathToHiddenColumn)
											hidden = true;
										userRelevant.Append(cp.ReferencedColumn.EffectiveType.GenericFormatValue(val));
									}
								}
							}
						}
					}
					if (userRelevantColumns.Count == 0)
						newEx = new GeneralException(ex, ErrorMessageComposer.K("The value entered already exists. Only one instance of this value is allowed."), new object[] { });
					else if (userRelevantColumns.Count == 1)
						newEx = new GeneralException(ex, ErrorMessageComposer.K("The value entered for '{0}' already exists. Only one instance of this value is allowed."), new object[] { userRelevantColumns[0] });
					else {
						var cols=new StringBuilder();
						var index=0;
						foreach (var col in userRelevantColumns) {
							// Labels are joined with "', '" so that inside the quoted message
							// placeholder they read as 'A', 'B', 'C'.
							if (index++ > 0)
								cols.Append(GeneralKeyBuilder.I("', '"));
							cols.Append(col);
						}
						newEx=new GeneralException(ex, ErrorMessageComposer.K("The combination of the values entered for '{0}' already exists. Only one instance of that combination is allowed."), new object[] { cols.ToString() });
					}
					if (userRelevant.Length > 0)
						Libraries.Exception.AddContext(newEx, new MessageExceptionContext(hidden ? KB.K("The existing hidden record identification is {0}") : KB.K("The existing record identification is {0}"), new object[] { userRelevant }));
				}
				Libraries.Exception.AddContext(newEx, new TblLayoutNodeListExceptionContext(r));
				throw newEx;
			}
		}
		private List<TblLayoutNodeInfo> MapColumnsInError(ColumnRelatedDBException vc) {
			var r = new List<TblLayoutNodeInfo>();
			var t = DataSet.DBISchema.Tables[vc.TableInError];

			// Columns can only be mapped when the failing row belongs to the same table the error
			// names; otherwise an empty list is returned and no control is highlighted.
			if (vc.RowInError == null || t != DataSet.DBISchema.Tables[vc.RowInError.Table.TableName])
				// There is no way to determine the DBI_PathToRow associated with this error. Must give up.
				return r;
			DBI_PathToRow pr;
			if (RecordManager.PathToRow(t.InternalIdColumn[vc.RowInError], t, out pr) < 0) {
				// Paths are not reachable. Probably a One-to-one record that doesn't exist yet.
				return r;
			}
			// Make a list of the paths that are to be mapped with this record. 1:1 to the bits in vc.ColumnsInError
			var errorColumns = new List<DBI_Path>();
			// Each error column becomes a full path through the row's path to the row, so it can
			// be compared with the paths of the layout nodes.
			for (var index = vc.ColumnsInError.Length; --index >= 0;)
				errorColumns.Add(new DBI_Path(pr, t.Columns[vc.ColumnsInError[index]]));
			// Now go searching for a TblColumnNode with a matching path. If found, add to list.
			foreach (TblLayoutNodeInfo info in TblLeafNodeInfoCollection) {
				var cn = info.tblLayoutNode as TblColumnNode;
				// Ignore any of the default ones that don't have a label then look for things that match by path
				if (cn != null && !(cn.Label == null)) {			
					DBI_Path tablePath = cn.Path;
					for (var index = errorColumns.Count; --index >= 0; ) {
						if (tablePath == errorColumns[index]) {
							r.Add(info);
							// A matched path is removed so each error column is assigned to at
							// most one control.
							errorColumns.RemoveAt(index);
						}
					}
				}
			}
			return r;
		}
		#endregion
		#region Select Records for States
		/// <summary>
		/// Gets the rowIDs for the row being edited for modes Edit,New,etc.
		/// </summary>
		/// <returns>the rowIDs for the row being edited.</returns>
		public virtual object[] GetEditRowIDs() {
			var r=GetFullRowIDs();
			// Only the first record set keeps its ID; later ones are set to null for editing,
			// while GetFullRowIDs keeps all of them.
			for (int i=r.Length;--i>=1;)
				r[i]=null;
			return r;
		}
		/// <summary>
		/// Gets the rowIDs for a new row to be created by cloning the return from GetCloneRowIDs().
		/// Normally the values returned will identify the same rows as those returned by GetEditRowIDs() but overrides to this
		/// function may modify that.
		/// </summary>
		/// <returns>the rowIDs for the row being cloned.</returns>
		public virtual object[] GetCloneRowIDs() {
			return GetFullRowIDs();
		}
		/// <summary>
		/// Gets the rowIDs for the row being viewed: this differs from those returned by GetEditRowIDs() in that all recordsets
		/// are fully defined even for One-To-One recordsets, whereas GetEditRowIDs() only identifies subsequent recordsets by Null.
		/// </summary>
		/// <returns>the rowIDs for the row being viewed.</returns>
		public virtual object[] GetFullRowIDs() {
			var r=new object[TInfo.RecordSetCount];
			var toBeCopied=r.Length;
			var rowIDs=EditingHistory[CurrentEditingHistoryIndex].IDs;
			// The history entry may hold fewer IDs than there are record sets; the missing ones
			// stay null.
			if (rowIDs.Length<toBeCopied)
				toBeCopied=rowIDs.Length;
			Array.Copy(rowIDs, r, toBeCopied);
			return r;
		}
		#endregion
		#region Edit state indicators
		/// <summary>
		/// The current state of the editor.
		/// </summary>
		public EditLogic.EditorState State {
			get {
				return pState;
			}
		}
		/// <summary>
		/// The edit mode of the current state.
		/// </summary>
		public EdtMode EditMode {
			get {
				return State.Mode;
			}
		}
		/// <summary>
		/// True if the user has done something that may result in a change to the database, false otherwise
		/// </summary>
		public bool userChanges {
			get { return State.ShouldSave; }
		}
		#endregion
		#region State management
		private void SetInitialStateForMode(EdtMode mode) {
			SetState(InitialStatesForModes[(int)mode]);
		}
		/// <summary>
		/// Sets the current state to the passed state setting.
		/// </summary>
		/// <param name="newState">The state to replace current state with</param>
		public void SetState(EditorState newState) {
			// reference comparison in desire
			if (newState!=State) {
				pState=newState;
				// Browsettes are only enabled for an existing or defaults record with no pending
				// changes.
				BrowsetteDisabler.Enabled = (State.EditRecordState == EditRecordStates.Existing
											|| State.EditRecordState == EditRecordStates.Defaults) && !userChanges;
				NothingToSaveDisabler.Enabled = State.CanSave;
				YouHaveChangesToSaveDisabler.Enabled = !userChanges;
				NewUnsavedRecordDisabler.Enabled = State.EditRecordState == EditRecordStates.Existing;
				EditStateChanged?.Invoke();
				TitleTextChanged?.Invoke();
				// The modifying disablers of every root table are reevaluated, since this editor's
				// state changed.
				for (int i = TInfo.RootTables.Length; --i >= 0; )
					Application.Instance.GetInterface<ITblDrivenApplication>().ReevaluateModifyingDisablers(TInfo.RootTables[i]);
			}
		}
		#endregion
		#region Data Transfer
		/// <summary>
		/// Disable automatic actions by the UI that may upset the RecordsActionPending to Editor mapping.
		/// This is done automatically before any record operations and by browsettes when the user is doing something
		/// that does not allow their RecordsActionPending to propagate to this editor.
		/// It should be accompanied by a matching ResumeAfterRecordOp/ResumeAfterFailedSaveOp otherwise data may be
		/// misassociated and cause loss of integrity.
		/// </summary>
		public void SuspendBeforeRecordOp() {
			RecordManager.DataFlowAllowed=false;
			// "this" is likely already known as read/only at this point
			// but the only cases where nothing comes from records are browsettes which are already known readonly at load
			// time.
			foreach (var i in dynamicIniters)
				i.SuspendBeforeRecordOp();
		}
		/// <summary>
		/// Re-enable the automatic updates after a combined Suspend/YouAreWhatYouAre/ResumeAfterRecordOp has completed.
		/// This must be called after completion of any unusual user initiated actions which have disabled the dataflow.
		/// </summary>
		public void ResumeAfterRecordOp() {
			foreach (var i in dynamicIniters)
				if (!i.Conditional)
					i.ActivateAfterRecordOp(EditMode);
			// Now the equates. Equates in One-to-One tables come from things in parent tables, and should be current.
			foreach (var i in dynamicIniters)
				if (i.Conditional)
					i.ActivateAfterRecordOp(EditMode);
			// Delayed control notifications are processed before the ongoing state is entered, and
			// dataflow is only turned back on after that.
			EditUI.ProcessDelayedControlNotifications();
			foreach (var i in dynamicIniters)
				i.EnterOngoingState(EditMode);
			RecordManager.DataFlowAllowed = true;
		}
		/// <summary>
		/// Re-enable the automatic updates after a combined Suspend/YouAreToBecomeSomethingElse/ResumeAfterFailedSaveOp has totally failed.
		/// This will undo the setting done for save of the YouAreToBecomeSomethingElse and restore the RecordsActionPending to Editor
		/// mapping.
		/// </summary>
		public void ResumeAfterFailedSaveOp() {
			foreach (var i in dynamicIniters)
				i.UndoSuspend(EditMode);
			RecordManager.DataFlowAllowed=true;
		}
		/// <summary>
		/// Adds an initializer that will be called automatically by ActivateAfterRecordOp() if it's test condition is true.
		/// The initializer will be added to the end of the list and thus run after all earlier ones.
		/// </summary>
		/// <param name="initer">The class containing the method to be called</param>
		public void AddDynamicInit(DataAction initer) {
			dynamicIniters.Add(initer);
			var disp=initer as IDisposable;
			if (disp!=null)
				ObjectsToDispose.Add(disp);
		}
		/// <summary>
		/// Adds an initializer that will be called automatically by ActivateAfterRecordOp() if it's test condition is true.
		/// The initializer will be added to the front of the list and thus run before all earlier ones.
		/// </summary>
		/// <param name="initer">The class containing the method to be called</param>
		private void InsertDynamicInit(DataAction initer) {
			dynamicIniters.Insert(0, initer);
			var disp=initer as IDisposable;
			if (disp!=null)
				ObjectsToDispose.Add(disp);
		}
		private void AddPendingCheck(ValidatorAndCorrector pending) {
			if (pending.Handling == ValidatorAndCorrector.Handlings.Normal) {
				// Add it to the list.
				if (ActiveValidatorAndCorrector != null) {
					// Already checking. This one will have to wait.
					if (PendingValidatorsAndCorrectors[pending.Priority] == null) {
						PendingValidatorsAndCorrectors[pending.Priority] = pending;
						++PendingValidatorsAndCorrectorsCount;
					}
					// else it is already there, no need to do it twice.
				} else {
					RunValidatorAndCorrector(pending);
					// If we had one or more Verify_Value's with priorities, we have to do them in order now.
					while (PendingValidatorsAndCorrectorsCount > 0) {
						// The lowest pending priority index always runs next; the scan restarts
						// after each run, since a check may queue new ones.
						for (int i = 0; i < PendingValidatorsAndCorrectors.Length; ++i) {
							if (PendingValidatorsAndCorrectors[i] != null) {
								pending = PendingValidatorsAndCorrectors[i];
								PendingValidatorsAndCorrectors[i] = null;
								--PendingValidatorsAndCorrectorsCount;
								RunValidatorAndCorrector(pending);
								break;
							}
						}
					}
				}
			}
		}
		private void RunValidatorAndCorrector(ValidatorAndCorrector toRun) {
			try {
				// ActiveValidatorAndCorrector is cleared in finally, so a throwing check does not
				// leave later checks queued forever.
				ActiveValidatorAndCorrector = toRun;
				toRun.DoCheck();
			} finally {
				ActiveValidatorAndCorrector = null;
			}
		}

		#endregion
		/// <summary>
		/// The UI Adaptation for the Edit/Defaults UI Processor is that with the following functions.
		/// We create the interface during the constructor and save it.
		/// </summary>
		public IEditUI EditUI {
			get { return (IEditUI)CommonUI; }
		}
		private event Notification CurrentInitListsIndexChanged;
		private EdtMode InitialEditMode {
			get { return EditingHistory[0].LoadMode; }
		}
		/// <summary>
		/// True if the editor was initially opened on the default record.
		/// </summary>
		public bool WillBeEditingDefaults {
			get { return InitialEditMode == EdtMode.EditDefault || InitialEditMode == EdtMode.ViewDefault; }
		}
		public event ControlNotification TitleTextChanged;
		/// <summary>
		/// A window title describing the current mode; for an existing record the identification values are appended, separated by ':'.
		/// </summary>
		public string TitleText {
			get {
				var title = new StringBuilder();
				if (State != null) {
					switch (EditMode) {
					case EdtMode.New:
					case EdtMode.Clone:
						title.Append(TInfo.Identification.Compose("New {0}").Translate());
						break;
					case EdtMode.UnDelete:
						title.Append(TInfo.Identification.Compose("Restore {0}").Translate());
						break;
					case EdtMode.EditDefault:
						title.Append(TInfo.Identification.Compose("Edit defaults for {0}").Translate());
						break;
					case EdtMode.View:
						title.Append(TInfo.Identification.Compose("View {0}").Translate());
						break;
					case EdtMode.ViewDefault:
						title.Append(TInfo.Identification.Compose("View defaults for {0}").Translate());
						break;
					case EdtMode.ViewDeleted:
						title.Append(TInfo.Identification.Compose("View deleted {0}").Translate());
						break;
					default:
						title.Append(TInfo.Identification.Compose("Edit {0}").Translate());
						break;
					}
					// Identification values are appended only for existing records; empty
					// formatted values are left out.
					if (State.EditRecordState == EditRecordStates.Existing && XIDSources != null) {
						foreach (var xid in XIDSources) {
							var value = xid.Source.GetValue();
							if (value != null) {
								var formatted = xid.Formatter.Format(value);
								if (formatted.Length > 0) {
									title.Append(GeneralKeyBuilder.I(" : "));
									title.Append(formatted);
								}
							}
						}
					}
				}
				return title.ToString();
			}
		}
		private event Notification EditingHistoryChanged;
		/// <summary>
		/// The rowIDs of the current editing history entry.
		/// </summary>
		public object[] RootRowIDs {
			get { return EditingHistory[CurrentEditingHistoryIndex].IDs; }
		}
		public bool IsEditing(object id, DBI_Table inTable) {
			var m = State.Mode;
			// Only modes that can change data count as editing; viewing modes always return false.
			return (m == EdtMode.New || m == EdtMode.Edit || m == EdtMode.UnDelete || m == EdtMode.EditDefault) && RecordManager.IsEditing(id, inTable);
		}
		public NotifyingSource GetPathNotifyingSource(DBI_Path p, int recordSet) {
			return RecordManager.GetPathNotifyingSource(p, recordSet);
		}
		public NotifyingValue GetPathNotifyingValue(DBI_Path p, int recordSet) {
			return RecordManager.GetPathNotifyingValue(p, recordSet);
		}
		public NotifyingSource GetVariableNotifyingSource(DBI_Variable varSchema) {
			return RecordManager.GetVariableNotifyingSource(varSchema);
		}
		public NotifyingSource GetSubBrowserNotifyingSource(object Id, BrowserInitValue valInSubBrowser) {
			return valInSubBrowser.GetNotifyingSourceForInit(((TblLayoutNodeInfo)TblLeafNodeInfoCollection.FindById(Id)).BrowserLogic, -1);
		}
		public NotifyingSource GetControlNotifyingSource(object Id) {
			bool ignored;
			return EditUI.GetControlNotifyingSource(Id, out ignored);
		}
		public NotifyingSource GetControlUncheckedNotifyingSource(object Id) {
			bool ignored;
			return EditUI.GetControlUncheckedNotifyingSource(Id, out ignored);
		}
		public Sink GetSubBrowserSink(object Id, BrowserInitTarget valInSubBrowser) {
			return EditUI.GetSubBrowserSink(Id, valInSubBrowser);
		}
		public Sink GetControlReadonlySink(object id, Key readonlyMessage) {
			return EditUI.GetControlReadonlySink(id, readonlyMessage);
		}
		public Sink GetControlSink(object Id) {
			return EditUI.GetControlSink(Id);
		}
		public virtual void Teardown() {
		}
		public override Key GetLabelForColumn(DBI_Column column, object rowId) {
			DBI_PathToRow pr;
			// A negative record set means the row is not reachable from this editor, so the base
			// label is used.
			int recordSet = RecordManager.PathToRow(rowId, column.Table, out pr);
			if (recordSet >= 0) {
				var columnPath = new DBI_Path(pr, column);
				for (int i = TblLeafNodeInfoCollection.Count; --i >= 0; ) {
					var cn = ((TblLayoutNodeInfo)TblLeafNodeInfoCollection[i]).tblLayoutNode as TblColumnNode;
					if (cn != null && recordSet == cn.RecordSet && columnPath == cn.Path)
						return cn.Label;
				}
			}
			return base.GetLabelForColumn(column, rowId);
		}
		internal static bool UserCanChangeValueInNewMode(DBI_Path path, int recordSet, Tbl editTbl, bool haveManditoryInit) {
			bool canChange = false;
			editTbl.Columns.TraverseLayoutNodes(
				node => !canChange && TblLayoutNode.GetECol(node) != null && node.Visibility == Tbl.Visibilities.Visible,
				leafNode => {
					var cn = leafNode as TblColumnNode;
					if (cn == null || Fmt.GetShowReferences(cn) != null || Fmt.GetShowReferences(TblLayoutNode.GetECol(leafNode)) != null)
						return;
					if (cn.Path != path || cn.RecordSet != recordSet)
						return;
					DBI_Value referenced = path.ReferencedColumn;
					if (!referenced.IsWriteable)
						return;
					if ((referenced.LinkageType == (DBI_Relation.LinkageTypes)4 || referenced.LinkageType == (DBI_Relation.LinkageTypes)3) && haveManditoryInit)
						return;
					canChange = true;
				});
			return canChange;
		}
	}
}
