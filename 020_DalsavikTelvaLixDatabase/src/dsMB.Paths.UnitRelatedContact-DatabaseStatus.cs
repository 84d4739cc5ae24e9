/*
 * Builds typed navigation paths over the database schema for the UnitRelatedContact, Relationship,
 * ContactFunctions and DatabaseStatus tables. Each PathToXRow holds one cache slot per column and
 * exposes those slots through an FAccessor, which creates each column path on first read and
 * stores it back on the row. Each PathToXLink wraps a DBI_Path through a referencing column,
 * builds its target row through NewPathToRow, and forwards F to that row, so callers can go from a
 * link straight into the referenced table's columns. The LinkToX classes work the other way: they
 * turn a referencing path into row paths keyed on the target table's identifying columns.
 */
using System;
using System.Data.SqlTypes;
using System.Xml.Schema;

using Dalsavik.Libraries;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.DBILibrary.MSSql;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.Database.Layout;

namespace Dalsavik.TelvaLix.Database {
	public partial class dsMB : XAFDataSet {
		#region Path and Link access
		/// <summary>
		/// A collection of classes that represent the paths to tables from a given table and long links between them.
		/// </summary>
		public partial class PathClass {
			public partial class PathToUnitRelatedContactRow : DBI_PathToRow {
				public partial class FAccessor {
					/// <summary>
					/// Builds the link path for the ContactID column on first read and caches it on
					/// the owning row path. Every later read returns the same PathToContactLink
					/// instance instead of a new one.
					/// </summary>
					public PathToContactLink ContactID {
						get {
							if (_BasePath._ContactID == null) {
								_BasePath._ContactID = new PathToContactLink(_BasePath, Schema.T.UnitRelatedContact.F.ContactID);
							}
							return _BasePath._ContactID;
						}
					}
				}
			}
			/// <summary>
			/// A PathToReferencingLinkage from a UnitRelatedContact table to a PathToUnitRelatedContactRow.
			/// </summary>
			[Invariant]
			public class PathToUnitRelatedContactLink : DBI_Path {
				/// <summary>
				/// Holds the LAccessor for this link. It is built from this path on the first read
				/// of L and reused afterwards.
				/// </summary>
				LAccessor _L;
				public LAccessor L {
					get {
						if (_L == null)
							_L = new LAccessor(this);
						return _L;
					}
				}
				/// <summary>
				/// Saves callers the row step: link.F.X is the same as
				/// link.PathToReferencedRow.F.X.
				/// </summary>
				public PathToUnitRelatedContactRow.FAccessor F {
					get {
						return PathToReferencedRow.F;
					}
				}
				/// <summary>
				/// Narrows the base class's untyped referenced row to PathToUnitRelatedContactRow.
				/// The cast holds for rows made by NewPathToRow below, which only creates this
				/// type; a row of any other type would make it throw InvalidCastException.
				/// </summary>
				public PathToUnitRelatedContactRow PathToReferencedRow {
					get {
						return (PathToUnitRelatedContactRow)base.PathToReferencedRow;
					}
				}
				/// <summary>
				/// Internal, so links are created inside this assembly, for example by the
				/// FAccessor properties, from the row path that owns the referencing column c.
				/// </summary>
				internal PathToUnitRelatedContactLink(DBI_PathToRow rootPath, DBI_Column c) : base(rootPath, c) { }
				/// <summary>
				/// Factory override that returns the concrete row type for the table at the far end
				/// of the link. It must stay in step with the cast in PathToReferencedRow for that
				/// cast to succeed.
				/// </summary>
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
					return new PathToUnitRelatedContactRow(rootTableSchema, columns);
				}
			}
			/// <summary>
			/// A Collection of PathTo ... Columns on UnitRelatedContacts that are referencing a specific row.
			/// </summary>
			public class LinkToUnitRelatedContact {
				/// <summary>
				/// Path to the UnitRelatedContact row that the referencing path reaches through the
				/// Id column. It is set once in the constructor and, being readonly, never
				/// reassigned.
				/// </summary>
				public readonly PathToUnitRelatedContactRow Id;
				/// <summary>
				/// Follows referencing_path through the linkage on UnitRelatedContact.Id, then
				/// wraps the resulting row path using the row class's constructor overload that
				/// takes an existing DBI_PathToRow.
				/// </summary>
				public LinkToUnitRelatedContact(DBI_Path referencing_path) {
					Id = new PathToUnitRelatedContactRow(referencing_path.PathThroughLinkage(Schema.T.UnitRelatedContact.F.Id));
				}
			}


