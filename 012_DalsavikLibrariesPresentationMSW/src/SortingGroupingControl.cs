using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

using Dalsavik.Libraries.Collections;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using static Dalsavik.Libraries.DBILibrary.SqlExpression;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.ValueTypes;
using Dalsavik.Libraries.XAF.UI;
using Dalsavik.Libraries.XAF.UI.Arranger;
using static Dalsavik.Libraries.XAF.UI.PanelHelper;

namespace Dalsavik.Libraries.Presentation.MSWindows {
	/// <summary>
	/// Presents a nested hierarchy that can be used to choose from a number of
	/// sorting and grouping terms and their ordering/inclusion arguments.
	/// </summary>
	public class SortingGroupingControl : PanelProxy, IDataControl, UISavedSetting {
		private readonly XAFClient DB;
		private readonly UIFactory UIFactory;
		private readonly SearchValueProvider SearchValueProvider;
		private readonly SearchValue IndividualRecordSearchValue;
		private readonly Compatibilities Compatibility;
		private readonly bool EnableShowGroupFootersControl;
		private readonly MatrixPanelArrangerData ArrangerData;
		/// <summary>
		/// There is one item in <see cref="Terms"/> for the at-record-level placeholder, then one per GroupByUIEntry
		/// </summary>
		private readonly List<ISortingGroupingTerm> Terms = new List<ISortingGroupingTerm>();
		/// <summary>
		/// The order of steps matters. The arranger needs columns before rows can be added. The
		/// at-record term must come first so that it sits at index 0 of Terms. Only then is the
		/// first selectable term appended.
		/// </summary>
		public SortingGroupingControl(UIFactory uiFactory, XAFClient db, SearchValueProvider searchValueProvider, SearchValue individualRecordSearchValue, Compatibilities compatibility = Compatibilities.Modern, bool showGroupFootersControl = true) : base(uiFactory.CreatePanel(null)) {
			UIFactory = uiFactory;
			DB = db;
			SearchValueProvider = searchValueProvider;
			IndividualRecordSearchValue = individualRecordSearchValue;
			Compatibility = compatibility;
			EnableShowGroupFootersControl = showGroupFootersControl;
			SetupMatrixPanel();

			// Set the arranger to be a one-column panel without infinite height since we'll vary the ColumnSpan and RowSpan within it
			ArrangerData = new MatrixPanelArrangerData(this);
			// The two columns are a contents cell and a button container. Each gets a Fill
			// justification for every row, so the grid can be set up before any rows exist.
			ArrangerData.Engine.CreateColumns(0, 2, new JustifyingOneDimensionalArranger(new VirtualArray<JustifyingOneDimensionalArranger.Justifications>(ArrangerData.Engine.RowCountProvider, JustifyingOneDimensionalArranger.Justifications.Center, 0))); // Initial setup as if there were no rows
			ArrangerData.RowGapProvider.DefaultValue = new OneDimensionalArrangerInformation(4);
			ArrangerData.ColumnGapProvider.DefaultValue = new OneDimensionalArrangerInformation(4);
			ArrangerData.Arranger.HorizontalInfiniteGrowth = true;
			// This makes Terms[0] the overall term. Every later index calculation treats index 0
			// as the at-record term and starts user terms at 1.
			CreateAtRecordTerm();
			// The control always starts with one empty trailing term. Choosing a real field in it
			// appends the next empty term.
			CreateTerm();
		}
		/// <summary>
		/// Called just after Terms.Count changes, this updates the user interface.
		/// Don't make this too generic because it is called in the middle of a bunch of grid row setups which haven't
		/// completed yet.
		/// </summary>
		private void TermCountChanged() {
			// This is kept as a separate entry point so that row creation can call it partway
			// through setup without anything more than TermsChanged running.
			TermsChanged();
		}
		/// <summary>
		/// Called whenever the list of terms or any configuration thereof changes, this can check quickly for
		/// errors.
		/// </summary>
		private void TermsChanged() {
			// Must do this whatever the state of InSetValue
			var FollowingTermIsColumnar = false;
			// This first pass runs even while Value is being assigned, so that positions and
			// columnar flags stay right as terms are added or dropped.
			for (int i = 0; i < Terms.Count; i++) {
				// The final term never receives a columnar flag. For each other term, the flag is
				// true if any earlier enabled term asked for columnar layout. For example, with
				// [overall, A(columns), B, C], A gets false, B gets true and C is skipped.
				if (i < Terms.Count - 1) {
					Terms[i].ContainedInColumnarLayout = FollowingTermIsColumnar;
					if (Terms[i].Enabled && Terms[i].Result?.ColumnarLayout == true)
						FollowingTermIsColumnar = true;
				}
				// Each term works out from its index and the total whether it is first or last.
				// This drives the move-up and move-down enablers and the "no sorting/grouping"
				// wording.
				Terms[i].SetPosition(i, Terms.Count);
			}
			// While Value is being set, the array is rebuilt only once, by the call made after the
			// setter's loop finishes.
			if (InSetValue)
				return;
			// A trailing term that is enabled but has no Result is the empty or "no further"
			// placeholder, so it is left out. For example, [overall, A, empty] gives an array of
			// length 2 whose element 0 is the overall term's result.
			int valuesCount = Terms.Count;
			if (Terms[Terms.Count - 1].Enabled && Terms[Terms.Count - 1].Result == null)
				--valuesCount;
			// This array is replaced rather than changed in place, so a value handed out earlier
			// keeps its contents.
			pValue = new SortingGrouping[valuesCount];
			pValueStatus = null;
			// This walks from the end down. pValueStatus is set by the first disabled term met, so
			// any one disabled term makes the whole value invalid.
			for (int i = valuesCount; --i >= 0;) {
				// A disabled term leaves a null slot in pValue. Value then throws pValueStatus
				// instead of returning that array.
				if (Terms[i].Enabled)
					pValue[i] = Terms[i].Result;
				else {
					if (pValueStatus == null) {
						// The message wording follows the mode. A mode not listed here would leave
						// pValueStatus null, even though a slot is empty.
						switch (this.Compatibility) {
						case Compatibilities.Modern:
							pValueStatus = new GeneralException(KB.K("One or more of the sorting/grouping terms is invalid"));
							break;
						case Compatibilities.SortingOnly:
							pValueStatus = new GeneralException(KB.K("One or more of the sorting terms is invalid"));
							break;
						case Compatibilities.GroupingOnly:
						case Compatibilities.GroupingWithPageBreaks:
							pValueStatus = new GeneralException(KB.K("One or more of the grouping terms is invalid"));
							break;
						}
					}
				}
			}
			// Callers that assign Value themselves can set SuppressNotification to avoid getting
			// the change back as a notification.
			if (!SuppressNotification)
				Notify?.Invoke();
		}
		/// <summary>
		/// Setup the at-record-context term
		/// </summary>
		private void CreateAtRecordTerm() {
			var TermUIInfo = new OverallGroupingTermPanel(this);
			TermUIInfo.Notify += TermsChanged;
			// Inserting at 0 keeps the overall term first, even if this method were called after
			// other terms existed.
			Terms.Insert(0, TermUIInfo); // Don't explicitly set TermUIInfo.Position since TermCountChanged() will call the positioning logic
			Add(TermUIInfo);
			// Row 0 holds the overall term. Its contents site is child 0, which is the first Add
			// on this panel.
			ArrangerData.Engine.CreateRows(0, 1, new JustifyingOneDimensionalArranger(new VirtualArray<JustifyingOneDimensionalArranger.Justifications>(ArrangerData.Engine.ColumnCountProvider, JustifyingOneDimensionalArranger.Justifications.JustifyToStart, 0)));
			ArrangerData.Engine.Sites[0, 0] = 0;
			// The value -1 leaves the button column empty for this row, because the overall term
			// cannot be moved or dropped.
			ArrangerData.Engine.Sites[0, 1] = -1;
			TermCountChanged();
		}
		/// <summary>
		/// Create all the stuff for a term.
		/// The controls are put into the appropriate positions on the grid.
		/// </summary>
		private void CreateTerm() {
			var TermUIInfo = new SortingGroupingTermPanel(this);
			// Grid rows and Terms share indexes, so the new row index equals the term count before
			// the Add below.
			int NewRowIndex = Terms.Count; // The row index does not include the header row so it matches the count before inserting the term
			TermUIInfo.Notify += TermsChanged;
			// To keep the part that selects the term and the part that indicates its contents linked, they are in a sub-panel
			var Container = Compatibility == Compatibilities.Modern ? PanelHelper.NewCenterColumnPanel(UIFactory) : PanelHelper.NewCenterRowPanel(UIFactory);
			// Every button also needs DropTermDisabler, so a term with no field chosen yet cannot
			// be moved or dropped.
			var Command = new MultiCommandIfAllEnabled(
					new CallDelegateCommand(KB.K("Move this sorting/grouping term up"), delegate () {
						this.MoveTermUp(TermUIInfo);
					}),
					TermUIInfo.NotFirstTermEnabler, TermUIInfo.DropTermDisabler
				);
			Container.Add(UIFactory.CreateButton(Resources.Images.MoveUp, KB.K("Move Up"), Command));
			Command = new MultiCommandIfAllEnabled(
					new CallDelegateCommand(KB.K("Drop this sorting/grouping term"), delegate () {
						this.DropTerm(TermUIInfo);
					}),
					TermUIInfo.DropTermDisabler
				);
			Container.Add(UIFactory.CreateButton(Resources.ImagesEx.DeleteBitmap, KB.K("Drop"), Command));
			Command = new MultiCommandIfAllEnabled(
					new CallDelegateCommand(KB.K("Move this sorting/grouping term down"), delegate () {
						this.MoveTermDown(TermUIInfo);
					}),
					TermUIInfo.NotLastTermEnabler, TermUIInfo.DropTermDisabler
				);
			Container.Add(UIFactory.CreateButton(Resources.ImagesEx.MoveDown, KB.K("Move Down"), Command));
			// Sites hold child indexes in the order they were added. The overall term is child 0,
			// and each user term adds two children, its panel then its container. For example, the
			// first user term (Terms.Count 1) uses children 1 and 2, and the second uses 3 and 4.
			// This must be computed before Terms.Add and must match the Add order below.
			int ContentsRow = Terms.Count * 2 - 1;

			TermUIInfo.AssociatedControl = Container;
			Terms.Add(TermUIInfo);
			Add(TermUIInfo);
			Add(Container);
			ArrangerData.Engine.CreateRows(NewRowIndex, 1, new JustifyingOneDimensionalArranger(new VirtualArray<JustifyingOneDimensionalArranger.Justifications>(ArrangerData.Engine.ColumnCountProvider, JustifyingOneDimensionalArranger.Justifications.JustifyToStart, 0)));
			ArrangerData.Engine.Sites[NewRowIndex, 0] = ContentsRow;
			ArrangerData.Engine.Sites[NewRowIndex, 1] = ContentsRow + 1; // The Container for the left side
			TermCountChanged();
		}
		/// <summary>
		/// Called to remove a term and its contents.
		/// </summary>
		/// <param name="c">The panel to be removed.</param>
		private void DropTerm(ISortingGroupingTerm c) {
			int GoneIndex = Terms.IndexOf(c);
			IContainable Contents = c.AssociatedControl;
			// The grid row is removed by the index found before Terms changes, so the row and the
			// term are removed together.
			ArrangerData.Engine.RemoveRows(GoneIndex, 1);
			Remove(c);
			Remove(Contents);
			Terms.Remove(c);
			// Unsubscribing before Dispose stops a disposing term from calling back into
			// TermsChanged while Terms is in an intermediate state.
			c.Notify -= TermsChanged;
			c.Dispose();
			// Only the container is checked for IDisposable. The term is disposed unconditionally
			// through its interface.
			if (Contents is IDisposable)
				((IDisposable)Contents).Dispose();
			TermCountChanged();
		}
		/// <summary>
		/// Called to move a term (and its contents) upwards in the list of terms.
		/// </summary>
		/// <param name="c">The panel to remove.</param>
		private void MoveTermUp(SortingGroupingTermPanel c) {
			// Move Up is disabled for the first user term through NotFirstTermEnabler, so
			// PriorIndex - 1 is at least 1 and the overall term at 0 is never swapped.
			int PriorIndex = Terms.IndexOf(c);
			Terms.Remove(c);
			Terms.Insert(PriorIndex - 1, c);
			int PriorSite;
			// if we had arbitrary rowspans, this would move to simple siteSwap()
			PriorSite = ArrangerData.Engine.Sites[PriorIndex, 0];
			ArrangerData.Engine.Sites[PriorIndex, 0] = ArrangerData.Engine.Sites[PriorIndex - 1, 0];
			ArrangerData.Engine.Sites[PriorIndex - 1, 0] = PriorSite;
			PriorSite = ArrangerData.Engine.Sites[PriorIndex, 1];
			ArrangerData.Engine.Sites[PriorIndex, 1] = ArrangerData.Engine.Sites[PriorIndex - 1, 1];
			ArrangerData.Engine.Sites[PriorIndex - 1, 1] = PriorSite;
			// The count is unchanged, so only TermsChanged is needed to reposition terms and
			// rebuild the value.
			TermsChanged();
		}
		/// <summary>
		/// Called to move a term (and its contents) downwards int he list of terms
		/// </summary>
		/// <param name="c">The term to be moved.</param>
		private void MoveTermDown(SortingGroupingTermPanel c) {
			// Move Down is disabled on the last real term through NotLastTermEnabler, so
			// PriorIndex + 1 always names an existing row.
			int PriorIndex = Terms.IndexOf(c);
			Terms.Remove(c);
			Terms.Insert(PriorIndex + 1, c);
			int PriorSite;
			// if we had arbitrary rowspans, this would move to simple siteSwap()
			PriorSite = ArrangerData.Engine.Sites[PriorIndex, 0];
			ArrangerData.Engine.Sites[PriorIndex, 0] = ArrangerData.Engine.Sites[PriorIndex + 1, 0];
			ArrangerData.Engine.Sites[PriorIndex + 1, 0] = PriorSite;
			PriorSite = ArrangerData.Engine.Sites[PriorIndex, 1];
			ArrangerData.Engine.Sites[PriorIndex, 1] = ArrangerData.Engine.Sites[PriorIndex + 1, 1];
			ArrangerData.Engine.Sites[PriorIndex + 1, 1] = PriorSite;
			TermsChanged();
		}
		/// <summary>
		/// These single instances are compared by reference in CalleeToStream, so the serialized
		/// name depends on using exactly these objects.
		/// </summary>
		private static readonly ICallable DateTimeMonthlyClassifier = new ClassifyDateByMonthCallee();
		private static readonly ICallable DateTimeTimeClassifier = new ClassifyDateByTimeCallee();
		#region implement OverallGroupingTermPanel
		/// <summary>
		/// This is the fixed first row. It stands for the report as a whole and offers only the
		/// overall summary footer choice.
		/// </summary>
		private class OverallGroupingTermPanel : PanelProxy, ISortingGroupingTerm {
			private SortingGroupingControl Outer;
			private UIPanel GroupingControlGroup;
			private TypedValueWrapper<bool, IInputControl> ShowGroupFootersControl;
			private Translation.Key pDisabledTip;
			public void SetPosition(int position, int ntotal) {
				// With exactly two terms (this one plus the trailing empty term), no user grouping
				// exists, so this term is the last one.
				bool LocalIsLastTerm = ntotal == 2;
				if (LocalIsLastTerm != IsLastTerm) {
					IsLastTerm = LocalIsLastTerm;
					CheckGroupContentsChoiceValue();
				}
			}
			#region ISortingGroupingTerm
			public bool ContainedInColumnarLayout {
				// Overall term can never be column layout.
				set { }
			}
			#endregion
			#region implement ISortingGroupingTerm.Result
			#region implement UIISortingGroupingTerm.Result.GetSet
			public SortingGrouping Result {
				get {
					// When no footer checkbox was created (the option is disabled or the mode does
					// not offer it), the overall footer is reported as off.
					return Outer.OverallTermValue(ShowGroupFootersControl != null && ShowGroupFootersControl.Value);
				}
			}
			#endregion
			#endregion
			#region implement ISortingGroupingTerm.SetResult
			public bool SetResult(SortingGrouping value) {
				// This only accepts the entry that has no key expression, which is the overall
				// grouping. In Value's setter that entry moves the index on to the first user
				// term.
				return value.KeyExpression == null;
			}
			#endregion SetResult
			#region implement ISortingGroupingTerm.SetNoSubcontent
			public void SetNoSubcontent() {
				// The overall term is never the trailing term, and the Value setter only calls
				// this on a term past index 0.
				throw new NotSupportedException();
			}
			#endregion
			#region ControlState
			/// <summary>
			/// This will get set to reflect the tests for whether this is the last term. We need to know for validation reasons.
			/// SimpleGrouping: our special WHERE constants must be the last term so that proper parentheses are created during
			///	SQL expression building.
			/// </summary>
			private bool IsLastTerm = true;
			#endregion // ControlState
			public OverallGroupingTermPanel(SortingGroupingControl outer) : base(outer.UIFactory.CreatePanel(null)) {
				SetupCenterRowPanel();
				SetRowPanelGaps(4, 0);
				// We need this to ensure that our main panel stretches wide enough that all control terms can get a full size if necessary, else the first one's size is used as the template and some may be cut off
				Arranger.HorizontalInfiniteGrowth = true;
				Outer = outer;
				// This part must align with the far end of the search config panel below, hence it comes first
				var TermPanel = PanelHelper.NewLeftColumnPanel(Outer.UIFactory);
				GroupingControlGroup = PanelHelper.NewCenterRowPanel(Outer.UIFactory);
				GroupingControlGroup.Add(TermPanel);
				if (Outer.EnableShowGroupFootersControl) {
					if (Outer.Compatibility == Compatibilities.Modern || Outer.Compatibility == Compatibilities.GroupingWithPageBreaks) {
						// Checkbox for SimpleGrouping grouping contents
						ShowGroupFootersControl = new TypedValueWrapper<bool, IInputControl>(Outer.UIFactory.CreateCheckBoxControl(BoolTypeInfo.NonNullUniverse, null, null, KB.K("Show summary footer for the overall report")));
						// The footer defaults to on, which is why the overall result reports a
						// footer unless the user clears it.
						ShowGroupFootersControl.Value = true;
						TermPanel.Add(ShowGroupFootersControl.Target);
						// A change to the checkbox raises EnabledChanged and Notify, so the outer
						// control rebuilds its value.
						ShowGroupFootersControl.Target.Notify += delegate {
							CheckGroupContentsChoiceValue();
							ValidateOverall();
						};
					}
				}
				Add(GroupingControlGroup);
				CheckGroupContentsChoiceValue();
			}
			private void CheckGroupContentsChoiceValue() {
			}
			private void ValidateOverall() {
				EnabledChanged?.Invoke();
				Notify?.Invoke();
			}
			#region implementation of IBasicDataControl
			public event ControlNotification Notify;
			#region IDisablerProperties
			public Translation.Key Tip {
				get {
					return pDisabledTip;
				}
			}
			public event IEnabledChangedEvent EnabledChanged;
			public bool Enabled {
				get {
					// pDisabledTip is never assigned in this class, so the overall term always
					// reports itself as enabled.
					return pDisabledTip == null;
				}
			}
			#endregion
			#endregion
			#region implement co-containables
			public IContainable AssociatedControl { get; set; }
			#endregion
			private static readonly Exception MustShowSomethingError = new GeneralException(KB.K("A report which hides its contents must show a summary footer"));
			private static readonly Exception CannotGroupIndividualRecordError = new GeneralException(KB.K("A report which hides its contents cannot contain grouping or sorting"));
		}
		#endregion OverallGroupingTermPanel
		/// <summary>
		/// Classifies a DateTime into periods of a MonthSpan
		/// </summary>
		public class ClassifyDateByMonthCallee : IServerCallable {
			public static readonly string StaticName = GeneralKeyBuilder.I(@"dbo.ClassifyDateByMonth");
			public ClassifyDateByMonthCallee() {}
			public TypeInfo.TypeInfo GetResultType(SqlExpression[] operands) {
				// The result keeps the source column's native limits but uses the requested bucket
				// size as its epsilon. A source that is not a DateTimeTypeInfo gives no limits.
				var sourceTypeInfo = operands[0].ResultType as DateTimeTypeInfo;
				// use the NativeMinLimit and NativeMaxLimit of the sourceTypeInfo, adjusting as necessary.
				object MinAllowed = sourceTypeInfo == null ? null : sourceTypeInfo.NativeMinLimit(null);
				object MaxAllowed = sourceTypeInfo == null ? null : sourceTypeInfo.NativeMaxLimit(null);
				// operands[1] must be a constant MonthSpan. Evaluate is cast directly, so any
				// other type throws InvalidCastException.
				var Epsilon = (MonthSpan) operands[1].Evaluate();
				return new DateTimeTypeInfo(Epsilon, MinAllowed, MaxAllowed, operands[0].ResultType.AllowNull);
			}
			/// <summary>
			/// Generate SQL code for the method
			/// </summary>
			/// <param name="opCallExpresssionNode"></param>
			/// <param name="output">Generate code to this buffer</param>
			/// <param name="unparser">Act on behalf of this unparser</param>
			/// <returns>True, indicating we handled the operation fully.</returns>
			public bool Unparse(StringBuilder output, BaseExpressionUnparser unparser, SqlExpression opCallExpresssionNode) {
				// The method call only affects the overall boundaries and general type of the first operand, so
				// we don't need any special code (like a dbo.methodname() call).
				// just unparse the first operand, then the opcall expresssion itself after casting as necessary.
				unparser.BuildInternal(opCallExpresssionNode.CLRArglist[0].Cast(opCallExpresssionNode.ResultType), output, true);
				return true;
			}
		}
		/// <summary>
		/// Classifies a DateTime into periods of a TimeSpan
		/// </summary>
		public class ClassifyDateByTimeCallee : IServerCallable {
			public static readonly string StaticName = GeneralKeyBuilder.I(@"dbo.ClassifyDateByTime");
			public ClassifyDateByTimeCallee() {}
			public TypeInfo.TypeInfo GetResultType(SqlExpression[] operands) {
				var sourceTypeInfo = operands[0].ResultType as DateTimeTypeInfo;
				// use the NativeMinLimit and NativeMaxLimit of the sourceTypeInfo, adjusting as necessary.
				object MinAllowed = sourceTypeInfo == null ? null : sourceTypeInfo.NativeMinLimit(null);
				object MaxAllowed = sourceTypeInfo == null ? null : sourceTypeInfo.NativeMaxLimit(null);
				// This is the same as the monthly callee, except that operands[1] must evaluate to
				// a TimeSpan.
				var Epsilon = (TimeSpan) operands[1].Evaluate();
				return new DateTimeTypeInfo(Epsilon, MinAllowed, MaxAllowed, operands[0].ResultType.AllowNull);
			}
			/// <summary>
			/// Generate SQL code for the method
			/// </summary>
			/// <param name="opCallExpresssionNode"></param>
			/// <param name="output">Generate code to this buffer</param>
			/// <param name="unparser">Act on behalf of this unparser</param>
			/// <returns>True, indicating we handled the operation fully.</returns>
			public bool Unparse(StringBuilder output, BaseExpressionUnparser unparser, SqlExpression opCallExpresssionNode) {
				// The method call only affects the overall boundaries and general type of the first operand, so
				// we don't need any special code (like a dbo.methodname() call).
				// just unparse the first operand, then the opcall expresssion itself after casting as necessary.
				unparser.BuildInternal(opCallExpresssionNode.CLRArglist[0].Cast(opCallExpresssionNode.ResultType), output, true);
				return true;
			}
		}
		#region GroupByTermPanel
		/// <summary>
		/// This is one user row. It holds a field picker, a classification choice, a sort direction
		/// and grouping checkboxes that vary by mode.
		/// </summary>
		private class SortingGroupingTermPanel : PanelProxy, ISortingGroupingTerm, UISavedSetting {
			private SortingGroupingControl Outer;
			#region ControlState
			/// <summary>
			/// The selection within the tree view of search keys
			/// </summary>
			private IListComboDataControl FieldPickerControl;
			/// <summary>
			/// Which node is currently selected in the FieldPickerControl (Or Individual Record if outer)
			/// </summary>
			private Node CurrentSelectedNode;
			/// <summary>
			/// The SearchValue corresponding to the above if any (Null if outer or invalid)
			/// </summary>
			private SearchValue CurrentSelectedValue;
			/// <summary>
			/// Which SimpleGrouping.UIHandler corresponds to the above, or null if invalid
			/// </summary>
			private UIHandler CurrentSelectedUIHandler;
			/// <summary>
			/// The choice of how to classify the selected value, creating controls dynamically
			/// </summary>
			private UIChoiceControl ClassificationControl;
			/// <summary>
			/// Displayed only when we have selected a sortable classification. 
			/// (Always ascending for simple grouping).
			/// </summary>
			private UIChoiceControl SortingDirectionControl;
			private UIPanel GroupingControlGroup;
			/// <summary>
			/// Remains null for Simple Grouping.
			/// </summary>
			private TypedValueWrapper<bool, IDataControl> ShowDocumentMapEntryControl;
			/// <summary>
			/// If in simplegrouping, this goes with GroupContentsChoiceControl and is "New page between group values"
			/// Remains null if outer.
			/// </summary>
			private TypedValueWrapper<bool, IDataControl> ShowPageBreakBetweenElementsControl;
			private TypedValueWrapper<bool, IDataControl> ShowHeaderControl;
			private TypedValueWrapper<bool, IDataControl> ShowPageBreakAfterHeaderControl;
			private TypedValueWrapper<bool, IDataControl> ShowPageBreakBeforeFooterControl;
			private TypedValueWrapper<bool, IDataControl> ShowFooterControl;
			private TypedValueWrapper<bool, IDataControl> ShowInColumnsControl;
			/// <summary>
			/// The false argument makes the direction choice non-nullable, so Result can always
			/// cast its value to Orderings.
			/// </summary>
			private static readonly TypeInfo.TypeInfo SortingDirectionTypeInfo = new EnumTypeInfo(false, typeof(SortingGrouping.Orderings));
			private static readonly EnumValueTextRepresentations SortingDirectionChoices = new EnumValueTextRepresentations(
					new Translation.Key[] { KB.K("Ascending"), KB.K("Descending") },
					null,
					new object[] { SortingGrouping.Orderings.Ascending, SortingGrouping.Orderings.Descending },
					1);
			/// <summary>
			/// To support enought/disabling of the "Move up" action based on whether we are the last term.
			/// </summary>
			public readonly SettableDisablerProperties NotFirstTermEnabler;
			/// <summary>
			/// To support enough/disabling of the "Move down" action based on whether we are the first term.
			/// </summary>
			public readonly SettableDisablerProperties NotLastTermEnabler;
			/// <summary>
			/// To support enabling/disabling of the "Drop", "Move up" and "Move down" actions based on whether this term has a selection.
			/// </summary>
			public readonly SettableDisablerProperties DropTermDisabler;
			/// <summary>
			/// Stores IsFirstTerm as set by SetPosition. This is here so we can create the Individual Record entry table below.
			/// </summary>
			private bool IsFirstTerm = false;
			/// <summary>
			/// Stores IsLastTerm as set by SetPosition.
			/// </summary>
			private bool IsLastTerm;
			/// <summary>
			/// The disabling tip as set by ValidateOverall, null if this term is valid.
			/// </summary>
			private Translation.Key pDisabledTip;
			/// <summary>
			/// The grouping checkboxes currently in use.
			/// </summary>
			private Set<UISavedSetting> groupingCheckboxes = new Set<UISavedSetting>();
			#endregion // ControlState
			#region Search Entities table
			/// <summary>
			/// There is an entry that says "Report individual records" on the search table.
			/// </summary>
			private static readonly UIHandler IndividualRecordHandler = new UIHandler(sv => true, null, null, supportsSorting: false, supportsGrouping: false);
			/// <summary>
			/// A special object that says "report individual records". Once we get to a level
			/// where this makes sense, the rule is that it is always available.
			///
			/// Remains null if outer or no Key/Value is available (invalid).
			/// </summary>
			private Node IndividualRecordNode;
			/// <summary>
			/// Display text for <see cref="IndividualRecordNode"/>
			/// </summary>
			private static readonly Translation.Key IndividualRecordKey = KB.K("Show individual records");
			/// <summary>
			/// A special object that says "show nothing". In this mode, the rule is there is an
			/// entry here only if it is the last search key (and its the only one if not in simple grouping).
			///
			/// Remains null if inner or no Key/Value is available (invalid).
			/// </summary>
			private Node NoSubcontentsNode;
			/// <summary>
			/// Display text for <see cref="NoSubcontentsNode"/> when we are not at simple-grouping and not the first term position
			/// </summary>
			private static readonly Translation.Key NoSubcontentsKey = KB.K("Do not show group contents");
			/// <summary>
			/// Display text for <see cref="NoSubcontentsNode"/> when we are not at simple-grouping but the first term position
			/// </summary>
			private static readonly Translation.Key NoSortingKey = KB.K("No Sorting");
			/// <summary>
			/// Display text for <see cref="NoSubcontentsNode"/> at simple grouping but the not the first term position
			/// </summary>
			private static readonly Translation.Key NoFurtherSortingKey = KB.K("No Further Sorting");
			/// <summary>
			/// Display text for <see cref="NoSubcontentsNode"/> when we are at simple-grouping and the first term position
			/// </summary>
			private static readonly Translation.Key NoGroupingKey = KB.K("No Grouping");
			/// <summary>
			/// Display text for <see cref="NoSubcontentsNode"/> at simple grouping but the not the first term position
			/// </summary>
			private static readonly Translation.Key NoFurtherGroupingKey = KB.K("No Further Grouping");
			/// <summary>
			/// The TextHierarchy structure we build to hold these choices.
			/// This is permanently attached to the FieldPickerControl. However, the control setup during ctor
			/// will supend any change notifications on it which could cause us trouble.
			/// </summary>
			private readonly TextTreeViewManager NodeManager;
			/// <summary>
			/// Index of the leaves of the search key tree (built while constructing the tree texts).
			/// Does not include the IndividualRecordNode or NoSubcontentsNode.
			/// </summary>
			private readonly Dictionary<Translation.Key, Node> NodeIndex = new Dictionary<Translation.Key, Node>();
			/// <summary>
			/// Stores ContainedInColumnarLayout as set by SetPosition.
			/// </summary>
			private bool pContainedInColumnarLayout = false;
			#endregion
			#region Search Entities UIHandler table
			/// <summary>
			/// Return a <see cref="UIHandler"/> to apply some ClassifyDateTimeBy... CLR transformation to the expression.
			/// </summary>
			/// <param name="name">The human readable name for the classification.</param>
			/// <param name="epsilon">The TimeSpan or MonthSpan constant to use</param>
			/// <returns></returns>
			private static UIHandler MakeClassifiedDateTimeHandler(Translation.Key name, object epsilon) {
				// For month-based buckets, a source is accepted if it is integral, is measured in
				// TimeSpan, or has a MonthSpan epsilon strictly smaller than the bucket. For
				// example, a monthly source (MonthSpan 1) offers Years (12) and Quarters (3), but
				// not Months, because 1 < 1 is false.
				if (epsilon is MonthSpan) {
					return new UIHandler(sv => {
								if (!(sv.TypeInfo is DateTimeTypeInfo sourceTypeInfo))
									return false;
								if (IntegralTypeInfo.AcceptedNativeType(sourceTypeInfo.Epsilon.GetType())) {
									// MonthSpans and TimeSpans are smaller than any int.
									return true;
								}
								// Since it is not an int, it must be a TimeSpan or MonthSpan
								if (sourceTypeInfo.Epsilon is TimeSpan) {
									return true;
								}
								// Allow us to discriminate by Months or Weeks, but not Days, Hours, MSec, Ticks (there cannot be an EmpiricalUnitSpan.Epsilon)
								return ((MonthSpan) sourceTypeInfo.Epsilon).Ticks < ((MonthSpan) epsilon).Ticks;
							},
						name, SqlExpression.Call(DateTimeMonthlyClassifier, UIHandler.SourcePlaceholder, SqlExpression.Constant(epsilon))
						);
				}
				// For time-based buckets, a source is accepted only if it is integral or its
				// TimeSpan epsilon is strictly smaller than the bucket. For example, a
				// day-precision source gets Weeks (1 day < 7 days) but not Days or Hours, and a
				// MonthSpan source gets none.
				return new UIHandler(sv => {
						if (!(sv.TypeInfo is DateTimeTypeInfo sourceTypeInfo))
							return false;
						if (IntegralTypeInfo.AcceptedNativeType(sourceTypeInfo.Epsilon.GetType())) {
							// MonthSpans and TimeSpans are smaller than any int.
							return true;
						}
						// Since it is not an int, it must be a TimeSpan or MonthSpan
						// Allow us to discriminate by Hours, but not Months, Days, MSec, Ticks or EmpiricalUnitSpan.Epsilon
						return sourceTypeInfo.Epsilon is TimeSpan ts && ts.Ticks < ((TimeSpan) epsilon).Ticks;
					},
					name, SqlExpression.Call(DateTimeTimeClassifier, UIHandler.SourcePlaceholder, SqlExpression.Constant(epsilon))
					);
			}
			/// <summary>
			/// Return true if the given TypeInfo is exactly List..@T where @T is an Ordered TypeInfo.
			/// </summary>
			/// <param name="ty">TypeInfo to check</param>
			/// <returns>T if a list of ordered values, else false</returns>
			private static bool IsArrayOfOrderedDiscreteValues(TypeInfo.TypeInfo ty) {
				// Arrays of continuous ordered values are excluded. Only discrete element types
				// count.
				return ty is ArrayTypeInfo list && list.ElementType is OrderedTypeInfo && !(list.ElementType is OrderedContinuousTypeInfo);
			}
			/// <summary>
			/// Return true if the given TypeInfo is a LinkedTypeInfo
			/// </summary>
			/// <param name="ty">The TypeInfo to check</param>
			/// <returns>T if a linkage, else false</returns>
			private static bool IsSortableLinkageType(TypeInfo.TypeInfo ty) {
				return ty is LinkedTypeInfo;
			}
			/// <summary>
			/// Helper for Key/Value - determines if this SearchValue has an enumeration Fmt used for display/input.
			/// </summary>
			/// <param name="fmt">The Fmt to check on.</param>
			/// <returns>True, if the Fmt instance has some sort of support for enumerated values defined.</returns>
			private static bool IsEnumeratedValue(Fmt fmt) {
				// A field with enumerated display text is treated as a plain value. It is grouped
				// by value without sorting, even when the underlying type is ordered.
				return Fmt.GetEnumText(fmt) != null;
			}

