using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using Dalsavik.Libraries.Collections;
using Dalsavik.Libraries.DataFlow;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.UI;

namespace Dalsavik.Libraries.Presentation {
	/// <summary>
	/// This class packages all "busines logic" for a browser; that is, the stuff other than UI (screen) interaction.
	/// </summary>
	public partial class BrowseLogic : CommonLogic {
		/// <summary>
		/// Returns true if any global filter, or any filter for the given view, forces the given path (or one of its
		/// aliases in that view) to a constant value.
		/// </summary>
		public bool nodePathInFilter(DBI_Path nodePath, int viewIndex) {
			// A path the view cannot map to the browser (MapContextPathToTblPath gives null: the columns of an extra New verb's editor,
			// which has no linkage to the browser's records) is in no filter.
			if (nodePath == null)
				return false;
			// The node path itself is kept in the list, and the view adds its aliases. A filter on
			// any one of these paths counts as a match.
			List<DBI_Path> aliasedPaths = new List<DBI_Path>();
			aliasedPaths.Add(nodePath);
			CompositeViews[viewIndex].AugmentBrowserPathListUsingAliases(aliasedPaths);
			if (AnyFilterForcesPathConstant(Filters, aliasedPaths))
				return true;
			// Per-view filter lists are created lazily, so a view that never got a per-view filter
			// holds null here.
			return PerViewFilters[viewIndex] != null && AnyFilterForcesPathConstant(PerViewFilters[viewIndex], aliasedPaths);
		}
		/// <summary>
		/// Only PathValueFilter entries can force a path to a constant; other filter kinds are
		/// skipped. An empty filter or path list yields false.
		/// </summary>
		private static bool AnyFilterForcesPathConstant(List<Filter> filters, List<DBI_Path> paths) {
			foreach (Filter filter in filters) {
				PathValueFilter pathFilter = filter as PathValueFilter;
				if (pathFilter == null)
					continue;
				foreach (DBI_Path p in paths)
					if (pathFilter.ForcesPathConstant(p))
						return true;
			}
			return false;
		}

		/// <summary>
		/// This is a way to pass parameters to the browse which are not visible on any screen, and may or may not
		/// be selected by the user. At the moment, the product provides a selection of hidden filters, and uses that
		/// to identify records which are active, and may have operations performed on them. Later, we might add more,
		/// such as: display of activity for the current plant, selection of the current plant.
		/// </summary>
		public void AddGlobalFilter(Filter/*!*/ f) {
			// The order matters: subscribe to the filter's changes, notify listeners (-1 means
			// global), then rebuild the query so the new filter takes effect at once.
			Filters.Add(f);
			f.FilterChanged.Add(FilterChangedHandler);
			if (FiltersAddedEvent != null)
				FiltersAddedEvent(f, -1);
			BuildQueryFilters();
		}

		/// <summary>
		/// Application-level filters can be added as 'per view'
		/// </summary>
		public void AddPerViewFilter(Filter f, int viewIndex) {
			// A viewIndex of -1 routes the filter into the global list. This matches the -1 passed
			// to FiltersAddedEvent for global filters.
			if (viewIndex == -1)
				Filters.Add(f);
			else {
				if (PerViewFilters[viewIndex] == null)
					PerViewFilters[viewIndex] = new List<Filter>();
				PerViewFilters[viewIndex].Add(f);
			}
			f.FilterChanged.Add(FilterChangedHandler);
			if (FiltersAddedEvent != null)
				FiltersAddedEvent(f, viewIndex);
			BuildQueryFilters();
		}
		/// <summary>
		/// This sets an original- or current-value a single record to be retrieved independent of the
		/// filters.
		/// </summary>
		public object OriginalValue {
			get { return pOriginalValue; }
			set {
				pOriginalValue = value;
				// Setting a new value, including null, rebuilds the query. A non-null value makes
				// that record's InternalId always match, whatever the other filters say.
				FilterChanged();
			}
		}
		public bool OnlyIncludeActiveRecords {
			set {
				// The same value is pushed to every hidden filter parameter. This property has no
				// getter.
				foreach (FilterParameter o in HiddenFilters)
					o.SetValue(value);
			}
		}

