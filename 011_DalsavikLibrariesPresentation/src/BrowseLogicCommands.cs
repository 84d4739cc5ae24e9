using System;
using System.Collections.Generic;
using Dalsavik.Libraries.DataFlow;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.XAF.UI;

namespace Dalsavik.Libraries.Presentation {
	public partial class BrowseLogic {
		[Flags]
		public enum BrowseOptions {
			CallModelessEditors = 0,
			CallModalEditors = 1,
			EditorCallMask = 1,
			NoSecondaries = 2,
			DataStructureMask = 2,
			AllowStdMenuNew = 4
		}
		public delegate void RowContentChangedHandler();
		public delegate void FiltersChangedHandler();
		public delegate void FiltersAddedHandler(Filter filter, int viewIndex);
		public delegate void EndingSelectionUpdateHandler();
		public delegate void ControlCreationCompletedNotification();
		public delegate Source GetSourceDelegate(int viewIndex);
		public delegate MultiCommandIfAllEnabled CreatePerViewEditCommand(CompositeView view, int viewIndex);
		public delegate FT FilterCreator<FT>(DBI_Path filterPath);
		public delegate bool RowIterator(object id);
		public delegate bool ContextRecordIterator();

		public interface IViewIndexContext {
			int ContextViewIndex { get; }
		}
		/// <summary>
		/// Keys the disablers of pickers that would lead nowhere, by the path picked through and the view index.
		/// </summary>
		private struct DeadEndLookupDisablerKey {
			public DBI_Path Path;
			public int ViewIndex;
		}
		private class DeadEndLookupDisabler : SettableDisablerProperties {
		}