			/// <summary>
			/// The available classifications of a selected search key, in order of increasing preference.
			/// </summary>
			private static readonly UIHandler[] UIHandlers = {
				// Dates.
				MakeClassifiedDateTimeHandler(TimeSpanUnitContext.K("Years"), new MonthSpan(12)),
				MakeClassifiedDateTimeHandler(TimeSpanUnitContext.K("Quarters"), new MonthSpan(3)),
				MakeClassifiedDateTimeHandler(TimeSpanUnitContext.K("Months"), new MonthSpan(1)),
				MakeClassifiedDateTimeHandler(TimeSpanUnitContext.K("Weeks"), TimeSpan.FromDays(7)),
				MakeClassifiedDateTimeHandler(TimeSpanUnitContext.K("Days"), TimeSpan.FromDays(1)),
				MakeClassifiedDateTimeHandler(TimeSpanUnitContext.K("Hours"), TimeSpan.FromHours(1)),

				// Any other types
				new UIHandler(
						sv => (!(sv.TypeInfo is OrderedTypeInfo) && !IsArrayOfOrderedDiscreteValues(sv.TypeInfo) && !IsSortableLinkageType(sv.TypeInfo)) || IsEnumeratedValue(sv.ParameterFmt),
						KB.K("Value"), UIHandler.SourcePlaceholder,
						supportsSorting: false
				),
				// Ordered discrete types, allow dividing ranges into fixed ranges by "per unit of the discrete ordering" 
				new UIHandler(
						sv => ((sv.TypeInfo is OrderedTypeInfo && !(sv.TypeInfo is OrderedContinuousTypeInfo))
							|| IsArrayOfOrderedDiscreteValues(sv.TypeInfo) || IsSortableLinkageType(sv.TypeInfo)) && !IsEnumeratedValue(sv.ParameterFmt),
						KB.K("Value"), UIHandler.SourcePlaceholder
				),
				// Continuous types allow sorting only
				new UIHandler(
						sv => sv.TypeInfo is OrderedContinuousTypeInfo,
						KB.K("Value"), UIHandler.SourcePlaceholder,
						supportsGrouping: false
				),
			};

