using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;

using Dalsavik.Libraries.DataFlow;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.XAF.Database.Layout;
using Dalsavik.Libraries.XAF.UI;

namespace Dalsavik.Libraries.Presentation {
	/// <summary>
	/// An *Arg object represents a piece of data used by the <see cref="BTbl"/> class. Each distinct kind of data is derived
	/// from the <see cref="ICtorArg"/> base class which serves as form-checking for <see cref="BTbl"/> methods taking
	/// a variable number of arguments.
	/// </summary>
	public class BTbl : CtorArgCollection, Tbl.IAttr {
		#region BTbl constructor arguments
		/// <summary>
		/// BTbl constructor-time arguments must be instances of classes derived from ICtorArg whose names
		/// all start with Arg.
		/// </summary>
		public new interface ICtorArg : CtorArgCollection.ICtorArg {
		}
		/// <summary>
		/// Produces a BTbl constructor-time argument that specifies the filtering of the retrieved rows
		/// using the value chosen by the user available via the layoutNode supplied as the node argument.
		/// The rows are kept if the value tested matches the value in the node and are discarded otherwise.
		/// </summary>
		/// <returns>An ICtorArg which causes the selected filtering.</returns>
		public static IBTblFilterArg EqFilter(DBI_Path filterPath, Object value, bool resultIfValueIsNull = false) {
			return new EqFilterArg(filterPath, value, resultIfValueIsNull);
		}
		/// <summary>
		/// Produces a BTbl constructor-time argument that specifies the filtering of the retrieved rows
		/// using the value chosen by the user available via the layoutNode supplied as the node argument.
		/// The rows are kept if the value tested matches the value in the node and are discarded otherwise.
		/// </summary>
		/// <returns>An ICtorArg which causes the selected filtering.</returns>
		public static IBTblFilterArg TaggedEqFilter(DBI_Path filterPath, Object nodeId, bool resultIfValueIsNull = false) {
			return new TaggedEqFilterArg(filterPath, nodeId, resultIfValueIsNull);
		}
		/// <summary>
		///Produces a BTbl constructor-time argument configuring an additional filter that a user can enable and will be combined by
		///a logical "and" with the retrieved rows.
		/// </summary>
		/// <returns>An ICtorArg which causes the inclusion of the filter selected by the user.</returns>
		public static IBTblFilterArg ExpressionFilter(SqlExpression filterExpression, params object[] parameterIds) {
			return new ExpressionFilterArg(filterExpression, parameterIds);
		}
		/// <summary>
		///Produces a BTbl constructor-time argument configuring an additional filter that a user can enable and will be combined by
		///a logical "and" with the retrieved rows. The supplied modifierNode is passed to the controlled filter when creating it
		/// </summary>
		/// <returns>An ICtorArg which causes the inclusion of the filter selected by the user.</returns>
		public static IBTblFilterArg TaggedDisableableFilter(IBTblFilterArg controlledFilterDef, bool initiallyEnabled, Object nodeId) {
			return new TaggedDisableableFilterArg(controlledFilterDef, initiallyEnabled, nodeId);
		}
		/// <summary>
		/// Produces a BTbl constructor-time argument configuring an additional filter that a user can enable and will be combined by
		/// a logical "and" with the retrieved rows.
		/// </summary>
		/// <param name="controlledFilterDef">A description of the filtering to be done if the filter is enabled.</param>
		/// <param name="classDescription">A name which seemingly refers to the filter being enabled.</param>
		/// <param name="initiallyEnabled">True if the user-controlled filtering is to be initially enabled, false if initially disabled.</param>
		/// <returns>An ICtorArg which causes the inclusion of the filter selected by the user.</returns>
		public static IBTblFilterArg UserDisableableFilter(IBTblFilterArg controlledFilterDef, Key classDescription, bool initiallyEnabled) {
			return new UserDisableableFilterArg(controlledFilterDef, classDescription, initiallyEnabled);
		}
		/// <summary>
		/// Produces a BTbl constructor-time argument that specifies the layout of a node that will appear in the results, for
		/// menu choosers, autocomplete etc
		/// </summary>
		/// <returns>An ICtorArg which causes the inclusion of the descriptor in the display of results from the query.</returns>
		public static ICtorArg HiddenValue(Object id, TypeInfo.TypeInfo type) {
			return new HiddenValueArg(id, type);
		}
		/// <summary>
		/// Produces a BTbl constructor-time argument that specifies a data-driven display component in a "browser list".
		/// <para>Note that if there is no ListColumn specified for a query for a given context, then it will use the pathColumns,
		/// as if they had been specified as ListColumns.
		/// </returns>
		public static ICtorArg ListColumn(Key label, DBI_Path displayPath, params ListColumnArg.IAttr[] attrs) {
			return ListColumn(label, displayPath, ListColumnArg.Contexts.SearchAndFilter | ListColumnArg.Contexts.TaggedValueProvider | ListColumnArg.Contexts.List | ListColumnArg.Contexts.OpenCombo | ListColumnArg.Contexts.ClosedCombo | ListColumnArg.Contexts.SortNormal, attrs);
		}
		/// <summary>
		/// Produces a BTbl constructor-time argument that specifies a data-driven display component in a "browser list".
		/// <para>Note that if there is no ListColumn specified for a query for a given context, then it will use the pathColumns,
		/// as if they had been specified as ListColumns.
		/// </returns>
		public static ICtorArg ListColumn(DBI_Path displayPath, params ListColumnArg.IAttr[] attrs) {
			return ListColumn(displayPath, ListColumnArg.Contexts.SearchAndFilter | ListColumnArg.Contexts.TaggedValueProvider | ListColumnArg.Contexts.List | ListColumnArg.Contexts.OpenCombo | ListColumnArg.Contexts.ClosedCombo | ListColumnArg.Contexts.SortNormal, attrs);
		}
		/// <summary>
		/// Produces a BTbl constructor-time argument that specifies a data-driven display component in a "browser list"
		/// for the specified context(s).
		/// <para>Note that if there is no ListColumn specified for a query for a given context, then it will use the pathColumns,
		/// as if they had been specified as ListColumns.
		/// </returns>
		public static ICtorArg ListColumn(Key label, DBI_Path displayPath, ListColumnArg.Contexts context, params ListColumnArg.IAttr[] attrs) {
			return new PathListColumnArg(label, displayPath, context, attrs);
		}
		/// <summary>
		/// Produces a BTbl constructor-time argument that specifies a data-driven display component in a "browser list"
		/// for the specified context(s).
		/// <para>Note that if there is no ListColumn specified for a query for a given context, then it will use the pathColumns,
		/// as if they had been specified as ListColumns.
		/// </returns>
		public static ICtorArg ListColumn(DBI_Path displayPath, ListColumnArg.Contexts context, params ListColumnArg.IAttr[] attrs) {
			// The label defaults to the key of the display path.
			return new PathListColumnArg(displayPath.Key(), displayPath, context, attrs);
		}
		public static ICtorArg ListColumn(Key label, TblServerQueryValue displayValue, TblServerQueryValue hiddenValue, ListColumnArg.Contexts context, params ListColumnArg.IAttr[] attrs) {
			// A null hidden value stays null instead of being wrapped.
			return new InitSourceListColumnArg(label, new BrowserExpressionValue(displayValue), hiddenValue == null ? null : new BrowserExpressionValue(hiddenValue), context, attrs);
		}
		/// <summary>
		/// Produces a BTbl constructor-time argument that specifies a data-driven display component in a "browser list".
		/// <para>Note that if there is no ListColumn specified for a query for a given context, then it will use the pathColumns,
		/// as if they had been specified as ListColumns.
		/// </returns>
		public static ICtorArg ListColumn(Key label, BrowserInitValue value, BrowserInitValue hiddenValue, params ListColumnArg.IAttr[] attrs) {
			return ListColumn(label, value, hiddenValue, ListColumnArg.Contexts.SearchAndFilter | ListColumnArg.Contexts.TaggedValueProvider | ListColumnArg.Contexts.List | ListColumnArg.Contexts.OpenCombo | ListColumnArg.Contexts.ClosedCombo | ListColumnArg.Contexts.SortNormal, attrs);
		}
		/// <summary>
		/// Produces a BTbl constructor-time argument that specifies a data-driven display component in a "browser list"
		/// for the specified context(s).
		/// <para>Note that if there is no ListColumn specified for a query for a given context, then it will use the pathColumns,
		/// as if they had been specified as ListColumns.
		/// </returns>
		public static ICtorArg ListColumn(Key label, BrowserInitValue value, BrowserInitValue hiddenValue, ListColumnArg.Contexts context, params ListColumnArg.IAttr[] attrs) {
			return new InitSourceListColumnArg(label, value, hiddenValue, context, attrs);
		}
		/// <summary>
		/// Produces a BTbl constructor-time argument that specifies a data-driven display component in a "browser list".
		/// <para>Note that if there is no ListColumn specified for a query for a given context, then it will use the pathColumns,
		/// as if they had been specified as ListColumns.
		/// </returns>
		public static ICtorArg PerViewListColumn(Key label, Object perViewColumnId, params ListColumnArg.IAttr[] attrs) {
			return PerViewListColumn(label, perViewColumnId, ListColumnArg.Contexts.SearchAndFilter | ListColumnArg.Contexts.TaggedValueProvider | ListColumnArg.Contexts.List | ListColumnArg.Contexts.OpenCombo | ListColumnArg.Contexts.ClosedCombo | ListColumnArg.Contexts.SortNormal, attrs);
		}
		/// <summary>
		/// Produces a BTbl constructor-time argument that specifies a data-driven display component in a "browser list"
		/// for the specified context(s).
		/// <para>Note that if there is no ListColumn specified for a query for a given context, then it will use the pathColumns,
		/// as if they had been specified as ListColumns.
		/// </returns>
		public static ICtorArg PerViewListColumn(Key label, Object perViewColumnId, ListColumnArg.Contexts context, params ListColumnArg.IAttr[] attrs) {
			return new PerViewListColumnArg(label, perViewColumnId, context, attrs);
		}
		/// <summary>
		/// Produces a BTbl constructor-time argument that specifies a data-driven display component in a "browser list".
		/// Unlike the same argument in the CompositeView class, this one deals with a ListColumn and the argument is not a CompositeView.ICtorArg
		/// because ListColumns can only exist in BTbl instances.
		/// </returns>
		public static CompositeView.ICtorArg PerViewColumnValue(Object perViewColumnId, DBI_Path displayPath, params BTbl.ListColumnArg.IAttr[] attrs) {
			// A null params array is treated as empty. The ListColumnId is appended after the
			// caller's attributes.
			List<ListColumnArg.IAttr> newAttrs = attrs == null ? new List<ListColumnArg.IAttr>() : new List<ListColumnArg.IAttr>(attrs);
			newAttrs.Add(new ListColumnArg.ListColumnId(perViewColumnId));
			// A null label and the TaggedValueProvider-only context make this column serve only as
			// a per-view value source.
			return new PathListColumnArg(null, displayPath, ListColumnArg.Contexts.TaggedValueProvider, newAttrs.ToArray());
		}
		/// <summary>
		/// Produces a BTbl constructor-time argument that specifies a data-driven display component in a "browser list"
		/// for the specified context(s). Unlike the same argument in the CompositeView class, this one deals with a ListColumn and the argument is not a CompositeView.ICtorArg
		/// because ListColumns can only exist in BTbl instances.
		/// </returns>
		public static CompositeView.ICtorArg PerViewColumnValue(Object perViewColumnId, BrowserInitValue value, BrowserInitValue hiddenValue, params ListColumnArg.IAttr[] attrs) {
			List<ListColumnArg.IAttr> newAttrs = attrs == null ? new List<ListColumnArg.IAttr>() : new List<ListColumnArg.IAttr>(attrs);
			newAttrs.Add(new ListColumnArg.ListColumnId(perViewColumnId));
			return new InitSourceListColumnArg(null, value, hiddenValue, ListColumnArg.Contexts.TaggedValueProvider, newAttrs.ToArray());
		}
		/// <summary>
		/// Produces a BTbl constructor-time argument that specifies a data-driven display component in a "browser list"
		/// for the specified context(s). Unlike the same argument in the CompositeView class, this one deals with a ListColumn and the argument is not a CompositeView.ICtorArg
		/// because ListColumns can only exist in BTbl instances.
		/// </returns>
		public static CompositeView.ICtorArg PerViewColumnValue(Object perViewColumnId, TblServerQueryValue value, TblServerQueryValue hiddenValue, params ListColumnArg.IAttr[] attrs) {
			List<ListColumnArg.IAttr> newAttrs = attrs == null ? new List<ListColumnArg.IAttr>() : new List<ListColumnArg.IAttr>(attrs);
			newAttrs.Add(new ListColumnArg.ListColumnId(perViewColumnId));
			// A null hidden value stays null instead of being wrapped.
			return new InitSourceListColumnArg(null, new BrowserExpressionValue(value), hiddenValue == null ? null : new BrowserExpressionValue(hiddenValue), ListColumnArg.Contexts.TaggedValueProvider, newAttrs.ToArray());
		}
		/// <summary>
		/// Produces a BTbl constructor-time argument to select a customized version of BrowseLogic.
		/// </summary>
		public static ICtorArg LogicClass(Type browserLogicType) {
			return new CustomLogicClassArg(browserLogicType);
		}
		/// <summary>
		/// Produces a BTbl constructor-time argument to cancel a customized version of BrowseLogic.
		/// </summary>
		public static ICtorArg DefaultLogicClass() {
			return new CustomLogicClassArg(null);
		}
		/// <summary>
		/// Produces a BTbl constructor-time argument to add a verb to the Browse menu.
		/// </summary>
		public static ICtorArg AdditionalVerb(Key commandName, CreateVerbCommandDelegate creatorDelegate) {
			return new AdditionalVerbArg(commandName, creatorDelegate);
		}
		/// <summary>
		/// Produces a BTbl constructor-time argument to replace the image and caption and tip assigned to the "Delete"
		/// command.
		/// </summary>
		public static ICtorArg SetDeleteCommandIdentification(Bitmap image, Key caption, Key tipWhenEnabled) {
			return new DeleteCommandIdentificationArg(new CommandIdentification(image, caption, tipWhenEnabled));
		}
		/// <summary>
		/// Produces a BTbl constructor-time argument to replace the image and caption and tip assigned to the CloseExit
		/// command.
		/// </summary>
		public static ICtorArg SetCloseExitCommandIdentification(Bitmap image, Key caption, Key tipWhenEnabled) {
			return new CloseExitCommandIdentificationArg(new CommandIdentification(image, caption, tipWhenEnabled));
		}
		/// <summary>
		/// Produces a BTbl constructor-time argument to replace the image and caption and tip assigned to the "Refresh"
		/// command.
		/// </summary>
		public static ICtorArg SetRefreshCommandIdentification(Bitmap image, Key caption, Key tipWhenEnabled) {
			return new RefreshCommandIdentificationArg(new CommandIdentification(image, caption, tipWhenEnabled));
		}
		/// <summary>
		/// Produces a BTbl constructor-time argument to remove the Refresh command from the Browse menu.
		/// </summary>
		public static ICtorArg SetNoRefreshCommand() {
			// Passing CommandIdentification.Empty here, rather than a null argument, is what
			// removes the Refresh command.
			return new RefreshCommandIdentificationArg(CommandIdentification.Empty);
		}
		/// <summary>
		/// Produces a BTbl constructor-time argument to indicate whether the browse ui should present a browser panel or
		/// just the list portion of the browser.
		/// </summary>
		public static ICtorArg SetShowBrowserPanel(bool show) {
			return new ShowBrowserPanelArg(show);
		}
		public delegate IDataControl DummyBrowserPanelControlCreator();
		/// <summary>
		/// Produces a BTbl constructor-time argument to request the use of an alternate layout when there is no browser panel
		/// to use for criteria selection.
		/// </summary>
		public static ICtorArg SetDummyBrowserPanelControl(DummyBrowserPanelControlCreator creator) {
			// This wraps the creator into a single unbound control node. The per-node parameters
			// are ignored, and creator is called each time the node builds its control.
			return new DummyBrowserPanelControlArg(() => new TblLayoutNodeArray(TblUnboundControlNode.New(NullTypeInfo.NonNullUniverse, DCol.Normal, Fmt.SetCreator((CommonLogic logicObject, TblLeafNode leafNode, TypeInfo.TypeInfo controlTypeInfo, IDisablerProperties enabledDisabler, IDisablerProperties writeableDisabler, ref Key label, Fmt fmt, Settings.Container settingsContainer) => creator()))));
		}
		public static ICtorArg SetDummyBrowserPanelControl(TblLayoutNodeArray layoutNodes) {
			return new DummyBrowserPanelControlArg(() => layoutNodes);
		}
		/// <summary>
		/// Produces a BTbl constructor-time argument to indicate whether the browser assumes all records are active or that it should infer the active/inactive values
		/// from the filters applied to the query.
		/// </summary>
		public static ICtorArg SetTreatAllRecordsAsActive(bool allActive) {
			return new TreatAllRecordsAsActiveArg(allActive);
		}
		public BTbl(params ICtorArg[] others) {
			ProcessICtorArgs(others);
			// When no logic class has been given, or DefaultLogicClass passed a null type, the
			// plain BrowseLogic is stored. This means BrowserLogicClassArg is never null for
			// instances built by this constructor.
			if (BrowserLogicClassArg == null || BrowserLogicClassArg.BrowseLogicType == null)
				SingleValuedAttributes.Add(CustomLogicClassArg.OrganizationObject, new CustomLogicClassArg(typeof(BrowseLogic)));
		}
		/// <summary>
		/// This is used only as the target of a clone. It skips the default logic class so that
		/// attributes copied in afterwards are not overwritten.
		/// </summary>
		protected BTbl() {
		}
		protected override CtorArgCollection MakeNewCloneTarget() {
			return new BTbl();
		}
		/// <summary>
		/// Creates a copy of the BTbl object with given changes applied; remove an argument by passing a corresponding null.
		/// </summary>
		public BTbl CloneWithChanges(params ICtorArg[] changes) {
			return (BTbl)CloneWithChanges<ICtorArg>(changes);
		}
		public CommandIdentification DeleteCommandIdentification {
			get {
				return GetSingleAttributeWithDefaulting<BTbl.DeleteCommandIdentificationArg>(BTbl.DeleteCommandIdentificationArg.OrganizationObject)?.CustomIdentification;
			}
		}
		public CommandIdentification CloseExitCommandIdentification {
			get {
				return GetSingleAttributeWithDefaulting<BTbl.CloseExitCommandIdentificationArg>(BTbl.CloseExitCommandIdentificationArg.OrganizationObject)?.CustomIdentification;
			}
		}
		public CommandIdentification RefreshCommandIdentification {
			get {
				return GetSingleAttributeWithDefaulting<BTbl.RefreshCommandIdentificationArg>(BTbl.RefreshCommandIdentificationArg.OrganizationObject)?.CustomIdentification;
			}
		}
		/// <summary>
		/// True if all records are to be treated as active, false if it is to infer active/inactive values from the filters applied to the query.
		/// </summary>
		public bool TreatAllRecordsAsActive {
			get {
				var arg = GetSingleAttributeWithDefaulting<BTbl.TreatAllRecordsAsActiveArg>(BTbl.TreatAllRecordsAsActiveArg.OrganizationObject);
				// If no argument is given, this is false: active state is inferred from the
				// filters.
				return arg != null && arg.AllActive;
			}
		}
		/// <summary>
		/// True if the Browse control should include its controls panel.
		/// </summary>
		public bool ShowBrowserPanel {
			get {
				var arg = GetSingleAttributeWithDefaulting<BTbl.ShowBrowserPanelArg>(BTbl.ShowBrowserPanelArg.OrganizationObject);
				// If no argument is given, this is true: the panel is shown unless
				// SetShowBrowserPanel(false) was passed.
				return (arg == null || arg.Show);
			}
		}
		/// <summary>
		/// The TblLayoutNodeArray to create if no browser panel is to be created because ShowBrowserPanel is false.
		/// </summary>
		public TblLayoutNodeArray DummyBrowserPanelLayout {
			get {
				// The layout is built again on each read, because the argument holds a creator
				// delegate. The result is null if no dummy control was configured.
				return GetSingleAttributeWithDefaulting<BTbl.DummyBrowserPanelControlArg>(BTbl.DummyBrowserPanelControlArg.OrganizationObject)?.CreateLayout();
			}
		}
		/// <summary>
		/// Gets the derived BrowseLogic class, if any.
		/// </summary>
		public CustomLogicClassArg BrowserLogicClassArg {
			get {
				return GetSingleAttributeWithDefaulting<CustomLogicClassArg>(CustomLogicClassArg.OrganizationObject);
			}
		}
		/// <summary>
		/// Applies all of the BTbl filter arguments to add the relevant browse filters to the given view of the browser.
		/// </summary>
		public void AddBrowserFilters(BrowseLogic manager, int viewIndex) {
			List<CtorArgCollection.ICtorArg> ff;
			// When there are no filter arguments at all, this does nothing.
			if (!this.MultiValuedAttributes.TryGetValue(IBTblFilterArg.OrganizationObject, out ff))
				return;
			foreach (BTbl.IBTblFilterArg fa in ff) {
				// A null outer context is passed here, so expression filters map only local paths.
				BrowseLogic.Filter f = fa.CreateBrowserFilter(manager, null);
				manager.AddPerViewFilter(f, viewIndex);
			}
		}
		internal bool AnyFilterIsConstantFalse {
			get {
				List<CtorArgCollection.ICtorArg> ff;
				if (this.MultiValuedAttributes.TryGetValue(IBTblFilterArg.OrganizationObject, out ff)) {
					foreach (IBTblFilterArg fa in ff) {
						var ebf = fa as ExpressionFilterArg;
						// Only expression filters are checked. Eq and disableable filters never
						// count as constant false here.
						if (ebf != null && ebf.FilterExpression.IsConstant(false))
							return true;
					}
				}
				return false;
			}
		}
		/// <summary>
		/// The BTbl constructor-time arguments specifying the query results to show in the ListDisplay for the given context.
		/// </summary>
		public List<ListColumnArg> ListColumnArgs {
			get {
				return GetMultiAttributeWithDefaulting<BTbl.ListColumnArg>(BTbl.ListColumnArg.OrganizationObject);
			}
		}
		/// <summary>
		/// The BTbl constructor-time arguments specifying the initial display of hidden nodes
		/// </summary>
		public List<HiddenValueArg> HiddenValues {
			get {
				return GetMultiAttributeWithDefaulting<BTbl.HiddenValueArg>(BTbl.HiddenValueArg.OrganizationObject);
			}
		}
		internal List<AdditionalVerbArg> AdditionalVerbs {
			get {
				return GetMultiAttributeWithDefaulting<BTbl.AdditionalVerbArg>(BTbl.AdditionalVerbArg.OrganizationObject);
			}
		}
		#endregion
		#region BTbl Attributes & Distinguishing CtorArgs
		/// <summary>
		/// Determines a sub-class of IListComboControl that holds this class' ICtorArg choices that influence the display
		/// of this node in a description list or combo.
		/// </summary>
		public class ListColumnArg : IBTblOrCompositeViewCtorArg {
			public interface IAttr {
			}
			internal static readonly Organization OrganizationObject = new Organization();
			internal class Organization : ICtorArgOrganization {
				public bool IsSingleValued { get { return false; } }
			}
			public readonly Contexts Context;
			public readonly Key Label;
			public readonly List<IAttr> Attrs;
			public ICtorArgOrganization CtorArgOrganization {
				get {
					return OrganizationObject;
				}
			}
			public delegate Source SourceWrapperDelegate(Source originalSource);
			private class SourceWrapperArg : IAttr {
				public readonly SourceWrapperDelegate Wrapper;
				public SourceWrapperArg(SourceWrapperDelegate wrapper) {
					Wrapper = wrapper;
				}
			}
			public static IAttr WrapSource(SourceWrapperDelegate wrapper) {
				return new SourceWrapperArg(wrapper);
			}
			public SourceWrapperDelegate SourceWrapper {
				get {
					// The first SourceWrapperArg wins; later ones are ignored. If there is none,
					// the result is null.
					foreach (IAttr a in Attrs) {
						var swa = a as SourceWrapperArg;
						if (swa != null)
							return swa.Wrapper;
					}
					return null;
				}
			}
			internal class ListColumnId : IAttr {
				public readonly Object Id;
				public ListColumnId(Object id) {
					Id = id;
				}
			}
			/// <summary>
			/// This class of Attribute indicates a way to have ListColumns be conditionally visible, but only
			/// one control that does so can be hidden at a time. Its use is intended for the multiple alternative
			/// columns in things like CONTROLMODELS browsing where the column names that should be displayed vary
			/// based on the acting PPM attribute.
			/// </summary>
			public class FeatureGroupArg : IAttr, Tbl.IHidingAttr {
				private readonly FeatureGroup ReferencedFeatureGroup;
				public FeatureGroupArg(FeatureGroup referencedFeatureGroup) {
					ReferencedFeatureGroup = referencedFeatureGroup;
				}
				public void AssignToTbl(Tbl tbl) {
				}
				/// <summary>
				/// The column is visible only while the referenced feature group is enabled.
				/// </summary>
				public Tbl.Visibilities GeneralVisibility { get { return ReferencedFeatureGroup.Enabled ? Tbl.Visibilities.Visible : Tbl.Visibilities.Hidden; } }
				public Key TipWhenNotVisible { get { return ReferencedFeatureGroup.TipWhenNotVisible; } }
			}
			[Flags]
			public enum Contexts {
				NotSpecified = 0,
				SearchAndFilter = 0x1,
				TaggedValueProvider = 0x2,
				List = 0x4,
				OpenCombo = 0x8,
				ClosedCombo = 0x10,
				// A "don't care" value to allow NotSpecified for display
				AllLists = SearchAndFilter | TaggedValueProvider | List | OpenCombo | ClosedCombo,
				// Sorting values
				DisplayMask = SearchAndFilter | TaggedValueProvider | List | OpenCombo | ClosedCombo,
				SortNever = 0x20,
				SortNormal = 0x40,
				/// <summary>
				/// The sort values share bits: SortAlternativeValue sets both SortNever and
				/// SortNormal, and the initial-sort values include SortNormal. Test them against
				/// SortSourceMask, SortInitialMask and SortDescendingMask rather than with a single
				/// bit check.
				/// </summary>
				SortAlternativeValue = 0x20 | 0x40,
				SortInitialAscending = 0x100 | 0x40,
				SortInitialDescending = 0x100 | 0x40 | 0x80,
				SortDescendingMask = 0x80,
				SortInitialMask = 0x100,
				/// <summary>
				/// SortMask is 0x1E0, which covers 0x20, 0x40, 0x80 and 0x100, so it holds every
				/// sort bit and none of the display bits.
				/// </summary>
				SortMask = 0x1E0,
				SortSourceMask = (SortNever | SortNormal),
				// The names the work order list columns use: sortable, shown in printed lists, pickable in combos and
				// searches; RemoveRemoval and RemoveFromEditor are their own bits, read by nothing here.
				Sortable = SortNormal,
				PrintableContexts = List,
				Selectable = SearchAndFilter | OpenCombo | ClosedCombo,
				RemoveRemoval = 0x200,
				RemoveFromEditor = 0x400,
				// The contexts as the older screens name them: the browser's list (also what is printed from it) and a picker's open list.
				ListColumn = List,
				Browse = List,
				Print = List,
				InfoColumn = OpenCombo,
			}
			/// <summary>
			/// A long descriptive text column: listed and searched, not sorted, not shown in pickers.
			/// </summary>
			public const Contexts Dtext = Contexts.List | Contexts.SearchAndFilter;
			public bool IsVisible {
				get {
					// The column is hidden if any hiding attribute reports something other than
					// Visible.
					foreach (IAttr a in Attrs) {
						var hidingAttr = a as Tbl.IHidingAttr;
						if (hidingAttr != null && hidingAttr.GeneralVisibility != Tbl.Visibilities.Visible)
							return false;
					}
					return true;
				}
			}
			protected ListColumnArg(Key label, Contexts context, params IAttr[] attrs) {
				Label = label;
				// A context with no display bits set is widened to every list context, so
				// ListColumnArg.Contexts.NotSpecified means "show everywhere". Only display bits
				// and sort bits survive; any other bit is dropped. Example: SortNormal alone
				// (0x40) becomes AllLists | SortNormal (0x1F | 0x40 = 0x5F).
				Context = ((context & Contexts.AllLists) == 0 ? Contexts.AllLists : context & Contexts.AllLists) | (context & Contexts.SortMask);
				Attrs = new List<IAttr>(attrs);
			}

