using System;
using System.Collections.Generic;
using Dalsavik.Libraries;
using Dalsavik.Libraries.Collections;
using Dalsavik.Libraries.DataFlow;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.UI;
using Dalsavik.Libraries.XAF.Database.Layout;
using Dalsavik.Libraries.XAF.Database.Service;

namespace Dalsavik.Libraries.Presentation {
	/// <summary>
	/// The EditLogic class manages the state of a Browse or Record-Entry area focused on a specific Tbl.
	/// </summary>
	/// ExceptionSanityProofed, 9/3/2006
	public partial class EditLogic : CommonLogic {
		public SavedEventHandler RecordSaved;

		#region Editor State Instances

		protected EditorState StateEditDefaultsUnchanged;
		protected EditorState StateEditDefaultsChanged;
		protected EditorState StateViewDefaults;

		protected EditorState StateEditUnchanged;
		protected EditorState StateEditChanged;
		protected EditorState StateView;
		protected EditorState StateNewUnchanged;
		protected EditorState StateNewChanged;
		protected EditorState StateCloneUnchanged;
		protected EditorState StateCloneChanged;
		protected EditorState StateViewDeleted;
		protected EditorState StateUndeleteUnchanged;
		protected EditorState StateUndeleteChanged;
		protected EditorState StateCloseForm;

		#endregion Editor State Instances

		/// <summary>
		/// Keys are compared by reference, so distinct but equal keys get separate validator lists.
		/// </summary>
		public Dictionary<object, List<PartiallyBuiltValidator>> validatorIniters = new Dictionary<object, List<PartiallyBuiltValidator>>(ObjectByReferenceEqualityComparer<object>.Instance);
		/// <summary>
		/// Keeps track of the last allowed MultiValue TblActionNode encountered in walking InitList after a new table is added to the dataset. NULL implies never encountered or ignored because of user interaction.
		/// </summary>
		protected TblLayoutNodeInfo CurrentMultiValueInfo;
		/// <summary>
		/// This Notification is subscribed to any time an act on a Tbl which could cause data to become stale is carried out but the validity of the current record is not a factor.
		/// If the current record is valid, one or more DataChangedValidator objects is subscribed to it so that the editability of the current record can be dynamically determined.
		/// </summary>
		public Notification DataChangedHandler;

		/// <summary>
		/// Cross-reference the DBI Path found to the correct Path for the node on the UI.  This is needed so actions
		/// can be marked correctly for this user or group (depending on DBI/police/"restricted" reports).
		/// </summary>
		Dictionary<DBI_Path, IDisablerProperties> RestrictionBasedDisablers;

		/// <summary>
		/// Temporarily saves a Translation which may be sought when assigning NodeIds to new nodes in DataChanged handlers, which are, at best, low false-positive heuristics.
		/// </summary>
		Key LastLabelForNodeIdAssignment;

		#region RowInfo Selection and Multi-Selection Optimization computation
		/// <summary>
		/// Set of all RowInfos of picker types allowed to be multi-selected for the current Tbl of this EditLogic.
		/// </summary>
		Set<RowInfoKey> pAllowedMultiPickers;
		/// <summary>
		/// True if computation of pAllowedMultiPickers has been performed.
		/// </summary>
		bool AllowedMultiPickersCalculated;
		#endregion

		private SettableDisablerProperties NothingToSaveDisabler = new SettableDisablerProperties(null, KB.K("There is nothing to save"), false);
		private SettableDisablerProperties YouHaveChangesToSaveDisabler = new SettableDisablerProperties(null, KB.K("You have unsaved changes"), false);
		protected SettableDisablerProperties NewUnsavedRecordDisabler = new SettableDisablerProperties(null, KB.K("The new record has not been saved"), false);
		protected SettableDisablerProperties BrowsetteDisabler = new SettableDisablerProperties(null, KB.K("Master record must be saved first"), false);

		private EditorState pState;
		public EditStateChangedHandler EditStateChanged;
		private List<DataAction> dynamicIniters = new List<DataAction>();
		private ValidatorAndCorrector ActiveValidatorAndCorrector;
		private ValidatorAndCorrector[] PendingValidatorsAndCorrectors;
		private int PendingValidatorsAndCorrectorsCount;
		private int ValidatorAndCorrectorCount;