		/// <summary>
		/// Clients can wish to be notified when FiltersAdded() is called. This is often used by alternate implementations
		/// of BrowseLogic to set up special Filters and notify the BrowseLogic
		/// </summary>
		public event FiltersAddedHandler FiltersAddedEvent;


		/// <summary>
		/// Clients can wish to be notified when a filter gets changed (which is probably by user interaction).
		/// </summary>
		public event FiltersChangedHandler FiltersChangedEvent;

		public void FilterChanged() {
			if (FiltersChangedEvent != null)
				FiltersChangedEvent();
			BuildQueryFilters();
		}
		/// <summary>
		/// The query is rebuilt from scratch on every call: global filters are ANDed, then each
		/// view's clause is ANDed on. f starts as null, so SqlExpression.And is relied on to accept
		/// a null operand. With no filters and no views, f can stay null.
		/// </summary>
		public void BuildQueryFilters() {
			SqlExpression f = null;
			foreach (Filter p in Filters)
				f = SqlExpression.And(p.ServerFilter, f);

			// Views are walked from the highest index down to 0. Each view's clause starts as
			// constant true, so a view with no per-view filters adds no restriction of its own.
			for (int i = NQueryCompositeViews; --i >= 0; ) {
				SqlExpression v = SqlExpression.Constant(true);
				// A view the browser must filter out becomes constant false, and its per-view
				// filters are then ignored. Only the Or with ViewFilterOutCondition below decides
				// whether its rows appear.
				if (BrowserMustFilterOut[i])
					v = SqlExpression.Constant(false);
				else if (PerViewFilters[i] != null) {
					foreach (Filter p in PerViewFilters[i])
						v = SqlExpression.And(p.ServerFilter, v);
				}
				// If any of the relevant tables contains a NULL primary key, or one of the joins is not satisfied by the
				// database, we want to filter the entire view out. This will not be reflected in client-side filters (EXCEPT for
				// Disabling columns etc.) because there are no columns we could use to indicate this (can't display the lack
				// of a row to indicate that, and we can't direcly examine the fact that a primary key is missing).
				v = SqlExpression.Or(ViewFilterOutCondition[i], v);
				// Each view clause is ANDed into the whole query. Every view's condition must
				// therefore hold, not just one. With two views and clauses v0 and v1, the result
				// is v0 AND v1 AND the global filters.
				f = SqlExpression.And(v, f);
			}

			// This allows a directly positioned original value to always be retrieved, independent of the current
			// values of the client fields.
			if (pOriginalValue != null)
				f = SqlExpression.Or(new SqlExpression(TblSchema.InternalId).Eq(SqlExpression.Constant(pOriginalValue)), f);

			// Without a containment path the combined filter is applied to the root directly.
			// Otherwise the root is restricted to ids returned by a sub-select on the containment
			// table, with the filter's paths prefixed by ContainmentFilterPath.
			if (ContainmentDisplayPath == null) {
				Cursors.SetRootFilters(f);
				return;
			}
			// This cast assumes Cursors is a FlattenedNonSchemaPopulatingCursorManager whenever
			// IsPrimaryDataColumnSource is set. The column then reports whether each row satisfies
			// the filter.
			if (IsPrimaryDataColumnSource != null)
				((FlattenedNonSchemaPopulatingCursorManager)Cursors).AlterColumnExpression(IsPrimaryDataColumnSource, f.IsTrue());
			Cursors.SetRootFilters(new SqlExpression(TblSchema.InternalId).In(new SelectSpecification(ContainmentDisplayPath.Table,
				new SqlExpression[] { new SqlExpression(ContainmentDisplayPath) },
				// We don't support path linkage in these filters yet, remap paths to the direct key of their table
				f.TransformLeafNodes(new PathPrefixer(ContainmentFilterPath), 0), null)));
		}

