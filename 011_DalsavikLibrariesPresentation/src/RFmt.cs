using System;
using System.Collections.Generic;
using System.Linq;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.RDL2010;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.Translation;
using Expr = Dalsavik.Libraries.RDL2010.Expression;
namespace Dalsavik.Libraries.Presentation {
	using TypeInfo = Dalsavik.Libraries.TypeInfo.TypeInfo;
	/// <summary>
	/// Subclass of Fmt with constructor Ctor Args specific to Reporting.
	/// </summary>
	public class RFmt : Fmt {
		#region Constructors
		/// <summary>
		/// Construct a RFmt CtorArg that, when applied to a Tbl Column (bool or derived type from Bool) will the strike out the row if the value is true.
		/// </summary>
		/// <param name="boolPath"></param>
		/// <returns></returns>
		public static ICtorArg SetStrikeOutPath(DBI_Path boolPath) {
			return new StrikeOutPathArg(boolPath);
		}
		/// <summary>
		/// Construct a RFmt CtorArg that, when applied to a Tbl Column containing an image (Blob Type),
		///		will indicate that the Size (in inches) of the image.
		/// </summary>
		/// <param name="width">Width in inches</param>
		/// <param name="height">Height in inches</param>
		/// <returns></returns>
		public static ICtorArg SetImageSizeInches(double width, double height) {
			return new ImageSizeArg(width, height);
		}
		/// <summary>
		/// Construct a RFmt CtorArg that, when applied to a Tbl Column (or Tbl?) will expand an item. The expansion
		/// can return null in which case a TextBox with Fmt will be used.
		/// </summary>
		/// <param name="itemProvider">delegate that can expand an item.</param>
		/// <returns></returns>
		/// <remarks>
		/// Column or Column Definition:
		///		ColData code is generated and Column.GetDataOf(...) call will evaluated the initial Expressions
		///		and call the 'itemProvider' with that result.
		///	Tbl:
		///		The custom object is embedded into the layout at the first Column/Table encountered. But if you're
		///		trying to produce a report with non-standard arguments and omit the ColData stuff, I believe nothing
		///		works.
		/// </remarks>
		public static ICtorArg SetCustomReportItem(SetCustomReportItemDelegate<ReportLogic> itemProvider) {
			// Uses ReportLogic itself as LT, so the provider receives the logic object without a
			// narrowing cast that could fail.
			return SetCustomReportItemT<ReportLogic>(itemProvider);
		}
		/// <summary>
		/// Construct a RFmt CtorArg that, when applied to a Tbl Column (or Tbl?) will expand an item. The expansion
		/// can return null in which case a TextBox with Fmt will be used.
		/// </summary>
		/// <param name="itemProvider">delegate that can expand an item.</param>
		/// <returns></returns>
		/// <remarks>
		/// Column or Column Definition:
		///		ColData code is generated and Column.GetDataOf(...) call will evaluated the initial Expressions
		///		and call the 'itemProvider' with that result.
		///	Tbl:
		///		The custom object is embedded into the layout at the first Column/Table encountered. But if you're
		///		trying to produce a report with non-standard arguments and omit the ColData stuff, I believe nothing
		///		works.
		///	ReportLogicType:
		///		The type that will derive from ReportLogic for the report.
		/// </remarks>
		public static ICtorArg SetCustomReportItemT<LT>(SetCustomReportItemDelegate<LT> itemProvider) where LT : ReportLogic {
			return new CustomReportItemArg<LT>(itemProvider);
		}
		public static ICtorArg SetGroupsWith(DBI_Path p) {
			return new GroupsWithArg(p);
		}
		public static ICtorArg SetHideIf(SqlExpression expr) {
			return new HideIfArg(expr);
		}
		public static ICtorArg SetAllowUserFilter(bool allow) {
			return new AllowUserFilterArg(allow);
		}
		public static ICtorArg SetAllowUserSorting(bool allow) {
			return new AllowUserSortingArg(allow);
		}
		public static ICtorArg SetAllowUserGrouping(bool allow) {
			return new AllowUserGroupingArg(allow);
		}
		static readonly TypeMap NilTypeMapper = delegate (TypeInfo ty) { return ty; };
		/// <summary>
		/// Widens the column type to also admit null, for mappings that can produce no value.
		/// </summary>
		static readonly TypeMap MakeNullableTypeMapper = delegate (TypeInfo ty) { return ty.UnionCompatible(NullTypeInfo.Universe); };
		/// <summary>
		/// Narrows the column type to exclude null, for mappings that always produce a value.
		/// </summary>
		static readonly TypeMap MakeNonNullableTypeMapper = delegate (TypeInfo ty) { return ty.IntersectCompatible(ObjectTypeInfo.NonNullUniverse); };
		static readonly Expr.Map IdentityExpressionMapper = delegate (Expr e) { return e; };
		/// <summary>
		/// The function that returns an updated TypeInfo (Type in RDL parlance) of a file after some sort of aggregation.
		/// </summary>
		/// <param name="originalType"></param>
		/// <returns></returns>
		public delegate TypeInfo TypeMap(TypeInfo originalType);
		/// <summary>
		/// The expression mapper rewrites the value expression and the type mapper must describe
		/// the type that rewritten expression yields; only one MapValueArg is kept per collection.
		/// </summary>
		public static ICtorArg SetValueMapper(Expr.Map expressionMapper, TypeMap typeMapper) {
			return new MapValueArg(expressionMapper, typeMapper);
		}
		public static ICtorArg SetValueMapperTypePreserving(Expr.Map expressionMapper) {
			return new MapValueArg(expressionMapper, NilTypeMapper);
		}
		public static ICtorArg SetValueMapperAddingNull(Expr.Map expressionMapper) {
			return new MapValueArg(expressionMapper, MakeNullableTypeMapper);
		}
		public static ICtorArg SetValueMapperRemovingNull(Expr.Map expressionMapper) {
			return new MapValueArg(expressionMapper, MakeNonNullableTypeMapper);
		}
		public static ICtorArg SetNoValueText(Key noValueText) {
			return new NoValueTextArg(noValueText);
		}
		public static ICtorArg SetValueMapperIntersectingType(TypeInfo t) {
			// Keeps the expression unchanged and only restricts the resulting type to its
			// intersection with t.
			return new MapValueArg(IdentityExpressionMapper, delegate (TypeInfo ty) { return ty.IntersectCompatible(t); });
		}
		public static ICtorArg SetValueMapperIntersectingTypeWithClosestLimits(TypeInfo t) {
			return new MapValueArg(IdentityExpressionMapper, delegate (TypeInfo ty) { return ty.IntersectCompatibleWithClosestLimits(t); });
		}
		#endregion
		#region RFmt CtorArgs (Attributes)
		public class StrikeOutPathArg : Fmt.ICtorArg, CtorArgCollection.ICtorArg, ECol.ICtorArg, DCol.ICtorArg, TblLayoutNode.ICtorArg, CompositeView.ICtorArg, BTbl.ListColumnArg.IAttr {
			/// <summary>
			/// Each argument class keeps a single shared organization object, and the Get methods
			/// below pass that same object when looking up attributes of this class.
			/// </summary>
			readonly static internal Organization OrganizationObject = new Organization();
			#region  Organization
			internal class Organization : CtorArgCollection.ICtorArgOrganization {
				public Organization() {
				}
				/// <summary>
				/// True means at most one StrikeOutPathArg takes effect per collection.
				/// </summary>
				public bool IsSingleValued {
					get {
						return true;
					}
				}
			}
			#endregion

