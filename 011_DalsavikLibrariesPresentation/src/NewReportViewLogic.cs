using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

using Dalsavik.Libraries;
using Dalsavik.Libraries.Collections;
using Dalsavik.Libraries.DataFlow;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.RDL2010;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.XAF.Database.Layout;
using Dalsavik.Libraries.XAF.Database.Service;
using Dalsavik.Libraries.XAF.UI;


namespace Dalsavik.Libraries.Presentation
{
	/// <summary>
	/// Provides the common portion of the TIO and WPF report viewers.
	/// </summary>
	public class			NewReportViewLogic : CommonLogic
	{
		/// <summary>
		/// This hierarchical identifier string is prepended to the standard <see cref="TblLeafNode.LabelIdentification"/>
		/// for controls placed onto a Report parameter layout as a <see cref="RTblBase.ReportParameterArg"/>
		/// </summary>
		public const string										ControlIdentificationScope					= "Control";
		public readonly RTblBase								RTbl;
		public readonly DBI_PathToRow							PrimaryPath;
		public Set<DBI_Path>									PrimaryHiddenPaths							= new Set<DBI_Path>();
		private readonly Settings.Container						FieldsSettingsContainer;
		private readonly Settings.Container						ChildRecordSettingsContainer;
		private readonly Settings.Container						ParametersSettingsContainer;
		public readonly Settings.Container						FiltersSettingsContainer;
		public readonly NewReportViewLogic						ContainingReport;
		private TblLayoutNodeInfo								TitleNodeInfo;
		private TblLayoutNodeInfo								ProportionalFontNodeInfo;
		private TblLayoutNodeInfo								FixedPitchFontNodeInfo;
		private TblLayoutNodeInfo								SuppressCostsNodeInfo;
		private MultiDisablerIfAllEnabled						pViewCostsPermission;
		#region Create
		public static NewReportViewLogic									Create(INewReportViewUI/*!*/ui, XAFClient/*!*/db, Tbl/*!*/tbl, Settings.Container settingsContainer, SqlExpression filterExpression) {
			// This only works if the TInfo has been created before here..
			RTblBase rtbl = RTblBase.Find(tbl);
			if (rtbl == null) {
				// RTblBase.Find returns null for a table without a report definition, so creation
				// stops here rather than failing later on a null RTbl.
				throw new GeneralException(KB.K("No report viewer defined for '{0}'"), tbl.Identification.DebugIdentification);
			}
			Type logicClass = rtbl.ReportViewerLogicClassArg.ReportViewerLogicType;
			if (logicClass == typeof(NewReportViewLogic))
				return new NewReportViewLogic(ui, db, tbl, settingsContainer, filterExpression);
			// A subclass named by the report definition is built through its constructor with the
			// Tbl.newReportViewerLogicCtorSigTypes signature. Every derived logic class must
			// declare a constructor with exactly these parameter types, or this lookup fails.
			return (NewReportViewLogic)logicClass.GetConstructor(Tbl.newReportViewerLogicCtorSigTypes).Invoke(new object[] { ui, db, tbl, settingsContainer, filterExpression });
		}
		public static NewReportViewLogic								Create(INewReportViewUI/*!*/ui, XAFClient/*!*/db, Tbl/*!*/tbl, Settings.Container settingsContainer, NewReportViewLogic containingReportLogic) {
			// This only works if the TInfo has been created before here..
			RTblBase rtbl = RTblBase.Find(tbl);
			if (rtbl == null) {
				throw new GeneralException(KB.K("No report viewer defined for '{0}'"), tbl.Identification.DebugIdentification);
			}
			Type logicClass = rtbl.ReportViewerLogicClassArg.ReportViewerLogicType;
			if (logicClass == typeof(NewReportViewLogic))
				return new NewReportViewLogic(ui, db, tbl, settingsContainer, containingReportLogic);
			// Same reflection path as the filter overload, but the constructor with the
			// Tbl.newReportViewerLogicCtorInnerSigTypes signature is handed the containing report logic.
			return (NewReportViewLogic)logicClass.GetConstructor(Tbl.newReportViewerLogicCtorInnerSigTypes).Invoke(new object[] { ui, db, tbl, settingsContainer, containingReportLogic });
		}
		/// <summary>
		/// This constructor is meant to be private, but it _is_ used by derived type which have a
		/// constructor which takes a type argument specifying the final type of the object,
		/// which is obtained from the settingsContainer and the tbl parameters (static variables in
		/// the derived class).
		/// </summary>
		/// <param name="ui">The user interface for this logic</param>
		/// <param name="db">The database to which this process is attached</param>
		/// <param name="tbl">The type of table (entity type) being processed/viewed</param>
		/// <param name="settingsContainer">The mid-level container containing the <see cref="CommonLogicBase.BaseNameForLIDSettings"/> information.</param>
		/// <param name="filterExpression">If TblId is TypeInfo.Missing, a server-side filter expression to apply to the processing, else if not null,a server side filter expression to add to the main select defining the content for the standard UI to show.</param>
		protected									NewReportViewLogic(
														  INewReportViewUI/*!*/ui,
														  XAFClient/*!*/db,
														  Tbl/*!*/tbl, 
														  Settings.Container settingsContainer,
														  SqlExpression filterExpression
														)
															:
																// Avoid processing UseTransaction for this type of UI
																base(ui, db, false, tbl, settingsContainer, true) {
			RTbl = RTblBase.Find(tbl);
			ContainingReport = null;
			FieldsSettingsContainer = new Settings.Container(SettingsContainer, "Fields");
			ChildRecordSettingsContainer = new Settings.Container(SettingsContainer, "ChildRecords");
			ParametersSettingsContainer = new Settings.Container(SettingsContainer, "Parameters");
			FiltersSettingsContainer = new Settings.Container(SettingsContainer, "Filters");
			
			// Both constructors must stay identical apart from ContainingReport, because
			// SetupParameters and the settings containers depend on the same initialisation order.
			PrimaryPath = RTbl.PrimaryRecord;
			// If null, the same as an empty path (a path to ourselves)
			if (PrimaryPath==null) {
				PrimaryPath = new DBI_PathToRow(TInfo.Schema);
			}

			// A simple primary path is matched on the referenced row id; otherwise it is matched
			// on the referencing column. The search value is built after PrimaryPath is resolved,
			// because it reads PrimaryPath.Table.
			IndividualRecordSearchValue = new SearchValueWithData<DBI_Path>(null, PrimaryPath.IsSimple ? PrimaryPath.PathToReferencedRowId : PrimaryPath.PathToReferencingColumn, null, PrimaryPath.Table.Id.EffectiveType, uint.MaxValue);
			// This runs last because it reads PrimaryPath and adds entries to Filters and
			// IntegerSelectedFilterNodes.
			SetupParameters();
		}
		protected									NewReportViewLogic(
														  INewReportViewUI/*!*/ui,
														  XAFClient/*!*/db,
														  Tbl/*!*/tbl, 
														  Settings.Container settingsContainer,
														  NewReportViewLogic containingReport
														)
															:
																// Avoid processing UseTransaction for this type of UI
																base(ui, db, false, tbl, settingsContainer, true) {
			RTbl = RTblBase.Find(tbl);
			ContainingReport = containingReport;
			FieldsSettingsContainer = new Settings.Container(SettingsContainer, "Fields");
			ChildRecordSettingsContainer = new Settings.Container(SettingsContainer, "ChildRecords");
			ParametersSettingsContainer = new Settings.Container(SettingsContainer, "Parameters");
			FiltersSettingsContainer = new Settings.Container(SettingsContainer, "Filters");
			
			PrimaryPath = RTbl.PrimaryRecord;
			// If null, the same as an empty path (a path to ourselves)
			if (PrimaryPath==null) {
				PrimaryPath = new DBI_PathToRow(TInfo.Schema);
			}

			IndividualRecordSearchValue = new SearchValueWithData<DBI_Path>(null, PrimaryPath.IsSimple ? PrimaryPath.PathToReferencedRowId : PrimaryPath.PathToReferencingColumn, null, PrimaryPath.Table.Id.EffectiveType, uint.MaxValue);
			SetupParameters();
		}
		#endregion Create