			/// <summary>
			/// Build a Node or return an existing Node corresponding to a given search key
			/// </summary>
			/// <param name="k">The search key we want a Node for</param>
			/// <param name="v">If not null, the SearchValue corresponding to the search key</param>
			/// <param name="allNodes">A table used to look up or store found-or-created nodes</param>
			/// <param name="mgr">The hierarchy to add Nodes to during this call</param>
			/// <returns>The Node representing the Search Key</returns>
			private Node MakeNode(Translation.Key k, SearchValue v, Dictionary<Translation.Key, Node> allNodes, TextTreeViewManager mgr) {
				Node retval;
				// Each key maps to one Node, so a container reached from several fields is shared
				// rather than duplicated.
				if (!allNodes.TryGetValue(k, out retval)) {
					// We may not have a searchValue, but the subkeys we've already built nodes for later told us we are a table-name
					var containerContext = XKey.SplitContext(k, out Translation.Key tableKey);
					retval = new Node(containerContext, k, v != null ? k : null);
					allNodes.Add(k, retval);
					if (tableKey == null)
						mgr.RootNode.Add(retval);
					else {
						Node newNode = MakeNode(tableKey, null, allNodes, mgr);
						newNode.Add(retval);
					}
				} else {
					// A node first created as a container can later turn out to be a field itself.
					// It then gains SearchValueText and becomes selectable.
					if (v != null)
						retval.SearchValueText = k;
				}
				return retval;
			}
			/// <summary>
			/// Clean up the hierarchy where the tree structure has more nodes than we usually want to show
			/// </summary>
			/// <param name="container"></param>
			/// <returns></returns>
			private int CleanRows(TreeViewManager.Node container) {
				int maxDepth = 0;
				// Children are taken out and kept in this array so they can be put back in sorted
				// order after pass-through containers are collapsed.
				Node[] kids = new Node[container.Count];
				// First remove all children of 'container'
				for (int i = container.Count; --i >= 0;) {
					Node c = (Node) container[i];
					container.RemoveAt(i);
					if (c.Count > 0) {
						int depth = CleanRows(c);
						// If the child is a straight-through root, merge it with its only child.
						if (c.SearchValueText == null && c.Count == 1) {
							Node grandKid = (Node) c.First;
							// We really want grandKid.DroppedText = XKey.Join(new[] {c.DroppedText, grandKid.DroppedText})
							//	but that would require grandKid.Text to be non-null; we want to keep things abstract
							//	as much as possible so instead we access the text being set directly
							grandKid.DroppedText = XKey.New(grandKid.DroppedText, c.DroppedText);
							c = grandKid;
							// The depth measure then goes down
							--depth;
						}
						if (depth > maxDepth)
							maxDepth = depth;
					}
					kids[i] = c;
				}
				// Now add back all the children in the proper sorted order
				foreach (Node n in kids.OrderBy(node => node == IndividualRecordNode ? @"a" : (node == NoSubcontentsNode ? @"b" : @"c" + node.Text))) {
					container.Add(n);
					if (n.SearchValueText != null && n != IndividualRecordNode && n != NoSubcontentsNode) {
						// NodeIndex is filled here, after merging, so it maps keys to the nodes
						// actually shown. SetResult looks fields up through it.
						NodeIndex[n.SearchValueText] = n;
					}
				}
				// The measure grows with both nesting depth and the number of children. It is only
				// used to compare subtrees.
				return maxDepth + container.Count;
			}
			#endregion // Search Entity table
			/// <summary>
			/// In a few important cases, certain SearchValues cannot be used for sorting because they are
			/// not in the select-column FieldList.
			/// </summary>
			/// <param name="sv"></param>
			/// <param name="uiH"></param>
			private bool CheckSearchValue(SearchValue sv, UIHandler uiH) {
				// check type
				if (!uiH.SearchValueChecker(sv))
					return false;
				// then determine if we are allowed for sorting and/or gouping as needed
				switch (Outer.Compatibility) {
				case Compatibilities.SortingOnly:
					if (!uiH.SupportsSorting || (sv.Contexts & SearchValue.SortingContext) == 0)
						return false;
					break;
				case Compatibilities.GroupingOnly:
				case Compatibilities.GroupingWithPageBreaks:
					if (!uiH.SupportsGrouping || (sv.Contexts & SearchValue.GroupingContext) == 0)
						return false;
					break;
				case Compatibilities.Modern:
					// Modern mode accepts a handler if either sorting or grouping is usable for
					// this field.
					if (!uiH.SupportsSorting || (sv.Contexts & SearchValue.SortingContext) == 0) {
						if (!uiH.SupportsGrouping || (sv.Contexts & SearchValue.GroupingContext) == 0)
							return false;
					}
					break;
				}
				return true;
			}
			private UIHandler FindDefaultUIHandler(SearchValue sv) {
				// Find the last UIHandler that matches "sv".  It is presumed that the most appropriate handler
				// for a given SearchValue is the last one in the array.
				for (int i = UIHandlers.Length; --i >= 0;) {
					if (CheckSearchValue(sv, UIHandlers[i])) {
						// The rules that implementa CheckSearchValue are a subset of the rules that implement
						// how local uihandlers can be used for grouping or sorting, so no need to check for that
						// here
						return UIHandlers[i];
					}
				}

				return null;
			}
			/// <summary>
			/// Make a Grouping Checkbox (and record it in <see cref="groupingCheckboxes"/>).
			/// </summary>
			/// <param name="storage">Reference to the variable the control will be stored in.</param>
			/// <param name="tip">The label for the control.</param>
			/// <param name="initialValue">The value to initialize the control to.  Default is true</param>
			/// <returns></returns>
			private IDataControl CreateGroupingCheckbox(ref TypedValueWrapper<bool, IDataControl> storage, Translation.Key tip, bool initialValue = true) {
				var control = Outer.UIFactory.CreateCheckBoxControl(BoolTypeInfo.NonNullUniverse, null, null, tip);
				storage = new TypedValueWrapper<bool, IDataControl>(control);
				// The checkbox is recorded so that IndicateSavedSetting can reach it. It is taken
				// out again by DeleteGroupingCheckbox.
				groupingCheckboxes.Add(control);
				// The value is set before subscribing, so the default does not trigger a
				// validation pass.
				storage.Value = initialValue;
				control.Notify += delegate { ValidateOverall(); };
				return control;
			}
			private void DeleteGroupingCheckbox(ref TypedValueWrapper<bool, IDataControl> storage) {
				// Passing a slot that was never filled is allowed. The slot always ends up null.
				if (storage != null)
					groupingCheckboxes.Remove((UISavedSetting)storage.Target);
				storage = null;
			}
			private void ValidateOverall() {
				// A term is valid exactly when it has a classification handler. The tip wording
				// follows the mode.
				if (CurrentSelectedUIHandler != null)
					pDisabledTip = null;
				else {
					switch (Outer.Compatibility) {
					case Compatibilities.Modern:
						pDisabledTip = KB.K("The selected value cannot be used for sorting/grouping");
						break;
					case Compatibilities.GroupingOnly:
					case Compatibilities.GroupingWithPageBreaks:
						pDisabledTip = KB.K("The selected value cannot be used for grouping");
						break;
					case Compatibilities.SortingOnly:
						pDisabledTip = KB.K("The selected value cannot be used for sorting");
						break;
					}
				}
				EnabledChanged?.Invoke();
				Notify?.Invoke();
			}
			#region implementation of IBasicDataControl
			public event ControlNotification Notify;
			#region IDisablerProperties
			public Translation.Key Tip => pDisabledTip;
			public event IEnabledChangedEvent EnabledChanged;
			public bool Enabled => pDisabledTip == null;
			#endregion
			#endregion
			#region implement co-containables
			public IContainable AssociatedControl { get; set; }
			#endregion
			/// <summary>
			/// Constructor. The object can be used after construction.
			/// </summary>
			/// <param name="outer">What to represent.</param>
			public SortingGroupingTermPanel(SortingGroupingControl outer) : base(outer.UIFactory.CreatePanel(null)) {
				SetupCenterRowPanel();
				SetRowPanelGaps(4, 0);
				// We need this to ensure that our main panel stretches wide enough that all control terms can get a full size if necessary, else the first one's size is used as the template and some may be cut off
				Arranger.HorizontalInfiniteGrowth = true;
				Outer = outer;
				// The three enablers are created before the field picker is wired up, because its
				// change handler sets DropTermDisabler.
				NotFirstTermEnabler = new SettableDisablerProperties();
				NotLastTermEnabler = new SettableDisablerProperties();
				DropTermDisabler = new SettableDisablerProperties();
				// This part must align with the far end of the search config panel below, hence it comes first
				var TermPanel = PanelHelper.NewLeftColumnPanel(Outer.UIFactory);
				// Outside Modern mode, a grouping panel exists from the start. In
				// GroupingWithPageBreaks it already holds the page-break checkbox before any field
				// is chosen.
				if (Outer.Compatibility != Compatibilities.Modern) {
					GroupingControlGroup = PanelHelper.NewLeftColumnPanel(Outer.UIFactory);
					Add(GroupingControlGroup);
					if (Outer.Compatibility == Compatibilities.GroupingWithPageBreaks) {
						// Checkbox for SimpleGrouping grouping contents
						GroupingControlGroup.Add(CreateGroupingCheckbox(ref ShowPageBreakBetweenElementsControl, KB.K("New page between group values"), initialValue: false));
					}
				}

				// Includes both rows of the UI
				var ConfigContainer = PanelHelper.NewLeftColumnPanel(Outer.UIFactory);
				Add(ConfigContainer);
				ConfigContainer.Add(TermPanel);

				// First, find out what we can select from.
				// For implementation reasons, this needs to exist before we add the handlers (which may recursively modify the
				// nodes) even though it will remain hidden till after.
				FieldPickerControl = Outer.UIFactory.CreateList(ObjectTypeInfo.NonNullUniverse, null, UIListStyles.Showing | UIListStyles.DisplaySingleSelect);
				NodeManager = new TextTreeViewManager(Outer.UIFactory, (ITreeStructuredListComboControl)FieldPickerControl, true);
				var searchValueDefaultUIHandlers = new Dictionary<Translation.Key, UIHandler>();

				// This handler runs on every picker change. Picking the same node again is
				// ignored, so its classification and checkbox settings are not reset.
				FieldPickerControl.Notify += delegate {
					if (FieldPickerControl.ValueStatus == null) {
						Node NewlyChosenNode = (Node) FieldPickerControl.Value;
						if (NewlyChosenNode == CurrentSelectedNode)
							return;
						CurrentSelectedNode = NewlyChosenNode;
						// Both special nodes use the handler with no expression. Result returns
						// the individual-record value for one, and null for the other.
						if (CurrentSelectedNode == IndividualRecordNode) {
							CurrentSelectedValue = Outer.IndividualRecordSearchValue;
							CurrentSelectedUIHandler = IndividualRecordHandler;
						}
						else if (CurrentSelectedNode == NoSubcontentsNode) {
							CurrentSelectedValue = SearchValue.NothingNode;
							CurrentSelectedUIHandler = IndividualRecordHandler;
						}
						else {
							CurrentSelectedValue = outer.SearchValueProvider[CurrentSelectedNode.SearchValueText];
							// Each field choice discards the previous classification control and
							// builds a new one, listing only the handlers that pass
							// CheckSearchValue.
							if (ClassificationControl != null) {
								Remove(ClassificationControl);
								(ClassificationControl as IDisposable)?.Dispose();
								ClassificationControl = null;
							}
							ClassificationControl = Outer.UIFactory.CreateChoiceControl(ObjectTypeInfo.NonNullUniverse, null, null, 1);
							int cct = 0;
							foreach (UIHandler h in UIHandlers.Where(h => CheckSearchValue(CurrentSelectedValue, h))) {
								ClassificationControl.AddChoice(h.ClassificationName, h, null, null);
								++cct;
							}
							// With only one usable classification the choice is not displayed, but
							// it is still kept and used for its value.
							if (cct > 1)
								Add(ClassificationControl);

							// A classification change discards the sort direction and every
							// grouping checkbox. Any checkbox settings made earlier are lost and
							// return to their defaults.
							ClassificationControl.Notify += delegate {
								if (SortingDirectionControl != null) {
									Remove(SortingDirectionControl);
									(SortingDirectionControl as IDisposable)?.Dispose();
									SortingDirectionControl = null;
								}
								if (GroupingControlGroup != null) {
									Remove(GroupingControlGroup);
									(GroupingControlGroup as IDisposable)?.Dispose();
									GroupingControlGroup = null;
									DeleteGroupingCheckbox(ref ShowDocumentMapEntryControl);
									DeleteGroupingCheckbox(ref ShowPageBreakBetweenElementsControl);
									DeleteGroupingCheckbox(ref ShowHeaderControl);
									DeleteGroupingCheckbox(ref ShowPageBreakAfterHeaderControl);
									DeleteGroupingCheckbox(ref ShowPageBreakBeforeFooterControl);
									DeleteGroupingCheckbox(ref ShowFooterControl);
									DeleteGroupingCheckbox(ref ShowInColumnsControl);
								}
								CurrentSelectedUIHandler = (UIHandler) ClassificationControl.Value;
								// A direction control exists only when sorting applies. Result and
								// SetResult read it under the same condition, so the two
								// conditions must stay the same.
								if (CurrentSelectedUIHandler.SupportsSorting && (CurrentSelectedValue.Contexts & SearchValue.SortingContext) != 0) {
									// The direction defaults to Ascending.
									SortingDirectionControl = Outer.UIFactory.CreateChoiceControl(SortingDirectionTypeInfo, null, null, 1);
									SortingDirectionControl.AddChoices(SortingDirectionChoices);
									SortingDirectionControl.Value = SortingGrouping.Orderings.Ascending;

									SortingDirectionControl.Notify += ValidateOverall;
									Add(SortingDirectionControl);
								}
								// Only Modern and GroupingWithPageBreaks create checkboxes. The
								// Result branch for each mode reads exactly the checkboxes created
								// here.
								if (CurrentSelectedUIHandler.SupportsGrouping && (CurrentSelectedValue.Contexts & SearchValue.GroupingContext) != 0) {
									if (outer.Compatibility == Compatibilities.GroupingWithPageBreaks) {
										GroupingControlGroup = PanelHelper.NewLeftColumnPanel(Outer.UIFactory);
										Add(GroupingControlGroup);
										GroupingControlGroup.Add(CreateGroupingCheckbox(ref ShowPageBreakBetweenElementsControl, KB.K("New page between group values"), initialValue: false));
									}
									if (outer.Compatibility == Compatibilities.Modern) {
										GroupingControlGroup = PanelHelper.NewLeftColumnPanel(Outer.UIFactory);
										Add(GroupingControlGroup);
										GroupingControlGroup.Add(CreateGroupingCheckbox(ref ShowDocumentMapEntryControl, KB.K("Make a document map entry for each group")));
										GroupingControlGroup.Add(CreateGroupingCheckbox(ref ShowPageBreakBetweenElementsControl, KB.K("New page between group values"), initialValue: false));
										// Checkboxes for grouping header, footer, and page breaks
										// Position 0: goes by default onto next line
										var headerStuff = PanelHelper.NewMatrixPanel(Outer.UIFactory);
										var hsEnginer = new MatrixPanelArrangerData(headerStuff);
										hsEnginer.Engine.CreateColumns(0, 2, new JustifyingOneDimensionalArranger(new VirtualArray<JustifyingOneDimensionalArranger.Justifications>(hsEnginer.Engine.RowCountProvider, JustifyingOneDimensionalArranger.Justifications.JustifyToStart, 0)));
										hsEnginer.Engine.CreateRows(0, 2, new JustifyingOneDimensionalArranger(new VirtualArray<JustifyingOneDimensionalArranger.Justifications>(hsEnginer.Engine.ColumnCountProvider, JustifyingOneDimensionalArranger.Justifications.Center, 0)));
										headerStuff.Add(CreateGroupingCheckbox(ref ShowHeaderControl, KB.K("Show a header identifying each group")));
										hsEnginer.Engine.Sites[0, 0] = 0;
										headerStuff.Add(CreateGroupingCheckbox(ref ShowPageBreakAfterHeaderControl, KB.K("Start a new page after the group header")));
										hsEnginer.Engine.Sites[0, 1] = 1;
										headerStuff.Add(CreateGroupingCheckbox(ref ShowFooterControl, KB.K("Show a footer containing aggregate values for the records in each group")));
										hsEnginer.Engine.Sites[1, 0] = 2;
										headerStuff.Add(CreateGroupingCheckbox(ref ShowPageBreakBeforeFooterControl, KB.K("Start a new page before the group footer")));
										hsEnginer.Engine.Sites[1, 1] = 3;
										GroupingControlGroup.Add(headerStuff);

										GroupingControlGroup.Add(CreateGroupingCheckbox(ref ShowInColumnsControl, KB.K("Format data in columns for this and all inner groupings")));
									}
								}
								ValidateOverall();
							};
							// Choosing a real field removes the special entries from this term's
							// list.
							// Each entry is forgotten before it goes, as removing it may select another row (under Mono) and run
							// this handler again.
							if (IndividualRecordNode != null) {
								var removed = IndividualRecordNode;
								IndividualRecordNode = null;
								NodeManager.RootNode.Remove(removed);
							}
							// Only the trailing term has a no-subcontents entry. Choosing a real
							// field there unlocks its buttons and appends a new trailing term, so
							// the list keeps growing by one as fields are chosen.
							if (NoSubcontentsNode != null) {
								var removed = NoSubcontentsNode;
								NoSubcontentsNode = null;
								NodeManager.RootNode.Remove(removed);
								DropTermDisabler.Enabled = true;
								outer.CreateTerm();
							}
							ClassificationControl.Value = searchValueDefaultUIHandlers[CurrentSelectedNode.SearchValueText];
						}
					} else {
						// While the picker is invalid, the handler is cleared, so ValidateOverall
						// marks the term disabled.
						CurrentSelectedNode = null;
						CurrentSelectedValue = null;
						CurrentSelectedUIHandler = null;
					}
					ValidateOverall();
				};
				// The tree: every field some classification can use, under its default (most preferred) classification, then the special entries.
				var allNodes = new Dictionary<Translation.Key, Node>();
				foreach (SearchValue sv in Outer.SearchValueProvider.AllSearchableValues) {
					UIHandler h = FindDefaultUIHandler(sv);
					if (h != null) {
						searchValueDefaultUIHandlers[sv.Key] = h;
						MakeNode(sv.Key, sv, allNodes, NodeManager);
					}
				}
				if (Outer.IndividualRecordSearchValue != null)
					NodeManager.RootNode.Add(IndividualRecordNode = new Node(IndividualRecordKey, IndividualRecordKey, IndividualRecordKey));
				Translation.Key noSubcontentsKey = Outer.Compatibility == Compatibilities.Modern ? NoSubcontentsKey : Outer.Compatibility == Compatibilities.SortingOnly ? NoFurtherSortingKey : NoFurtherGroupingKey;
				NodeManager.RootNode.Add(NoSubcontentsNode = new Node(noSubcontentsKey, noSubcontentsKey, noSubcontentsKey));
				CleanRows(NodeManager.RootNode);
				TermPanel.Add(FieldPickerControl);
			}
			public int AvailableValueCount => NodeIndex.Count;
			#region ISortingGroupingTerm
			public void SetPosition(int position, int ntotal) {
				// How this term is positioned is needed when:
				// . we are in SimpleGrouping mode and we need to change summary-only restrictions due to whether we are now the last term
				// . we need to enabled/disable some buttons
				var LocalIsFirstTerm = position == 1;
				var LocalIsLastTerm = position == ntotal - 2;
				if (LocalIsFirstTerm != IsFirstTerm) {
					IsFirstTerm = LocalIsFirstTerm;
					// In the non-Modern modes, the no-subcontents entry is worded differently in
					// the first position ("No Grouping"/"No Sorting") than later ("No Further
					// ..."). It is therefore rebuilt with the new key when first-ness changes.
					if (NoSubcontentsNode != null && Outer.Compatibility != Compatibilities.Modern) {
						// We need to change the whether a single "no subcontents" node is on the list due to whether we are now the first entry
						FieldPickerControl.SuspendValueMembershipCheck = true;
						// The selection is restored only if the old node was selected and valid,
						// so an untouched picker stays unselected.
						bool resetSelection = FieldPickerControl.ValueStatus == null && FieldPickerControl.Value == NoSubcontentsNode;
						NodeManager.RootNode.Remove(NoSubcontentsNode);
						Translation.Key nodeKey =
							Outer.Compatibility == Compatibilities.GroupingOnly || Outer.Compatibility == Compatibilities.GroupingWithPageBreaks ?
							(IsFirstTerm ? NoGroupingKey : NoFurtherGroupingKey) :
							(IsFirstTerm ? NoSortingKey : NoFurtherSortingKey);
						NoSubcontentsNode = new Node(nodeKey, nodeKey, nodeKey);
						// Inserting at 0 keeps this entry at the top of the list.
						NodeManager.RootNode.Insert(0, NoSubcontentsNode);
						if (resetSelection)
							FieldPickerControl.Value = NoSubcontentsNode;
						FieldPickerControl.SuspendValueMembershipCheck = false;
					}
					NotFirstTermEnabler.Enabled = !LocalIsFirstTerm;
				}
				if (LocalIsLastTerm != IsLastTerm) {
					IsLastTerm = LocalIsLastTerm;
					NotLastTermEnabler.Enabled = !IsLastTerm;
				}
			}
			public bool ContainedInColumnarLayout {
				set {
					if (value != pContainedInColumnarLayout) {
						pContainedInColumnarLayout = value;
					}
				}
			}
			#region implement ISortingGroupingTerm.Result
			#region implement UIISortingGroupingTerm.Result.GetSet
			public SortingGrouping Result {
				get {
					if (CurrentSelectedUIHandler == null) {
						// We are not fully filled out
						return null;
					}
					// A field or handler that cannot be sorted gives Unordered. In that case the
					// direction control does not exist and must not be read.
					SortingGrouping.Orderings LocalOrdering = CurrentSelectedUIHandler.SupportsSorting && (CurrentSelectedValue.Contexts & SearchValue.SortingContext) != 0 ? (SortingGrouping.Orderings) SortingDirectionControl.Value : SortingGrouping.Orderings.Unordered;
					if (CurrentSelectedNode == IndividualRecordNode)
						return Outer.IndividualRecordTermValue();
					// The no-subcontents choice contributes nothing. TermsChanged then drops it
					// when it is the trailing term.
					if (CurrentSelectedNode == NoSubcontentsNode)
						return null;
					switch (Outer.Compatibility) {
					// The default case covers Modern. All seven flags come from the checkboxes,
					// which exist whenever this grouping condition holds.
					default:
						if (CurrentSelectedUIHandler.SupportsGrouping && (CurrentSelectedValue.Contexts & SearchValue.GroupingContext) != 0) {
							return new SortingGrouping(CurrentSelectedUIHandler.BuildExpression(CurrentSelectedValue), LocalOrdering, ShowDocumentMapEntryControl.Value,
								ShowPageBreakBetweenElementsControl.Value, ShowHeaderControl.Value, ShowPageBreakAfterHeaderControl.Value,
								ShowPageBreakBeforeFooterControl.Value, ShowFooterControl.Value,
								ShowInColumnsControl.Value);
						} else
							return new SortingGrouping(CurrentSelectedUIHandler.BuildExpression(CurrentSelectedValue), LocalOrdering, false,
								false, false, false, false, false, false);
					// In this mode, only "page break between values" is user controlled. The
					// document map entry, header and footer are always on, and columns are always
					// off.
					case Compatibilities.GroupingWithPageBreaks:
						if (CurrentSelectedUIHandler.SupportsGrouping && (CurrentSelectedValue.Contexts & SearchValue.GroupingContext) != 0) {
							return new SortingGrouping(CurrentSelectedUIHandler.BuildExpression(CurrentSelectedValue), LocalOrdering, true,
								ShowPageBreakBetweenElementsControl.Value, true, false,
								false, true, false);
						} else
							return new SortingGrouping(CurrentSelectedUIHandler.BuildExpression(CurrentSelectedValue), LocalOrdering, false,
								false, false, false, false, false, false);
					// Grouping-only mode always turns on the document map entry, header and
					// footer, with no page breaks or columns.
					case Compatibilities.GroupingOnly:
						return new SortingGrouping(CurrentSelectedUIHandler.BuildExpression(CurrentSelectedValue), LocalOrdering, true,
							false, true, false,
							false, true, false);
					// Sorting-only mode turns off every grouping flag.
					case Compatibilities.SortingOnly:
						return new SortingGrouping(CurrentSelectedUIHandler.BuildExpression(CurrentSelectedValue), LocalOrdering, false,
							false, false, false, false, false, false);

					}
				}
			}