			public CtorArgCollection.ICtorArgOrganization CtorArgOrganization {
				get {
					return OrganizationObject;
				}
			}
			public readonly DBI_Path Path;
			public StrikeOutPathArg(DBI_Path boolPath) {
				Path = boolPath;
			}
		}
		public class ImageSizeArg : Fmt.ICtorArg, CtorArgCollection.ICtorArg, ECol.ICtorArg, DCol.ICtorArg, TblLayoutNode.ICtorArg, CompositeView.ICtorArg, BTbl.ListColumnArg.IAttr {
			readonly static internal Organization OrganizationObject = new Organization();
			#region  Organization
			internal class Organization : CtorArgCollection.ICtorArgOrganization {
				public Organization() {
				}
				public bool IsSingleValued {
					get {
						return true;
					}
				}
			}
			#endregion

			public CtorArgCollection.ICtorArgOrganization CtorArgOrganization {
				get {
					return OrganizationObject;
				}
			}
			public readonly double Width;
			public readonly double Height;
			public ImageSizeArg(double width, double height) {
				Width = width;
				Height = height;
			}
		}
		/// <summary>
		/// The non-generic base lets GetCustomReportItem fetch the argument without knowing LT; all
		/// CustomReportItemArg&lt;LT&gt; share this one organization object, so only one custom
		/// item is kept per collection regardless of LT.
		/// </summary>
		public abstract class CustomReportItemArgGeneric : Fmt.ICtorArg, CtorArgCollection.ICtorArg, ECol.ICtorArg, DCol.ICtorArg, TblLayoutNode.ICtorArg, CompositeView.ICtorArg, BTbl.ListColumnArg.IAttr {
			readonly static internal Organization OrganizationObject = new Organization();
			#region  Organization
			internal class Organization : CtorArgCollection.ICtorArgOrganization {
				public Organization() {
				}
				public bool IsSingleValued {
					get {
						return true;
					}
				}
			}
			#endregion