		#region Basic Row/Table Access
		protected INewReportViewUI/*!*/				ReportViewUI {
			get {
				return (INewReportViewUI)CommonUI;
			}
		}
		/// <summary>
		/// The font properties read controls created by CreateFormattingControls, so that method
		/// must run before any of them are used.
		/// </summary>
		public string								FixedFontFamily => ((Font)FixedPitchFontNodeInfo.CheckedControl.Value).Name;
		public int									FixedFontPointSize => (int)Math.Round(((Font)FixedPitchFontNodeInfo.CheckedControl.Value).SizeInPoints);
		public string								ProportionalFontFamily => ((Font)ProportionalFontNodeInfo.CheckedControl.Value).Name;
		public int									ProportionalFontPointSize => (int)Math.Round(((Font)ProportionalFontNodeInfo.CheckedControl.Value).SizeInPoints);
		private IDisablerProperties					ViewCostsPermission {
			get {
				// Built once on first use. The same disabler instance then drives both the cost
				// filtering and the read-only state of the Suppress Costs control.
				if (pViewCostsPermission==null) {
					pViewCostsPermission=new MultiDisablerIfAllEnabled();
					foreach (PermissionDisabler d in ReportViewUI.SuppressCostPermissions) {
						pViewCostsPermission.Add(d);
					}
				}
				return pViewCostsPermission;
			}
		}
		public object								VariableNodeValue(TblVariableNode node) {
			TblLayoutNodeInfo info = (TblLayoutNodeInfo)TblLeafNodeInfoCollection.FindById(node);
			// A variable with no control in the layout is read directly from the database each
			// time it is asked for.
			if (info != null) {
				return info.CheckedControl.Value;
			} else {
				// If we didn't ask for it in the layout, we readily have it...
				using (XAFDataSet ds = XAFDataSet.New(TInfo.Schema.Database, DB)) {
					DB.ViewAdditionalVariables(ds, new DBI_Variable[] { node.Variable } );
					return ds.DataVariables[node.Variable.Name].Value;
				}
			}
		}
		// SortingGrouping is only meaningful when we are responsible for its database selection
		public SortingGrouping[]					SortingGrouping {
			get {
				return ReportViewUI.SortingGrouping;
			}
		}
		#endregion Basic Row/Table Access

