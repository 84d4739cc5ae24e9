using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Dalsavik.Libraries.Collections;
using Dalsavik.Libraries.DataFlow;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.Database.Layout;
using Dalsavik.Libraries.XAF.Database.Service;
using Dalsavik.Libraries.XAF.UI;

namespace Dalsavik.Libraries.Presentation {

	/// <summary>
	/// The manager object for creating a browser output.
	/// </summary>
	public partial class BrowseLogic : CommonLogic {
		/// <summary>
		/// If a tbl uses a view filter, setting this environment variable will result in splitting what would normally
		/// be a single full-database query into individual queries for each compisite table component as per the
		/// <see cref="SplittingXAFClient"/> flag-splitting property.
		/// </summary>
		public const string DebugNewBrowserRefresh = "TEMP-BrowseLogic-CommonBrowserRefresh-flag";

		#region Filtering

		private readonly WeakEvent<FiltersChangedHandler>.Handler FilterChangedHandler;

		/// <summary>
		/// Maintain the global list of <see cref="Filter"/>s that we supply a <see cref="FilteringPositioner"/> for.
		/// </summary>
		public List<Filter> Filters = new List<Filter>();

		/// <summary>
		/// List of per-tbl <see cref="Filter"/> objects. The filters are always hooked up to the <see cref="BrowserFilteringPositioner"/> to
		/// ensure they're in place when needed but the filter is disabled (and thus has no effect) if the Tbl doesn't match the one associated with the filterset.
		/// </summary>
		public readonly List<Filter>[] PerViewFilters;

		/// <summary>
		/// A list of <see cref="FilterParameter"/>s that should be run during form activation to establish any fixed filter requirements that
		/// are not associated with any of the Filters being managed.
		/// </summary>
		private List<FilterParameter> HiddenFilters = new List<FilterParameter>();

		/// <summary>
		/// Indexed by a filter tag, gives a FilterParameter whose value can be used to update the corresponding filter.
		/// Only links that MUST be compared with instance identity are put into the dictionary (ordinary field comparisons
		/// just use the normal comparison rules for equality).
		/// </summary>
		public Dictionary<object, FilterParameter> TaggedFilters = new Dictionary<object, FilterParameter>(ObjectByReferenceEqualityComparer<object>.Instance);
		#endregion

		/// <summary>
		/// The original value of the ID that did not have the MapValuesDynamic transformation applied.
		/// See comment in <see cref="BrowserDataLinkagePositioner"/>.
		/// </summary>
		private object pOriginalValue;

		#region Deadend Protection

		/// <summary>
		/// List of the memoized deadend lookup disablers.
		/// </summary>
		private Dictionary<DeadEndLookupDisablerKey, DeadEndLookupDisabler> DeadEndLookupDisablers;

		private NeedSingleSelectionDisablerClass pNeedSingleSelectionDisabler;
		#endregion

		/// <summary>
		/// And object which disables pushbuttons when another part of the form information becomes invalid. The
		/// desire to have a single instance for all the buttons disabled under this rule means that this will not
		/// be returned by <see cref="DBAccessUIBase.CreateCommandDisabler"/> but can be retrieved from the form Logic.
		/// </summary>
		private MultiDisablerIfAllEnabled DisablersAppliedToAllCommands = new MultiDisablerIfAllEnabled();
		private MultiDisablerIfAllEnabled DisablersAppliedToContextualCommands = new MultiDisablerIfAllEnabled();
		private ApplicationTblDefaults.AlreadyBeingEditedDisabler[] AlreadyBeingEditedDisablersPerView;
		private List<PerViewCommand>[] ImportedCommandPerViewCommandObjects;
		private Source[] AlreadyBeingEditedDisablerPerViewSources;

		#region Messaging which record changes were made
		private bool KeepingUpToDate = false;
		public readonly ChannelGroup RecordChangedChannel = new ChannelGroup();
		#endregion

