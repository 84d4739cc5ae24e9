/*
 * Builds typed path objects for walking the dsMB schema from a table's row to its columns and,
 * through link columns, on to the rows those columns reference. Each PathTo…Row wraps a
 * DBI_PathToRow and holds one private cache field per column. Its FAccessor, created once per row
 * path, fills a cache field on first read and returns the same object on later reads: a
 * PathToField for a plain column, or a PathTo…Link for a column that references another table.
 * Each PathTo…Link wraps a DBI_Path over one link column, builds its typed target row through
 * NewPathToRow, and forwards F to that row, so chained navigation stays typed. The LinkTo… classes
 * start from an existing path and reach the target table through one of its named columns.
 */
using Dalsavik.Libraries;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.Database.Service;

namespace Dalsavik.TelvaLix.Database {
#pragma warning disable CA1707	// Remove the underscores from member name
#pragma warning disable CA1034	// This rule does not make any sense to me - since we use it to create a hierarchical namespace of the path along some links for IntelliSense completion support.
	public partial class dsMB : XAFDataSet {
		public partial class PathClass {
			public partial class PathToWorkOrderTemplateRow : DBI_PathToRow {
				public partial class FAccessor {
					/// <summary>
					/// ProjectID, WorkOrderPriorityID and CloseCodeID are link columns, so they
					/// return link paths that can be followed on to the referenced table. The
					/// remaining members return PathToField. Every getter stores its result on
					/// _BasePath, the row path this accessor was made for, so reading a member
					/// twice returns the same path object and not a new one.
					/// </summary>
					public PathClass.PathToProjectLink ProjectID { get { if (_BasePath._ProjectID == null) _BasePath._ProjectID = new PathClass.PathToProjectLink(_BasePath, dsMB.Schema.T.WorkOrderTemplate.F.ProjectID); return _BasePath._ProjectID; } }
					public PathClass.PathToWorkOrderPriorityLink WorkOrderPriorityID { get { if (_BasePath._WorkOrderPriorityID == null) _BasePath._WorkOrderPriorityID = new PathClass.PathToWorkOrderPriorityLink(_BasePath, dsMB.Schema.T.WorkOrderTemplate.F.WorkOrderPriorityID); return _BasePath._WorkOrderPriorityID; } }
					public PathClass.PathToCloseCodeLink CloseCodeID { get { if (_BasePath._CloseCodeID == null) _BasePath._CloseCodeID = new PathClass.PathToCloseCodeLink(_BasePath, dsMB.Schema.T.WorkOrderTemplate.F.CloseCodeID); return _BasePath._CloseCodeID; } }
					/// <summary>
					/// From here to the end of the accessor every column is a plain value. The
					/// second constructor argument ties each path to its WorkOrderTemplate schema
					/// column, so a getter that used the wrong column would still compile.
					/// </summary>
					public PathClass.PathToField Duration { get { if (_BasePath._Duration == null) _BasePath._Duration = new PathClass.PathToField(_BasePath, dsMB.Schema.T.WorkOrderTemplate.F.Duration); return _BasePath._Duration; } }
					public PathClass.PathToField GenerateLeadTime { get { if (_BasePath._GenerateLeadTime == null) _BasePath._GenerateLeadTime = new PathClass.PathToField(_BasePath, dsMB.Schema.T.WorkOrderTemplate.F.GenerateLeadTime); return _BasePath._GenerateLeadTime; } }
					public PathClass.PathToField Downtime { get { if (_BasePath._Downtime == null) _BasePath._Downtime = new PathClass.PathToField(_BasePath, dsMB.Schema.T.WorkOrderTemplate.F.Downtime); return _BasePath._Downtime; } }
					public PathClass.PathToField SelectPrintFlag { get { if (_BasePath._SelectPrintFlag == null) _BasePath._SelectPrintFlag = new PathClass.PathToField(_BasePath, dsMB.Schema.T.WorkOrderTemplate.F.SelectPrintFlag); return _BasePath._SelectPrintFlag; } }
					public PathClass.PathToField DemandCount { get { if (_BasePath._DemandCount == null) _BasePath._DemandCount = new PathClass.PathToField(_BasePath, dsMB.Schema.T.WorkOrderTemplate.F.DemandCount); return _BasePath._DemandCount; } }
				}
			}
			/// <summary>
			/// Typed path across a link column into WorkOrderTemplate; it adds L and a typed F and
			/// row on top of DBI_Path.
			/// </summary>
			[Invariant]
			public class PathToWorkOrderTemplateLink : DBI_Path {
				/// <summary>
				/// Stays null until L is first read; after that the same LAccessor is returned for
				/// the life of this link path.
				/// </summary>
				LAccessor _L;
				public LAccessor L { get { if (_L == null) _L = new LAccessor(this); return _L; } }
				/// <summary>
				/// Holds no cache of its own. Field paths reached through the link are cached on
				/// the referenced row path, so x.F.Duration and x.PathToReferencedRow.F.Duration
				/// give the same object.
				/// </summary>
				public PathToWorkOrderTemplateRow.FAccessor F { get { return PathToReferencedRow.F; } }
				/// <summary>
				/// Hides the base property with a typed version. The cast expects the base row path
				/// to be a PathToWorkOrderTemplateRow, which is the type NewPathToRow below creates
				/// for this link.
				/// </summary>
				public new PathToWorkOrderTemplateRow PathToReferencedRow { get { return (PathToWorkOrderTemplateRow)base.PathToReferencedRow; } }
				/// <summary>
				/// rootPath is the row path that owns the link column c. FAccessor getters call
				/// this with their own row path and the matching schema column.
				/// </summary>
				internal PathToWorkOrderTemplateLink(DBI_PathToRow rootPath, DBI_Column c) : base(rootPath, c) { }
				/// <summary>
				/// Factory the base DBI_Path uses to build the row at the far end of the link.
				/// Returning the typed row here is what lets PathToReferencedRow and F expose
				/// WorkOrderTemplate members.
				/// </summary>
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
					return new PathToWorkOrderTemplateRow(rootTableSchema, columns);
				}
			}
			/// <summary>
			/// Reaches WorkOrderTemplate from an existing path by way of one of its columns, not by
			/// way of a link column on the source row.
			/// </summary>
			public class LinkToWorkOrderTemplate {
				public readonly PathToWorkOrderTemplateRow Id;
				public LinkToWorkOrderTemplate(DBI_Path referencing_path) {
					// Only Id is exposed, so this class gives a single route into the table,
					// through its Id column.
					Id = new PathToWorkOrderTemplateRow(referencing_path.PathThroughLinkage(dsMB.Schema.T.WorkOrderTemplate.F.Id));
				}
			}
			/// <summary>
			/// Row path for LocationDerivationsAndItemLocations. The fields below stay null until
			/// the matching FAccessor member is first read.
			/// </summary>
			[Invariant]
			public class PathToLocationDerivationsAndItemLocationsRow : DBI_PathToRow {
				/// <summary>
				/// Created by F on first use; the accessor reads and writes the cache fields of
				/// this row path through its _BasePath reference.
				/// </summary>
				FAccessor _F;
				PathToField _Id;
				PathToField _TableEnum;
				/// <summary>
				/// ContainingLocationID and LocationID both point at Location, but each has its own
				/// cache field, so the two columns never share one path object.
				/// </summary>
				PathToLocationLink _ContainingLocationID;
				PathToLocationLink _LocationID;
				PathToItemLocationLink _ItemLocationID;
				public FAccessor F { get { if (_F == null) _F = new FAccessor(this); return _F; } }
				/// <summary>
				/// The three constructors pass their arguments straight to DBI_PathToRow. The
				/// overload taking a table and a column array is the one the link class's
				/// NewPathToRow calls.
				/// </summary>
				internal PathToLocationDerivationsAndItemLocationsRow(DBI_Table t, DBI_Column[] cols)
					: base(t, cols) { }
				internal PathToLocationDerivationsAndItemLocationsRow(DBI_Table t)
					: base(t) { }
				internal PathToLocationDerivationsAndItemLocationsRow(DBI_PathToRow p)
					: base(p) { }
				/// <summary>
				/// Holds no field paths itself; every getter writes into the owning row path, so
				/// all reads made through one row path share the same cache.
				/// </summary>
				[Invariant]
				public class FAccessor {
					/// <summary>
					/// Set once in the constructor. It is the only state this accessor has.
					/// </summary>
					readonly PathToLocationDerivationsAndItemLocationsRow _BasePath;
					public FAccessor(PathToLocationDerivationsAndItemLocationsRow basePath) {
						_BasePath = basePath;
					}
					public PathToField Id { get { if (_BasePath._Id == null) _BasePath._Id = new PathToField(_BasePath, dsMB.Schema.T.LocationDerivationsAndItemLocations.F.Id); return _BasePath._Id; } }
					public PathToField TableEnum { get { if (_BasePath._TableEnum == null) _BasePath._TableEnum = new PathToField(_BasePath, dsMB.Schema.T.LocationDerivationsAndItemLocations.F.TableEnum); return _BasePath._TableEnum; } }
					public PathToLocationLink ContainingLocationID { get { if (_BasePath._ContainingLocationID == null) _BasePath._ContainingLocationID = new PathToLocationLink(_BasePath, dsMB.Schema.T.LocationDerivationsAndItemLocations.F.ContainingLocationID); return _BasePath._ContainingLocationID; } }
					public PathToLocationLink LocationID { get { if (_BasePath._LocationID == null) _BasePath._LocationID = new PathToLocationLink(_BasePath, dsMB.Schema.T.LocationDerivationsAndItemLocations.F.LocationID); return _BasePath._LocationID; } }
					/// <summary>
					/// Unlike the two Location columns above, this link leads to ItemLocation, so
					/// it gets a different link path type.
					/// </summary>
					public PathToItemLocationLink ItemLocationID { get { if (_BasePath._ItemLocationID == null) _BasePath._ItemLocationID = new PathToItemLocationLink(_BasePath, dsMB.Schema.T.LocationDerivationsAndItemLocations.F.ItemLocationID); return _BasePath._ItemLocationID; } }
				}
			}
			/// <summary>
			/// Same shape as the WorkOrderTemplate link. The F forwarding and the cast in
			/// PathToReferencedRow both depend on NewPathToRow below returning this table's row
			/// type.
			/// </summary>
			[Invariant]
			public class PathToLocationDerivationsAndItemLocationsLink : DBI_Path {
				LAccessor _L;
				public LAccessor L { get { if (_L == null) _L = new LAccessor(this); return _L; } }
				public PathToLocationDerivationsAndItemLocationsRow.FAccessor F { get { return PathToReferencedRow.F; } }
				public new PathToLocationDerivationsAndItemLocationsRow PathToReferencedRow { get { return (PathToLocationDerivationsAndItemLocationsRow)base.PathToReferencedRow; } }
				internal PathToLocationDerivationsAndItemLocationsLink(DBI_PathToRow rootPath, DBI_Column c) : base(rootPath, c) { }
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
					return new PathToLocationDerivationsAndItemLocationsRow(rootTableSchema, columns);
				}
			}
			public class LinkToLocationDerivationsAndItemLocations {
				public readonly PathToLocationDerivationsAndItemLocationsRow Id;
				public LinkToLocationDerivationsAndItemLocations(DBI_Path referencing_path) {
					// The path passed in is only read here. The row path is built from
					// PathThroughLinkage on the Id column of the target table.
					Id = new PathToLocationDerivationsAndItemLocationsRow(referencing_path.PathThroughLinkage(dsMB.Schema.T.LocationDerivationsAndItemLocations.F.Id));
				}
			}
			/// <summary>
			/// Row path for PermanentStorage: Id and Rank are plain columns, and RelativeLocationID
			/// links on to RelativeLocation.
			/// </summary>
			[Invariant]
			public class PathToPermanentStorageRow : DBI_PathToRow {
				FAccessor _F;
				PathToField _Id;
				PathToRelativeLocationLink _RelativeLocationID;
				PathToField _Rank;
				public FAccessor F { get { if (_F == null) _F = new FAccessor(this); return _F; } }
				internal PathToPermanentStorageRow(DBI_Table t, DBI_Column[] cols)
					: base(t, cols) { }
				internal PathToPermanentStorageRow(DBI_Table t)
					: base(t) { }
				internal PathToPermanentStorageRow(DBI_PathToRow p)
					: base(p) { }
				[Invariant]
				public class FAccessor {
					readonly PathToPermanentStorageRow _BasePath;
					public FAccessor(PathToPermanentStorageRow basePath) {
						_BasePath = basePath;
					}
					public PathToField Id { get { if (_BasePath._Id == null) _BasePath._Id = new PathToField(_BasePath, dsMB.Schema.T.PermanentStorage.F.Id); return _BasePath._Id; } }
					/// <summary>
					/// Returns a link path, so callers can go on through RelativeLocationID into
					/// the referenced RelativeLocation row.
					/// </summary>
					public PathToRelativeLocationLink RelativeLocationID { get { if (_BasePath._RelativeLocationID == null) _BasePath._RelativeLocationID = new PathToRelativeLocationLink(_BasePath, dsMB.Schema.T.PermanentStorage.F.RelativeLocationID); return _BasePath._RelativeLocationID; } }
					public PathToField Rank { get { if (_BasePath._Rank == null) _BasePath._Rank = new PathToField(_BasePath, dsMB.Schema.T.PermanentStorage.F.Rank); return _BasePath._Rank; } }
				}
			}
			/// <summary>
			/// Link path into PermanentStorage; F and the typed row come from the row that
			/// NewPathToRow builds.
			/// </summary>
			[Invariant]
			public class PathToPermanentStorageLink : DBI_Path {
				LAccessor _L;
				public LAccessor L { get { if (_L == null) _L = new LAccessor(this); return _L; } }
				public PathToPermanentStorageRow.FAccessor F { get { return PathToReferencedRow.F; } }
				public new PathToPermanentStorageRow PathToReferencedRow { get { return (PathToPermanentStorageRow)base.PathToReferencedRow; } }
				internal PathToPermanentStorageLink(DBI_PathToRow rootPath, DBI_Column c) : base(rootPath, c) { }
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
					return new PathToPermanentStorageRow(rootTableSchema, columns);
				}
			}
			/// <summary>
			/// Gives two separate routes into PermanentStorage from one referencing path, one
			/// through each named column.
			/// </summary>
			public class LinkToPermanentStorage {
				public readonly PathToPermanentStorageRow Id;
				public readonly PathToPermanentStorageRow RelativeLocationID;
				public LinkToPermanentStorage(DBI_Path referencing_path) {
					Id = new PathToPermanentStorageRow(referencing_path.PathThroughLinkage(dsMB.Schema.T.PermanentStorage.F.Id));
					// Built with a different column from Id, so these two fields are separate row
					// paths even though they reach the same table.
					RelativeLocationID = new PathToPermanentStorageRow(referencing_path.PathThroughLinkage(dsMB.Schema.T.PermanentStorage.F.RelativeLocationID));
				}
			}
			/// <summary>
			/// Same layout as the PermanentStorage row path without Rank: a plain Id and one link
			/// to RelativeLocation.
			/// </summary>
			[Invariant]
			public class PathToPlainRelativeLocationRow : DBI_PathToRow {
				FAccessor _F;
				PathToField _Id;
				PathToRelativeLocationLink _RelativeLocationID;
				public FAccessor F { get { if (_F == null) _F = new FAccessor(this); return _F; } }
				internal PathToPlainRelativeLocationRow(DBI_Table t, DBI_Column[] cols)
					: base(t, cols) { }
				internal PathToPlainRelativeLocationRow(DBI_Table t)
					: base(t) { }
				internal PathToPlainRelativeLocationRow(DBI_PathToRow p)
					: base(p) { }
				[Invariant]
				public class FAccessor {
					readonly PathToPlainRelativeLocationRow _BasePath;
					public FAccessor(PathToPlainRelativeLocationRow basePath) {
						_BasePath = basePath;
					}
					public PathToField Id { get { if (_BasePath._Id == null) _BasePath._Id = new PathToField(_BasePath, dsMB.Schema.T.PlainRelativeLocation.F.Id); return _BasePath._Id; } }
					/// <summary>
					/// Separate from the PermanentStorage member of the same name; each row path
					/// type keeps its own cache and its own schema column.
					/// </summary>
					public PathToRelativeLocationLink RelativeLocationID { get { if (_BasePath._RelativeLocationID == null) _BasePath._RelativeLocationID = new PathToRelativeLocationLink(_BasePath, dsMB.Schema.T.PlainRelativeLocation.F.RelativeLocationID); return _BasePath._RelativeLocationID; } }
				}
			}
			/// <summary>
			/// Link path into PlainRelativeLocation, built the same way as the other link classes
			/// here.
			/// </summary>
			[Invariant]
			public class PathToPlainRelativeLocationLink : DBI_Path {
				LAccessor _L;
				public LAccessor L { get { if (_L == null) _L = new LAccessor(this); return _L; } }
				public PathToPlainRelativeLocationRow.FAccessor F { get { return PathToReferencedRow.F; } }
				public new PathToPlainRelativeLocationRow PathToReferencedRow { get { return (PathToPlainRelativeLocationRow)base.PathToReferencedRow; } }
				internal PathToPlainRelativeLocationLink(DBI_PathToRow rootPath, DBI_Column c) : base(rootPath, c) { }
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
					return new PathToPlainRelativeLocationRow(rootTableSchema, columns);
				}
			}
			/// <summary>
			/// Like LinkToPermanentStorage, this exposes routes through both Id and
			/// RelativeLocationID, each built when the object is constructed.
			/// </summary>
			public class LinkToPlainRelativeLocation {
				public readonly PathToPlainRelativeLocationRow Id;
				public readonly PathToPlainRelativeLocationRow RelativeLocationID;
				public LinkToPlainRelativeLocation(DBI_Path referencing_path) {
					Id = new PathToPlainRelativeLocationRow(referencing_path.PathThroughLinkage(dsMB.Schema.T.PlainRelativeLocation.F.Id));
					RelativeLocationID = new PathToPlainRelativeLocationRow(referencing_path.PathThroughLinkage(dsMB.Schema.T.PlainRelativeLocation.F.RelativeLocationID));
				}
			}
			/// <summary>
			/// Row path for PostalAddress. Of its ten column caches, LocationID alone is a link;
			/// the rest end in PathToField.
			/// </summary>
			[Invariant]
			public class PathToPostalAddressRow : DBI_PathToRow {
				FAccessor _F;
				PathToField _Id;
				PathToField _Code;
				PathToField _Address1;
				PathToField _Address2;
				PathToField _City;
				PathToField _Territory;
				PathToField _Country;
				PathToField _PostalCode;
				PathToField _Hidden;
				PathToLocationLink _LocationID;
				/// <summary>
				/// Built on first read, so a row path that is never navigated carries only null
				/// cache fields.
				/// </summary>
				public FAccessor F { get { if (_F == null) _F = new FAccessor(this); return _F; } }
				internal PathToPostalAddressRow(DBI_Table t, DBI_Column[] cols)
					: base(t, cols) { }
				internal PathToPostalAddressRow(DBI_Table t)
					: base(t) { }
				internal PathToPostalAddressRow(DBI_PathToRow p)
					: base(p) { }
				[Invariant]
				public class FAccessor {
					readonly PathToPostalAddressRow _BasePath;
					public FAccessor(PathToPostalAddressRow basePath) {
						_BasePath = basePath;
					}
					/// <summary>
					/// Each getter here follows one pattern: check the cache field on _BasePath,
					/// create the path once with the PostalAddress schema column, and return the
					/// cached object.
					/// </summary>
					public PathToField Id { get { if (_BasePath._Id == null) _BasePath._Id = new PathToField(_BasePath, dsMB.Schema.T.PostalAddress.F.Id); return _BasePath._Id; } }
					public PathToField Code { get { if (_BasePath._Code == null) _BasePath._Code = new PathToField(_BasePath, dsMB.Schema.T.PostalAddress.F.Code); return _BasePath._Code; } }
					public PathToField Address1 { get { if (_BasePath._Address1 == null) _BasePath._Address1 = new PathToField(_BasePath, dsMB.Schema.T.PostalAddress.F.Address1); return _BasePath._Address1; } }
					public PathToField Address2 { get { if (_BasePath._Address2 == null) _BasePath._Address2 = new PathToField(_BasePath, dsMB.Schema.T.PostalAddress.F.Address2); return _BasePath._Address2; } }
					public PathToField City { get { if (_BasePath._City == null) _BasePath._City = new PathToField(_BasePath, dsMB.Schema.T.PostalAddress.F.City); return _BasePath._City; } }
					public PathToField Territory { get { if (_BasePath._Territory == null) _BasePath._Territory = new PathToField(_BasePath, dsMB.Schema.T.PostalAddress.F.Territory); return _BasePath._Territory; } }
					public PathToField Country { get { if (_BasePath._Country == null) _BasePath._Country = new PathToField(_BasePath, dsMB.Schema.T.PostalAddress.F.Country); return _BasePath._Country; } }
					public PathToField PostalCode { get { if (_BasePath._PostalCode == null) _BasePath._PostalCode = new PathToField(_BasePath, dsMB.Schema.T.PostalAddress.F.PostalCode); return _BasePath._PostalCode; } }
					public PathToField Hidden { get { if (_BasePath._Hidden == null) _BasePath._Hidden = new PathToField(_BasePath, dsMB.Schema.T.PostalAddress.F.Hidden); return _BasePath._Hidden; } }
					/// <summary>
					/// The only member of this accessor that leads on to another table, here
					/// Location.
					/// </summary>
					public PathToLocationLink LocationID { get { if (_BasePath._LocationID == null) _BasePath._LocationID = new PathToLocationLink(_BasePath, dsMB.Schema.T.PostalAddress.F.LocationID); return _BasePath._LocationID; } }
				}
			}
			/// <summary>
			/// Link path into PostalAddress; reading F on it gives the PostalAddress accessor of
			/// the referenced row path.
			/// </summary>
			[Invariant]
			public class PathToPostalAddressLink : DBI_Path {
				LAccessor _L;
				public LAccessor L { get { if (_L == null) _L = new LAccessor(this); return _L; } }
				public PathToPostalAddressRow.FAccessor F { get { return PathToReferencedRow.F; } }
				public new PathToPostalAddressRow PathToReferencedRow { get { return (PathToPostalAddressRow)base.PathToReferencedRow; } }
				internal PathToPostalAddressLink(DBI_PathToRow rootPath, DBI_Column c) : base(rootPath, c) { }
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
					return new PathToPostalAddressRow(rootTableSchema, columns);
				}
			}
			/// <summary>
			/// A single route into PostalAddress through its Id column, built once in the
			/// constructor.
			/// </summary>
			public class LinkToPostalAddress {
				public readonly PathToPostalAddressRow Id;
				public LinkToPostalAddress(DBI_Path referencing_path) {
					Id = new PathToPostalAddressRow(referencing_path.PathThroughLinkage(dsMB.Schema.T.PostalAddress.F.Id));
				}
			}
			[Invariant]
			public partial class PathToTemplateTemporaryStorageRow : DBI_PathToRow {
				/// <summary>
				/// Same lazy pattern as the other row paths: the accessor and every column path
				/// stay null until first read.
				/// </summary>
				FAccessor _F;
				PathToField _Id;
				/// <summary>
				/// Both columns link to Location, with separate cache fields so each column keeps
				/// its own path object.
				/// </summary>
				PathToLocationLink _ContainingLocationID;
				PathToLocationLink _LocationID;
				/// <summary>
				/// Typed as the WorkOrderTemplate link above, so navigation from this row can go on
				/// into the WorkOrderTemplate columns.
				/// </summary>
				PathToWorkOrderTemplateLink _WorkOrderTemplateID;
				public FAccessor F { get { if (_F == null) _F = new FAccessor(this); return _F; } }
				/// <summary>
				/// These constructors mirror the ones on the other row paths and pass their
				/// arguments unchanged to DBI_PathToRow.
				/// </summary>
				internal PathToTemplateTemporaryStorageRow(DBI_Table t, DBI_Column[] cols)
					: base(t, cols) { }
				internal PathToTemplateTemporaryStorageRow(DBI_Table t)
					: base(t) { }
				internal PathToTemplateTemporaryStorageRow(DBI_PathToRow p)
					: base(p) { }
			}
		}
	}
#pragma warning restore CA1034
#pragma warning restore CA1707
}
