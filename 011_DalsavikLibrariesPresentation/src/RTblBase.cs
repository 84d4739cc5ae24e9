using System;
using System.Collections.Generic;
using System.Linq;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.TypeInfo;

namespace Dalsavik.Libraries.Presentation {
	/// <summary>
	/// Add arguments to a Tbl to alter the behaviour of the query view window (xyyyy.QV) where xxxx is the tbl description.
	/// Since this is an XAF ctor arg collection, use this in the declaration for your tbl specifier and leave the constructor out.
	/// To avoid readers needing (or not having a good reading font in) a monospaced font, the parameter arrays can be treated as
	/// a list (or filled by a builder) and then the call to the the constructor augmented with RTbl.SetSingleton(). Or use CloneWithChanges to add parameters.
	/// 
	/// Note that the default behaviour of a Tbl to offer a grid row selection and filter condition may not be sensible if more
	/// complex behaviour is needed AND the table was defined to be a child in a parent-child relationship; in that case you may
	/// need to specify the default behaviour (filter on local query row vs filter/select on child query row) and include
	/// additional ctor args to tailor the behaviour.
	/// The child information ctor arg lets you declare a (SQL constant) child row identifier for rows in the child and be able to tell
	/// the difference between rows that can't be (or don't need to be) managed on the parent query window and those that can.
	/// Further, you can have view-only qualified select lists where select or filter operations require data from the child (SELECT DISTINCT of a
	/// constant will result in only one row; using qualified access columns to make many many animal's data available).
	/// 
	/// You can also perform tricks with choosing query view XYYYY with field on a query record window (designed to force the application to ask the user
	/// for input if there is none currently in effect) where XYYYY is in fact the default naming of the subquery report, either with "SHOWREPORT" to
	/// use the built-in parameter/subquery/field selecting skeleton, or with the real subquery report definition as the selecting tbl.
	/// </summary>
	public class RTblBase : CtorArgCollection, Tbl.IAttr {
		/// <summary>
		/// The constructor arguments this class accepts.
		/// </summary>
		public new interface ICtorArg : CtorArgCollection.ICtorArg {
		}

		#region Arguments

		public class CustomLogicClassArg : ICtorArg {
			/// <summary>
			/// The organization object identifies this argument kind, so every instance shares the
			/// same key.
			/// </summary>
			public CtorArgCollection.ICtorArgOrganization CtorArgOrganization { get { return OrganizationObject; } }
			public readonly Type ReportViewerLogicType;
			public CustomLogicClassArg(Type reportViewerLogicType) {
				System.Diagnostics.Debug.Assert(reportViewerLogicType != null);
				ReportViewerLogicType = reportViewerLogicType;
			}
			internal class Organization : CtorArgCollection.ICtorArgOrganization {
				/// <summary>
				/// Single-valued: the collection keeps one argument of this kind, unlike the
				/// list-valued kinds such as report parameters or filters.
				/// </summary>
				public bool IsSingleValued { get { return true; } }
			}
			internal readonly static Organization OrganizationObject = new Organization();
		}