		#region Option Handling
		/// <summary>
		/// The expression introduced by option handling that should be
		/// applied to the select statement to select the set of records
		/// based upon the Filters selected.
		/// </summary>
		public SqlExpression						ServerFilterExpression {
			get {
				// With no filters the result stays null, which means no restriction on the select.
				// Each filter is ANDed onto the accumulated expression.
				SqlExpression ret = null;
				foreach (IReportFilter f in Filters) {
					ret = SqlExpression.And(f.GetServerFilter(), ret);
				}
				return ret;
			}
		}
		public void									CreateReverseOptionFilter(Key/*!*/itemLabel, SqlExpression filter, bool defaultValue = true) {
			// The expression presented to the user to explain what the filter is doing
			CreateSelectionOptionFilter(defaultValue ? 1 : 0, new Tuple<Key, SqlExpression>(null, filter), new Tuple<Key, SqlExpression>(itemLabel, null));
		}
		public void									CreateSelectionOptionFilter(int defaultValue, params Tuple<Key, SqlExpression>[]/*!const!*/filters) {
			IntegerOption option = new IntegerOption(defaultValue);
			// The labels and the filters are split from the same tuples. Position i in the option
			// list and position i in the filter array therefore refer to the same choice.
			IntegerSelectedFilterNodes.Add(new Tuple<Translation.Key[], IntegerOption>(filters.Select(p => p.Item1).ToArray(), option));
			Filters.Add(new IntegerSelectedFilter(option, filters.Select(p => p.Item2).ToArray()));
		}
		private void								SetupParameters() {
			BuildPrimaryHiddenPaths(PrimaryPath);
			if (PrimaryHiddenPaths.Count > 0) {
				// Seeded with null, so one hidden path gives "p1 IS NULL" and two give "p1 IS NULL
				// AND p2 IS NULL". A row passes only if no hidden column along the primary path is
				// set.
				CreateReverseOptionFilter(KB.K("Deleted records"), PrimaryHiddenPaths.Aggregate((SqlExpression)null, (f, p) => SqlExpression.And(f, new SqlExpression(p).IsNull())), false);
			}
			IApplicationWithLastUpdateFilter lastUpdateFilter = Application.Instance.QueryInterface<IApplicationWithLastUpdateFilter>();
			DBI_Path lastUpdatePath = PrimaryPath.ReferencedTable.PathToLastUpdateColumn;
			if (lastUpdateFilter != null && lastUpdatePath != null) {
				SqlExpression filter = lastUpdateFilter.GetLastUpdateFilter(new SqlExpression(new DBI_Path(PrimaryPath, lastUpdatePath)));
				// A row passes when the last-update filter is true or yields null, so a null in
				// the comparison does not drop the row.
				CreateReverseOptionFilter(KB.K("Inactive records"), filter.IsNull().Or(filter), false);
			}
		}
		private void								BuildPrimaryHiddenPaths(DBI_PathToRow path) {
			// Added only when the referenced table has a hidden column. A table without one adds
			// no path, and the "Deleted records" option is then not created.
			DBI_Path hiddenPath = path.ReferencedTable.PathToHiddenColumn;
			if (hiddenPath != null) {
				PrimaryHiddenPaths.Add(DBI_Path.NewFromAssuredPath(path, hiddenPath));
			}
			// Variant base tables recurse into each derived record, so hidden flags on derived
			// variants also count toward PrimaryHiddenPaths.
			if (path.ReferencedTable.IsVariantBaseTable) {
				foreach (DBI_Column c in path.ReferencedTable.VariantDerivedRecordIDColumns.Values) {
					BuildPrimaryHiddenPaths(new DBI_Path(path, c).PathToReferencedRow);
				}
			}
		}
		public				List<IReportFilter>/*!*/	Filters=new List<IReportFilter>();
		/// <summary>
		/// This object returns an expression to select a specific instance of
		/// a table based upon a ValueIdentification and a row in that table which the
		/// user is interested in.
		/// 
		/// The value in the SearchValue identifies a column holding a row ID, and
		/// either the Fmt or Data provides the row ID that the user is interested in.s
		/// If both Fmt and Data are non-null, they must agree, and it is preferred to apply
		/// the Fmt even though one is allowed to specify both, just for informational purposes
		/// in top-level function arguments.
		/// </summary>
		public readonly		SearchValueWithData<DBI_Path>/*!*/IndividualRecordSearchValue;
		SearchValueInstantiatorClass				pSearchValueInstantiator;
		public SqlExpression.ILeafTransformation/*!*/	SearchValueInstantiator {
			get {
				if (pSearchValueInstantiator==null) {
					pSearchValueInstantiator=new SearchValueInstantiatorClass(this);
				}
				return pSearchValueInstantiator;
			}
		}
		#endregion
		#region Search Handling
		/// <summary>
		/// Establish an expression which returns a connection between the two tables implied by
		/// the search value.
		/// </summary>
		public SqlExpression/*!*/					SearchValueExpression(SearchValue/*!*/sv) {
			return new SqlExpression(SearchValuePath(sv));
		}
		/// <summary>
		/// Get the specified path for a value from a search value.
		/// </summary>
		/// <param name="sv"></param>
		/// <returns></returns>
		public DBI_Path/*!*/						SearchValuePath(SearchValue/*!*/sv) {
			// Only the individual record search value holds a DBI_Path. Any other search value is
			// assumed to come from SearchValueProvider and hold a TblColumnNode, and the cast
			// fails otherwise.
			if (object.ReferenceEquals(sv, IndividualRecordSearchValue))
				return ((SearchValueWithData<DBI_Path>)sv).Data;
			else
				return ((SearchValueWithData<TblColumnNode>)sv).Data.Path;
		}
		/// <summary>
		/// Provide access to the search value implied by a particular layout node
		/// (without forcing the changing of the layout node itself).
		/// </summary>
		public SearchValueProvider/*!*/			SearchValueProvider {
			get {
				if (pSearchValueProvider==null) {
					pSearchValueProvider=new SearchValueProvider();
					IApplicationWithCustomizations customizer = Application.Instance.QueryInterface<IApplicationWithCustomizations>();
					// We enumerate/process in layout order (depth-first) because the resulting ordering will appear in the UI.
					TInfo.Columns.TraverseLayoutNodes(node => true, delegate(TblLayoutNode node) {
						TblColumnNode col=node as TblColumnNode;
						if (col!=null) {
								// Currency columns are left out entirely when the cost permission
								// is off, matching the filtering in CreateFieldSelectionControls.
								if (col.ReferencedValue.EffectiveType is CurrencyTypeInfo && !ViewCostsPermission.Enabled)
									return;
								if (customizer!=null && customizer.Enabler.Enabled && !customizer.GetReportLeafNodeVisibility(LeafNodeVisibilityIdentification(node)))
									return;
								// Ignore entries already present (which have preferential labels derived at compile/instantiation time through CompileCombinedExpression)
								if (col.Label!=null && pSearchValueProvider[node.Label]==null) {
									// It makes no difference to the CTORs passed to creation of a new DBI_Value whether or not the Key is the same as the row Label element, so just use label.
									pSearchValueProvider.AddSearchValue(new SearchValueWithData<TblColumnNode>(node.Label, col, new Fmt(col.ReferencedValue.EffectiveType, col.Path.ReferencedColumn, col), col.ReferencedValue.EffectiveType, uint.MaxValue));
								}
						}
					});
				}
				return pSearchValueProvider;
			}
		}
		SearchValueProvider							pSearchValueProvider;
		#endregion Search Handling

