using System;
using System.Collections.Generic;

using Dalsavik.Libraries;
using Dalsavik.Libraries.DataFlow;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.XAF.Database.Layout;
using Dalsavik.Libraries.XAF.UI;

namespace Dalsavik.Libraries.Presentation { 
	public partial class BrowseLogic : CommonLogic {
		public CommonLogicBase.ContainerNodeContent
		ProcessDColsForPanel(
			DCol.Layouts					forLayouts,
			bool							allHidden,
			DBI_Path                        viewHiddenPath,
			int								viewIndex
		 )
			{
			var applicationWithCustomizations = Application.Instance.QueryInterface<IApplicationWithCustomizations>();
			return TraverseLayoutNodesCreatingControls(
					null,
					CompositeViews[viewIndex].EditTbl.Columns,
					delegate(TblLayoutNode node, TraversalVisibility visibility) {
						DCol	dcol=TblLayoutNode.GetDCol(node);

						// Anything we can't display at all we leave out
						if (dcol == null)
							return TraversalVisibility.Omit;
						// Nodes with no layout bit in common with the requested layouts are
						// dropped entirely, not merely hidden.
						if (((GetLayoutVisibility(node, dcol) & forLayouts) == 0))
							return TraversalVisibility.Omit;
						// When the view can only show primary records, columns whose path is
						// already fixed by the filter are hidden, as their value would be the same
						// on every row.
						if (!ViewMightShowSecondaryRecords[viewIndex]) {
							if (node is TblColumnNode col) {
								if (nodePathInFilter(MapContextPathToTblPath(col.Path, col.RecordSet), viewIndex)) { 
									return TraversalVisibility.Hide;
								}
							}
						}
						// If we have a leaf node and a customizer, control visibility of the leaf node with the customizer.
						if (node is TblLeafNode && applicationWithCustomizations != null && applicationWithCustomizations.Enabler.Enabled &&
							!applicationWithCustomizations.GetTblLeafNodeVisibility(LeafNodeVisibilityIdentification(node, CompositeViews[viewIndex].EditTbl)))
							return TraversalVisibility.Hide;
						// A node is shown only if its parent traversal is normal and the node
						// itself is marked Visible; anything else is kept but hidden.
						if (visibility != TraversalVisibility.Normal || node.Visibility != Tbl.Visibilities.Visible)
							return TraversalVisibility.Hide;
						return TraversalVisibility.Normal;
					},
					delegate(TblLeafNode leafNode, TraversalVisibility nodeVisibility, Key labelContext) {
						return CreateAndBindControl(leafNode, nodeVisibility, viewHiddenPath, viewIndex, labelContext);
					},
				allHidden ? TraversalVisibility.Hide : TraversalVisibility.Normal, null);
			}

		public CommonLogicBase.ContainerNodeContent
		ProcessDColsForExportedCommands(
			DCol.Layouts									forLayouts,
			DBI_Path                                        viewHiddenPath,
			int												viewIndex
		) {
			var applicationWithCustomizations = Application.Instance.QueryInterface<IApplicationWithCustomizations>();
			return TraverseLayoutNodesCreatingControls(null,
				CompositeViews[viewIndex].EditTbl.Columns,
				delegate (TblLayoutNode node, TraversalVisibility visibility) {
					DCol dcol = TblLayoutNode.GetDCol(node);

					// Anything we can't display at all we leave out
					if (dcol == null)
						return TraversalVisibility.Omit;
					if ((GetLayoutVisibility(node, dcol) & forLayouts) == 0)
						return TraversalVisibility.Omit;
					if (!ViewMightShowSecondaryRecords[viewIndex]) {
						if (node is TblColumnNode col) {
							if (nodePathInFilter(MapContextPathToTblPath(col.Path, col.RecordSet), viewIndex)) {
								return TraversalVisibility.Hide;
							}
						}
					}
					// If we have a leaf node and a customizer, control visibility of the leaf node with the customizer.
					if (node is TblLeafNode && applicationWithCustomizations != null && applicationWithCustomizations.Enabler.Enabled &&
						!applicationWithCustomizations.GetTblLeafNodeVisibility(LeafNodeVisibilityIdentification(node, CompositeViews[viewIndex].EditTbl)))
						return TraversalVisibility.Hide;
					if (visibility != TraversalVisibility.Normal || node.Visibility != Tbl.Visibilities.Visible)
						return TraversalVisibility.Hide;
					return TraversalVisibility.Normal; 
			},
				(TblLeafNode leafNode, TraversalVisibility nodeVisibility, Key labelContext) => {
					// Only hidden browsettes are created here; returning null means no control is
					// produced for the leaf.
					CreateAndBindHiddenBrowsettes(leafNode, nodeVisibility, viewHiddenPath, viewIndex);
					return null;
				},
				TraversalVisibility.Normal, null);
		}