			internal void AddAttributes(TblLayoutNode.ICtorArg[] a) {
				// Only arguments that are also ListColumnArg.IAttr are kept. All others are
				// ignored without error.
				foreach (TblLayoutNode.ICtorArg aa in a) {
					var x = aa as IAttr;
					if (x != null)
						Attrs.Add(x);
				}
			}
			public void AddTblRelativeNodeName(StringBuilder sb) {
				sb.Append(":");
				sb.Append(Label.IdentifyingName);
			}
		}
		public class PathListColumnArg : ListColumnArg {
			public readonly DBI_Path Path;
			internal PathListColumnArg(Key label, DBI_Path displayPath, Contexts context, params IAttr[] attrs)
				: base(label, context, attrs) {
				Path = displayPath;
			}
		}
		public class PerViewListColumnArg : ListColumnArg {
			public readonly Object PerViewColumnId;
			internal PerViewListColumnArg(Key label, Object perViewColumnId, Contexts context, params IAttr[] attrs)
				: base(label, context, attrs) {
				PerViewColumnId = perViewColumnId;
			}
		}
		public class InitSourceListColumnArg : ListColumnArg {
			public readonly BrowserInitValue Value;
			public readonly BrowserInitValue HiddenValue;
			internal InitSourceListColumnArg(Key label, BrowserInitValue value, BrowserInitValue hiddenValue, Contexts context, params IAttr[] attrs)
				: base(label, context, attrs) {
				Value = value;
				HiddenValue = hiddenValue;
			}
		}
		#region display-predicates
		/// <summary>
		/// This method is intended to be overridden by classes implementing a new kind of predicate. All such predicates
		/// should be derived from classes based on IBTblFilterArg which are not derived from "other" predicates so that
		/// the BTbl class can easily look up all the specified filter predicates.
		/// Note that an extender could choose to define a simple private class with no additional functionality also base
		/// upon a new kind of predicate class if he want to do that in order to associate a new BTbl.Attr class with the
		/// simple private class. That in effect creates a 3-tier organization of this system.
		/// </summary>
		public abstract class IBTblFilterArg : IBTblOrCompositeViewCtorArg {
			#region IBTblFilterArg implementation