			#endregion
			#endregion
			#region implement UIISortingGroupingTerm.SetResult
			public bool SetResult(SortingGrouping value) {
				// A null value or the overall (keyless) entry is refused, so the caller moves on
				// without using this term.
				if (value == null || value.KeyExpression == null)
					return false;
				// See if we can understand this value. Basically, we have to check all uihandlers to find one
				// which will generate the given sql expression.
				int i = UIHandlers.Length;
				while (--i >= 0) {
					// This checks handlers from the last one down, matching the preference order
					// used for defaults. The first handler whose expression shape matches the
					// value wins.
					if (UIHandlers[i].ExtractFromExpression(value, out SearchValue searchingValue)) {
						// results and columns are both displayed in both kinds
						if (searchingValue == Outer.IndividualRecordSearchValue)
							FieldPickerControl.Value = IndividualRecordNode;
						else {
							// NodeIndex is keyed by search key. A value whose field is not in the
							// tree throws KeyNotFoundException here.
							Node t = NodeIndex[searchingValue.Key];
							// Assigning the picker runs its change handler first, which builds the
							// classification control and may append a trailing term. The control
							// must exist before the classification below is set.
							FieldPickerControl.Value = t;
							ClassificationControl.Value = UIHandlers[i];
							// Unordered is not written, so the direction control keeps its
							// Ascending default.
							if (CurrentSelectedUIHandler.SupportsSorting && (CurrentSelectedValue.Contexts & SearchValue.SortingContext) != 0 && value.Ordering != SortingGrouping.Orderings.Unordered) {
								SortingDirectionControl.Value = value.Ordering;
							}
							if (CurrentSelectedUIHandler.SupportsGrouping && (CurrentSelectedValue.Contexts & SearchValue.GroupingContext) != 0) {
								// In GroupingWithPageBreaks only the page-break checkbox exists.
								// The remaining flags are applied in Modern mode only.
								if (Outer.Compatibility == Compatibilities.Modern || Outer.Compatibility == Compatibilities.GroupingWithPageBreaks) {
									ShowPageBreakBetweenElementsControl.Value = value.PageBreakBetweenElements;
									if (Outer.Compatibility == Compatibilities.Modern) {
										ShowDocumentMapEntryControl.Value = value.DocumentMapEntry;

										ShowHeaderControl.Value = value.Header;
										ShowPageBreakAfterHeaderControl.Value = value.PageBreakAfterHeader;
										ShowPageBreakBeforeFooterControl.Value = value.PageBreakBeforeFooter;
										ShowFooterControl.Value = value.Footer;
										ShowInColumnsControl.Value = value.ColumnarLayout;
									}
								}
							}
						}
						return true;
					}
				}
				return false;
			}
			#endregion SetResult
			#region implement UIISortingGroupingTerm.SetNoSubcontent
			public void SetNoSubcontent() {
				FieldPickerControl.Value = NoSubcontentsNode;
			}
			#endregion
			#endregion
			#region UISavedSetting
			public void IndicateSavedSetting() {
				// Indicate which pulldowns were changed from their saved settings
				((UIForegroundColour)FieldPickerControl).ForegroundColour = UIFactorySettings.SettingIndicatorForegroundColour;
				if (ClassificationControl != null)
					ClassificationControl.ForegroundColour = UIFactorySettings.SettingIndicatorForegroundColour;
				if (SortingDirectionControl != null)
					SortingDirectionControl.ForegroundColour = UIFactorySettings.SettingIndicatorForegroundColour;
				foreach (var c in groupingCheckboxes)
					c.IndicateSavedSetting();
			}
			#endregion
			private static readonly Exception MustShowSomethingError = new GeneralException(KB.K("A group which hides its contents must show summary footers"));
			private static readonly Exception CannotGroupIndividualRecordError = new GeneralException(KB.K("A group which hides its contents cannot contain additional grouping or sorting"));
			private static readonly Exception CannotExitColumnarError = new GeneralException(KB.K("An outer grouping level in column layout requires that this group's contents also be in column layout"));
			/// <summary>
			/// This describes one alternative where we have to report something in words.
			/// </summary>
			public class UIHandler {
				public delegate bool AppropriateSearchValueChecker(SearchValue searchValue);
				public delegate Exception OverallValidator(TypeInfo.TypeInfo sourceType, object[] parameterValues);
				/// <summary>
				/// This is our standin for the column we are classifying.
				/// </summary>
				public static readonly SqlExpression SourcePlaceholder = SqlExpression.Object(ObjectTypeInfo.Universe, GeneralKeyBuilder.I(@"SourcePlaceholder"));