		/// <summary>
		/// Computes where the given node will be displayed.
		/// </summary>
		/// <param name="node">The node for which we want visibility information.</param>
		/// <param name="dcol">The DCol associated with the <paramref name="node"/>.</param>
		/// <returns>A value indicating what displayer the given node's displayed results belong in.</returns>
		public DCol.Layouts
		GetLayoutVisibility(
			TblLayoutNode   node,
			DCol            dcol
			) {
			// An explicit layout on the DCol wins. Otherwise nodes showing references go to the
			// browsette area, containers get every layout bit so they survive any layout filter,
			// and other nodes go to the non-browsette area.
			var result = dcol.Layout & DCol.Layouts.VisibilityMask;
			if (result != 0)
				return result;
			if (Fmt.GetShowReferences(node) != null || Fmt.GetShowReferences(dcol) != null)
				return DCol.Layouts.VisibleInBrowsetteArea;
			if (node is TblContainerNode)
				return DCol.Layouts.VisibilityMask;
			return DCol.Layouts.VisibleInNonBrowsetteArea;
		}

		public void ControlCreationCompleted() {
			ControlCreationCompletedNotificationRecipients?.Invoke();
		}

		/// <summary>
		/// Gives the sink for the given init event target.
		/// </summary>
		/// <param name="initTarget">The init event target for which to obtain the sink.</param>
		/// <returns>The tagged filter, control sink or sub-browser sink addressed by the given init event target.</returns>
		public Sink GetSinkForInit(BrowserInitTarget initTarget) {
			var bft = initTarget as BrowserFilterTarget;
			var ct = initTarget as ControlTarget;
			var istb = initTarget as InSubBrowserTarget;
			// Exactly one target kind is expected; any other kind of target is rejected with
			// ArgumentException.
			if (bft != null)
				return TaggedFilters[bft.FilterIdTagInBrowser];
			else if (ct != null)
				return BrowseUI.GetControlSink(ct.IdTag);
			else if (istb != null)
				return BrowseUI.GetSubBrowserSink(istb.PickerIdTagInEditor, istb.TargetWithinPicker);
			throw new ArgumentException();
		}

		/// <summary>
		/// Get the data source corresponding to the given identifier.
		/// </summary>
		/// <param name="Id">The identifier of the layout node whose browser logic supplies the source.</param>
		/// <param name="valInSubBrowser">The value init semantic to use in controlling the obtained source.</param>
		/// <param name="viewIndex">The index of the view being manipulated.</param>
		/// <param name="needsContext">Indicates if the source found requires the browser context or not.</param>
		/// <returns>The source obtained from the node's browser logic.</returns>
		public Source GetSubBrowserSource(object Id, BrowserInitValue valInSubBrowser, int viewIndex, out bool needsContext) {
			TblLayoutNodeInfo n = (TblLayoutNodeInfo)TblLeafNodeInfoCollection.FindById(Id);
			needsContext = n.NeedsContext;
			bool dummyIsChanging;
			// The view index is not passed on; -1 is used in its place.
			return valInSubBrowser.GetSourceForInit(n.BrowserLogic, -1, out dummyIsChanging);
		}