			/// <summary>
			/// Creates a BrowseLogic.Filter describing the effect of "this" Filter specification.
			/// </summary>
			public abstract BrowseLogic.Filter CreateBrowserFilter(BrowseLogic manager, CommonLogic outerContext);
			#endregion

			#region ICtorArg implementation
			internal static readonly Organization OrganizationObject = new Organization();
			internal class Organization : ICtorArgOrganization {
				public bool IsSingleValued { get { return false; } }
			}
			public ICtorArgOrganization CtorArgOrganization {
				get {
					return OrganizationObject;
				}
			}
			#endregion
		}
		private class EqFilterArg : IBTblFilterArg {
			readonly DBI_Path FilterPath;
			readonly object Value;
			readonly bool ResultIfValueIsNull;
			public EqFilterArg(DBI_Path filterPath, object value, bool resultIfValueIsNull) {
				FilterPath = filterPath;
				Value = value;
				ResultIfValueIsNull = resultIfValueIsNull;
			}
			#region IBTblFilterArg implementation
			/// <summary>
			/// Creates a BrowseLogic.Filter describing the effect of "this" Filter specification.
			/// </summary>
			public override BrowseLogic.Filter CreateBrowserFilter(BrowseLogic manager, CommonLogic outerContext) {
				var f = new BrowseLogic.PathValueFilter(manager.MapContextPathToTblPath(FilterPath), ResultIfValueIsNull);
				// The comparison value is fixed when the filter is created.
				f.ComparisonValueParameter.SetValue(Value);
				return f;
			}
			#endregion
		}
		private class TaggedEqFilterArg : IBTblFilterArg {
			readonly DBI_Path FilterPath;
			readonly Object NodeId;
			readonly bool ResultIfValueIsNull;
			public TaggedEqFilterArg(DBI_Path filterPath, Object nodeId, bool resultIfValueIsNull) {
				FilterPath = filterPath;
				NodeId = nodeId;
				ResultIfValueIsNull = resultIfValueIsNull;
			}
			#region IBTblFilterArg implementation
			/// <summary>
			/// Creates a BrowseLogic.Filter describing the effect of "this" Filter specification.
			/// </summary>
			public override BrowseLogic.Filter CreateBrowserFilter(BrowseLogic manager, CommonLogic outerContext) {
				var f = new BrowseLogic.PathValueFilter(manager.MapContextPathToTblPath(FilterPath), ResultIfValueIsNull);
				// The comparison value is left unset here. It is supplied later through the
				// parameter registered under NodeId.
				manager.TaggedFilters.Add(NodeId, f.ComparisonValueParameter);
				return f;
			}
			#endregion
		}
		private class ExpressionFilterArg : IBTblFilterArg {
			internal readonly SqlExpression FilterExpression;
			readonly Dictionary<Object, TypeInfo.TypeInfo> ParameterTypes;
			public ExpressionFilterArg(SqlExpression filterExpression, params object[] parameterIds) {
				FilterExpression = filterExpression;
				// Parameter ids are matched by reference, not by Equals, so the same object must
				// be passed here and used as the custom leaf in the expression.
				ParameterTypes = new Dictionary<object, TypeInfo.TypeInfo>(ObjectByReferenceEqualityComparer<Object>.Instance);
				// This scan fills ParameterTypes with every custom leaf in the expression. A leaf
				// that appears more than once gets its types intersected.
				filterExpression.TransformLeafNodes(new ParameterFinder(ParameterTypes));
				// Every id passed in must occur in the expression, or construction throws. Leaves
				// that are not listed are still collected and turned into parameters.
				if (parameterIds.Any(id => !ParameterTypes.ContainsKey(id)))
					throw new GeneralException(GeneralKeyBuilder.T("ExpressionFilterArg specifies a parameter which is not used in the expression"));
			}
			private class ParameterFinder : SqlExpression.ILeafTransformation {
				readonly Dictionary<Object, TypeInfo.TypeInfo> Types;
				public ParameterFinder(Dictionary<Object, TypeInfo.TypeInfo> types) {
					Types = types;
				}
				public SqlExpression CustomLeafNode(object customLeafValue, TypeInfo.TypeInfo resultType, int currentScopeDepth) {
					TypeInfo.TypeInfo previousType;
					if (Types.TryGetValue(customLeafValue, out previousType))
						Types[customLeafValue] = previousType.IntersectCompatible(resultType);
					else
						Types.Add(customLeafValue, resultType);
					return null;
				}
				public SqlExpression Path(DBI_Path path, int currentScopeDepth, int netScopeDepth) {
					return null;
				}