		#region UI Control Presentation
		static readonly			TblGroupNode		FieldSelectionGroupNode			= TblGroupNode.New(GeneralKeyBuilder.T("TODO: What gouud is this???"), new TblLayoutNode.ICtorArg[0]);
		static readonly			TblGroupNode		ChildRecordGroupNode			= TblGroupNode.New(KB.K("Child Records"), new TblLayoutNode.ICtorArg[0]);
		/// <summary>
		/// Keyed by reference identity, so two leaf nodes that compare equal still get separate
		/// show/hide entries.
		/// </summary>
		readonly Dictionary<TblLeafNode, Node> 		ShowFieldNodes=new Dictionary<TblLeafNode, Node>(ObjectByReferenceEqualityComparer<TblLeafNode>.Instance);
		IBasicDataControl							ShowFieldControl;
		public ContainerNodeContent					CreateFieldSelectionControls() {
			var result=new ContainerNodeContent(null);
			// Only a top-level report gets a Suppress Costs control. In a child report
			// SuppressCostsNodeInfo stays null, so SuppressCosts is false there.
			if (ContainingReport==null) {
				// The setting defaults to suppressed whenever the user lacks the cost permission,
				// and the disabler keeps it read-only in that case.
				SuppressCostsNodeInfo = CreateControl(TblUnboundControlNode.New(KB.K("Suppress Costs"), BoolTypeInfo.NonNullUniverse, Fmt.SetIsSetting(!ViewCostsPermission.Enabled)), ParametersSettingsContainer);
				ReportViewUI.AddControlReadonlyDisabler(SuppressCostsNodeInfo, ViewCostsPermission);
				result.Add(SuppressCostsNodeInfo);
			}
			IApplicationWithCustomizations customizer=Application.Instance.QueryInterface<IApplicationWithCustomizations>();
			Set<object> defaultShowItems=null;
			TblLayoutNodeInfo controlNode=null;
			KeyTreeViewManager<Node> ctlmgr=null;
			foreach (TblLayoutNode item in TInfo.Columns) {
				TblLeafNode leaf = item as TblLeafNode;
				if (item.Visibility== Tbl.Visibilities.Visible && leaf!=null && item as TblVariableNode==null && leaf.Label!=null) {
					if (leaf.ReferencedType is CurrencyTypeInfo && !ViewCostsPermission.Enabled)
						continue;
					if (customizer!=null && customizer.Enabler.Enabled && !customizer.GetReportLeafNodeVisibility(LeafNodeVisibilityIdentification(leaf)))
						continue;
						if (RFmt.AllowUserShowHide(leaf)) {
							// The Show Fields list is created lazily, only when the first field
							// that may be shown or hidden is found. With no such field, no control
							// is added.
							if (controlNode==null) {
								controlNode=CreateControl(TblUnboundControlNode.New(KB.K("Show Fields"), new SetTypeInfo(false, StringTypeInfo.NonNullUniverse, 0, null), Fmt.SetCreator((CommonLogic logicObject, TblLeafNode tn, TypeInfo.TypeInfo tbase, IDisablerProperties enabledDisabler, IDisablerProperties writeableDisabler, ref Key label, Fmt fmt, Settings.Container settingsContainer) => 
									logicObject.CommonUI.UIFactory.CreateList(((TblUnboundControlNode)tn).ReferencedType, writeableDisabler, UIListStyles.MultipleRowValue, enabledDisabler))), null, null);
								result.Add(controlNode);
								ctlmgr=new KeyTreeViewManager<Node>(ReportViewUI.UIFactory, (ITreeStructuredListComboControl)controlNode.UncheckedControl);
								ctlmgr.UseDistinctListIdDictionary(ObjectTypeInfo.NonNullUniverse);
								ctlmgr.ExpandableRootNodes=true;
								// Default selections are stored by node Id, the same key
								// ReportValueSelectedVisible looks up in the control value.
								defaultShowItems=new Set<object>(((SetTypeInfo)controlNode.UncheckedControl.TypeInfo).ElementType);
							}
							Node node=ctlmgr.MakeNode(item.Label, (text, fulltext) => new Node(text, fulltext));
							node.SearchValue=leaf;
							ShowFieldNodes.Add(leaf, node);
							if (DefaultShowItem(leaf)) {
								defaultShowItems.Add(node.Id);
							}
						}
				}
			}
			if (controlNode!=null) {
				ITreeStructuredListComboControl ctl=(ITreeStructuredListComboControl)controlNode.UncheckedControl;
				// Set the size of the control
				ctl.PreferredLineCount=ctlmgr.CleanRows();
				ctl.MinLineCount=1;
				// Binds the control to a persisted "Show" setting, with defaultShowItems as its
				// initial value.
				new Settings.ControlValue(FieldsSettingsContainer, "Show", defaultShowItems, ctl);
				this.ShowFieldControl = ctl;
			}
			return result;
		}
		internal bool								SuppressCosts {
			get {
				return SuppressCostsNodeInfo!=null && (bool)SuppressCostsNodeInfo.CheckedControl.Value;
			}
		}
		public bool									ReportValueSelectedVisible(TblLeafNode node) {
			// Cost suppression overrides the user's field selection.
			if (node.ReferencedType is CurrencyTypeInfo && SuppressCosts)
				return false;
			Node showNode;
			// A field without a Show Fields entry, such as one the user may not hide, falls back
			// to its default visibility.
			if (!ShowFieldNodes.TryGetValue(node, out showNode))
				return DefaultShowItem(node);
			return ((Set<object>)ShowFieldControl.Value).Contains(showNode.Id);
		}
		private bool                                DefaultShowItem(TblLeafNode node) {
			// An explicit DefaultShow wins. Otherwise a field is shown unless the report allows
			// dual layout and defaults to columns.
			return RFmt.DefaultShow(node) ?? (!RTbl.AllowDualLayout || !RTbl.DefaultLayoutInColumns);
		}
		public NewReportViewLogic					GetChildAreaViewerLogic(TblLeafNode node) {
			TblLayoutNodeInfo info;
			// Returns null for a node that produced no child record group.
			if (!ChildRecordControls.TryGetValue(node, out info))
				return null;
			return info.ReportViewerLogic;
		}
		public ContainerNodeContent					CreateFormattingControls(string/*!*/defaultReportTitle) {
			var result=new ContainerNodeContent(null);

			TitleNodeInfo = CreateControl(TblUnboundControlNode.New(KB.K("Title"), new StringTypeInfo(1, 1073741823, 0, true, true, true)), ParametersSettingsContainer);
			result.Add(TitleNodeInfo);
			// Assigned after creation, so the default title replaces whatever value the control
			// received when it was created.
			TitleNodeInfo.CheckedControl.Value = defaultReportTitle;

			ProportionalFontNodeInfo = CreateControl(TblUnboundControlNode.New(KB.K("Main Font"), ObjectTypeInfo.NonNullUniverse, Fmt.SetCreator((CommonLogic lg, TblLeafNode node, TypeInfo.TypeInfo ti, IDisablerProperties e, IDisablerProperties w, ref Key l, Fmt fmt, Settings.Container settings) => lg.CommonUI.UIFactory.CreateFontPicker(node.ReferencedType, KB.K("Select Font..."), w, false)), Fmt.SetInitialValue(new Font(RDL2010.Defaults.Font, (float)RDL2010.Defaults.FontSize))), ParametersSettingsContainer);
			result.Add(ProportionalFontNodeInfo);
			FixedPitchFontNodeInfo = CreateControl(TblUnboundControlNode.New(KB.K("Fixed-width Font"), ObjectTypeInfo.NonNullUniverse, Fmt.SetCreator((CommonLogic lg, TblLeafNode node, TypeInfo.TypeInfo ti, IDisablerProperties e, IDisablerProperties w, ref Key l, Fmt fmt, Settings.Container settings) => lg.CommonUI.UIFactory.CreateFontPicker(node.ReferencedType, KB.K("Select Font..."), w, true)), Fmt.SetInitialValue(new Font(RDL2010.Defaults.FontFixedWidth, (float)RDL2010.Defaults.FontSize))), ParametersSettingsContainer);
			result.Add(FixedPitchFontNodeInfo);

			CommonLogicBase.ContainerNodeContent fieldsBox=TraverseLayoutNodesCreatingControls(FieldSelectionGroupNode, TInfo.Columns,
				delegate(TblLayoutNode node, CommonLogicBase.TraversalVisibility visibility) {
					return visibility;
				},
				delegate(TblLeafNode/*!*/node, CommonLogicBase.TraversalVisibility/*!*/visibility, Key groupContext) {
					// Labelled variables (constants) in the named report layout generate a UI Control
					if ((node.Label!=null) && node is TblVariableNode) {
						DBI_Variable v=((TblVariableNode)node).Variable;
						List<TblLayoutNode.ICtorArg> args=new List<TblLayoutNode.ICtorArg>();
						// The variable's value is fetched when the initial value is requested, not
						// when the control is built.
						args.Add(Fmt.SetInitialValue(delegate() {
							using (XAFDataSet ds = XAFDataSet.New(TInfo.Schema.Database, DB)) {
								DB.ViewAdditionalVariables(ds, new DBI_Variable[] { v } );
								return ds.DataVariables[v.Name].Value;
							}
						}));
						// The clone keeps the original node as its Id, so VariableNodeValue and
						// GetParameterValue can find it by the layout node.
						args.Add(Fmt.SetId(node));
						return CreateControl((TblVariableNode)node.CloneWithChanges(args.ToArray()), ParametersSettingsContainer, groupContext);
					}
					else {
						return ReportViewUI.CreateInfoForEmptyControl(node);
					}
				},
				CommonLogicBase.TraversalVisibility.Normal, null);
			// The group box is added only when at least one control was generated.
			if (fieldsBox.HasUI) {
				result.Add(ReportViewUI.CreateGroupBox(fieldsBox, null));
			}
			foreach (RTblBase.ReportParameterArg arg in RTbl.ReportParameterArgs) {
				TblLayoutNodeInfo nodeInfo = CreateControl(arg.ControlNode, ParametersSettingsContainer);
				result.Add(nodeInfo);
			}
			return result;
		}
		readonly Dictionary<TblLeafNode, TblLayoutNodeInfo> ChildRecordControls=new Dictionary<TblLeafNode, TblLayoutNodeInfo>();
		public ContainerNodeContent					CreateChildRecordControls() {
			IApplicationWithCustomizations customizer=Application.Instance.QueryInterface<IApplicationWithCustomizations>();
			return TraverseLayoutNodesCreatingControls(ChildRecordGroupNode, TInfo.Columns, 
				delegate(TblLayoutNode node, CommonLogicBase.TraversalVisibility visibility) {
					return visibility;
				}, 
				delegate(TblLeafNode/*!*/node, CommonLogicBase.TraversalVisibility/*!*/visibility, Key groupContext) {
					Fmt.ShowReferencesArg showReferences=Fmt.GetShowReferences(node);
					TblColumnNode column = node as TblColumnNode;
					if (column!=null && showReferences!=null) {
						// Customisation can hide a child record area just as it hides fields.
						if (customizer!=null && customizer.Enabler.Enabled && !customizer.GetReportLeafNodeVisibility(LeafNodeVisibilityIdentification(node)))
							return null;
						TblLayoutNodeInfo nested=ReportViewUI.CreateChildRecordGroup(column, showReferences);
						if (nested!=null) {
							// Only groups that were actually created are recorded, which keeps
							// GetChildAreaViewerLogic consistent with the UI.
							ChildRecordControls.Add(node,nested);
						}
						return nested;
					}
					else {
						return null;
					}
				}, 
				CommonLogicBase.TraversalVisibility.Normal, null);
		}
		#endregion UI control presentation