				public readonly Translation.Key ClassificationName;
				/// <summary>
				/// Non-null for handlers with a fixed expression portion (eg. ClassifyDateTimeByTimeSpan, SimpleTypeToString)
				/// </summary>
				public readonly SqlExpression ClassifiedExpression;
				public readonly bool SupportsSorting;
				public readonly bool SupportsGrouping;
				/// <summary>
				/// This flag is stored but not read anywhere in the code shown.
				/// </summary>
				public readonly bool ShouldBeClassifiedForGrouping;
				public readonly AppropriateSearchValueChecker SearchValueChecker;
				/// <summary>
				/// Construct our handler object.
				/// </summary>
				/// <param name="searchValueChecker">The function verifying that a selected search key applies to this classificaation.</param>
				/// <param name="classificationName">How we will be refered to in the UI.</param>
				/// <param name="classifiedExpression">The result of the classification on the expression.  If null, it
				/// indicates that the search key on it's own has already been classified and the term is just its raw value.</param>
				/// <param name="supportsSorting">true if we support sorting on the resulting value</param>
				/// <param name="supportsGrouping">true if we support grouping by the resulting value.</param>
				/// <param name="shouldBeClassifiedForGrouping"> true if we support sorting on the resulting value.</param>
				public UIHandler(AppropriateSearchValueChecker searchValueChecker, Translation.Key classificationName, SqlExpression classifiedExpression, bool supportsSorting = true, bool supportsGrouping = true, bool shouldBeClassifiedForGrouping = true) {
					SearchValueChecker = searchValueChecker;
					ClassificationName = classificationName;
					ClassifiedExpression = classifiedExpression;
					SupportsSorting = supportsSorting;
					SupportsGrouping = supportsGrouping;
					ShouldBeClassifiedForGrouping = shouldBeClassifiedForGrouping;
				}
				public SqlExpression BuildExpression(SearchValue sv) {
					var sourceList = new Dictionary<SqlExpression, SqlExpression> {
						{ SourcePlaceholder, SqlExpression.CustomLeafNode(sv) }
					};
					// A null ClassifiedExpression gives null. Only the special individual-record
					// handler has one.
					return ClassifiedExpression?.SubstituteNodes(sourceList);
				}
				public bool ExtractFromExpression(SortingGrouping g, out SearchValue sv) {
					sv = null;

					// The source placeholder is the only place the two expressions may differ.
					// Every difference must bind it to the same SearchValue, otherwise the value
					// does not belong to this handler.
					var compared = SqlExpression.CompareExpressions(ClassifiedExpression, g.KeyExpression);
					for (int i = compared.Count; --i >= 0;) {
						if (compared[i].Key == SourcePlaceholder && compared[i].Value.Op == SqlExpression.OpName.CustomLeafNode && compared[i].Value.CustomLeafValue is SearchValue result) {
							if (sv == null)
								sv = result;
							else if (sv != result)
								return false;
							continue;
						}
						return false;
					}
					// An expression equal to the template, with no field bound, is refused. So is
					// a bound field that fails this handler's type check.
					if (sv == null)
						return false;
					return SearchValueChecker(sv);
				}
			}
			public class Node : TextTreeViewManager.Node, IDisablerProperties {
				/// <summary>
				/// This is just a flag that says whether this node is "interesting" per the UIHandlerPositions above.
				/// </summary>
				public Translation.Key SearchValueText;
				/// <summary>
				/// The text we are known by when in a collapsed state. This is independent of UI context
				/// when it matters, because it is the collapsed text of an entry higher in the hierarchy.
				/// </summary>
				private Translation.Key pDroppedText;
				/// <summary>
				/// The text we are known by when in an expanded state. This is independent of UI context
				/// when it matters. This is the full English text.
				/// </summary>
				private Translation.Key pFullText;
				/// <summary>
				/// Construct a Node (possibly for a classification), initializing base text from it.
				/// </summary>
				/// <param name="text">The label of the Node in a dropped state</param>
				/// <param name="fullText">The label of the Node as shown when expanded</param>
				/// <param name="searchValueText">The search key this represents if any, else null.</param>
				public Node(Translation.Key text, Translation.Key fullText, Translation.Key searchValueText) {
					DroppedText = text;
					FullText = fullText;
					SearchValueText = searchValueText;
					Expanded = false;
				}
				public Translation.Key DroppedText {
					get {
						return pDroppedText;
					}

					set {
						pDroppedText = value;
						// A different UI context may be involved, but we know the DroppedText is always the same as Text for all contexts.
						Text = value.Translate();
					}
				}
				public Translation.Key FullText {
					get {
						return pFullText;
					}

					set {
						pFullText = value;
						ClosedText = pFullText.Translate();
					}
				}
				#region IDisablerProperties
				public Translation.Key Tip => SearchValueText == null ? KB.K("There is no value associated with this entry") : null;
				/// <summary>
				/// Nodes that are only containers have no search key and cannot be selected.
				/// </summary>
				public bool Enabled => SearchValueText != null;
				public event IEnabledChangedEvent EnabledChanged { add { } remove { } }
				#endregion
			}
		}
		#endregion SortingGroupingTermPanel
		#region implement data control
		/// <summary>
		/// This counts the fields offered by the first user term. Every term builds its tree from
		/// the same provider.
		/// </summary>
		public int AvailableValueCount => ((SortingGroupingTermPanel) Terms[1]).AvailableValueCount;
		public SortingGrouping OverallTermValue(bool footer) => SortingGrouping.OverallGrouping(false, false, footer);
		/// <summary>
		/// An individual-record term has no sort order and shows only the header flag, which is the
		/// fifth argument.
		/// </summary>
		public SortingGrouping IndividualRecordTermValue() => new SortingGrouping(SqlExpression.CustomLeafNode(IndividualRecordSearchValue), SortingGrouping.Orderings.Unordered, false, false, true, false, false, false, false);
		/// <summary>
		/// The name written here must match what CalleeFromStream compares against, so stored
		/// sorting and grouping values can be read back.
		/// </summary>
		internal static void CalleeToStream(BinaryWriter writer, ICallable callable) {
			if (callable == DateTimeMonthlyClassifier)
				writer.Write(SortingGroupingControl.ClassifyDateByMonthCallee.StaticName);
			else if (callable == DateTimeTimeClassifier)
				writer.Write(SortingGroupingControl.ClassifyDateByTimeCallee.StaticName);
			else
				throw new NotImplementedException(GeneralKeyBuilder.I(@"Unable to serialize callee in SearchTerm"));
		}
		internal static ICallable CalleeFromStream(BinaryReader reader) {
			var callee = reader.ReadString();
			if (callee == ClassifyDateByMonthCallee.StaticName)
				return DateTimeMonthlyClassifier;
			if (callee == ClassifyDateByTimeCallee.StaticName)
				return DateTimeTimeClassifier;
			// An unknown name is an error rather than being skipped, so a stream cannot silently
			// lose its date bucketing.
			throw new NotImplementedException(GeneralKeyBuilder.I(@"Unable to deserialize callee in SearchTerm"));
		}