			public CtorArgCollection.ICtorArgOrganization CtorArgOrganization {
				get {
					return OrganizationObject;
				}
			}
			protected CustomReportItemArgGeneric() {
			}
			public abstract Dalsavik.Libraries.RDL2010.ReportItem GetCustomReportObject(TblLayoutNode node, ReportLogic logicObject);
		}
		public class CustomReportItemArg<LT> : CustomReportItemArgGeneric where LT : ReportLogic {
			public readonly SetCustomReportItemDelegate<LT> ItemProvider;
			public CustomReportItemArg(SetCustomReportItemDelegate<LT> itemProvider) {
				ItemProvider = itemProvider;
			}
			public override ReportItem GetCustomReportObject(TblLayoutNode node, ReportLogic logicObject) {
				// The cast fails with InvalidCastException if the report's logic object is not an
				// LT, so the provider's LT must match the ReportLogic type the report actually
				// uses.
				return ItemProvider(node, (LT)logicObject);
			}
		}
		/// <summary>
		/// Called for a Tbl?, TblLayoutNode?, and Table2? It should return a ReportItem that contains the passed node and a
		///		LayoutNodeDataMarker. It can return an 'arby' ReportItem that will also contain zero or more of same.
		/// </summary>
		public delegate ReportItem SetCustomReportItemDelegate<LT>(TblLayoutNode node, LT reportLogic) where LT : ReportLogic;
		public class GroupsWithArg : Fmt.ICtorArg, CtorArgCollection.ICtorArg, ECol.ICtorArg, DCol.ICtorArg, TblLayoutNode.ICtorArg, CompositeView.ICtorArg, BTbl.ListColumnArg.IAttr {
			readonly static internal Organization OrganizationObject = new Organization();
			#region  Organization
			internal class Organization : CtorArgCollection.ICtorArgOrganization {
				public Organization() {
				}
				public bool IsSingleValued {
					get {
						return true;
					}
				}
			}
			#endregion

			public CtorArgCollection.ICtorArgOrganization CtorArgOrganization {
				get {
					return OrganizationObject;
				}
			}
			public readonly DBI_Path Path;
			public GroupsWithArg(DBI_Path p) {
				Path = p;
			}
		}
		public class HideIfArg : Fmt.ICtorArg, CtorArgCollection.ICtorArg, ECol.ICtorArg, DCol.ICtorArg, TblLayoutNode.ICtorArg, CompositeView.ICtorArg, BTbl.ListColumnArg.IAttr {
			readonly static internal Organization OrganizationObject = new Organization();
			#region  Organization
			internal class Organization : CtorArgCollection.ICtorArgOrganization {
				public Organization() {
				}
				/// <summary>
				/// False lets several HideIfArg values accumulate, and GetHideIf ORs them together.
				/// </summary>
				public bool IsSingleValued {
					get {
						return false;
					}
				}
			}
			#endregion