		public Source GetTblPathLinkageSource(DBI_PathToRow path, int viewIndex) {
			// A simple path links through the table's own InternalId. Otherwise the linkage goes
			// through the id of the referenced row.
			return path.IsSimple ? GetTblPathDisplaySource(path.Table.InternalId, viewIndex) : GetTblPathDisplaySource(path.PathToReferencedRowId, viewIndex);
		}
		public Source GetTblPathDisplaySource(DBI_Path path, int viewIndex) {
			// With a view index of -1 the path is used as given. Otherwise it is first mapped
			// through the view's linkage to a direct browser path.
			if (viewIndex != -1)
				path = CompositeViews[viewIndex].MapBrowserPathThroughViewLinkageToDirectBrowserPath(path);
			return Cursors.GetPathSource(path);
		}
		public Source GetDataVariableSource(DBI_Variable varSchema) {
			return Cursors.GetVariableSource(varSchema);
		}
		public Source GetTblSqlExpressionSource(SqlExpression expr) {
			return Cursors.GetExpressionSource(expr);
		}
		public Source GetContextSqlExpressionSource(SqlExpression expr) {
			// Transform the expression to contain the table-based paths when we call Cursors.GetExpressionSource
			return Cursors.GetExpressionSource(expr.TransformLeafNodes(new TblPathMapContextPathToTblPathTransformerClass(this), 0));
		}

		public SqlExpression GetTblPathExpressionMappedToSources(SqlExpression expr, int viewIndex) {
			return expr.TransformLeafNodes(new TblPathDisplayExpressionTransformerClass(this, viewIndex), 0);
		}

		/// <summary>
		/// This creates a way to represent the whole row (a union of all the tables we can see for a row type)
		/// in the cursor. This would be useful so that we can use the standard cursor comparison function
		/// as is, to create one of these for the row we are editing (which is not normally available in the cursor,
		/// altho a future query optimization might put it there), and thus experationg two row1==row2 determination
		/// that depends only on RootCursor columns. 
		/// <para/>
		/// This effectively could calculate the value of each view's Editable tbl, and then create a DataFlow.Source that is the union of all
		/// those tables.
		/// </summary>
		public Source GetCompositeRecordPerViewSource(GetSourceDelegate/*!*/ getSource) {
			Source[] gv = new Source[NQueryCompositeViews];
			// Slots for views that cannot show records stay null in gv.
			for (int j = gv.Length; --j >= 0; ) {
				if (ViewMightShowRecords[j]) {
					CompositeViewTblLayoutTraversalContext tc = new CompositeViewTblLayoutTraversalContext(this, j);
					try {
						// The view's traversal context must be pushed for the duration of
						// getSource. The finally block pops it again even if getSource throws.
						tc.PushContext();
						gv[j] = getSource(j);
					}
					finally {
						tc.PopContext();
					}
				}
			}
			// Originally, the following SelectedSource was combined as one structure because that's how cursors
			// want to see it. However that gets in the way of adding new columns via other mechanisms unless we
			// account for it in multiple places. SO we now encapsulate that complexity better so that other places
			// can add new columns in a less complicated fashion, notably DCM. The downside is that we are not
			// "subtle" like we were.
			var overallSource = new SelectedSource(CompositeRecordTypeSource, gv);
			// The combined value is registered as an added cursor value, so other code can add
			// columns separately.
			return AugmentedCursors.AddValue(overallSource.TypeInfo, () => { return overallSource.GetValue(); });
		}

		/// <summary>
		/// Returns an integer source that is presumed hidden, i.e. not part of any view, to be used as an indication
		/// whether changes to the referenced record's columns are valid based on the current path to the containing row,
		/// because the path to the record has changed from what would have been in effect the last time this was computed.
		/// <para/>
		/// The return value may be null if there are no other paths to the referenced table, in which case the necessary
		/// info is not available to do the checking (and it won't be changing anyway, since the current row is a child/ancestor
		/// chain from the row to which we path).
		/// </summary>
		public Source GetHiddenSourceIfFromDifferentRecord(DBI_Path/*!*/ boundTblPath, DBI_Path/*!*/ rootRowHiddenPath, int viewIndex) {
			// Each hiding path other than rootRowHiddenPath adds a source to the coalescing
			// source. A null result means there was no such path.
			Set<DBI_Path> otherPaths = boundTblPath.PathToContainingRow.AllHidingPaths;
			CoalescingSource otherHiddenSource = null;
			// Note that we should do the following check on the table referenced by the current relationship,
			// rather than the current relationship itself.
			foreach (DBI_Path/*!*/ otherPathToRowWithHiddenKeys in otherPaths)
				if (otherPathToRowWithHiddenKeys != null && !otherPathToRowWithHiddenKeys.Equals(rootRowHiddenPath)) {
					if (otherHiddenSource == null)
						otherHiddenSource = new CoalescingSource();
					otherHiddenSource.AddSource(GetTblPathDisplaySource(otherPathToRowWithHiddenKeys, viewIndex));
				}
			return otherHiddenSource;
		}
		public List<DBI_PathToRow/*!*/>/*!*/PathsToRow(object rowId, DBI_Table tableSchema) {
			return Cursors.PathsToRow(rowId, tableSchema);
		}