		/// <summary>
		/// Get notifying data source corresponding to the given identifier.
		/// </summary>
		/// <param name="Id">The identifier of the layout node whose browser logic supplies the source.</param>
		/// <param name="valInSubBrowser">The value init semantic to use in controlling the obtained source.</param>
		/// <param name="viewIndex">The index of the view being manipulated.</param>
		/// <returns>The notifying source obtained from the node's browser logic.</returns>
		public NotifyingSource GetSubBrowserNotifyingSource(object Id, BrowserInitValue valInSubBrowser, int viewIndex) {
			TblLayoutNodeInfo n = (TblLayoutNodeInfo)TblLeafNodeInfoCollection.FindById(Id);
			return valInSubBrowser.GetNotifyingSourceForInit(n.BrowserLogic, -1);
		}
		#region Core Logic
		private Source GetEditRecordLinkageSource(int viewIndex) {
			return GetTblPathDisplaySource(CompositeViews[viewIndex].EditRecordLinkagePath, viewIndex);
		}
		private Source GetHiddenColumnSource(int viewIndex) {
			CompositeView view = CompositeViews[viewIndex];
			// Without a schema or a hidden-column path the view has no hidden-record source and
			// null is returned.
			return view.EditTbl.Schema == null || view.EditTbl.Schema.PathToHiddenColumn == null ? null : GetTblPathDisplaySource(MapContextPathToTblPath(view.EditTbl.Schema.PathToHiddenColumn, 0), viewIndex);
		}
		private Source GetLastUpdateColumnSource(int viewIndex) {
			CompositeView view = CompositeViews[viewIndex];
			return view.EditTbl.Schema == null || view.EditTbl.Schema.PathToLastUpdateColumn == null ? null : GetTblPathDisplaySource(MapContextPathToTblPath(view.EditTbl.Schema.PathToLastUpdateColumn, 0), viewIndex);
		}
		private Source GetParentSource(int viewIndex) {
			// The parent source comes from the first of these that is set: the view's parent path,
			// the view's parent expression, then the tree argument's parent link path; null if
			// none is.
			DBI_Path parentPath = CompositeViews[viewIndex].ParentPath;
			if (parentPath != null)
				return GetTblPathDisplaySource(parentPath, viewIndex);
			SqlExpression parentExpression = CompositeViews[viewIndex].ParentExpression;
			if (parentExpression != null)
				return GetTblSqlExpressionSource(parentExpression);
			if (TreeStructuredBTblArg.ParentLinkPath != null)
				return GetTblPathDisplaySource(TreeStructuredBTblArg.ParentLinkPath, viewIndex);

			return null;
		}
		#endregion

		#region Filters
		public abstract class Filter {
			private SqlExpression pServerFilter;
			public SqlExpression ServerFilter {
				get {
					// The inner filter is computed once and cached until NotifyServerFilterChanged
					// clears it; a null inner result means "no restriction" and is stored as a
					// constant true, so callers never receive null.
					if (pServerFilter == null)
						pServerFilter = InnerServerFilter;
					if (pServerFilter == null)
						pServerFilter = SqlExpression.Constant(true);
					return pServerFilter;
				}
			}
			/// <summary>
			/// Evaluated when <see cref="ServerFilter"/> is requested and no cached value exists; <c>null</c> when the filter has no restrictions.
			/// </summary>
			protected abstract SqlExpression InnerServerFilter { get; }
			/// <summary>
			/// FilterChanged is raised whenever the <see cref="ServerFilter"/> value obtained from this object can be different than it was prior to the call.
			/// FilterChanged is triggered by changes of some of the filter's arguments.
			/// </summary>
			public readonly WeakEvent<FiltersChangedHandler> FilterChanged = new WeakEvent<FiltersChangedHandler>();
			protected void NotifyServerFilterChanged() {
				// The cache must be cleared before handlers run, so that handlers reading
				// ServerFilter get the new value rather than the stale one.
				pServerFilter = null;
				FilterChanged.ForEach(delegate (FiltersChangedHandler h) { h(); });
			}
		}
		public abstract class FormScopedFilter : Filter {
		}

		public class FilterParameter : NotifyingStoredValue {
			public FilterParameter(TypeInfo.TypeInfo parameterType, object parameterInitialValue)
				: base(parameterType) {
				// The initial value is set through the base class before any handler can be
				// attached, so construction raises no ParameterChanged.
				base.SetValue(parameterInitialValue);
			}
			public event FiltersChangedHandler ParameterChanged;
			protected override void DoNotify() {
				// Filter handlers run before the base notification.
				ParameterChanged?.Invoke();
				base.DoNotify();
			}
		}

		/// <summary>
		/// It allows filters to be defined using <see cref="SqlExpression"/>s.
		/// </summary>
		public class ExpressionFilter : Filter {
			private SqlExpression pFilterExpression;

