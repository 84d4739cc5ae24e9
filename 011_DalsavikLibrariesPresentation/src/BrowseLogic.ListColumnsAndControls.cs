/*
 * Keeps per-row filter pass counts for a tree-structured browser, and builds and binds the
 * browser's list columns and leaf controls. HandleTreeStructuredClientFilterChanges responds to
 * data-change events by keeping three values for each row: a local pass count, a total pass count
 * for the row's subtree, and a cached parent position. AdjustParentTotalPassCounts pushes changes
 * in those counts up the stored parent chain. CreateListAndColumns first indexes per-view list
 * column declarations by column id across the composite views, then adds each visible column to
 * BrowseUI and picks the initial sort key. CreateAndBindControl and CreateAndBindHiddenBrowsettes
 * create a control, or a UI-less browsette, for a layout leaf node, register it in
 * TblLeafNodeInfoCollection and add CopyChannels to RecordChangedChannel that feed it from its
 * source. When that control carries its own BrowseLogic, SetupAdditionalBrowsetteBindings wires
 * values and filters into it.
 */
namespace Dalsavik.Libraries.Presentation {
	using System;
	using System.Collections.Generic;
	using DBI = Dalsavik.Libraries.DBILibrary;
	using DBX = Dalsavik.Libraries.DBAccess;
	using Dalsavik.Libraries.DataFlow;
	using TypeInfo = Dalsavik.Libraries.TypeInfo.TypeInfo;
	using Linq = System.Linq;
	using Dalsavik.Libraries.XAF.UI;
	/// <summary>
	/// This class is the mediator between a UI Browser that is reading data from a database and databases,
	/// and maintains the presentations of those databases.
	/// </summary>
	/// <remarks><para>
	/// Note that everything the BrowseLogic needs to know is available dynamically (including a reference to the
	/// session for DB access and UI control when needed).
	/// </para></remarks>
	public partial class BrowseLogic : CommonLogic {
		#region Implementation

