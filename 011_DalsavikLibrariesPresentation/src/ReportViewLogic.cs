/*
 * Builds the option pages of a report viewer for one table and turns the user's choices into the
 * settings and filters the report reads back. Create picks the logic class for the table's report
 * definition. The UI then calls CreateFilterControls, CreateFieldSelectionControls and
 * CreateParameterControls, and each one registers unbound controls whose values persist in named
 * settings sub-containers. Those calls fill the node-info fields and option objects that the typed
 * properties, the parameter lookups and GetReportServerFilter read later, so reading them before
 * the matching Create method has run gives the built-in defaults. Filter choices are collected as
 * IReportFilter objects and combined with the caller's filter expression when the report runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Dalsavik.Libraries;
using Dalsavik.Libraries.Collections;
using Dalsavik.Libraries.DataFlow;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.RDL2010;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.XAF.Database.Service;
using Dalsavik.Libraries.XAF.UI;
using SD = System.Drawing;

namespace Dalsavik.Libraries.Presentation {
	public class ReportViewLogic : CommonLogic {
		public static readonly EnumTypeInfo IntervalSettingsTypeInfo = new EnumTypeInfo(typeof(IntervalSettings));
		/// <summary>
		/// Text for the IntervalSettings values, taken from the time-span unit context;
		/// CreateParameterControls attaches it to the chart interval control.
		/// </summary>
		public static readonly EnumValueTextRepresentations IntervalSettingsTextProvider = new EnumValueTextRepresentations(ReportViewLogic.IntervalSettingsTypeInfo, TimeSpanUnitContext.ContextReference, 6);
		/// <summary>
		/// Units offered by the chart interval control; ChartIntervalSetting casts the control's
		/// value straight back to this enum.
		/// </summary>
		public enum IntervalSettings {
			Hours,
			Days,
			Weeks,
			Months,
			Quarters,
			Years,
		};
		/// <summary>
		/// Layout info for each control this class creates; PlaceInDoubleColumnLayout decides
		/// whether a control goes into the multi-column list passed to
		/// AddMultiColumnControlsToContent or is added directly to its container.
		/// </summary>
		public abstract class ReportViewControlInfo : CommonLogicBase.TblLayoutNodeInfo {
			public abstract bool PlaceInDoubleColumnLayout { get; }
			public ReportViewControlInfo(TblLayoutNode definingLayoutNode)
				: base(definingLayoutNode) {
			}
			public ReportViewControlInfo(CommonLogicBase.ContainerNodeContent contents)
				: base(contents) {
			}
		}
		/// <summary>
		/// A show/hide choice that becomes one entry in a multi-select tree list; Id and Control
		/// stay unset until CreateFieldSelectionControls makes a tree node for it.
		/// </summary>
		public class ShowItemOption {
			public ITreeStructuredListComboControl Control;
			public readonly bool DefaultValue;
			public string Id;
			public ShowItemOption(bool defaultValue) {
				this.DefaultValue = defaultValue;
			}
			public bool IsTrue {
				get {
					// The option counts as shown when its Id is in the list's selected set; with
					// no control, or while the control reports a value status, the default is used
					// instead.
					if (Control != null && Control.ValueStatus == null)
						return ((Set<object>)Control.Value).Contains(this.Id);
					else
						return this.DefaultValue;
				}
			}
		}
		/// <summary>
		/// A yes/no choice backed by a checkbox, which CreateFieldSelectionControls or
		/// CreateParameterControls creates from the ShowChildClassNodes or ShowClassNodes
		/// dictionaries.
		/// </summary>
		public class BooleanOption {
			public IBasicDataControl Control;
			public readonly bool DefaultValue;
			public BooleanOption(bool defaultValue) {
				this.DefaultValue = defaultValue;
			}
			public bool IsTrue {
				get {
					// Unlike ShowItemOption, the control's ValueStatus is not checked, so the
					// value is cast to bool directly.
					if (Control != null)
						return (bool)Control.Value;
					else
						return this.DefaultValue;
				}
			}
		}
		/// <summary>
		/// Chooses one of several server filters by the integer the user selected, so the control's
		/// range 0..Filters.Length-1 must match the array built in CreateSelectionOptionFilter.
		/// </summary>
		private class IntegerSelectedFilter : IReportFilter {
			private readonly SqlExpression[] Filters;
			private readonly IBasicDataControl Control;
			private readonly int DefaultValue;
			public IntegerSelectedFilter(int defaultValue, IBasicDataControl control, params SqlExpression[] filters) {
				this.DefaultValue = defaultValue;
				this.Control = control;
				this.Filters = filters;
			}
			public SqlExpression GetServerFilter() {
				// While the control reports a value status its value is not used and the default
				// index picks the filter; for example, a default of 0 returns Filters[0].
				if (Control.ValueStatus != null)
					return this.Filters[this.DefaultValue];
				// The control value is converted to int and used as the array index.
				return this.Filters[(int)Control.TypeInfo.GenericAsNativeType(Control.Value, typeof(int))];
			}
			public SqlExpression GetClientFilter() {
				return null;
			}
		}
		/// <summary>
		/// Two-way form of IntegerSelectedFilter for a checkbox: an unchecked box selects
		/// Filters[0] and a checked box selects Filters[1].
		/// </summary>
		private class BoolSelectedFilter : IReportFilter {
			private readonly SqlExpression[] Filters;
			private readonly IBasicDataControl Control;
			private readonly bool DefaultValue;
			public BoolSelectedFilter(bool defaultValue, IBasicDataControl control, params SqlExpression[] filters) {
				this.DefaultValue = defaultValue;
				this.Control = control;
				this.Filters = filters;
			}
			public SqlExpression GetServerFilter() {
				if (Control.ValueStatus != null)
					return this.Filters[this.DefaultValue ? 1 : 0];
				return this.Filters[(bool)Control.Value ? 1 : 0];
			}
			public SqlExpression GetClientFilter() {
				return null;
			}
		}
		/// <summary>
		/// A filter that is always applied without any control; AddFixedFilter uses it for filter
		/// definitions the user cannot change.
		/// </summary>
		private class AlwaysSelectedFilter : IReportFilter {
			private readonly SqlExpression Filter;
			public AlwaysSelectedFilter(SqlExpression filter) {
				this.Filter = filter;
			}
			public SqlExpression GetServerFilter() {
				return this.Filter;
			}
			public SqlExpression GetClientFilter() {
				return null;
			}
		}
		/// <summary>
		/// Tree-list node for a show-field entry; only nodes that carry a SearchValue are enabled
		/// and count as significant, and the rest act as grouping headings.
		/// </summary>
		public class Node : KeyTreeViewManager<Node>.Node, IDisablerProperties {
			public readonly string Id;
			public ReportViewLogic.ShowItemOption SearchValue;
			public Node(Key text, Key fullText)
				: base(text, fullText) {
				this.Expanded = false;
				// The identifying name of the full key becomes the list id that ShowItemOption.Id
				// is matched against in the selected set.
				this.Id = fullText.IdentifyingName;
			}
			public Key Tip {
				get {
					if (this.SearchValue != null)
						return null;
					else
						return KB.K("There is no value associated with this entry");
				}
			}
			#region IDisablerProperties Members
			public bool Enabled {
				get {
					return this.SearchValue != null;
				}
			}
			/// <summary>
			/// Enablement depends only on SearchValue, and these empty accessors mean subscribers
			/// get no change notifications.
			/// </summary>
			public event IEnabledChangedEvent EnabledChanged { add { } remove { } }
			#endregion
			public override bool IsSignificant {
				get {
					return this.SearchValue != null;
				}
			}
			protected override object ListId { get { return this.Id; } }
		}
		public readonly RTblBase RTbl;
		public readonly DBI_PathToRow PrimaryPath;
		private readonly Settings.Container FieldsSettingsContainer;
		private readonly Settings.Container ChildRecordSettingsContainer;
		private readonly Settings.Container ParametersSettingsContainer;
		public readonly Settings.Container FiltersSettingsContainer;
		private readonly SqlExpression FilterExpression;
		/// <summary>
		/// These node infos are assigned by CreateParameterControls and the font picker group;
		/// while they are null the matching properties return fixed defaults.
		/// </summary>
		private TblLayoutNodeInfo TitleNodeInfo;
		private TblLayoutNodeInfo ProportionalFontNodeInfo;
		private TblLayoutNodeInfo FixedPitchFontNodeInfo;
		private TblLayoutNodeInfo SuppressCostsNodeInfo;
		private TblLayoutNodeInfo ReportShownAsColumns;
		private TblLayoutNodeInfo ReportPageBreakBeforeHeader;
		private TblLayoutNodeInfo ReportShownAsSummary;
		private TblLayoutNodeInfo PagesWideNodeInfo;
		public TblLayoutNodeInfo BarCodeSymbologyNodeInfo;
		public TblLayoutNodeInfo IntervalSettingNodeInfo;
		/// <summary>
		/// Backing field for ViewCostsPermission, built on first use.
		/// </summary>
		private MultiDisablerIfAllEnabled pViewCostsPermission;

		/// <summary>
		/// Finds the report definition for the table and builds the logic object it names. A table
		/// with no report definition throws a GeneralException.
		/// </summary>
		public static ReportViewLogic Create(IReportViewUI ui, XAFClient db, Tbl tbl, Settings.Container settingsContainer, SqlExpression filterExpression) {
			RTblBase rTbl = RTblBase.Find(tbl);
			if (rTbl == null) {
				throw new GeneralException(KB.K("No report viewer defined for '{0}'"), tbl.Identification.DebugIdentification);
			}
			Type t = rTbl.ReportViewerLogicClassArg.ReportViewerLogicType;
			if (t == typeof(ReportViewLogic))
				return new ReportViewLogic(ui, db, tbl, settingsContainer, filterExpression);
			else {
				// A subclass is built by reflection through the constructor matching the shared
				// signature, so the argument order here must match the protected constructor
				// below.
				return (ReportViewLogic)t.GetConstructor(Tbl.reportViewerLogicCtorSigTypes).Invoke(new object[] {
					ui, db, tbl, settingsContainer, filterExpression
				});
			}
		}
		/// <summary>
		/// The base class receives the settings container, and four named sub-containers are made
		/// under it so that fields, child-record, parameter and filter settings persist apart.
		/// </summary>
		protected ReportViewLogic(IReportViewUI ui, XAFClient db, Tbl tbl, Settings.Container settingsContainer, SqlExpression filterExpression)
		   : base(ui, db, false, tbl, settingsContainer, true) {
			this.RTbl = RTblBase.Find(tbl);
			this.FieldsSettingsContainer = new Settings.Container(this.SettingsContainer, "Fields");
			this.ChildRecordSettingsContainer = new Settings.Container(this.SettingsContainer, "ChildRecords");
			this.ParametersSettingsContainer = new Settings.Container(this.SettingsContainer, "Parameters");
			this.FiltersSettingsContainer = new Settings.Container(this.SettingsContainer, "Filters");
			this.PrimaryPath = this.RTbl.PrimaryRecord;
			this.FilterExpression = filterExpression;
			// When the report definition names no primary record, a path to the table schema is
			// used, so PrimaryPath is never left null.
			if (this.PrimaryPath == null)
				this.PrimaryPath = new DBI_PathToRow(TInfo.Schema);
		}

		public IReportViewUI ReportViewUI {
			get {
				return (IReportViewUI)this.CommonUI;
			}
		}

		/// <summary>
		/// Finds the registered control for a parameter id and converts its value to T; the result
		/// is null when no control with that id was created by CreateControl.
		/// </summary>
		public T? GetParameterValue<T>(object paramId) where T : struct {
			TblLayoutNodeInfo n = (TblLayoutNodeInfo)TblLeafNodeInfoCollection.FindById(paramId);
			if (n != null) {
				return (T?)n.CheckedControl.TypeInfo.GenericAsNativeType(n.CheckedControl.Value, typeof(T));
			}
			return null;
		}
		/// <summary>
		/// Reference-type form of GetParameterValue; it also returns null when the parameter has no
		/// control.
		/// </summary>
		public T GetParameterObject<T>(object paramId) where T : class {
			TblLayoutNodeInfo n = (TblLayoutNodeInfo)TblLeafNodeInfoCollection.FindById(paramId);
			if (n != null) {
				return (T)n.CheckedControl.TypeInfo.GenericAsNativeType(n.CheckedControl.Value, typeof(T));
			}
			return null;
		}
		public Dalsavik.Libraries.TypeInfo.TypeInfo GetParameterType(object paramId) {
			TblLayoutNodeInfo n = (TblLayoutNodeInfo)TblLeafNodeInfoCollection.FindById(paramId);
			return n == null ? null
				: n.CheckedControl.TypeInfo;
		}
		/// <summary>
		/// Looks the control up by its layout node rather than by id and returns the raw control
		/// value.
		/// </summary>
		public object GetBoxedParameterValue(TblLeafNode paramLayoutNode) {
			TblLayoutNodeInfo n = (TblLayoutNodeInfo)TblLeafNodeInfoCollection.FindByLeafNode(paramLayoutNode);
			return n == null ? null
				: n.CheckedControl.Value;
		}
		/// <summary>
		/// Gives an empty string until CreateParameterControls has made the title control.
		/// </summary>
		public string Title {
			get {
				return this.TitleNodeInfo == null ? string.Empty : ((string)TitleNodeInfo.CheckedControl.Value);
			}
		}
		public bool SuppressCosts {
			get {
				return SuppressCostsNodeInfo != null && (bool)SuppressCostsNodeInfo.CheckedControl.Value;
			}
		}
		public bool ShowBarCode {
			get {
				// A null symbology value is treated as None, so the bar code shows only when a
				// symbology other than None is chosen.
				return BarCodeSymbologyNodeInfo != null && (BarCodeSymbology)(BarCodeSymbologyNodeInfo.CheckedControl.Value ?? BarCodeSymbology.None) != BarCodeSymbology.None;
			}
		}
		public bool FormatInColumns {
			get {
				return this.ReportShownAsColumns != null && (bool)this.ReportShownAsColumns.CheckedControl.Value;
			}
		}
		public bool FormatAsSummary {
			get {
				return this.ReportShownAsSummary != null && (bool)this.ReportShownAsSummary.CheckedControl.Value;
			}
		}
		public bool PageBreakBeforeHeader {
			get {
				return this.ReportPageBreakBeforeHeader != null && (bool)this.ReportPageBreakBeforeHeader.CheckedControl.Value;
			}
		}
		public IntervalSettings? ChartIntervalSetting {
			get {
				return this.IntervalSettingNodeInfo == null ? null
					: (IntervalSettings?)IntervalSettingNodeInfo.CheckedControl.Value;
			}
		}
		public int ReportWidthInPages {
			get {
				// Defaults to one page until the pages-wide control exists; the control's value
				// range is 1 to 10.
				return this.PagesWideNodeInfo == null ? 1
					: (int)IntegralTypeInfo.AsNativeType(this.PagesWideNodeInfo.CheckedControl.Value, typeof(int));
			}
		}
		public string FixedPitchFaceName {
			get {
				return this.FixedPitchFontNodeInfo == null
					? Defaults.Font
					: ((SD.Font)this.FixedPitchFontNodeInfo.CheckedControl.Value).Name;
			}
		}
		/// <summary>
		/// Math.Round uses the default to-even rounding, so a 10.5-point font gives 10 and an
		/// 11.5-point font gives 12.
		/// </summary>
		public int FixedTextSizePoints {
			get {
				return this.FixedPitchFontNodeInfo == null
					? Defaults.FontSize
					: (int)Math.Round(((SD.Font)this.FixedPitchFontNodeInfo.CheckedControl.Value).SizeInPoints);
			}
		}
		public string ProportionalFaceName {
			get {
				return this.ProportionalFontNodeInfo == null
					? Defaults.FontFixedWidth
					: ((SD.Font)this.ProportionalFontNodeInfo.CheckedControl.Value).Name;
			}
		}
		public int ProportionalTextSizePoints {
			get {
				return this.ProportionalFontNodeInfo == null
					? Defaults.FontSize
					: (int)Math.Round(((SD.Font)this.ProportionalFontNodeInfo.CheckedControl.Value).SizeInPoints);
			}
		}
		public SD.Font FixedPitchFont {
			get {
				return this.FixedPitchFontNodeInfo == null
					? new SD.Font(Defaults.Font, Defaults.FontSize)
					: (SD.Font)this.FixedPitchFontNodeInfo.CheckedControl.Value;
			}
		}
		public SD.Font ProportionalFont {
			get {
				return this.ProportionalFontNodeInfo == null
					? new SD.Font(Defaults.FontFixedWidth, Defaults.FontSize)
					: (SD.Font)this.ProportionalFontNodeInfo.CheckedControl.Value;
			}
		}
		/// <summary>
		/// Padding scales with the main font size; a 10-point font gives (10+1)/2 = 5 and an
		/// 11-point font gives 6.
		/// </summary>
		public int RulePadding {
			get {
				return (this.ProportionalTextSizePoints + 1) / 2;
			}
		}
		/// <summary>
		/// Rounds the tenth of the font size up: 10 points gives 19/10 = 1 and 11 points gives 2.
		/// </summary>
		public int StandardPadding {
			get {
				return (this.ProportionalTextSizePoints + 9) / 10;
			}
		}
		public int SmallProportionalFontSize {
			// About two-thirds of the main size; 10 points gives 2*12/3 = 8.
			get { return 2 * (this.ProportionalTextSizePoints + 2) / 3; }
		}
		public int TitleProportionalFontSize {
			get { return 2 * this.ProportionalTextSizePoints; }
		}
		/// <summary>
		/// Combines every PermissionDisabler the UI lists for cost suppression.
		/// CreateFieldSelectionControls reads Enabled and Count from it to decide how the Suppress
		/// Costs control is handled.
		/// </summary>
		MultiDisablerIfAllEnabled ViewCostsPermission {
			get {
				if (this.pViewCostsPermission == null) {
					this.pViewCostsPermission = new MultiDisablerIfAllEnabled();
					foreach (PermissionDisabler d in this.ReportViewUI.SuppressCostPermissions)
						this.pViewCostsPermission.Add(d);
				}
				return this.pViewCostsPermission;
			}
		}
		/// <summary>
		/// Starts from the caller's filter expression, then adds each non-static filter and then
		/// each report filter's server expression. The server filters are placed on the left of
		/// each And.
		/// </summary>
		public SqlExpression GetReportServerFilter() {
			SqlExpression filters = this.FilterExpression;
			foreach (SqlExpression f in this.NonStaticFilters)
				filters = SqlExpression.And(filters, f);
			foreach (IReportFilter f in this.Filters)
				filters = SqlExpression.And(f.GetServerFilter(), filters);
			return filters;
		}
		/// <summary>
		/// Combines the client-side expressions of the report filters starting from a constant
		/// true; GetClientFilter returns null in the three filter classes defined here.
		/// </summary>
		public SqlExpression GetReportClientFilter() {
			SqlExpression filters = SqlExpression.Constant(true);
			foreach (IReportFilter f in this.Filters)
				filters = SqlExpression.And(f.GetClientFilter(), filters);
			return filters;
		}
		public Set<DBI_Path> HiddenPaths = new Set<DBI_Path>();
		public List<SqlExpression> NonStaticFilters = new List<SqlExpression>();
		public List<IReportFilter> Filters = new List<IReportFilter>();

		/// <summary>
		/// One option per label for each kind of show choice; the Create methods turn every entry
		/// present at that time into a control.
		/// </summary>
		private Dictionary<Key, ShowItemOption> ShowItemNodes = new Dictionary<Key, ShowItemOption>();
		private Dictionary<Key, ShowItemOption> ShowChildItemNodes = new Dictionary<Key, ShowItemOption>();
		private Dictionary<Key, BooleanOption> ShowChildClassNodes = new Dictionary<Key, BooleanOption>();
		private Dictionary<Key, BooleanOption> ShowClassNodes = new Dictionary<Key, BooleanOption>();

		/// <summary>
		/// Adds an expression that GetReportServerFilter combines into the server filter ahead of
		/// the IReportFilter entries.
		/// </summary>
		public void AddNonStaticFilter(SqlExpression filterExpression) {
			this.NonStaticFilters.Add(filterExpression);
		}
		public void CreateReportParameters() {
		}
		/// <summary>
		/// Makes a user-editable control for a layout node and registers it in
		/// TblLeafNodeInfoCollection, which is where GetParameterValue and the other lookups find
		/// it. The value is then initialized with the settings container, so it can come from saved
		/// settings.
		/// </summary>
		ReportViewControlInfo CreateControl(TblLeafNode leafNode, Settings.Container settingsContainer, Key labelContext = null) {
			Dalsavik.Libraries.TypeInfo.TypeInfo controlTypeInfo = leafNode.ReferencedType;
			Fmt binding = new Fmt(controlTypeInfo, null, leafNode);
			Settings.TblLayoutNodeContainer sc = new Settings.TblLayoutNodeContainer(settingsContainer, leafNode);
			ReportViewControlInfo result = (ReportViewControlInfo)ReportViewUI.CreateControl(leafNode, controlTypeInfo, binding, sc, new MultiDisablerIfAllEnabled(), null, labelContext, null);
			// When the UI gives no control, an empty placeholder info is returned and nothing is
			// registered, so lookups for that node return null.
			if (result == null)
				return (ReportViewControlInfo)ReportViewUI.CreateInfoForEmptyControl(leafNode);
			TblLeafNodeInfoCollection.Add(result, binding);
			IBasicDataControl cc = result.CheckedControl;
			if (cc != null) {
				Fmt.InitializeValue(binding, this, cc, sc);
				Fmt.NotifyCreateHandlers(binding, this, cc);
			}
			return result;
		}
		/// <summary>
		/// Like CreateControl, but passes no writeable disabler and initializes the value without a
		/// settings container.
		/// </summary>
		ReportViewControlInfo CreateDisplay(TblLeafNode leafNode, Settings.Container settingsContainer, Key labelContext) {
			Dalsavik.Libraries.TypeInfo.TypeInfo controlTypeInfo = leafNode.ReferencedType;
			Fmt binding = new Fmt(controlTypeInfo, null, leafNode);
			Settings.TblLayoutNodeContainer sc = new Settings.TblLayoutNodeContainer(settingsContainer, leafNode);
			ReportViewControlInfo result = (ReportViewControlInfo)ReportViewUI.CreateControl(leafNode, controlTypeInfo, binding, sc, null, null, labelContext, null);
			if (result == null)
				return (ReportViewControlInfo)ReportViewUI.CreateInfoForEmptyControl(leafNode);
			TblLeafNodeInfoCollection.Add(result, binding);
			IBasicDataControl cc = result.CheckedControl;
			if (cc != null) {
				Fmt.InitializeValue(binding, this, cc, null);
				Fmt.NotifyCreateHandlers(binding, this, cc);
			}
			return result;
		}
		/// <summary>
		/// Holds a value with no visible control: a stored value is wrapped in a control,
		/// registered without a binding, and initialized from the leaf node itself.
		/// </summary>
		ReportViewControlInfo CreateHiddenValue(TblLeafNode leafNode) {
			ReportViewControlInfo result = (ReportViewControlInfo)ReportViewUI.CreateInfoForHiddenControl(leafNode, new NotifyingValueControl(new NotifyingStoredValue(leafNode.ReferencedType)));
			TblLeafNodeInfoCollection.Add(result, null);
			IBasicDataControl cc = result.CheckedControl;
			Fmt.InitializeValue(leafNode, this, cc, null);
			Fmt.NotifyCreateHandlers(leafNode, this, cc);
			return result;
		}
		/// <summary>
		/// Returns the option already stored for a label, so the first call fixes the default and
		/// later calls ignore theirs. Options added after CreateFieldSelectionControls get no tree
		/// node and keep returning their default.
		/// </summary>
		public ShowItemOption GetShowItemOption(Key itemLabel, bool defaultValue = true) {
			ShowItemOption i;
			if (!ShowItemNodes.TryGetValue(itemLabel, out i)) {
				i = new ShowItemOption(defaultValue);
				ShowItemNodes.Add(itemLabel, i);
			}
			return i;
		}
		public ShowItemOption GetShowChildItemOption(Key itemLabel, bool defaultValue = true) {
			ShowItemOption i;
			if (!ShowChildItemNodes.TryGetValue(itemLabel, out i)) {
				i = new ShowItemOption(defaultValue);
				ShowChildItemNodes.Add(itemLabel, i);
			}
			return i;
		}
		/// <summary>
		/// This option is not stored in any dictionary and never gets a control, so IsTrue always
		/// returns the given value.
		/// </summary>
		public ShowItemOption GetNonVisibleShowItemOption(bool value) {
			return new ShowItemOption(value);
		}
		/// <summary>
		/// When the field format has no explicit default, a field is shown unless the report allows
		/// dual layout and defaults to columns; with both set it returns false.
		/// </summary>
		public bool DefaultShowItem(TblLeafNode node) {
			bool? showField = RFmt.DefaultShow(node);
			return showField == null ? !(this.RTbl.AllowDualLayout && this.RTbl.DefaultLayoutInColumns) : (bool)showField;
		}
		/// <summary>
		/// Stored like GetShowItemOption; the checkbox for each entry is made in
		/// CreateFieldSelectionControls under Show Child Records.
		/// </summary>
		public BooleanOption GetShowChildClassOption(Key itemLabel, bool defaultValue = true) {
			BooleanOption o;
			if (!this.ShowChildClassNodes.TryGetValue(itemLabel, out o)) {
				o = new BooleanOption(defaultValue);
				this.ShowChildClassNodes.Add(itemLabel, o);
			}
			return o;
		}
		/// <summary>
		/// These entries become "Show {0}" checkboxes in CreateParameterControls.
		/// </summary>
		public BooleanOption GetShowClassOption(Key itemLabel, bool defaultValue = true) {
			BooleanOption o;
			if (!this.ShowClassNodes.TryGetValue(itemLabel, out o)) {
				o = new BooleanOption(defaultValue);
				this.ShowClassNodes.Add(itemLabel, o);
			}
			return o;
		}

		/// <summary>
		/// Builds an "Include" checkbox: unchecked applies the filter and checked applies the null
		/// second expression. With defaultValue false the box starts unchecked, so the filter
		/// applies by default.
		/// </summary>
		void CreateReverseOptionFilter(ContainerNodeContent singleColumnControls, List<ReportViewControlInfo> multiColumnControls, Key itemLabel, SqlExpression filter, bool defaultValue = true) {
			this.CreateSelectionOptionFilter(true, singleColumnControls, multiColumnControls, defaultValue ? 1 : 0, new Tuple<Key, SqlExpression>(null, filter), new Tuple<Key, SqlExpression>(itemLabel, null));
		}
		/// <summary>
		/// Turns a filter definition into a control plus an IReportFilter. A two-entry list whose
		/// first label is null becomes a checkbox, and any other list becomes an integer choice
		/// over its entries.
		/// </summary>
		void CreateSelectionOptionFilter(bool composeTheKeys, ContainerNodeContent singleColumnControls, List<ReportViewControlInfo> multiColumnControls, int defaultValue, params Tuple<Key, SqlExpression>[] filters) {
			ReportViewControlInfo n;
			Func<Tuple<Key, SqlExpression>, Key> keySelector = k => k.Item1; 
			// When composing, each label is wrapped as "Include {0}", so a "Deleted records" label
			// shows as "Include Deleted records".
			if(composeTheKeys) 
				keySelector = k => new ComposedKey(KB.K("Include {0}"), k.Item1);
			if (filters.Length == 2 && filters[0].Item1 == null) {
				// Only a default of 1 checks the box, which matches the checked state selecting
				// filters[1].
				bool dftValue = defaultValue == 1;
				n = CreateControl(TblUnboundControlNode.New(keySelector(filters[1]), BoolTypeInfo.NonNullUniverse, Fmt.SetIsSetting(dftValue)), this.FiltersSettingsContainer);
				Filters.Add(new BoolSelectedFilter(dftValue, n.CheckedControl, filters[0].Item2, filters[1].Item2));
			}
			else {
				// The integer range is 0 to filters.Length-1, and each position i is given the
				// text of entry i, so the chosen value indexes the same array passed to
				// IntegerSelectedFilter.
				n = CreateControl(TblUnboundControlNode.New(null, new IntegralTypeInfo(false, 0, filters.Length -1), Fmt.SetIsSetting(defaultValue), Fmt.SetEnumText(new EnumValueTextRepresentations(filters.Select(keySelector).ToArray(), null, filters.Select((k, i) => (object)i).ToArray(), 1, null))), this.FiltersSettingsContainer);
				this.Filters.Add(new IntegerSelectedFilter(defaultValue, n.CheckedControl, filters.Select(p=>p.Item2).ToArray()));
			}
			// The new control goes to the multi-column list or directly to the single-column
			// content according to its layout info.
			if (n.PlaceInDoubleColumnLayout)
				multiColumnControls.Add(n);
			else
				singleColumnControls.Add(n);
		}
		void AddFixedFilter(SqlExpression f) {
			this.Filters.Add(new AlwaysSelectedFilter(f));
		}
		/// <summary>
		/// Builds the filter tab: optional deleted-record and inactive-record checkboxes,
		/// application parameters placed on the filter tab, and the report's filter definitions for
		/// that tab, with wide controls arranged into columns last.
		/// </summary>
		public ContainerNodeContent CreateFilterControls() {
			var resultNode = new ContainerNodeContent(null);
			var multiColumnControls = new List<ReportViewControlInfo>();

			// Add the checkbox 'deleted records' if appropriate.
			var hidingPaths = PrimaryPath.AllHidingPaths;
			if (hidingPaths.Count > 0) {
				// The filter requires every hiding path to be null, so leaving the box unchecked
				// limits the report to rows none of those paths hide.
				CreateReverseOptionFilter(resultNode, multiColumnControls, KB.K("Deleted records"), hidingPaths.Aggregate<DBI_Path, SqlExpression>(null, (f, p) => SqlExpression.And(f, new SqlExpression(p).IsNull())), false);
			}
			var applicationLastUpdateFilter = Application.Instance.QueryInterface<IApplicationWithLastUpdateFilter>();
			var lastUpdatePath = this.PrimaryPath.ReferencedTable.PathToLastUpdateColumn;
			// The inactive-records option exists only when the application provides a last-update
			// filter and the table has a last-update column; a row counts as active when the
			// column is null or the application filter holds.
			if (applicationLastUpdateFilter != null && lastUpdatePath != null) {
				var sqlLastUpdate = new SqlExpression(new DBI_Path(this.PrimaryPath, lastUpdatePath));
				var lastUpdateFilter = applicationLastUpdateFilter.GetLastUpdateFilter(sqlLastUpdate);
				CreateReverseOptionFilter(resultNode, multiColumnControls, KB.K("Inactive records"), sqlLastUpdate.IsNull().Or(lastUpdateFilter), false);
			}

			// Add application-specified filters which are to be on the selection page.
			foreach (RTblBase.ReportParameterArg p in this.RTbl.ReportParameterArgs) {
				// Only parameters placed on the filter tab are created here; the other locations
				// are handled by the other two Create methods.
				if (p.Where == RTblBase.Location.FilterTab) {
					var n = CreateControl(p.ControlNode, this.ParametersSettingsContainer);
					if (n.PlaceInDoubleColumnLayout)
						multiColumnControls.Add(n);
					else
						resultNode.Add(n);
				}
			}

			foreach (RTblBase.FilterArg f in this.RTbl.Filters) {
				if (f.Where == RTblBase.Location.FilterTab) {
					// if the threshold is 'hidden' in all circumstances, don't even bother to expose the filter to the user.
					if (f.Filters.Length == 1 && f.Filters[0].Item1 == null) {
						AddFixedFilter(f.Filters[0].Item2);
						continue;
					}
					else if (f.FeatureGroup != null && f.FeatureGroup.GeneralVisibility != 0) {
						// When the filter's feature group is hidden, the definition's hidden
						// selection is applied without a control; a null expression at that index
						// adds nothing.
						if(f.Filters[f.HiddenSelection].Item2 != null)
							AddFixedFilter(f.Filters[f.HiddenSelection].Item2);
						continue;
					}
					// Filter-tab labels are composed into "Include {0}" form.
					CreateSelectionOptionFilter(true, resultNode, multiColumnControls, f.DefaultSelection, f.Filters);
				}
			}
			this.AddMultiColumnControlsToContent(resultNode, multiColumnControls);
			return resultNode;
		}

		/// <summary>
		/// Builds the field-selection page: the Suppress Costs control, the Show Fields tree list,
		/// the Show Child Records group, and the Show Child Record Fields tree list.
		/// </summary>
		public ContainerNodeContent CreateFieldSelectionControls() {
			Dictionary<Key, TblLeafNode> keyToTblNodeMapping = new Dictionary<Key, TblLeafNode>();
			var appCustomization = Application.Instance.QueryInterface<IApplicationWithCustomizations>();
			// Labelled leaf fields are indexed by label only when the application supports
			// customizations; for a duplicate label the first field found is kept.
			if (appCustomization != null)
				this.TInfo.Columns.TraverseLayoutNodes(n => true, f => {
					var field = f as TblLeafNode;
					if (field == null)
						return;
					if (f is TblVariableNode || field.Label == null)
						return;
					if (!keyToTblNodeMapping.ContainsKey(f.Label))
						keyToTblNodeMapping.Add(f.Label, field);
				});
			// Add application-specified show/hide fields which are to be on the selection page,
			// remembering which are on the "show child fields" tab
			var resultNode = new ContainerNodeContent(null);

			// Display costs if settings are not disabled
			SuppressCostsNodeInfo = CreateControl(TblUnboundControlNode.New(KB.K("Suppress Costs"), BoolTypeInfo.NonNullUniverse, Fmt.SetIsSetting(!this.ViewCostsPermission.Enabled)), this.ParametersSettingsContainer);
			// The control starts on when cost viewing is not permitted, and it is read-only while
			// the permission is disabled.
			this.ReportViewUI.AddControlReadonlyDisabler(SuppressCostsNodeInfo, ViewCostsPermission);
			// Without permission the value is forced on and the control is never added to the
			// layout. It is queued for disposal instead.
			if (!this.ViewCostsPermission.Enabled) {
				// Disable the field control and force its value on.
				this.SuppressCostsNodeInfo.CheckedControl.Value = true;
				// Without permission the value is forced to true so SuppressCosts reports true,
				// and the control is disposed rather than shown.
				ObjectsToDispose.Add(this.SuppressCostsNodeInfo.UncheckedControl as IDisposable);
			}
			else if (this.ViewCostsPermission.Count == 0) {
				// No controls to enable or disable. Remove the control we just added
				ObjectsToDispose.Add(this.SuppressCostsNodeInfo.UncheckedControl as IDisposable);
			}
			else {
				// The control is placed first on the page when permissions exist and allow cost
				// viewing.
				resultNode.Insert(0, SuppressCostsNodeInfo);
			}
			foreach (RTblBase.ReportShowFieldParameterArg p in this.RTbl.ReportShowFieldParameterArgs) {
				// Only show-field parameters whose feature group is absent or generally visible
				// get options, and they go into the child or the main dictionary.
				if (p.FeatureGroup == null || p.FeatureGroup.GeneralVisibility == 0) {
					if (p.ForChildFields) {
						this.GetShowChildItemOption(p.Label, true);
					}
					else {
						this.GetShowItemOption(p.Label, true);
					}
				}
			}
			// Skipped when no show options were registered, so no empty list is shown.
			if (this.ShowItemNodes.Count > 0) {
				ReportViewControlInfo n = CreateControl(TblUnboundControlNode.New(KB.K("Show Fields"), new Dalsavik.Libraries.TypeInfo.SetTypeInfo(false, StringTypeInfo.NonNullUniverse), Fmt.SetCreator((CommonLogic logicObject, TblLeafNode leafNode, Dalsavik.Libraries.TypeInfo.TypeInfo controlTypeInfo, IDisablerProperties enabledDisabler, IDisablerProperties writeableDisabler, ref Key label, Fmt fmt, Settings.Container settingsContainer) => logicObject.CommonUI.UIFactory.CreateList(((TblUnboundControlNode)leafNode).ReferencedType, writeableDisabler, UIListStyles.MultipleRowValue, enabledDisabler))), null);
				// Collects the ids of options whose default is shown, to serve as the saved
				// setting's default.
				Set<object> defaultIds = new Set<object>(((SetTypeInfo)n.UncheckedControl.TypeInfo).ElementType);
				resultNode.Add(n);
				ITreeStructuredListComboControl tvc = (ITreeStructuredListComboControl)n.UncheckedControl;
				KeyTreeViewManager<Node> mgr = new KeyTreeViewManager<Node>(this.CommonUI.UIFactory, tvc, false);
				mgr.UseDistinctListIdDictionary(ObjectTypeInfo.NonNullUniverse);
				mgr.ExpandableRootNodes = true;
				foreach (KeyValuePair<Key, ShowItemOption> fNode in this.ShowItemNodes) {
					TblLeafNode leaf = null;
					// When there is no customization interface the index is empty, so the lookup
					// fails and the first condition already admits every option without touching
					// the null appCustomization. Otherwise an option is listed when its field is
					// unknown, customization is disabled, or the field is visible in reports.
					if (!keyToTblNodeMapping.TryGetValue(fNode.Key, out leaf) 
						|| !appCustomization.Enabler.Enabled || appCustomization.GetReportLeafNodeVisibility(LeafNodeVisibilityIdentification(leaf, null))) {
						var newNode = mgr.MakeNode(fNode.Key, (text, fulltext) => new Node(text, fulltext));
						newNode.SearchValue = fNode.Value;
						// Linking the option to its node id and the list control is what lets
						// ShowItemOption.IsTrue read the user's choice.
						fNode.Value.Id = newNode.Id;
						fNode.Value.Control = tvc;
						if (fNode.Value.DefaultValue) {
							defaultIds.Add(newNode.Id);
						}
					}
				}
				// The preferred height comes from the row count left after CleanRows.
				tvc.PreferredLineCount = mgr.CleanRows();
				tvc.MinLineCount = 1;
				// Persists the selected ids under "Show" in the fields settings, starting from the
				// collected defaults.
				new Settings.ControlValue(FieldsSettingsContainer, "Show", defaultIds, tvc);
			}

			//
			//	Add controls to the "Show Child Records" tab
			//
			List<ReportViewControlInfo> multiColumnControls = new List<ReportViewControlInfo>();
			// Child-record checkboxes, parameters and filters are gathered in their own group and
			// added only if it ends up with any UI.
			ContainerNodeContent resultTabNode = new ContainerNodeContent(TblGroupNode.New(KB.K("Show Child Records"), new TblLayoutNode.ICtorArg[0]));
			foreach (KeyValuePair<Key, BooleanOption> cNode in this.ShowChildClassNodes) {
				// Each checkbox's value drives the BooleanOption, so IsTrue follows the user's
				// choice from here on.
				ReportViewControlInfo n = CreateControl(TblUnboundControlNode.New(cNode.Key, BoolTypeInfo.NonNullUniverse, Fmt.SetIsSetting(cNode.Value.DefaultValue)), this.ChildRecordSettingsContainer);
				if (n.PlaceInDoubleColumnLayout)
					multiColumnControls.Add(n);
				else
					resultTabNode.Add(n);
				// The CheckedControl holds the value by which the user decides whether or not
				// to include the child follower rows of the current selection.
				cNode.Value.Control = n.CheckedControl;
			}

			foreach (RTblBase.ReportParameterArg p in this.RTbl.ReportParameterArgs) {
				if (p.Where == RTblBase.Location.ChildRowSelection) {
					ReportViewControlInfo n = CreateControl(p.ControlNode, this.ParametersSettingsContainer);
					if (n.PlaceInDoubleColumnLayout)
						multiColumnControls.Add(n);
					else
						resultTabNode.Add(n);
				}
			}
			foreach (RTblBase.FilterArg f in this.RTbl.Filters) {
				if (f.Where == RTblBase.Location.ChildRowSelection) {
					// if the threshold is 'hidden' in all circumstances, don't even bother to expose the filter to the user.
					if (f.Filters.Length == 1 && f.Filters[0].Item1 == null) {
						AddFixedFilter(f.Filters[0].Item2);
						continue;
					}
					else if (f.FeatureGroup != null && f.FeatureGroup.GeneralVisibility != 0) {
						if (f.Filters[f.HiddenSelection].Item2 != null)
							AddFixedFilter(f.Filters[f.HiddenSelection].Item2);
						continue;
					}
					// Child-row filters keep their own labels, without the "Include {0}" wrapping
					// used on the filter tab.
					CreateSelectionOptionFilter(false, resultTabNode, multiColumnControls, f.DefaultSelection, f.Filters);
				}
			}
			this.AddMultiColumnControlsToContent(resultTabNode, multiColumnControls);
			if (resultTabNode.HasUI)
				resultNode.Add(ReportViewUI.CreateGroupBox(resultTabNode, null));

			// Same construction as the Show Fields list, but for child-record options, and it is
			// saved under "ChildShow".
			if (this.ShowChildItemNodes.Count > 0) {
				ReportViewControlInfo n = CreateControl(TblUnboundControlNode.New(KB.K("Show Child Record Fields"), new Dalsavik.Libraries.TypeInfo.SetTypeInfo(false, StringTypeInfo.NonNullUniverse), Fmt.SetCreator((CommonLogic logicObject, TblLeafNode leafNode, Dalsavik.Libraries.TypeInfo.TypeInfo controlTypeInfo, IDisablerProperties enabledDisabler, IDisablerProperties writeableDisabler, ref Key label, Fmt fmt, Settings.Container settingsContainer) => logicObject.CommonUI.UIFactory.CreateList(((TblUnboundControlNode)leafNode).ReferencedType, writeableDisabler, UIListStyles.MultipleRowValue, enabledDisabler))), null);
				Set<object> defaultIds = new Set<object>(((SetTypeInfo)n.UncheckedControl.TypeInfo).ElementType);
				resultNode.Add(n);
				ITreeStructuredListComboControl tvc = (ITreeStructuredListComboControl)n.UncheckedControl;
				KeyTreeViewManager<Node> mgr = new KeyTreeViewManager<Node>(this.CommonUI.UIFactory, tvc, false);
				mgr.UseDistinctListIdDictionary(ObjectTypeInfo.NonNullUniverse);
				mgr.ExpandableRootNodes = true;
				foreach (KeyValuePair<Key, ShowItemOption> fNode in this.ShowChildItemNodes) {
                    TblLeafNode leaf = null;
                    if (!keyToTblNodeMapping.TryGetValue(fNode.Key, out leaf)
		                || !appCustomization.Enabler.Enabled || appCustomization.GetReportLeafNodeVisibility(LeafNodeVisibilityIdentification(leaf, null))) {
						var newNode = mgr.MakeNode(fNode.Key, (text, fulltext) => new Node(text, fulltext));
						newNode.SearchValue = fNode.Value;
						fNode.Value.Id = newNode.Id;
						fNode.Value.Control = tvc;
						if (fNode.Value.DefaultValue) {
							defaultIds.Add(newNode.Id);
						}
					}
				}
				tvc.PreferredLineCount = mgr.CleanRows();
				tvc.MinLineCount = 1;
				new Settings.ControlValue(FieldsSettingsContainer, "ChildShow", defaultIds, tvc);
			}
			return resultNode;
		}
		/// <summary>
		/// Builds the advanced parameter page and assigns the node infos that the format and font
		/// properties read. Optional format checkboxes appear only when the report definition
		/// allows them.
		/// </summary>
		public ContainerNodeContent CreateParameterControls(string defaultReportTitle) {
			ContainerNodeContent parameterControls = new ContainerNodeContent(null);
			if (RTbl.AllowDualLayout) {
				this.ReportShownAsColumns = CreateControl(TblUnboundControlNode.New(KB.K("Format Report In Columns"), BoolTypeInfo.NonNullUniverse, Fmt.SetIsSetting(RTbl.DefaultLayoutInColumns)), this.ParametersSettingsContainer);
				parameterControls.Add(this.ReportShownAsColumns);
			}
			if (RTbl.PageBreakAllowed) {
				this.ReportPageBreakBeforeHeader = CreateControl(TblUnboundControlNode.New(KB.K("Page Break"), BoolTypeInfo.NonNullUniverse, Fmt.SetIsSetting(RTbl.DefaultPageBreak)), this.ParametersSettingsContainer);
				parameterControls.Add(this.ReportPageBreakBeforeHeader);
			}
			if (RTbl.AllowSummaryFormat) {
				this.ReportShownAsSummary = CreateControl(TblUnboundControlNode.New(KB.K("Summary Format"), BoolTypeInfo.NonNullUniverse, Fmt.SetIsSetting(false)), this.ParametersSettingsContainer);
				parameterControls.Add(this.ReportShownAsSummary);
			}
			// Pages wide is limited to 1 through 10 and defaults to 1.
			this.PagesWideNodeInfo = CreateControl(TblUnboundControlNode.New(KB.K("Report width in pages"), new IntegralTypeInfo(false, 1, 10), Fmt.SetIsSetting(1)), this.ParametersSettingsContainer);
			parameterControls.Add(this.PagesWideNodeInfo);
			// The title defaults to the report definition's title, or to the caller's default when
			// that is null.
			this.TitleNodeInfo = CreateControl(TblUnboundControlNode.New(KB.K("Title"), new StringTypeInfo(1, 1073741823u, 0, true, true, true), Fmt.SetIsSetting((RTbl.ReportTitle(this) ?? defaultReportTitle))), ParametersSettingsContainer);
			parameterControls.Add(this.TitleNodeInfo);
			// These calls fill ProportionalFontNodeInfo and FixedPitchFontNodeInfo through the out
			// parameter; the second picker offers fixed-pitch fonts only.
			CreateFontPickerGroup(parameterControls, out this.ProportionalFontNodeInfo, "ReportFont", "ReportFontSize", KB.K("Main Font"), false);
			CreateFontPickerGroup(parameterControls, out this.FixedPitchFontNodeInfo, "ReportFontFixedWidth", "ReportFontSizeFixedWidth", KB.K("Fixed-width Font"), true);
			if (this.ReportViewUI.AddBarCodeSymbology) {
				TblLeafNode n = TblUnboundControlNode.New(KB.K("Bar Code Symbology"), BarCodeBase.SymbologyTypeInfo, Fmt.SetIsSetting(this.ReportViewUI.GetDefaultValue("BarCodeSymbology")), Fmt.SetEnumText(new EnumValueTextRepresentations(BarCodeBase.SymbologyTypeInfo, BarCodeBase.BarCodeNameContext, 8)));
				this.BarCodeSymbologyNodeInfo = CreateControl(n, this.ParametersSettingsContainer);
				parameterControls.Add(this.BarCodeSymbologyNodeInfo);
			}
			RTblBase.ChartIntervalDefinitionArg arg = this.RTbl.ChartIntervalDefinition;
			if (arg != null && arg.Interval != null) {
				Key label = null;
				// Any other Application value leaves the label null.
				switch (arg.Application) {
				case RTblBase.ChartIntervalDefinitionArg.Applications.CategoryGrouping:
					label = KB.K("Chart category grouping interval");
					break;
				case RTblBase.ChartIntervalDefinitionArg.Applications.ValueScaling:
					label = KB.K("Chart value axis units");
					break;
				}
				// Created only when the report definition gives an interval; its value becomes
				// ChartIntervalSetting.
				TblLeafNode n = TblUnboundControlNode.New(label, ReportViewLogic.IntervalSettingsTypeInfo, Fmt.SetEnumText(IntervalSettingsTextProvider), Fmt.SetIsSetting(arg.Interval));
				this.IntervalSettingNodeInfo = CreateControl(n, this.ParametersSettingsContainer);
				parameterControls.Add(this.IntervalSettingNodeInfo);
			}

			List<ReportViewControlInfo> multiColumnControls = new List<ReportViewControlInfo>();
			foreach (KeyValuePair<Key, BooleanOption> cNode in this.ShowClassNodes) {
				// Labels become "Show {0}", and each value is linked back to its BooleanOption as
				// below.
				ReportViewControlInfo n = CreateControl(TblUnboundControlNode.New(new ComposedKey(KB.K("Show {0}"), cNode.Key), BoolTypeInfo.NonNullUniverse, Fmt.SetIsSetting(cNode.Value.DefaultValue)), this.ParametersSettingsContainer);
				if (n.PlaceInDoubleColumnLayout)
					multiColumnControls.Add(n);
				else
					parameterControls.Add(n);
				// The CheckedControl holds the value by which the user decides whether or not
				// to include the child follower rows of the current selection.
				cNode.Value.Control = n.CheckedControl;
			}

			foreach (RTblBase.ReportParameterArg p in this.RTbl.ReportParameterArgs) {
				if (p.Where == RTblBase.Location.AdvancedTab) {
					ReportViewControlInfo n = CreateControl(p.ControlNode, this.ParametersSettingsContainer);
					if (n.PlaceInDoubleColumnLayout)
						multiColumnControls.Add(n);
					else
						parameterControls.Add(n);
				}
			}
			// Wide controls from both loops are arranged into columns after all single-column
			// controls are added, so contents.Count there already counts them.
			AddMultiColumnControlsToContent(parameterControls, multiColumnControls);
			return parameterControls;
		}
		void CreateFontPickerGroup(ContainerNodeContent parameters, out TblLayoutNodeInfo fontPickerNodeInfo, [Invariant]string faceDefaultVariableName, [Invariant]string sizeDefaultVariableName, Key groupLabel, bool fixedPitchOnly) {
			// The default font comes from UI default values: the face name and an integer size
			// converted to float, so any fraction in the default size is lost.
			fontPickerNodeInfo = CreateControl(TblUnboundControlNode.New(groupLabel, ObjectTypeInfo.NonNullUniverse, Fmt.SetCreator((CommonLogic logicObject, TblLeafNode leafNode, Dalsavik.Libraries.TypeInfo.TypeInfo controlTypeInfo, IDisablerProperties enabledDisabler, IDisablerProperties writeableDisabler, ref Key label, Fmt fmt, Settings.Container settingsContainer) => logicObject.CommonUI.UIFactory.CreateFontPicker(leafNode.ReferencedType, KB.K("Select Font..."), writeableDisabler, fixedPitchOnly)), Fmt.SetIsSetting(new SD.Font((string)this.ReportViewUI.GetDefaultValue(faceDefaultVariableName), (float)(int)IntegralTypeInfo.AsNativeType(this.ReportViewUI.GetDefaultValue(sizeDefaultVariableName), typeof(int))))), this.ParametersSettingsContainer);
			parameters.Add(fontPickerNodeInfo);
		}
		/// <summary>
		/// Spreads wide controls over 1 to 3 columns by their count: fewer than 4 gives 1, 4 to 8
		/// gives 2, and 9 or more gives 3.
		/// </summary>
		void AddMultiColumnControlsToContent(ContainerNodeContent contents, List<ReportViewControlInfo> multiColumnControls) {
			var width = 1; // how many columns wide
			if (multiColumnControls.Count < 4)
				width = 1;
			else if (multiColumnControls.Count < 9) // 2 or 3 columns works here.
				width = 2;
			else
				width = 3;
			// Below 10 controls, columns are dropped when each column would be shorter than the
			// content already present. For example, 6 controls in 2 columns give 3 per column, so
			// with 4 existing items they stay in one column.
			if (multiColumnControls.Count < 10 // in case total exceeds max 
				&& (multiColumnControls.Count + width - 1) / width < contents.Count)// In case any node would exceed desired max height of 'average', eg when there's a filter per interval
				width = 1;
			if (width > 1) { // Add a splitter group with 2 or 3 column
				// Column height rounds up: 10 controls in 3 columns give (10+2)/3 = 4, so the
				// groups hold 4, 4 and 2.
				var groupLength = (multiColumnControls.Count + width - 1) / width; 

				// Create sub channels, split by column;
				var groups = new List<ContainerNodeContent>();
				// The outer loop starts a new group each time the inner loop fills one to
				// groupLength or runs out of controls.
				for (var index = 0;index < multiColumnControls.Count; ) {
					var group = new ContainerNodeContent(null);
					groups.Add(group);
					for(;index < multiColumnControls.Count && group.Count < groupLength; ++index)
						group.Add(multiColumnControls[index]);
				}
				CommonLogicBase.TblLayoutNodeInfoBase ui = ReportViewUI.CreateSplitterGroup(groups);
				contents.Add(ui);
			}
			else { // add just one column
				foreach (ReportViewControlInfo n in multiColumnControls) {
					contents.Add(n);
				}
			}
		}

		/// <summary>
		/// Passes the grouping path to the report UI, which resolves the search value.
		/// </summary>
		public SearchValue FindExistingSearchValueFromPath(DBI_Path groupingPath) {
			return ReportViewUI.FindExistingSearchValueFromPath(groupingPath);
		}
	}
}