		public object Value {
			get {
				// An invalid configuration is raised as an exception on read, not returned as a
				// partial array.
				if (pValueStatus != null)
					throw pValueStatus;
				return pValue;
			}
			set {
				try {
					InSetValue = true;
					// We leave the key over term in place always, and therefore any amount greater than 2 means we have to remove some
					while (Terms.Count > 2) {
						DropTerm(Terms[1]);
					}
					SortingGrouping[] newProposedValue = (SortingGrouping[]) value;
					int i;
					int localTermNumber = 0;
					// An entry that the current term does not accept is skipped without moving on,
					// so the overall entry and any unusable entries are passed over.
					for (i = 0; i < newProposedValue.Length; ++i) {
						if (Terms[localTermNumber].SetResult(newProposedValue[i]))
							++localTermNumber;
					}
					// If there are more terms, follow them by a term which will give the indication that there are
					// no further subgroups. Next time around, we may add more terms.
					if (localTermNumber < Terms.Count) {
						// If afterwards we are missing any further entries, we need to create final term indicating the lack thereof
						Terms[localTermNumber].SetNoSubcontent();
					}
				} finally {
					// The flag is cleared in finally, so a failed assignment does not leave the
					// control stuck with its value never rebuilt.
					InSetValue = false;
				}
				// This single rebuild after the loop produces the array and the status for
				// everything that was just applied.
				TermsChanged();
			}
		}
		#region implementation of IBasicDataControl