				public SqlExpression DataFlowSource(Source dataFlowSource, int currentScopeDepth) {
					return null;
				}
			}
			private class LocalPathMapper : Dalsavik.Libraries.DBILibrary.SqlExpression.ILeafTransformation {
				readonly Dictionary<Object, TypeInfo.TypeInfo> Types;
				readonly Dictionary<Object, BrowseLogic.FilterParameter> Params;
				readonly BrowseLogic Manager;
				public LocalPathMapper(BrowseLogic manager, Dictionary<Object, TypeInfo.TypeInfo> types) {
					Manager = manager;
					Types = types;
					Params = new Dictionary<object, BrowseLogic.FilterParameter>(ObjectByReferenceEqualityComparer<Object>.Instance);
					// Each parameter gets a new FilterParameter registered in
					// manager.TaggedFilters under its id. Two filters on the same manager that
					// share an id will therefore both try to add that same key.
					foreach (KeyValuePair<Object, TypeInfo.TypeInfo> p in Types) {
						BrowseLogic.FilterParameter fp = new BrowseLogic.FilterParameter(p.Value, null);
						Params.Add(p.Key, fp);
						manager.TaggedFilters.Add(p.Key, fp);
					}
				}
				public SqlExpression CustomLeafNode(object customLeafValue, TypeInfo.TypeInfo resultType, int currentScopeDepth) {
					BrowseLogic.FilterParameter fp;
					if (Params.TryGetValue(customLeafValue, out fp))
						return SqlExpression.CustomLeafNode(fp, Types[customLeafValue]);
					return null;
				}
				public SqlExpression Path(DBI_Path path, int currentScopeDepth, int netScopeDepth) {
					// Only paths at net scope depth 0 are mapped into the browser's table. Deeper
					// paths are left for the expression to handle itself.
					if (netScopeDepth == 0)
						return new SqlExpression(Manager.MapContextPathToTblPath(path), currentScopeDepth);
					return null;
				}