			public ExpressionFilter(SqlExpression filterExpression) {
				// Walking the leaves here subscribes this filter to every FilterParameter and
				// data-flow source in the expression, so a change in any of them clears the cached
				// ServerFilter; the subscriptions are made once, at construction.
				pFilterExpression = filterExpression.TransformLeafNodes(new AddSourceChangeNotifications(this), 0);
			}

			protected override SqlExpression InnerServerFilter {
				get {
					// Each read replaces parameters and sources with constants holding their
					// current values, so the returned expression is a snapshot and does not follow
					// later changes by itself.
					return pFilterExpression.TransformLeafNodes(new CrystallizeSourceValues(), 0);
				}
			}

			private class AddSourceChangeNotifications : SqlExpression.ILeafTransformation {
				private readonly ExpressionFilter Filter;
				public AddSourceChangeNotifications(ExpressionFilter filter) {
					Filter = filter;
				}
				public SqlExpression CustomLeafNode(object customLeafValue, TypeInfo.TypeInfo resultType, int currentScopeDepth) {
					if (!(customLeafValue is FilterParameter fp))
						return null;
					fp.ParameterChanged += Filter.NotifyServerFilterChanged;
					return null;
				}
				public SqlExpression Path(DBI_Path path, int currentScopeDepth, int netScopeDepth) {
					return null;
				}
				public SqlExpression DataFlowSource(Source dataFlowSource, int currentScopeDepth) {
					((NotifyingSource)dataFlowSource).Notify += Filter.NotifyServerFilterChanged;
					return null;
				}
			}

			private class CrystallizeSourceValues : SqlExpression.ILeafTransformation {
				public CrystallizeSourceValues() {
				}
				public SqlExpression CustomLeafNode(object customLeafValue, TypeInfo.TypeInfo resultType, int currentScopeDepth) {
					return customLeafValue is FilterParameter fp ? SqlExpression.Constant(fp.GetValue()) : null;
				}
				public SqlExpression Path(DBI_Path path, int currentScopeDepth, int netScopeDepth) {
					return null;
				}
				public SqlExpression DataFlowSource(Source dataFlowSource, int currentScopeDepth) {
					return SqlExpression.Constant(dataFlowSource.GetValue());
				}
			}
		}
		/// <summary>
		/// A filter which compares the value at the given TblPath with the value of the comparison parameter,
		/// i.e. true when the value at the given TblPath is equal to the value of
		/// the parameter. If resultIfValueIsNull is <code>false</code> and comparison value is <code>null</code>, returns <code>false</code>;
		/// if it is <code>true</code>, records whose value at TblPath is <code>null</code> also pass.
		/// </summary>
		public class PathValueFilter : Filter {
			public readonly FilterParameter ComparisonValueParameter;
			public readonly DBI_Path TblPath;
			private readonly bool ResultIfValueIsNull;
			public PathValueFilter(DBI_Path tblPath, bool resultIfValueIsNull)
				: this(tblPath, resultIfValueIsNull, new FilterParameter(tblPath.ReferencedColumn.EffectiveType.UnionCompatible(NullTypeInfo.Universe), null)) {
			}
			private PathValueFilter(DBI_Path tblPath, bool resultIfValueIsNull, FilterParameter parameter) {
				ComparisonValueParameter = parameter;
				ComparisonValueParameter.ParameterChanged += NotifyServerFilterChanged;
				ResultIfValueIsNull = resultIfValueIsNull;
				TblPath = tblPath;
			}
			/// <summary>
			/// Finds out whether or not this filter guarantees it will force the given path to a constant value.
			/// This is only the case if the <see cref="ResultIfValueIsNull"/> argument was passed as false and the TblPath of this object is a prefix
			/// of the given path.
			/// </summary>
			/// <param name="testPath">The path to test for the filter's effect on it.</param>
			/// <returns>True if the filter will always force <paramref name="testPath"/> to a constant; see <see cref="ComparisonValueParameter"/>.</returns>
			public bool ForcesPathConstant(DBI_Path testPath) {
				// Only a filter that rejects nulls pins the path; with nulls allowed, records may
				// still carry null at that path.
				return !ResultIfValueIsNull && testPath.HasPrefix(this.TblPath);
			}
			protected override SqlExpression InnerServerFilter {
				get {
					object comparisonValue = ComparisonValueParameter.GetValue();
					// A null comparison value either rejects every record or, when nulls are
					// allowed to pass, applies no restriction at all.
					if (comparisonValue == null) {
						if (!ResultIfValueIsNull)
							return SqlExpression.Constant(false);
						else
							return null;
					}
					SqlExpression filterCondition;
					// Booleans use IsTrue/IsFalse rather than equality with a constant.
					if (comparisonValue is bool) {
						if ((bool)comparisonValue)
							filterCondition = new SqlExpression(TblPath).IsTrue();
						else
							filterCondition = new SqlExpression(TblPath).IsFalse();
					}
					else
						filterCondition = new SqlExpression(TblPath).Eq(SqlExpression.Constant(comparisonValue));
					// With ResultIfValueIsNull, a comparison value of 5 yields "path = 5 OR path
					// IS NULL".
					if (ResultIfValueIsNull)
						filterCondition = filterCondition.Or(new SqlExpression(TblPath).IsNull());
					return filterCondition;
				}
			}
		}