		public event ControlNotification Notify;
		/// <summary>
		/// Return true if value is in progress of being modifed
		/// </summary>
		private bool InSetValue = false;
		/// <summary>
		/// Contains the list of valid sorting expressions if pValueStatus is null and pValue is not null
		/// Contains pValueStatus if invalid
		/// </summary>
		private SortingGrouping[] pValue;
		/// <summary>
		/// If non-null, contains an exception describing why the value is bad.
		/// </summary>
		private System.Exception pValueStatus;
		public TypeInfo.TypeInfo TypeInfo => ObjectTypeInfo.Universe;

		public System.Exception ValueWarning {
			get {
				// Any invalid state is raised as an exception here, not returned as a warning.
				if (ValueStatus != null)
					throw ValueStatus;
				return null;
			}
		}

		public System.Exception ValueStatus => pValueStatus;

		/// <summary>
		/// The backing store for <see cref="SuppressNotification"/>. Only set for the duration of program-initiated assignment to <see cref="Value"/>.
		/// </summary>
		private bool pSuppressNotification;
		/// <summary>
		/// Get or Set whether a Notification will be sent when our Notify points to anything after a program initiated update
		/// and everything is sane again.
		/// </summary>
		public bool SuppressNotification {
			get {
				return pSuppressNotification;
			}
			set {
				pSuppressNotification = value;
			}
		}