				public SqlExpression DataFlowSource(Source dataFlowSource, int currentScopeDepth) {
					return null;
				}
			}
			private class OuterPathMapper : Dalsavik.Libraries.DBILibrary.SqlExpression.ILeafTransformation {
				readonly CommonLogic OuterContext;
				public OuterPathMapper(CommonLogic outerContext) {
					OuterContext = outerContext;
				}
				public SqlExpression CustomLeafNode(object customLeafValue, TypeInfo.TypeInfo resultType, int currentScopeDepth) {
					return null;
				}
				public SqlExpression Path(DBI_Path path, int currentScopeDepth, int netScopeDepth) {
					// Only depth-0 paths are resolved against the outer context. The outer context
					// may be either an EditLogic or a BrowseLogic; any other kind throws.
					if (netScopeDepth != 0)
						return null;
					var ec = OuterContext as EditLogic;
					var bc = OuterContext as BrowseLogic;
					if (ec != null)
						return new SqlExpression(ec.GetPathNotifyingSource(path, 0));
					else if (bc != null)
						return new SqlExpression(bc.GetTblPathDisplaySource(bc.MapContextPathToTblPath(path), bc.ContextViewIndex()));
					throw new NotImplementedException();
				}
				public SqlExpression DataFlowSource(Source dataFlowSource, int currentScopeDepth) {
					return null;
				}
			}
			#region IBTblFilterArg implementation
			/// <summary>
			/// Creates a BrowseLogic.Filter describing the effect of "this" Filter specification.
			/// </summary>
			public override BrowseLogic.Filter CreateBrowserFilter(BrowseLogic manager, CommonLogic outerContext) {
				var f = FilterExpression;
				// Outer paths are mapped first, at scope depth 1, and local paths after that. Keep
				// this order so the outer context's paths are already bound before the local
				// mapping runs.
				if (outerContext != null)
					f = f.TransformLeafNodes(new OuterPathMapper(outerContext), 1);
				f = f.TransformLeafNodes(new LocalPathMapper(manager, ParameterTypes));
				return new BrowseLogic.ExpressionFilter(f);
			}
			#endregion
		}
		private class TaggedDisableableFilterArg : IBTblFilterArg {
			readonly IBTblFilterArg ControlledFilterDef;
			readonly bool InitiallyEnabled;
			readonly Object NodeId;
			public TaggedDisableableFilterArg(IBTblFilterArg controlledFilterDef, bool initiallyEnabled, Object nodeId) {
				ControlledFilterDef = controlledFilterDef;
				InitiallyEnabled = initiallyEnabled;
				NodeId = nodeId;
			}
			#region IBTblFilterArg implementation
			/// <summary>
			/// Creates a BrowseLogic.Filter describing the effect of "this" DisableableFilter specification.
			/// </summary>
			public override BrowseLogic.Filter CreateBrowserFilter(BrowseLogic manager, CommonLogic outerContext) {
				var f = new BrowseLogic.DisableableFilter(ControlledFilterDef.CreateBrowserFilter(manager, outerContext), InitiallyEnabled);
				// Only the enable switch is registered under NodeId, not the inner filter's
				// values. Adding a second filter with the same NodeId to the same manager adds a
				// duplicate key.
				manager.TaggedFilters.Add(NodeId, f.EnabledParameter);
				return f;
			}
			#endregion
		}
		private class UserDisableableFilterArg : IBTblFilterArg {
			readonly IBTblFilterArg ControlledFilterDef;
			readonly Key ClassDescription;
			readonly bool InitiallyEnabled;
			public UserDisableableFilterArg(IBTblFilterArg controlledFilterDef, Key classDescription, bool initiallyEnabled) {
				ControlledFilterDef = controlledFilterDef;
				ClassDescription = classDescription;
				InitiallyEnabled = initiallyEnabled;
			}
			#region IBTblFilterArg implementation
			/// <summary>
			/// Creates a BrowseLogic.Filter describing the effect of "this" DisableableFilter specification.
			/// </summary>
			public override BrowseLogic.Filter CreateBrowserFilter(BrowseLogic manager, CommonLogic outerContext) {
				var f = new BrowseLogic.DisableableFilter(ControlledFilterDef.CreateBrowserFilter(manager, outerContext), InitiallyEnabled);
				// The UI gets an enabler control that starts in the same state as the filter.
				manager.BrowseUI.CreateUserFilterEnablerControl(f, ClassDescription, InitiallyEnabled);
				return f;
			}
			#endregion
		}
		#endregion
		#endregion