			/// <summary>
			/// Row path for the Relationship table. Its column paths all start null and are filled
			/// in one at a time as the FAccessor properties are read.
			/// </summary>
			[Invariant]
			public class PathToRelationshipRow : DBI_PathToRow {
				#region references to other tables
				#endregion
				#region path to this table
				/// <summary>
				/// Holds no cache of its own, only the back reference. The cached paths live in the
				/// row's private fields, which this nested class can reach because a nested C# type
				/// sees its container's private members.
				/// </summary>
				[Invariant]
				public class FAccessor {
					/// <summary>
					/// basePath is the row whose cache this accessor fills. The row's F getter
					/// passes itself in here, so each accessor is bound to exactly one row.
					/// </summary>
					public FAccessor(PathToRelationshipRow basePath) {
						this._BasePath = basePath;
					}
					readonly PathToRelationshipRow _BasePath;

					/// <summary>
					/// Example: the first read of F.Id finds _Id null, builds a PathToField over
					/// Relationship.Id and stores it. A second read finds _Id set and returns that
					/// same object, so comparing the two results by reference gives true.
					/// </summary>
					public PathToField Id {
						get {
							if (_BasePath._Id == null) {
								_BasePath._Id = new PathToField(_BasePath, Schema.T.Relationship.F.Id);
							}
							return _BasePath._Id;
						}
					}
					/// <summary>
					/// Unique identifier for the Relationship.
					/// A short string to identify the Relationship
					/// </summary>
					public PathToField Code {
						get {
							if (_BasePath._Code == null) {
								_BasePath._Code = new PathToField(_BasePath, Schema.T.Relationship.F.Code);
							}
							return _BasePath._Code;
						}
					}
					public PathToField Desc {
						get {
							if (_BasePath._Desc == null) {
								_BasePath._Desc = new PathToField(_BasePath, Schema.T.Relationship.F.Desc);
							}
							return _BasePath._Desc;
						}
					}
					/// <summary>Long description
					/// </summary>
					public PathToField Comment {
						get {
							if (_BasePath._Comment == null) {
								_BasePath._Comment = new PathToField(_BasePath, Schema.T.Relationship.F.Comment);
							}
							return _BasePath._Comment;
						}
					}
					/// <summary>
					/// A brief name to plug into a phrase which means "B is related to A via this relationship".
					/// </summary>
					public PathToField BAsRelatedToAPhrase {
						get {
							if (_BasePath._BAsRelatedToAPhrase == null) {
								_BasePath._BAsRelatedToAPhrase = new PathToField(_BasePath, Schema.T.Relationship.F.BAsRelatedToAPhrase);
							}
							return _BasePath._BAsRelatedToAPhrase;
						}
					}
					/// <summary>
					/// A brief name to plug into a phrase which means "A is related to B via this relationship".
					/// </summary>
					public PathToField AAsRelatedToBPhrase {
						get {
							if (_BasePath._AAsRelatedToBPhrase == null) {
								_BasePath._AAsRelatedToBPhrase = new PathToField(_BasePath, Schema.T.Relationship.F.AAsRelatedToBPhrase);
							}
							return _BasePath._AAsRelatedToBPhrase;
						}
					}
					/// <summary>
					/// The "Type" of an A in this relationship.
					/// </summary>
					public PathToField AType {
						get {
							if (_BasePath._AType == null) {
								_BasePath._AType = new PathToField(_BasePath, Schema.T.Relationship.F.AType);
							}
							return _BasePath._AType;
						}
					}
					/// <summary>
					/// The "Type" of a B in this relationship.
					/// </summary>
					public PathToField BType {
						get {
							if (_BasePath._BType == null) {
								_BasePath._BType = new PathToField(_BasePath, Schema.T.Relationship.F.BType);
							}
							return _BasePath._BType;
						}
					}
				}
				/// <summary>
				/// One cache slot per Relationship column, each null until its FAccessor property
				/// is first read. The slots sit on the row rather than on the accessor, so the
				/// cache lives as long as the row path.
				/// </summary>
				PathToField _Id;
				PathToField _Code;
				PathToField _Desc;
				PathToField _Comment;
				PathToField _BAsRelatedToAPhrase;
				PathToField _AAsRelatedToBPhrase;
				PathToField _AType;
				PathToField _BType;
				#endregion
				#region Paths through to this table
				/// <summary>
				/// Cached accessor. Because it is created on demand, a row path that is never asked
				/// for its columns never allocates one.
				/// </summary>
				FAccessor _F;
				public FAccessor F {
					get {
						if (_F == null)
							_F = new FAccessor(this);
						return _F;
					}
				}