		#region Created Control and Value Handling
		/// <summary>
		/// Make this easily available, we might even clean up our useage
		/// so that we don't have to search for it redundantly in several different
		/// ways.
		/// </summary>
		public TblLayoutNodeInfo					CreateControl(TblLeafNode/*!*/leafNode, Settings.Container/*!*/settingsContainer, Key labelContext=null) {
			var ti=leafNode.ReferencedType;
			Fmt fmt=new Fmt(ti, (leafNode as TblValueNode)?.ReferencedValue, leafNode);
#pragma warning disable CA2000 // Dispose objects before losing scope - this object is not disposable
			var tblLayoutNodeContainer=new Settings.TblLayoutNodeContainer(settingsContainer, leafNode);
#pragma warning restore CA2000 // Dispose objects before losing scope
			// Each control gets a fresh disabler. Its value is initialised against the per-node
			// settings container, so it persists.
			TblLayoutNodeInfo result=(TblLayoutNodeInfo)ReportViewUI.CreateControl(leafNode, ti, fmt, tblLayoutNodeContainer, new MultiDisablerIfAllEnabled(), null, labelContext);
			if (result==null) {
				return (TblLayoutNodeInfo)ReportViewUI.CreateInfoForEmptyControl(leafNode);
			}
			// Registered before value initialisation so create handlers can already find it
			// through TblLeafNodeInfoCollection.
			TblLeafNodeInfoCollection.Add(result, fmt);
			IBasicDataControl control = result.CheckedControl;
			if (control!=null) {
				Fmt.InitializeValue(fmt, this, control, tblLayoutNodeContainer);
				Fmt.NotifyCreateHandlers(fmt, this, control);
			}
			return result;
		}
		private TblLayoutNodeInfo						CreateDisplay(TblLeafNode/*!*/leafNode, Settings.Container/*!*/settingsContainer, Key labelContext) {
			// Implementation largely copied from CreateControl but doesn't require duplicating the work done to actually make the call to CreateControl
			// without breaking down subroutines.
			var ti=leafNode.ReferencedType;
			Fmt fmt=new Fmt(ti, null, leafNode);
#pragma warning disable CA2000 // Dispose objects before losing scope - this object is not disposable
			var tblLayoutNodeContainer=new Settings.TblLayoutNodeContainer(settingsContainer, leafNode);
#pragma warning restore CA2000 // Dispose objects before losing scope
			// A display gets no disablers and no referenced value. Its value is initialised
			// without a settings container, so it is not persisted.
			TblLayoutNodeInfo result=(TblLayoutNodeInfo)ReportViewUI.CreateControl(leafNode, ti, fmt, tblLayoutNodeContainer, null, null, labelContext);
			if (result==null) {
				return (TblLayoutNodeInfo)ReportViewUI.CreateInfoForEmptyControl(leafNode);
			}
			TblLeafNodeInfoCollection.Add(result, fmt);
			IBasicDataControl control = result.CheckedControl;
			if (control!=null) {
				Fmt.InitializeValue(fmt, this, control, null);
				Fmt.NotifyCreateHandlers(fmt, this, control);
			}
			return result;
		}

