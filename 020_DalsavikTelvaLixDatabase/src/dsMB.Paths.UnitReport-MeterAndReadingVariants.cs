using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.TelvaLix.Database {
	public partial class dsMB : XAFDataSet  {
public partial class PathClass {
	public partial class PathToUnitReportRow: DBI_PathToRow {
		#region Structure Definition in Path
		// Accessors expressing the "F"ields and "L"inks for this Path
		public partial class FAccessor {
			/// <summary>
			/// Each field path is created on first use and stored on the row path, so repeated
			/// reads return the same PathToField instance; code that compares paths by reference
			/// depends on this caching.
			/// </summary>
			public PathToField WorkingEndOfLife {get {if (_BasePath._WorkingEndOfLife==null) {_BasePath._WorkingEndOfLife = new PathToField(_BasePath, Schema.T.UnitReport.F.WorkingEndOfLife);} return _BasePath._WorkingEndOfLife;}}
			public PathToField TimeSinceCostBasis {get {if (_BasePath._TimeSinceCostBasis==null) {_BasePath._TimeSinceCostBasis = new PathToField(_BasePath, Schema.T.UnitReport.F.TimeSinceCostBasis);} return _BasePath._TimeSinceCostBasis;}}
			public PathToField LifetimeAfterCostBasis {get {if (_BasePath._LifetimeAfterCostBasis==null) {_BasePath._LifetimeAfterCostBasis = new PathToField(_BasePath, Schema.T.UnitReport.F.LifetimeAfterCostBasis);} return _BasePath._LifetimeAfterCostBasis;}}
			public PathToField RemainingLifetime {get {if (_BasePath._RemainingLifetime==null) {_BasePath._RemainingLifetime = new PathToField(_BasePath, Schema.T.UnitReport.F.RemainingLifetime);} return _BasePath._RemainingLifetime;}}
		}

		#endregion
	} // PathToUnitReportRow

	/// <summary>
	/// The Invariant attribute marks each path class; the class keeps its cached accessors once
	/// built and changes no structure afterward.
	/// </summary>
	[Invariant]
	public class PathToUnitReportLink: DBI_Path {
		#region Structure Definition in Path
		// Accessors expressing the "F"ields and "L"inks for this Path
		/// <summary>
		/// The "F"ields in this Path (equivalent to PathToReferencedRow.F, but with shorter notation)
		/// </summary>
		public PathToUnitReportRow.FAccessor F {
			// F is shared with the referenced row path, not owned by the link, so field paths
			// built through the link and through PathToReferencedRow are the same cached objects.
			get {return PathToReferencedRow.F;}
		}
		LAccessor _L;
		/// <summary>
		/// The "L" inks from this Path's "F"ields.
		/// </summary>
		public LAccessor L {
			// The link accessor is created on first read and then reused, so every read of L on
			// one link path returns the same object.
			get { if (_L==null) {_L = new LAccessor(this);} return _L;}
		}
		public PathToUnitReportRow PathToReferencedRow {
			// The cast holds only because NewPathToRow below always builds a PathToUnitReportRow;
			// changing what that override returns makes this cast throw InvalidCastException.
			get {return (PathToUnitReportRow)base.PathToReferencedRow;}
		}
		#endregion Structure Definition in Path

		/// <summary>
		/// The link path is rooted at an existing row path and goes through column c, which must be
		/// a column of that row's table for the link to resolve.
		/// </summary>
		internal PathToUnitReportLink(DBI_PathToRow rootPath, DBI_Column c) : base(rootPath, c) {}
		// NewPathToRow is invariant with the construction of the table schema, only the columns chosen are variable
		protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
			return new PathToUnitReportRow(rootTableSchema, columns);
		}
	} // PathToUnitReportLink
	public class LinkToUnitReport {
		/// <summary>
		/// A path through the primary key Id column to set of columns in table UnitReport
		/// </summary>
		public readonly PathToUnitReportRow Id;
		/// <summary>
		/// A path through the unique key UnitID column to set of columns in table UnitReport
		/// </summary>
		public readonly PathToUnitReportRow UnitID;
		/// <summary>
		/// Both key paths are built eagerly from the same referencing path, one through the primary
		/// key Id and one through the unique key UnitID, so either column can serve as the join
		/// target.
		/// </summary>
		public LinkToUnitReport(DBI_Path referencing_path) {
			Id = new PathToUnitReportRow(referencing_path.PathThroughLinkage(Schema.T.UnitReport.F.Id));
			UnitID = new PathToUnitReportRow(referencing_path.PathThroughLinkage(Schema.T.UnitReport.F.UnitID));
		}
	} // LinkToUnitReport
	[Invariant]
	public class PathToUnitServiceContractRow: DBI_PathToRow {
		#region Structure Definition in Path
		// Accessors expressing the "F"ields and "L"inks for this Path
		PathToUnitServiceContractRow.FAccessor _F;
		/// <summary>
		/// The "F"ields in this Path (equivalent to PathToReferencedRow.F, but with shorter notation)
		/// </summary>
		public PathToUnitServiceContractRow.FAccessor F {
			// The field accessor is built once per row path and reused; it holds only a reference
			// back to this path, so all cached field paths live on the row path itself.
			get {if (_F == null) {_F = new PathToUnitServiceContractRow.FAccessor(this);} return _F;}
		}
		[Invariant]
		public class FAccessor {
			/// <summary>
			/// The back reference is readonly, so an accessor always stores into the one row path
			/// it was created for.
			/// </summary>
			readonly PathToUnitServiceContractRow _BasePath;
			public FAccessor(PathToUnitServiceContractRow basePath) {_BasePath=basePath;}
			public PathToField Id {get {if (_BasePath._Id==null) {_BasePath._Id = new PathToField(_BasePath, Schema.T.UnitServiceContract.F.Id);} return _BasePath._Id;}}
			/// <summary>
			/// Linking columns return typed link paths rather than plain field paths, so callers
			/// can continue through F or L into the related table.
			/// </summary>
			public PathToServiceContractLink ServiceContractID {get {if (_BasePath._ServiceContractID==null) {_BasePath._ServiceContractID = new PathToServiceContractLink(_BasePath, Schema.T.UnitServiceContract.F.ServiceContractID);} return _BasePath._ServiceContractID;}}
			public PathToLocationLink UnitLocationID {get {if (_BasePath._UnitLocationID==null) {_BasePath._UnitLocationID = new PathToLocationLink(_BasePath, Schema.T.UnitServiceContract.F.UnitLocationID);} return _BasePath._UnitLocationID;}}
		}
		/// <summary>
		/// Backing slots for the lazily built field and link paths; each stays null until its
		/// accessor property is first read.
		/// </summary>
		PathToField _Id;
		PathToServiceContractLink _ServiceContractID;
		PathToLocationLink _UnitLocationID;
		#endregion Structure Definition in Path

		/// <summary>
		/// Three ways to build a row path: from a table with a chosen column subset, from the whole
		/// table, or from another row path.
		/// </summary>
		internal PathToUnitServiceContractRow(DBI_Table t, DBI_Column[] cols) : base(t, cols) {}
		internal PathToUnitServiceContractRow(DBI_Table t) : base(t) {}
		internal PathToUnitServiceContractRow(DBI_PathToRow p) : base(p) {}
	} // PathToUnitServiceContractRow

	[Invariant]
	public class PathToUnitServiceContractLink: DBI_Path {
		#region Structure Definition in Path
		// Accessors expressing the "F"ields and "L"inks for this Path
		/// <summary>
		/// The "F"ields in this Path (equivalent to PathToReferencedRow.F, but with shorter notation)
		/// </summary>
		public PathToUnitServiceContractRow.FAccessor F {
			get {return PathToReferencedRow.F;}
		}
		LAccessor _L;
		/// <summary>
		/// The "L" inks from this Path's "F"ields.
		/// </summary>
		public LAccessor L {
			get { if (_L==null) {_L = new LAccessor(this);} return _L;}
		}
		public PathToUnitServiceContractRow PathToReferencedRow {
			get {return (PathToUnitServiceContractRow)base.PathToReferencedRow;}
		}
		#endregion Structure Definition in Path

		internal PathToUnitServiceContractLink(DBI_PathToRow rootPath, DBI_Column c) : base(rootPath, c) {}
		// NewPathToRow is invariant with the construction of the table schema, only the columns chosen are variable
		protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
			return new PathToUnitServiceContractRow(rootTableSchema, columns);
		}
	} // PathToUnitServiceContractLink
	/// <summary>
	/// Gives one entry point per key of the target table, each built from the given referencing
	/// path through that key column.
	/// </summary>
	public class LinkToUnitServiceContract {
		/// <summary>
		/// A path through the primary key Id column to set of columns in table UnitServiceContract
		/// </summary>
		public readonly PathToUnitServiceContractRow Id;
		public LinkToUnitServiceContract(DBI_Path referencing_path) {
			Id = new PathToUnitServiceContractRow(referencing_path.PathThroughLinkage(Schema.T.UnitServiceContract.F.Id));
		}
	} // LinkToUnitServiceContract
	[Invariant]
	public class PathToServiceContractRow: DBI_PathToRow {
		#region Structure Definition in Path
		// Accessors expressing the "F"ields and "L"inks for this Path
		PathToServiceContractRow.FAccessor _F;
		/// <summary>
		/// The "F"ields in this Path (equivalent to PathToReferencedRow.F, but with shorter notation)
		/// </summary>
		public PathToServiceContractRow.FAccessor F {
			get {if (_F == null) {_F = new PathToServiceContractRow.FAccessor(this);} return _F;}
		}
		[Invariant]
		public class FAccessor {
			readonly PathToServiceContractRow _BasePath;
			public FAccessor(PathToServiceContractRow basePath) {_BasePath=basePath;}
			public PathToField Id {get {if (_BasePath._Id==null) {_BasePath._Id = new PathToField(_BasePath, Schema.T.ServiceContract.F.Id);} return _BasePath._Id;}}
			public PathToField Code {get {if (_BasePath._Code==null) {_BasePath._Code = new PathToField(_BasePath, Schema.T.ServiceContract.F.Code);} return _BasePath._Code;}}
			public PathToField Hidden {get {if (_BasePath._Hidden==null) {_BasePath._Hidden = new PathToField(_BasePath, Schema.T.ServiceContract.F.Hidden);} return _BasePath._Hidden;}}
			public PathToField Desc {get {if (_BasePath._Desc==null) {_BasePath._Desc = new PathToField(_BasePath, Schema.T.ServiceContract.F.Desc);} return _BasePath._Desc;}}
			public PathToField Comment {get {if (_BasePath._Comment==null) {_BasePath._Comment = new PathToField(_BasePath, Schema.T.ServiceContract.F.Comment);} return _BasePath._Comment;}}
			public PathToVendorLink VendorID {get {if (_BasePath._VendorID==null) {_BasePath._VendorID = new PathToVendorLink(_BasePath, Schema.T.ServiceContract.F.VendorID);} return _BasePath._VendorID;}}
			public PathToField ContractNumber {get {if (_BasePath._ContractNumber==null) {_BasePath._ContractNumber = new PathToField(_BasePath, Schema.T.ServiceContract.F.ContractNumber);} return _BasePath._ContractNumber;}}
			public PathToField StartDate {get {if (_BasePath._StartDate==null) {_BasePath._StartDate = new PathToField(_BasePath, Schema.T.ServiceContract.F.StartDate);} return _BasePath._StartDate;}}
			public PathToField EndDate {get {if (_BasePath._EndDate==null) {_BasePath._EndDate = new PathToField(_BasePath, Schema.T.ServiceContract.F.EndDate);} return _BasePath._EndDate;}}
			public PathToField Parts {get {if (_BasePath._Parts==null) {_BasePath._Parts = new PathToField(_BasePath, Schema.T.ServiceContract.F.Parts);} return _BasePath._Parts;}}
			public PathToField Labor {get {if (_BasePath._Labor==null) {_BasePath._Labor = new PathToField(_BasePath, Schema.T.ServiceContract.F.Labor);} return _BasePath._Labor;}}
			public PathToField Cost {get {if (_BasePath._Cost==null) {_BasePath._Cost = new PathToField(_BasePath, Schema.T.ServiceContract.F.Cost);} return _BasePath._Cost;}}
		}
		PathToField _Id;
		PathToField _Code;
		PathToField _Hidden;
		PathToField _Desc;
		PathToField _Comment;
		PathToVendorLink _VendorID;
		PathToField _ContractNumber;
		PathToField _StartDate;
		PathToField _EndDate;
		PathToField _Parts;
		PathToField _Labor;
		PathToField _Cost;
		#endregion Structure Definition in Path

		internal PathToServiceContractRow(DBI_Table t, DBI_Column[] cols) : base(t, cols) {}
		internal PathToServiceContractRow(DBI_Table t) : base(t) {}
		internal PathToServiceContractRow(DBI_PathToRow p) : base(p) {}
	} // PathToServiceContractRow

	[Invariant]
	public class PathToServiceContractLink: DBI_Path {
		#region Structure Definition in Path
		// Accessors expressing the "F"ields and "L"inks for this Path
		/// <summary>
		/// The "F"ields in this Path (equivalent to PathToReferencedRow.F, but with shorter notation)
		/// </summary>
		public PathToServiceContractRow.FAccessor F {
			get {return PathToReferencedRow.F;}
		}
		LAccessor _L;
		/// <summary>
		/// The "L" inks from this Path's "F"ields.
		/// </summary>
		public LAccessor L {
			get { if (_L==null) {_L = new LAccessor(this);} return _L;}
		}
		public PathToServiceContractRow PathToReferencedRow {
			get {return (PathToServiceContractRow)base.PathToReferencedRow;}
		}
		#endregion Structure Definition in Path

		internal PathToServiceContractLink(DBI_PathToRow rootPath, DBI_Column c) : base(rootPath, c) {}
		// NewPathToRow is invariant with the construction of the table schema, only the columns chosen are variable
		protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
			return new PathToServiceContractRow(rootTableSchema, columns);
		}
	} // PathToServiceContractLink
	public class LinkToServiceContract {
		/// <summary>
		/// A path through the primary key Id column to set of columns in table ServiceContract
		/// </summary>
		public readonly PathToServiceContractRow Id;
		public LinkToServiceContract(DBI_Path referencing_path) {
			Id = new PathToServiceContractRow(referencing_path.PathThroughLinkage(Schema.T.ServiceContract.F.Id));
		}
	} // LinkToServiceContract
	[Invariant]
	public class PathToMeterReadingRow: DBI_PathToRow {
		#region Structure Definition in Path
		// Accessors expressing the "F"ields and "L"inks for this Path
		PathToMeterReadingRow.FAccessor _F;
		/// <summary>
		/// The "F"ields in this Path (equivalent to PathToReferencedRow.F, but with shorter notation)
		/// </summary>
		public PathToMeterReadingRow.FAccessor F {
			get {if (_F == null) {_F = new PathToMeterReadingRow.FAccessor(this);} return _F;}
		}
		[Invariant]
		public class FAccessor {
			readonly PathToMeterReadingRow _BasePath;
			public FAccessor(PathToMeterReadingRow basePath) {_BasePath=basePath;}
			public PathToField Id {get {if (_BasePath._Id==null) {_BasePath._Id = new PathToField(_BasePath, Schema.T.MeterReading.F.Id);} return _BasePath._Id;}}
			/// <summary>
			/// Hidden is exposed like any other field; these paths add no filtering of hidden rows
			/// on their own.
			/// </summary>
			public PathToField Hidden {get {if (_BasePath._Hidden==null) {_BasePath._Hidden = new PathToField(_BasePath, Schema.T.MeterReading.F.Hidden);} return _BasePath._Hidden;}}
			public PathToField EntryDate {get {if (_BasePath._EntryDate==null) {_BasePath._EntryDate = new PathToField(_BasePath, Schema.T.MeterReading.F.EntryDate);} return _BasePath._EntryDate;}}
			public PathToField EffectiveDate {get {if (_BasePath._EffectiveDate==null) {_BasePath._EffectiveDate = new PathToField(_BasePath, Schema.T.MeterReading.F.EffectiveDate);} return _BasePath._EffectiveDate;}}
			/// <summary>
			/// Both MeterID and WorkOrderID produce link paths, so a reading can be followed to its
			/// meter or to its work order.
			/// </summary>
			public PathToMeterLink MeterID {get {if (_BasePath._MeterID==null) {_BasePath._MeterID = new PathToMeterLink(_BasePath, Schema.T.MeterReading.F.MeterID);} return _BasePath._MeterID;}}
			public PathToWorkOrderLink WorkOrderID {get {if (_BasePath._WorkOrderID==null) {_BasePath._WorkOrderID = new PathToWorkOrderLink(_BasePath, Schema.T.MeterReading.F.WorkOrderID);} return _BasePath._WorkOrderID;}}
			public PathToField Reading {get {if (_BasePath._Reading==null) {_BasePath._Reading = new PathToField(_BasePath, Schema.T.MeterReading.F.Reading);} return _BasePath._Reading;}}
			public PathToField EffectiveReading {get {if (_BasePath._EffectiveReading==null) {_BasePath._EffectiveReading = new PathToField(_BasePath, Schema.T.MeterReading.F.EffectiveReading);} return _BasePath._EffectiveReading;}}
		}
		PathToField _Id;
		PathToField _Hidden;
		PathToField _EntryDate;
		PathToField _EffectiveDate;
		PathToMeterLink _MeterID;
		PathToWorkOrderLink _WorkOrderID;
		PathToField _Reading;
		PathToField _EffectiveReading;
		#endregion Structure Definition in Path

		internal PathToMeterReadingRow(DBI_Table t, DBI_Column[] cols) : base(t, cols) {}
		internal PathToMeterReadingRow(DBI_Table t) : base(t) {}
		internal PathToMeterReadingRow(DBI_PathToRow p) : base(p) {}
	} // PathToMeterReadingRow

	[Invariant]
	public class PathToMeterReadingLink: DBI_Path {
		#region Structure Definition in Path
		// Accessors expressing the "F"ields and "L"inks for this Path
		/// <summary>
		/// The "F"ields in this Path (equivalent to PathToReferencedRow.F, but with shorter notation)
		/// </summary>
		public PathToMeterReadingRow.FAccessor F {
			get {return PathToReferencedRow.F;}
		}
		LAccessor _L;
		/// <summary>
		/// The "L" inks from this Path's "F"ields.
		/// </summary>
		public LAccessor L {
			get { if (_L==null) {_L = new LAccessor(this);} return _L;}
		}
		public PathToMeterReadingRow PathToReferencedRow {
			get {return (PathToMeterReadingRow)base.PathToReferencedRow;}
		}
		#endregion Structure Definition in Path

		internal PathToMeterReadingLink(DBI_PathToRow rootPath, DBI_Column c) : base(rootPath, c) {}
		// NewPathToRow is invariant with the construction of the table schema, only the columns chosen are variable
		protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
			return new PathToMeterReadingRow(rootTableSchema, columns);
		}
	} // PathToMeterReadingLink
	public class LinkToMeterReading {
		/// <summary>
		/// A path through the primary key Id column to set of columns in table MeterReading
		/// </summary>
		public readonly PathToMeterReadingRow Id;
		public LinkToMeterReading(DBI_Path referencing_path) {
			Id = new PathToMeterReadingRow(referencing_path.PathThroughLinkage(Schema.T.MeterReading.F.Id));
		}
	} // LinkToMeterReading
	[Invariant]
	public class PathToMeterAndReadingVariantsRow: DBI_PathToRow {
		#region Structure Definition in Path
		// Accessors expressing the "F"ields and "L"inks for this Path
		PathToMeterAndReadingVariantsRow.FAccessor _F;
		/// <summary>
		/// The "F"ields in this Path (equivalent to PathToReferencedRow.F, but with shorter notation)
		/// </summary>
		public PathToMeterAndReadingVariantsRow.FAccessor F {
			get {if (_F == null) {_F = new PathToMeterAndReadingVariantsRow.FAccessor(this);} return _F;}
		}
		[Invariant]
		public class FAccessor {
			readonly PathToMeterAndReadingVariantsRow _BasePath;
			public FAccessor(PathToMeterAndReadingVariantsRow basePath) {_BasePath=basePath;}
			public PathToField Id {get {if (_BasePath._Id==null) {_BasePath._Id = new PathToField(_BasePath, Schema.T.MeterAndReadingVariants.F.Id);} return _BasePath._Id;}}
			/// <summary>
			/// TableEnum is a plain field here; these paths do not interpret its value.
			/// </summary>
			public PathToField TableEnum {get {if (_BasePath._TableEnum==null) {_BasePath._TableEnum = new PathToField(_BasePath, Schema.T.MeterAndReadingVariants.F.TableEnum);} return _BasePath._TableEnum;}}
			public PathToField Code {get {if (_BasePath._Code==null) {_BasePath._Code = new PathToField(_BasePath, Schema.T.MeterAndReadingVariants.F.Code);} return _BasePath._Code;}}
			/// <summary>
			/// ParentID links this table back to itself, so paths can chain through parents to any
			/// depth; each step builds its objects lazily, so an unused chain costs nothing.
			/// </summary>
			public PathToMeterAndReadingVariantsLink ParentID {get {if (_BasePath._ParentID==null) {_BasePath._ParentID = new PathToMeterAndReadingVariantsLink(_BasePath, Schema.T.MeterAndReadingVariants.F.ParentID);} return _BasePath._ParentID;}}
			/// <summary>
			/// A row in this listing can link to a meter, to a meter reading, or to its parent,
			/// each through its own lazily built link path.
			/// </summary>
			public PathToMeterLink MeterID {get {if (_BasePath._MeterID==null) {_BasePath._MeterID = new PathToMeterLink(_BasePath, Schema.T.MeterAndReadingVariants.F.MeterID);} return _BasePath._MeterID;}}
			public PathToMeterReadingLink MeterReadingID {get {if (_BasePath._MeterReadingID==null) {_BasePath._MeterReadingID = new PathToMeterReadingLink(_BasePath, Schema.T.MeterAndReadingVariants.F.MeterReadingID);} return _BasePath._MeterReadingID;}}
		}
		PathToField _Id;
		PathToField _TableEnum;
		PathToField _Code;
		PathToMeterAndReadingVariantsLink _ParentID;
		PathToMeterLink _MeterID;
		PathToMeterReadingLink _MeterReadingID;
		#endregion Structure Definition in Path

		internal PathToMeterAndReadingVariantsRow(DBI_Table t, DBI_Column[] cols) : base(t, cols) {}
		internal PathToMeterAndReadingVariantsRow(DBI_Table t) : base(t) {}
		internal PathToMeterAndReadingVariantsRow(DBI_PathToRow p) : base(p) {}
	} // PathToMeterAndReadingVariantsRow

	[Invariant]
	public partial class PathToMeterAndReadingVariantsLink: DBI_Path {
		#region Structure Definition in Path
		// Accessors expressing the "F"ields and "L"inks for this Path
		/// <summary>
		/// The "F"ields in this Path (equivalent to PathToReferencedRow.F, but with shorter notation)
		/// </summary>
		public PathToMeterAndReadingVariantsRow.FAccessor F {
			get {return PathToReferencedRow.F;}
		}
		LAccessor _L;
		/// <summary>
		/// The "L" inks from this Path's "F"ields.
		/// </summary>
		public LAccessor L {
			get { if (_L==null) {_L = new LAccessor(this);} return _L;}
		}
		public PathToMeterAndReadingVariantsRow PathToReferencedRow {
			get {return (PathToMeterAndReadingVariantsRow)base.PathToReferencedRow;}
		}
		#endregion Structure Definition in Path

		/// <summary>
		/// Unlike the other link classes, this one declares no NewPathToRow override here, yet the
		/// PathToReferencedRow cast above still needs the row path to be a
		/// PathToMeterAndReadingVariantsRow.
		/// </summary>
		internal PathToMeterAndReadingVariantsLink(DBI_PathToRow rootPath, DBI_Column c) : base(rootPath, c) {}
	} // PathToMeterAndReadingVariantsLink
} // PathClass
	} // dsMB
} // Dalsavik.TelvaLix.Database