		private class HandleHiddenRecordsFilter : FormScopedFilter {
			private readonly SqlExpression FilterExpression;
			public readonly FilterParameter EnabledParameter;
			public HandleHiddenRecordsFilter(DBI_Path hiddenPath, bool initialActiveOnlyValue) {
				EnabledParameter = new FilterParameter(BoolTypeInfo.NonNullUniverse, initialActiveOnlyValue);
				EnabledParameter.ParameterChanged += NotifyServerFilterChanged;
				FilterExpression = new SqlExpression(hiddenPath).IsNull();
			}

			protected override SqlExpression InnerServerFilter {
				get {
					// When enabled, only records whose hidden-column path is null pass; disabled
					// applies no restriction.
					return (bool)EnabledParameter.GetValue() ? FilterExpression : null;
				}
			}
		}
		public  class HandleLastUpdateRecordsFilter : FormScopedFilter {
			private readonly WeakEvent<UserChangeNotification>.Handler LastUpdateFilterChangedHandler;
			private readonly SqlExpression LastUpdatePathExpression;
			private readonly IApplicationWithLastUpdateFilter LastUpdateFilterProvider;
			public readonly FilterParameter EnabledParameter;
			public HandleLastUpdateRecordsFilter(DBI_Path lastUpdatePath, bool initialActiveOnlyValue, IApplicationWithLastUpdateFilter lastUpdateFilterProvider) {
				LastUpdateFilterProvider = lastUpdateFilterProvider;
				LastUpdateFilterChangedHandler = WeakEvent<UserChangeNotification>.MakeHandler(NotifyServerFilterChanged);
				LastUpdateFilterProvider.LastUpdateFilterChangeNotify.Add(LastUpdateFilterChangedHandler);
				EnabledParameter = new FilterParameter(BoolTypeInfo.NonNullUniverse, initialActiveOnlyValue);
				EnabledParameter.ParameterChanged += NotifyServerFilterChanged;
				LastUpdatePathExpression = new SqlExpression(lastUpdatePath);
			}

			protected override SqlExpression InnerServerFilter {
				get {
					// When enabled, records with no last-update value always pass; the provider's
					// condition only narrows records that have one. A change in the provider
					// raises FilterChanged through the weak handler added in the constructor.
					return (bool)EnabledParameter.GetValue() ? LastUpdatePathExpression.IsNull().Or(LastUpdateFilterProvider.GetLastUpdateFilter(LastUpdatePathExpression)) : null;
				}
			}
		}
		/// <summary>
		/// A filter which can be enabled or disabled is implemented using this class.
		/// </summary>
		public class DisableableFilter : Filter {
			public readonly FilterParameter EnabledParameter;
			internal readonly Filter ControlledFilter;
			private readonly WeakEvent<FiltersChangedHandler>.Handler ControlledFilterChangeHandler;
			public DisableableFilter(Filter controlledFilter, bool initiallyEnabled)
				: this(controlledFilter, new FilterParameter(BoolTypeInfo.NonNullUniverse, initiallyEnabled)) {
			}
			private DisableableFilter(Filter controlledFilter, FilterParameter parameter) {
				EnabledParameter = parameter;
				EnabledParameter.ParameterChanged += NotifyServerFilterChanged;
				ControlledFilterChangeHandler = WeakEvent<FiltersChangedHandler>.MakeHandler(
					delegate {
						// A change in the controlled filter is passed on only while enabled; while
						// disabled this filter's value stays constant true regardless.
						if ((bool)EnabledParameter.GetValue())
							NotifyServerFilterChanged();
					});
				ControlledFilter = controlledFilter;
				ControlledFilter.FilterChanged.Add(ControlledFilterChangeHandler);
			}

