/*
 * Builds a Windows report settings panel as a tab control. Each constructor creates the report
 * view logic, derives the caption, builds one streamer for filter expressions and one for grouping
 * expressions, and then builds the tabs. The tabs are filtering, sorting and grouping, fields,
 * child records and formatting, and each page is added only when it has content. Settings.Value
 * objects bind control values to the settings container and save them through binary read and
 * write delegates. Child record groups nest another instance whose settings live under the
 * parent's container. Its logic is linked to the parent's logic.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;

using Dalsavik.Libraries.DataFlow;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.UI;

namespace Dalsavik.Libraries.Presentation.MSWindows {
	public class ReportSettingsControl : CommonControl, INewReportViewUI, INewReportSettingsUI, ICommonUI {
		/// <summary>
		/// Saves the "Filters" setting. It is built without an individual-record search value,
		/// unlike the grouping streamer.
		/// </summary>
		private readonly SqlExpressionSettingsStreamer FilterExpressionStreamer;
		/// <summary>
		/// Reads and writes each grouping's key expression inside GroupingsFromReader and
		/// GroupingsToWriter.
		/// </summary>
		private readonly SqlExpressionSettingsStreamer GroupingStreamer;
		protected UITabControl TabControl;
		/// <summary>
		/// Stays null unless CreateSortingTab finds a non-empty search value provider. The
		/// SortingGrouping getter dereferences it.
		/// </summary>
		private SortingGroupingControl MainSortingGroupingControl;

		/// <summary>
		/// Top-level form, which takes a filter expression. LogicObject must be assigned first,
		/// because the caption and both streamers read ReportViewerLogic. CreateControlContent runs
		/// last, because the tabs use the logic and the streamers.
		/// </summary>
		protected ReportSettingsControl(UIFactory uiFactory, XAFClient db, Tbl tbl, Settings.Container settingsContainer, SqlExpression filterExpression) : base(uiFactory, null) {
			SetupLeftColumnPanel();
			LogicObject = NewReportViewLogic.Create(this, db, tbl, settingsContainer, filterExpression);
			CaptionText = pReportInfo.Identification.Compose("{0} Report Caption");
			FilterExpressionStreamer = new SqlExpressionSettingsStreamer(LogicObject.TInfo.Schema.Database, ReportViewerLogic.SearchValueProvider, null, SearchExpressionControl.CalleeToStream, SearchExpressionControl.CalleeFromStream);
			GroupingStreamer = new SqlExpressionSettingsStreamer(LogicObject.TInfo.Schema.Database, ReportViewerLogic.SearchValueProvider, ReportViewerLogic.IndividualRecordSearchValue, SortingGroupingControl.CalleeToStream, SortingGroupingControl.CalleeFromStream);
			CreateControlContent();
		}

		/// <summary>
		/// Nested form, used by CreateChildRecordGroup. The parent's logic, or null when there is
		/// no parent, is passed on to the new logic object.
		/// </summary>
		protected ReportSettingsControl(UIFactory uiFactory, XAFClient db, Tbl tbl, Settings.Container settingsContainer, ReportSettingsControl containingReportSettingsControl) : base(uiFactory, null) {
			SetupLeftColumnPanel();
			LogicObject = NewReportViewLogic.Create(this, db, tbl, settingsContainer, containingReportSettingsControl == null ? null : containingReportSettingsControl.ReportViewerLogic);
			CaptionText = pReportInfo.Identification.Compose("{0} Report Caption");
			FilterExpressionStreamer = new SqlExpressionSettingsStreamer(LogicObject.TInfo.Schema.Database, ReportViewerLogic.SearchValueProvider, null, SearchExpressionControl.CalleeToStream, SearchExpressionControl.CalleeFromStream);
			GroupingStreamer = new SqlExpressionSettingsStreamer(LogicObject.TInfo.Schema.Database, ReportViewerLogic.SearchValueProvider, ReportViewerLogic.IndividualRecordSearchValue, SortingGroupingControl.CalleeToStream, SortingGroupingControl.CalleeFromStream);
			CreateControlContent();
		}

		protected override void CreateCommands() {
		}

		/// <summary>
		/// The tab control is added before any page is built, and pages appear in call order. A
		/// page whose content is empty adds nothing.
		/// </summary>
		protected override void CreateControlContent() {
			TabControl = UIFactory.CreateTabControl();
			Add(TabControl);
			CreateFilteringTab();
			CreateSortingTab();
			CreateFieldsTab();
			CreateChildRecordsTab();
			CreateFormatTab();
		}

		/// <summary>
		/// Reads the layout that GroupingsToWriter writes: an Int32 count, then for each element an
		/// expression, an ordering byte and seven booleans in a fixed order. Any change in order on
		/// one side must be mirrored on the other, or every later field is misread. For example, a
		/// count of 2 reads two such records in sequence.
		/// </summary>
		private SortingGrouping[] GroupingsFromReader(BinaryReader reader) {
			int n = reader.ReadInt32();
			var o = new SortingGrouping[n];
			for (int i = 0; i < n; ++i) {
				var expression = GroupingStreamer.FromReader(reader);
				var ordering = (SortingGrouping.Orderings)reader.ReadByte();
				var docmap = reader.ReadBoolean();
				var pagebreakbetweenelements = reader.ReadBoolean();
				var header = reader.ReadBoolean();
				var pagebreakafterheader = reader.ReadBoolean();
				var pagebreakbeforefooter = reader.ReadBoolean();
				var footer = reader.ReadBoolean();
				var columnarlayout = reader.ReadBoolean();
				o[i] = new SortingGrouping(expression, ordering, docmap, pagebreakbetweenelements, header, pagebreakafterheader, pagebreakbeforefooter, footer, columnarlayout);
			}
			return o;
		}

		/// <summary>
		/// Takes object so it can serve as the writer delegate of the "Grouping" setting. The cast
		/// throws if the value is not a SortingGrouping array.
		/// </summary>
		private void GroupingsToWriter(BinaryWriter writer, object o) {
			var sortingGroupings = (SortingGrouping[])o;
			writer.Write(sortingGroupings.Length);
			for (int i = 0; i < sortingGroupings.Length; ++i) {
				var sortingGrouping = sortingGroupings[i];
				GroupingStreamer.ToWriter(writer, sortingGrouping.KeyExpression);
				// The ordering is narrowed to one byte, so only enum values from 0 to 255 survive
				// the round trip.
				writer.Write((byte)sortingGrouping.Ordering);
				writer.Write(sortingGrouping.DocumentMapEntry);
				writer.Write(sortingGrouping.PageBreakBetweenElements);
				writer.Write(sortingGrouping.Header);
				writer.Write(sortingGrouping.PageBreakAfterHeader);
				writer.Write(sortingGrouping.PageBreakBeforeFooter);
				writer.Write(sortingGrouping.Footer);
				writer.Write(sortingGrouping.ColumnarLayout);
			}
		}

		/// <summary>
		/// Builds the page only when the search value provider exists and has entries. Otherwise
		/// MainSortingGroupingControl remains null.
		/// </summary>
		private void CreateSortingTab() {
			var serverVP = ReportViewerLogic.SearchValueProvider;
			if (serverVP != null && serverVP.Count > 0) {
				MainSortingGroupingControl = new SortingGroupingControl(UIFactory, DB, serverVP, ReportViewerLogic.IndividualRecordSearchValue, SortingGroupingControl.Compatibilities.Modern, true);
				// The control's initial groupings become the default value of the "Grouping"
				// setting.
				var groupings = (SortingGrouping[])MainSortingGroupingControl.Value;
				// The Settings.Value reference is discarded. Its delegates connect the setting to
				// the control's Value and save it through the two binary methods above.
				_ = new Settings.Value(LogicObject.SettingsContainer, "Grouping", groupings, delegate (object val) { MainSortingGroupingControl.Value = val; }, delegate () { return MainSortingGroupingControl.Value; }, GroupingsFromReader, GroupingsToWriter);
				UIPanel uIPanel;
				TabControl.AddPage(KB.K("Sorting && Grouping"), uIPanel = PanelHelper.NewLeftColumnPanel(UIFactory), new SettableDisablerProperties(KB.K("Select ordering and grouping of records in report")));
				uIPanel.Add(MainSortingGroupingControl);
			}
		}

		#region INewReportViewUI Members

		/// <summary>
		/// Returns a copy instead of the control's own array. A null or empty array is returned
		/// unchanged. In the copy, element 0 always gets a null key expression, and every later key
		/// has its leaves rewritten by SearchValueInstantiator at scope depth 0. All flags and the
		/// ordering are copied as they are. For example, three groupings give keys [null, inst(k1),
		/// inst(k2)].
		/// </summary>
		public SortingGrouping[] SortingGrouping {
			get {
				var origSortingGrouping = (SortingGrouping[])MainSortingGroupingControl.Value;

				if (origSortingGrouping == null || origSortingGrouping.Length == 0) {
					return origSortingGrouping;
				} else {
					var copiedSortingGrouping = new SortingGrouping[origSortingGrouping.Length];

					for (int i = copiedSortingGrouping.Length; --i >= 0;) {
						SortingGrouping origElement = origSortingGrouping[i];
						SqlExpression newKeyExpression;
						if (i == 0) {
							newKeyExpression = null;
						} else {
							newKeyExpression = origElement.KeyExpression.TransformLeafNodes(ReportViewerLogic.SearchValueInstantiator, 0);
						}
						copiedSortingGrouping[i] = new SortingGrouping(newKeyExpression, origElement.Ordering, origElement.DocumentMapEntry, origElement.PageBreakBetweenElements, origElement.Header, origElement.PageBreakAfterHeader, origElement.PageBreakBeforeFooter, origElement.Footer, origElement.ColumnarLayout);
					}
					return copiedSortingGrouping;
				}
			}
		}

		#endregion

		/// <summary>
		/// Creates one unbound control per integer-selected filter node. It then adds the server
		/// search control when the provider has entries.
		/// </summary>
		private void CreateFilteringTab() {
		    var contents = new CommonLogicBase.ContainerNodeContent(null);
			var multiColumnControls = new List<NewReportViewLogic.TblLayoutNodeInfo>();
			foreach (var item in ReportViewerLogic.IntegerSelectedFilterNodes) {
				TblLeafNode node;
				// A two-key array whose first key is null marks a single on/off flag, named by the
				// second key. Its checked default is DefaultValue == 1.
				if (item.Item1.Length == 2 && item.Item1[0] == null) {
					// Boolean flag.
					node = TblUnboundControlNode.New(new ComposedKey(KB.K("Include {0}"), new Key[] { item.Item1[1] }), BoolTypeInfo.NonNullUniverse,
																	 Fmt.SetIsSetting(item.Item2.DefaultValue == 1));
				} else {
					// One of several flags, using arbitrary integers as values to differentiate the flags.
					var tinfo = new IntegralTypeInfo(false, 0, item.Item1.Length - 1);
					var ctorArgs = new TblLayoutNode.ICtorArg[2]{
					Fmt.SetIsSetting(item.Item2.DefaultValue),
					Fmt.SetEnumText(new EnumValueTextRepresentations(item.Item1.Select((Key k)=>new ComposedKey(KB.K("Include {0}"), new Key[] { k })).ToArray(),
															 null, item.Item1.Select((Key k, int i)=>(object)i).ToArray()))};
					node = TblUnboundControlNode.New(null, tinfo, ctorArgs);
				}
				// Unbound nodes whose info asks for the double-column layout are held back and
				// placed together after the loop.
				var nodeInfo = ReportViewerLogic.CreateControl(node, ReportViewerLogic.FiltersSettingsContainer, null);
				if (nodeInfo.PlaceInDoubleColumnLayout)
					multiColumnControls.Add(nodeInfo);
				else
					contents.Add(nodeInfo);
				// Hands the created control back to the filter item.
				item.Item2.Control = nodeInfo.CheckedControl;
			}
			// The held-back controls are appended after the single-column rows and before the
			// search control.
			AddMultiColumnControlsToContent(contents, multiColumnControls);
			var serverVP = ReportViewerLogic.SearchValueProvider;
			if (serverVP != null && serverVP.Count>0) {
				// Wraps an unbound, object-typed node, and its bare control is then replaced by
				// the search control.
				var leftPanel = new ReportViewControlInfo(
				TblUnboundControlNode.New(ObjectTypeInfo.NonNullUniverse));
				var searchControl = new SearchExpressionControl(UIFactory, DB, serverVP, SearchExpressionControl.Context.Server);
				// The "Filters" setting defaults to null and is saved through the filter streamer.
				_ = new Settings.Value(LogicObject.SettingsContainer, "Filters", null, delegate (object val) { searchControl.Value = val; }, delegate () { return searchControl.Value; }, FilterExpressionStreamer.FromReader, FilterExpressionStreamer.ToWriter);
				leftPanel.BareControl = searchControl;
				contents.Add(leftPanel);
				// The adapter is how the logic obtains a server filter from the search control.
				ReportViewerLogic.Filters.Add(new ReportFilterAdapter(leftPanel));
			}
			if (contents.HasUI) {
				TabControl.AddPage(KB.K("Filtering"), CreateGroupContent(contents),
				                   new SettableDisablerProperties(KB.K("Select which records to include in report")));
			}
		}

		private void CreateFieldsTab() {
			var contents = ReportViewerLogic.CreateFieldSelectionControls();
			if (contents.HasUI) {
				TabControl.AddPage(KB.K("Fields"), CreateGroupContent(contents),
				                   new SettableDisablerProperties(KB.K("Select which fields to include in report")));
			}
		}
		private void CreateChildRecordsTab() {
			var contents = ReportViewerLogic.CreateChildRecordControls();
			if (contents.HasUI) {
				TabControl.AddPage(KB.K("Child Records"), CreateGroupContent(contents),
				                   new SettableDisablerProperties(KB.K("Select which child records to include in report")));
			}
		}
		private void CreateFormatTab() {
			// The formatting controls receive the already translated caption text.
			var contents = ReportViewerLogic.CreateFormattingControls(CaptionText.Translate());
			if (contents.HasUI) {
				TabControl.AddPage(KB.K("Formatting"), CreateGroupContent(contents),
				                   new SettableDisablerProperties(KB.K("Formatting and layout settings")));
			}
		}

		/// <summary>
		/// Chooses the column count from the number of controls: under 4 gives 1, 4 to 8 gives 2,
		/// and 9 or more gives 3.
		/// </summary>
		private void AddMultiColumnControlsToContent(CommonLogicBase.ContainerNodeContent contents, List<NewReportViewLogic.TblLayoutNodeInfo> multiColumnControls) {
			int columns;
			if (multiColumnControls.Count < 4) {
				columns = 1;
			} else {
				if (multiColumnControls.Count < 9)
					columns = 2;
				else
					columns = 3;
			}
			// Falls back to one column when there are fewer than 10 controls and the tallest
			// column would still be shorter than the existing rows. For example, 6 controls with 4
			// existing rows gives 2 columns of 3, and since 3 < 4 they stay single. With 2
			// existing rows they are split into 2 columns.
			if ((multiColumnControls.Count < 10) && ((multiColumnControls.Count + columns - 1) / columns) < contents.Count)
				// If removing all multi-column control material from the contents makes a TabPage be longer
				// than the multi-column display uses, revert to the usual layout.
				columns = 1;

			if (columns > 1) {
				// Ceiling division. For example, 10 controls in 3 columns gives 4 per column, so
				// the tables hold 4, 4 and 2.
				int perColumn = (multiColumnControls.Count + columns - 1) / columns;
				var tables = new List<CommonLogicBase.ContainerNodeContent>();
				// The index advances only inside the inner loop, and each pass of the outer loop
				// starts a new table.
				for (int i = 0; i < multiColumnControls.Count;) {
					var table = new CommonLogicBase.ContainerNodeContent(null);
					tables.Add(table);
					while (i < multiColumnControls.Count && table.Count < perColumn)
						table.Add(multiColumnControls[i++]);
				}
				// All the tables go into contents as a single splitter-group entry.
				var side = CreateSplitterGroup(tables);
				contents.Add(side);
			} else
				foreach (var i in multiColumnControls)
					contents.Add(i);
		}

		protected void ValidateControls() {
		}

		#region INewReportViewUI Members

		public Key CaptionText { get; protected set; }

		public Icon Icon {
			get { return pReportInfo.IdentificationIcon; }
		}
		public Image Image {
			get { return pReportInfo.IdentificationImage; }
		}

		#endregion

		#region Derived class(1) accessors

		/// <summary>
		/// Throws if LogicObject is not a NewReportViewLogic. The two accessors below depend on it.
		/// </summary>
		protected NewReportViewLogic ReportViewerLogic => (NewReportViewLogic)LogicObject;
		protected Tbl pReportInfo => ReportViewerLogic.TInfo;
		protected RTbl RTbl => (RTbl)ReportViewerLogic.RTbl;
		#endregion

		#region CommonControl Members

		public override bool HandleConcurrencyError(XAFClient db, System.Data.DBConcurrencyException e) {
			throw new System.NotImplementedException();
		}

		/// <summary>
		/// Looks up the node info by Id and returns the notifying value of its checked control. No
		/// context is needed.
		/// </summary>
		public override NotifyingSource GetControlNotifyingSource(object Id, out bool needsContext) {
			needsContext = false;
			var ci = (CommonLogicBase.TblLayoutNodeInfo)LogicObject.TblLeafNodeInfoCollection.FindById(Id);
			return ci.CheckedControlNotifyingValue;
		}

		/// <summary>
		/// Like GetControlNotifyingSource, but it returns the unchecked control's source.
		/// </summary>
		public override NotifyingSource GetControlUncheckedNotifyingSource(object Id, out bool needsContext) {
			needsContext = false;
			var ci = (CommonLogicBase.TblLayoutNodeInfo)LogicObject.TblLeafNodeInfoCollection.FindById(Id);
			return ci.UncheckedControlNotifyingSource;
		}

		protected override IControl CreateBrowsette(TblLeafNode leafNode, Fmt.ShowReferencesArg browsetteArg, ref Key label, Tbl tbl, Settings.Container settingsContainer, XAFClient db, bool takeDBCustody, IDisablerProperties disabler, bool doExport) {
			throw new System.NotImplementedException();
		}

		/// <summary>
		/// The writeable disabler stored here decides ReportViewControlInfo.ValidationType.
		/// AddControlReadonlyDisabler later adds to it.
		/// </summary>
		protected override CommonLogicBase.TblLayoutNodeInfoBase CreateTblLayoutNodeInfo(TblLayoutNode leafNode, Fmt fmt, IControl geometricControl, MultiDisablerIfAllEnabled writeableDisabler, MultiDisablerIfAllEnabled enabledDisabler) {
			var ci = new ReportViewControlInfo(leafNode);
			ci.controlChangeEnabler = writeableDisabler;
			ci.controlEnabler = enabledDisabler;
			return ci;
		}

		protected override CommonLogicBase.TblLayoutNodeInfoBase CreateRowTblLayoutNodeInfo(CommonLogicBase.ContainerNodeContent contents) {
			return new ReportViewControlInfo(contents);
		}
		#endregion

		#region INewReportSettingsUI Members

		/// <summary>
		/// Returns null unless a registered RTbl exists for the basis table and its report control
		/// class is a new report. The nested control keeps its settings in a container scoped to
		/// this control's container and the node. Passing this links the nested logic to this
		/// logic.
		/// </summary>
		public NewReportViewLogic.TblLayoutNodeInfo CreateChildRecordGroup(TblColumnNode node, Fmt.ShowReferencesArg browsetteFormat) {
			var rcmd = MSWindows.RTbl.Find(browsetteFormat.BasisTbl);
			if (rcmd == null || !ReportViewControlManagement.IsNewReport(rcmd.ReportControlClass))
				return null;
			var setctl = new ReportSettingsControl(UIFactory, DB, browsetteFormat.BasisTbl, new Settings.TblLayoutNodeContainer(LogicObject.SettingsContainer, node), this);
			var ci = new ReportViewControlInfo(node);
			ci.BareControl = setctl;
			ci.ReportViewerLogic = setctl.ReportViewerLogic;
			return ci;
		}

		/// <summary>
		/// Returns a new empty list on each call.
		/// </summary>
		public IEnumerable<IDisablerProperties> SuppressCostPermissions {
			get {
				return new List<IDisablerProperties>();
			}
		}

		/// <summary>
		/// The cast requires info created by CreateTblLayoutNodeInfo, and a non-null
		/// controlChangeEnabler.
		/// </summary>
		public void AddControlReadonlyDisabler(CommonLogicBase.TblLayoutNodeInfo ci, IDisablerProperties disabler) {
			((ReportViewControlInfo)ci).controlChangeEnabler.Add(disabler);
		}

		/// <summary>
		/// Turns the search control's value into a server-side filter by rewriting the expression's
		/// leaves. No client-side filter is ever produced.
		/// </summary>
		class ReportFilterAdapter : IReportFilter, SqlExpression.ILeafTransformation {

			private readonly ReportViewControlInfo Info;

			public ReportFilterAdapter(ReportViewControlInfo info) {
				Info = info;
			}

			public SqlExpression GetServerFilter() {
				// When the control reports any value status, no filter is produced. Otherwise the
				// value is cast to an SqlExpression and its leaves are transformed.
				return Info.CheckedControl.ValueStatus != null ? null
								: ((SqlExpression)Info.CheckedControl.Value).TransformLeafNodes(this, 0);
			}

			public SqlExpression GetClientFilter() {
				return null;
			}

			public SqlExpression CustomLeafNode(object customLeafValue, TypeInfo.TypeInfo resultType, int currentScopeDepth) {
				// Custom leaves must be SearchValueWithData<TblColumnNode>, or the cast throws.
				// Each one becomes an expression over the column node's path.
				return new SqlExpression(((SearchValueWithData<TblColumnNode>)customLeafValue).Data.Path);
			}

			public SqlExpression Path(DBI_Path path, int currentScopeDepth, int netScopeDepth) {
				return null;
			}

			public SqlExpression DataFlowSource(Source dataFlowSource, int currentScopeDepth) {
				throw new NotImplementedException();
			}
		}

		#endregion
		/// <summary>
		/// Declared new to hide an inherited member with the same name. It adds the two enablers
		/// that the control methods above fill in.
		/// </summary>
		public new class ReportViewControlInfo : NewReportViewLogic.TblLayoutNodeInfo {
			/// <summary>
			/// When a change enabler is present, warnings are fatal. Otherwise only errors are.
			/// </summary>
			public override ECol.ValidationTypes ValidationType => controlChangeEnabler != null ? ECol.ValidationTypes.WarningsFatal : ECol.ValidationTypes.ErrorsFatal;
			public MultiDisablerIfAllEnabled controlChangeEnabler;
			public MultiDisablerIfAllEnabled controlEnabler;

			public ReportViewControlInfo(TblLayoutNode definingLayoutNode) : base(definingLayoutNode) {
			}
			public ReportViewControlInfo(CommonLogicBase.ContainerNodeContent contents) : base(contents) {
			}
			/// <summary>
			/// Only unlabeled controls whose unchecked control is boolean-typed go into the
			/// multi-column group that AddMultiColumnControlsToContent builds.
			/// </summary>
			public override bool PlaceInDoubleColumnLayout {
				get {
					return Label == null && UncheckedControl.TypeInfo is BoolTypeInfo;
				}
			}
		}
	}
}