		/// <summary>
		/// Keeps three per-row values in step with the data: the local pass count (1 or 0), the
		/// total pass count (the local count plus the totals of all children, so it counts passing
		/// rows in the subtree) and the parent's position, cached so ancestor chains can be walked
		/// without re-reading parent ids. Events not listed below leave everything unchanged.
		/// </summary>
		void HandleTreeStructuredClientFilterChanges(DataChangedEvent change, Position whatChanged) {
			// We came here because the Filters' tree node position last cached or
			// changed state then notified here
			switch (change) {
				// Rebuilds from scratch in two separate sweeps, because every parent position must
				// be stored before any count is pushed upward along those positions.
				case DataChangedEvent.Reset:
					// Pass 1: Local Part
					for (Position i = BrowserSortingPositioner.StartPosition.Next; !i.IsEnd; i = i.Next) {
						BrowserSortingPositioner.CurrentPosition = i;
						// The row is made current because the sources read the current row. On
						// reset a row passes only when both IsPrimarySource and LocalFilterSource
						// read true; a null or false from either gives 0. Both counts start equal,
						// and descendants are added in the second sweep.
						var passes = ((bool?)IsPrimarySource.GetValue() == true && (bool?)LocalFilterSource.GetValue() == true) ? 1 : 0;
						LocalFilterLocalPassCountAccessor.SetValue(i, passes);
						LocalFilterTotalPassCountAccessor.SetValue(i, passes);
						// The second sweep walks these stored positions until it reaches null, so
						// this step fixes each row's ancestor chain.
						LocalFilterParentPositionAccessor.SetValue(i, BrowserSortingPositioner.PositionOfId(ParentSource.GetValue()));
					}

					// Pass 2: Parent Update
					for (Position i = BrowserSortingPositioner.StartPosition.Next; !i.IsEnd; i = i.Next) {
						// Each passing row adds 1 to every ancestor's total. Example: a passing
						// grandchild under a failing child under a passing root ends with totals
						// grandchild 1, child 1, root 2.
						if (LocalFilterLocalPassCountAccessor.GetValue(i) != 0) {
							// j is replaced by its parent before the body runs, so the passing row
							// itself is not counted twice.
							for (Position j = i; (j = LocalFilterParentPositionAccessor.GetValue(j)) != null;) {
								LocalFilterTotalPassCountAccessor.SetValue(j, LocalFilterTotalPassCountAccessor.GetValue(j) + 1);
							}
						}
					}
					break;
				// A new row may arrive after rows that already name it as parent, so its total
				// takes in their totals and those rows are re-pointed to it.
				case DataChangedEvent.Added: {
						//  Pass 1: Local Part
						//            store this item's localPassCount
						//            compute and store this item's parent position dynamic data.
						var savedPosition = BrowserSortingPositioner.CurrentPosition;
						int localPassCount;
						object parentId;
						try {
							BrowserSortingPositioner.CurrentPosition = whatChanged;
							// Here only LocalFilterSource decides the local count.
							localPassCount = (bool?)LocalFilterSource.GetValue() == true ? 1 : 0;
							parentId = ParentSource.GetValue();

							// The scan starts at the first ParentLink entry whose key is greater
							// than or equal to this row's id. Rows with this parent are expected
							// to follow, and the scan stops at the first row whose parent differs
							// or at the end.
							LocalFilterLocalPassCountAccessor.SetValue(whatChanged, localPassCount);

							//  Pass 2: loop through all the this item's children
							//            adjust the local and parent pass counts due to the addition of the child
							//            locate and store this childs parent position dynamic data.
							for (Position siblinglink = ParentLinkSortingPositioner.PositionOfFirstGreaterOrEqual(new object[] { whatChanged.Id });
								!siblinglink.IsEnd;
								siblinglink = siblinglink.Next) {
								// Each link entry's Id names a row, which is made current so
								// ParentSource reads that row's parent.
								var siblingPosition = BrowserSortingPositioner.PositionOfId(siblinglink.Id);
								BrowserSortingPositioner.CurrentPosition = siblingPosition;
								if (!BrowserSortingPositioner.IdType.GenericEquals(ParentSource.GetValue(), whatChanged.Id)) {
									break;
								}
								LocalFilterParentPositionAccessor.SetValue(siblingPosition, whatChanged);
								// localPassCount now accumulates the subtree total. Example: a
								// passing new row with existing children whose totals are 2 and 0
								// ends with 3.
								localPassCount += LocalFilterTotalPassCountAccessor.GetValue(siblingPosition);
							}
						} finally {
							BrowserSortingPositioner.CurrentPosition = savedPosition;
						}
						//  Pass 3: compute and store this items' total pass count, factoring in our childrens' total pass counts
						LocalFilterTotalPassCountAccessor.SetValue(whatChanged, localPassCount);
						// Uses the parentId read while this row was current. The full total stored
						// just above is then added to every ancestor.
						LocalFilterParentPositionAccessor.SetValue(whatChanged, BrowserSortingPositioner.PositionOfId(parentId));

						// Pass 4: propagate our count up the parent chain
						AdjustParentTotalPassCounts(whatChanged, LocalFilterTotalPassCountAccessor.GetValue(whatChanged));
					}
					break;
				case DataChangedEvent.Changed:
				case DataChangedEvent.MovedAndChanged: {
						//  need to recompute this item's localPassCount
						//         store theis item's parent position dynamic data.
						//         subtract entire pass count of this item from ancestor distribution
						//         store new local pass and item's total passcount
						//         factor in new local and item's total passcount into ancestor distribution
						var savedPosition = BrowserSortingPositioner.CurrentPosition;
						int localPassCount;
						object parentId;
						try {
							BrowserSortingPositioner.CurrentPosition = whatChanged;

							localPassCount = (bool?)LocalFilterSource.GetValue() == true ? 1 : 0;
							parentId = ParentSource.GetValue();
						} finally {
							BrowserSortingPositioner.CurrentPosition = savedPosition;
						}

						// The old parent position must still be stored at this point, because
						// AdjustParentTotalPassCounts walks from it.
						var parentHasChanged = LocalFilterParentPositionAccessor.GetValue(whatChanged) != BrowserSortingPositioner.PositionOfId(parentId);
						// If the parent changed, the row's whole current total is taken out of the
						// old ancestor chain. Otherwise 0 is passed, which makes the call do
						// nothing.
						var totalPassCount = parentHasChanged ? LocalFilterTotalPassCountAccessor.GetValue(whatChanged) : 0;
						AdjustParentTotalPassCounts(whatChanged, -totalPassCount);

						// Example with an unchanged parent: a row that passed and now fails gives
						// a delta of -1, so its own total and every ancestor's total drop by 1.
						var localPassCountdelta = localPassCount - LocalFilterLocalPassCountAccessor.GetValue(whatChanged);
						if (localPassCountdelta != 0) {
							LocalFilterLocalPassCountAccessor.SetValue(whatChanged, localPassCount);
							LocalFilterTotalPassCountAccessor.SetValue(whatChanged, LocalFilterTotalPassCountAccessor.GetValue(whatChanged) + localPassCountdelta);
							totalPassCount += localPassCountdelta;
						}
						// The new parent is stored only after the subtraction, so the final call
						// adds to the new chain. Example: a row with total 4 moves while its local
						// count falls from 1 to 0; the old ancestors lose 4, the row's total
						// becomes 3 and the new ancestors gain 3.
						if (parentHasChanged) {
							LocalFilterParentPositionAccessor.SetValue(whatChanged, BrowserSortingPositioner.PositionOfId(parentId));
						}
						// Adds only the local delta when the parent is the same, or the full new
						// total when the row moved.
						AdjustParentTotalPassCounts(whatChanged, totalPassCount);
					}
					break;
				// The row's whole total leaves its ancestors. Its children keep their own totals
				// but lose their parent position, so later adjustments that start from them stop
				// there.
				case DataChangedEvent.Deleted: {
						//  subtract entire pass count of this item from ancestor distribution
						//  locate and clear all our childrens' parent position dynamic data.
						AdjustParentTotalPassCounts(whatChanged, -LocalFilterTotalPassCountAccessor.GetValue(whatChanged));
						// Uses the same scan of rows that name the deleted row as parent as the
						// Added case does.
						for (Position siblinglink = ParentLinkSortingPositioner.PositionOfFirstGreaterOrEqual(new object[] { whatChanged.Id });
							!siblinglink.IsEnd;
							siblinglink = siblinglink.Next) {
							var siblingPosition = BrowserSortingPositioner.PositionOfId(siblinglink.Id);
							BrowserSortingPositioner.CurrentPosition = siblingPosition;
							if (!BrowserSortingPositioner.IdType.GenericEquals(ParentSource.GetValue(), whatChanged.Id)) {
								break;
							}
							// These items are orphaned, clean up their references to their parent
							LocalFilterParentPositionAccessor.SetValue(siblingPosition, null);
						}
					}
					break;
				default:
					break;
			}
		}
		/// <summary>
		/// Adds delta to the total of each ancestor of row, starting at row's stored parent and
		/// ending when a stored parent is null; row itself is not changed. Every updated ancestor
		/// gets a Changed notification through Interceptor. A zero delta changes nothing and sends
		/// nothing.
		/// </summary>
		void AdjustParentTotalPassCounts(Position row, int delta) {
			if (delta != 0) {
				for (; (row = LocalFilterParentPositionAccessor.GetValue(row)) != null;) {
					LocalFilterTotalPassCountAccessor.SetValue(row, LocalFilterTotalPassCountAccessor.GetValue(row) + delta);
					Interceptor.SendChange(DataChangedEvent.Changed, row);
				}
			}
		}
		#region Global creation of BrowseLogic view info