				#endregion
				#region LinkTo interface
				/// <summary>
				/// Builds the row path from a table plus a column list.
				/// PathToRelationshipLink.NewPathToRow calls this overload.
				/// </summary>
				internal PathToRelationshipRow(DBI_Table t, DBI_Column[] cols) : base(t, cols) { }
				/// <summary>
				/// Builds a row path rooted at table t with no column list.
				/// </summary>
				internal PathToRelationshipRow(DBI_Table t): base(t) { }
				/// <summary>
				/// Wraps an existing path to a row. LinkToRelationship uses this with the result of
				/// PathThroughLinkage.
				/// </summary>
				internal PathToRelationshipRow (DBI_PathToRow p) : base(p) { }

				#endregion
			}
			/// <summary>
			/// A PathToReferencingLinkage from a Relationship table to a PathToRelationshipRow.
			/// </summary>
			[Invariant]
			public class PathToRelationshipLink : DBI_Path {
				/// <summary>
				/// Same on-demand LAccessor as the other link classes, bound here to this
				/// Relationship link.
				/// </summary>
				LAccessor _L;
				public LAccessor L {
					get {
						if (_L == null)
							_L = new LAccessor(this);
						return _L;
					}
				}
				/// <summary>
				/// Forwards to the referenced Relationship row, so link.F.Code gives the Code
				/// column of the row the link points at.
				/// </summary>
				public PathToRelationshipRow.FAccessor F {
					get {
						return PathToReferencedRow.F;
					}
				}
				/// <summary>
				/// The cast to PathToRelationshipRow holds for rows produced by NewPathToRow below.
				/// </summary>
				public PathToRelationshipRow PathToReferencedRow {
					get {
						return (PathToRelationshipRow)base.PathToReferencedRow;
					}
				}
				internal PathToRelationshipLink(DBI_PathToRow rootPath, DBI_Column c) : base(rootPath, c) { }
				/// <summary>
				/// Must return a PathToRelationshipRow, because the typed PathToReferencedRow
				/// getter casts to that type.
				/// </summary>
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
					return new PathToRelationshipRow(rootTableSchema, columns);
				}
			}
			/// <summary>
			/// A Collection of PathTo Columns on Relationships that are referencing a specific row.
			/// </summary>
			public class LinkToRelationship {
				/// <summary>
				/// Relationship offers two identifying columns here, Id and Code, so a referencing
				/// path can be followed through either one.
				/// </summary>
				public readonly PathToRelationshipRow Id;
				public readonly PathToRelationshipRow Code;
				public LinkToRelationship(DBI_Path referencing_path) {
					// Each PathThroughLinkage result is wrapped in its own PathToRelationshipRow,
					// so Id and Code are independent objects even though both lead into the
					// Relationship table.
					Id = new PathToRelationshipRow(referencing_path.PathThroughLinkage(Schema.T.Relationship.F.Id));
					Code = new PathToRelationshipRow(referencing_path.PathThroughLinkage(Schema.T.Relationship.F.Code));
				}
			}


			/// <summary>
			/// Row path for ContactFunctions. Unlike Relationship, most of its columns are
			/// references, so most of its cache slots hold typed link paths rather than plain
			/// PathToField objects.
			/// </summary>
			[Invariant]
			public class PathToContactFunctionsRow : DBI_PathToRow {
				#region references to other tables
				#endregion
				#region path to this table
				/// <summary>
				/// Mixes plain field paths (Id, TableEnum) with link paths. Reading a link property
				/// returns a PathToXLink for the table that column references.
				/// </summary>
				[Invariant]
				public class FAccessor {
					public FAccessor(PathToContactFunctionsRow basePath) {
						this._BasePath = basePath;
					}
					readonly PathToContactFunctionsRow _BasePath;