		#region for CustomLogicClassArg
		public class CustomLogicClassArg : ICtorArg {
			public readonly Type BrowseLogicType;
			public CustomLogicClassArg(Type browserLogicType) {
				BrowseLogicType = browserLogicType;
			}
			internal static readonly Organization OrganizationObject = new Organization();
			internal class Organization : ICtorArgOrganization {
				public bool IsSingleValued { get { return true; } }
			}
			public ICtorArgOrganization CtorArgOrganization {
				get {
					return OrganizationObject;
				}
			}
		}
		#endregion

		#region for HiddenValueArg
		/// <summary>
		/// A BTbl constructor-time argument specifying a hidden value node with the given id and type.
		/// </summary>
		public class HiddenValueArg : ICtorArg {
			public readonly TblUnboundControlNode Node;
			internal static readonly Organization OrganizationObject = new Organization();
			internal class Organization : ICtorArgOrganization {
				public bool IsSingleValued { get { return false; } }
			}
			public ICtorArgOrganization CtorArgOrganization {
				get {
					return OrganizationObject;
				}
			}
			public HiddenValueArg(Object id, TypeInfo.TypeInfo type) {
				Node = TblUnboundControlNode.New(type, new DCol(Fmt.SetId(id)));
			}
		}
		#endregion

		#region for AdditionalVerbArg
		public delegate XAF.UI.ICommand CreateVerbCommandDelegate(BrowseLogic browserLogic);
		internal class AdditionalVerbArg : ICtorArg {
			internal static readonly Organization OrganizationObject = new Organization();
			internal class Organization : ICtorArgOrganization {
				public bool IsSingleValued { get { return false; } }
			}
			public ICtorArgOrganization CtorArgOrganization {
				get {
					return OrganizationObject;
				}
			}
			public readonly Key CommandName;
			public readonly CreateVerbCommandDelegate CreateEditCommand;
			public AdditionalVerbArg(Key commandName, CreateVerbCommandDelegate creatorDelegate) {
				CommandName = commandName;
				CreateEditCommand = creatorDelegate;
			}
		}
		#endregion