		public MultiplyValidCommandSetDeclaration CommandGroupDeclarationsInOrder = new MultiplyValidCommandSetDeclaration();
		public MutuallyExclusiveCommandSetDeclaration NewCommandGroup;
		public MutuallyExclusiveCommandSetDeclaration CloneCommandGroup;
		public MutuallyExclusiveCommandSetDeclaration PrintCommandGroup;
		public MultiplyValidCommandSetDeclaration SaveCommandGroup;
		public MutuallyExclusiveCommandSetDeclaration SaveAndCloseCommandGroup;
		public MultiplyValidCommandSetDeclaration CloseCommandGroup;

		/// <summary>
		/// ReachableModes has EdtMode.Max slots, while TransitionToModeAllowed has one extra so
		/// index EdtMode.Max can flag the close-form state.
		/// </summary>
		public bool[] ReachableModes = new bool[(int)EdtMode.Max];
		public bool[] TransitionToModeAllowed = new bool[(int)EdtMode.Max + 1];
		public Set<EditorState> AllStates = new Set<EditorState>();
		public Set<EditorState> AllStatesWithExistingRecord = new Set<EditorState>();
		private Set<EditorState> ReachableStates = new Set<EditorState>();
		protected EditorState[] InitialStatesForModes = new EditorState[(int)EdtMode.Max];
		protected RecordLoadAction[] LoadActionsForModes = new RecordLoadAction[(int)EdtMode.Max];
		public Dictionary<EditorState, EditorState> UserChangeStateTransitions = new Dictionary<EditorState, EditorState>();
		private Dictionary<EditorState, EditorState> CancelCommandStateTransitions = new Dictionary<EditorState, EditorState>();
		public Set<EditorState> CloseCommandEnabledStates = new Set<EditorState>();
		private Set<EditorState> SaveCommandPreStates = new Set<EditorState>();
		protected EditorState NormalPostSaveState;
		private EditorState DefaultsPostSaveState;

		public readonly XAFDataSet DataSet;
		public readonly ETbl ETbl;
		public readonly List<TblActionNode> InitList;
		public readonly List<TblActionNode>[] InitLists;
		public int CurrentInitListsIndex;
		private IDisposable StartupOperation;
		public readonly bool AllowMultiRecordEditing;
		public XIDSource[] XIDSources;
		public Sink HiddenSink;
		public readonly RecordManager RecordManager;
		protected readonly List<EditingHistoryEntry> EditingHistory = new List<EditingHistoryEntry>();
		protected int CurrentEditingHistoryIndex;

		/// <summary>
		/// AlreadyBeingEdited, NotAlreadyBeingEdited Disabler for each RecordSet of TInfo.
		/// </summary>
		ApplicationTblDefaults.AlreadyBeingEditedDisabler[] AlreadyBeingEditedDisablers;
		/// <summary>
		/// Holds the AlreadyBeingEdited disablers for all RecordSets of TInfo.
		/// </summary>
		protected MultiDisablerIfAllEnabled AnyAlreadyBeingEditedDisabler;

		/// <summary>
		/// A method to create an instance of an EditLogic.
		/// </summary>
		/// <remarks>
		/// Slight hint of Factory pattern is this depends on a derivation of ETbl to decide what ElogClass to create.
		/// </remarks>
		public static EditLogic Create(IEditUI editUI, XAFClient db, Tbl tbl, Settings.Container settingsContainer, EdtMode initialEditMode, object[][] initRowIDs, bool[] subsequentModeRestrictions, List<TblActionNode>[] initLists) {
			ETbl etbl = Presentation.ETbl.Find(tbl);
			if (etbl == null)
				throw new GeneralException(KB.K("No editor defined for '{0}'"), tbl.Identification.DebugIdentification);
			// By having the most commonly derived from ElogClass as the type passed to the method in ETbl, we save ourselves depending on details of the class here
			// by bypassing this method. We would actually still work without this special case.
			Type elogClass = etbl.EditorLogicClassType;
			// Plain EditLogic is built directly with no reflection; the reflective path below
			// would also work for it.
			if (elogClass == typeof(EditLogic))
				return new EditLogic(editUI, db, tbl, settingsContainer, initialEditMode, initRowIDs, subsequentModeRestrictions, initLists);
			// Didn't use reflection.CreateInstance so that we can preserve the TargetInvocationException upon failure
			try {
				// The derived class must declare a constructor that matches
				// Tbl.editorLogicCtorSigTypes. Otherwise GetConstructor returns null and Invoke
				// fails with a NullReferenceException.
				return (EditLogic)elogClass.GetConstructor(Tbl.editorLogicCtorSigTypes)
					.Invoke(new object[] { editUI, db, tbl, settingsContainer, initialEditMode, initRowIDs, subsequentModeRestrictions, initLists });
			} catch (System.Reflection.TargetInvocationException e) {
				// Rethrows the constructor's own exception so callers do not see the reflection
				// wrapper. The original stack trace is lost.
				throw e.InnerException;
			}
		}