					public PathToField Id {
						get {
							if (_BasePath._Id == null) {
								_BasePath._Id = new PathToField(_BasePath, Schema.T.ContactFunctions.F.Id);
							}
							return _BasePath._Id;
						}
					}
					public PathToField TableEnum {
						get {
							if (_BasePath._TableEnum == null) {
								_BasePath._TableEnum = new PathToField(_BasePath, Schema.T.ContactFunctions.F.TableEnum);
							}
							return _BasePath._TableEnum;
						}
					}
					/// <summary>
					/// ParentContactID and ContactID both lead to the Contact table, but through
					/// different columns. They therefore use separate cache slots and produce
					/// separate link objects.
					/// </summary>
					public PathToContactLink ParentContactID {
						get {
							if (_BasePath._ParentContactID == null) {
								_BasePath._ParentContactID = new PathToContactLink(_BasePath, Schema.T.ContactFunctions.F.ParentContactID);
							}
							return _BasePath._ParentContactID;
						}
					}
					public PathToContactLink ContactID {
						get {
							if (_BasePath._ContactID == null) {
								_BasePath._ContactID = new PathToContactLink(_BasePath, Schema.T.ContactFunctions.F.ContactID);
							}
							return _BasePath._ContactID;
						}
					}
					/// <summary>
					/// Each remaining ID property follows the same pattern, with the link type
					/// chosen to match the table its column references. For example, RequestorID
					/// yields a PathToRequestorLink.
					/// </summary>
					public PathToRequestorLink RequestorID {
						get {
							if (_BasePath._RequestorID == null) {
								_BasePath._RequestorID = new PathToRequestorLink(_BasePath, Schema.T.ContactFunctions.F.RequestorID);
							}
							return _BasePath._RequestorID;
						}
					}
					public PathToBillableRequestorLink BillableRequestorID {
						get {
							if (_BasePath._BillableRequestorID == null) {
								_BasePath._BillableRequestorID = new PathToBillableRequestorLink(_BasePath, Schema.T.ContactFunctions.F.BillableRequestorID);
							}
							return _BasePath._BillableRequestorID;
						}
					}
					public PathToEmployeeLink EmployeeID {
						get {
							if (_BasePath._EmployeeID == null) {
								_BasePath._EmployeeID = new PathToEmployeeLink(_BasePath, Schema.T.ContactFunctions.F.EmployeeID);
							}
							return _BasePath._EmployeeID;
						}
					}
					public PathToVendorLink VendorID {
						get {
							if (_BasePath._VendorID == null) {
								_BasePath._VendorID = new PathToVendorLink(_BasePath, Schema.T.ContactFunctions.F.VendorID);
							}
							return _BasePath._VendorID;
						}
					}
					public PathToRequestAssigneeLink RequestAssigneeID {
						get {
							if (_BasePath._RequestAssigneeID == null) {
								_BasePath._RequestAssigneeID = new PathToRequestAssigneeLink(_BasePath, Schema.T.ContactFunctions.F.RequestAssigneeID);
							}
							return _BasePath._RequestAssigneeID;
						}
					}
					public PathToWorkOrderAssigneeLink WorkOrderAssigneeID {
						get {
							if (_BasePath._WorkOrderAssigneeID == null) {
								_BasePath._WorkOrderAssigneeID = new PathToWorkOrderAssigneeLink(_BasePath, Schema.T.ContactFunctions.F.WorkOrderAssigneeID);
							}
							return _BasePath._WorkOrderAssigneeID;
						}
					}
					public PathToPurchaseOrderAssigneeLink PurchaseOrderAssigneeID {
						get {
							if (_BasePath._PurchaseOrderAssigneeID == null) {
								_BasePath._PurchaseOrderAssigneeID = new PathToPurchaseOrderAssigneeLink(_BasePath, Schema.T.ContactFunctions.F.PurchaseOrderAssigneeID);
							}
							return _BasePath._PurchaseOrderAssigneeID;
						}
					}
					public PathToUserLink UserID {
						get {
							if (_BasePath._UserID == null) {
								_BasePath._UserID = new PathToUserLink(_BasePath, Schema.T.ContactFunctions.F.UserID);
							}
							return _BasePath._UserID;
						}
					}
				}
				/// <summary>
				/// Each slot's type must match what its property builds. For example, _UserID is a
				/// PathToUserLink because UserID stores one there.
				/// </summary>
				PathToField _Id;
				PathToField _TableEnum;
				PathToContactLink _ParentContactID;
				PathToContactLink _ContactID;
				PathToRequestorLink _RequestorID;
				PathToBillableRequestorLink _BillableRequestorID;
				PathToEmployeeLink _EmployeeID;
				PathToVendorLink _VendorID;
				PathToRequestAssigneeLink _RequestAssigneeID;
				PathToWorkOrderAssigneeLink _WorkOrderAssigneeID;
				PathToPurchaseOrderAssigneeLink _PurchaseOrderAssigneeID;
				PathToUserLink _UserID;
				#endregion
				#region Paths through to this table
				/// <summary>
				/// Cached accessor, created the first time F is read and bound to this row.
				/// </summary>
				FAccessor _F;
				public FAccessor F {
					get {
						if (_F == null)
							_F = new FAccessor(this);
						return _F;
					}
				}