		#region for DeleteCommandIdentification
		public class DeleteCommandIdentificationArg : ICtorArg {
			internal static readonly Organization OrganizationObject = new Organization();
			internal class Organization : ICtorArgOrganization {
				public bool IsSingleValued { get { return true; } }
			}
			public ICtorArgOrganization CtorArgOrganization {
				get {
					return OrganizationObject;
				}
			}
			public readonly CommandIdentification CustomIdentification;
			public DeleteCommandIdentificationArg(CommandIdentification customIdentification) {
				CustomIdentification = customIdentification;
			}
		}
		#endregion

		#region for CloseExitCommandIdentification
		public class CloseExitCommandIdentificationArg : ICtorArg {
			internal static readonly Organization OrganizationObject = new Organization();
			internal class Organization : ICtorArgOrganization {
				public bool IsSingleValued { get { return true; } }
			}
			public ICtorArgOrganization CtorArgOrganization {
				get {
					return OrganizationObject;
				}
			}
			public readonly CommandIdentification CustomIdentification;
			public CloseExitCommandIdentificationArg(CommandIdentification customIdentification) {
				CustomIdentification = customIdentification;
			}
		}
		#endregion

		#region for RefreshCommandIdentification
		public class RefreshCommandIdentificationArg : ICtorArg {
			internal static readonly Organization OrganizationObject = new Organization();
			internal class Organization : ICtorArgOrganization {
				public bool IsSingleValued { get { return true; } }
			}
			public ICtorArgOrganization CtorArgOrganization {
				get {
					return OrganizationObject;
				}
			}
			public readonly CommandIdentification CustomIdentification;
			public RefreshCommandIdentificationArg(CommandIdentification customIdentification) {
				CustomIdentification = customIdentification;
			}
		}
		#endregion