		#region Multiple selection info
		/// <summary>
		/// Here when about to start filterering
		/// Must be kept in lockstep with <see cref="BrowserSelectionPositioner"/> and will be updated when that is changed.
		/// Set however to broadcast to confirm the selection... The set is (re)recomputed only if any current id
		/// does not convert to an id that matches the new filter (we need only delete dead wood as anybody that is still
		/// alive is a valid selection because its #matches &gt; 0).
		/// </summary>
		private Set<object> pContextSelectionIds;
		/// <summary>
		/// Here when in the middle of selection change. The if select service handlers see this property as true then
		/// they should not be doing anything as the finished state hasn't been reached.
		/// </summary>
		private bool pInSelectionUpdate;
		#endregion
		#region Dynamic Content-updating

		/// <summary>
		/// One of these wired to the dataflow events for the DataRow will be attached and invoked (self-clearing delegate)
		/// when the DataRow we're showing is changed from elsewhere. Whoever sets this must be sure it gets called once the
		/// data has been refreshed and we're no longer in the closure of the Change event.
		/// </summary>
		public RowContentChangedHandler RowContentChanged;
		private Position LastHandleDataRowContentChangedPosition;

		#endregion
		#region Local Filtered Tbl Tree support
		private Source/*!*/ LocalFilterSource;
		private readonly PositionClientDataAccessor<Position>/*!*/ LocalFilterParentPositionAccessor;
		private readonly PositionClientDataAccessor<int>/*!*/ LocalFilterTotalPassCountAccessor;
		private readonly PositionClientDataAccessor<int>/*!*/ LocalFilterLocalPassCountAccessor;
		#endregion


		/// <summary>
		/// The default Command to be used for a single-record browse form (fixed tbl, fixed filter). If set to null
		/// (or unchanged from base class) AND there exists a command named by the BrowseDefault, that command will be
		/// used instead of a specific null in lieu of this field.
		/// </summary>
		public ICommand DefaultCommand;
		/// presentation info override
		public readonly BTbl BTbl;
		public readonly TreeStructuredTbl TreeStructuredBTblArg;
		public readonly IApplicationWithLastUpdateFilter ApplicationLastUpdateFilter;
		public readonly CompositeView[] CompositeViews;
		public readonly int NQueryCompositeViews;
		public readonly bool[] ViewMightShowRecords;
		public readonly bool[] ViewMightShowPrimaryRecords;
		public readonly bool[] ViewMightShowSecondaryRecords;
		public readonly int SoleVisibleRecordIndex;
		public readonly bool[] BrowserMustFilterOut;
		public readonly SqlExpression[] ViewFilterOutCondition;
		public readonly IPopulatingCursorManager Cursors;
		public readonly AdditionalValuesPositioner AugmentedCursors;
		public readonly SortingPositioner BrowserSortingPositioner;
		private readonly PositionerNotificationInterceptor Interceptor;
		private readonly FilteringPositioner BrowserFilteringPositioner;
		public readonly Positioner BrowserDataPositioner;
		public readonly IdFilteringPositioner BrowserSelectionPositioner;
		private readonly SortingPositioner ParentLinkSortingPositioner;
		public readonly Source CompositeRecordTypeSource;
		public readonly Source CompositeRecordEditIDSource;
		public readonly Source CompositeRecordHiddenDisplaySource;
		public readonly Source CompositeRecordLastUpdateDisplaySource;
		public readonly Source IsPrimarySource;
		private readonly Source IsPrimaryDataColumnSource;
		public readonly Source ParentSource;
		public readonly bool DataIsTreeStructured;
		private readonly DBI_PathToRow ContainmentFilterPath;
		private readonly DBI_Path ContainmentDisplayPath;
		public ControlCreationCompletedNotification ControlCreationCompletedNotificationRecipients;