		#region Variable access (formerly known as "kvars")
		/// <summary>
		/// This event is made public to allow clients to know when a variable changes
		/// </summary>
		public event DataChanged VariableChanged {
			add {
				Cursors.VariableChanged += value;
			}
			remove {
				Cursors.VariableChanged -= value;
			}
		}
		#endregion

		#region PopulatingCursorManager:Public Functions
		/// <summary>
		/// This creates a way to turn of autonomous updates of the cursor, e.g. while the window is not visible
		/// to avoid performance hits.
		/// </summary>
		public virtual void SetAllKeepUpdated(bool keepUpdated) {
			Cursors.SetAllKeepUpdated(keepUpdated);
		}

		[Conditional("DEBUG")]
		public void ShowOutOfDateQueries() {
		}

		/// <summary>
		/// This method flushes any existing cached values that may be stored in the underlying query,
		/// in preparation for an out-of-date operation (marking the cursor out of date)
		/// </summary>
		public virtual void DiscardAllContents() {
			Cursors.DiscardAllContents();
		}

		/// <summary>
		/// This method causes all supplied values to be marked as out of date. Used when a non-database event
		/// occurred that changed an application-provided parameter, for example.
		/// NOTE: NB: NB: NB: This should be avoided: If your application outside the database changes one of these, please find
		/// a way to notify the database and use the designed method for causing refreshes. 
		/// </summary>
		public virtual void SetAllOutOfDate() {
			Cursors.SetAllOutOfDate();
		}
		/// <summary>
		/// The event that indicates a value may changed.
		/// </summary>
		public event PopulatingCursorManager.GoingOutOfDateHandler/*!*/ GoingOutOfDate {
			add {
				Cursors.GoingOutOfDate += value;
			}
			remove {
				Cursors.GoingOutOfDate -= value;
			}
		}
		/// <summary>
		/// This is used when an asynchronous update of query results gets an exception.
		/// </summary>
		public event PopulatingCursorManager.GoingOutOfDateHandler/*!*/ ExceptionDuringRefresh {
			add {
				Cursors.ExceptionDuringRefresh += value;
			}
			remove {
				Cursors.ExceptionDuringRefresh -= value;
			}
		}
		#endregion

		public void CreateCustomCommands() {
			CreateCustomBrowserCommands();
			if (BTbl.AdditionalVerbs != null) {
				foreach (BTbl.AdditionalVerbArg v in BTbl.AdditionalVerbs) {
					ICommand c = v.CreateEditCommand(this);
					// Verbs without a command name, or whose command factory returned null, are
					// skipped silently.
					if (v.CommandName != null && c != null)
						Commands.AddCommand(v.CommandName, v.CommandName, c, c, null);
				}
			}
		}
		protected virtual void CreateCustomBrowserCommands() {
		}
		/// <summary>
		/// This contains an edit command to be called for each view that can edit records, and which
		/// permits the given edit operations.
		/// </summary>
		/// <param name="site">The node (typically the root) to create the command on.</param>
		/// <returns>An EditCommand instance for the commmand, in case the client wishes to build its own command
		/// structure on top of it.</returns>
		public ICommand CreateEditCommand(CommandNode/*!*/ site) {
			CallEditorCommandMulti multiCommand = new CallEditorCommandMulti(this);
			// The creator returns null for views that do not allow the mode. CreateEditCommands
			// then leaves those views out, and if no view qualifies the result is null and no
			// command is added.
			MultiCommandIfAllEnabled baseCommand = CreateEditCommands(delegate(CompositeView view, int viewIndex) {
				if (!view.CanEdit(EdtMode.Edit))
					return null;
				ICommand inner = new CallEditorCommand(this, EdtMode.Edit, viewIndex, KB.K("Open an editor form to modify the selected record(s)"), null);
				if (inner == null)
					return null;
				// The command is enabled only when the session also has Update rights on the
				// view's edit table.
				return new MultiCommandIfAllEnabled(inner, view.EditTbl.GetPermissionBasedDisabler(DB.Session, TableOperationRightsGroup.TableOperation.Edit));
			}, ref multiCommand.Notification);
			if (baseCommand == null)
				return null;
			baseCommand.Add(new NeedNonDeletedRecordClass(this, ref multiCommand.Notification));
			multiCommand.ContextualSingleRecordEditCommand = baseCommand;
			ICommand c = CreateBasicBrowserContextualCommand(multiCommand);
			site.AddCommand(BrowseUI.EditBitmap, CommandContext.K("Edit"), c, null);
			return c;
		}