		#region for ShowBrowserPanel
		public class ShowBrowserPanelArg : ICtorArg {
			internal static readonly Organization OrganizationObject = new Organization();
			internal class Organization : ICtorArgOrganization {
				public bool IsSingleValued { get { return true; } }
			}
			public ICtorArgOrganization CtorArgOrganization {
				get {
					return OrganizationObject;
				}
			}
			public readonly bool Show;
			public ShowBrowserPanelArg(bool show) {
				Show = show;
			}
		}
		#endregion

		#region for DummyBrowserPanelControl
		public class DummyBrowserPanelControlArg : ICtorArg {
			public delegate TblLayoutNodeArray LayoutCreator();
			internal static readonly Organization OrganizationObject = new Organization();
			internal class Organization : ICtorArgOrganization {
				public bool IsSingleValued { get { return true; } }
			}
			public ICtorArgOrganization CtorArgOrganization {
				get {
					return OrganizationObject;
				}
			}
			public readonly LayoutCreator CreateLayout;
			public DummyBrowserPanelControlArg(LayoutCreator layoutCreator) {
				CreateLayout = layoutCreator;
			}
		}
		#endregion

		#region for TreatAllRecordsAsActive
		public class TreatAllRecordsAsActiveArg : ICtorArg {
			internal static readonly Organization OrganizationObject = new Organization();
			internal class Organization : ICtorArgOrganization {
				public bool IsSingleValued { get { return true; } }
			}
			public ICtorArgOrganization CtorArgOrganization {
				get {
					return OrganizationObject;
				}
			}
			public readonly bool AllActive;
			public TreatAllRecordsAsActiveArg(bool allActive) {
				AllActive = allActive;
			}
		}
		#endregion

		#region for CustomListCreator
		public delegate XAF.UI.IListComboControl CustomListCreatorDelegate<BrowseLogicT>(BrowseLogicT browseLogic, TypeInfo.TypeInfo rowIdType) where BrowseLogicT : BrowseLogic;
		public abstract class CustomListCreatorGenericArg : ICtorArg {
			public abstract XAF.UI.IListComboControl CreateCustomList(BrowseLogic browseLogic, TypeInfo.TypeInfo rowIdType);
			internal static readonly Organization OrganizationObject = new Organization();
			internal class Organization : ICtorArgOrganization {
				public bool IsSingleValued { get { return true; } }
			}
			public ICtorArgOrganization CtorArgOrganization {
				get {
					return OrganizationObject;
				}
			}
		}
		private class CustomListCreatorArg<BrowseLogicT> : CustomListCreatorGenericArg where BrowseLogicT : BrowseLogic {
			public readonly CustomListCreatorDelegate<BrowseLogicT> ListCreatorDelegate;
			public CustomListCreatorArg(CustomListCreatorDelegate<BrowseLogicT> listCreatorDelegate) {
				ListCreatorDelegate = listCreatorDelegate;
			}
			public override XAF.UI.IListComboControl CreateCustomList(BrowseLogic browseLogic, TypeInfo.TypeInfo rowIdType) {
				// The cast throws if the browser logic in use is not a BrowseLogicT.
				return ListCreatorDelegate((BrowseLogicT)browseLogic, rowIdType);
			}
		}
		#endregion
		/// <summary>
		/// Produces a BTbl argument to replace the standard customized list control for a related record
		/// with a custom UI element, when this table is being used for the browser
		/// </summary>
		public static ICtorArg SetCustomListCreator(CustomListCreatorDelegate<BrowseLogic> listCreatorDelegate) {
			return new CustomListCreatorArg<BrowseLogic>(listCreatorDelegate);
		}
		/// <summary>
		/// Produces a BTbl argument to replace the standard customized list control for a related record
		/// with a custom UI element (the argument is generic in the class of BrowseLogic expected by the custom element),
		/// when this table is being used for the browser
		/// </summary>
		public static ICtorArg SetCustomListCreatorT<BrowseLogicT>(CustomListCreatorDelegate<BrowseLogicT> listCreatorDelegate) where BrowseLogicT : BrowseLogic {
			return new CustomListCreatorArg<BrowseLogicT>(listCreatorDelegate);
		}
		/// <summary>
		/// Obtains a CustomListCreatorArg from a collection of arguments.
		/// </summary>
		public static CustomListCreatorGenericArg CustomListCreator(BTbl collection) {
			// Returns null when no custom list creator was configured.
			return collection.GetSingleAttributeWithDefaulting<CustomListCreatorGenericArg>(CustomListCreatorGenericArg.OrganizationObject);
		}

		#region Find & Add functions
		/// <summary>
		/// Find any BTbls in the Tbl
		/// May return null
		/// </summary>
		public static BTbl Find(Tbl t) {
			// Returns null when the table has no BTbl attribute.
			return t.GetAttr<BTbl>();
		}
		/// <summary>
		/// Implements Tbl.IAttr methods to associate the BTbl with its Tbl
		/// </summary>
		public void AssignToTbl(Tbl tbl) {
		}
		#endregion
	}
}