		/// <summary>
		/// Create the list columns in the BrowseUI.
		/// </summary>
		public void CreateListAndColumns(bool elideForcedColumns) {
			// Maps each ListColumnId's id object to an array with one slot per composite view,
			// holding the list column declared in that view with that id. Keys are compared by
			// reference, so only the same id object matches.
			Dictionary<object, BTbl.ListColumnArg[]> perViewLCAMap = new Dictionary<object, BTbl.ListColumnArg[]>(ObjectByReferenceEqualityComparer<object>.Instance);
			// Holds each view's hidden-column path, mapped to a table path, or null.
			var perViewHiddenPaths = new DBI.DBI_Path[NQueryCompositeViews];
			// Views are visited from last to first. Each view writes only its own slots, so the
			// order does not change the result.
			for (int viewIndex = NQueryCompositeViews; --viewIndex >= 0;) {
				// Views that cannot show records are skipped. Their slots stay null, so the
				// per-view factories below return null for them.
				if (ViewMightShowRecords[viewIndex]) {
					var view = CompositeViews[viewIndex];
					var lcaCtx = new CompositeViewTblLayoutTraversalContext(this, viewIndex);
					try {
						// The view's traversal context is pushed around the path mapping and
						// popped in the finally block, so it is restored even if mapping throws.
						lcaCtx.PushContext();
						// Cache per-view data for locating per-view context dependent list columns.
						perViewHiddenPaths[viewIndex] = null;
						// Stays null unless the view's schema exists and has a hidden-column path.
						if (view.EditTbl.Schema != null && view.EditTbl.Schema.PathToHiddenColumn != null) {
							perViewHiddenPaths[viewIndex] = MapContextPathToTblPath(view.EditTbl.Schema.PathToHiddenColumn, 0);
						}
						foreach (var lca in view.ListColumnArgs) {
							// Only visible columns are indexed, so a hidden per-view declaration
							// can never be referenced.
							if (lca.IsVisible) {
								foreach (var attr in lca.Attrs) {
									// One list column may carry several ListColumnId attributes,
									// and it is registered under each of them.
									var p = attr as BTbl.ListColumnArg.ListColumnId;
									if (p != null) {
										BTbl.ListColumnArg[] controlIdBindings;
										if (!perViewLCAMap.TryGetValue(p.Id, out controlIdBindings)) {
											controlIdBindings = new BTbl.ListColumnArg[NQueryCompositeViews];
											perViewLCAMap[p.Id] = controlIdBindings;
										}
										controlIdBindings[viewIndex] = lca;
									}
								}
							}
						}
					} finally {
						lcaCtx.PopContext();
					}
				}
			}
			IListSortColumn initialSortColumn = null;
			bool initialSortDescending = false;
			// May be null; in that case no column is hidden by user customisation.
			var customizableApp = Application.Instance.QueryInterface<IApplicationWithCustomizations>();

			if (BTbl.ListColumnArgs != null) {
				DBI.DBI_Path hiddenPath = null;
				// For the main table the schema's hidden path is used as is, while the per-view
				// paths above were mapped to table paths.
				if (TblSchema.PathToHiddenColumn != null) {
					hiddenPath = TblSchema.PathToHiddenColumn;
				}

				foreach (BTbl.ListColumnArg lca in BTbl.ListColumnArgs) {
					if (lca.IsVisible) {
						// Default 'optimal' spec, for bound columns that don't fix the source
						var boundViewIndex = -1;
						DBI.DBI_Path boundPath = null;

						// should this because of the user customisation be not visible?
						if (customizableApp != null && customizableApp.Enabler.Enabled && lca.Label != null) {
							var sb = new System.Text.StringBuilder();
							sb.Append(TInfo.Identification.VisibilityIdentification);
							lca.AddTblRelativeNodeName(sb);
							if (!customizableApp.GetListColumnVisibility(sb.ToString()))
								continue;
						}

						Source dataSource = null;
						Source hiddenSource = null;
						// Only attributes that are Fmt.ICtorArg go into this Fmt; other attribute
						// kinds are left out.
						var attrs = new Fmt(Linq.Enumerable.ToArray(Linq.Enumerable.OfType<Fmt.ICtorArg>(lca.Attrs)));
						Fmt formatValue = null;

						var pathArg = lca as BTbl.PathListColumnArg;
						var valueArg = lca as BTbl.InitSourceListColumnArg;
						var perViewArg = lca as BTbl.PerViewListColumnArg;

						if (pathArg != null) {
							DBI.DBI_Path path = pathArg.Path;
							// When elideForcedColumns is set, columns whose path is in the filter
							// are not shown.
							if (elideForcedColumns && nodePathInFilter(path)) {
								continue;
							}
							boundPath = path;

							var formatColumn = path.ReferencedColumn;
							// Formats by the referenced column's effective type. With dynamic
							// sizing, a second Fmt wraps the culture's type formatter in a
							// DynamicTypeFormatter; without it that entry is null.
							formatValue = new Fmt(formatColumn.EffectiveType, formatColumn, new CtorArgCollection[] {
								attrs,
								// This overrides an earlier specified TypeFormatter and FormatterProperties so the data is sent in any case to the UI
								Fmt.UseDynamicSizing(attrs) ? new Fmt(Fmt.SetTypeFormatter(type => new DynamicTypeFormatter(DynamicSizeInformation.GetFormatterProperties(formatColumn), type.GetTypeFormatter(Application.InstanceFormatCultureInfo)))) : null
							});

							// View index -1 reads the path against the main table rather than a
							// composite view.
							dataSource = GetTblPathDisplaySource(path, -1);
							hiddenSource = GetHiddenSourceIfFromDifferentRecord(path, hiddenPath, -1);
							if (lca.SourceWrapper != null)
								dataSource = lca.SourceWrapper(dataSource);
						} else if (valueArg != null) {
							// The source comes from the declared value endpoint, and its TypeInfo
							// drives the format.
							dataSource = valueArg.Value.GetSourceForInit(this, -1, out bool _);
							// Value type already resolved from the Value endpoint in the declaration.
							formatValue = new Fmt(dataSource.TypeInfo, null, new CtorArgCollection[] {
								attrs
							});
							if (valueArg.HiddenValue != null)
								hiddenSource = valueArg.HiddenValue.GetSourceForInit(this, -1, out bool _);
						} else if (perViewArg != null) {
							BTbl.ListColumnArg[] perViewLCAsThisReference;
							// A per-view column whose id no indexed view declared is skipped
							// entirely.
							if (!perViewLCAMap.TryGetValue(perViewArg.PerViewColumnId, out perViewLCAsThisReference)) {
								continue;
							}

							// Builds a composite source from a per-view factory. For each view
							// index the factory uses that view's declaration: a path entry is
							// mapped and read in that view, a value entry resolves its init
							// source, and a missing entry gives null.
							dataSource = GetCompositeRecordPerViewSource(viewIndex => {
								var a = perViewLCAsThisReference[viewIndex];
								var pathArg1 = a as BTbl.PathListColumnArg;
								var valueArg1 = a as BTbl.InitSourceListColumnArg;

								if (pathArg1 != null) {
									var source = GetTblPathDisplaySource(MapContextPathToTblPath(pathArg1.Path, 0), viewIndex);
									// The captured boundPath and boundViewIndex take the values of
									// the first path entry this factory is called for and are not
									// changed afterwards.
									if (boundPath == null) {
										boundPath = pathArg1.Path;
										boundViewIndex = viewIndex;
									}

									if (a.SourceWrapper != null)
										source = a.SourceWrapper(source);
									else {
										// If there happens to be an enumerated value mapping for the bound column, use it as if it were an enum set for both
										var enumText = pathArg1.Path.ReferencedColumn.ObtainEnumText();
										// Without a wrapper, a bound column that has enum text
										// gets an EnumTextSource loaded with those choices.
										if (enumText != null) {
											var newSource = new EnumTextSource(source);
											newSource.AddChoices(enumText);
											source = newSource;
										}
									}

									return source;
								} else if (valueArg1 != null) {
									return valueArg1.Value.GetSourceForInit(this, viewIndex, out bool _);
								}
								return null;
							});
							// For each view, a path entry uses that view's mapped hidden path and
							// a value entry uses its HiddenValue, if any.
							hiddenSource = GetCompositeRecordPerViewSource(viewIndex => {
								var a = perViewLCAsThisReference[viewIndex];
								var pathArg1 = a as BTbl.PathListColumnArg;
								var valueArg1 = a as BTbl.InitSourceListColumnArg;

								if (pathArg1 != null) {
									return GetHiddenSourceIfFromDifferentRecord(MapContextPathToTblPath(pathArg1.Path, 0), perViewHiddenPaths[viewIndex], viewIndex);
								} else if (valueArg1 != null) {
									if (valueArg1.HiddenValue != null)
										return valueArg1.HiddenValue.GetSourceForInit(this, viewIndex, out bool _);
									else
										return null;
								}
								return null;
							});
							// Value type already resolved from the Value endpoint in the declaration.
							formatValue = new Fmt(dataSource.TypeInfo, null, new CtorArgCollection[] {
								attrs
							});
						}
						// A null result means the column offers no sort, so it takes no part in
						// choosing the initial sort.
						var sortInfo = BrowseUI.AddListColumn(lca.Label, formatValue, dataSource, hiddenSource, lca.Context, boundPath, boundViewIndex);
						if (sortInfo != null) {
							// The first sortable column becomes the default, and any later column
							// whose Context has every SortInitialMask bit replaces it, so the last
							// such column wins. Example: A sortable, B marked initial, C marked
							// initial and descending gives C descending.
							if (initialSortColumn == null || (lca.Context & BTbl.ListColumnArg.Contexts.SortInitialMask) == BTbl.ListColumnArg.Contexts.SortInitialMask) {
								initialSortColumn = sortInfo;
								initialSortDescending = (lca.Context & BTbl.ListColumnArg.Contexts.SortDescendingMask) == BTbl.ListColumnArg.Contexts.SortDescendingMask;
							}
						}
					}
				}
			}
			// With no sortable column, an empty key array is set.
			BrowseUI.SetInitialSortKey(initialSortColumn == null ? Array.Empty<SortKey<IListSortColumn>>() : new[] { new SortKey<IListSortColumn>(initialSortColumn, initialSortDescending) });
		}