			public CtorArgCollection.ICtorArgOrganization CtorArgOrganization {
				get {
					return OrganizationObject;
				}
			}
			public readonly SqlExpression Condition;
			public HideIfArg(SqlExpression boolExpr) {
				Condition = boolExpr;
			}
		}
		public class AllowUserFilterArg : Fmt.ICtorArg, CtorArgCollection.ICtorArg, ECol.ICtorArg, DCol.ICtorArg, TblLayoutNode.ICtorArg, CompositeView.ICtorArg, BTbl.ListColumnArg.IAttr {
			readonly static internal Organization OrganizationObject = new Organization();
			#region  Organization
			internal class Organization : CtorArgCollection.ICtorArgOrganization {
				public Organization() {
				}
				public bool IsSingleValued {
					get {
						return true;
					}
				}
			}
			#endregion

			public CtorArgCollection.ICtorArgOrganization CtorArgOrganization {
				get {
					return OrganizationObject;
				}
			}
			public readonly bool Allow;
			public AllowUserFilterArg(bool allow) {
				Allow = allow;
			}
		}
		public class AllowUserSortingArg : Fmt.ICtorArg, CtorArgCollection.ICtorArg, ECol.ICtorArg, DCol.ICtorArg, TblLayoutNode.ICtorArg, CompositeView.ICtorArg, BTbl.ListColumnArg.IAttr {
			readonly static internal Organization OrganizationObject = new Organization();
			#region  Organization
			internal class Organization : CtorArgCollection.ICtorArgOrganization {
				public Organization() {
				}
				public bool IsSingleValued {
					get {
						return true;
					}
				}
			}
			#endregion

			public CtorArgCollection.ICtorArgOrganization CtorArgOrganization {
				get {
					return OrganizationObject;
				}
			}
			public readonly bool Allow;
			public AllowUserSortingArg(bool allow) {
				Allow = allow;
			}
		}
		public class AllowUserGroupingArg : Fmt.ICtorArg, CtorArgCollection.ICtorArg, ECol.ICtorArg, DCol.ICtorArg, TblLayoutNode.ICtorArg, CompositeView.ICtorArg, BTbl.ListColumnArg.IAttr {
			readonly static internal Organization OrganizationObject = new Organization();
			#region  Organization
			internal class Organization : CtorArgCollection.ICtorArgOrganization {
				public Organization() {
				}
				public bool IsSingleValued {
					get {
						return true;
					}
				}
			}
			#endregion

			public CtorArgCollection.ICtorArgOrganization CtorArgOrganization {
				get {
					return OrganizationObject;
				}
			}
			public readonly bool Allow;
			public AllowUserGroupingArg(bool allow) {
				Allow = allow;
			}
		}
		public class MapValueArg : Fmt.ICtorArg, CtorArgCollection.ICtorArg, ECol.ICtorArg, DCol.ICtorArg, TblLayoutNode.ICtorArg, CompositeView.ICtorArg, BTbl.ListColumnArg.IAttr {
			readonly static internal Organization OrganizationObject = new Organization();
			#region  Organization
			internal class Organization : CtorArgCollection.ICtorArgOrganization {
				public Organization() {
				}
				public bool IsSingleValued {
					get {
						return true;
					}
				}
			}
			#endregion

			public CtorArgCollection.ICtorArgOrganization CtorArgOrganization {
				get {
					return OrganizationObject;
				}
			}
			public readonly Expr.Map ExpressionMapper;
			public readonly TypeMap TypeMapper;
			public MapValueArg(Expr.Map expressionMapper, TypeMap typeMapper) {
				ExpressionMapper = expressionMapper;
				TypeMapper = typeMapper;
			}
		}
		public class NoValueTextArg : Fmt.ICtorArg, CtorArgCollection.ICtorArg, ECol.ICtorArg, DCol.ICtorArg, TblLayoutNode.ICtorArg, CompositeView.ICtorArg, BTbl.ListColumnArg.IAttr {
			readonly static internal Organization OrganizationObject = new Organization();
			#region  Organization
			internal class Organization : CtorArgCollection.ICtorArgOrganization {
				public Organization() {
				}
				public bool IsSingleValued {
					get {
						return true;
					}
				}
			}
			#endregion