		public ICommand CreateViewCommand(CommandNode/*!*/ site) {
			CallEditorCommandMulti multiCommand = new CallEditorCommandMulti(this);
			MultiCommandIfAllEnabled baseCommand = CreateEditCommands(delegate(CompositeView view, int viewIndex) {
				// If we have both EdtMode.View and EdtMode.ViewDeleted, switch based on whether the record is deleted.
				ICommand viewCommand = null;
				Key tip = KB.K("Open an editor form to view the selected record(s)");
				if (view.CanEdit(EdtMode.View))
					viewCommand = new CallEditorCommand(this, EdtMode.View, viewIndex, tip, null);

				ICommand viewDeleteCommand = null;
				if (view.CanEdit(EdtMode.ViewDeleted))
					viewDeleteCommand = new CallEditorCommand(this, EdtMode.ViewDeleted, viewIndex, tip, null);

				if (viewCommand == null && viewDeleteCommand == null)
					return null;
				if (viewCommand != null)
					viewCommand = new MultiCommandIfAllEnabled(viewCommand, new NeedNonDeletedRecordClass(this, ref multiCommand.Notification));
				if (viewDeleteCommand != null)
					viewDeleteCommand = new MultiCommandIfAllEnabled(viewDeleteCommand, new NeedDeletedRecordClass(this, ref multiCommand.Notification));
				// When both view modes exist, the command is enabled if either one is. Each mode
				// is gated by the record's deleted state, so only one matches a given record.
				ICommand innermost = viewCommand == null ? viewDeleteCommand : (viewDeleteCommand == null ? viewCommand : new MultiCommandIfAnyEnabled(viewCommand, viewDeleteCommand));
				return new MultiCommandIfAllEnabled(innermost, view.EditTbl.GetPermissionBasedDisabler(DB.Session, TableOperationRightsGroup.TableOperation.Browse));
			}, ref multiCommand.Notification);
			if (baseCommand == null)
				return null;
			multiCommand.ContextualSingleRecordEditCommand = baseCommand;
			ICommand c = CreateBasicBrowserContextualCommand(multiCommand);
			site.AddCommand(BrowseUI.ViewBitmap, CommandContext.K("View"), c, null);
			return c;
		}
		public ICommand CreateRestoreCommand(CommandNode/*!*/ site) {
			CallEditorCommandMulti multiCommand = new CallEditorCommandMulti(this);
			MultiCommandIfAllEnabled baseCommand = CreateEditCommands(delegate(CompositeView view, int viewIndex) {
				if (!view.CanEdit(EdtMode.UnDelete))
					return null;
				ICommand inner = new CallEditorCommand(this, EdtMode.UnDelete, viewIndex, KB.K("Restore (undelete)"), null);
				if (inner == null)
					return null;
				// Restoring needs both Undelete and Update rights on the edit table.
				return new MultiCommandIfAllEnabled(inner, view.EditTbl.GetPermissionBasedDisabler(DB.Session, TableOperationRightsGroup.TableOperation.Delete),
					view.EditTbl.GetPermissionBasedDisabler(DB.Session, TableOperationRightsGroup.TableOperation.Edit));
			}, ref multiCommand.Notification);
			if (baseCommand == null)
				return null;
			baseCommand.Add(new NeedDeletedRecordClass(this, ref multiCommand.Notification));
			multiCommand.ContextualSingleRecordEditCommand = baseCommand;
			ICommand c = CreateBasicBrowserContextualCommand(multiCommand);
			site.AddCommand(BrowseUI.RestoreBitmap, CommandContext.K("Restore"), c, null);
			// This returns multiCommand, not the contextual wrapper c that was registered on the
			// site. The Edit and View commands return c instead.
			return multiCommand;
		}
		/// <summary>
		/// Create the appropriate commands to edit the target, in a form that is suitable for directly using the results
		/// as a parameter to CreateBasicBrowserContextualCommand.
		/// </summary>
		MultiCommandIfAllEnabled CreateEditCommands(CreatePerViewEditCommand/*!*/ creator, ref RowContentChangedHandler notifier) {
			PerViewCommand p = null;
			for (short i = 0; i < NQueryCompositeViews; ++i) {
				CompositeView v = CompositeViews[i];
				// Only views that might show primary records and whose edit table is not hidden
				// get a per-view command.
				if (ViewMightShowPrimaryRecords[i] && v.EditTblVisibility != Tbl.Visibilities.Hidden) {
					MultiCommandIfAllEnabled f = creator(v, i);
					if (f != null) {
						// A Disabled edit table still gets its command, but the command is kept
						// disabled and shows the view's tip.
						if (v.EditTblVisibility == Tbl.Visibilities.Disabled)
							f.Add(new SettableDisablerProperties(null, v.EditTblTipWhenNotVisible, false));
						if (p == null)
							p = new PerViewCommand(this, ref notifier);
						p.AddCommand(f, i);
					}
				}
			}
			// The per-view commands are wrapped in an all-enabled command so that callers can Add
			// more disablers to it.
			return p == null ? null : new MultiCommandIfAllEnabled(p);
		}
		public void CreateDeleteCommand() {
			CommandIdentification deleteCommand = BTbl.DeleteCommandIdentification ?? new CommandIdentification(BrowseUI.DeleteBitmap, CommandContext.K("Delete"), KB.K("Delete tip"));
			// An explicitly empty identification suppresses the Delete command entirely.
			if (deleteCommand.IsEmpty)
				return;
			DeleteRecordsCommand b = new DeleteRecordsCommand(this, deleteCommand.Tip);
			// A delete command that can never be enabled is not added to the menu.
			if (!b.NeverEnabled())
				Commands.AddCommand(deleteCommand.Image, deleteCommand.Caption, CreateBasicBrowserContextualCommand(b), null);
		}