			protected override SqlExpression InnerServerFilter {
				get {
					// Disabled returns a constant true rather than null; both mean no restriction
					// to ServerFilter.
					return (bool)EnabledParameter.GetValue() ? ControlledFilter.ServerFilter : SqlExpression.Constant(true);
				}
			}
		}

		#endregion

		#region Browser Initialization Support
		private class ConstantIfSelection : Source, Handler {
			private Positioner Positioner;
			private object ValueIfSelection;
			private TypeInfo.TypeInfo pTypeInfo;
			public ConstantIfSelection(Positioner p, TypeInfo.TypeInfo tinfo, object valueIfSelection) {
				this.Positioner = p;
				this.pTypeInfo = tinfo;
				this.ValueIfSelection = valueIfSelection;
			}
			public object GetValue() {
				// A value is given only while the positioner is on a real row; no position, or the
				// start or end position, yields null.
				return Positioner.CurrentPosition != null && !Positioner.CurrentPosition.IsStart && !Positioner.CurrentPosition.IsEnd ? ValueIfSelection : null;
			}
			public TypeInfo.TypeInfo TypeInfo {
				get {
					return pTypeInfo;
				}
			}
		}
		#endregion

		#region Tables Layout/Schema Reference support

		private class PathToSourceMapper : SqlExpression.ILeafTransformation {
			private readonly BrowseLogic BrowserLogic;
			public PathToSourceMapper(BrowseLogic browserLogic) {
				this.BrowserLogic = browserLogic;
			}
			public SqlExpression CustomLeafNode(object customLeafValue, TypeInfo.TypeInfo resultType, int currentScopeDepth) {
				return null;
			}
			public SqlExpression Path(DBI_Path path, int currentScopeDepth, int netScopeDepth) {
				// Only paths at the outermost scope are mapped; paths inside nested subqueries are
				// left unchanged.
				if (netScopeDepth != 0)
					return null;
				return new SqlExpression(BrowserLogic.GetTblPathDisplaySource(path, -1));
			}
			public SqlExpression DataFlowSource(Source dataFlowSource, int currentScopeDepth) {
				throw new NotSupportedException();
			}
		}

		private class CoalescingSource : Source, Handler {
			private readonly List<Source> Sources = new List<Source>();
			private TypeInfo.TypeInfo pTypeInfo = NullTypeInfo.Universe;
			public CoalescingSource() {
			}
			public void AddSource(Source source) {
				Sources.Add(source);
				// The type widens to cover every added source; once any source never yields null,
				// the combined type is made non-null too, as GetValue then never returns null.
				pTypeInfo = pTypeInfo.UnionCompatible(source.TypeInfo);
				if (pTypeInfo.AllowNull && !source.TypeInfo.AllowNull)
					pTypeInfo = pTypeInfo.IntersectCompatible(ObjectTypeInfo.NonNullUniverse);
			}
			public object GetValue() {
				// Sources are tried in the order added; the first non-null value wins, and null
				// results only when all are null.
				foreach (Source s in Sources) {
					var v = s.GetValue();
					if (v != null)
						return v;
				}
				return null;
			}
			public TypeInfo.TypeInfo TypeInfo {
				get {
					return pTypeInfo;
				}
			}
		}
		/// <summary>
		/// This context also manages its own 'ContextTblIdentification' based on the composite view for the given view index.
		/// </summary>
		public class CompositeViewTblLayoutTraversalContext : NestableContext, ITblLayoutTraversalContext, IViewIndexContext {
			private readonly CompositeView View;
			private readonly int ViewIndex;

			public CompositeViewTblLayoutTraversalContext(BrowseLogic owner, int viewIndex): base(owner) {
				ViewIndex = viewIndex;
				View = owner.CompositeViews[viewIndex];
			}