		/// <summary>
		/// The view index of the innermost layout traversal context that identifies one, or -1 if there is none.
		/// </summary>
		public int ContextViewIndex() {
			return ContextViewIndex(CurrentLayoutTraversalContext);
		}
		private int ContextViewIndex(CommonLogicBase.NestableContext context) {
			context = CommonLogicBase.NestableContext.GetNextImplementor(context, typeof(IViewIndexContext));
			if (context == null)
				return -1;
			return ((IViewIndexContext)context).ContextViewIndex;
		}
		/// <summary>
		/// Prepare everything for a new context. Creates a BrowseManager responsible for actually doing the work.
		/// </summary>
		/// <param name="browseUI">The UI to be managed</param>
		/// <param name="db">The database to rference</param>
		/// <param name="takeDBCustody">True if the <paramref name="db"/> is to be disposed of when this manager is, and we will perform a beginning of transaction and end of transaction to manage the transactions outside of our manager lifetime indicated by <paramref name="structure"/> </param>
		/// <param name="tbl">The main Tbl to be browsed</param>
		/// <param name="settingsContainer">If restoring the settings, this is the container to restore from, otherwise null.</param>
		/// <param name="structure">Various structural indications about the form</param>
		public static BrowseLogic Create(IBrowseUI browseUI, XAFClient db, bool takeDBCustody, Tbl tbl, Settings.Container settingsContainer, BrowseOptions structure) {
			var bti= BTbl.Find(tbl);
			if (bti == null)
				throw new GeneralException(KB.K("No browser defined for '{0}'"), tbl.Identification.DebugIdentification);
			var t=bti.BrowserLogicClassArg.BrowseLogicType;
			if (t == typeof(BrowseLogic))
				return new BrowseLogic(browseUI, db, takeDBCustody, tbl, settingsContainer, structure);
			// Kind of ugly but ok
			return (BrowseLogic)t.GetConstructor(Tbl.browserLogicCtorSigTypes).Invoke(new object[] { browseUI, db, takeDBCustody, tbl, settingsContainer, structure });
		}
		/// <summary>
		/// Prepare everything for a new context.
		/// </summary>
		/// <param name="control">The UI to be managed</param>
		/// <param name="db">The database to reference</param>
		/// <param name="takeDBCustody">True if the DataStructure is to be disposed of when this manager is, and we will perform a beginning of transaction and end of transaction to manage the transactions outside of our manager lifetime indicated by structure </param>
		/// <param name="tbl">The main Tbl to be browsed</param>
		/// <param name="settingsContainer">The source of any previously-saved settings for the manager, or null</param>
		/// <param name="structure">Various structural indications about the form</param>
		protected BrowseLogic(IBrowseUI control, XAFClient db, bool takeDBCustody, Tbl tbl, Settings.Container settingsContainer, BrowseOptions structure)
			: base(control, db, takeDBCustody, tbl, settingsContainer, (structure & BrowseOptions.EditorCallMask) == BrowseOptions.CallModalEditors) {
			FilterChangedHandler = WeakEvent<FiltersChangedHandler>.MakeHandler(new FiltersChangedHandler(FilterChanged));
			BTbl=BTbl.Find(tbl);
			ApplicationLastUpdateFilter=Application.Instance.QueryInterface<IApplicationWithLastUpdateFilter>();

			// The filtered tree layout is consulted only when the options allow secondary records.
			FilteredTreeStructuredTbl filteredTreeStructuredTbl = (structure & BrowseOptions.DataStructureMask) != BrowseOptions.NoSecondaries ? FilteredTreeStructuredTbl.Find(TInfo) : null;
			bool isPrimary = true;
			if (filteredTreeStructuredTbl != null) {
				isPrimary = filteredTreeStructuredTbl.TreatAllRecordsAsPrimary;
				ContainmentFilterPath = new DBI_Path(filteredTreeStructuredTbl.FilterLinkColumn).PathToReferencedRow;
				ContainmentDisplayPath = new DBI_Path(filteredTreeStructuredTbl.DisplayLinkColumn);
			}

			// The selection set compares ids with the id column's own type equality, so two ids
			// that are equal in value count as one entry. Without a schema, a universe comparer is
			// used.
			pContextSelectionIds=new Set<object>(TblSchema==null?NullTypeInfo.NonNullUniverse:TblSchema.InternalIdColumn.EffectiveType);
			var baseTblManager = TblSchema == null ? (IPopulatingCursorManager)new EmptyCursorManager(DB, DB.Schema) : new FlattenedNonSchemaPopulatingCursorManager(DB, TblSchema);
			Cursors = baseTblManager;
			ObjectsToDispose.Add((IDisposable)Cursors);
			AugmentedCursors = new AdditionalValuesPositioner(Cursors);

			// When not every record is treated as primary, the primary flag comes from a data
			// column of the flattened manager. The cast relies on a schema being present in that
			// case.
			if (!isPrimary) {
				IsPrimaryDataColumnSource = ((FlattenedNonSchemaPopulatingCursorManager)baseTblManager).GetAlterableDataColumnSource(SqlExpression.Constant(true));
				IsPrimarySource = new ApparentIsPrimarySource(this);
			}
			else
				IsPrimarySource = new ConstantIfSelection(Cursors,  BoolTypeInfo.Universe, true);

			// Later when we need to permit schemaless variant browsing we can generalize this.
			// Right now this needs to be defined even if empty to track the NQueryCompositeViews
			DBI_Path RecordType;
			if (tbl is CompositeTbl mtbl) {
				CompositeViews = mtbl.TblViews;
				RecordType = mtbl.RecordType;
			}
			else {
				// A plain tbl is wrapped as one composite view, so all per-view logic below
				// handles both cases with the same arrays.
				CompositeViews = new CompositeView[] { CompositeView.ChangeEditTbl(new DelayedCreateTbl(tbl)) };
				CompositeViews[0].AssignToTbl(tbl);
				RecordType = null;
			}
			// Highest record-type value the RecordType column can hold as an int; views with a
			// larger index cannot be recognised from that column alone. Without a RecordType there
			// is a single view, index 0, so the limit is 0.
			int maxViewWithBuiltinIndex = RecordType==null?0: (int)(RecordType.ReferencedColumn.EffectiveType as OrderedTypeInfo).NativeMaxLimit(typeof(int));
			ViewFilterOutCondition = new SqlExpression[NTotalCompositeViews];
			ViewMightShowRecords = new bool[NTotalCompositeViews];
			ViewMightShowPrimaryRecords = new bool[NTotalCompositeViews];
			ViewMightShowSecondaryRecords = new bool[NTotalCompositeViews];
			BrowserMustFilterOut = new bool[NTotalCompositeViews];
			var AllViewRecognitionConditions = new SqlExpression[NTotalCompositeViews];
			bool AreViewsDifferentiatedByConditions = false;
			// Works out one recognition condition per view. An explicit condition wins; past the
			// column's range the view never matches; with no RecordType the single view matches
			// everything; otherwise the view matches when RecordType equals its index. For
			// example, view 2 gets RecordType = 2.
			for (int i = NTotalCompositeViews; --i >= 0; ) {
				var cond=CompositeViews[i].RecognitionCondition;
				if (cond != null) {
					AreViewsDifferentiatedByConditions = true;
				} else if (i > maxViewWithBuiltinIndex) {
					cond = SqlExpression.Constant(false);
				} else if (RecordType==null) {
					cond = SqlExpression.Constant(true);
				} else {
					cond = new SqlExpression(RecordType).Eq(SqlExpression.Constant(i));
				}
				AllViewRecognitionConditions[i]=cond;
			}
			for (int viewIndex = NTotalCompositeViews; --viewIndex >= 0; ) {
				CompositeView view = CompositeViews[viewIndex];
				// A view may show primary records only if it can be edited, is not hidden, its
				// filter is not always false, and its recognition condition is not always false.
				// Both arrays start from the same value; the secondary pass below can only widen
				// ViewMightShowRecords.
				ViewMightShowRecords[viewIndex]= ViewMightShowPrimaryRecords[viewIndex] = view.HasEditLinkage && view.EditTblVisibility != Tbl.Visibilities.Hidden && !view.FilterIsConstantFalse && !AllViewRecognitionConditions[viewIndex].IsConstant(false);
			}

			// mark all composite views that are explicitly secondary
			bool anyViewsWithParentLinks = false;
			for (int v = NTotalCompositeViews; --v >= 0;)
				if (CompositeViews[v].SpecifiesParentTypes) {
					anyViewsWithParentLinks = true;
					break;
				}
			if (filteredTreeStructuredTbl != null) {
				if (anyViewsWithParentLinks) {
					var viewsToRecheck = new Set<int>();
					for (int v = NTotalCompositeViews; --v >= 0; ) {
						if (ViewMightShowPrimaryRecords[v])
							viewsToRecheck.Add(v);
					}
					// Worklist pass over the parent types. Every parent type of a view that might
					// show records may show secondary records. A parent not yet marked as showing
					// records is queued so that its own parents are marked too. Each view joins
					// the queue at most once after its first marking, so cycles in the parent
					// types still end the loop.
					while (viewsToRecheck.Count > 0) {
						int viewIndex=viewsToRecheck.AnyElement;
						viewsToRecheck.Remove(viewIndex);
						var view=CompositeViews[viewIndex];
						foreach (int v in view.ParentTypes) {
							if (!ViewMightShowSecondaryRecords[v])
								ViewMightShowSecondaryRecords[v]=true;
							if (!ViewMightShowRecords[v]) {
								ViewMightShowRecords[v] = true;
								viewsToRecheck.Add(v);
							}
						}
					}
				} else {
					// With no view naming parent types, any editable, recognisable view may appear
					// as a secondary (container) record. Records it already shows stay shown
					// because of the OR.
					for (int v = NTotalCompositeViews; --v >= 0;) {
						ViewMightShowSecondaryRecords[v] = CompositeViews[v].HasEditLinkage && !AllViewRecognitionConditions[v].IsConstant(false);
						ViewMightShowRecords[v] |= CompositeViews[v].HasEditLinkage && !AllViewRecognitionConditions[v].IsConstant(false);
					}
				}
			}

			// Ends as the index of the only view that might show records, or -1 when none or more
			// than one qualify. The scan stops as soon as a second one is found.
			SoleVisibleRecordIndex = -1;
			for (int viewIndex = NTotalCompositeViews; --viewIndex >= 0;) {
				if (ViewMightShowRecords[viewIndex]) {
					if (SoleVisibleRecordIndex >= 0) {
						SoleVisibleRecordIndex = -1;
						break;
					}
					SoleVisibleRecordIndex = viewIndex;
				}
			}
			for (int i = NTotalCompositeViews; --i >= 0;) {
				// Views whose filter is not constant-false but which cannot show primary records
				// must be taken out by the browser itself. Typically these views appear in the
				// data only as tree containers.
				BrowserMustFilterOut[i] = !CompositeViews[i].FilterIsConstantFalse && !ViewMightShowPrimaryRecords[i];
			}

			for (var i = NTotalCompositeViews; --i >= 0;) {
				// NQueryCompositeViews becomes one past the highest view that can be recognised at
				// all. If views 0 to 4 exist but only 0 and 2 can match, it ends as 3.
				// PerViewFilters and the filter loops are sized by this value.
				if (i >= NQueryCompositeViews && !AllViewRecognitionConditions[i].IsConstant(false))
					NQueryCompositeViews = i + 1;
				ViewFilterOutCondition[i] = SqlExpression.Not(AllViewRecognitionConditions[i]);
			}
			if (AreViewsDifferentiatedByConditions) {
				var mapper = new PathToSourceMapper(this);
				// Builds a single SELECT-style expression of alternating condition and view-index
				// pairs, taken from the highest index down. The lowest index therefore comes last,
				// in the position that depends on the order of the pairs. The reversal is
				// compensated by Length - index - 1, so each condition stays paired with its own
				// view index.
				var RecordTypeExpr = SqlExpression.Select(AllViewRecognitionConditions.Reverse().SelectMany((SqlExpression expr, int index) => new[] { expr.TransformLeafNodes(mapper), SqlExpression.Constant(AllViewRecognitionConditions.Length - index - 1) }).ToArray());
				CompositeRecordTypeSource = AugmentedCursors.AddValue(RecordTypeExpr.ResultType, () => RecordTypeExpr.Evaluate());
			} else if (RecordType == null)
				CompositeRecordTypeSource = new ConstantIfSelection(Cursors, new IntegralTypeInfo(true, 0, 0), 0);
			else
				CompositeRecordTypeSource = GetTblPathDisplaySource(RecordType,-1);

			PerViewFilters = new List<Filter>[NQueryCompositeViews];
			CompositeRecordEditIDSource = GetCompositeRecordPerViewSource(viewIndex => GetTblPathDisplaySource(CompositeViews[viewIndex].EditRecordLinkagePath, viewIndex));
			CompositeRecordHiddenDisplaySource= GetCompositeRecordPerViewSource(viewIndex => {
				CompositeView view = CompositeViews[viewIndex];
				if (view.EditTbl.Schema == null || view.EditTbl.Schema.PathToHiddenColumn == null)
					return null;
				return GetTblPathDisplaySource(MapContextPathToTblPath(view.EditTbl.Schema.PathToHiddenColumn, 0), viewIndex);
			});

			if (ApplicationLastUpdateFilter != null) {
				CompositeRecordLastUpdateDisplaySource= GetCompositeRecordPerViewSource(viewIndex => {
					var view = CompositeViews[viewIndex];
					if (view.EditTbl.Schema == null || view.EditTbl.Schema.PathToLastUpdateColumn == null)
						return null;
					return GetTblPathDisplaySource(MapContextPathToTblPath(view.EditTbl.Schema.PathToLastUpdateColumn, 0), viewIndex);
				});
			}
			TreeStructuredBTblArg = TreeStructuredTbl.Find(TInfo);
			// Must appear after all tbl views (composite and not) are set up in the tbl itself so the
			// ParentViewIndices are filled in for any view that has links to the parent (any XXX view).
			if (TreeStructuredBTblArg != null) {
				ParentSource = GetCompositeRecordPerViewSource(viewIndex => {
					DBI_Path ParentPath = CompositeViews[viewIndex].ParentPath ;
					if (ParentPath != null)
						return GetTblPathDisplaySource(ParentPath, viewIndex);
					else {
						SqlExpression expr=CompositeViews[viewIndex].ParentExpression;
						if (expr!=null)
							return GetTblSqlExpressionSource(expr);
						else if (TreeStructuredBTblArg.ParentLinkPath!=null)
							return GetTblPathDisplaySource(TreeStructuredBTblArg.ParentLinkPath, viewIndex);
						else 
							return null;
					}
				});
			} else {
				// Just a dummy bit of work to make sure the ParentSource is always present
				ParentSource = new StoredValue(NullTypeInfo.Universe);
			}
			// The data counts as tree-structured only when some view supplies a parent value. The
			// dummy null-typed StoredValue makes this false.
			DataIsTreeStructured = !ParentSource.TypeInfo.SubtypeOf(NullTypeInfo.Universe);
			// BuildQueryFilters must run after ParentSource and the per-view arrays exist, and
			// before the positioner chain is built below.
			BuildQueryFilters();

			BrowserSortingPositioner = new SortingPositioner(AugmentedCursors);
			// Tree data gets per-position client data for local filtering, along with an
			// interceptor between sorting and filtering. These must be created on the sorting
			// positioner before the filtering layer is stacked on it.
			if (DataIsTreeStructured) {
				LocalFilterParentPositionAccessor = BrowserSortingPositioner.CreateClientData<Position>();
				LocalFilterTotalPassCountAccessor = BrowserSortingPositioner.CreateClientData<int>();
				LocalFilterLocalPassCountAccessor = BrowserSortingPositioner.CreateClientData<int>();
				Interceptor = new PositionerNotificationInterceptor(BrowserSortingPositioner);
				BrowserFilteringPositioner = new FilteringPositioner(Interceptor, null);

				// We add an additional positioner layer to select the record with proper parent links earlier in the order than
				// the one we'll use to figure out which result row is the selected one.
				ParentLinkSortingPositioner = new SortingPositioner(AugmentedCursors, new KeyProviderFromSources(new[] { ParentSource }));
			} else {
				BrowserFilteringPositioner = new FilteringPositioner(BrowserSortingPositioner, null);
			}
			// The selection positioner sits on the ordered-notification proxy, and the data
			// positioner is its delayed view. CreateHiddenRecordFilters runs in between, so the
			// hidden filters are in place before selection is wired.
			var pp = new PositionerProxyWithOrderedNotification(BrowserFilteringPositioner);
			BrowserDataPositioner = pp.DelayedProxy;
			CreateHiddenRecordFilters();
			BrowserSelectionPositioner = new IdFilteringPositioner(pp);
			BrowserSelectionPositioner.Changed += HandleBrowseContextChanged;
			Cursors.VariableChanged += HandleVariableChanged;
		}