		private TblLayoutNodeInfo						CreateHiddenValue(TblLeafNode/*!*/leafNode) {
			TblLayoutNodeInfo result=(TblLayoutNodeInfo)ReportViewUI.CreateInfoForHiddenControl(leafNode, new NotifyingValueControl(new NotifyingStoredValue(leafNode.ReferencedType)));
			TblLeafNodeInfoCollection.Add(result, null);
			var control = result.CheckedControl;
			Fmt.InitializeValue(leafNode, this, control, null);
			Fmt.NotifyCreateHandlers(leafNode, this, control);
			return result;
		}
		public object/*?*/							GetParameterValue(object paramId) {
			return ((CommonLogicBase.TblLayoutNodeInfo)TblLeafNodeInfoCollection.FindById(paramId)).CheckedControl.Value;
		}
		public XAFDataSet/*!*/						FetchData() {
			return null;
		}
		#endregion Created Control and Value Handling
		#region TblLayoutNodeInfo
		abstract public class TblLayoutNodeInfo : CommonLogicBase.TblLayoutNodeInfo {
			public NewReportViewLogic					ReportViewerLogic;
			public TblLayoutNodeInfo(TblLayoutNode/*!*/definingLayoutNode) : base(definingLayoutNode) {
			}
			public TblLayoutNodeInfo(ContainerNodeContent/*!*/contents) : base(contents) {
			}
			abstract public bool						PlaceInDoubleColumnLayout { get; }
		}
		#endregion
		#region Access to user options
		public List<Tuple<Translation.Key[], IntegerOption>>	IntegerSelectedFilterNodes	= new List<Tuple<Translation.Key[], IntegerOption>>();
		public class									IntegerOption {
			public readonly int							DefaultValue;
			public											IntegerOption(int defaultValue) {
				DefaultValue=defaultValue;
			}
			public int									Value {
				get {
					// Falls back to the default whenever the control is missing or has no settled
					// value, so filters still resolve before the dialog is ready.
					if (Control==null || Control.ValueStatus!=null) {
						// Null occurs when we cannot elaborate the command controls we want (layout issue).
						// ValueStatus is non-null when the control is not fully set up and has no value (e.g. it's a disabled dialog)
						return DefaultValue;
					} else {
						if (Control.TypeInfo is IntegralTypeInfo) {
							return (int)Control.TypeInfo.GenericAsNativeType(Control.Value, typeof(int));
						} else {
							// A boolean control maps true to 1 and false to 0, which is the index
							// into the filter array.
							return ((bool)Control.Value)? 1: 0;
						}
					}
				}
			}
			public IBasicDataControl/*?*/				Control;
		}
		private class									IntegerSelectedFilter : IReportFilter {
			private readonly IntegerOption				Controller;
			private readonly SqlExpression[]			Filters;
			public IntegerSelectedFilter(IntegerOption controller, params SqlExpression[] filters) {
				Controller=controller;
				Filters=filters;
			}
			public SqlExpression						GetServerFilter() {
				// Value is used directly as the index. It must stay within the number of filters
				// passed to CreateSelectionOptionFilter.
				return Filters[Controller.Value];
			}
			public SqlExpression						GetClientFilter() {
				return null;
			}
		}
		#endregion Access to user options
		#region Item selection and handling
		public class									ShowItemOption {
			public bool									IsTrue {
				get {
					if (Control==null || Control.ValueStatus!=null) {
						// Null occurs when we cannot elaborate the command controls we want (layout issue).
						// ValueStatus is non-null when the control is not fully set up and has no value (e.g. it's a disabled dialog)
						return DefaultValue;
					} else {
						return ((Set<object>)Control.Value).Contains(this.Id);
					}
				}
			}
			public ShowItemOption(bool defaultValue) {
				this.DefaultValue=defaultValue;
			}
			
