using static Dalsavik.Libraries.RDL2010.Expression;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.Presentation {
	/// <summary>
	/// Generic interface to a label mapper for an ECol/DCol attribute
	/// </summary>
	public interface IColLabelMapper {
		/// <summary>
		/// Returns the map used to turn a column value into its display label.
		/// </summary>
		Map Mapper { get; }
	}
	/// <summary>
	/// Generic interface to a sort mapper for an ECol/DCol attribute
	/// </summary>
	public interface IColSortMapper {
		Map Mapper { get; }
	}
	/// <summary>
	/// Generic interface to a format mapper for an ECol/DCol attribute
	/// </summary>
	public interface IColFormatMapper {
		Map Mapper { get; }
	}

	/// <summary>
	/// Generic interface to aggregate function spec for an ECol/DCol attribute
	/// </summary>
	public interface IColAggregationFunction {
		Function Function { get; }
	}

	/// <summary>
	/// Generic interface to ShowInDetails default and modifiable status  for an ECol/DCol attribute
	/// </summary>
	public interface IColShowInDetails {
		bool? DefaultShow { get; }
		bool AllowChange { get; }
	}

	/// <summary>
	/// Interface for UI support code to extract aggregate function information from a column.
	/// This interface allows doing the right thing when a column has multiple attributes.
	/// </summary>
	public interface IColSummaryInfo {
		/// <summary>
		/// Returns the single aggregate to use after all of a column's attributes have been
		/// combined.
		/// </summary>
		Function Function { get; }
	}

	/// <summary>
	/// Interface for UI support code to extract ShowInDetails information from a column.
	/// This interface allows doing the right thing when a column has multiple attributes.
	/// </summary>
	public interface IColDetailsPropertyInfo {
		bool Initial { get; }
		bool Changeable { get; }
	}

	/// <summary>
	/// Those attributes that format a column without causing an additional fetch to the DB in the FetchRowsForTbl state for a browse will implement this interface.
	/// </summary>
	public interface IColNonQueryingFormatMapper {
	}
	/// <summary>
	/// Provides a label mapper for an ECol attribute
	/// </summary>
	public class MapLabelCol : Fmt.ICtorArg, BTbl.ListColumnArg.IAttr {
		public readonly Map Mapper;
		public MapLabelCol(Map mapper) {
			Mapper = mapper;
		}
		internal new static readonly Organization OrganizationObject = new Organization();
		internal new class Organization : Fmt.ICtorArgOrganization {
			/// <summary>
			/// Single-valued, so only one label mapper applies per column.
			/// </summary>
			public bool IsSingleValued => true;
		}
		public CtorArgCollection.ICtorArgOrganization CtorArgOrganization => OrganizationObject;
	}

	/// <summary>
	/// Provides a sort mapper for an ECol attribute
	/// </summary>
	public class MapSortCol : Fmt.ICtorArg, BTbl.ListColumnArg.IAttr {
		public readonly Map Mapper;
		public MapSortCol(Map mapper) {
			Mapper = mapper;
		}
		internal new static readonly Organization OrganizationObject = new Organization();
		internal new class Organization : Fmt.ICtorArgOrganization {
			public bool IsSingleValued => true;
		}
		public CtorArgCollection.ICtorArgOrganization CtorArgOrganization => OrganizationObject;
	}

	/// <summary>
	/// Provides a format mapper for an ECol attribute
	/// </summary>
	public class FormatCol : Fmt.ICtorArg, BTbl.ListColumnArg.IAttr {
		public readonly Map Mapper;
		public FormatCol(Map mapper) {
			Mapper = mapper;
		}
		internal new static readonly Organization OrganizationObject = new Organization();
		internal new class Organization : Fmt.ICtorArgOrganization {
			public bool IsSingleValued => true;
		}
		public CtorArgCollection.ICtorArgOrganization CtorArgOrganization => OrganizationObject;
	}

	/// <summary>
	/// Provides an aggregate function for an ECol attribute
	/// Only 1 should be supplied but we accept many for maximal conditional compatability.
	/// </summary>
	public class FooterAggregateCol : Fmt.ICtorArg, BTbl.ListColumnArg.IAttr {
		public readonly Function Function;
		internal new static readonly Organization OrganizationObject = new Organization();
		internal new class Organization : Fmt.ICtorArgOrganization {
			/// <summary>
			/// Multi-valued, so several aggregates may be attached; IColSummaryInfo resolves the
			/// one to use.
			/// </summary>
			public bool IsSingleValued => false;
		}
		public CtorArgCollection.ICtorArgOrganization CtorArgOrganization => OrganizationObject;

		public FooterAggregateCol(Function function) {
			Function = function;
		}
		/// <summary>
		/// Sum and Average are shortcuts for the two common footer aggregates.
		/// </summary>
		public static FooterAggregateCol Sum() { return new FooterAggregateCol(Function.Sum); }
		public static FooterAggregateCol Average() { return new FooterAggregateCol(Function.Avg); }
	}

	/// <summary>
	/// Provides an informational data attribute
	/// </summary>
	public class DefaultShowInDetailsCol : Fmt.ICtorArg, BTbl.ListColumnArg.IAttr {
		/// <summary>
		/// Null leaves the default unspecified; true shows the column in details and false hides
		/// it.
		/// </summary>
		public readonly bool? DefaultShow;
		internal new static readonly Organization OrganizationObject = new Organization();
		internal new class Organization : Fmt.ICtorArgOrganization {
			public bool IsSingleValued => true;
		}
		public CtorArgCollection.ICtorArgOrganization CtorArgOrganization => OrganizationObject;

		public DefaultShowInDetailsCol(bool? defaultShow) {
			DefaultShow = defaultShow;
		}
		public static DefaultShowInDetailsCol Show() { return new DefaultShowInDetailsCol(true); }
		public static DefaultShowInDetailsCol Hide() { return new DefaultShowInDetailsCol(false); }
	}
	/// <summary>
	/// Provides an informational data attribute
	/// </summary>
	public class AllowShowInDetailsChangeCol : Fmt.ICtorArg, BTbl.ListColumnArg.IAttr {
		/// <summary>
		/// Controls whether the user may toggle the column's show-in-details setting.
		/// </summary>
		public readonly bool AllowChange;
		internal new static readonly Organization OrganizationObject = new Organization();
		internal new class Organization : Fmt.ICtorArgOrganization {
			public bool IsSingleValued => true;
		}
		public CtorArgCollection.ICtorArgOrganization CtorArgOrganization => OrganizationObject;
		public AllowShowInDetailsChangeCol(bool allowChange) {
			AllowChange = allowChange;
		}
	}
}