		#region The "New" command and its variations

		public virtual void CreateLocalNewCommands(bool includeCommandsMarkedExportable, EditLogic.SavedEventHandler savedHandler, params IDisablerProperties[] extraDisablers) {
			// seenIt marks views that were already grouped under an earlier caption, so each view
			// yields at most one New entry.
			BitArray seenIt = new BitArray(NTotalCompositeViews);
			// Group nodes are keyed by reference identity, so only the same key object shares a
			// nested menu node.
			Dictionary<object, CommonLogicBase.CommandNode> groupNodes = new Dictionary<object, CommonLogicBase.CommandNode>(ObjectByReferenceEqualityComparer<object>.Instance);
			for (int index = 0; index < NTotalCompositeViews; index++) {
				if (!seenIt[index] && CompositeViews[index].EditTblVisibility != Tbl.Visibilities.Hidden) {
					MultiCommandIfAnyEnabled anyContextFree = null;
					PerViewCommand anyContextual = null;
					// This is the case of a new command (perhaps within a group)
					CompositeView bView = CompositeViews[index];
					Key captionKey = bView.JoinedNewCommandCaptionKey;
					CommandNode where = Commands;
					if (bView.NewCommandGroupMenuCaptionAndGroupKey != null) {
						if (!groupNodes.ContainsKey(bView.NewCommandGroupMenuCaptionAndGroupKey))
							groupNodes[bView.NewCommandGroupMenuCaptionAndGroupKey] = Commands.CreateNestedNode(bView.NewCommandGroupMenuCaptionAndGroupKey, bView.NewCommandGroupMenuCaptionAndGroupKey);
						where = groupNodes[bView.NewCommandGroupMenuCaptionAndGroupKey];
					}
					CallEditorCommandMulti contextualMultiCommand = null;
					// Look for all remaining compositeviews that match the group criteria we've selected.
					for (int bIndex = index; bIndex < NTotalCompositeViews; ++bIndex) {
						// Later views are merged into this entry only when a non-null caption key
						// equals this view's key. Hidden views are never merged.
						if (CompositeViews[bIndex].EditTblVisibility != Tbl.Visibilities.Hidden && (bIndex == index || (captionKey != null && object.Equals(captionKey, CompositeViews[bIndex].JoinedNewCommandCaptionKey)))) {
							// This is one of them.
							CompositeView view = CompositeViews[bIndex];
							Key tip = view.Identification.Compose("Create a new {0}");
							if (view.HasContextFreeNew) {
								// Views that export their New verb are left out unless
								// includeCommandsMarkedExportable is set.
								if (includeCommandsMarkedExportable || !view.ExportsNewVerb) {
									ICommand inner = new CallEditorCommand(this, EdtMode.New, bIndex, tip, savedHandler);
									AddContextFreeInitDirectives((CallEditorCommand)inner, view.ContextFreeNewInitializers);
									ICommand okTocall = new MultiCommandIfAllEnabled(inner);
									((MultiDisablerIfAllEnabled)okTocall).Add(view.EditTbl.GetPermissionBasedDisabler(DB.Session, TableOperationRightsGroup.TableOperation.Create));
									if (view.EditTblVisibility == Tbl.Visibilities.Disabled)
										((MultiDisablerIfAllEnabled)okTocall).Add(new SettableDisablerProperties(null, view.EditTblTipWhenNotVisible, false));
									if (anyContextFree == null)
										anyContextFree = new MultiCommandIfAnyEnabled(okTocall);
									else
										anyContextFree.Add(okTocall);
								}
							}
							if (view.HasContextualNew) {
								foreach (CompositeView.ContextualInitArg newCommandArgs in view.ContextualNewCommands) {
									foreach (int tIndex in newCommandArgs.SelectionRecordTypes) {
										if (contextualMultiCommand == null)
											contextualMultiCommand = new CallEditorCommandMulti(this, savedHandler);
										// The selected record type tIndex takes the mode position
										// in this call, so the new record is initialised from a
										// selected record of that type.
										ICommand final = new CallEditorCommand(this, tIndex, bIndex, tip, savedHandler);
										AddContextFreeInitDirectives((CallEditorCommand)final, view.ContextFreeNewInitializers);
										AddContextualInitDirectives(((CallEditorCommand)final), newCommandArgs.Initializations, ref contextualMultiCommand.Notification);
										MultiCommandIfAllEnabled okToCall = new MultiCommandIfAllEnabled(final);
										if (newCommandArgs.Conditions != null) {
											foreach (CompositeView.Condition condition in newCommandArgs.Conditions)
												okToCall.Add(new ExpressionConditionDisabler(this, GetTblPathExpressionMappedToSources(condition.Expr, tIndex), condition.FailedConditionTip, ref contextualMultiCommand.Notification));
										}
										okToCall.Add(view.EditTbl.GetPermissionBasedDisabler(DB.Session, TableOperationRightsGroup.TableOperation.Create));
										if (anyContextual == null)
											anyContextual = new PerViewCommand(this, ref contextualMultiCommand.Notification);
										anyContextual.AddCommand(okToCall, tIndex);
									}
								}
							}
							seenIt[bIndex] = true;
						}
					}
					if (anyContextFree != null || anyContextual != null) {
						ICommand contextFreeExec = null;
						if (anyContextFree != null) {
							// extraDisablers apply to both the context-free and contextual
							// variants. Null entries are skipped.
							contextFreeExec = CreateBasicBrowserCommand(anyContextFree);
							foreach (IDisablerProperties p in extraDisablers)
								if (p != null)
									((MultiDisablerIfAllEnabled)contextFreeExec).Add(p);
						}
						ICommand anyContext = null;
						if (contextualMultiCommand != null) {
							contextualMultiCommand.ContextualSingleRecordEditCommand = anyContextual;
							contextualMultiCommand.ContextFreeSingleRecordEditCommand = anyContextFree;
							anyContext = CreateBasicBrowserContextualCommand(contextualMultiCommand);
							foreach (IDisablerProperties p in extraDisablers)
								if (p != null)
									((MultiDisablerIfAllEnabled)anyContext).Add(p);
						}
						else
							anyContext = contextFreeExec;
						where.AddCommand(captionKey ?? bView.Identification.ComposeCommand("New {0}", null), null, anyContext, contextFreeExec);
					}
				}
			}
		}
		#endregion
	}
}