		public PathValueFilter[] CreatePickerFiltersForEditor(DBI_Path pickerFilterPath) {
			return CreatePickerFilters(pickerFilterPath, f => new PathValueFilter(f, true));
		}
		public Filter[] CreatePickerRestrictionsForEditor(DBI_WriteRestriction r) {
			return CreatePickerFilters<Filter>(r.PathToFlag.AllButFirstLink, f => new ExpressionFilter(r.PermittingExpressionBuilder(new SqlExpression(f))));
		}
		/// <summary>
		/// A filter on the main tbl becomes one global filter. Otherwise one filter is made per
		/// view that shows the tbl or one of its variant derivations, with the path re-oriented to
		/// that view. Returns null, not an empty array, when no view applied.
		/// </summary>
		private FT[] CreatePickerFilters<FT>(DBI_Path filterPath, FilterCreator<FT> creator) where FT:Filter {
			var singleTbl = filterPath.Table;
			if (singleTbl == TblSchema) { 
				// In the globalfilter case we merely fail to add the filter if the tbl is inappropriate. For infilters we throw an exception
				// if we can't interpret the filter path correctly.
				var r = creator(filterPath);
				AddGlobalFilter(r);
				return new[] { r };
			}
			// In  case a tbl has view filters AND a view where the record type is a constant, we cannot create 
			// a filter for the infilter case. Here we simply create the filter everywhere it is applicable (perView filter)
			// and let whoever wants to use it handle having multiple filters.
			List<FT> filters = new List<FT>();
			for (var j = NQueryCompositeViews; --j >= 0;)
				if (ViewMightShowPrimaryRecords[j]) {
					DBI_Path path = filterPath;
					CompositeView view = CompositeViews[j];
					if (view.EditTbl.Schema != null) {
						// Filters are tbl+filter pairs are acting on the Tbl... the composite tbl in general doesn't show up in
						// the filterpath unless we are recursing through the CompositeView (record/edit compatibility).
						if (view.EditTbl.Schema == singleTbl || singleTbl.IsVariantIndirectBaseTableOf(view.EditTbl.Schema)) {
							// found a match. Create the filter
							if (view.HasEditLinkage) {
								// Adjust the path to point from our main tbl to the view tbl. This allows us to use atomic definitions
								// but effectively parameterize them to point, via restrictions on type, to the correct flags for other 
								// related tbl cases (if any). If the view type doesn't reference the tbl for which we wanted the filter, skip this case.
								if (view.EditTbl.Schema != singleTbl) {
									// A null result means this view type does not reach the wanted
									// tbl, so the view gets no filter.
									path = path.ReOrientFromRelatedTable(view.EditTbl.Schema);
									if (path == null)
										continue;
								}
								CompositeViewTblLayoutTraversalContext ctx = new CompositeViewTblLayoutTraversalContext(this, j);
								try {
									// The path mapping depends on the pushed view context, so the
									// context is always popped, even if the creator throws.
									ctx.PushContext();
									var r = creator(MapContextPathToTblPath(path, 0));
									// With just one queryable view, the filter is added with tag
									// -1 rather than a view index.
									AddPerViewFilter(r, NQueryCompositeViews == 1 ? -1 : j);
									filters.Add(r);
								} finally {
									ctx.PopContext();
								}
							}
						}
					}
				}
			return (filters.Count == 0) ? null : filters.ToArray();
		}