		public class ReportCaptionTextArg : ICtorArg {
			public CtorArgCollection.ICtorArgOrganization CtorArgOrganization { get { return OrganizationObject; } }
			public readonly Key CaptionText;
			public ReportCaptionTextArg(Key captionText) {
				CaptionText = captionText;
			}
			internal class Organization : CtorArgCollection.ICtorArgOrganization {
				public bool IsSingleValued { get { return true; } }
			}
			internal readonly static Organization OrganizationObject = new Organization();
		}
		public class ReportTitleArg : ICtorArg {
			public CtorArgCollection.ICtorArgOrganization CtorArgOrganization { get { return OrganizationObject; } }
			Dalsavik.Libraries.DBILibrary.DBI_Variable Variable;
			Key pTitle;
			public ReportTitleArg(Key title, Dalsavik.Libraries.DBILibrary.DBI_Variable titleFromVariable = null) {
				pTitle = title;
				Variable = titleFromVariable;
			}
			/// <summary>
			/// Looks up the variable only when one was given. A null value from that lookup, or no
			/// variable at all, falls back to the translated key.
			/// </summary>
			public string Title(CommonLogic logic) {
				string result = null;
				if (Variable != null) {
					// The dataset is disposed when the using block ends, so the value is read out
					// before leaving it.
					using (XAFDataSet xds = XAFDataSet.New(logic.DB.Session.Schema, logic.DB)) {
						logic.DB.ViewAdditionalVariables(xds, Variable);
						// The direct cast requires the variable's value to be a string or null.
						// Any other type throws InvalidCastException.
						result = (string)xds.DataVariables[Variable.Name].Value;
					}
				}
				// A variable value that is an empty string is returned as is, because only null
				// triggers the fallback.
				return result != null ? result : pTitle.Translate();
			}
			internal class Organization : CtorArgCollection.ICtorArgOrganization {
				public bool IsSingleValued { get { return true; } }
			}
			internal readonly static Organization OrganizationObject = new Organization();
		}
		public class RecordHeaderArg : ICtorArg {
			public CtorArgCollection.ICtorArgOrganization CtorArgOrganization { get { return OrganizationObject; } }
			public readonly TblLeafNode Left, Center, Right;
			public RecordHeaderArg(TblLeafNode left, TblLeafNode center, TblLeafNode right) {
				Left = left;
				Center = center;
				Right = right;
			}
			internal class Organization : CtorArgCollection.ICtorArgOrganization {
				public bool IsSingleValued { get { return true; } }
			}
			internal readonly static Organization OrganizationObject = new Organization();
		}
		public class ReportParameterArg : ICtorArg, SqlExpression.ITypedCustomLeafValue {
			public CtorArgCollection.ICtorArgOrganization CtorArgOrganization { get { return OrganizationObject; } }
			public readonly TblUnboundControlNode ControlNode;
			public readonly Location Where;
			public ReportParameterArg(Location where, TblUnboundControlNode controlNode) {
				Where = where;
				ControlNode = controlNode;
			}
			/// <summary>
			/// The SQL type of the parameter comes from the control node, so ControlNode must be
			/// non-null whenever TypeInfo is read.
			/// </summary>
			public TypeInfo.TypeInfo TypeInfo { get { return ControlNode.ReferencedType; } }
			internal class Organization : CtorArgCollection.ICtorArgOrganization {
				/// <summary>
				/// Several report parameters may coexist. Each argument adds a parameter instead of
				/// replacing the previous one.
				/// </summary>
				public bool IsSingleValued { get { return false; } }
			}
			internal readonly static Organization OrganizationObject = new Organization();
		}
		public class ReportShowFieldParameterArg : ICtorArg, SqlExpression.ITypedCustomLeafValue {
			public CtorArgCollection.ICtorArgOrganization CtorArgOrganization { get { return OrganizationObject; } }
			public readonly Key Label;
			public readonly bool ForChildFields;
			public readonly Tbl.IHidingAttr FeatureGroup;
			public readonly bool ValueIfHidden;
			public ReportShowFieldParameterArg(Key label, Tbl.IHidingAttr featureGroup, bool valueIfHidden, bool forChildFields) {
				Label = label;
				FeatureGroup = featureGroup;
				ValueIfHidden = valueIfHidden;
				ForChildFields = forChildFields;
			}
			/// <summary>
			/// Always a non-null boolean, whatever the label or feature group.
			/// </summary>
			public TypeInfo.TypeInfo TypeInfo { get { return BoolTypeInfo.NonNullUniverse; } }
			internal class Organization : CtorArgCollection.ICtorArgOrganization {
				public bool IsSingleValued { get { return false; } }
			}
			internal readonly static Organization OrganizationObject = new Organization();
		}
		public class SortingGroupingArg : ICtorArg {
			public CtorArgCollection.ICtorArgOrganization CtorArgOrganization { get { return OrganizationObject; } }
			public readonly SortingGrouping SortingGrouping;
			public SortingGroupingArg(SortingGrouping sortGroup) {
				SortingGrouping = sortGroup;
			}
			internal class Organization : CtorArgCollection.ICtorArgOrganization {
				public bool IsSingleValued { get { return false; } }
			}
			internal readonly static Organization OrganizationObject = new Organization();
		}
		public class GroupsWithArg : ICtorArg {
			public CtorArgCollection.ICtorArgOrganization CtorArgOrganization { get { return OrganizationObject; } }
			public readonly DBI_Path ImplyingPath;
			public readonly DBI_Path[] ImpliedPaths;
			/// <summary>
			/// params allows zero implied paths, giving an empty array rather than null.
			/// </summary>
			public GroupsWithArg(DBI_Path implyingPath, params DBI_Path[] impliedPaths) {
				ImplyingPath = implyingPath;
				ImpliedPaths = impliedPaths;
			}
			internal class Organization : CtorArgCollection.ICtorArgOrganization {
				public bool IsSingleValued { get { return false; } }
			}
			internal readonly static Organization OrganizationObject = new Organization();
		}
		public class AllowDualLayoutArg : ICtorArg {
			public CtorArgCollection.ICtorArgOrganization CtorArgOrganization { get { return OrganizationObject; } }
			public readonly bool Allowed;
			public readonly bool PageBreakAllowed;
			public readonly bool DefaultInColumns;
			public readonly bool DefaultPageBreakBeforeHeader;
			public AllowDualLayoutArg(bool allowed, bool defaultInColumns, bool allowPageBreak = false, bool pageBreakBeforeHeader = false) {
				Allowed = allowed;
				DefaultInColumns = defaultInColumns;
				PageBreakAllowed = allowPageBreak;
				DefaultPageBreakBeforeHeader = pageBreakBeforeHeader;
			}
			internal class Organization : CtorArgCollection.ICtorArgOrganization {
				public bool IsSingleValued { get { return true; } }
			}
			internal readonly static Organization OrganizationObject = new Organization();
		}
		public class PreferWidePageArg : ICtorArg {
			public CtorArgCollection.ICtorArgOrganization CtorArgOrganization { get { return OrganizationObject; } }
			public readonly bool Wide;
			public PreferWidePageArg(bool wide) {
				Wide = wide;
			}
			internal class Organization : CtorArgCollection.ICtorArgOrganization {
				public bool IsSingleValued { get { return true; } }
			}
			internal readonly static Organization OrganizationObject = new Organization();
		}
		/// <summary>
		/// For the charting tables, specifies the definition of the interval. Not to be used for any other table.
		/// </summary>
		public class ChartIntervalDefinitionArg : ICtorArg {
			public CtorArgCollection.ICtorArgOrganization CtorArgOrganization { get { return OrganizationObject; } }
			/// <summary>
			/// Nullable, so a null interval can be stored explicitly.
			/// </summary>
			public readonly ReportViewLogic.IntervalSettings? Interval;
			public readonly Applications Application;
			public ChartIntervalDefinitionArg(ReportViewLogic.IntervalSettings? interval, Applications application) {
				Interval = interval;
				Application = application;
			}
			internal class Organization : CtorArgCollection.ICtorArgOrganization {
				public bool IsSingleValued { get { return true; } }
			}
			internal readonly static Organization OrganizationObject = new Organization();
			/// <summary>
			/// Tells the two factory methods apart: one scales values, the other groups categories.
			/// </summary>
			public enum Applications { ValueScaling, CategoryGrouping }
		}
		public class AllowSummaryFormatArg : ICtorArg {
			public CtorArgCollection.ICtorArgOrganization CtorArgOrganization { get { return OrganizationObject; } }
			public readonly bool Allowed;
			public AllowSummaryFormatArg(bool allowed) {
				Allowed = allowed;
			}
			internal class Organization : CtorArgCollection.ICtorArgOrganization {
				public bool IsSingleValued { get { return true; } }
			}
			internal readonly static Organization OrganizationObject = new Organization();
		}
		public class PrimaryRecordArg : ICtorArg {
			public CtorArgCollection.ICtorArgOrganization CtorArgOrganization { get { return OrganizationObject; } }
			public readonly DBI_PathToRow Path;
			public readonly TblLeafNode RecordHeaderNode;
			public PrimaryRecordArg(DBI_PathToRow path, TblLeafNode recordHeaderNode) {
				Path = path;
				RecordHeaderNode = recordHeaderNode;
			}
			internal class Organization : CtorArgCollection.ICtorArgOrganization {
				public bool IsSingleValued { get { return true; } }
			}
			internal readonly static Organization OrganizationObject = new Organization();
		}
		public class ParentChildInformationArg : ICtorArg {
			public CtorArgCollection.ICtorArgOrganization CtorArgOrganization { get { return OrganizationObject; } }
			public readonly IEnumerable<TblQueryValue> SortingValues;
			public readonly Key Identification;
			public readonly TblLayoutNodeArray Nodes;
			public readonly TblQueryValue QueryValueNonNullInChildRecords;
			public readonly ColumnsRowType RowType;
			public readonly IEnumerable<TblLeafNode> MainRecordGroupings;
			/// <summary>
			/// mainRecordGroupings and sortingValues default to null, not to empty sequences.
			/// Readers must allow for null.
			/// </summary>
			public ParentChildInformationArg(Key identification, ColumnsRowType rowType, TblQueryValue valueNonNullInChildRecords, TblLayoutNodeArray nodes, IEnumerable<TblLeafNode> mainRecordGroupings = null, IEnumerable<TblQueryValue> sortingValues = null) {
				Identification = identification;
				RowType = rowType;
				QueryValueNonNullInChildRecords = valueNonNullInChildRecords;
				Nodes = nodes;
				MainRecordGroupings = mainRecordGroupings;
				SortingValues = sortingValues;
			}
			internal class Organization : CtorArgCollection.ICtorArgOrganization {
				public bool IsSingleValued { get { return true; } }
			}
			internal readonly static Organization OrganizationObject = new Organization();
		}
		/// <summary>
		/// Behaviour is like existing: Reports without child tables and reports with child tables without this arg default to allowing user grouping.
		/// Explicit disabling of grouping by the user requires naming what the fixed grouping is, since there may be none.
		/// </summary>
		public class UserGroupingAllowedArg : ICtorArg {
			public CtorArgCollection.ICtorArgOrganization CtorArgOrganization { get { return OrganizationObject; } }
			public readonly bool AllowUserGrouping;
			public UserGroupingAllowedArg(bool allowUserGrouping) {
				AllowUserGrouping = allowUserGrouping;
			}
			internal class Organization : CtorArgCollection.ICtorArgOrganization {
				public bool IsSingleValued { get { return true; } }
			}
			internal readonly static Organization OrganizationObject = new Organization();
		}
		/// <summary>
		/// Behaviour is like existing: Reports without child tables and reports with child tables without this arg default to allowing user sorting.
		/// Explicit disabling of sorting by the user requires naming what the fixed sorting is, since there may be none.
		/// </summary>
		public class UserSortingAllowedArg : ICtorArg {
			public CtorArgCollection.ICtorArgOrganization CtorArgOrganization { get { return OrganizationObject; } }
			public readonly bool AllowUserSorting;
			public UserSortingAllowedArg(bool allowUserSorting) {
				AllowUserSorting = allowUserSorting;
			}
			internal class Organization : CtorArgCollection.ICtorArgOrganization {
				public bool IsSingleValued { get { return true; } }
			}
			internal readonly static Organization OrganizationObject = new Organization();
		}
		/// <summary>
		/// Behaviour is like existing: Reports without child tables and reports with child tables without this arg default to allowing user field selection.
		/// Explicit disabling of field selection by the user requires naming what the fixed fields are, since there may be none.
		/// </summary>
		public class UserFieldSelectionAllowedArg : ICtorArg {
			public CtorArgCollection.ICtorArgOrganization CtorArgOrganization { get { return OrganizationObject; } }
			public readonly bool AllowUserFieldSelection;
			public UserFieldSelectionAllowedArg(bool allowUserFieldSelection) {
				AllowUserFieldSelection = allowUserFieldSelection;
			}
			internal class Organization : CtorArgCollection.ICtorArgOrganization {
				public bool IsSingleValued { get { return true; } }
			}
			internal readonly static Organization OrganizationObject = new Organization();
		}
		/// <summary>
		/// Behaviour is like existing: Reports without child tables and reports with child tables without this arg default to allowing user filtering.
		/// Explicit disabling of filtering by the user requires naming what the fixed filter is, since there may be none.
		/// </summary>
		public class UserFilteringAllowedArg : ICtorArg {
			public CtorArgCollection.ICtorArgOrganization CtorArgOrganization { get { return OrganizationObject; } }
			public readonly bool AllowUserFiltering;
			public UserFilteringAllowedArg(bool allowUserFiltering) {
				AllowUserFiltering = allowUserFiltering;
			}
			internal class Organization : CtorArgCollection.ICtorArgOrganization {
				public bool IsSingleValued { get { return true; } }
			}
			internal readonly static Organization OrganizationObject = new Organization();
		}
		public class FilterArg : ICtorArg {
			public CtorArgCollection.ICtorArgOrganization CtorArgOrganization { get { return OrganizationObject; } }
			/// <summary>
			/// Each entry is one mutually exclusive choice. A null Key marks an unnamed choice, and
			/// a null SqlExpression marks the choice that adds no filter.
			/// </summary>
			public readonly Tuple<Key, SqlExpression>[] Filters;
			public readonly int DefaultSelection;
			public readonly int HiddenSelection;
			public readonly Tbl.IHidingAttr FeatureGroup;
			public readonly Location Where;
			public FilterArg(Location where, Tbl.IHidingAttr featureGroup, int hiddenSelection, int defaultSelection, params Tuple<Key, SqlExpression>[] filters) {
				FeatureGroup = featureGroup;
				HiddenSelection = hiddenSelection;
				DefaultSelection = defaultSelection;
				Filters = filters;
				Where = where;
			}
			internal class Organization : CtorArgCollection.ICtorArgOrganization {
				/// <summary>
				/// Not single-valued: each FilterArg in the list is kept as a separate filter group
				/// rather than replacing an earlier one.
				/// </summary>
				public bool IsSingleValued { get { return false; } }
			}
			internal readonly static Organization OrganizationObject = new Organization();
		}
		public class SearchPrefixingArg : ICtorArg {
			public CtorArgCollection.ICtorArgOrganization CtorArgOrganization { get { return OrganizationObject; } }
			public readonly bool Prefix;
			public SearchPrefixingArg(bool prefix) {
				Prefix = prefix;
			}
			internal class Organization : CtorArgCollection.ICtorArgOrganization {
				public bool IsSingleValued { get { return true; } }
			}
			internal readonly static Organization OrganizationObject = new Organization();
		}
		public class RequiredInvariantForFooterAggregatesArg : ICtorArg {
			public CtorArgCollection.ICtorArgOrganization CtorArgOrganization { get { return OrganizationObject; } }
			public readonly Object Node;
			/// <summary>
			/// Typed as Object because the factories accept several unrelated kinds of node, plus a
			/// bare id.
			/// </summary>
			public RequiredInvariantForFooterAggregatesArg(Object node) {
				Node = node;
			}
			internal class Organization : CtorArgCollection.ICtorArgOrganization {
				public bool IsSingleValued { get { return true; } }
			}
			internal readonly static Organization OrganizationObject = new Organization();
		}
		#endregion
		#region Static methods to produce the arguments
		/// <summary>
		/// Specifies the name of the ReportViewerLogic derived class to use. Default is <see cref="Presentation.ReportViewLogic"/>.
		/// Apart from coding the logic, you must specify what classes of report to use it with, both on the
		/// left-nav (report set item) and on the action (report specifier). Once the tables you want to use are correctly
		/// assigned in the .cfg file, this part should work fine.
		/// </summary>
		/// <param name="reportViewerLogicType">The ReportViewerLogic class to use</param>
		public static ICtorArg LogicClass(Type reportViewerLogicType) {
			return new CustomLogicClassArg(reportViewerLogicType);
		}
		/// <summary>
		/// Specifies the name of the ReportViewerLogic derived class to use. Default is <see cref="Presentation.ReportViewLogic"/>.
		/// Apart from coding the logic, you must specify what classes of report to use it with, both on the
		/// left-nav (report set item) and on the action (report specifier). Once the tables you want to use are correctly
		/// assigned in the .cfg file, this part should work fine.
		/// </summary>
		/// <remarks>
		/// This method can be used to clear a preset logic class derived from the fact the current Tbl is not a report. If that is the case,
		/// you will get a runtime error "Ctor arg not supported by logic class" from the default logic class if you remove the preset logic class
		/// and still expect the arg sequence to work.
		/// </remarks>
		public static ICtorArg DefaultLogicClass() {
			return new CustomLogicClassArg(null);
		}
		/// <summary>
		/// Specifies the presence of a .QV view parameter in the tab that shows parameters along with sort specifiers, local field selection and local filtering.
		/// </summary>
		/// <param name="label">A Key describing the label on the control manipulating the parameter value</param>
		/// <param name="typeInfo">The Type of the parameter</param>
		/// <param name="defaultValue">The default value for the parameter assigned until the user changes it; do not use Fmt.SetIsSetting()!</param>
		public static ReportParameterArg ReportParameter(Key label, TypeInfo.TypeInfo typeInfo, object defaultValue) {
			// Wraps the default with Fmt.SetIsSetting itself; wrapping it again in the caller
			// would double the marking.
			return new ReportParameterArg(Location.AdvancedTab, TblUnboundControlNode.New(label, typeInfo, Fmt.SetIsSetting(defaultValue)));
		}
		/// <summary>
		/// Specifies the presence of a .QV view parameter in the tab that shows parameters along with sort specifiers, local field selection and local filtering.
		/// </summary>
		/// <param name="label">A Key describing the label on the control manipulating the parameter value</param>
		/// <param name="defaultValue">The DBI_Variable definiton (including any default check constraint, default valuation function, and help text) for the parameter assigned until the user changes it; do not use Fmt.SetIsSetting()!</param>
		public static ReportParameterArg ReportParameter(Key label, DBI_Variable defaultValue) {
			return new ReportParameterArg(Location.AdvancedTab, TblUnboundControlNode.New(label, defaultValue.EffectiveType,
					Fmt.SetIsSetting(new Fmt.InitialValueProviderDelegate<CommonLogic>(logic => {
						using (XAFDataSet xds = XAFDataSet.New(logic.DB.Session.Schema, logic.DB)) {
							logic.DB.ViewAdditionalVariables(xds, defaultValue);
							// The value is taken before the dataset is disposed at the end of the
							// using block.
							return xds.DataVariables[defaultValue.Name].Value;
						}
					}))
			));
		}
		/// <summary>
		/// Specifies the presence of a .QV view parameter in the tab that shows parameters along with sort specifiers, local field selection and local filtering.
		/// </summary>
		/// <param name="label">A Key describing the label on the control manipulating the parameter value</param>
		/// <param name="defaultValue">The DBI_Variable definiton (including any default check constraint, default valuation function, and help text) for the parameter assigned until the user changes it; do not use Fmt.SetIsSetting()!</param>
		/// <param name="id">The 'id' of the control on the parameter bar for test automation purposes; may be null; must be unique application-wide.
		/// Note most tables will have unique ids in their report parameters if they post them; need to declare this with a key of Key(typeof(ReportViewLogic), "ClassIdentifier").Key("IdentifierWithinReport")
		///  to achieve reasonable uniqueness</param>
		public static ReportParameterArg ReportParameter(Key label, DBI_Variable defaultValue, object id) {
			// Same deferred default lookup as the overload above, with an additional control id
			// passed through Fmt.SetId.
			return new ReportParameterArg(Location.AdvancedTab, TblUnboundControlNode.New(label, defaultValue.EffectiveType,
					Fmt.SetIsSetting(new Fmt.InitialValueProviderDelegate<CommonLogic>(logic => {
						using (XAFDataSet xds = XAFDataSet.New(logic.DB.Session.Schema, logic.DB)) {
							logic.DB.ViewAdditionalVariables(xds, defaultValue);
							return xds.DataVariables[defaultValue.Name].Value;
						}
					})),
					Fmt.SetId(id)
			));
		}
		/// <summary>
		/// Adds a boolean-valued parameter set in the ".QV" tab, that can be accessed as an ActionProgram Tbl parameter, and which is used
		/// to tell whether to show the child rows for each report row.
		/// </summary>
		/// <param name="label">A Key describing the label on the control manipulating the parameter value</param>
		/// <param name="defaultValue">The default value for the parameter assigned until the user changes it; do not use Fmt.SetIsSetting()!</param>
		public static ReportParameterArg ReportShowChildRowsParameter(Key label, object defaultValue) {
			// The type is fixed to a non-null boolean, so the default value should be a bool.
			return new ReportParameterArg(Location.ChildRowSelection, TblUnboundControlNode.New(label, BoolTypeInfo.NonNullUniverse, Fmt.SetIsSetting(defaultValue)));
		}
		/// <summary>
		/// Adds a boolean-valued parameter available in reports, that can be accessed as an ActionProgram Tbl parameter,
		/// and most importantly in the ypath.QV Operation report, for which it can be used to determine whether to show specific individual
		/// pairs of parent or child records in the subquery output generated for each grid record.
		/// </summary>
		/// <param name="label">A Key describing the label on the control manipulating the parameter value</param>
		/// <param name="featureGroup">An attribute specification controlling if this field is showing on the record based on features or privileges</param>
		/// <param name="valueIfHidden">The "hidden parameter" value for the parameter</param>
		public static ReportShowFieldParameterArg ReportShowChildFieldParameter(Key label, Tbl.IHidingAttr featureGroup = null, bool valueIfHidden = false) {
			// forChildFields = true is the only difference from ReportShowFieldParameter.
			return new ReportShowFieldParameterArg(label, featureGroup, valueIfHidden, true);
		}
		/// <summary>
		/// Adds a boolean-valued parameter available in reports, that can be accessed as an ActionProgram Tbl parameter,
		/// and most importantly in the ypath.QV Operation report, for which it can be used to determine whether to show specific individual
		/// child records in the subquery output generated for each grid record.
		/// </summary>
		/// <param name="label">A Key describing the label on the control manipulating the parameter value</param>
		/// <param name="featureGroup">An attribute specification controlling if this field is showing on the record based on features or privileges</param>
		/// <param name="valueIfHidden">The "hidden parameter" value for the parameter</param>
		public static ReportShowFieldParameterArg ReportShowFieldParameter(Key label, Tbl.IHidingAttr featureGroup = null, bool valueIfHidden = false) {
			// forChildFields = false marks a parameter for the main record's fields rather than
			// child fields.
			return new ReportShowFieldParameterArg(label, featureGroup, valueIfHidden, false);
		}
		/// <summary>
		/// Specifies a column that is used to perform report grouping. The "header" of the group is stored in first column which corresponds to this parameter (for SetGrouping<Dalsavik.Libraries.DBILibrary.DBI_Path>(DBI_Path p) the p
		/// will be the header and its column will be hidden when there is a group). Note that constant grouping works even with
		/// records that have no child rows (that is, present as in inner join result rows and constants are created in the final select list particular to each record).
		/// </summary>
		public static ICtorArg SetGrouping(Object nodeId) {
			// The node id is wrapped as a custom leaf of universal object type, and the grouping
			// is always ascending.
			return new SortingGroupingArg(new SortingGrouping(SqlExpression.CustomLeafNode(nodeId, ObjectTypeInfo.Universe), Presentation.SortingGrouping.Orderings.Ascending, header: true));
		}
		/// <summary>
		/// Specifies a column that is used to perform report grouping. The "header" of the group is stored in first column which corresponds to this parameter (for SetGrouping<Dalsavik.Libraries.DBILibrary.DBI_Path>(DBI_Path p) the p
		/// will be the header and its column will be hidden when there is a group). Note that constant grouping works even with
		/// records that have no child rows (that is, present as in inner join result rows and constants are created in the final select list particular to each record).
		/// </summary>
		public static ICtorArg SetGrouping(DBI_Path path) {
			// Always groups in ascending order. Use SetSortingGrouping for any other ordering.
			return new SortingGroupingArg(new SortingGrouping(new SqlExpression(path), Presentation.SortingGrouping.Orderings.Ascending, header: true));
		}
		/// <summary>
		/// Specifies elaborate sorting and grouping instructions. Note that constant grouping works even with
		/// records that have no child rows (that is, present as in inner join result rows and constants are created in the final select list particular to each record).
		/// </summary>
		/// <param name="sg">SortingGrouping for the arg</param>
		public static ICtorArg SetSortingGrouping(SortingGrouping sg) {
			return new SortingGroupingArg(sg);
		}
		/// <summary>
		/// Specifies a column subset relationship - a column in the implyingPath requires more columns to be present in the query select. This does not affect the display in any way.
		/// </summary>
		/// <param name="implyingPath">For your information</param>
		/// <param name="impliedPaths">To you should add</param>
		public static ICtorArg SetGroupsWith(DBI_Path implyingPath, params DBI_Path[] impliedPaths) {
			return new GroupsWithArg(implyingPath, impliedPaths);
		}
		/// <summary>
		/// Arg value specifies how a report appears by default in the RTbl query view window: columnar or not.
		/// Default without having this arg in the tbl ctor list is for reports with NO child table (or equivalent, regular reports) to allow the columnar (dual layout) arrangement
		/// and have it initially turned off while children-next-to-parents  (ColumnsRowType.UnionWithChildren etc.) s have it allowed and on. This default is
		/// re-appyed when the 'view in columns' button is clicked.
		/// Use this arg to set further defaults via the defaultInColumns argument.
		/// 
		/// Note that this property affects the *visual* presentation only, and not the entities themselves. Thus tables (such as Person Tasks Detail) that layout rows from several queries side by side will
		/// post one copy of their output in the form of N grid rows, each of which represents rows from multiple queries. The users are free to use the side-by-side view form, or ignore
		/// the data beyond the first query's rows.
		/// </summary>
		/// <param name="defaultInColumns">Whether to "view in columns" initially and after the button is clicked</param>
		public static ICtorArg SetDualLayoutDefault(bool defaultInColumns) {
			// Marks dual layout as allowed and leaves page breaks off.
			return new AllowDualLayoutArg(true, defaultInColumns);
		}
		/// <summary>
		/// Specifies that the page break control may be displayed in the tab of mixed controls.
		/// </summary>
		public static ICtorArg SetPageBreakDefault(bool pageBreakBeforeHeader) {
			// Sets Allowed to false while enabling page breaks. Because it uses the same
			// AllowDualLayoutArg kind as SetDualLayoutDefault, it cannot carry a separate
			// dual-layout setting alongside it.
			return new AllowDualLayoutArg(false, false, true, pageBreakBeforeHeader);
		}
		/// <summary>
		/// Arg value specifies how a report appears by default in the RTbl query view window: columnar or not.
		/// Use this arg to set further defaults via the defaultInColumns argument.
		/// 
		/// Note that this property affects the *visual* presentation only, and not the entities themselves.
		/// </summary>
		/// <param name="wide">True means the family of Parent-Child queries are presented in LandscapeOrPortrait orientation with multiple a project sets on the page or FitWithinProjectedSetOnPortrait.
		///  false means it is presented in a single PortraitOrLandscape orientation.</param>
		public static ICtorArg SetPreferWidePage(bool wide) {
			return new PreferWidePageArg(wide);
		}
		/// <summary>
		/// Specifies the interval of the system-part charts. This has no effect on other charting tables.
		/// </summary>
		public static ICtorArg SetChartIntervalValueScaling(ReportViewLogic.IntervalSettings? interval) {
			// Fixes the application to value scaling; the interval itself may be null.
			return new ChartIntervalDefinitionArg(interval, ChartIntervalDefinitionArg.Applications.ValueScaling);
		}
		/// <summary>
		/// Specifies the interval of the system-part charts. This has no effect on other charting tables.
		/// </summary>
		public static ICtorArg SetChartIntervalGrouping(ReportViewLogic.IntervalSettings? interval) {
			// Fixes the application to category grouping; the interval itself may be null.
			return new ChartIntervalDefinitionArg(interval, ChartIntervalDefinitionArg.Applications.CategoryGrouping);
		}
		/// <summary>
		/// Specifies whether summarize format control will show.
		/// </summary>
		/// <param name="allow">Default is true. Set false to hide the control.</param>
		public static ICtorArg SetAllowSummaryFormat(bool allow) {
			return new AllowSummaryFormatArg(allow);
		}