				#endregion
				#region LinkTo interface
				/// <summary>
				/// Overload used by PathToContactFunctionsLink.NewPathToRow.
				/// </summary>
				internal PathToContactFunctionsRow(DBI_Table t, DBI_Column[] cols) : base(t, cols) { }
				internal PathToContactFunctionsRow(DBI_Table t): base(t) { }
				/// <summary>
				/// Overload used by LinkToContactFunctions to wrap the path returned by
				/// PathThroughLinkage.
				/// </summary>
				internal PathToContactFunctionsRow (DBI_PathToRow p) : base(p) { }

				#endregion
			}
			/// <summary>
			/// A PathToReferencingLinkage from a ContactFunctions table to a PathToContactFunctionsRow.
			/// </summary>
			[Invariant]
			public class PathToContactFunctionsLink : DBI_Path {
				/// <summary>
				/// The LAccessor is built from this link, not from the referenced row, on the first
				/// read of L.
				/// </summary>
				LAccessor _L;
				public LAccessor L {
					get {
						if (_L == null)
							_L = new LAccessor(this);
						return _L;
					}
				}
				/// <summary>
				/// Forwards to the referenced ContactFunctions row, so a chain can continue from
				/// the link into that table's columns and on through its own link properties.
				/// </summary>
				public PathToContactFunctionsRow.FAccessor F {
					get {
						return PathToReferencedRow.F;
					}
				}
				/// <summary>
				/// The cast holds for rows created by NewPathToRow below.
				/// </summary>
				public PathToContactFunctionsRow PathToReferencedRow {
					get {
						return (PathToContactFunctionsRow)base.PathToReferencedRow;
					}
				}
				internal PathToContactFunctionsLink(DBI_PathToRow rootPath, DBI_Column c) : base(rootPath, c) { }
				/// <summary>
				/// Returns the ContactFunctions row type that the PathToReferencedRow cast expects.
				/// </summary>
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
					return new PathToContactFunctionsRow(rootTableSchema, columns);
				}
			}
			/// <summary>
			/// A Collection of PathTo Columns on ContactFunctions that are referencing a specific row.
			/// </summary>
			public class LinkToContactFunctions {
				/// <summary>
				/// Id is the only ContactFunctions column offered here for other rows to reference.
				/// </summary>
				public readonly PathToContactFunctionsRow Id;
				/// <summary>
				/// Follows the referencing path through ContactFunctions.Id and wraps the result in
				/// a typed row path.
				/// </summary>
				public LinkToContactFunctions(DBI_Path referencing_path) {
					Id = new PathToContactFunctionsRow(referencing_path.PathThroughLinkage(Schema.T.ContactFunctions.F.Id));
				}
			}


			[Invariant]
			public partial class PathToDatabaseStatusRow : DBI_PathToRow {
				#region references to other tables
				#endregion
				#region path to this table
				[Invariant]
				public partial class FAccessor {
					/// <summary>
					/// Binds the accessor to one DatabaseStatus row path. The row's F getter calls
					/// this once per row and keeps the result.
					/// </summary>
					public FAccessor(PathToDatabaseStatusRow basePath) {
						this._BasePath = basePath;
					}
					/// <summary>
					/// Readonly, so the accessor cannot be pointed at a different row after
					/// construction.
					/// </summary>
					readonly PathToDatabaseStatusRow _BasePath;

					/// <summary>
					/// Every DatabaseStatus property in this accessor is a plain PathToField, so
					/// none of them leads on to another table.
					/// </summary>
					public PathToField Id {
						get {
							if (_BasePath._Id == null) {
								_BasePath._Id = new PathToField(_BasePath, Schema.T.DatabaseStatus.F.Id);
							}
							return _BasePath._Id;
						}
					}
					/// <summary>
					/// Each Num property below addresses one column through the matching
					/// Schema.T.DatabaseStatus.F entry and caches its path in the field of the same
					/// name with a leading underscore.
					/// </summary>
					public PathToField NumNewRequests {
						get {
							if (_BasePath._NumNewRequests == null) {
								_BasePath._NumNewRequests = new PathToField(_BasePath, Schema.T.DatabaseStatus.F.NumNewRequests);
							}
							return _BasePath._NumNewRequests;
						}
					}
					public PathToField NumInProgressRequests {
						get {
							if (_BasePath._NumInProgressRequests == null) {
								_BasePath._NumInProgressRequests = new PathToField(_BasePath, Schema.T.DatabaseStatus.F.NumInProgressRequests);
							}
							return _BasePath._NumInProgressRequests;
						}
					}
					public PathToField NumUnAssignedNewRequests {
						get {
							if (_BasePath._NumUnAssignedNewRequests == null) {
								_BasePath._NumUnAssignedNewRequests = new PathToField(_BasePath, Schema.T.DatabaseStatus.F.NumUnAssignedNewRequests);
							}
							return _BasePath._NumUnAssignedNewRequests;
						}
					}
					public PathToField NumUnAssignedInProgressRequests {
						get {
							if (_BasePath._NumUnAssignedInProgressRequests == null) {
								_BasePath._NumUnAssignedInProgressRequests = new PathToField(_BasePath, Schema.T.DatabaseStatus.F.NumUnAssignedInProgressRequests);
							}
							return _BasePath._NumUnAssignedInProgressRequests;
						}
					}
					public PathToField NumNewWorkOrders {
						get {
							if (_BasePath._NumNewWorkOrders == null) {
								_BasePath._NumNewWorkOrders = new PathToField(_BasePath, Schema.T.DatabaseStatus.F.NumNewWorkOrders);
							}
							return _BasePath._NumNewWorkOrders;
						}
					}
					public PathToField NumOpenWorkOrders {
						get {
							if (_BasePath._NumOpenWorkOrders == null) {
								_BasePath._NumOpenWorkOrders = new PathToField(_BasePath, Schema.T.DatabaseStatus.F.NumOpenWorkOrders);
							}
							return _BasePath._NumOpenWorkOrders;
						}
					}
					public PathToField NumUnAssignedNewWorkOrders {
						get {
							if (_BasePath._NumUnAssignedNewWorkOrders == null) {
								_BasePath._NumUnAssignedNewWorkOrders = new PathToField(_BasePath, Schema.T.DatabaseStatus.F.NumUnAssignedNewWorkOrders);
							}
							return _BasePath._NumUnAssignedNewWorkOrders;
						}
					}
					public PathToField NumUnAssignedOpenWorkOrders {
						get {
							if (_BasePath._NumUnAssignedOpenWorkOrders == null) {
								_BasePath._NumUnAssignedOpenWorkOrders = new PathToField(_BasePath, Schema.T.DatabaseStatus.F.NumUnAssignedOpenWorkOrders);
							}
							return _BasePath._NumUnAssignedOpenWorkOrders;
						}
					}
					public PathToField NumDraftPurchaseOrders {
						get {
							if (_BasePath._NumDraftPurchaseOrders == null) {
								_BasePath._NumDraftPurchaseOrders = new PathToField(_BasePath, Schema.T.DatabaseStatus.F.NumDraftPurchaseOrders);
							}
							return _BasePath._NumDraftPurchaseOrders;
						}
					}
					public PathToField NumIssuedPurchaseOrders {
						get {
							if (_BasePath._NumIssuedPurchaseOrders == null) {
								_BasePath._NumIssuedPurchaseOrders = new PathToField(_BasePath, Schema.T.DatabaseStatus.F.NumIssuedPurchaseOrders);
							}
							return _BasePath._NumIssuedPurchaseOrders;
						}
					}
					public PathToField NumUnAssignedDraftPurchaseOrders {
						get {
							if (_BasePath._NumUnAssignedDraftPurchaseOrders == null) {
								_BasePath._NumUnAssignedDraftPurchaseOrders = new PathToField(_BasePath, Schema.T.DatabaseStatus.F.NumUnAssignedDraftPurchaseOrders);
							}
							return _BasePath._NumUnAssignedDraftPurchaseOrders;
						}
					}
					public PathToField NumUnAssignedIssuedPurchaseOrders {
						get {
							if (_BasePath._NumUnAssignedIssuedPurchaseOrders == null) {
								_BasePath._NumUnAssignedIssuedPurchaseOrders = new PathToField(_BasePath, Schema.T.DatabaseStatus.F.NumUnAssignedIssuedPurchaseOrders);
							}
							return _BasePath._NumUnAssignedIssuedPurchaseOrders;
						}
					}
					public PathToField NumEmailNeedingManualProcessing {
						get {
							if (_BasePath._NumEmailNeedingManualProcessing == null) {
								_BasePath._NumEmailNeedingManualProcessing = new PathToField(_BasePath, Schema.T.DatabaseStatus.F.NumEmailNeedingManualProcessing);
							}
							return _BasePath._NumEmailNeedingManualProcessing;
						}
					}
					/// <summary>
					/// Same rule as the other properties: check the slot for null, build the
					/// PathToField only then, and return what is stored.
					/// </summary>
					public PathToField LastGenerationEntryDate {
						get {
							if (_BasePath._LastGenerationEntryDate == null) {
								_BasePath._LastGenerationEntryDate = new PathToField(_BasePath, Schema.T.DatabaseStatus.F.LastGenerationEntryDate);
							}
							return _BasePath._LastGenerationEntryDate;
						}
					}
				}
				/// <summary>
				/// Cache slots for DatabaseStatus columns. Each starts null and is filled only when
				/// a property that names it is read.
				/// </summary>
				PathToField _Id;
				PathToField _NumNewRequests;
				PathToField _NumInProgressRequests;
				PathToField _NumUnAssignedNewRequests;
				PathToField _NumUnAssignedInProgressRequests;
				PathToField _NumNewWorkOrders;
				PathToField _NumOpenWorkOrders;
				PathToField _NumUnAssignedNewWorkOrders;
				PathToField _NumUnAssignedOpenWorkOrders;
				PathToField _NumDraftPurchaseOrders;
				PathToField _NumIssuedPurchaseOrders;
				PathToField _NumUnAssignedDraftPurchaseOrders;
				PathToField _NumUnAssignedIssuedPurchaseOrders;
				PathToField _NumEmailNeedingManualProcessing;
				PathToField _LastGenerationEntryDate;
				PathToField _LatestGenerationEndDate;
				PathToField _LastBackupDate;
				PathToField _LastBackupFileName;
				#endregion
				#region Paths through to this table
				/// <summary>
				/// Cached accessor, created on the first read of F and reused for the life of this
				/// row path.
				/// </summary>
				FAccessor _F;
				public FAccessor F {
					get {
						if (_F == null)
							_F = new FAccessor(this);
						return _F;
					}
				}

				#endregion
				#region LinkTo interface
				/// <summary>
				/// Table-plus-columns overload. A link's NewPathToRow would call this one, as the
				/// other row classes here show.
				/// </summary>
				internal PathToDatabaseStatusRow(DBI_Table t, DBI_Column[] cols) : base(t, cols) { }
				internal PathToDatabaseStatusRow(DBI_Table t): base(t) { }
				internal PathToDatabaseStatusRow (DBI_PathToRow p) : base(p) { }

				#endregion
			}
		}
		#endregion
	}
}