			public Tbl.TblIdentification ContextTblIdentification {
				get { return View.Identification; }
			}
			public DBI_Path MapContextPathToTblPath(DBI_Path path, int recordSet) {
				path = View.MapEditTblPathToBrowserPath(path, recordSet);
				// A path that the view cannot map to the browser gives null instead of being
				// passed to the outer context.
				return path == null ? null : Owner.MapContextPathToTblPath(OuterContext, path, 0);
			}
			public int ContextViewIndex {
				get {
					return ViewIndex;
				}
			}

		}
		private class ApparentIsPrimarySource : Source, Handler {
			private readonly BrowseLogic Owner;
			public ApparentIsPrimarySource(BrowseLogic owner){ 
				Owner = owner;
			}

			public object GetValue() {
				bool? primaryDataColumns = (bool?)Owner.IsPrimaryDataColumnSource.GetValue();
				// Unknown stays null; a row counts as primary only when the data columns are
				// primary and the local filter, if present, currently evaluates to true.
				return primaryDataColumns == null ? (bool?)null : (primaryDataColumns.Value ? (Owner.LocalFilterSource == null || (bool?)Owner.LocalFilterSource.GetValue() == true) : false);
			}

			public TypeInfo.TypeInfo TypeInfo { get { return BoolTypeInfo.NonNullUniverse; } }
		}
		private class PathPrefixer : SqlExpression.ILeafTransformation {
			private readonly DBI_PathToRow Prefix;
			public PathPrefixer(DBI_PathToRow prefix) {
				this.Prefix = prefix;
			}
			public SqlExpression CustomLeafNode(object customLeafValue, TypeInfo.TypeInfo resultType, int currentScopeDepth) {
				return null;
			}
			public SqlExpression Path(DBI_Path path, int currentScopeDepth, int netScopeDepth) {
				// Only outermost-scope paths get the prefix; deeper ones keep their own row
				// context.
				return netScopeDepth == 0 ? new SqlExpression(new DBI_Path(Prefix, path), currentScopeDepth) : null;
			}
			public SqlExpression DataFlowSource(Source dataFlowSource, int currentScopeDepth) {
				return null;
			}
		}
		private class TblPathMapContextPathToTblPathTransformerClass : SqlExpression.ILeafTransformation {
			private BrowseLogic BrowserLogic;
			public TblPathMapContextPathToTblPathTransformerClass(BrowseLogic browserLogic) {
				BrowserLogic = browserLogic;
			}
			public SqlExpression CustomLeafNode(object customLeafValue, TypeInfo.TypeInfo resultType, int currentScopeDepth) {
				throw new NotSupportedException();
			}
			public SqlExpression Path(DBI_Path path, int currentScopeDepth, int netScopeDepth) {
				if (netScopeDepth != 0)
					return null;
				return new SqlExpression(BrowserLogic.MapContextPathToTblPath(path, 0));
			}
			public SqlExpression DataFlowSource(Source dataFlowSource, int currentScopeDepth) {
				return null;
			}
		}
		private class TblPathDisplayExpressionTransformerClass : SqlExpression.ILeafTransformation {
			private BrowseLogic BrowserLogic;
			private readonly int ViewIndex;

			public TblPathDisplayExpressionTransformerClass(BrowseLogic browserLogic, int viewIndex) {
				BrowserLogic = browserLogic;
				ViewIndex = viewIndex;
			}

			public SqlExpression CustomLeafNode(object customLeafValue, TypeInfo.TypeInfo resultType, int currentScopeDepth) {
				throw new NotSupportedException();
			}
			public SqlExpression Path(DBI_Path path, int currentScopeDepth, int netScopeDepth) {
				if (netScopeDepth != 0)
					return null;
				return new SqlExpression(BrowserLogic.GetTblPathDisplaySource(path, ViewIndex));
			}
			public SqlExpression DataFlowSource(Source dataFlowSource, int currentScopeDepth) {
				return null;
			}
		}

		protected partial class PerViewCommand : ICommand, IDisablerProperties {
			private readonly BrowseLogic Browser;
			private readonly MultiCommandIfAllEnabled[] Commands;
			private short? ViewIndex;
			public PerViewCommand(BrowseLogic browser) : this(browser, ref browser.RowContentChanged) {
			}
			private readonly IEnabledChangedEvent EnabledChangedHandler;
			private bool pEnabled;
		}
		#endregion
	}
}
