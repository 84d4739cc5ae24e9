/*
 * The code defines the nested types that drive an edit form's state machine, its commands and its
 * control enabling. EditorState objects are the nodes. Each StateTransition edge registers itself
 * in six indexes: two on the operation and two on each end state. Commands act as the operations
 * on those edges, and command set trees drop every command left with no live transition.
 * RecordTransitionCommand steps through the owner's editing history to the next record reachable
 * from the current state, and MultiValueSelector shows a set-valued control one value at a time,
 * freezing during a save. The disablers recompute Enabled whenever the owner or a source they
 * subscribe to changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Dalsavik.Libraries.Collections;
using Dalsavik.Libraries.DataFlow;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.XAF.UI;

namespace Dalsavik.Libraries.Presentation {
	public partial class EditLogic : CommonLogic {
		protected static readonly string Inits = null;
		/// <summary>
		/// Each row lists the TableOperation rights it requires. The fifth row needs both Edit and
		/// Delete, three rows are null and the last row is an empty array, so a null row and a row
		/// that requires nothing are kept distinct.
		/// </summary>
		private static readonly TableOperationRightsGroup.TableOperation[][] ModesToPermissions = new TableOperationRightsGroup.TableOperation[][] {
			new TableOperationRightsGroup.TableOperation[] { TableOperationRightsGroup.TableOperation.Create },
			new TableOperationRightsGroup.TableOperation[] { TableOperationRightsGroup.TableOperation.Edit },
			new TableOperationRightsGroup.TableOperation[] { TableOperationRightsGroup.TableOperation.Create },
			new TableOperationRightsGroup.TableOperation[] { TableOperationRightsGroup.TableOperation.View },
			new TableOperationRightsGroup.TableOperation[] { TableOperationRightsGroup.TableOperation.Edit, TableOperationRightsGroup.TableOperation.Delete },
			new TableOperationRightsGroup.TableOperation[] { TableOperationRightsGroup.TableOperation.Browse },
			null,
			null,
			null,
			new TableOperationRightsGroup.TableOperation[0]
		};
		/// <summary>
		/// Both exception instances are built once and shared rather than created for each failure.
		/// </summary>
		private static readonly Exception OnlyOneMultiValueAllowed = new GeneralException(KB.K("Only one control can have multiple values selected"));
		private static readonly Exception MultiValueNotAllowedInMode = new GeneralException(KB.K("Multiple values cannot be selected in this mode"));
		/// <summary>
		/// Built once: an on-load action that sets the picker filter control to a constant null
		/// key, which clears picker filtering.
		/// </summary>
		private static readonly TblActionNode OnLoadActivity = Init.OnLoad(new ControlTarget(GeneralKeyBuilder.I("<picker filter>")), new ConstantValue(GeneralKeyBuilder.I("<null value to clear picker filtering>")));

#pragma warning disable 252, 253 // Compare of arbitrary objects for pointer value (which is OK since the EditorState objects are singletons of a known non-COM class)
		public class EditorState {
			public readonly EdtMode Mode;
			public readonly bool CanSave;
			public readonly bool ShouldSave;
			private readonly bool pNoRecord;
			/// <summary>
			/// "In" dictionaries hold transitions that end at this state, keyed by their source
			/// state or operation. "Out" dictionaries hold transitions that leave this state, keyed
			/// by their target state or operation.
			/// </summary>
			public readonly Dictionary<EditorState, Set<StateTransition>> TransitionsInByFrom = new();
			public readonly Dictionary<IStateTransitionOperation, Set<StateTransition>> TransitionsInByOperation = new();
			public readonly Dictionary<EditorState, Set<StateTransition>> TransitionsOutByTo = new();
			public readonly Dictionary<IStateTransitionOperation, Set<StateTransition>> TransitionsOutByOperation = new();
			public EditorState(EdtMode mode, bool canSave, bool shouldSave, bool noRecord) {
				Mode = mode;
				CanSave = canSave;
				ShouldSave = shouldSave;
				pNoRecord = noRecord;
			}
			public EditRecordStates EditRecordState {
				get {
					// The checks run in order, and noRecord wins over every mode. EditDefault or
					// ViewDefault gives Defaults, New or Clone gives New, and any other mode gives
					// Existing. For example, mode Clone with noRecord false gives New.
					return pNoRecord ? EditRecordStates.NoRecord : Mode == EdtMode.EditDefault || Mode == EdtMode.ViewDefault ? EditRecordStates.Defaults : Mode == EdtMode.New || Mode == EdtMode.Clone ? EditRecordStates.New : EditRecordStates.Existing;
				}
			}
		}
#pragma warning restore 252, 253
		/// <summary>
		/// A delegate command that is also a transition operation. StateTransition's constructor
		/// fills its two dictionaries.
		/// </summary>
		public class StateTransitionCommand : CallDelegateCommand, IStateTransitionOperation {
			private Dictionary<EditorState, Set<StateTransition>> pTransitionsByFrom = [];
			private Dictionary<EditorState, Set<StateTransition>> pTransitionsByTo = [];
			public StateTransitionCommand(Key tip, Delegate click) : base(tip, click) {
			}
			/// <summary>
			/// Each `new StateTransition` registers itself, so the discarded result is still
			/// reachable through the indexes. A target mode that is not allowed drops the edge
			/// silently. That can leave the command with no transitions, and
			/// CommandDeclaration.IsPossible then reports it as impossible.
			/// </summary>
			public static StateTransitionCommand NewSingleTargetState(EditLogic owner, Key tip, Delegate click, EditorState toState, params EditorState[] fromStates) {
				StateTransitionCommand c = new(tip, click);
				for (int i = fromStates.Length; --i >= 0;)
					_ = new StateTransition(owner, fromStates[i], toState, c, StateTransition.DisallowedModeHandling.Disallow);
				return c;
			}
			/// <summary>
			/// Same as the overload above, but the caller chooses how a disallowed target mode is
			/// handled.
			/// </summary>
			public static StateTransitionCommand NewSingleTargetState(EditLogic owner, Key tip, Delegate click, EditorState toState, StateTransition.DisallowedModeHandling disallowedModeHandling, params EditorState[] fromStates) {
				StateTransitionCommand c = new(tip, click);
				for (int i = fromStates.Length; --i >= 0;)
					_ = new StateTransition(owner, fromStates[i], toState, c, disallowedModeHandling);
				return c;
			}
			/// <summary>
			/// Each state gets a self-loop, so the command is offered in those states without
			/// changing state.
			/// </summary>
			public static StateTransitionCommand NewSameTargetState(EditLogic owner, Key tip, Delegate click, params EditorState[] states) {
				StateTransitionCommand c = new(tip, click);
				for (int i = states.Length; --i >= 0;)
					_ = new StateTransition(owner, states[i], states[i], c, StateTransition.DisallowedModeHandling.Disallow);
				return c;
			}
			public Dictionary<EditorState, Set<StateTransition>> TransitionsByFrom => pTransitionsByFrom;
			public Dictionary<EditorState, Set<StateTransition>> TransitionsByTo => pTransitionsByTo;
		}
		/// <summary>
		/// Moves through the owner's editing history by Delta entries per step. A negative Delta
		/// searches toward older entries and a positive one toward newer entries. The command
		/// enables itself only while a reachable record exists in that direction.
		/// </summary>
		public class RecordTransitionCommand : ICommand, IDisablerProperties, IStateTransitionOperation {
			private readonly EditLogic Owner;
			private readonly CallDelegateCommand.Delegate CurrentRecordTreatment;
			private readonly int Delta;
			#region Properties
			#region Tip

			// Implement IDisableProperties and support property
			private Key pTip;

			/// <summary>
			/// Tip changes only inside UpdateEnabled, together with Enabled.
			/// </summary>
			public Key Tip => pTip;
			#endregion
			#region Enabled

			// Implement IDisableProperties and support
			private readonly Key EnabledTip;
			private readonly Key NoMoreTip;
			private bool pEnabled;

			public bool Enabled {
				get => pEnabled;
				// The early return means EnabledChanged fires only when the value actually flips.
				private set {
					if (pEnabled == value)
						return;
					pEnabled = value;
					if (EnabledChanged != null)
						EnabledChanged();
				}
			}
			// Implement IDisableProperties handler plumbing
			public event IEnabledChangedEvent EnabledChanged;
			#endregion
			// Implement IStateTransitionOperation
			private Dictionary<EditorState, Set<StateTransition>> pTransitionsByFrom = [];
			private Dictionary<EditorState, Set<StateTransition>> pTransitionsByTo = [];
			#endregion Properties

			#region Behaviour
			public RecordTransitionCommand(EditLogic owner, Key enabledTip, Key noMoreTip, CallDelegateCommand.Delegate currentRecordTreatment, int delta) {
				Owner = owner;
				EnabledTip = enabledTip;
				NoMoreTip = noMoreTip;

				CurrentRecordTreatment = currentRecordTreatment;
				Delta = delta;

				// Implement IDisableProperties enabling dependencies
				Owner.EditingHistoryChanged += () => UpdateEnabled();
				owner.EditStateChanged += () => UpdateEnabled();
				UpdateEnabled();
			}
			/// <summary>
			/// Returns an index inside [0, Count) when a record is found and an out-of-range index
			/// otherwise. For example, with current index 3, Delta -1 and only entry 0 matching,
			/// the search tries 2, then 1, then returns 0. With Count 5, current 3, Delta 1 and
			/// entry 4 not matching, it stops at 5, which means no record.
			/// </summary>
			private int GetNextIndex(EditorState fromState) {
				// No current editor state means no outgoing transitions to follow.
				if (Owner.State == null)
					return -1;

				// Figure out how to get to a known existing state.
				if (!TransitionsByFrom.TryGetValue(fromState, out Set<StateTransition> outgoingSet))
					return -1;

				// Target states are collected into a set so each history entry needs only one
				// membership test.
				Set<EditorState> toStates = [];
				foreach (StateTransition t in outgoingSet)
					_ = toStates.Add(t.ToState);

				int index = Owner.CurrentEditingHistoryIndex + Delta;
				while (index >= 0 && index < Owner.EditingHistory.Count) {
					// An entry is reachable when the initial state of its load mode is one of the
					// targets of this command's transitions.
					if (toStates.Contains(Owner.InitialStatesForModes[(int)Owner.EditingHistory[index].LoadMode]))
						break;
					index += Delta;
				}
				return index;
			}
			private void UpdateEnabled() {
				// Figure out how to get to a known existing state.
				int index = GetNextIndex(Owner.State);

				// Set state based on on existence and mode of next record
				if (index >= 0 && index < Owner.EditingHistory.Count) {
					pTip = EnabledTip;
					Enabled = true;
				}
				else {
					pTip = NoMoreTip;
					Enabled = false;
				}
			}
			// Implement ICommand
			public virtual bool RunElevated => false;

			/// <summary>
			/// The state is read before the treatment delegate runs, so the search uses the state
			/// the user was in when the command started.
			/// </summary>
			public void Execute() {
				// Execute the command
				EditorState fromState = Owner.State;
				CurrentRecordTreatment();
				int index = GetNextIndex(fromState);
				if (index >= 0 && index < Owner.EditingHistory.Count) {
					// We pretty much have to allow exceptions to come out of here since otherwise it isn't easy to prevent us
					// from trying to navigate to the new history index
					Owner.CurrentEditingHistoryIndex = index;
					// Raising the history change here also reruns UpdateEnabled through the
					// subscription made in the constructor.
					Owner.OnEditingHistoryChanged();
				}
				// Runs even when no target was found, and then reloads the record at the unchanged
				// index.
				Owner.LoadCurrentRecord();
			}

			public Dictionary<EditorState, Set<StateTransition>> TransitionsByFrom => pTransitionsByFrom;
			public Dictionary<EditorState, Set<StateTransition>> TransitionsByTo => pTransitionsByTo;
			#endregion Behaviour
		}
		/// <summary>
		/// A directed edge between two editor states, labelled with the operation that performs it.
		/// When the constructor returns early, the edge is never indexed and its fields stay null.
		/// </summary>
		public class StateTransition {
			public StateTransition(EditLogic owner, EditorState fromState, EditorState toState, IStateTransitionOperation operation, DisallowedModeHandling disallowedModeHandling = DisallowedModeHandling.Disallow) {
				// We don't allow certain target modes
				if (!owner.TransitionToModeAllowed[(int)toState.Mode]) {
					switch (disallowedModeHandling) {
					case DisallowedModeHandling.Disallow:
						return;
					case DisallowedModeHandling.AllowInitialState:
						if (toState != owner.InitialStatesForModes[(int)owner.InitialEditMode])
							return;
						break;
					case DisallowedModeHandling.AllowRemainingInInitialMode:
						if (fromState.Mode != owner.InitialEditMode || toState.Mode != owner.InitialEditMode)
							return;
						break;
					}
				}
				FromState = fromState;
				ToState = toState;
				Operation = operation;
				// Each of the six blocks creates the set on first use for that key and then adds
				// this edge to it.
				if (!Operation.TransitionsByFrom.TryGetValue(FromState, out Set<StateTransition> s)) {
					s = [];
					Operation.TransitionsByFrom.Add(FromState, s);
				}
				_ = s.Add(this);
				if (!Operation.TransitionsByTo.TryGetValue(ToState, out s)) {
					s = [];
					Operation.TransitionsByTo.Add(ToState, s);
				}
				_ = s.Add(this);
				if (!FromState.TransitionsOutByTo.TryGetValue(ToState, out s)) {
					s = [];
					FromState.TransitionsOutByTo.Add(ToState, s);
				}
				_ = s.Add(this);
				if (!FromState.TransitionsOutByOperation.TryGetValue(Operation, out s)) {
					s = [];
					FromState.TransitionsOutByOperation.Add(Operation, s);
				}
				_ = s.Add(this);
				if (!ToState.TransitionsInByFrom.TryGetValue(FromState, out s)) {
					s = [];
					ToState.TransitionsInByFrom.Add(FromState, s);
				}
				_ = s.Add(this);
				if (!ToState.TransitionsInByOperation.TryGetValue(Operation, out s)) {
					s = [];
					ToState.TransitionsInByOperation.Add(Operation, s);
				}
				_ = s.Add(this);
			}
			/// <summary>
			/// Only valid for an edge the constructor actually registered. Emptied sets stay in the
			/// dictionaries, which is why IsPossible tests Count rather than whether a key exists.
			/// </summary>
			public void Remove() {
				_ = Operation.TransitionsByFrom[FromState].Remove(this);
				_ = Operation.TransitionsByTo[ToState].Remove(this);
				_ = FromState.TransitionsOutByTo[ToState].Remove(this);
				_ = FromState.TransitionsOutByOperation[Operation].Remove(this);
				_ = ToState.TransitionsInByFrom[FromState].Remove(this);
				_ = ToState.TransitionsInByOperation[Operation].Remove(this);
			}
			public readonly EditorState FromState;
			public readonly EditorState ToState;
			public readonly IStateTransitionOperation Operation;

			public enum DisallowedModeHandling {
				Disallow,
				AllowInitialState,
				AllowRemainingInInitialMode
			}
		}
		/// <summary>
		/// Marker type for the nodes of a command declaration tree.
		/// </summary>
		public interface ICommandSetEntry {
		}
		public class CommandSetDeclaration : List<ICommandSetEntry>, ICommandSetEntry {
			/// <summary>
			/// Iterates backwards so removals do not shift entries that have not been visited yet.
			/// A nested set is pruned first and is then removed if it became empty, so a subtree
			/// holding only impossible commands disappears completely.
			/// </summary>
			public void RemoveImpossibleCommands() {
				for (int i = Count; --i >= 0;)
					if (this[i] is CommandSetDeclaration sublist) {
						sublist.RemoveImpossibleCommands();
						if (sublist.Count == 0)
							Remove(sublist);
					}
					else {
						// Any entry that is not a nested set is treated as a CommandDeclaration.
						CommandDeclaration command = this[i] as CommandDeclaration;
						if (!command.IsPossible())
							Remove(command);
					}
			}
		}
		/// <summary>
		/// Adds no members; the type alone distinguishes this kind of set.
		/// </summary>
		public class MutuallyExclusiveCommandSetDeclaration : CommandSetDeclaration {
		}
		/// <summary>
		/// Adds no members; the type alone distinguishes this kind of set.
		/// </summary>
		public class MultiplyValidCommandSetDeclaration : CommandSetDeclaration {
		}
		public class CommandDeclaration : ICommandSetEntry {
			public readonly Key Caption;
			public readonly ICommand Command;
			public CommandDeclaration(Key caption, ICommand command) {
				Caption = caption;
				Command = command;
			}
			/// <summary>
			/// A command is impossible only when it is a StateTransitionCommand and every
			/// from-state set is empty, for example when all its edges were dropped as disallowed
			/// or removed.
			/// </summary>
			public virtual bool IsPossible() {
				if (Command is not StateTransitionCommand c)
					return true;
				foreach (Set<StateTransition> s in c.TransitionsByFrom.Values)
					if (s.Count > 0)
						return true;
				return false;
			}
		}
		/// <summary>
		/// A plain holder tying an operand number and a validator to the check it came from.
		/// </summary>
		public class PartiallyBuiltValidator {
			public int operandNumber;
			public ValidatorAndCorrector validator;
			public Check origin;
			public PartiallyBuiltValidator(int opnum, ValidatorAndCorrector val, Check orig) {
				operandNumber = opnum;
				validator = val;
				origin = orig;
			}
		}
		// A MultiValueSelector is placed between the controls and their underlying nodes such that the underlying nodes are connected to
		// the MultiValueSelector and the controls are also connected to the MultiValueSelector.
		public class MultiValueSelector : IBasicDataControl {
			/// <summary>
			/// The value is fetched before subscribing, so the list is filled even if the
			/// underlying control never notifies.
			/// </summary>
			public MultiValueSelector(EditLogic owner, TypeInfo.TypeInfo typeInfo, IBasicDataControl underlyingControl) {
				pTypeInfo = typeInfo;
				UnderlyingControl = underlyingControl;
				Owner = owner;
				FetchValue();
				UnderlyingControl.Notify += FetchValue;
			}
			/// <summary>
			/// While in Normal, the list is rebuilt from the underlying set. When the underlying
			/// control reports an error status, an empty set of the element type is used instead.
			/// While frozen, the underlying change is only recorded as FrozenChanged, so the values
			/// stay fixed until ReleaseFrozenValues fetches them again.
			/// </summary>
			private void FetchValue() {
				if (ValueState == ValueStates.Normal) {
					ValueStatus = UnderlyingControl.ValueStatus;
					Set<object> v;
					if (ValueStatus == null) {
						v = (Set<object>)UnderlyingControl.Value;
						// An empty selection for a type that does not allow null becomes the
						// shared non-null-required error.
						if (!TypeInfo.AllowNull && v.Count == 0)
							ValueStatus = ObjectTypeInfo.NonNullValueRequiredExceptionObject;
					}
					else
						v = new Set<object>(((SetTypeInfo)UnderlyingControl.TypeInfo).ElementType);
					// ValueCount counts an empty list as 1, so going from no values to one value
					// does not call ValueCountChanged.
					uint oldCount = ValueCount;
					ValueList = [.. v];
					DoNotify();
					if (oldCount != ValueCount)
						Owner.ValueCountChanged();
					return;
				}
				ValueState = ValueStates.FrozenChanged;
			}
			/// <summary>
			/// An empty list still counts as one (null) value, so a pass over the values always
			/// runs at least once.
			/// </summary>
			public uint ValueCount => ValueList.Count > 0 ? (uint)ValueList.Count : 1;

			/// <summary>
			/// Keeps only the first value, or none if the list is empty. DoNotify raises nothing
			/// while the flag is set, and the finally block restores the caller's setting even if
			/// the write throws.
			/// </summary>
			public void DiscardOtherValues() {
				Set<object> newValue = new(((SetTypeInfo)UnderlyingControl.TypeInfo).ElementType);
				if (ValueList.Count > 0)
					_ = newValue.Add(ValueList[0]);
				bool saveSuppressNotification = SuppressNotification;
				try {
					SuppressNotification = true;
					UnderlyingControl.Value = newValue;
				}
				finally {
					SuppressNotification = saveSuppressNotification;
				}
			}
			public object Value {
				get {
					if (ValueStatus != null)
						throw ValueStatus;
					if (ValueList.Count > 0)
						return ValueList[(int)ValueIndex];
					return null;
				}
				// In Normal, the first value is replaced: with values [a, b, c], assigning d
				// writes {b, c, d}, and assigning null writes {b, c}. While frozen, writing the
				// same value is accepted, and writing a different value or writing while an error
				// status is present throws.
				set {
					if (ValueState == ValueStates.Normal) {
						Set<object> newValue = [.. ValueList.Skip(1)];
						if (value != null)
							_ = newValue.Add(value);
						UnderlyingControl.Value = newValue;
					}
					else if (ValueStatus != null || !TypeInfo.GenericEquals(value, Value))
						throw new InvalidOperationException(GeneralKeyBuilder.I("Cannot alter the Value of a multi-selection control during Save operation"));
				}
			}
			public TypeInfo.TypeInfo TypeInfo => pTypeInfo;
			/// <summary>
			/// An error status takes precedence and is thrown instead of returning the underlying
			/// warning.
			/// </summary>
			public System.Exception ValueWarning {
				get {
					return ValueStatus is not null ? throw ValueStatus : UnderlyingControl.ValueWarning;
				}
			}
			public System.Exception ValueStatus { get; private set; }
			private void DoNotify() {
				if (!pSuppressNotification)
					Notify?.Invoke();
			}
			private bool pSuppressNotification;
			public bool SuppressNotification {
				get => pSuppressNotification;
				set => pSuppressNotification = value;
			}
			public event ControlNotification Notify;

			/// <summary>
			/// Has no bounds check; HasAnotherValue reports whether the next index exists. For
			/// example, with three values, indices 0 and 1 have another value and index 2 does not.
			/// </summary>
			internal void SelectNextValue() {
				ValueIndex++;
				DoNotify();
			}

			internal void FreezeValuesForSave() {
				ValueState = ValueStates.Frozen;
			}

			/// <summary>
			/// The index is reset either way. The state must return to Normal before FetchValue
			/// runs, because FetchValue reads only in Normal.
			/// </summary>
			internal void ReleaseFrozenValues() {
				ValueIndex = 0;
				// See if the value changed in the duration of a save
				if (ValueState == ValueStates.FrozenChanged) {
					ValueState = ValueStates.Normal;
					FetchValue();
				}
				else
					ValueState = ValueStates.Normal;
			}

			internal bool HasAnotherValue() {
				return ValueIndex < ValueCount - 1;
			}
			private enum ValueStates {
				Normal,
				Frozen,
				FrozenChanged
			}
			private readonly IBasicDataControl UnderlyingControl;
			private readonly EditLogic Owner;
			// State variables to keep track of changes to our underlying node while we are frozen, and to keep our value constant
			// in the case of a protected value.
			ValueStates ValueState;
			/// <summary>
			/// Snapshot of the underlying set. ValueIndex selects which entry Value returns.
			/// </summary>
			private List<object> ValueList = [];
			private uint ValueIndex;
			private readonly TypeInfo.TypeInfo pTypeInfo;
		}
		/// <summary>
		/// Enabled whenever the entry of isInited at the owner's current init list index is false.
		/// The base constructor receives that same starting value, and the flag is recomputed every
		/// time the index changes. The index must stay within the array.
		/// </summary>
		private class PerCurrentInitListsIndexWriteableDisabler : SettableDisablerProperties {
			public PerCurrentInitListsIndexWriteableDisabler(bool[] isInited, EditLogic owner) : base(null, KB.K("This has been forced to a specific value by this application"), !isInited[owner.CurrentInitListsIndex]) {
				IsInited = isInited;
				owner.CurrentInitListsIndexChanged += WhenOwnerCurrentInitListsIndexChanged;
				Owner = owner;
			}
			private void WhenOwnerCurrentInitListsIndexChanged() {
				Enabled = !IsInited[Owner.CurrentInitListsIndex];
			}
			private readonly bool[] IsInited;
			private readonly EditLogic Owner;
		}
		public class RestrictionBasedDisabler : SettableDisablerProperties {
			/// <summary>
			/// Subscribes to the source for the flag at pathToFlag in the given record set and
			/// builds the permitting expression over it. It is re-evaluated only when that source
			/// notifies.
			/// </summary>
			public RestrictionBasedDisabler(EditLogic owner, DBI_WriteRestriction r, DBI_Path pathToFlag, int recordSetOfFlag)
				: base(null, r.DenialMessage, false) {
				Owner = owner;
				NonNewSource = owner.RecordManager.GetPathNotifyingSource(pathToFlag, recordSetOfFlag);
				NonNewSource.Notify += UpdateEnabled;
				PermittingExpression = r.PermittingExpressionBuilder(new SqlExpression(NonNewSource));
				UpdateEnabled();
			}
			private void UpdateEnabled() {
				// In the Defaults record state the control is always enabled. With no state, or in
				// any other state, the expression result decides.
				Enabled = Owner.State == null || Owner.State.EditRecordState != EditRecordStates.Defaults ? (bool)PermittingExpression.Evaluate() : true;
			}
			private readonly NotifyingSource NonNewSource;
			private readonly EditLogic Owner;
			private readonly SqlExpression PermittingExpression;
		}
		/// <summary>
		/// Struct equality compares both fields, so two keys built from the same path and record
		/// set are equal.
		/// </summary>
		public struct RowInfoKey {
			private DBI_Path Path;
			private int RecordSet;
			public RowInfoKey(DBI_Path path, int recordSet) {
				Path = path;
				RecordSet = recordSet;
			}
		}
		// Used to collect the currently valid nodes when recording diagnostic information about an error, pass to ExceptionDetails.AssignContextToRootException
		public class TblLayoutNodeListExceptionContext : IExceptionContext {
			public readonly List<TblLayoutNodeInfo> NodeList;
			public TblLayoutNodeListExceptionContext(List<TblLayoutNodeInfo> nodeList) {
				NodeList = nodeList;
			}
			/// <summary>
			/// This context contributes no phrase to the exception text; it only carries the node
			/// list.
			/// </summary>
			public string GetPhrase() {
				return null;
			}
		}
		// This class makes it easy for controls to be disabled based on a static table.
		// Such controls get disabled when not in any EditorState or the TblLeafNode.Access for the current mode falls below a certain threshold
		public class LeafNodeAccessPerEdtModeDisabler : SettableDisablerProperties {
			public LeafNodeAccessPerEdtModeDisabler(TblLeafNode.Access[] access, TblLeafNode.Access minAccess, Key disabledTip, EditLogic owner) : base(null, disabledTip, false) {
				Access = access;
				MinAccess = minAccess;
				owner.EditStateChanged += SetEnabled;
				Owner = owner;
				SetEnabled();
			}
			// Called by above delegate
			private void SetEnabled() {
				// Disabled when there is no state or the mode is Max. Otherwise the access for the
				// current mode must reach MinAccess. For example, if access for the current mode
				// is below MinAccess, the control is disabled.
				Enabled = Owner.State == null ? false : Owner.EditMode == EdtMode.Max ? false : Access[(int)Owner.EditMode] < MinAccess ? false : true;
			}
			private readonly TblLeafNode.Access[] Access;
			private readonly TblLeafNode.Access MinAccess;
			private readonly EditLogic Owner;
		}
		private class StateDependentDisabler : SettableDisablerProperties {
			// This class makes it easy for controls to be disabled based on an arbitrary set of states
			public StateDependentDisabler(EditLogic owner, Set<EditorState> enabledStates)
				: base(null, KB.K("This operation is not allowed in this Edit state"), false) {
				EnabledStates = enabledStates;
				owner.EditStateChanged += SetEnabled;
				Owner = owner;
				SetEnabled();
			}
			// Called by above delegate
			private void SetEnabled() {
				// The control is enabled exactly when the owner's current state is a member of the
				// configured set.
				Enabled = EnabledStates.Contains(Owner.State);
			}
			private readonly Set<EditorState> EnabledStates;
			private readonly EditLogic Owner;
		}
		public partial class BindingOrInitDataAction : CopyIfDifferentChannel, DataAction, IDisposable {
			/// <summary>
			/// Controls whether values that are not legal are still copied; later checks of this
			/// field are not part of this code.
			/// </summary>
			private readonly Init.WhenToCopy CopyIllegalValues;
			// ctor for DataActions that may be used by other code
			public BindingOrInitDataAction(EditLogic owner, NotifyingSource source, Sink destination, NotifyingSource enabler, TblActionNode originalInit, int initListsIndex, Init.WhenToCopy copyIllegalValues)
				: base(source, destination) {
				CopyIllegalValues = copyIllegalValues;
				CommonCtor(owner, enabler, originalInit, initListsIndex);
			}
			public BindingOrInitDataAction(EditLogic owner, NotifyingSource source, Value destination, NotifyingSource enabler, TblActionNode originalInit, int initListsIndex, Init.WhenToCopy copyIllegalValues)
				: base(source, destination) {
				CopyIllegalValues = copyIllegalValues;
				CommonCtor(owner, enabler, originalInit, initListsIndex);
			}
			// ctor for DataActions that implement the TblActionNode specified by originalInit
			public BindingOrInitDataAction(EditLogic owner, NotifyingSource source, Sink destination, NotifyingSource enabler, TblActionNode originalInit, int initListsIndex)
				: base(source, destination) {
				// Only Init nodes carry a copy-illegal-null setting; any other node falls back to
				// the enum default.
				CopyIllegalValues = originalInit is Init ? ((Init)originalInit).CopyIllegalNullValue : default;
				CommonCtor(owner, enabler, originalInit, initListsIndex);
			}

			/// <summary>
			/// Defaults to true, and CommonCtor then sets it from whether an enabler exists.
			/// </summary>
			private bool Enabled = true;
			private EditLogic Owner;
			private NotifyingSource Enabler;
			private int InitListsIndex;
			private TblActionNode OriginalActionNode;
			private States StateIfEnabled;
			private bool disposed;			/// <summary>
			/// The action starts deferring (its first transfer waits for the first record to be activated), transfers whenever
			/// its source notifies, and follows its enabler (if any).
			/// </summary>
			private void CommonCtor(EditLogic owner, NotifyingSource enabler, TblActionNode originalInit, int initListsIndex) {
				Owner = owner;
				Enabler = enabler;
				OriginalActionNode = originalInit;
				InitListsIndex = initListsIndex;
				// Any change at the source triggers a transfer attempt, subject to the enabled
				// state and deferral.
				Input.Notify += Transfer;
				if (Enabler != null)
					Enabler.Notify += EnablerChanged;
				// With an enabler the action waits, disabled, until the enabler notifies that it is on (a box ticked, a choice made).
				Enabled = Enabler == null;
				StateIfEnabled = States.Deferring;
				SetActualState();
			}
			/// <summary>
			/// The disposed flag makes repeated calls harmless. Removing both handlers added in
			/// CommonCtor stops the source and the enabler from calling into this action once it is
			/// disposed.
			/// </summary>
			protected virtual void Dispose(bool disposing) {
				if (disposed)
					return;
				disposed = true;
				Input.Notify -= Transfer;
				if (Enabler != null)
					Enabler.Notify -= EnablerChanged;
			}
		}
	}
}