		public virtual void CreateTblCodedFilters() {
			// First the path-invariant variety, with tag being the view value
			BTbl.AddBrowserFilters(this, -1);
			// View-specific filters follow the tbl-wide ones. When a view edits a different tbl,
			// that tbl's own browser filters are also added under the view's context.
			int n = NQueryCompositeViews;
			while (--n >= 0) {
				// Now the context-specific ones (with tag being the view value).
				CompositeViews[n].AddBrowserFilters(this, n);
				// If the main Tbl and the view Tbl are not the same, then record (secondary) view filters too
				if (TInfo != CompositeViews[n].EditTbl) {
					var editFilter=BTbl.Find(CompositeViews[n].EditTbl);
					if (editFilter!=null) {
						CompositeViewTblLayoutTraversalContext ctx = new CompositeViewTblLayoutTraversalContext(this, n);
						try {
							ctx.PushContext();
							editFilter.AddBrowserFilters(this, n);
						} finally {
							ctx.PopContext();
						}
					}
				}
			}
		}

		public void CreateHiddenRecordFilters() {
			// Tbls treating all records as active get no hidden or last-update filters.
			if (BTbl.TreatAllRecordsAsActive)
				return;

			var limit = NQueryCompositeViews;
			for (int Index = limit; --Index >= 0;) {
				if (ViewMightShowPrimaryRecords[Index]) {
					CompositeView view = CompositeViews[Index];
					if (view != null && view.EditTbl.Schema != null) {
						BrowseLogic.CompositeViewTblLayoutTraversalContext ctx = new BrowseLogic.CompositeViewTblLayoutTraversalContext(this, Index);
						try {
							ctx.PushContext();
							// Only tbls that delete by setting the hidden flag need hidden records
							// filtered out. The match value false is passed explicitly, so views
							// without the column show nothing through this filter.
							if (view.EditTbl.Schema.DeleteMethod == DBI_Table.DeleteMethods.Hide) {
								// Hide the records where appropriate using the Tbl-based detection of hidden flag. We must specify the match value explicitly 
								// because it could be that a derived version doesn't have a hidden property -- this filter has the effect of not including any 
								// derived objects (but that's OK because the ViewMightShowRecords is false for that view)
								HandleHiddenRecordsFilter f = new HandleHiddenRecordsFilter(MapContextPathToTblPath(view.EditTbl.Schema.PathToHiddenColumn, 0), false);
								// Use the filter tag to notify the per-tbl filter what view this applies to.
								AddPerViewFilter(f, Index);
								// The enabled parameters are kept so that form activation can set
								// up these fixed filters, which are not among the managed Filters.
								HiddenFilters.Add(f.EnabledParameter);
							}
							if (ApplicationLastUpdateFilter != null && view.EditTbl.Schema.PathToLastUpdateColumn != null) {
								HandleLastUpdateRecordsFilter f = new HandleLastUpdateRecordsFilter(MapContextPathToTblPath(view.EditTbl.Schema.PathToLastUpdateColumn, 0), false,ApplicationLastUpdateFilter);
								// Use the filter tag to notify the per-tbl filter what view this applies to.
								AddPerViewFilter(f, Index);
								HiddenFilters.Add(f.EnabledParameter);
							}
						} finally {
							ctx.PopContext();
						}
					}
				}
			}
		}
		public void CopyFilters(BrowseLogic existingManager) {
			// Form-scoped filters are skipped because this manager creates its own. Every other
			// filter object is shared, not cloned.
			foreach (var f in existingManager.Filters) {
				// Must ignore design-time filters as we will create our own.
				if (f is FormScopedFilter)
					continue;
				AddGlobalFilter(f);
			}
			// The source's PerViewFilters length may differ from this manager's
			// NQueryCompositeViews. Null slots are views without filters.
			for (int i = existingManager.PerViewFilters.Length; --i >= 0;) {
				if (existingManager.PerViewFilters[i] != null) {
					foreach (var f in existingManager.PerViewFilters[i]) {
						// Must ignore design-time filters as we will create our own.
						if (f is FormScopedFilter)
							continue;
						AddPerViewFilter(f,i);
					}
				}
			}
			foreach (var tf in existingManager.TaggedFilters) 
				TaggedFilters.Add(tf.Key, tf.Value);
		}
		public bool nodePathInFilter(DBI_Path nodePath) {
			// With a single visible view, the check is made against that view's filters. Otherwise
			// only global path filters that force the path to a constant count.
			if (SoleVisibleRecordIndex >= 0)
				return nodePathInFilter(nodePath, SoleVisibleRecordIndex);

			foreach (var f in Filters)
				if (f is PathValueFilter pf)
					if (pf.ForcesPathConstant(nodePath))
						return true;
			return false;
		}
	}
}