		#endregion
		#endregion
		#region UISavedSetting
		public void IndicateSavedSetting() {
			// Call this on any IDataControl
			Notify += delegate {
				foreach (ISortingGroupingTerm t in Terms) {
					if (t is UISavedSetting s)
						s.IndicateSavedSetting();
				}
			};
			// This raises the event at once, so the colours are applied immediately as well as
			// after later changes.
			Notify();
		}
		#endregion
		#region ISortingGroupingTerm
		/// <summary>
		/// The operations common to the overall term and the individual sorting/grouping terms.
		/// </summary>
		private interface ISortingGroupingTerm : IDisposable, IContainable, IArrangeableProvider {
			void SetPosition(int position, int ntotal);
			bool ContainedInColumnarLayout {
				set;
			}
			SortingGrouping Result { get; }
			/// <summary>
			/// Returns false if value not applicable here.
			/// </summary>
			/// <param name="value"></param>
			bool SetResult(SortingGrouping value);
			void SetNoSubcontent();
			bool Enabled { get; }
			event ControlNotification Notify;
			IContainable AssociatedControl { get; set; }
		}
		/// <summary>
		/// The contexts in which a search value may be used.
		/// </summary>
		[Flags]
		public enum Contexts {
			Sorting = 1,
			Grouping = 2
		}
		/// <summary>
		/// Determines which UIHandler (and hence appropriate portions of the UI) to ignore.
		/// Modern = the full set of sorting and grouping options.
		/// SortingOnly = terms are used only for ordering the output by the desired key.
		/// GroupingOnly = terms are used only for grouping.
		/// GroupingWithPageBreaks = terms are used for grouping, optionally with page breaks between group values.
		/// </summary>
		public enum Compatibilities {
			/// <summary>
			/// Modern is the constructor default. In this mode a field is usable when it supports
			/// either sorting or grouping.
			/// </summary>
			Modern,
			SortingOnly,
			GroupingOnly,
			GroupingWithPageBreaks
		}
		#endregion
	}
}