		/// <summary>
		/// A label from BrowseUI takes precedence, and the base lookup is used only when it returns
		/// null.
		/// </summary>
		public override Translation.Key GetLabelForColumn(DBI.DBI_Column column, object rowId) {
			// Try our ui
			Translation.Key label = BrowseUI.GetLabelForColumn(column, rowId);
			if (label != null)
				return label;

			return base.GetLabelForColumn(column, rowId);
		}
		#endregion


		/// <summary>
		/// This method creates a UI Control to display data and binds it to its source.
		/// </summary>
		public TblLayoutNodeInfo CreateAndBindControl(TblLeafNode leafNode, TraversalVisibility visibility, DBI.DBI_Path viewRootHiddenPath, int viewIndex, Translation.Key labelContext) {
			// Builds the control for one leaf node, registers its info and binds it to a source. A
			// node may match several of these casts, and the binding chain further down takes only
			// the first matching kind.
			TblColumnNode tblColumnNode = leafNode as TblColumnNode;
			TblVariableNode tblVariableNode = leafNode as TblVariableNode;
			TblValueNode tblValueNode = leafNode as TblValueNode;
			TblInitSourceNode tblInitSourceNode = leafNode as TblInitSourceNode;
			TblQueryValueNode tblSQLValueNode = leafNode as TblQueryValueNode;
			DCol fmt = TblLayoutNode.GetDCol(leafNode);
			Translation.Key genericFormatterLabelSource = null;
			TblLayoutNodeInfo tlni = null;
			TypeInfo referencedType;

			Fmt fmtValue = null;
			DBI.DBI_Value referencedValue = null;
			// genericFormatterLabelSource is set only when the value node is also a column node
			// with a display path, whose column then supplies the type and value.
			if (tblValueNode != null) {
				var displayPath = Fmt.GetDisplayPath(fmt);
				if (tblColumnNode != null && displayPath != null) {
					// Use the type and formatting of the column object
					referencedType = displayPath.ReferencedColumn.EffectiveType;
					referencedValue = displayPath.ReferencedColumn;
					genericFormatterLabelSource = displayPath.Key();
				} else {
					// Use the constant type and formatting of the value object
					referencedValue = tblValueNode.ReferencedValue;
					referencedType = tblValueNode.ReferencedValue.EffectiveType;
				}

				// Dynamic sizing applies only to column nodes. The display path falls back to the
				// node's own path.
				if (tblColumnNode != null && Fmt.UseDynamicSizing(leafNode)) {
					displayPath = displayPath ?? tblColumnNode.Path;
					// This overrides an earlier specified TypeFormatter and FormatterProperties so the data is sent in any case to the UI
					fmtValue = new Fmt(referencedType, referencedValue, new CtorArgCollection[] {
							(viewIndex >= 0 ? CompositeViews[viewIndex] : null),
							fmt,
							leafNode,
							new Fmt(Fmt.SetTypeFormatter(type => new DynamicTypeFormatter(DynamicSizeInformation.GetFormatterProperties(displayPath.ReferencedColumn), type.GetTypeFormatter(Application.InstanceFormatCultureInfo)))),
						}
					);
				}
			} else {
				referencedType = leafNode.ReferencedType;
			}
			// The view is included only when viewIndex is 0 or more; otherwise a null entry is
			// passed.
			if (fmtValue == null) {
				fmtValue = new Fmt(referencedType, referencedValue, new CtorArgCollection[] {
							(viewIndex >= 0 ? CompositeViews[viewIndex] : null),
							fmt,
							leafNode,
						}
				);
			}

			Settings.TblLayoutNodeContainer settingsContainer = new Settings.TblLayoutNodeContainer(SettingsContainer, leafNode);

			// A control is attempted only for Normal visibility.
			if (visibility == TraversalVisibility.Normal)
				tlni = (TblLayoutNodeInfo)BrowseUI.CreateControl(leafNode, referencedType, fmtValue, settingsContainer, null, null, labelContext, genericFormatterLabelSource);
			// With no control, a node whose DCol has ids still gets a hidden control with a stored
			// value so it can be registered and bound. Any other node returns empty-control info
			// at once, without being added to TblLeafNodeInfoCollection or bound.
			if (tlni == null) {
				if (Fmt.HasIds(fmt)) {
					tlni = (TblLayoutNodeInfo)BrowseUI.CreateInfoForHiddenControl(leafNode, new NotifyingValueControl(new NotifyingStoredValue(referencedType)));
				} else
					return (TblLayoutNodeInfo)BrowseUI.CreateInfoForEmptyControl(leafNode);
			}
			tlni.ViewIndex = viewIndex;
			TblLeafNodeInfoCollection.Add(tlni, fmt);
			var control = tlni.CheckedControl;
			// With no checked control, binding is skipped, but browsette filters below still
			// apply.
			if (control != null) {
				Fmt.InitializeValue(fmtValue, this, control, settingsContainer);
				Fmt.NotifyCreateHandlers(fmtValue, this, control);

				var showHidden = control as IShowHiddenCapable;
				Source ctlSource = null;
				Source ctlHiddenSource = null;

				if (tblColumnNode != null) {
					// The path is mapped using the node's record set. A display path replaces the
					// final column while keeping the path to the referenced row, and the unique
					// label combines the display path's key with the previous label.
					var colpath = MapContextPathToTblPath(tblColumnNode.Path, tblColumnNode.RecordSet);
					if (Fmt.GetDisplayPath(fmt) != null) {
						colpath = new DBI.DBI_Path(colpath.PathToReferencedRow, Fmt.GetDisplayPath(fmt));
						tlni.UniqueLabel = Translation.XKey.New(new Translation.Key[] { Fmt.GetDisplayPath(fmt).Key(), tlni.UniqueLabel });
					}
					ctlSource = GetTblPathDisplaySource(colpath, viewIndex);
					// A hidden source is fetched only for controls that can show hidden values.
					if (showHidden != null) {
						ctlHiddenSource = GetHiddenSourceIfFromDifferentRecord(colpath, viewRootHiddenPath, viewIndex);
					}
					tlni.NeedsContext = true;
				} else if (tblVariableNode != null) {
					ctlSource = GetDataVariableSource(tblVariableNode.Variable);
				} else if (tblInitSourceNode != null) {
					// The init source node decides NeedsContext through the out parameter.
					ctlSource = tblInitSourceNode.CreateSource(this, viewIndex, out tlni.NeedsContext);
				} else if (tblSQLValueNode != null && tblSQLValueNode.Expression is TblQueryExpression) {
					// Only a TblQueryExpression gives a SQL source; other expressions leave the
					// control unbound.
					ctlSource = GetContextSqlExpressionSource(((TblQueryExpression)tblSQLValueNode.Expression).Expr);
					tlni.NeedsContext = true;
				}
				var customTypeNode = leafNode as TblCustomTypedColumnNode;
				// Custom typed columns wrap the source so its values are converted to the
				// control's type.
				if (customTypeNode != null) {
					ctlSource = new TransformingSource(customTypeNode.ReferencedType, ctlSource, customTypeNode.ConvertToControlValue);
				}
				// Each binding is a CopyChannel into the control's notifying value, registered on
				// RecordChangedChannel. A hidden source gets its own channel into the control's
				// show-hidden sink.
				if (ctlSource != null) {
					RecordChangedChannel.Add(new CopyChannel(ctlSource, tlni.CheckedControlNotifyingValue));
					tlni.BoundSource = ctlSource;
					if (ctlHiddenSource != null) {
						RecordChangedChannel.Add(new CopyChannel(ctlHiddenSource, new ShowHiddenCapableSink(showHidden)));
					}
				}
			}
			// When the node info carries a BrowseLogic, the Fmt's browser filters are added to it
			// as global filters, last to first, and the layout node's extra bindings are then
			// wired.
			if (tlni.BrowserLogic != null) {
				var browserFilters = Fmt.GetBrowserFilters(fmtValue);
				if (browserFilters != null) {
					for (var i = browserFilters.Count; --i >= 0;) {
						var bf = browserFilters[i];
						var nFilter = bf.FilterSpec.CreateBrowserFilter(tlni.BrowserLogic, this);
						tlni.BrowserLogic.AddGlobalFilter(nFilter);
					}
				}
				SetupAdditionalBrowsetteBindings(tlni.BrowserLogic, viewIndex, leafNode);
			}
			return tlni;
		}
		/// <summary>
		/// This method creates a UI-less browsette for an exported node and binds it.
		/// </summary>
		/// <remarks><para>
		/// This is very limited compared to CreateAndBindControl, because we're only trying to apply Fmt Export annotations.
		/// </para></remarks>
		void CreateAndBindHiddenBrowsettes(TblLeafNode leafNode, TraversalVisibility visibility, DBI.DBI_Path viewRootHiddenPath, int viewIndex) {
			// Show-references arguments come from the DCol first and fall back to the leaf node.
			DCol fmt = TblLayoutNode.GetDCol(leafNode);
			Fmt.ShowReferencesArg browsetteArgs = Fmt.GetShowReferences(fmt);
			if (browsetteArgs == null) {
				browsetteArgs = Fmt.GetShowReferences(leafNode);
			}
			TblColumnNode tblColumnNode = leafNode as TblColumnNode;
			TblVariableNode tblVariableNode = leafNode as TblVariableNode;
			TblValueNode tblValueNode = leafNode as TblValueNode;
			TblInitSourceNode tblInitSourceNode = leafNode as TblInitSourceNode;
			TblLayoutNodeInfo tlni = null;
			TypeInfo referencedType;

			if (tblValueNode != null) {
				var displayPath = Fmt.GetDisplayPath(fmt);
				if (tblColumnNode != null && displayPath != null) {
					// Use the type and formatting of the column object
					referencedType = displayPath.ReferencedColumn.EffectiveType;
				} else {
					// Use the constant type and formatting of the value object
					referencedType = tblValueNode.ReferencedValue.EffectiveType;
				}
			} else {
				referencedType = leafNode.ReferencedType;
			}
			// This Fmt has no type or value; it is used to read the Export flag and filters and to
			// initialize the control. CompositeViews[viewIndex] is indexed directly, so viewIndex
			// must be a valid view index here.
			Fmt fmtValue = new Fmt(null, null, new CtorArgCollection[] {
						CompositeViews[viewIndex],
						fmt,
						leafNode,
					}
			);
			// A browsette is made only for exported nodes with Normal visibility and
			// show-references arguments, and only when the basis table is visible and the session
			// may view it.
			if (Fmt.GetExport(fmtValue) && visibility == TraversalVisibility.Normal && browsetteArgs != null) {
				var basisTbl = browsetteArgs.BasisTbl;
				if (basisTbl.Visibility == Tbl.Visibilities.Visible && basisTbl.GetPermissionBasedDisabler(DB.Session, DBI.TableOperationRightsGroup.TableOperation.View).Enabled) {
					// Added to ObjectsToDispose, so this logic disposes the browsette.
					NoUIBrowseControl browsette = new NoUIBrowseControl(basisTbl, DB, false, this, BrowseUI);
					tlni = (TblLayoutNodeInfo)BrowseUI.CreateInfoForEmptyControl(leafNode);
					tlni.BrowserLogic = browsette.BrowserLogic;
					// The wrapper serves as both the checked and unchecked control and connects
					// the browsette through the referencing link.
					tlni.UncheckedControl = tlni.CheckedControl = new BrowsetteWrapper(referencedType, browsette.BrowserLogic, browsetteArgs.ReferencingLink);
					ObjectsToDispose.Add(browsette);
				}
			}
			// Without a browsette, only nodes whose DCol has ids get a hidden control; other nodes
			// are left unregistered.
			if (tlni == null) {
				if (Fmt.HasIds(fmt)) {
					tlni = (TblLayoutNodeInfo)BrowseUI.CreateInfoForHiddenControl(leafNode, new NotifyingValueControl(new NotifyingStoredValue(referencedType)));
				} else
					return;
			}
			tlni.ViewIndex = viewIndex;
			TblLeafNodeInfoCollection.Add(tlni, fmt);
			var control = tlni.CheckedControl;
			if (control != null) {
				Fmt.InitializeValue(fmtValue, this, control, null);
				Fmt.NotifyCreateHandlers(fmt, this, control);

				var showHidden = control as IShowHiddenCapable;
				Source ctlSource = null;
				Source ctlHiddenSource = null;

				// Binds like CreateAndBindControl, but without the SQL and custom-typed cases.
				if (tblColumnNode != null) {
					var colpath = MapContextPathToTblPath(tblColumnNode.Path, tblColumnNode.RecordSet);
					if (Fmt.GetDisplayPath(fmt) != null)
						colpath = new DBI.DBI_Path(colpath.PathToReferencedRow, Fmt.GetDisplayPath(fmt));
					ctlSource = GetTblPathDisplaySource(colpath, viewIndex);
					if (showHidden != null) {
						ctlHiddenSource = GetHiddenSourceIfFromDifferentRecord(colpath, viewRootHiddenPath, viewIndex);
					}
					tlni.NeedsContext = true;
				} else if (tblVariableNode != null) {
					ctlSource = GetDataVariableSource(tblVariableNode.Variable);
				} else if (tblInitSourceNode != null) {
					ctlSource = tblInitSourceNode.CreateSource(this, viewIndex, out tlni.NeedsContext);
				}

				if (ctlSource != null) {
					RecordChangedChannel.Add(new CopyChannel(ctlSource, tlni.CheckedControlNotifyingValue));
					tlni.BoundSource = ctlSource;
					if (ctlHiddenSource != null) {
						RecordChangedChannel.Add(new CopyChannel(ctlHiddenSource, new ShowHiddenCapableSink(showHidden)));
					}
				}
			}
			// Applies the same filter and binding steps to the browsette as CreateAndBindControl.
			if (tlni.BrowserLogic != null) {
				var browserFilters = Fmt.GetBrowserFilters(fmtValue);
				if (browserFilters != null) {
					for (var i = browserFilters.Count; --i >= 0;) {
						var bf = browserFilters[i];
						var nFilter = bf.FilterSpec.CreateBrowserFilter(tlni.BrowserLogic, this);
						tlni.BrowserLogic.AddGlobalFilter(nFilter);
					}
				}
				SetupAdditionalBrowsetteBindings(tlni.BrowserLogic, viewIndex, leafNode);
			}
		}
		/// <summary>
		/// Connects values from this logic into a nested browsette, according to the binds declared
		/// on the layout node.
		/// </summary>
		void SetupAdditionalBrowsetteBindings(BrowseLogic browsette, int viewIndex, TblLayoutNode node) {
			foreach (var bssf in TblLayoutNode.GetBrowsetteValueBinds(node)) {
				// The target control is found by layout node id in the browsette's own collection,
				// and a bind with no match is ignored.
				var ctl = (CommonLogicBase.TblLayoutNodeInfo)browsette.TblLeafNodeInfoCollection.FindById(bssf.LayoutNodeId);
				if (ctl != null) {
					// The source is resolved in this logic for viewIndex, and the channel is
					// registered on this logic's RecordChangedChannel.
					RecordChangedChannel.Add(new CopyChannel(bssf.BrowserSource.GetSourceForInit(this, viewIndex, out bool _), ctl.CheckedControlNotifyingValue));
				}
			}
			foreach (var bsf in TblLayoutNode.GetBrowsetteFilterBinds(node)) {
				// A filter id with no tagged filter, giving null, is ignored.
				var f = browsette.TaggedFilters[bsf.FilterId];
				if (f != null) {
					RecordChangedChannel.Add(new CopyChannel(bsf.BrowserSource.GetSourceForInit(this, viewIndex, out bool _), f));
				}
			}
		}
		#endregion Implementation
	}
}