			public ITreeStructuredListComboControl/*?*/	Control;
			public readonly bool						DefaultValue;
			public			string						Id;
		}
		#region Visibility/Enabling Node Processing
		/// <summary>
		/// A type of KeyTreeViewManager.Node with information about the
		/// table element to be searched for when that node is selected, and
		/// whether or not selecting the item is permissible.
		/// </summary>
		public class								Node : KeyTreeViewManager<Node>.Node, IDisablerProperties {
			public readonly string/*!*/				Id;
			public TblLeafNode						SearchValue;

			public Node(Translation.Key/*!*/text, Translation.Key fullText) : base(text, fullText) {
				Expanded=false;
				// The list identity comes from the full text's identifying name, so nodes with the
				// same full text share an Id.
				Id = fullText.IdentifyingName;
			}
			public Key									Tip {
				get {
					return this.SearchValue==null ? KB.K("There is no value associated with this entry"): null;
				}
			}
			public bool									Enabled {
				get {
					return this.SearchValue!=null;
				}
			}
			public event IEnabledChangedEvent			EnabledChanged {
				// Enabled depends only on SearchValue, and no change notifications are raised.
				add {}
				remove {}
			}
			public override bool						IsSignificant {
				get {
					// Entries with no search value are treated as structural grouping rows rather
					// than selectable items.
					return SearchValue!=null;
				}
			}
			protected override object					ListId {
				get {
					return Id;
				}
			}
		}
		#endregion
		#endregion
		#region SearchValue/SqlExpression Related Code
		#region Instantiation of Search Values in SQL Expressions
		private class SearchValueInstantiatorClass : SqlExpression.ILeafTransformation {
			private readonly NewReportViewLogic	Owner;
			public SearchValueInstantiatorClass(NewReportViewLogic owner) {
				Owner=owner;
			}
			public SqlExpression/*!*/				CustomLeafNode(object customLeafValue, TypeInfo.TypeInfo resultType, int currentScopeDepth) {
				// Only custom leaves holding search values are rewritten. Plain paths and
				// data-flow sources are rejected below.
				return Owner.SearchValueExpression((SearchValue)customLeafValue);
			}
			public SqlExpression/*!*/				Path(DBI_Path/*!*/path, int currentScopeDepth, int netScopeDepth) {
				throw new NotSupportedException();
			}
			public SqlExpression/*!*/				DataFlowSource(DataFlow.Source/*!*/dataFlowSource, int currentScopeDepth) {
				throw new NotSupportedException();
			}
		}
		#endregion Instantiation of Search Values in SQL Expressions
		#endregion
	}
}