		/// <summary>
		/// Specifies the primary record of dual-column reports - the record not determined by any child table.
		/// All columns from this path (which may not be simple columns) will be summarized to have left-aligned column headers (the
		/// h (left) in the dialog box (both columns are right-aligned). The subquery records to the left thus shown as mainly
		/// "values" have all the headers summarized across as well (in addition to the headers one might normally expect to find at left).
		/// In this way, the union of the "data" columns show up under the header row.
		/// If the record header is given, it is expanded and shown at the right of the left-column record header.
		/// 
		/// Note, you can use a link through the main query results to reveal more data rows at the sides.
		/// </summary>
		/// <param name="path">Define the primary record by this path (null clears previous definition)</param>
		/// <param name="p">A query value to build a TblColumnNode from</param>
		public static ICtorArg SetPrimaryRecord(DBI_PathToRow path, DBI_Path p) {
			// Builds the record header node from the path as a column node. Use the other overload
			// to pass no header.
			return new PrimaryRecordArg(path, TblColumnNode.New(p));
		}
		/// <summary>
		/// Specifies the primary record of dual-column reports - the record not determined by any child table.
		/// All columns from this path (which may not be simple columns) will be summarized to have left-aligned column headers (the
		/// h (left) in the dialog box (both columns are right-aligned). The subquery records to the left thus shown as mainly
		/// "values" have all the headers summarized across as well (in addition to the headers one might normally expect to find at left).
		/// In this way, the union of the "data" columns show up under the header row.
		/// If the record header is given, it is expanded and shown at the right of the left-column record header.
		/// 
		/// Note, you can use a link through the main query results to reveal more data rows at the sides.
		/// </summary>
		/// <param name="path">Define the primary record by this path (null clears previous definition)</param>
		/// <param name="recordHeaderNode">Defines the label when using C ordering in the left column of a dual-row layout and the primary record governs access to subquery records</param>
		public static ICtorArg SetPrimaryRecord(DBI_PathToRow path, TblLeafNode recordHeaderNode = null) {
			// A null path is stored as given, and PrimaryRecord then reads back null.
			return new PrimaryRecordArg(path, recordHeaderNode);
		}
		/// <summary>
		/// Specifies that the report is queried in parts and the parts need to be combined in a specific way.
		/// The *Children row type specification means that the query selects child tables as well as the "top" or "parent" tables
		/// and arranges to show all combinations of both in the report. However, the *WithAssuredChildren types imply that *each parent row is included
		/// at least once*, with if necessary NULL values in the child columns; the *WithChildren types result in only rows from the JOINs being shown.
		/// Further, the WithAssuredChildren queries are divided into parts; the part consisting of only the main table's columns comes first, and the remaining part(s)
		/// are only run (and that part's columns only shown) if the first part's result are non-empty. This allows efficient operation in databases with
		/// an way to run several queries at once and then fetch their results one-by-one (Oracle and other non-SQL-Server databases).
		/// 
		/// The standard is MainRecord BUT Projects uses UnionWithAssuredChildren (because some projects don't have any proxies, cases, and line items that use them),
		/// and many operations records tables use UnionWithChildren for the same reason (not all device types have managed devices).
		/// Cancelled means always use MainRecord, regardless of which query types the table otherwise uses.
		/// </summary>
		/// <param name="identification">The Key used to report information about the parent/child rows. For dual-column displays the tooltips for grid rows are
		/// provided from the key. For dual-column displays, left-hand query columns with both head and tail are concatenated with comma separators (if non-blank). The tail is the Key used here.</param>
		/// <param name="rowType">Whether optional parts in a parent/child relationship are drawn</param>
		/// <param name="valueNonNullInChildRecords">A Path, usually a column reference, that produces values that can be null in the parent and never null in the children. Usually, columns in the parent are used; any non-null has the same value .</param>
		/// <param name="nodes">Any nodes containing TblColumnNode, TblSelector, TblSelectorWithExtras, or certain TblReportSubQuery which use a qualified accessor as the querying set (QualifiedTable).
		/// Any subqueries are inline debug output and do not otherwise have record and (dual column view) column headers.</param>
		/// <param name="mainRecordGroupings">For ColumnsRowType.UnionWithAssuredChildren or ColumnsRowType.JoinWithAssuredChildren queries, these columns for the children part of the query are set to null early in the
		/// child part, dramatically reducing the amount of transferred data. This is because the GROUP BY is based on the assured child part, not on the optional child data the other columns contain.</param>
		/// <param name="sortingPaths">A list of columns to sort by by default for the pair of records produced for each parent record (normal sorting only applies between groups of parent records).</param>
		public static ICtorArg SetParentChildInformation(Key identification, ColumnsRowType rowType, DBI_Path valueNonNullInChildRecords, TblLayoutNodeArray nodes, IEnumerable<TblLeafNode> mainRecordGroupings = null, IEnumerable<DBI_Path> sortingPaths = null) {
			// Wraps each DBI_Path in a TblQueryPath. A null valueNonNullInChildRecords or
			// sortingPaths stays null instead of becoming an empty wrapper. ToList() materialises
			// the caller's sequence once, at construction time.
			return new ParentChildInformationArg(identification, rowType, valueNonNullInChildRecords == null ? null : new TblQueryPath(valueNonNullInChildRecords), nodes, mainRecordGroupings, sortingPaths == null ? null : sortingPaths.ToList().ConvertAll(a => new TblQueryPath(a)).AsEnumerable());
		}
		/// <summary>
		/// Specifies that the report is queried in parts and the parts need to be combined in a specific way.
		/// The *Children row type specification means that the query selects child tables as well as the "top" or "parent" tables
		/// and arranges to show all combinations of both in the report. However, the *WithAssuredChildren types imply that *each parent row is included
		/// at least once*, with if necessary NULL values in the child columns; the *WithChildren types result in only rows from the JOINs being shown.
		/// Further, the WithAssuredChildren queries are divided into parts; the part consisting of only the main table's columns comes first, and the remaining part(s)
		/// are only run (and that part's columns only shown) if the first part's result are non-empty. This allows efficient operation in databases with
		/// an way to run several queries at once and then fetch their results one-by-one (Oracle and other non-SQL-Server databases).
		/// 
		/// The standard is MainRecord BUT Projects uses UnionWithAssuredChildren (because some projects don't have any proxies, cases, and line items that use them),
		/// and many operations records tables use UnionWithChildren for the same reason (not all device types have managed devices).
		/// Cancelled means always use MainRecord, regardless of which query types the table otherwise uses.
		/// </summary>
		/// <param name="identification">The Key used to report information about the parent/child rows. For dual-column displays the tooltips for grid rows are
		/// provided from the key. For dual-column displays, left-hand query columns with both head and tail are concatenated with comma separators (if non-blank). The tail is the Key used here.</param>
		/// <param name="rowType">Whether optional parts in a parent/child relationship are drawn</param>
		/// <param name="valueNonNullInChildRecords">A Path, usually a column reference, that produces values that can be null in the parent and never null in the children. Usually, columns in the parent are used; any non-null has the same value .</param>
		/// <param name="nodes">Any nodes containing TblColumnNode, TblSelector, TblSelectorWithExtras, or certain TblReportSubQuery which use a qualified accessor as the querying set (QualifiedTable).
		/// Any subqueries are inline debug output and do not otherwise have record and (dual column view) column headers.</param>
		/// <param name="mainRecordGroupings">For ColumnsRowType.UnionWithAssuredChildren or ColumnsRowType.JoinWithAssuredChildren queries, these columns for the children part of the query are set to null early in the
		/// child part, dramatically reducing the amount of transferred data. This is because the GROUP BY is based on the assured child part, not on the optional child data the other columns contain.</param>
		/// <param name="sortingValues">A list of columns to sort by by default for the pair of records produced for each parent record (normal sorting only applies between groups of parent records).</param>
		public static ICtorArg SetParentChildInformation(Key identification, ColumnsRowType rowType, DBI_Path valueNonNullInChildRecords, TblLayoutNodeArray nodes, IEnumerable<TblLeafNode> mainRecordGroupings = null, IEnumerable<TblQueryValue> sortingValues = null) {
			// Identical to the overload above except that the sorting values are already
			// TblQueryValue, so only the non-null column path needs wrapping.
			return new ParentChildInformationArg(identification, rowType, valueNonNullInChildRecords == null ? null : new TblQueryPath(valueNonNullInChildRecords), nodes, mainRecordGroupings, sortingValues);
		}
		/// <summary>
		/// Specifies that the report is queried in parts and the parts need to be combined in a specific way.
		/// The *Children row type specification means that the query selects child tables as well as the "top" or "parent" tables
		/// and arranges to show all combinations of both in the report. However, the *WithAssuredChildren types imply that *each parent row is included
		/// at least once*, with if necessary NULL values in the child columns; the *WithChildren types result in only rows from the JOINs being shown.
		/// Further, the WithAssuredChildren queries are divided into parts; the part consisting of only the main table's columns comes first, and the remaining part(s)
		/// are only run (and that part's columns only shown) if the first part's result are non-empty. This allows efficient operation in databases with
		/// an way to run several queries at once and then fetch their results one-by-one (Oracle and other non-SQL-Server databases).
		/// 
		/// The standard is MainRecord BUT Projects uses UnionWithAssuredChildren (because some projects don't have any proxies, cases, and line items that use them),
		/// and many operations records tables use UnionWithChildren for the same reason (not all device types have managed devices).
		/// Cancelled means always use MainRecord, regardless of which query types the table otherwise uses.
		/// </summary>
		/// <param name="identification">The Key used to report information about the parent/child rows. For dual-column displays the tooltips for grid rows are
		/// provided from the key. For dual-column displays, left-hand query columns with both head and tail are concatenated with comma separators (if non-blank). The tail is the Key used here.</param>
		/// <param name="rowType">Whether optional parts in a parent/child relationship are drawn</param>
		/// <param name="valueNonNullInChildRecords">A query value, usually another field-based SingleColumnCtorArg, that produces values that can be null in the parent and never null in the children. Usually, the ValueTypeCtorArg "parent value" is used; any non-null has the same value .</param>
		/// <param name="nodes">Any nodes containing TblColumnNode, TblSelector, TblSelectorWithExtras, or certain TblReportSubQuery which use a qualified accessor as the querying set (QualifiedTable).
		/// Any subqueries are inline debug output and do not otherwise have record and (dual column view) column headers.</param>
		/// <param name="mainRecordGroupings">For ColumnsRowType.UnionWithAssuredChildren or ColumnsRowType.JoinWithAssuredChildren queries, these columns for the children part of the query are set to null early in the
		/// child part, dramatically reducing the amount of transferred data. This is because the GROUP BY is based on the assured child part, not on the optional child data the other columns contain.</param>
		/// <param name="sortingValues">A list of columns to sort by by default for the pair of records produced for each parent record (normal sorting only applies between groups of parent records).</param>
		public static ICtorArg SetParentChildInformation(Key identification, ColumnsRowType rowType, TblQueryValue valueNonNullInChildRecords, TblLayoutNodeArray nodes, IEnumerable<TblLeafNode> mainRecordGroupings = null, IEnumerable<TblQueryValue> sortingValues = null) {
			// Stores the arguments as given. Every optional member may be null, and the Child*
			// accessors pass that null through.
			return new ParentChildInformationArg(identification, rowType, valueNonNullInChildRecords, nodes, mainRecordGroupings, sortingValues);
		}
		/// <summary>
		/// Allows the user to modify the sorting and grouping of a table (only interesting for tables with child tables since others must have them and can always do so)
		/// </summary>
		public static ICtorArg SetUserGroupingAllowed(bool allowed = true) {
			// The parameter defaults to true, so a bare call allows grouping explicitly. This is
			// the same result as having no argument, since the accessor treats a missing one as
			// allowed.
			return new UserGroupingAllowedArg(allowed);
		}
		/// <summary>
		/// Changes the default value of the QuerySpec allowUserGrouping argument to false. For a singleton Tbl, the QuerySpec that is controlling the table
		/// is the object's Key.QuerySpec, so this prevents the user from changing the grouping.
		/// </summary>
		public static ICtorArg SetNoUserGroupingAllowed() {
			// Equivalent to SetUserGroupingAllowed(false).
			return new UserGroupingAllowedArg(false);
		}
		/// <summary>
		/// Allows the user to modify the sorting and grouping of a table (only interesting for tables with child tables since others must have them and can always do so)
		/// </summary>
		public static ICtorArg SetUserSortingAllowed(bool allowed = true) {
			return new UserSortingAllowedArg(allowed);
		}
		/// <summary>
		/// Changes the default value of the QuerySpec allowUserSorting argument to false. For a singleton Tbl, the QuerySpec that is controlling the table
		/// is the object's Key.QuerySpec, so this prevents the user from changing the sorting.
		/// </summary>
		public static ICtorArg SetNoUserSortingAllowed() {
			// Equivalent to SetUserSortingAllowed(false).
			return new UserSortingAllowedArg(false);
		}
		/// <summary>
		/// Allows the user to modify the set of fields retrieved for a table (only interesting for tables with child tables since others must have them and can always do so)
		/// </summary>
		public static ICtorArg SetUserFieldSelectionAllowed(bool allowed = true) {
			return new UserFieldSelectionAllowedArg(allowed);
		}
		/// <summary>
		/// Changes the default value of the QuerySpec allowUserFieldSelection argument to false. For a singleton Tbl, the QuerySpec that is controlling the table
		/// is the object's Key.QuerySpec, so this prevents the user from changing the fields retrieved.
		/// </summary>
		public static ICtorArg SetNoUserFieldSelectionAllowed() {
			// Equivalent to SetUserFieldSelectionAllowed(false).
			return new UserFieldSelectionAllowedArg(false);
		}