			public CtorArgCollection.ICtorArgOrganization CtorArgOrganization {
				get {
					return OrganizationObject;
				}
			}
			public readonly Key NoValueText;
			public NoValueTextArg(Key noValueText) {
				NoValueText = noValueText;
			}
		}
		#endregion
		#region RFmt Ctor Arg Extractions and Conversions
		/// <summary>
		/// Returns null when no strike-out path is attached.
		/// </summary>
		public static DBI_Path GetStrikeOutPath(CtorArgCollection collection) {
			return collection.GetSingleAttributeWithDefaulting<StrikeOutPathArg>(StrikeOutPathArg.OrganizationObject)?.Path;
		}
		public static ImageSizeArg GetImageInchSize(CtorArgCollection collection) {
			return collection.GetSingleAttributeWithDefaulting<ImageSizeArg>(ImageSizeArg.OrganizationObject);
		}
		public static CustomReportItemArgGeneric GetCustomReportItem(CtorArgCollection collection) {
			return collection.GetSingleAttributeWithDefaulting<CustomReportItemArgGeneric>(CustomReportItemArgGeneric.OrganizationObject);
		}
		/// <summary>
		/// Return the group info (which is a DBI_Path), or null if not provided.
		/// </summary>
		/// <param name="collection"></param>
		/// <returns></returns>
		public static DBI_Path GetGroupsWith(CtorArgCollection collection) {
			return collection.GetSingleAttributeWithDefaulting<GroupsWithArg>(GroupsWithArg.OrganizationObject)?.Path;
		}
		public static SqlExpression GetHideIf(CtorArgCollection collection) {
			// HideIf is the one multi-valued argument here, so several conditions may be attached
			// and they combine by OR: the value is hidden if any of them holds.
			List<HideIfArg> hideIfArgs = collection.GetMultiAttributeWithDefaulting<HideIfArg>(HideIfArg.OrganizationObject);
			SqlExpression result = null;
			if (hideIfArgs != null) {
				foreach (HideIfArg hia in hideIfArgs) {
					// The first iteration ORs with a null result, so this relies on
					// SqlExpression.Or treating a null operand as absent. With no HideIf arguments
					// the result stays null.
					result = SqlExpression.Or(result, hia.Condition);
				}
			}
			return result;
		}
		public static MapValueArg GetValueMapper(CtorArgCollection collection) {
			return collection.GetSingleAttributeWithDefaulting<MapValueArg>(MapValueArg.OrganizationObject);
		}
		public static Key GetNoValueText(CtorArgCollection collection) {
			NoValueTextArg noValueText = collection.GetSingleAttributeWithDefaulting<NoValueTextArg>(NoValueTextArg.OrganizationObject);
			// When no NoValueTextArg is attached, the translatable "(none)" key is the fallback,
			// so callers always receive a key.
			return noValueText != null ? noValueText.NoValueText : KB.K("(none)");
		}
		/// <summary>
		/// Determine whether the user may group, sort and filter on the value described by the collection,
		///		based on its type, any explicit Allow arguments, and what the Tbl permits.
		/// </summary>
		/// <param name="collection"></param>
		/// <param name="tbl"></param>
		/// <param name="canGroup"></param>
		/// <param name="canSort"></param>
		/// <param name="canFilter"></param>
		public static void GetGroupingSortingFilteringAbility(CtorArgCollection collection, Tbl tbl, out bool canGroup, out bool canSort, out bool canFilter) {
			// Default setting right if a function of type - for node types generally there will be no means to get standard objects
			canGroup = false;
			canSort = false;
			canFilter = true;
			TblLeafNode leafAsTbl = collection as TblLeafNode;
			if (leafAsTbl == null)
				return;
			TypeInfo type = leafAsTbl.ReferencedType;
			// An enum text mapping wins over the type tests below, so an enum-backed integral
			// value is groupable but not sortable by default.
			if (Fmt.GetEnumText(new Fmt(type, (collection as TblValueNode)?.ReferencedValue, collection)) != null)
				canGroup = true;
			else if (type is IntegralTypeInfo || type is CurrencyTypeInfo)
				canSort = true;
			else if (type is StringTypeInfo || type is DateTimeTypeInfo || type is IntervalTypeInfo || type is TranslationKeyTypeInfo || type is BoolTypeInfo) {
				canSort = true;
				canGroup = true;
			}
			// Explicit Allow arguments override the type-based defaults in either direction, so
			// they can enable grouping or sorting on a type that would not otherwise get it.
			AllowUserFilterArg filter = collection.GetSingleAttributeWithDefaulting<AllowUserFilterArg>(AllowUserFilterArg.OrganizationObject);
			if (filter != null)
				canFilter = filter.Allow;
			AllowUserGroupingArg group = collection.GetSingleAttributeWithDefaulting<AllowUserGroupingArg>(AllowUserGroupingArg.OrganizationObject);
			if (group != null)
				canGroup = group.Allow;
			AllowUserSortingArg sort = collection.GetSingleAttributeWithDefaulting<AllowUserSortingArg>(AllowUserSortingArg.OrganizationObject);
			if (sort != null)
				canSort = sort.Allow;
			// The Tbl settings are applied last and can only turn grouping or sorting off; no
			// argument can re-enable what the Tbl forbids. Filtering is not limited by the Tbl
			// here.
			if (!RTblBase.Find(tbl).UserGroupingAllowed)
				canGroup = false;
			if (!RTblBase.Find(tbl).UserSortingAllowed)
				canSort = false;
		}
		public static Expr.Map GetLabelMap(CtorArgCollection collection) {
			return collection.GetSingleAttributeWithDefaulting<MapLabelCol>(MapLabelCol.OrganizationObject)?.Mapper;
		}
		public static Expr.Map GetSortMap(CtorArgCollection collection) {
			return collection.GetSingleAttributeWithDefaulting<MapSortCol>(MapSortCol.OrganizationObject)?.Mapper;
		}
		public static Expr.Map GetFormatMap(CtorArgCollection collection) {
			FormatCol col = collection.GetSingleAttributeWithDefaulting<FormatCol>(FormatCol.OrganizationObject);
			// When no FormatCol is attached the result is null.
			return col != null ? col.Mapper : null;
		}
		public static IEnumerable<RDL2010.Expression.Function> GetFooterAggregateFunctions(CtorArgCollection collection) {
			// Returns an empty sequence rather than null when no footer aggregates are attached,
			// so callers can enumerate it directly.
			return collection.GetMultiAttributeOrEmptyListWithDefaulting<FooterAggregateCol>(FooterAggregateCol.OrganizationObject).Select(fc => fc.Function);
		}
		/// <summary>
		/// Return whether the user may change whether the value is shown in details; true if not provided.
		/// </summary>
		/// <param name="collection"></param>
		/// <returns></returns>
		public static bool AllowUserShowHide(CtorArgCollection collection) {
			AllowShowInDetailsChangeCol col = collection.GetSingleAttributeWithDefaulting<AllowShowInDetailsChangeCol>(AllowShowInDetailsChangeCol.OrganizationObject);
			// A missing argument means the user may change showing in details; only an explicit
			// argument with AllowChange false forbids it.
			return col == null || col.AllowChange;
		}
		/// <summary>
		/// Return whether the value is shown in details by default, or null if not provided.
		/// </summary>
		/// <param name="collection"></param>
		/// <returns></returns>
		public static bool? DefaultShow(CtorArgCollection collection) {
			DefaultShowInDetailsCol col = collection.GetSingleAttributeWithDefaulting<DefaultShowInDetailsCol>(DefaultShowInDetailsCol.OrganizationObject);
			// Null means no default was given, which is distinct from an explicit false.
			return col != null ? col.DefaultShow : null;
		}
		#endregion
		public RFmt() : base() { }
	}
}
