/*
 * Builds a report-settings screen as a row of tabs (Grouping, Sorting, Filters, Field Selection,
 * Advanced), each added only when the report allows it, followed by a Preview tab. Selecting
 * Preview, printing or refreshing runs RenderReport. RenderReport checks the grouping and sorting
 * controls, rebuilds the RDL data schema from them and calls FetchData. FetchData runs the server
 * query, adds client-computed columns, applies the client-side filter and measures value lengths
 * for layout; the generated RDL and data then go to the viewer. Two FilterChoices providers,
 * filled in the constructor from the visible layout nodes, supply the sortable/groupable and
 * filterable values, and saved settings keep the grouping and filter choices between sessions.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using Dalsavik.Libraries.XAF.UI;

using System.Data;
using System.Drawing.Printing;
using Dalsavik.Libraries.DataFlow;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Presentation.MSWindows.Resources;
using Dalsavik.Libraries.RDL2010;
using Dalsavik.Libraries.RDLReports;
using Dalsavik.Libraries.Collections;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.XAF.Database.Layout;

namespace Dalsavik.Libraries.Presentation.MSWindows
{

	#region Common report-view control implementation
	/// <summary>
	/// Control to allow the selection of information to go in a report. After the selections have been made,
	/// the user views the final report in a Preview window from which the user can also print it.
	/// </summary>
	public class ReportViewControl : CommonControl, IReportViewControl, IReportViewUI, UISavedSetting {
		/// <summary>
		/// Per-layout-node information for this control. CreateTblLayoutNodeInfo fills both
		/// disablers, and AddControlReadonlyDisabler adds read-only conditions to
		/// controlChangeEnabler.
		/// </summary>
		public class ReportViewControlInfo : ReportViewLogic.ReportViewControlInfo {
			public MultiDisablerIfAllEnabled	controlChangeEnabler;
			public MultiDisablerIfAllEnabled	controlEnabler;
			public ReportViewControlInfo(TblLayoutNode definingLayoutNode) : base(definingLayoutNode) {
			}
			public ReportViewControlInfo(CommonLogicBase.ContainerNodeContent contents) : base(contents) {
			}
			public override ECol.ValidationTypes ValidationType {
				get {
					// Without a change enabler the control is treated as read-only, so only
					// errors are fatal (as in ReportSettingsControl).
					if (controlChangeEnabler == null)
						return ECol.ValidationTypes.ErrorsFatal;
					else
						return ECol.ValidationTypes.WarningsFatal;
				}
			}
			/// <summary>
			/// True only for a Boolean control that has no separate label, so an unlabelled
			/// checkbox is laid out across both columns.
			/// </summary>
			public override bool PlaceInDoubleColumnLayout {
				get {
					return Label == null && UncheckedControl.TypeInfo is BoolTypeInfo;
				}
			}
		}
		/// <summary>
		/// Holds the settings pages in the order they are added, with Preview last; its Value is
		/// the selected page index, which the Notify handler compares with PreviewTabPageIndex.
		/// </summary>
		UITabControl TabControl;

		protected UIPanel FirstFilterPage {
			get {
				return firstFilterPage;
			}
		}
		private UIPanel firstFilterPage;
		/// <summary>
		/// Each index is the page count read just before that page is added. If the Grouping or
		/// Sorting page is never added its index stays 0, so RenderReport's jump to an invalid
		/// control selects the first page.
		/// </summary>
		private int PreviewTabPageIndex;
		private int SortingTabPageIndex;
		private int GroupingTabPageIndex;
		/// <summary>
		/// Created in the constructor before CreateCommands and CreateControlContent, because the
		/// commands and every page's disabler use its DuringRenderingDisabler.
		/// </summary>
		UIReportViewer reportViewerControl;
		/// <summary>
		/// Built once in the constructor and reused for every render and export; DeconfigureReport
		/// resets it before each new data schema.
		/// </summary>
		protected readonly RDLReport ReportDocument;
		public CommonLogicBase.CommandNode.Entry RefreshCommandNode;
		private static readonly Translation.Key reportInProgress = KB.K("Report is in progress");
		protected ReportViewLogic ReportViewerLogic {
			get {
				return (ReportViewLogic)LogicObject;
			}
		}

		/// <summary>
		/// For convenience (accessor based on the base-class pTable type).
		/// </summary>
		protected Tbl pReportInfo {
			get {
				return ReportViewerLogic.TInfo;
			}
		}
		/// <summary>
		/// For convenience (accessor based on the base-class pTable type).
		/// </summary>
		protected RTbl RTbl {
			get {
				return (RTbl)ReportViewerLogic.RTbl;
			}
		}

		/// <summary>
		/// Supplies search values keyed by translation key, and the first value added under a key
		/// wins. When LabelPrefix is set it is combined into every key. Column choices are also
		/// remembered so that Complete can add choices for the intermediate rows along their paths.
		/// </summary>
		private class FilterChoices : SearchValueProvider {
			readonly Translation.Key LabelPrefix;
			Set<TblColumnNode> PathsToPrefix = new Set<TblColumnNode>();
			/// <summary>
			/// With a primary path, may add a choice for the row itself. A null prefixSearchPaths
			/// decides automatically: prefix only when the referenced table has a label key and the
			/// format offers a pick-from list.
			/// </summary>
			public FilterChoices(bool? prefixSearchPaths, DBI_PathToRow primaryPath) {
				if (primaryPath != null) {
					Fmt fmt;
					TypeInfo.TypeInfo searchValueTypeInfo;
					DBI_Path path;
					// A simple path searches on the referenced row's id as a link to that table; a
					// compound path searches on the value of the referencing column.
					if (primaryPath.IsSimple) {
						path = primaryPath.ReferencedTable.InternalId;
						searchValueTypeInfo = new TypeInfo.LinkedTypeInfo(false, primaryPath.ReferencedTable.InternalIdColumn);
					}
					else {
						path = primaryPath.PathToReferencingColumn;
						searchValueTypeInfo = path.ReferencedColumn.EffectiveType;
					}
					fmt = new Fmt(searchValueTypeInfo, path.ReferencedColumn);
					if (!prefixSearchPaths.HasValue)
						prefixSearchPaths = primaryPath.ReferencedTable.LabelKey != null && Fmt.GetPickFrom(fmt) != null;
					if (prefixSearchPaths.Value) {
						LabelPrefix = primaryPath.ReferencedTable.LabelKey;
						// Passes a null label, so AddSearchValue keys this choice by LabelPrefix
						// alone; setting LabelPrefix first also makes every later choice use the
						// prefix.
						AddSearchValue(null, TblServerExprNode.New(null, new SqlExpression(path).Cast(searchValueTypeInfo)), uint.MaxValue);
					}
				}
			}
			/// <summary>
			/// Must run after every AddChoice call. For each remembered column it peels context
			/// parts off the label and shortens the path one link at a time until a path's key
			/// equals the current context. Each matching path then becomes a choice keyed by that
			/// context. PathsToPrefix is cleared at the end.
			/// </summary>
			public void Complete() {
				Dictionary<Translation.Key, DBI_Path> keyToPath = new Dictionary<Translation.Key, DBI_Path>();
				foreach (TblColumnNode node in PathsToPrefix) {
					Translation.Key prefix = node.Label;
					DBI_Path path = node.Path;
					while (true) {
						// prefix is replaced by the out value of SplitContext; a null value means
						// no more context is left for this column and ends the search.
						Translation.XKey.SplitContext(prefix, out prefix);
						if (prefix == null)
							break;
						// path is not reset between contexts, so each later context continues
						// shortening from where the previous match stopped.
						while (path.IsCompound) {
							path = path.AllButLastLinkWithDerivedLinkages;
							Translation.Key pathKey = path.Key();
							if (pathKey == prefix) {
								DBI_Path previouslySeenPath;
								// For a key already matched, the earlier path is kept when the
								// current path's linked table gives a non-negative
								// VariantBaseLevelsFrom result against the earlier one's table;
								// otherwise the later path replaces it.
								if (keyToPath.TryGetValue(pathKey, out previouslySeenPath)) {
									var previousLinkedType = previouslySeenPath.ReferencedTypeWithSelfLinkage as TypeInfo.LinkedTypeInfo;
									var currentLinkedType = path.ReferencedTypeWithSelfLinkage as TypeInfo.LinkedTypeInfo;
									if (previousLinkedType != null && currentLinkedType != null && ((DBI_Column)currentLinkedType.LinkTo).Table.VariantBaseLevelsFrom(((DBI_Column)previousLinkedType.LinkTo).Table) >= 0)
										break;
								}
								keyToPath[pathKey] = path;
								break;
							}
						}
					}
				}
				PathsToPrefix.Clear();
				foreach (KeyValuePair<Translation.Key, DBI_Path> kvp in keyToPath)
					AddSearchValue(kvp.Key, TblColumnNode.New(null, kvp.Value, new FormatCol(new Dalsavik.Libraries.RDL2010.Expression.Map((Dalsavik.Libraries.RDL2010.Expression e) => Dalsavik.Libraries.RDL2010.Expression.Null)), RFmt.SetNoValueText(null)), uint.MaxValue);
			}
			/// <summary>
			/// Computes the key and then adds the value. For example, with no prefix the key is
			/// labelKey; with a prefix and a null label it is the prefix; with both it is
			/// XKey.New(labelKey, prefix). A null key or a key already present adds nothing.
			/// </summary>
			void AddSearchValue(Translation.Key labelKey, TblLeafNode node, uint contexts = uint.MaxValue) {
				Translation.Key lk;
				if (LabelPrefix == null)
					lk = labelKey;
				else if (labelKey == null)
					lk = LabelPrefix;
				else
					lk = Translation.XKey.New(labelKey, LabelPrefix);
				if (lk == null || base[lk] != null)
					return;
				var data = new TabularReport.GroupingValueExtraData(node);
				base.AddSearchValue(new SearchValueWithData<TabularReport.GroupingValueExtraData>(lk, data, data.Fmt, data.TypeInfo, contexts));
			}
			/// <summary>
			/// Column nodes are remembered for Complete as well as added directly under their own
			/// label.
			/// </summary>
			public void AddChoice(TblLeafNode node, uint contexts = uint.MaxValue) {
				TblColumnNode col = node as TblColumnNode;
				if (col != null)
					PathsToPrefix.Add(col);
				AddSearchValue(node.Label, node, contexts);
			}
			/// <summary>
			/// Linear scan that returns the first value whose data path equals path, or null.
			/// </summary>
			public SearchValue FindSearchValueFromPath(DBI_Path path) {
				foreach (SearchValue sv in AllSearchableValues) {
					var svData = sv as SearchValueWithData<TabularReport.GroupingValueExtraData>;
					if (svData != null && svData.Data.Path == path)
						return sv;
				}
				return null;
			}
			/// <summary>
			/// Matches when the id list from Fmt.GetIds for the value's node contains nodeId;
			/// returns null when nothing matches.
			/// </summary>
			public SearchValue FindSearchValueFromNodeId(object nodeId) {
				foreach (SearchValue sv in AllSearchableValues) {
					var svData = sv as SearchValueWithData<TabularReport.GroupingValueExtraData>;
					if (svData != null && svData.Data.Node != null) {
						var nodeIds = Fmt.GetIds(svData.Data.Node);
						if (nodeIds != null && nodeIds.Contains(nodeId))
							return sv;
					}
				}
				return null;
			}
		}
		/// <summary>
		/// Carries no data; SetState ignores whatever it is given.
		/// </summary>
		private class ReportViewControlStateImplementation : ReportViewControlState {
			public ReportViewControlStateImplementation(ReportViewControl rvc) {
			}
		}
		/// <summary>
		/// The sorting/grouping provider is built with no prefixing and no row choice; the
		/// filtering provider follows RTbl.SearchPrefixing and the primary path.
		/// </summary>
		private readonly FilterChoices SortingGroupingValueProviderObject;
		private readonly FilterChoices FilteringValueProviderObject;

		/// <summary>
		/// Construct an instance of this control for viewing (maybe) or exporting the given collection of
		/// data from the given table.
		/// </summary>
		/// <param name="uiFactory"></param>
		/// <param name="db"></param>
		/// <param name="tbl"></param>
		/// <param name="settingsContainer"></param>
		/// <param name="filterExpression"></param>
		public ReportViewControl(UIFactory uiFactory, XAFClient db, Tbl tbl, Settings.Container settingsContainer, SqlExpression filterExpression)
			: base(uiFactory, null) {
			// LogicObject must be set before CaptionText and the other lines below, because RTbl
			// and pReportInfo cast it. The report is given one data source and one data set;
			// RenderReport and FetchData use DataSets[0].
			SetupLeftColumnPanel();
			LogicObject = ReportViewLogic.Create(this, db, tbl, settingsContainer, filterExpression);
			CaptionText = RTbl.ReportCaptionText ?? pReportInfo.Identification.Compose("{0} Report Caption");
			Report reportDoc = new Report();
			DataSource dataSource = new DataSource(new ConnectionProperties(GeneralKeyBuilder.I("TELVALIX"), ""));
			reportDoc.DataSources.Add(dataSource);
			Query query = new Query(dataSource);
			RDL2010.DataSet dataSet = new RDL2010.DataSet(query);
			reportDoc.DataSets.Add(dataSet);
			reportDoc.Author = GeneralKeyBuilder.I("TelvaLix");
			ReportDocument = RTbl.BuildReportObject(reportDoc, ReportViewerLogic);
			ReportViewerLogic.CreateReportParameters();
			ReportDocument.CreateReportParameters();
			SortingGroupingValueProviderObject = new FilterChoices(false, null);
			FilteringValueProviderObject = new FilterChoices(RTbl.SearchPrefixing, ReportViewerLogic.PrimaryPath);
			var customizer = Application.Instance.QueryInterface<IApplicationWithCustomizations>();
			// Only nodes that are not Hidden are visited. When customization is enabled, nodes the
			// customizer marks invisible are skipped as well.
			pReportInfo.Columns.TraverseLayoutNodes(n => n.Visibility != Tbl.Visibilities.Hidden,
				delegate(TblLayoutNode n) {
					if (customizer != null && customizer.Enabler.Enabled
						&& !customizer.GetReportLeafNodeVisibility(ReportViewerLogic.LeafNodeVisibilityIdentification(n, null)))
						return;
					TblLeafNode leafNode = n as TblLeafNode;
					if (leafNode != null) {
						bool supportsGroupsAndSubtotals;
						bool supportsSorting;
						bool supportsFiltering;
						RFmt.GetGroupingSortingFilteringAbility(leafNode, tbl, out supportsGroupsAndSubtotals, out supportsSorting, out supportsFiltering);
						// Bit mask passed as the choice's contexts: 1 means sorting, 2 means
						// grouping. For example, a node supporting both gets 3, and a node
						// supporting neither is not offered for sorting or grouping at all.
						uint contexts = 0;
						if (supportsGroupsAndSubtotals)
							contexts |= 2;
						if (supportsSorting)
							contexts |= 1;
						if (contexts != 0)
							SortingGroupingValueProviderObject.AddChoice(leafNode, contexts);

						if (supportsFiltering)
							FilteringValueProviderObject.AddChoice(leafNode);
					}
				});
			// Both providers are completed only after the traversal, because Complete works over
			// all the column choices gathered.
			SortingGroupingValueProviderObject.Complete();
			FilteringValueProviderObject.Complete();

			reportViewerControl = UIFactory.CreateReportViewer();
			reportViewerControl.SetPagePreferences(new Margins(50, 50, 50, 50), RTbl.PreferWidePage);
			// Rerenders only when SetReportPageSizeInfo reports a real size change.
			reportViewerControl.PageSettingsChanged += delegate() {
				if (SetReportPageSizeInfo())
					RenderReport(null, null);	// Full rerender when page size actually changes
			};
			// Sets the initial page size on the report before any page or command exists.
			SetReportPageSizeInfo();
			CreateCommands();
			CreateControlContent();
		}

		/// <summary>
		/// DeconfigureReport disposes the data sets kept from earlier renders; both grouping and
		/// sorting controls are disposed and cleared so a repeated Dispose skips them.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing) {
				DeconfigureReport();
				if (SortingControl != null) {
					SortingControl.Dispose();
					SortingControl = null;
				}
				if (GroupingControl != null) {
					GroupingControl.Dispose();
					GroupingControl = null;
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Print and export are disabled while rendering. Refresh only selects the Preview page and
		/// leaves the rendering to the tab's Notify handler; F5 is bound to Refresh. Custom actions
		/// from the report's init list add their own buttons.
		/// </summary>
		protected override void CreateCommands() {
			MultiCommandIfAllEnabled printCommand = new MultiCommandIfAllEnabled(
				new CallDelegateCommand(KB.K("Print the report"), printButtonHandling), new IDisablerProperties[] { reportViewerControl.DuringRenderingDisabler });
			ReportViewerLogic.Commands.AddCommand(Images.PrintBitmap, CommandContext.K("Print"), printCommand, printCommand);
			MultiCommandIfAllEnabled exportCommand = new MultiCommandIfAllEnabled(
				new CallDelegateCommand(KB.K("Export the report data to an XML file"), ExportClick), new IDisablerProperties[] { reportViewerControl.DuringRenderingDisabler });
			ReportViewerLogic.Commands.AddCommand(CommandContext.K("Export Data"), CommandContext.K("Export Data"), exportCommand, exportCommand);
			foreach (TblActionNode action in pReportInfo.InitList) {
				TblReportCustomAction customAction = action as TblReportCustomAction;
				if (customAction != null) {
					var c = customAction.Command(ReportViewerLogic);
					ReportViewerLogic.Commands.AddCommand(customAction.ButtonText, customAction.ButtonText, c, c);
				}
			}
			ReportViewerLogic.Commands.AddCommand(CommandContext.K("Cancel"), null, reportViewerControl.CancelRenderingCommand, reportViewerControl.CancelRenderingCommand);
			ReportViewerLogic.RefreshCommand = new MultiCommandIfAllEnabled(
				new CallDelegateCommand(KB.K("Refresh the report using current settings"), delegate() {
					TabControl.Value = PreviewTabPageIndex;
				}), new IDisablerProperties[] { reportViewerControl.DuringRenderingDisabler });
			RefreshCommandNode = new CommonLogicBase.CommandNode.Entry(ImagesEx.RefreshBitmap, null, CommandContext.K("Refresh"), ReportViewerLogic.RefreshCommand, null, null);
			RegisterKeystrokeHandler(UIKeys.F5, ReportViewerLogic.RefreshCommand);
		}

		/// <summary>
		/// Pages are added in this order: Grouping, Sorting, Filters, Field Selection, Advanced,
		/// then Preview. Each Create method adds its page only when allowed and non-empty.
		/// </summary>
		protected override void CreateControlContent() {
			TabControl = UIFactory.CreateTabControl();

			// Errors from rendering, such as the invalid-grouping exception RenderReport throws,
			// are shown to the user instead of escaping the notification.
			TabControl.Notify += delegate () {
				if ((int)TabControl.Value == PreviewTabPageIndex) {
					try {
						RenderReport(null, null);
					}
					catch (Exception whatever) {
						Application.Instance.DisplayError(whatever);
					}
				}
			};
			Add(TabControl);
			// CreateFilterTabs sets this again if it adds a filter page.
			firstFilterPage = null;
			// Setup grouping/sorting controls
			CreateGroupingSortingControlsFromReportInfo();
			CreateFilterTabs();
			CreateFieldSelectionControls();
			CreateParameterControls();
			// Equals the number of pages already added, which is the index the Preview page is
			// about to get.
			PreviewTabPageIndex = (int)TabControl.PageCount;
			// The preview page goes after all the other pages.
			TabControl.AddPage(KB.K("Preview"), reportViewerControl, new DisablerPropertiesWithEnabledTip(KB.K("Preview the report with current settings"), reportViewerControl.DuringRenderingDisabler));

			if (RefreshCommandNode != null)
				ReportViewerLogic.Commands.Nodes.Add(RefreshCommandNode);
			// Now with the commands all set up, we can call the barebones CreateIndividualCommandButtons
			CreateIndividualCommandButtonsWithParameters();
			// Adjust alignment of last button inside our button panel, this must come after the CreateIndividualCommandButtonsWithParameters
			if (RefreshCommandNode != null) {
				RightJustifyLastButton();
			}
			AddButtonPanelToSelf();
		}

		/// <summary>
		/// When Preview is not showing or the viewer cannot print yet, the report is rendered first
		/// and the print dialog opens only after a successful render; otherwise it prints what is
		/// already shown.
		/// </summary>
		void printButtonHandling() {
			if ((int)TabControl.Value != PreviewTabPageIndex || !reportViewerControl.CanPrint) {
				RenderReport(delegate() { reportViewerControl.PrintDialog(); }, null);
			}
			else
				reportViewerControl.PrintDialog();
		}
		/// <summary>
		/// Reads an Int32 count, then for each term a key expression through GroupingStreamer, one
		/// byte for the ordering and seven booleans in constructor order. It must stay in step with
		/// GroupingsToWriter.
		/// </summary>
		SortingGrouping[] GroupingsFromReader(System.IO.BinaryReader reader) {
			int count = reader.ReadInt32();
			SortingGrouping[] keyExpressions = new SortingGrouping[count];
			for (int i = 0; i < count; ++i) {
				var k = GroupingStreamer.FromReader(reader);
				var o = (SortingGrouping.Orderings)reader.ReadByte();
				var dm = reader.ReadBoolean();
				var pbb = reader.ReadBoolean();
				var h = reader.ReadBoolean();
				var pbh = reader.ReadBoolean();
				var pbf = reader.ReadBoolean();
				var f = reader.ReadBoolean();
				var c = reader.ReadBoolean();
				keyExpressions[i] = new SortingGrouping(k, o, dm, pbb, h, pbh, pbf, f, c);
			}
			return keyExpressions;
		}

		/// <summary>
		/// Writes the layout that GroupingsFromReader reads; o must be a SortingGrouping array.
		/// </summary>
		void GroupingsToWriter(System.IO.BinaryWriter writer, object o) {
			SortingGrouping[] keyExpressions = (SortingGrouping[])o;
			writer.Write(keyExpressions.Length);
			for (int i = 0; i < keyExpressions.Length; ++i) {
				SortingGrouping sg = keyExpressions[i];
				GroupingStreamer.ToWriter(writer, sg.KeyExpression);
				writer.Write((byte)sg.Ordering);
				writer.Write(sg.DocumentMapEntry);
				writer.Write(sg.PageBreakBetweenElements);
				writer.Write(sg.Header);
				writer.Write(sg.PageBreakAfterHeader);
				writer.Write(sg.PageBreakBeforeFooter);
				writer.Write(sg.Footer);
				writer.Write(sg.ColumnarLayout);
			}
		}
		/// <summary>
		/// Created in CreateGroupingSortingControlsFromReportInfo, before the Grouping setting that
		/// uses GroupingsFromReader and GroupingsToWriter is registered.
		/// </summary>
		SqlExpressionSettingsStreamer GroupingStreamer;

		SortingGroupingControl GroupingControl;
		SortingGroupingControl SortingControl;

		/// <summary>
		/// The individual record term to us as "grouping" if the next run of groupings turns off RecordEachData.
		/// </summary>
		readonly SearchValue IndividualRecordSearchValue = new SearchValueWithData<TabularReport.GroupingValueExtraData>(null, default(TabularReport.GroupingValueExtraData), null, NullTypeInfo.NonNullUniverse, uint.MaxValue);

		/// <summary>
		/// Using the <see cref="TabControl"/>, create the two controls which are to be used for sorting and grouping, and the saved setting that holds their values.
		/// </summary>
		void CreateGroupingSortingControlsFromReportInfo() {
			// Both controls share the sorting/grouping provider and are always created, because
			// RenderReport and the saved setting use them. Their tabs appear only when the report
			// allows user grouping or sorting and at least one value is available.
			GroupingStreamer = new SqlExpressionSettingsStreamer(ReportViewerLogic.TInfo.Schema.Database, SortingGroupingValueProviderObject, IndividualRecordSearchValue, SortingGroupingControl.CalleeToStream, SortingGroupingControl.CalleeFromStream);
			GroupingControl = new SortingGroupingControl(UIFactory, ReportViewerLogic.DB, SortingGroupingValueProviderObject, IndividualRecordSearchValue, SortingGroupingControl.Compatibilities.GroupingWithPageBreaks, !ReportDocument.IsChartReport);
			if (RTbl.UserGroupingAllowed && GroupingControl.AvailableValueCount > 0) {
				GroupingTabPageIndex = (int)TabControl.PageCount;
				TabControl.AddPage(KB.K("Grouping"), GroupingControl, new DisablerPropertiesWithEnabledTip(KB.K("Select how the report is organized into groups"), reportViewerControl.DuringRenderingDisabler));
			}
			SortingControl = new SortingGroupingControl(UIFactory, ReportViewerLogic.DB, SortingGroupingValueProviderObject, IndividualRecordSearchValue, SortingGroupingControl.Compatibilities.SortingOnly, true);
			if (RTbl.UserSortingAllowed && SortingControl.AvailableValueCount > 0) {
				SortingTabPageIndex = (int)TabControl.PageCount;
				TabControl.AddPage(KB.K("Sorting"), SortingControl, new DisablerPropertiesWithEnabledTip(KB.K("Select how the contents of the report are sorted"), reportViewerControl.DuringRenderingDisabler));
			}
			SortingGrouping[] defaultValue;
			List<RTblBase.SortingGroupingArg> predefined = RTbl.SortingGrouping;
			// The default combined value is the overall term, then any predefined terms, then the
			// individual record term. For example, with nothing predefined it is [overall,
			// record].
			if (predefined == null || predefined.Count == 0)
				defaultValue = new SortingGrouping[] { GroupingControl.OverallTermValue(false), GroupingControl.IndividualRecordTermValue() };
			else
				defaultValue = new SortingGrouping[] { GroupingControl.OverallTermValue(false) }
					.Concat(predefined.Select(delegate (RTblBase.SortingGroupingArg sg) {
						SqlExpression key = sg.SortingGrouping.KeyExpression;
						// A Path key is found by path and a CustomLeafNode key by node id;
						// anything else, or no match, gives a custom leaf with a null value that
						// keeps the original result type. Page-break and columnar flags are always
						// false here.
						SearchValue keyValue = key.Op == SqlExpression.OpName.Path ? SortingGroupingValueProviderObject.FindSearchValueFromPath(key.Path)
							: key.Op == SqlExpression.OpName.CustomLeafNode ? SortingGroupingValueProviderObject.FindSearchValueFromNodeId(key.CustomLeafValue)
							: null;
						return new SortingGrouping(keyValue == null ? SqlExpression.CustomLeafNode(null, key.ResultType) : SqlExpression.CustomLeafNode(keyValue), sg.SortingGrouping.Ordering, sg.SortingGrouping.DocumentMapEntry, false, sg.SortingGrouping.Header, false, false, sg.SortingGrouping.Footer, false);
					}))
					.Concat(new SortingGrouping[] { GroupingControl.IndividualRecordTermValue() }).ToArray();
			// Stores grouping and sorting together as one array. The setter drops index 0, and
			// also drops a trailing individual-record term; terms with Header go to grouping and
			// the rest to sorting, each behind a fresh overall term. For example, [overall,
			// A(header), B, record] gives grouping [overall, A] and sorting [overall, B].
			new Settings.Value(ReportViewerLogic.SettingsContainer, "Grouping", defaultValue,
				delegate (object v) {
					List<SortingGrouping> grouping = new List<SortingGrouping>();
					List<SortingGrouping> sorting = new List<SortingGrouping>();
					grouping.Add(SortingGrouping.OverallGrouping(false, false, false));
					sorting.Add(SortingGrouping.OverallGrouping(false, false, false));
					SortingGrouping[] terms = (SortingGrouping[])v;
					int count = terms.Length;
					if (SqlExpression.EqualityComparer.Instance.Equals(terms[count - 1].KeyExpression, GroupingControl.IndividualRecordTermValue().KeyExpression))
						--count;
					for (int i = 1; i < count; ++i) {
						if (terms[i].Header)
							grouping.Add(terms[i]);
						else
							sorting.Add(terms[i]);
					}
					GroupingControl.Value = grouping.ToArray();
					SortingControl.Value = sorting.ToArray();
				},
				delegate () {
					SortingGrouping[] grouping = (SortingGrouping[])GroupingControl.Value;
					SortingGrouping[] sorting = (SortingGrouping[])SortingControl.Value;
					List<SortingGrouping> result = new List<SortingGrouping>();
					bool inColumns = ReportViewerLogic.FormatInColumns;
					result.Add(GroupingControl.OverallTermValue(false));
					for (int i = 1; i < grouping.Length; ++i)
						result.Add(new SortingGrouping(grouping[i].KeyExpression, grouping[i].Ordering, true, grouping[i].PageBreakBetweenElements, true, false, false, true, inColumns));
					for (int i = 1; i < sorting.Length; ++i)
						result.Add(new SortingGrouping(sorting[i].KeyExpression, sorting[i].Ordering, false, false, false, false, false, false, inColumns));
					if (!ReportViewerLogic.FormatAsSummary)
						result.Add(GroupingControl.IndividualRecordTermValue());
					return result.ToArray();
				}, GroupingsFromReader, GroupingsToWriter);
			// Called after the Grouping setting exists so that both controls can mark themselves
			// as holding a saved value.
			SortingControl.IndicateSavedSetting();
			GroupingControl.IndicateSavedSetting();
		}

		/// <summary>
		/// Adds a Filters page only when filtering is allowed and the provider has choices. The
		/// search control's value is saved as "Filters", with null as the default. Any filter
		/// controls from the logic sit above it. The adapter records this page's index, which is
		/// the page count before AddPage.
		/// </summary>
		protected virtual void CreateFilterTabs() {
			if (RTbl.UserFilteringAllowed && FilteringValueProviderObject.Count > 0) {
				SearchExpressionControl searchControl = new SearchExpressionControl(UIFactory, DB, FilteringValueProviderObject, SearchExpressionControl.Context.Server);
				SqlExpressionSettingsStreamer filterStreamer = new SqlExpressionSettingsStreamer(ReportViewerLogic.TInfo.Schema.Database, FilteringValueProviderObject, null, SearchExpressionControl.CalleeToStream, SearchExpressionControl.CalleeFromStream);
				new Settings.Value(ReportViewerLogic.SettingsContainer, "Filters", null,
					delegate (object val) {
						searchControl.Value = val;
					},
					delegate () {
						return searchControl.Value;
					}, filterStreamer.FromReader, filterStreamer.ToWriter);
				searchControl.IndicateSavedSetting();
				UIPanel filterPage = CreateGroupContent(ReportViewerLogic.CreateFilterControls());
				if (filterPage == null)
					filterPage = PanelHelper.NewCenterColumnPanel(UIFactory, null);
				filterPage.Add(searchControl);
				ReportViewerLogic.Filters.Add(new ReportFilterAdapter(searchControl, TabControl, (int)TabControl.PageCount));
				TabControl.AddPage(KB.K("Filters"), filterPage, new DisablerPropertiesWithEnabledTip(KB.K("Select which records should be included in the report"), reportViewerControl.DuringRenderingDisabler));
				firstFilterPage = filterPage;
			}
		}

		/// <summary>
		/// Adds a Field Selection page only when the report allows it and the logic produced
		/// visible controls.
		/// </summary>
		protected virtual void CreateFieldSelectionControls() {
			if (RTbl.UserFieldSelectionAllowed) {
				CommonLogicBase.ContainerNodeContent content = ReportViewerLogic.CreateFieldSelectionControls();
				if (content.HasUI)
					TabControl.AddPage(KB.K("Field Selection"), CreateGroupContent(content), new DisablerPropertiesWithEnabledTip(KB.K("Select which fields to include in the report"), reportViewerControl.DuringRenderingDisabler));
			}
		}

		/// <summary>
		/// Adds an Advanced page only when the parameter content has UI; the translated caption is
		/// passed to the logic.
		/// </summary>
		protected virtual void CreateParameterControls() {
			CommonLogicBase.ContainerNodeContent content = ReportViewerLogic.CreateParameterControls(CaptionText.Translate());
			if (content.HasUI)
				TabControl.AddPage(KB.K("Advanced"), CreateGroupContent(content), new DisablerPropertiesWithEnabledTip(KB.K("Advanced report settings"), reportViewerControl.DuringRenderingDisabler));
		}

		/// <summary>
		/// Do any setup that is needed to render the contents of our <see cref="ReportDocument"/> more successfully than by default.
		/// </summary>
		protected virtual void ConfigureReport() {
		}

		/// <summary>
		/// Stop referencing (most) of the statically allocated tree structures that represent the RDL document algorithms (to break circular references).
		/// </summary>
		protected virtual void DeconfigureReport() {
			// Runs before each new data schema and on Dispose; every data set kept from earlier
			// renders is disposed here.
			foreach (System.Data.DataSet i in reportDataSetsForDisposal)
				i.Dispose();
			reportDataSetsForDisposal.Clear();
			ReportDocument.CleanUpForReuse();
		}
		/// <summary>
		/// Specify the intended paper/page size of the document for purposes of layout to the ReportDocument and query creation..
		/// </summary>
		/// <returns></returns>
		bool SetReportPageSizeInfo() {
			var pageSize = reportViewerControl.PageSize;
			var margins = reportViewerControl.PageMargins;
			return ReportDocument.DefinePageSize(pageSize.Width, pageSize.Height, margins.Left / 100f, margins.Top / 100f, margins.Right / 100f, margins.Bottom / 100f);
		}

		/// <summary>
		/// Each RenderReport adds its fetched data set here; the list is emptied only by
		/// DeconfigureReport.
		/// </summary>
		private List<System.Data.DataSet> reportDataSetsForDisposal = new List<System.Data.DataSet>();

		/// <summary>
		/// Build the ReportDocument query definition based on the given sorting and grouping information.
		/// <param name="grouping">The sorting and user-defined grouping terms in an array of SortingGrouping objects.</param>
		/// <param name="sorting">The sorting terms to be used within groups in an array of SortingGrouping objects.</param>
		/// </summary>
		void SetupReportDataSchema(SortingGrouping[] grouping, SortingGrouping[] sorting) {
			DeconfigureReport();
			ReportDocument.StartDataSchemaGeneration(grouping.Concat(sorting.Skip(1)));
			ConfigureReport();
			ReportDocument.FinishDataSchemaGeneration();
		}
		/// <summary>
		/// Update the Report Viewer (possibly asynchronously) for the current selections.
		/// </summary>
		void RenderReport(Notification successfulRenderHandler, Notification failedRenderHandler) {
			if (GroupingControl.ValueStatus != null) {
				TabControl.Value = GroupingTabPageIndex;
				throw new GeneralException(GroupingControl.ValueStatus, KB.K("The chosen grouping options are not valid"));
			}
			if (SortingControl.ValueStatus != null) {
				TabControl.Value = SortingTabPageIndex;
				throw new GeneralException(SortingControl.ValueStatus, KB.K("The chosen sorting options are not valid"));
			}
			SetupReportDataSchema((SortingGrouping[])GroupingControl.Value, (SortingGrouping[])SortingControl.Value);
			var dataSetMetadata = ReportDocument.Report.DataSets[0];
			dataSetMetadata.Fields.Clear();
			foreach (string n in ReportDocument.ColumnManager.NameIndex.Keys)
				dataSetMetadata.Fields.Add(new RDL2010.Field(n));
			// Kept for disposal by the next DeconfigureReport.
			System.Data.DataSet ds = FetchData().DataSet;
			reportDataSetsForDisposal.Add(ds);
			ReportDocument.StartLayoutGeneration();
			ReportDocument.FinishLayoutGeneration();
			var RDLasStream = ReportDocument.Report.ValueAsStream(Encoding.UTF8);
			reportViewerControl.RenderReport(ReportViewerLogic.Title,
				delegate () {
					reportViewerControl.Load(RDLasStream, ds, null, null);
				},
				successfulRenderHandler != null ?
				delegate () {
					successfulRenderHandler();
				} : (Notification)null,
				failedRenderHandler != null ?
				delegate () {
					failedRenderHandler();
				} : (Notification)null);
		}

		/// <summary>
		/// Maps the search values of a filter to their server-side expressions, separating the client-side terms from the server-side ones.
		/// </summary>
		private class ReportFilterAdapter : IReportFilter, SqlExpression.ILeafTransformation {
			readonly SearchExpressionControl Ctrl;
			readonly IDataControl TabControl;
			readonly int Selection;
			bool ContainsClientTerms;
			public ReportFilterAdapter(SearchExpressionControl ctrl, IDataControl tabControl, int selection) {
				Ctrl = ctrl;
				TabControl = tabControl;
				Selection = selection;
			}
			SqlExpression ReplaceSearchValueReferencesInFilter(bool clientSide) {
				if (Ctrl.ValueStatus != null) {
					TabControl.Value = Selection;
					throw new GeneralException(Ctrl.ValueStatus, KB.K("The chosen filtering options are not valid"));
				}
				SqlExpression remaining = (SqlExpression)Ctrl.Value;
				SqlExpression result = SqlExpression.Constant(true);
				// Walks an And chain that nests to the right: each Left is one term and Right
				// continues, so the last non-And node is the final term. The result starts from
				// constant true.
				for (; remaining.Op == SqlExpression.OpName.And; remaining = remaining.Right)
					result = SqlExpression.And(result, ReplaceSearchValueReferencesInFilterTerm(clientSide, remaining.Left));
				result = SqlExpression.And(result, ReplaceSearchValueReferencesInFilterTerm(clientSide, remaining));
				return result;
			}
			SqlExpression ReplaceSearchValueReferencesInFilterTerm(bool clientSide, SqlExpression term) {
				// Reset for each term; CustomLeafNode sets it during TransformLeafNodes when a
				// leaf has no server expression.
				ContainsClientTerms = false;
				term = term.TransformLeafNodes(this);
				if (ContainsClientTerms != clientSide)
					return null;
				return term;
			}
			public SqlExpression GetServerFilter() {
				return ReplaceSearchValueReferencesInFilter(false);
			}
			public SqlExpression GetClientFilter() {
				return ReplaceSearchValueReferencesInFilter(true);
			}
			/// <summary>
			/// Replaces a search-value leaf with its server expression; a null server expression
			/// marks the term as client-side.
			/// </summary>
			public SqlExpression CustomLeafNode(object customLeafValue, TypeInfo.TypeInfo resultType, int currentScopeDepth) {
				TabularReport.GroupingValueExtraData data = ((SearchValueWithData<TabularReport.GroupingValueExtraData>)customLeafValue).Data;
				SqlExpression result = data.ServerExpr;
				if (result == null)
					ContainsClientTerms = true;
				return result;
			}
			public SqlExpression Path(DBI_Path path, int currentScopeDepth, int netScopeDepth) {
				return null;
			}
			public SqlExpression DataFlowSource(DataFlow.Source dataFlowSource, int currentScopeDepth) => null;
		}

		/// <summary>
		/// For Boolean filters, we need to map TblLayoutNodes to QueryColumns.
		/// </summary>
		class MapClientLayoutNodesToQueryColumns : SqlExpression.ILeafTransformation {
			readonly RDLReport ReportDocument;
			public MapClientLayoutNodesToQueryColumns(RDLReport reportDocument) {
				ReportDocument = reportDocument;
			}
			public SqlExpression CustomLeafNode(object customLeafValue, TypeInfo.TypeInfo resultType, int currentScopeDepth) {
				return SqlExpression.CustomLeafNode(ReportDocument.DisplayValueQueryColumn(((TblQueryValueNode)((SearchValueWithData<TabularReport.GroupingValueExtraData>)customLeafValue).Data.Node).Expression), resultType);
			}
			public SqlExpression Path(DBI_Path path, int currentScopeDepth, int netScopeDepth) => null;
			public SqlExpression DataFlowSource(DataFlow.Source dataFlowSource, int currentScopeDepth) => null;
		}

		/// <summary>
		/// Maps QueryColumns to the corresponding columns of the fetched data table at the positioner's current row.
		/// </summary>
		class MapQueryColumnsToDataSources : SqlExpression.ILeafTransformation {
			readonly DataTablePositioner Positioner;
			readonly DataTable Table;
			public MapQueryColumnsToDataSources(DataTable table, DataTablePositioner positioner) {
				Table = table;
				Positioner = positioner;
			}
			public SqlExpression CustomLeafNode(object customLeafValue, TypeInfo.TypeInfo resultType, int currentScopeDepth) {
				return new SqlExpression(Positioner.GetDataColumnSource(Table.Columns[((RDLReport.QueryColumnManager.QueryColumn)customLeafValue).ColumnName]));
			}
			public SqlExpression Path(DBI_Path path, int currentScopeDepth, int netScopeDepth) => null;
			public SqlExpression DataFlowSource(DataFlow.Source dataFlowSource, int currentScopeDepth) => null;
		}

		/// <summary>
		/// Return a DataTable holding the report data fetched from the server.
		/// </summary>
		/// <returns></returns>
		public DataTable FetchData() {
			RDLReport.QueryColumnManager colManager = ReportDocument.ColumnManager;
			// If there is no record filtering we don't add anything to the end of the WHERE clause, but if there is we need to identify a record column to add it to.
			SqlExpression filter = ReportViewerLogic.GetReportClientFilter().TransformLeafNodes(new MapClientLayoutNodesToQueryColumns(ReportDocument));
			RDLReport.QueryColumnManager.QueryColumn primaryKeyQueryColumn=null;
			// A non-trivial client filter needs a row-id column so the DataTablePositioner can
			// walk the rows later.
			if (!filter.IsConstant(true))
				primaryKeyQueryColumn = colManager.NewColumn(pReportInfo.Schema.InternalId, null);
			List<SqlExpression> columns = new List<SqlExpression>();
			foreach (RDLReport.QueryColumnManager.QueryColumn c in colManager.NameIndex.Values) {
				RDLReport.QueryColumnManager.ServerExpressionQueryColumn sc = c as RDLReport.QueryColumnManager.ServerExpressionQueryColumn;
				if (sc != null) {
					// When costs are suppressed, currency columns are replaced by a typed null
					// under the same name, so the layout still finds the column.
					if (!ReportViewerLogic.SuppressCosts || !(sc.TypeInfo is CurrencyTypeInfo)) {
						columns.Add(sc.Expression.Cast(sc.TypeInfo).As(sc.ColumnName));
					}
					else
						columns.Add(SqlExpression.Constant(null).Cast(sc.TypeInfo).As(sc.ColumnName));
				}
			}
			SqlExpression filterExpression = ReportDocument.ResolveParameterValues(ReportViewerLogic.GetReportServerFilter());
			System.Data.DataSet data = DB.Session.ExecuteCommandReturningTable(new SelectSpecification(pReportInfo.Schema, columns.ToArray(), filterExpression, null));
			DataTable table = data.Tables[0];
			// Named after the RDL data set so the report's data set reference matches this table.
			table.TableName = ReportDocument.Report.DataSets[0].Name;
			table.AcceptChanges();
			// Relies on the result columns being in the same order as the columns list, since
			// properties are matched by index.
			for (int i = table.Columns.Count; --i >= 0; )
				DB.Session.Server.SetColumnProperties(table.Columns[i], columns[i].ResultType);
			// Now add columns for the client-side expression QueryColumns
			foreach (RDLReport.QueryColumnManager.ClientExpressionQueryColumn c in colManager.ClientExpressionColumns) {
				DataColumn col = DB.Session.Server.CreateDataColumn(c.ColumnName, c.TypeInfo);
				table.Columns.Add(col);
				object[] inputValues = new object[c.InputColumns.Length];
				DataColumn[] inputColumns= new DataColumn[c.InputColumns.Length];
				for (int i = inputValues.Length; --i >= 0;)
					inputColumns[i] = table.Columns[c.InputColumns[i].ColumnName];
				XAF.Database.Service.FromDSType[] converters= new XAF.Database.Service.FromDSType[inputValues.Length];
				for (int i = inputValues.Length; --i >= 0;)
					converters[i] = (XAF.Database.Service.FromDSType)inputColumns[i].ExtendedProperties[GeneralKeyBuilder.I("FromDSType")];
				XAF.Database.Service.FromDSType fromConv;
				XAF.Database.Service.ToDSType conv;
				DB.Session.Server.DataColumnConverters(c.TypeInfo, out fromConv, out conv);
				conv = (XAF.Database.Service.ToDSType)col.ExtendedProperties[GeneralKeyBuilder.I("ToDSType")];
				foreach (DataRow row in table.Rows) {
					for (int i = inputValues.Length; --i >= 0;)
						inputValues[i] = converters[i](row[inputColumns[i]]);
					row[col] = conv(c.ClientExpressionEvaluator(inputValues));
				}
				if (!c.TypeInfo.AllowNull)
					col.AllowDBNull = false;
			}
			table.AcceptChanges();

			// Rows whose filter evaluates to false or null are deleted; the deletions are
			// committed by the following AcceptChanges.
			if (primaryKeyQueryColumn != null) {
				// Delete any rows that do not satisfy the client-side filter.
				DataTablePositioner p = new DataTablePositioner(table, table.Columns[primaryKeyQueryColumn.ColumnName]);
				filter = filter.TransformLeafNodes(new MapQueryColumnsToDataSources(table, p));
				p.CurrentPosition = p.StartPosition.Next;
				while (!p.CurrentPosition.IsEnd) {
					if (!((bool?)filter.Evaluate() ?? false))
						((DataTablePositionerBase.Node)p.CurrentPosition).Row.Delete();
					p.CurrentPosition = p.CurrentPosition.Next;
				}
				table.AcceptChanges();
			}
			// No more columns may be added once the data is fetched.
			colManager.AllowNewColumns = false;
			colManager.RecordCount = table.Rows.Count;
			// For every column, builds the actual type from the values seen. String, currency and
			// integer columns also gather character lengths; currency and integer columns add the
			// length of their column sum as well.
			foreach (RDLReport.QueryColumnManager.QueryColumn c in colManager.NameIndex.Values) {
				TypeInfo.TypeInfo actualType = c.TypeInfo;
				XAF.Database.Service.FromDSType withoutNullsConverter;
				XAF.Database.Service.ToDSType toConverter;
				DB.Session.Server.DataColumnConverters(c.TypeInfo, out withoutNullsConverter, out toConverter);
				TypeInfoBuilderFromValues builder = c.TypeInfo.GetBuilderFromValues();
				if (actualType is StringTypeInfo || actualType is CurrencyTypeInfo || actualType is IntegralTypeInfo) {
					List<uint> data4 = new List<uint>();
					CurrencyTypeInfo actualCItype = actualType as CurrencyTypeInfo;
					IntegralTypeInfo actualITType = actualType as IntegralTypeInfo;
					StringTypeInfo actualSTType = actualType as StringTypeInfo;
					// Strings start at 0 and grow with the longest word. Other types get the
					// all-ones uint value from converting -1 under the default unchecked
					// conversion.
					c.maxWordCharacterLength = (uint)(actualSTType!=null?0:-1);
					int epsDigits = actualCItype != null?(int)FixedPointBaseTypeInfo.MinDecimalDigitsForEpsilon(actualCItype):0;
					decimal sum = 0;
					long intSum = 0;
					foreach (DataRow row in table.Rows) {
						object value = withoutNullsConverter(row[table.Columns[c.ColumnName]]);
						builder.IncludeValue(value);
						if (value != null) {
							if (actualSTType != null) {
								string str = (string)actualSTType.GenericAsNativeType(value, typeof(string));
								// limit words to words without spaces.
								string[] words = str.Split(' ');
								c.maxWordCharacterLength = Math.Max(c.maxWordCharacterLength, words.Max(w => string.IsNullOrEmpty(w)?0:(uint)w.Length));
								data4.Add((uint)str.Length);
							}
							else if (actualCItype != null) {
								decimal dec = (decimal)actualCItype.GenericAsNativeType(value, typeof(decimal));
								data4.Add(CharacterLength(dec, epsDigits));
								sum += dec;
							}
							else if (actualITType != null) {
								long lng = (long)actualITType.GenericAsNativeType(value, typeof(long));
								data4.Add(CharacterLength(lng));
								intSum += lng;
							}
						}
					}
					if (actualCItype != null)
						data4.Add(CharacterLength(sum, epsDigits));
					if (actualITType != null)
						data4.Add(CharacterLength(intSum));
					var data5 = from n in data4 orderby n select n;
					// Max character lengths must be sorted small to high
					int i2 = data5.Count();
					if (i2 > 0) {
						int i = (int)Math.Floor((double)i2 / 1.25);
						c.nthPercentileCharacterLength = data5.ElementAt(i);
						c.minCharacterLength = data5.ElementAt(0);
						c.maxCharacterLength = data5.ElementAt(data5.Count() - 1);
					}
					c.CharacterLengthsValid = true;
				}
				else {
					// for non string types make sure we identify all null values
					foreach (DataRow row in table.Rows) {
						object value = withoutNullsConverter(row[table.Columns[c.ColumnName]]);
						builder.IncludeValue(value);
					}
					c.CharacterLengthsValid = false;
				}
				c.ActualTypeInfo = builder.FinishedObject();
			}

			return table;
		}
		/// <summary>
		/// Traced: 5 gives 1 + ceil(0.699) = 2; 100 gives 1 + 2 = 3; -42 gives 1 + 2 = 3 plus 1 for
		/// the sign, which makes 4.
		/// </summary>
		uint CharacterLength(long v) {
			uint n;
			// trickery, can't compute log of 0
			if (v == 0)
				n = 1;
			else
				n = 1 + (uint)Math.Ceiling(Math.Log10((double)Math.Abs(v)));
			if (v < 0)
				++n;
			return n;
		}
		/// <summary>
		/// Traced with 1234.5 and epsDigits 2: ceil(3.09) + 1 = 5, which is at least 3; 5 + 5/3 =
		/// 6; not negative; +1 for the decimal separator = 7; +1 = 8.
		/// </summary>
		uint CharacterLength(decimal v, int epsDigits) {
			int n = (int)Math.Ceiling(Math.Log10((double)Math.Abs(v))) + 1;
			if (n < epsDigits + 1)
				n = epsDigits + 1;
			n = n + n / 3;
			// add 2 for currency symbol/sign
			if (v < 0)
				n += 2;
			//add one for decimal separator
			if (epsDigits > 0)
				++n;
			//add 1 for fluxuating decimalseparator/currency symbol
			++n;
			return (uint)n;
		}

		/// <summary>
		/// Being static, this must be a static-only utility.
		/// <paramref name="settingsControl"/> will be used to create the UI environment for presenting the report, and then it will be Disposed. The SettingsControl must contain a
		/// statically-created (or fully realized) LogicObject of the proper type for the Report in question.
		/// </summary>
		protected static void DoPrintNow(UIFactory uiFactory, XAFClient db, Tbl RTbl, SettingsControl settingsControl, SqlExpression filterExpression) {
			// Builds a full control for the report, renders it and opens the print dialog on
			// success. The new control and settingsControl are disposed whether the render
			// succeeds or fails.
			var rvc = (ReportViewControl)ReportViewControlManagement.New(uiFactory, RTbl, settingsControl.Root, filterExpression, db);
			rvc.RenderReport(delegate () {
				try {
					rvc.reportViewerControl.PrintDialog();
				}
				finally {
					rvc.Dispose();
					settingsControl.Dispose();
				}
			}, delegate () {
				rvc.Dispose();
				settingsControl.Dispose();
			});
		}

	#region IReportViewControl Members

		public void AddFormButton(UIButton b) {
			this.AddButton(b);
		}

		/// <summary>
		/// The help topic comes from the report's identification.
		/// </summary>
		public string GetHelpContext() {
			return HelpTopicComposer.Compose("Report.{0}", pReportInfo.Identification);
		}

		public void Activate() {
		}

		public void Deactivate() {
		}

		public void SetState(ReportViewControlState state) {
		}

		public ReportViewControlState GetState() {
			return new ReportViewControlStateImplementation(this);
		}

		#endregion

		#region IPageBookPage Members

		public Translation.Key CaptionText {
			get;
			protected set;
		}

		public System.Drawing.Icon Icon {
			get {
				return pReportInfo.IdentificationIcon;
			}
		}

		public System.Drawing.Image Image {
			get {
				return pReportInfo.IdentificationImage;
			}
		}

		public IControl Control {
			get {
				return this;
			}
		}

	#endregion

	#region IReportViewUI Members

		/// <summary>
		/// Lets the user pick an XML file and returns if none is chosen. For each server column
		/// read through a path, it adds the row-id columns of every row along that path, then
		/// writes the fetched data set as XML.
		/// </summary>
		protected virtual void ExportClick() {
			UISelectedFileInformation? fileInfo = UIFactory.SelectFileToSaveTo(null, new[] { new UIFileSelectorPattern(KB.K("XML Files (*.xml)"), "*.xml") });
			if (fileInfo == null)
				return;
			// Export uses no grouping or sorting beyond the overall term (a chart, the Grouping tab's grouping, which gives its
			// categories), and stops without writing a file when no columns are defined.
			SetupReportDataSchema(ReportDocument.IsChartReport ? (SortingGrouping[])GroupingControl.Value : new[] { GroupingControl.OverallTermValue(false) }, new[] { SortingControl.OverallTermValue(false) });
			RDLReport.QueryColumnManager colManager = ReportDocument.ColumnManager;
			if (colManager.NameIndex.Count() == 0)
				return;
			Set<DBI_Path> pathsToExpand = new Set<DBI_Path>();
			foreach (var item in colManager.ServerExprColumns) {
				if (item.Key.Op == SqlExpression.OpName.Path) {
					// Starting from the column's containing row, steps back one link per pass and
					// adds each row-id path, until a simple path is reached.
					DBI_Path path=item.Key.Path.PathToContainingRow.PathToReferencedRowId;
					while (true) {
						pathsToExpand.Add(path);
						if (path.IsSimple)
							break;
						path=path.PathToContainingRow.PathToReferencingColumn.PathToContainingRow.PathToReferencedRowId;
					}
				}
			}
			foreach (DBI_Path p in pathsToExpand)
				colManager.NewColumn(p, null);
			// The table is disposed once its data set is written.
			using (DataTable table=FetchData()) {
				table.DataSet.WriteXml(fileInfo.Value.Pathname);
			}
		}

	#endregion

	#region IReportViewUI Members

		public virtual IEnumerable<IDisablerProperties> SuppressCostPermissions {
			get {
				return new IDisablerProperties[0];
			}
		}

		public bool AddBarCodeSymbology {
			get {
				return RTbl.NeedBarcodeSymbologyOption;
			}
		}

	#endregion

	#region IBatchGlueReportUI Members

		/// <summary>
		/// The cast expects an info created by CreateTblLayoutNodeInfo; the disabler joins the one
		/// that makes the control read-only.
		/// </summary>
		public void AddControlReadonlyDisabler(CommonLogicBase.TblLayoutNodeInfo ci, IDisablerProperties disabler) {
			((ReportViewControlInfo)ci).controlChangeEnabler.Add(disabler);
		}

		/// <summary>
		/// Looks up a database variable with this name, loads its value into a temporary data set
		/// and returns it; returns null when no such variable exists.
		/// </summary>
		public object GetDefaultValue([Translation.Invariant]string parameterName) {
			DBI_Variable v = pReportInfo.Schema.Database.Variables[parameterName];
			if (v != null) {
				using (var ds = XAFDataSet.New(pReportInfo.Schema.Database, DB)) {
					DB.ViewAdditionalVariables(ds, v);
					return ds.DataVariables[v.Name].Value;
				}
			}
			return null;
		}

		#endregion

		/// <summary>
		/// Searches only the sorting/grouping choices, not the filter choices.
		/// </summary>
		public SearchValue FindExistingSearchValueFromPath(DBI_Path groupingPath) {
			return SortingGroupingValueProviderObject.FindSearchValueFromPath(groupingPath);
		}

		public override bool HandleConcurrencyError(XAFClient db, System.Data.DBConcurrencyException e) {
			throw new System.NotImplementedException();
		}
		protected override IControl CreateBrowsette(TblLeafNode leafNode, Fmt.ShowReferencesArg browsetteArg, ref Key label, Tbl tbl, Settings.Container settingsContainer, XAFClient db, bool takeDBCustody, IDisablerProperties disabler, bool doExport) {
			throw new System.NotImplementedException();
		}
		/// <summary>
		/// Finds the leaf node info by id; the source does not need a context.
		/// </summary>
		public override NotifyingSource GetControlNotifyingSource(object Id, out bool needsContext) {
			needsContext = false;
			CommonLogicBase.TblLayoutNodeInfo info = (CommonLogicBase.TblLayoutNodeInfo)ReportViewerLogic.TblLeafNodeInfoCollection.FindById(Id);
			return info.CheckedControlNotifyingValue;
		}

		public override NotifyingSource GetControlUncheckedNotifyingSource(object Id, out bool needsContext) {
			needsContext = false;
			CommonLogicBase.TblLayoutNodeInfo info = (CommonLogicBase.TblLayoutNodeInfo)ReportViewerLogic.TblLeafNodeInfoCollection.FindById(Id);
			return info.UncheckedControlNotifyingSource;
		}

		/// <summary>
		/// The writeable disabler becomes controlChangeEnabler, which decides ValidationType.
		/// </summary>
		protected override CommonLogicBase.TblLayoutNodeInfoBase CreateTblLayoutNodeInfo(TblLayoutNode leafNode, Fmt fmt, IControl geometricControl, MultiDisablerIfAllEnabled writeableDisabler, MultiDisablerIfAllEnabled enabledDisabler) {
			ReportViewControlInfo info = new ReportViewControlInfo(leafNode);
			info.controlChangeEnabler = writeableDisabler;
			info.controlEnabler = enabledDisabler;
			return info;
		}

		protected override CommonLogicBase.TblLayoutNodeInfoBase CreateRowTblLayoutNodeInfo(CommonLogicBase.ContainerNodeContent contents) {
			return new ReportViewControlInfo(contents);
		}

		/// <summary>
		/// Passes the indication on to every UISavedSetting child.
		/// </summary>
		public void IndicateSavedSetting() {
			VisitChildren<UISavedSetting>(delegate (UISavedSetting ctrl) {
				ctrl.IndicateSavedSetting();
			});
		}
	}
	#endregion

}