		/// <summary>
		/// Adds values computed from the current record to a positioner's records.
		/// </summary>
		public class AdditionalValuesPositioner : PositionerProxy {
			public AdditionalValuesPositioner(Positioner target) : base(target) {
			}
			public Source AddValue(TypeInfo.TypeInfo typeInfo, Func<object> getValue) {
				return new AddedValue(typeInfo, getValue);
			}
			private class AddedValue : Source {
				private readonly Func<object> Getter;
				public AddedValue(TypeInfo.TypeInfo typeInfo, Func<object> getter) {
					TypeInfo = typeInfo;
					Getter = getter;
				}
				public TypeInfo.TypeInfo TypeInfo { get; }
				public object GetValue() {
					return Getter();
				}
			}
		}
		/// <summary>
		/// The value of the source chosen by the (view index) value of the selector; null where there is none. Where the views' values
		/// have no common type (a code beside an id, a duration beside a count), each is shown, on one line, as the text its own type formats.
		/// </summary>
		private class SelectedSource : Source {
			private readonly Source Selector;
			private readonly Source[] Choices;
			private readonly bool AsText;
			public SelectedSource(Source selector, Source[] choices) {
				Selector = selector;
				Choices = choices;
				try {
					foreach (Source s in choices)
						if (s != null)
							TypeInfo = TypeInfo == null ? s.TypeInfo : TypeInfo.UnionCompatible(s.TypeInfo);
				} catch (GeneralException) {
					AsText = true;
					TypeInfo = new StringTypeInfo(0, 50, 1, true, false, false);
				}
				TypeInfo = TypeInfo == null ? NullTypeInfo.Universe : TypeInfo.UnionCompatible(NullTypeInfo.Universe);
			}
			public TypeInfo.TypeInfo TypeInfo { get; }
			public object GetValue() {
				object i = Selector.GetValue();
				Source s = i == null ? null : Choices[Convert.ToInt32(i)];
				object v = s?.GetValue();
				return AsText && v != null ? s.TypeInfo.GetTypeFormatter(Application.InstanceFormatCultureInfo).Format(v) : v;
			}
		}
		/// <summary>
		/// A source that notifies whenever the browser's row content changes.
		/// </summary>
		public class BrowserNotifyingSource : NotifyingSource {
			private readonly Source Source;
			public BrowserNotifyingSource(ref RowContentChangedHandler notifier, Source source) {
				Source = source;
				notifier += () => Notify?.Invoke();
			}
			public event Notification Notify;
			public object GetValue() {
				return Source.GetValue();
			}
			public TypeInfo.TypeInfo TypeInfo {
				get {
					return Source.TypeInfo;
				}
			}
		}
		#region Disablers depending on the context record
		/// <summary>
		/// A disabler re-evaluated for the context record each time the notifier is raised.
		/// </summary>
		public abstract class ContextRecordDisabler : IDisablerProperties {
			protected readonly BrowseLogic Browser;
			private readonly Key DisabledTip;
			private bool pEnabled;
			protected ContextRecordDisabler(BrowseLogic browser, Key disabledTip, ref RowContentChangedHandler notifier) {
				Browser = browser;
				DisabledTip = disabledTip;
				notifier += Update;
			}
			protected abstract bool Evaluate();
			private void Update() {
				bool e = Browser.BrowserSelectionPositioner.CurrentPosition != null && Evaluate();
				if (e != pEnabled) {
					pEnabled = e;
					EnabledChanged?.Invoke();
				}
			}
			public Key Tip {
				get {
					return pEnabled ? null : DisabledTip;
				}
			}
			public bool Enabled {
				get {
					return pEnabled;
				}
			}
			public event IEnabledChangedEvent EnabledChanged;
		}
		protected class NeedNonDeletedRecordClass : ContextRecordDisabler {
			public NeedNonDeletedRecordClass(BrowseLogic browser, ref RowContentChangedHandler notifier)
				: base(browser, KB.K("This operation is not allowed on a deleted record"), ref notifier) {
			}
			protected override bool Evaluate() {
				return Browser.CompositeRecordHiddenDisplaySource.GetValue() == null;
			}
		}
		protected class NeedDeletedRecordClass : ContextRecordDisabler {
			public NeedDeletedRecordClass(BrowseLogic browser, ref RowContentChangedHandler notifier)
				: base(browser, KB.K("This operation is only allowed on a deleted record"), ref notifier) {
			}
			protected override bool Evaluate() {
				return Browser.CompositeRecordHiddenDisplaySource.GetValue() != null;
			}
		}
		protected class NeedPrimaryRecordDisablerClass : ContextRecordDisabler {
			public NeedPrimaryRecordDisablerClass(BrowseLogic browser, ref RowContentChangedHandler notifier)
				: base(browser, KB.K("This operation is not allowed on a record shown only to give context"), ref notifier) {
			}
			protected override bool Evaluate() {
				return (bool?)Browser.IsPrimarySource.GetValue() == true;
			}
		}
		/// <summary>
		/// Enabled while the condition (already mapped to the browser's sources) is true for the context record.
		/// </summary>
		public class ExpressionConditionDisabler : ContextRecordDisabler {
			private readonly SqlExpression Condition;
			public ExpressionConditionDisabler(BrowseLogic browser, SqlExpression condition, Key failedConditionTip, ref RowContentChangedHandler notifier)
				: base(browser, failedConditionTip, ref notifier) {
				Condition = condition;
			}
			protected override bool Evaluate() {
				return (bool?)Condition.Evaluate() == true;
			}
		}
		/// <summary>
		/// Disables deletion while the write restriction r forbids it for the record reached by pathToRow.
		/// </summary>
		protected class RestrictionBasedDeletionDisablerClass : ExpressionConditionDisabler {
			public RestrictionBasedDeletionDisablerClass(BrowseLogic browser, DBI_PathToRow pathToRow, DBI_WriteRestriction r, int viewIndex, ref RowContentChangedHandler notifier)
				: base(browser, browser.GetTblPathExpressionMappedToSources(r.PermittingExpressionBuilder(new SqlExpression(new DBI_Path(pathToRow, r.PathToFlag))), viewIndex), r.DenialMessage, ref notifier) {
			}
		}
		protected partial class NeedSingleSelectionDisablerClass {
			public NeedSingleSelectionDisablerClass(BrowseLogic browser) {
				Browser = browser;
				browser.RowContentChanged += Update;
				Update();
			}
			private void Update() {
				// The selection positioner has a current position only while exactly one record is selected (HandleBrowseContextChanged).
				bool e = Browser.BrowserSelectionPositioner.CurrentPosition != null;
				if (e != pEnabled) {
					pEnabled = e;
					EnabledChanged?.Invoke();
				}
			}
			public Key Tip {
				get {
					return pEnabled ? null : KB.K("Exactly one record must be selected");
				}
			}
			public bool Enabled {
				get {
					return pEnabled;
				}
			}
			public event IEnabledChangedEvent EnabledChanged;
		}
		#endregion
		#region Commands
		public abstract partial class MultiBrowserCommand {
			protected MultiBrowserCommand(BrowseLogic browser) {
				Browser = browser;
				Browser.BrowserSelectionPositioner.Changed += UpdateEnabling;
				Browser.EndingSelectionUpdate += delegate () {
					if (NeedDeferredUpdate) {
						NeedDeferredUpdate = false;
						UpdateEnabling(DataChangedEvent.Reset, null);
					}
				};
			}
			protected readonly BrowseLogic Browser;
			private Key pTip;
			private bool pEnabled;
			private bool NeedDeferredUpdate;
			/// <summary>
			/// The tip while the command is enabled.
			/// </summary>
			protected abstract Key TipWhenEnabled { get; }
			/// <summary>
			/// Returns null if the current context record allows the command, else why not.
			/// </summary>
			protected abstract Key AnalyzeSingleRecord(int enabledCount);
			public abstract void Execute();
			public abstract bool RunElevated { get; }
		}
		/// <summary>
		/// A command whose (single) record editing depends on the view of the context record: it passes on to the command
		/// added for that view.
		/// </summary>
		protected partial class PerViewCommand {
			public PerViewCommand(BrowseLogic browser, ref RowContentChangedHandler notifier) {
				Browser = browser;
				Commands = new MultiCommandIfAllEnabled[browser.NTotalCompositeViews];
				EnabledChangedHandler = Update;
				notifier += Update;
			}
			public void AddCommand(ICommand command, int viewIndex) {
				Commands[viewIndex] = new MultiCommandIfAllEnabled(command);
				Update();
			}
			/// <summary>
			/// Moves the command of existingViewIndex to newViewIndex.
			/// </summary>
			public void EnableCommandForDifferentViewIndex(int existingViewIndex, int newViewIndex) {
				Commands[newViewIndex] = Commands[existingViewIndex];
				Commands[existingViewIndex] = null;
				ViewIndex = null;
				Update();
			}
			public ICommand CurrentSelectedCommand {
				get {
					return ViewIndex.HasValue ? Commands[ViewIndex.Value] : null;
				}
			}
			private void Update() {
				object v = Browser.BrowserSelectionPositioner.CurrentPosition == null ? null : Browser.CompositeRecordTypeSource.GetValue();
				short? newIndex = v == null ? (short?)null : Convert.ToInt16(v);
				if (newIndex.HasValue && (newIndex.Value < 0 || newIndex.Value >= Commands.Length || Commands[newIndex.Value] == null))
					newIndex = null;
				if (newIndex != ViewIndex) {
					if (CurrentSelectedCommand != null)
						CurrentSelectedCommand.EnabledChanged -= EnabledChangedHandler;
					ViewIndex = newIndex;
					if (CurrentSelectedCommand != null)
						CurrentSelectedCommand.EnabledChanged += EnabledChangedHandler;
				}
				bool e = CurrentSelectedCommand != null && CurrentSelectedCommand.Enabled;
				if (e != pEnabled) {
					pEnabled = e;
					EnabledChanged?.Invoke();
				}
			}
			public Key Tip {
				get {
					return CurrentSelectedCommand == null ? KB.K("This command is not defined for the current record type") : CurrentSelectedCommand.Tip;
				}
			}
			public bool Enabled {
				get {
					return pEnabled;
				}
			}
			public event IEnabledChangedEvent EnabledChanged;
			public void Execute() {
				CurrentSelectedCommand.Execute();
			}
			public bool RunElevated {
				get {
					return CurrentSelectedCommand != null && CurrentSelectedCommand.RunElevated;
				}
			}
		}
		/// <summary>
		/// Calls an editor on one record.
		/// </summary>
		public abstract class CallEditorCommandBase : ICommand {
			protected readonly BrowseLogic Browser;
			protected readonly EditLogic.SavedEventHandler SavedHandler;
			protected CallEditorCommandBase(BrowseLogic browser, EditLogic.SavedEventHandler savedHandler) {
				Browser = browser;
				SavedHandler = savedHandler;
			}
			/// <summary>
			/// The form, mode and subsequent modes the editor would be called with.
			/// </summary>
			public abstract void GetCompatibilityInformation(out Tbl editTbl, out EdtMode mode, out bool[] subsequentModes);
			/// <summary>
			/// The record ids and init list for the context record.
			/// </summary>
			public abstract void GetExecutionInformation(out object[] ids, out List<TblActionNode> initList);
			public abstract Key Tip { get; }
			public bool Enabled {
				get {
					return true;
				}
			}
			public event IEnabledChangedEvent EnabledChanged { add { } remove { } }
			public void Execute() {
				GetCompatibilityInformation(out Tbl editTbl, out EdtMode mode, out bool[] subsequentModes);
				GetExecutionInformation(out object[] ids, out List<TblActionNode> initList);
				Application.Instance.GetInterface<ITblDrivenApplication>().PerformMultiEdit(Browser.CommonUI.UIFactory, Browser.DB, editTbl, mode, new object[][] { ids }, subsequentModes, new List<TblActionNode>[] { initList }, Browser.BrowseUI.Form, Browser.CallEditorsModally, SavedHandler);
			}
			public bool RunElevated {
				get {
					return false;
				}
			}
		}
		/// <summary>
		/// Calls the editor of a view's edit Tbl in the given mode on the context record (or, for New, on a new record
		/// initialized from the directives added).
		/// </summary>
		public class CallEditorCommand : CallEditorCommandBase {
			private readonly EdtMode Mode;
			private readonly int ViewIndex;
			private readonly int ContextViewIndex;
			private readonly Key pTip;
			private readonly List<KeyValuePair<EditInitTarget, Source>> InitDirectives = new List<KeyValuePair<EditInitTarget, Source>>();
			public CallEditorCommand(BrowseLogic browser, EdtMode mode, int viewIndex, Key tip, EditLogic.SavedEventHandler savedHandler)
				: this(browser, mode, viewIndex, viewIndex, tip, savedHandler) {
			}
			/// <summary>
			/// A New command on view newViewIndex whose contextual directives read a selected record of view contextViewIndex.
			/// </summary>
			public CallEditorCommand(BrowseLogic browser, int contextViewIndex, int newViewIndex, Key tip, EditLogic.SavedEventHandler savedHandler)
				: this(browser, EdtMode.New, newViewIndex, contextViewIndex, tip, savedHandler) {
			}
			private CallEditorCommand(BrowseLogic browser, EdtMode mode, int viewIndex, int contextViewIndex, Key tip, EditLogic.SavedEventHandler savedHandler)
				: base(browser, savedHandler) {
				Mode = mode;
				ViewIndex = viewIndex;
				ContextViewIndex = contextViewIndex;
				pTip = tip;
			}
			public void AddContextFreeInitDirective(BrowserInitValue value, EditInitTarget target) {
				InitDirectives.Add(new KeyValuePair<EditInitTarget, Source>(target, value.GetSourceForInit(Browser, -1, out bool needsContext)));
			}
			public void AddContextualInitDirective(BrowserInitValue value, EditInitTarget target, ref RowContentChangedHandler notifier) {
				InitDirectives.Add(new KeyValuePair<EditInitTarget, Source>(target, value.GetSourceForInit(Browser, ContextViewIndex, out bool needsContext)));
			}
			public override Key Tip {
				get {
					return pTip;
				}
			}
			public override void GetCompatibilityInformation(out Tbl editTbl, out EdtMode mode, out bool[] subsequentModes) {
				editTbl = Browser.CompositeViews[ViewIndex].EditTbl;
				mode = Mode;
				subsequentModes = Browser.CompositeViews[ViewIndex].AccessMask;
			}
			public override void GetExecutionInformation(out object[] ids, out List<TblActionNode> initList) {
				ids = new object[] { Mode == EdtMode.New || Mode == EdtMode.EditDefault || Mode == EdtMode.ViewDefault ? null : Browser.CompositeRecordEditIDSource.GetValue() };
				initList = new List<TblActionNode>();
				// The directives set the new record only: after Save the editor reloads it in Edit, where writing them again (the same values) marks its
				// rows changed, and changed rows no longer take what other saves change in them (a demand's Already Used after its new actual).
				foreach (KeyValuePair<EditInitTarget, Source> d in InitDirectives)
					initList.Add(Init.OnLoadNew(d.Key, new ConstantValue(d.Value.TypeInfo, d.Value.GetValue())));
				// A new record in a browsette links to the browsette's parent record (the value its filter holds); an editor of a variant
				// of the table whose link the filter ends in sets the link through its base record (a task's resource tabs browse a view
				// whose rows reach the task through their demand template), or through the path the view aliases the filter's to (an outside
				// demand's activity, a view of its actuals).
				var editSchema = Browser.CompositeViews[ViewIndex].EditTbl.Schema;
				bool links(DBI_Path p) => p != null && (p.Table == editSchema || p.Table.IsVariantIndirectBaseTableOf(editSchema));
				if (Mode == EdtMode.New)
					foreach (Filter f in Browser.Filters)
						if (f is PathValueFilter pf && new DBI_Path(pf.TblPath.ReferencedColumn) is DBI_Path l && (links(l) ? l : Browser.CompositeViews[ViewIndex].MapBrowserPathToEditPath(pf.TblPath, out _)) is DBI_Path link && links(link) && pf.ForcesPathConstant(pf.TblPath) && pf.ComparisonValueParameter.GetValue() != null)
							initList.Add(Init.OnLoadNew(new PathTarget(link.ReOrientFromRelatedTable(editSchema)), new ConstantValue(pf.ComparisonValueParameter.GetValue())));
			}
		}
		/// <summary>
		/// Calls the editor of tbl on the record linked from the context record by linkagePath, in initialMode, allowing a
		/// change to additionalMode.
		/// </summary>
		public class AdditionalEditCommand : CallEditorCommandBase {
			private readonly Key pTip;
			private readonly EdtMode InitialMode;
			private readonly EdtMode AdditionalMode;
			private readonly Tbl EditTbl;
			private readonly Source IdSource;
			public AdditionalEditCommand(BrowseLogic browser, int viewIndex, Key tip, EdtMode initialMode, EdtMode additionalMode, Tbl tbl, DBI_PathToRow linkagePath)
				: base(browser, null) {
				pTip = tip;
				InitialMode = initialMode;
				AdditionalMode = additionalMode;
				EditTbl = tbl;
				IdSource = browser.GetTblPathDisplaySource(new DBI_Path(linkagePath, tbl.Schema.InternalIdColumn), viewIndex);
			}
			public override Key Tip {
				get {
					return pTip;
				}
			}
			public override void GetCompatibilityInformation(out Tbl editTbl, out EdtMode mode, out bool[] subsequentModes) {
				editTbl = EditTbl;
				mode = InitialMode;
				subsequentModes = new bool[(int)EdtMode.Max];
				subsequentModes[(int)InitialMode] = subsequentModes[(int)AdditionalMode] = true;
			}
			public override void GetExecutionInformation(out object[] ids, out List<TblActionNode> initList) {
				ids = new object[] { IdSource.GetValue() };
				initList = new List<TblActionNode>();
			}
		}
		/// <summary>
		/// With tree-structured data, a record passes the filter if it or any of its descendants passes the local filter.
		/// </summary>
		private class TreeStructuredFilterResultClass : Source {
			private readonly BrowseLogic Owner;
			public TreeStructuredFilterResultClass(BrowseLogic owner) {
				Owner = owner;
			}
			public object GetValue() {
				Position p = Owner.BrowserSortingPositioner.CurrentPosition;
				return p != null && Owner.LocalFilterTotalPassCountAccessor.GetValue(p) > 0;
			}
			public TypeInfo.TypeInfo TypeInfo {
				get {
					return BoolTypeInfo.NonNullUniverse;
				}
			}
		}
		#endregion
	}
}