		/// <summary>
		/// Allows the user to modify the sorting and grouping of a table (only interesting for tables with child tables since others must have them and can always do so)
		/// </summary>
		public static ICtorArg SetUserFilteringAllowed(bool allowed = true) {
			return new UserFilteringAllowedArg(allowed);
		}
		/// <summary>
		/// Changes the default value of the QuerySpec allowUserFilterSelection argument to false. For a singleton Tbl, the QuerySpec that is controlling the table
		/// is the object's Key.QuerySpec, so this prevents the user from changing the filtering.
		/// </summary>
		public static ICtorArg SetNoUserFilteringAllowed() {
			// Equivalent to SetUserFilteringAllowed(false).
			return new UserFilteringAllowedArg(false);
		}
		/// <summary>
		/// Establishes a filter on a local tab by default; don't use this if there can be more than one unnamed filter (then none of them would appear on the dialog)
		/// </summary>
		/// <param name="filterExpression">A filter on local columns</param>
		public static ICtorArg SetFilter(SqlExpression filterExpression) {
			// Only one choice exists, an unnamed filter, and both the hidden and default
			// selections are 0. The filter is therefore active whether or not a dialog shows it.
			return new FilterArg(Location.FilterTab, null, 0, 0, new Tuple<Key, SqlExpression>(null, filterExpression));
		}
		/// <summary>
		/// Establishes a filter on a child or local tab by default, optionally hidden; can be enabled to participate in filtering if a dialog is displayed.
		/// </summary>
		/// <param name="filterExpression">A filter using local or remote columns to test if the row should be considered for inclusion</param>
		/// <param name="nameOfRecordClass">A Key describing what record class the filter acts upon in a dual-layout display; None uses the primary record of the parent query (normally correct); other choices include the subquery (useful for dual-layout summary queries)</param>
		/// <param name="applyFilterByDefault">Whether the filter is active upon entry to the query window</param>
		/// <param name="featureGroup">An attribute attached to the filter that should not be presented on the user interface</param>
		/// <param name="applyFilterIfHidden">Whether the filter is to be applied when the attachment are not enabled</param>
		public static ICtorArg SetFilter(SqlExpression filterExpression, Key nameOfRecordClass, bool applyFilterByDefault, Tbl.IHidingAttr featureGroup = null, bool? applyFilterIfHidden = null) {
			// Builds a two-choice filter. Choice 0 is the unnamed filter expression; choice 1
			// carries only the record-class key and has a null expression, meaning no extra
			// filter. A true flag therefore maps to index 0 and false to index 1. When
			// applyFilterIfHidden is null, the hidden choice follows applyFilterByDefault.
			// Example: applyFilterByDefault = false with applyFilterIfHidden = true gives
			// HiddenSelection 0 and DefaultSelection 1.
			return new FilterArg(Location.FilterTab, featureGroup, (applyFilterIfHidden != null ? applyFilterIfHidden.Value : applyFilterByDefault) ? 0 : 1, applyFilterByDefault ? 0 : 1, new Tuple<Key, SqlExpression>(null, filterExpression), new Tuple<Key, SqlExpression>(nameOfRecordClass, null));
		}
		/// <summary>
		/// Establishes selectable filter s on the local control tabs. Since only one can be applied at a time, the argument list is treated as a list of pairs of a Key and an optional filter (null meaning no filter beyond the usual one).
		/// Filters are created in the XAF:QuerySpec.SelectFilters collection so the QuerySpec output formatter has access to the set of selectable filters. The Whatever.QV.QXS view/report expects this.
		/// </summary>
		/// <param name="defaultSelection">An index into the argument array of the default filter that applies when entry into the query view window (ignored if featureGroups make the
		/// indicated attributes allow the hidden value untill overridden by the user).</param>
		/// <param name="filters">An argument list of (display text key, filter expression) with order and number corresponding for the available choices</param>
		public static ICtorArg SetFilter(int defaultSelection, params Tuple<Key, SqlExpression>[] filters) {
			// Passes no feature group, so the hidden selection of 0 is only a placeholder.
			// defaultSelection is an index into filters and is not range-checked here.
			return new FilterArg(Location.FilterTab, null, 0, defaultSelection, filters);
		}
		/// <summary>
		/// hiddenSelection and defaultSelection are both indexes into filters. Neither is checked
		/// against its length here.
		/// </summary>
		public static ICtorArg SetFilter(Tbl.IHidingAttr featureGroup, int hiddenSelection, int defaultSelection, params Tuple<Key, SqlExpression>[] filters) {
			return new FilterArg(Location.FilterTab, featureGroup, hiddenSelection, defaultSelection, filters);
		}
		/// <summary>
		/// Establishes a filter on the child query's local tab by default, optionally hidden; can be enabled to participate in filtering if a dialog is displayed.
		/// </summary>
		/// <param name="filterExpression">A filter using local or remote columns to test if the child row should be considered for inclusion</param>
		/// <param name="nameOfRecordClass">A Key describing what record class the filter acts upon in a dual-layout display; the existence of this argument implies the subquery must be a "join" subquery and cannot be a "union" subquery</param>
		/// <param name="applyFilterByDefault">Whether the filter is active upon entry to the query window</param>
		/// <param name="featureGroup">An attribute attached to the filter that should not be presented on the user interface</param>
		/// <param name="applyFilterIfHidden">Whether the filter is to be applied when the attachment are not enabled</param>
		public static ICtorArg SetChildClassFilter(SqlExpression filterExpression, Key nameOfRecordClass, bool applyFilterByDefault, Tbl.IHidingAttr featureGroup = null, bool? applyFilterIfHidden = null) {
			// Uses the same 0/1 mapping as the SetFilter overload with a record class. The only
			// difference is the location: the choices land in the child-row selection area instead
			// of the filter tab.
			return new FilterArg(Location.ChildRowSelection, featureGroup, (applyFilterIfHidden != null ? applyFilterIfHidden.Value : applyFilterByDefault) ? 0 : 1, applyFilterByDefault ? 0 : 1, new Tuple<Key, SqlExpression>(null, filterExpression), new Tuple<Key, SqlExpression>(nameOfRecordClass, null));
		}
		/// <summary>
		/// Prevents search text being prefixed with % during keyboard searches. This is useful for indexed columns in tables that have many many rows.
		/// It is meaningless for report tables such as the ypath.QV or any other Tbl with no local list tab.
		/// </summary>
		public static ICtorArg SetNoSearchPrefixing() {
			// Only false is ever stored by this factory, so a SearchPrefixingArg from here always
			// turns prefixing off.
			return new SearchPrefixingArg(false);
		}
		/// <summary>
		/// Establishes a caption for book pages
		/// </summary>
		/// <param name="captionText">The string for the caption (prefixed with "Report: " and underlined)</param>
		public static ICtorArg SetReportCaptionText(Key captionText) {
			return new ReportCaptionTextArg(captionText);
		}
		/// <summary>
		/// Places a title at the top of the report table. The title will use the Logic to look up a variable of type string for any non-blank value.
		/// This allows createing reports with names used to label tabs etc. which can then be advised of this, and possibly be set from the action that
		/// started the query.
		/// </summary>
		public static ICtorArg SetReportTitle(Key title, Dalsavik.Libraries.DBILibrary.DBI_Variable titleFromVariable = null) {
			return new ReportTitleArg(title, titleFromVariable);
		}
		/// <summary>
		/// Places a variable-level record header on the report, as appropriate for single-column layout (above control margin) or two-column layout (used for the record at left).
		/// For single-column layout, only the left column is used.
		/// This allows, for example, project or assessment-centric reports to have very condensed management in the user interface while still showing all the data, and allows
		/// clicking through to keep the flexibility for efficiency in larger reports.
		/// </summary>
		public static ICtorArg SetRecordHeader(TblLeafNode left, TblLeafNode center, TblLeafNode right) {
			return new RecordHeaderArg(left, center, right);
		}
		/// <summary>
		/// Where footer aggregates of a colulmn-doubled layout need the union of the two sides to be row-shared (that is, ony colums from the primary/left records that are unique can be shared,
		/// efficiency may require this query to not be a union of primary and subquery contents but rather just primary, with the primary args left blank, and all the remaining args just
		/// define additional columns. Apply this ctorarg to the query specifier. AVOID USING THIS BY USING THE ActionProgram DefaultSQLQueryPath CTOR ARG INSTEAD.
		/// </summary>
		public static ICtorArg SetRequiredInvariantForFooterAggregates(TblLeafNode node) {
			return new RequiredInvariantForFooterAggregatesArg(node);
		}
		/// <summary>
		/// Where footer aggregates of a colulmn-doubled layout need the union of the two sides to be row-shared (that is, ony colums from the primary/left records that are unique can be shared,
		/// efficiency may require this query to not be a union of primary and subquery contents but rather just primary, with the primary args left blank, and all the remaining args just
		/// define additional columns. Apply this ctorarg to the query specifier. AVOID USING THIS BY USING THE ActionProgram DefaultSQLQueryPath CTOR ARG INSTEAD.
		/// </summary>
		public static ICtorArg SetRequiredInvariantForFooterAggregates(DBI_Path node) {
			return new RequiredInvariantForFooterAggregatesArg(node);
		}
		/// <summary>
		/// Where footer aggregates of a colulmn-doubled layout need the union of the two sides to be row-shared (that is, ony colums from the primary/left records that are unique can be shared,
		/// efficiency may require this query to not be a union of primary and subquery contents but rather just primary, with the primary args left blank, and all the remaining args just
		/// define additional columns. Apply this ctorarg to the query specifier. AVOID USING THIS BY USING THE ActionProgram DefaultSQLQueryPath CTOR ARG INSTEAD.
		/// </summary>
		public static ICtorArg SetRequiredInvariantForFooterAggregates(DBI_PathToRow node) {
			return new RequiredInvariantForFooterAggregatesArg(node);
		}
		/// <summary>
		/// Where footer aggregates of a colulmn-doubled layout need the union of the two sides to be row-shared (that is, ony colums from the primary/left records that are unique can be shared,
		/// efficiency may require this query to not be a union of primary and subquery contents but rather just primary, with the primary args left blank, and all the remaining args just
		/// define additional columns. Apply this ctorarg to the query specifier. AVOID USING THIS BY USING THE ActionProgram DefaultSQLQueryPath CTOR ARG INSTEAD.
		/// </summary>
		public static ICtorArg SetRequiredInvariantForFooterAggregates(TblQueryValue node) {
			return new RequiredInvariantForFooterAggregatesArg(node);
		}
		/// <summary>
		/// Where footer aggregates of a colulmn-doubled layout need the union of the two sides to be row-shared (that is, ony colums from the primary/left records that are unique can be shared,
		/// efficiency may require this query to not be a union of primary and subquery contents but rather just primary, with the primary args left blank, and all the remaining args just
		/// define additional columns. Use this argument to specify how to identify that a primary record has a subquery record (a condition). If all query specs are union
		/// subqueries each with an equality specifier, specify the name of a column used in both the primary and subquery record parts of the query.
		/// </summary>
		public static ICtorArg SetRequiredInvariantForFooterAggregatesById(Object id) {
			// Accepts any object as an id. No type restriction applies, unlike the other
			// overloads.
			return new RequiredInvariantForFooterAggregatesArg(id);
		}
		#endregion
		/// <summary>
		/// Applies the arguments first, and only then checks the logic class. This lets a
		/// DefaultLogicClass() entry (a null type) or a missing entry both be replaced by
		/// DefaultLogicType, so every instance built through this constructor ends up with a
		/// non-null ReportViewerLogicType.
		/// </summary>
		public RTblBase(params ICtorArg[] others) {
			ProcessICtorArgs(others);
			// A null type here means the caller asked for the default logic class, so it is
			// handled the same as no argument at all.
			if (ReportViewerLogicClassArg == null || ReportViewerLogicClassArg.ReportViewerLogicType == null) {
				SingleValuedAttributes.Add(CustomLogicClassArg.OrganizationObject, new CustomLogicClassArg(DefaultLogicType));
			}
		}
		/// <summary>
		/// Derived table kinds override this to change which logic class is installed when none, or
		/// the null one, was given.
		/// </summary>
		protected virtual Type DefaultLogicType { get { return typeof(ReportViewLogic); } }
		/// <summary>
		/// Does no argument processing and no logic-class defaulting. It exists for
		/// MakeNewCloneTarget, whose clone receives its attributes by copying.
		/// </summary>
		protected RTblBase() { }
		/// <summary>
		/// The clone starts empty through the protected constructor, so the constructor's
		/// defaulting step is not repeated on the copy.
		/// </summary>
		protected override CtorArgCollection MakeNewCloneTarget() {
			return new RTblBase();
		}
		/// <summary>
		/// Hides the base method only to return the RTblBase type, so callers can keep chaining
		/// without a cast.
		/// </summary>
		public new RTblBase CloneWithChanges(params ICtorArg[] changes) {
			return (RTblBase)base.CloneWithChanges(changes);
		}
		#region Attribute accessors
		public CustomLogicClassArg ReportViewerLogicClassArg { get { return GetSingleAttributeWithDefaulting<CustomLogicClassArg>(CustomLogicClassArg.OrganizationObject); } }
		public List<ReportParameterArg> ReportParameterArgs { get { return GetMultiAttributeOrEmptyListWithDefaulting<ReportParameterArg>(ReportParameterArg.OrganizationObject); } }
		public List<ReportShowFieldParameterArg> ReportShowFieldParameterArgs { get { return GetMultiAttributeOrEmptyListWithDefaulting<ReportShowFieldParameterArg>(ReportShowFieldParameterArg.OrganizationObject); } }
		public List<SortingGroupingArg> SortingGrouping { get { return GetMultiAttributeOrEmptyListWithDefaulting<SortingGroupingArg>(SortingGroupingArg.OrganizationObject); } }
		public List<GroupsWithArg> GroupsWith { get { return GetMultiAttributeWithDefaulting<GroupsWithArg>(GroupsWithArg.OrganizationObject); } }
		/// <summary>
		/// A missing argument reads as false.
		/// </summary>
		public bool AllowDualLayout { get { AllowDualLayoutArg d = GetSingleAttributeWithDefaulting<AllowDualLayoutArg>(AllowDualLayoutArg.OrganizationObject); return d != null && d.Allowed; } }
		public bool DefaultLayoutInColumns { get { return GetSingleAttributeWithDefaulting<AllowDualLayoutArg>(AllowDualLayoutArg.OrganizationObject).DefaultInColumns; } }
		/// <summary>
		/// A missing argument reads as false. SetPageBreakDefault is the only factory that sets
		/// this to true.
		/// </summary>
		public bool PageBreakAllowed { get { AllowDualLayoutArg d = GetSingleAttributeWithDefaulting<AllowDualLayoutArg>(AllowDualLayoutArg.OrganizationObject); return d != null && d.PageBreakAllowed; } }
		public bool DefaultPageBreak { get { return GetSingleAttributeWithDefaulting<AllowDualLayoutArg>(AllowDualLayoutArg.OrganizationObject).DefaultPageBreakBeforeHeader; } }
		/// <summary>
		/// A missing argument reads as a narrow page.
		/// </summary>
		public bool PreferWidePage { get { PreferWidePageArg d = GetSingleAttributeWithDefaulting<PreferWidePageArg>(PreferWidePageArg.OrganizationObject); return d != null && d.Wide; } }
		public ChartIntervalDefinitionArg ChartIntervalDefinition { get { return GetSingleAttributeWithDefaulting<ChartIntervalDefinitionArg>(ChartIntervalDefinitionArg.OrganizationObject); } }
		/// <summary>
		/// A missing argument reads as false, so the summary format control appears only when
		/// explicitly allowed.
		/// </summary>
		public bool AllowSummaryFormat { get { AllowSummaryFormatArg d = GetSingleAttributeWithDefaulting<AllowSummaryFormatArg>(AllowSummaryFormatArg.OrganizationObject); return d != null && d.Allowed; } }
		/// <summary>
		/// For dual-column reports this specifies the path that defines the primary record. Normal behaviour constructs the left-hand side
		/// of the table directly from the query, and this path is expected to be a standard path that determines which fields to show in which order,
		/// including all the exposed paths from the query, but no qualified columns (access to remote primary columns)..
		/// </summary>
		public DBI_PathToRow PrimaryRecord { get { PrimaryRecordArg p = GetSingleAttributeWithDefaulting<PrimaryRecordArg>(PrimaryRecordArg.OrganizationObject); return p == null ? null : p.Path; } }
		/// <summary>
		/// For dual-column reports this specifies the path that defines the primary record. Normal behaviour constructs the left-hand side
		/// of the table directly from the query, and this path is expected to be a standard path that determines which fields to show in which order,
		/// including all the exposed paths from the query, but no qualified columns (access to remote primary columns)..
		/// </summary>
		public TblLeafNode PrimaryRecordHeaderNode { get { PrimaryRecordArg p = GetSingleAttributeWithDefaulting<PrimaryRecordArg>(PrimaryRecordArg.OrganizationObject); return p == null ? null : p.RecordHeaderNode; } }
		/// <summary>
		/// For those tables/reports where the attribute is not specified the default is true (allow).
		/// </summary>
		public bool UserGroupingAllowed { get { UserGroupingAllowedArg d = GetSingleAttributeWithDefaulting<UserGroupingAllowedArg>(UserGroupingAllowedArg.OrganizationObject); return d == null || d.AllowUserGrouping; } }
		/// <summary>
		/// For those tables/reports where the attribute is not specified the default is true (allow).
		/// </summary>
		public bool UserSortingAllowed { get { UserSortingAllowedArg d = GetSingleAttributeWithDefaulting<UserSortingAllowedArg>(UserSortingAllowedArg.OrganizationObject); return d == null || d.AllowUserSorting; } }
		/// <summary>
		/// For those tables/reports where the attribute is not specified the default is true (allow).
		/// </summary>
		public bool UserFieldSelectionAllowed { get { UserFieldSelectionAllowedArg d = GetSingleAttributeWithDefaulting<UserFieldSelectionAllowedArg>(UserFieldSelectionAllowedArg.OrganizationObject); return d == null || d.AllowUserFieldSelection; } }
		/// <summary>
		/// For those tables/reports where the attribute is not specified the default is true (allow).
		/// </summary>
		public bool UserFilteringAllowed { get { UserFilteringAllowedArg d = GetSingleAttributeWithDefaulting<UserFilteringAllowedArg>(UserFilteringAllowedArg.OrganizationObject); return d == null || d.AllowUserFiltering; } }
		/// <summary>
		/// For those tables/reports where no filters are specified there are 0 filters, to distinguish it from there being 1 filter with no filtering.
		/// </summary>
		public IEnumerable<FilterArg> Filters { get { return GetMultiAttributeOrEmptyListWithDefaulting<FilterArg>(FilterArg.OrganizationObject); } }
		/// <summary>
		/// Tri-state: null means no argument was given, which lets the caller apply its own default
		/// rather than treat absence as false.
		/// </summary>
		public bool? SearchPrefixing { get { SearchPrefixingArg d = GetSingleAttributeWithDefaulting<SearchPrefixingArg>(SearchPrefixingArg.OrganizationObject); return d == null ? null : (bool?)d.Prefix; } }
		/// <summary>
		/// Returns whatever object the matching factory stored. Callers must test its runtime type:
		/// node, path, row path, query value or id.
		/// </summary>
		public object RequiredInvariantForFooterAggregates { get { RequiredInvariantForFooterAggregatesArg x = GetSingleAttributeWithDefaulting<RequiredInvariantForFooterAggregatesArg>(RequiredInvariantForFooterAggregatesArg.OrganizationObject); return x == null ? null : x.Node; } }
		/// <summary>
		/// If this is specified in the tbl def, then support for child/parent must be provided.
		/// </summary>
		public TblLayoutNodeArray ChildColumnNodes { get { ParentChildInformationArg pc = GetSingleAttributeWithDefaulting<ParentChildInformationArg>(ParentChildInformationArg.OrganizationObject); return pc == null ? null : pc.Nodes; } }
		/// <summary>
		/// All Child* accessors return null when no parent/child argument is present.
		/// </summary>
		public Key ChildIdentification { get { ParentChildInformationArg pc = GetSingleAttributeWithDefaulting<ParentChildInformationArg>(ParentChildInformationArg.OrganizationObject); return pc == null ? null : pc.Identification; } }
		public IEnumerable<TblQueryValue> ChildSortingValues { get { ParentChildInformationArg pc = GetSingleAttributeWithDefaulting<ParentChildInformationArg>(ParentChildInformationArg.OrganizationObject); return pc == null ? null : pc.SortingValues; } }
		public IEnumerable<TblLeafNode> MainRecordGroupings { get { ParentChildInformationArg pc = GetSingleAttributeWithDefaulting<ParentChildInformationArg>(ParentChildInformationArg.OrganizationObject); return pc == null ? null : pc.MainRecordGroupings; } }
		public TblQueryValue ChildQueryValueNonNullInChildRecords { get { ParentChildInformationArg pc = GetSingleAttributeWithDefaulting<ParentChildInformationArg>(ParentChildInformationArg.OrganizationObject); return pc == null ? null : pc.QueryValueNonNullInChildRecords; } }
		/// <summary>
		/// Nullable, so no parent/child argument is distinguishable from MainRecord.
		/// </summary>
		public ColumnsRowType? ChildRowType { get { ParentChildInformationArg pc = GetSingleAttributeWithDefaulting<ParentChildInformationArg>(ParentChildInformationArg.OrganizationObject); return pc == null ? null : (ColumnsRowType?)pc.RowType; } }
		public Key ReportCaptionText { get { ReportCaptionTextArg d = GetSingleAttributeWithDefaulting<ReportCaptionTextArg>(ReportCaptionTextArg.OrganizationObject); return d == null ? null : d.CaptionText; } }
		/// <summary>
		/// Returns null when no title argument is set. Otherwise it may run a database lookup
		/// through the given logic on every call.
		/// </summary>
		public string ReportTitle(CommonLogic logic) { ReportTitleArg d = GetSingleAttributeWithDefaulting<ReportTitleArg>(ReportTitleArg.OrganizationObject); return d == null ? null : d.Title(logic); }
		/// <summary>
		/// The header accessors return null when there is no record header argument, or when that
		/// position was given as null.
		/// </summary>
		public TblLeafNode ReportRecordHeaderLeft { get { RecordHeaderArg d = GetSingleAttributeWithDefaulting<RecordHeaderArg>(RecordHeaderArg.OrganizationObject); return d == null ? null : d.Left; } }
		public TblLeafNode ReportRecordHeaderCenter { get { RecordHeaderArg d = GetSingleAttributeWithDefaulting<RecordHeaderArg>(RecordHeaderArg.OrganizationObject); return d == null ? null : d.Center; } }
		public TblLeafNode ReportRecordHeaderRight { get { RecordHeaderArg d = GetSingleAttributeWithDefaulting<RecordHeaderArg>(RecordHeaderArg.OrganizationObject); return d == null ? null : d.Right; } }
		/// <summary>
		/// Returns the RTblBase attribute attached to the table.
		/// </summary>
		public static RTblBase Find(Tbl t) { return t.GetAttr<RTblBase>(); }
		#endregion
		/// <summary>
		/// Does nothing here. Derived classes override it to apply themselves to a table.
		/// </summary>
		public virtual void AssignToTbl(Tbl tbl) { }
		#region enums
		/// <summary>
		/// Used to control how queries populate and operate. See the notes for RTbl.RTbl() for more information.
		/// From the point of view of the RTbl class, this enum and its children can be used to modify the query building and running behaviour.
		/// They are not really used in this class itself (and have no effect without extending this class)
		/// </summary>
		public enum ColumnsRowType {
			/// <summary>
			/// Normal standard SQL SELECT will be used for the query
			/// </summary>
			MainRecord,
			/// <summary>
			/// A single query of the form FROM inner UNION outer is sufficient to represent the data (no extra rows because of the join being optional due to the optional table(s) existing).
			/// </summary>
			UnionWithChildren,
			/// <summary>
			/// A single inner join is sufficient to represent the data (no extra rows because of no child).
			/// </summary>
			JoinWithChildren,
			/// <summary>
			/// Two query fetches are used to keep the amount of data down to the minimum, using the first (SELECT "parent cols" FROM left LEFT JOIN right) as a means to decide, before the remaining query
			/// (SELECT "parent cols" and child cols FROM left INNER/LEFT JOIN right) is started, to test if there are any rows in the first query.
			/// For persondoedetail, there are 60000 rows in the parent tables, but only ten are associated with any child tables.
			/// The transferred data thus falls from 60000 rows * 400 bytes/row = 24 MB to 10 rows * 400 bytes/row = 400 bytes, a considerable saving.
			/// </summary>
			UnionWithAssuredChildren,
			/// <summary>
			/// See UnionWithAssuredChildren. The difference is the 2nd part query does an inner join ir the rows in the 1st query will never be used (not populated all that much).
			/// </summary>
			JoinWithAssuredChildren
		}
		/// <summary>
		/// Whether/where to include an element in a tab of the query window
		/// </summary>
		public enum Location {
			/// <summary>
			/// The "search/local" tab of the query window (all reports and regular query windows: no child in selection)
			/// </summary>
			AdvancedTab,
			/// <summary>
			/// The "filter" tab of the query window (dual-column reports only)
			/// </summary>
			FilterTab,
			/// <summary>
			/// The "child rows" tab within the "search/filter" tab of the query window (dual-column reports only, to control what child row fields/columns are shown "next to" primary report grid fields)
			/// </summary>
			ChildRowSelection
		}
		#endregion
	}
}