		/// <summary>
		/// Constructor of an instance of an EditLogic.
		/// </summary>
		/// <param name="control">See <see cref="CommonLogic.CommonLogic(IEditUI, XAFClient, bool, Tbl, Dalsavik.Libraries.Settings.Container, bool)"/>.</param>
		/// <param name="db">The main Font End Database.</param>
		/// <param name="tbl">The Table (may be a RecordScope) for this instance (implying this ElogClass usage instance information).</param>
		/// <param name="settingsContainer">The Container from which to obtain this instance (implying this ElogClass usage instance) Settings; May be null to use default Settings.</param>
		/// <param name="initialEditMode">The initial Edit Mode to use.</param>
		/// <param name="initRowIDs">An array (one per RecordSetOption of the RecordSetEnumerate Zoomin in Tbl, or 1 if not a RecordScope) of all of the RowIDs for each.</param>
		/// <param name="subsequentModeRestrictions">An [EdtMode.MaxEdtModesIncludingDefaults] array of flags to determine if user interaction will be allowed to move to a different Edit Mode or not.</param>
		/// <param name="initLists"></param>
		protected EditLogic(IEditUI control, XAFClient db, Tbl tbl, Settings.Container settingsContainer, EdtMode initialEditMode, object[][] initRowIDs, bool[] subsequentModeRestrictions, List<TblActionNode>[] initLists)
			: base(control, db, false, tbl, settingsContainer, true) {
			this.ETbl = Presentation.ETbl.Find(tbl);

			// Set up the AlreadyBeingEditedDisablers now fully independently of subsequent states or allowed Modes or even whether there is UI.
			AlreadyBeingEditedDisablers = new ApplicationTblDefaults.AlreadyBeingEditedDisabler[TInfo.RecordSetCount];
			AnyAlreadyBeingEditedDisabler = new MultiDisablerIfAllEnabled();
			// Counting down fills every slot from RecordSetCount-1 to 0, so there is exactly one
			// disabler per root table, matching AlreadyBeingEditedDisablers.
			for (int i = TInfo.RecordSetCount; --i >= 0; )
				AnyAlreadyBeingEditedDisabler.Add(AlreadyBeingEditedDisablers[i] = Application.Instance.GetInterface<ITblDrivenApplication>().CreateAlreadyBeingEditedDisabler(TInfo.RootTables[i], this));

			// Generate the EditingHistory table with one entry per (top-level) RecordSet from TInfo.
			for (int r = 0; r < initRowIDs.Length; r++)
				EditingHistory.Add(new EditingHistoryEntry(initRowIDs[r], r, initialEditMode));
			// Fires after every record set has its entry, so handlers see the complete history.
			OnEditingHistoryChanged();

			// With no schema the dataset is built with no database. NeedCustomDataSet is consulted
			// only when a schema exists.
			DataSet = TInfo.Schema == null ? XAFDataSet.New(null, null) : ETbl.NeedCustomDataSet ? XAFDataSet.NewCustomDataSet(TInfo.Schema.Database, DB) : XAFDataSet.New(TInfo.Schema.Database, DB); ;
			ObjectsToDispose.Add(DataSet);

			RecordManager = new RecordManager(DataSet, ETbl.IsUseNewConcurrency);

			InitList = new List<TblActionNode>();
			// This is a per-instance copy because GenerateInitialActions modifies it, and sharing
			// TInfo.InitList would leak changes across editors of the same Tbl.
			InitList.AddRange(TInfo.InitList); // Copy TxnInfo.InitList as starting point for the actual UI ActionNodes for this ElogClass instance (not allow class-level sharing of modifying state like this if multiple instances of ElogClass for same Tbl exist) because GenerateInitialActions will alter it
			if (initLists == null) {
				// A null initLists yields a single empty list, which is the Browsette case.
				InitLists = new List<TblActionNode>[] { new List<TblActionNode>() }; // Can be run in Browsette mode
			} else {
				InitLists = new List<TblActionNode>[initLists.Length];
				// Null entries become empty lists, and the others are copied so that changes here
				// never reach the caller's lists.
				for (int i = initLists.Length; --i >= 0; ) {
					if (initLists[i] == null) {
						InitLists[i] = new List<TblActionNode>();
					} else {
						InitLists[i] = new List<TblActionNode>(initLists[i]);
					}
				}
			}

			// Take this until GenerateDataActions to deffer updates in case the derived class wants to change DataStructure schema.
			StartupOperation = DataSet.UpdatePropagationDeferral();

			// Copies only the first EdtMode.Max entries; the extra close-form slot is set on the
			// next line. ReachableAccessModes must return at least that many entries.
			Array.Copy(ETbl.ReachableAccessModes(), TransitionToModeAllowed, (int)EdtMode.Max);
			// Slot EdtMode.Max is the close-form pseudo-mode and is always allowed, so
			// StateCloseForm stays reachable whatever the table or caller restrict.
			TransitionToModeAllowed[(int)EdtMode.Max] = true;
			// subsequentModeRestrictions must hold at least EdtMode.Max entries; a false entry can
			// only remove a mode the table allows, never add one.
			for (int m = (int)EdtMode.Max; --m >= 0; )
				if (!subsequentModeRestrictions[m])
					TransitionToModeAllowed[m] = false;

			// SetupStates reads TransitionToModeAllowed to choose the post-save states, so the
			// mode flags must be final before this call.
			SetupStates(); // Depends on TransitionToModeAllowed
			// Must follow SetupStates because it inverts UserChangeStateTransitions, which
			// SetupStates fills.
			SetupCancelTransitions();
			// Multi-record editing needs more than one initial record set, or a way to create
			// records (New or Clone) plus Edit to keep working on them. Editing defaults always
			// turns it off.
			AllowMultiRecordEditing = ETbl.AllowMultiRecordEditing && !WillBeEditingDefaults && (EditingHistory.Count > 1 || ((TransitionToModeAllowed[(int)EdtMode.New] || TransitionToModeAllowed[(int)EdtMode.Clone]) && TransitionToModeAllowed[(int)EdtMode.Edit]));
			SetupCommands();
			PruneImpossibleCommands();
			SetupDataset();
			SetupChecks();
		}

		#region States

		/// <summary>
		/// Sets up the ReachableModes, Reachable States, InitialStatesForModes, LoadActionsForModes arrays.
		/// </summary>
		protected virtual void SetupStates() {
			// The boolean arguments appear to be, in order, whether the record is new or unsaved,
			// whether the user changed it, and whether the state has no schema. Only the Edit and
			// View states take the schema-less flag from TInfo.
			AllStates.AddUnique(StateCloseForm = new EditorState(EdtMode.Max, false, false, true));
			AllStates.AddUnique(StateEditChanged = new EditorState(EdtMode.Edit, true, true, TInfo.Schema == null));
			// AllStatesWithExistingRecord covers Edit, View, ViewDeleted and Undelete, but never
			// New, Clone or the defaults states.
			AllStatesWithExistingRecord.AddUnique(StateEditChanged);
			AllStates.AddUnique(StateEditUnchanged = new EditorState(EdtMode.Edit, false, false, TInfo.Schema == null));
			AllStatesWithExistingRecord.AddUnique(StateEditUnchanged);
			AllStates.AddUnique(StateView = new EditorState(EdtMode.View, false, false, TInfo.Schema == null));
			AllStatesWithExistingRecord.AddUnique(StateView);
			AllStates.AddUnique(StateEditDefaultsChanged = new EditorState(EdtMode.EditDefault, true, true, false));
			AllStates.AddUnique(StateEditDefaultsUnchanged = new EditorState(EdtMode.EditDefault, false, false, false));
			AllStates.AddUnique(StateViewDefaults = new EditorState(EdtMode.ViewDefault, false, false, false));
			AllStates.AddUnique(StateNewChanged = new EditorState(EdtMode.New, true, true, false));
			// New, Clone and Undelete count as unsaved even before any user change, which is why
			// their unchanged states are also in SaveCommandPreStates below.
			AllStates.AddUnique(StateNewUnchanged = new EditorState(EdtMode.New, true, false, false));
			AllStates.AddUnique(StateCloneChanged = new EditorState(EdtMode.Clone, true, true, false));
			AllStates.AddUnique(StateCloneUnchanged = new EditorState(EdtMode.Clone, true, false, false));
			AllStates.AddUnique(StateViewDeleted = new EditorState(EdtMode.ViewDeleted, false, false, false));
			AllStatesWithExistingRecord.AddUnique(StateViewDeleted);
			AllStates.AddUnique(StateUndeleteChanged = new EditorState(EdtMode.UnDelete, true, true, false));
			AllStatesWithExistingRecord.AddUnique(StateUndeleteChanged);
			AllStates.AddUnique(StateUndeleteUnchanged = new EditorState(EdtMode.UnDelete, true, false, false));
			AllStatesWithExistingRecord.AddUnique(StateUndeleteUnchanged);

			InitialStatesForModes[(int)EdtMode.Clone] = StateCloneUnchanged;
			LoadActionsForModes[(int)EdtMode.Clone] = LoadCloneAction;
			InitialStatesForModes[(int)EdtMode.Edit] = StateEditUnchanged;
			LoadActionsForModes[(int)EdtMode.Edit] = LoadEditAction;
			InitialStatesForModes[(int)EdtMode.EditDefault] = StateEditDefaultsUnchanged;
			LoadActionsForModes[(int)EdtMode.EditDefault] = LoadEditDefaultsAction;
			InitialStatesForModes[(int)EdtMode.New] = StateNewUnchanged;
			LoadActionsForModes[(int)EdtMode.New] = LoadNewAction;
			InitialStatesForModes[(int)EdtMode.UnDelete] = StateUndeleteUnchanged;
			LoadActionsForModes[(int)EdtMode.UnDelete] = LoadUnDeleteAction;
			InitialStatesForModes[(int)EdtMode.View] = StateView;
			LoadActionsForModes[(int)EdtMode.View] = LoadViewAction;
			InitialStatesForModes[(int)EdtMode.ViewDefault] = StateViewDefaults;
			LoadActionsForModes[(int)EdtMode.ViewDefault] = LoadViewDefaultsAction;
			InitialStatesForModes[(int)EdtMode.ViewDeleted] = StateViewDeleted;
			LoadActionsForModes[(int)EdtMode.ViewDeleted] = LoadViewDeletedAction;

			UserChangeStateTransitions.Add(StateEditUnchanged, StateEditChanged);
			UserChangeStateTransitions.Add(StateEditDefaultsUnchanged, StateEditDefaultsChanged);
			UserChangeStateTransitions.Add(StateNewUnchanged, StateNewChanged);
			UserChangeStateTransitions.Add(StateCloneUnchanged, StateCloneChanged);
			UserChangeStateTransitions.Add(StateUndeleteUnchanged, StateUndeleteChanged);

			NormalPostSaveState = StateEditUnchanged;
			DefaultsPostSaveState = StateEditDefaultsUnchanged;
			// If Edit is not allowed, a save lands in View instead, so a saved record is never
			// left open for editing against the mode restrictions. Defaults fall back to
			// ViewDefaults in the same way.
			if (NormalPostSaveState != null && !TransitionToModeAllowed[(int)NormalPostSaveState.Mode])
				NormalPostSaveState = StateView;
			if (DefaultsPostSaveState != null && !TransitionToModeAllowed[(int)DefaultsPostSaveState.Mode])
				DefaultsPostSaveState = StateViewDefaults;

			// StateEditUnchanged is left out because an unchanged edit has nothing to save, while
			// the unchanged New, Clone and Undelete states still hold an unsaved record.
			SaveCommandPreStates.Add(StateEditChanged);
			SaveCommandPreStates.Add(StateNewUnchanged);
			SaveCommandPreStates.Add(StateNewChanged);
			SaveCommandPreStates.Add(StateUndeleteUnchanged);
			SaveCommandPreStates.Add(StateUndeleteChanged);
			SaveCommandPreStates.Add(StateCloneUnchanged);
			SaveCommandPreStates.Add(StateCloneChanged);

			// Close is enabled only in states with no user changes, so every "Changed" state needs
			// a save or cancel before the form can close.
			CloseCommandEnabledStates.AddUnique(StateEditUnchanged);
			CloseCommandEnabledStates.AddUnique(StateEditDefaultsUnchanged);
			CloseCommandEnabledStates.AddUnique(StateViewDefaults);
			CloseCommandEnabledStates.AddUnique(StateView);
			CloseCommandEnabledStates.AddUnique(StateViewDeleted);
			CloseCommandEnabledStates.AddUnique(StateNewUnchanged);
			CloseCommandEnabledStates.AddUnique(StateCloneUnchanged);
			CloseCommandEnabledStates.AddUnique(StateUndeleteUnchanged);

		}
		/// <summary>
		/// Builds the inverted map of transitions for cancellation.
		/// </summary>
		private void SetupCancelTransitions() {
			// Each "changed" state maps back to its "unchanged" state, so Cancel undoes exactly
			// one user-change transition. Dictionary.Add throws if two unchanged states ever share
			// a changed state.
			foreach (KeyValuePair<EditorState, EditorState> e in UserChangeStateTransitions)
				CancelCommandStateTransitions.Add(e.Value, e.Key);
		}
		#endregion States
	}
}
