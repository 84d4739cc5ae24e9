/*
 * Builds typed, navigable column paths over several request-related tables (assignment reports,
 * request reports, assignments by assignee, counts by priority and by status, request extras), on
 * top of the DBILibrary path types. Each table gets a row-path class whose F accessor creates
 * field and link paths on first read and caches them on the row path itself. Each link class wraps
 * a referencing column, casts the base referenced row to the matching typed row path, and forwards
 * F to that row's accessor. The LinkTo classes take an existing path and call PathThroughLinkage
 * on a given key column of the target table to get typed row paths from it.
 */
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.TelvaLix.Database {
public partial class dsMB {
	public partial class PathClass {
/// <summary>
/// Holds only a typed row path: the constructor calls PathThroughLinkage on the referencing path
/// with RequestsWithAssignments.F.Id and wraps the result, so all the work happens at construction.
/// </summary>
public class LinkToRequestsWithAssignments {
/// <summary>
/// Readonly and set once in the constructor, so each instance always holds the path built from the
/// referencing path it was given.
/// </summary>
public readonly PathToRequestsWithAssignmentsRow Id;

public LinkToRequestsWithAssignments(DBI_Path referencing_path) {
	Id = new PathToRequestsWithAssignmentsRow(referencing_path.PathThroughLinkage(Schema.T.RequestsWithAssignments.F.Id));
}
}
[Invariant]
		
		public class PathToRequestAssignmentReportRow : DBI_PathToRow {
			/// <summary>
			/// Starts null. The first read of F creates the accessor and later reads return that
			/// same instance, so field paths reached through it are built at most once per row
			/// path.
			/// </summary>
			private FAccessor _F;
			public FAccessor F { get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			

			[Invariant]
			public class FAccessor {
				public FAccessor(PathToRequestAssignmentReportRow basePath) {
					_BasePath = basePath;
				}

				private readonly PathToRequestAssignmentReportRow _BasePath;
				/// <summary>
				/// Check, create, store, return: after the first read every later read returns the
				/// same PathToField object, so callers can compare these paths by reference.
				/// </summary>
				public PathToField Id { get {
					if (_BasePath._Id == null)
						_BasePath._Id = new PathToField(_BasePath, Schema.T.RequestAssignmentReport.F.Id);
					return _BasePath._Id;
				}
				}
				/// <summary>
				/// A foreign-key column is returned as a link path, not a plain field, so callers
				/// can keep navigating, for example F.RequestAssignmentID.F.SomeField, into the
				/// referenced table.
				/// </summary>
				public PathToRequestAssignmentLink RequestAssignmentID { get {
					if (_BasePath._RequestAssignmentID == null)
						_BasePath._RequestAssignmentID = new PathToRequestAssignmentLink(_BasePath, Schema.T.RequestAssignmentReport.F.RequestAssignmentID);
					return _BasePath._RequestAssignmentID;
				}
				}
				public PathToRequestReportLink RequestReportID { get {
					if (_BasePath._RequestReportID == null)
						_BasePath._RequestReportID = new PathToRequestReportLink(_BasePath, Schema.T.RequestAssignmentReport.F.RequestReportID);
					return _BasePath._RequestReportID;
				}
				}
			
			}

			/// <summary>
			/// Backing caches for the FAccessor properties. Each stays null until its property is
			/// first read and is never reset afterward.
			/// </summary>
			private PathToField _Id;
			private PathToRequestAssignmentLink _RequestAssignmentID;
			private PathToRequestReportLink _RequestReportID;
			/// <summary>
			/// Builds from a table and a column array. This is the overload the matching link class
			/// calls in its NewPathToRow override.
			/// </summary>
			internal PathToRequestAssignmentReportRow(DBI_Table t, DBI_Column[] cols) : base(t, cols) {
			}
			internal PathToRequestAssignmentReportRow(DBI_Table t) : base(t) {
			}
			/// <summary>
			/// Builds from an existing row path. The LinkTo classes use this overload to wrap the
			/// result of PathThroughLinkage as this typed row.
			/// </summary>
			internal PathToRequestAssignmentReportRow(DBI_PathToRow p) : base(p) {
			}
		}
		[Invariant]
		public class PathToRequestAssignmentReportLink : DBI_Path {
			private LAccessor _L;
			/// <summary>
			/// Created lazily and cached like the row's F. It is tied to this link path, not to the
			/// referenced row.
			/// </summary>
			public LAccessor L { get {
					if (_L == null)
						_L = new LAccessor(this);
					return _L;
				}
			}
			/// <summary>
			/// Forwards to the referenced row's accessor, so link.F.Id and
			/// link.PathToReferencedRow.F.Id give the same cached object.
			/// </summary>
			public PathToRequestAssignmentReportRow.FAccessor F { get { return PathToReferencedRow.F; } }
			/// <summary>
			/// Hides the base property with a typed view. The cast throws InvalidCastException if
			/// the base returns any other row path type; the NewPathToRow override below creates
			/// this type.
			/// </summary>
			public new PathToRequestAssignmentReportRow PathToReferencedRow { get { return (PathToRequestAssignmentReportRow)base.PathToReferencedRow; } }
			internal PathToRequestAssignmentReportLink(DBI_PathToRow rootPath, DBI_Column c) : base(rootPath, c) {
			}

			/// <summary>
			/// Factory hook: it returns the typed row path for the given table and columns instead
			/// of a plain DBI_PathToRow, which is the type the cast above depends on.
			/// </summary>
			protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
				return new PathToRequestAssignmentReportRow(rootTableSchema, columns);
			}
		}
		/// <summary>
		/// Same pattern as LinkToRequestsWithAssignments, keyed on RequestAssignmentReport.F.Id.
		/// </summary>
		public class LinkToRequestAssignmentReport {
public readonly PathToRequestAssignmentReportRow Id;

public LinkToRequestAssignmentReport(DBI_Path referencing_path) {
	Id = new PathToRequestAssignmentReportRow(referencing_path.PathThroughLinkage(Schema.T.RequestAssignmentReport.F.Id));
}
}
[Invariant]
		
		public class PathToRequestReportRow : DBI_PathToRow {
			/// <summary>
			/// Lazily created accessor for RequestReport row paths. It follows the same
			/// cache-on-first-read rule as the other row classes in this file.
			/// </summary>
			private FAccessor _F;
			public FAccessor F { get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			

			[Invariant]
			public class FAccessor {
				public FAccessor(PathToRequestReportRow basePath) {
					_BasePath = basePath;
				}

				private readonly PathToRequestReportRow _BasePath;
				public PathToField Id { get {
					if (_BasePath._Id == null)
						_BasePath._Id = new PathToField(_BasePath, Schema.T.RequestReport.F.Id);
					return _BasePath._Id;
				}
				}
				/// <summary>
				/// RequestStateHistoryID and RequestID are link paths into their own tables.
				/// StateStartDate, StateEndDate and StateDuration are plain field paths with no
				/// further navigation.
				/// </summary>
				public PathToRequestStateHistoryLink RequestStateHistoryID { get {
					if (_BasePath._RequestStateHistoryID == null)
						_BasePath._RequestStateHistoryID = new PathToRequestStateHistoryLink(_BasePath, Schema.T.RequestReport.F.RequestStateHistoryID);
					return _BasePath._RequestStateHistoryID;
				}
				}
				public PathToRequestLink RequestID { get {
					if (_BasePath._RequestID == null)
						_BasePath._RequestID = new PathToRequestLink(_BasePath, Schema.T.RequestReport.F.RequestID);
					return _BasePath._RequestID;
				}
				}
				public PathToField StateStartDate { get {
					if (_BasePath._StateStartDate == null)
						_BasePath._StateStartDate = new PathToField(_BasePath, Schema.T.RequestReport.F.StateStartDate);
					return _BasePath._StateStartDate;
				}
				}
				public PathToField StateEndDate { get {
					if (_BasePath._StateEndDate == null)
						_BasePath._StateEndDate = new PathToField(_BasePath, Schema.T.RequestReport.F.StateEndDate);
					return _BasePath._StateEndDate;
				}
				}
				public PathToField StateDuration { get {
					if (_BasePath._StateDuration == null)
						_BasePath._StateDuration = new PathToField(_BasePath, Schema.T.RequestReport.F.StateDuration);
					return _BasePath._StateDuration;
				}
				}
			
			}

			/// <summary>
			/// One cache per accessor property. A cache fills only when its own property is read,
			/// so reading StateDuration alone creates just that one PathToField.
			/// </summary>
			private PathToField _Id;
			private PathToRequestStateHistoryLink _RequestStateHistoryID;
			private PathToRequestLink _RequestID;
			private PathToField _StateStartDate;
			private PathToField _StateEndDate;
			private PathToField _StateDuration;
			internal PathToRequestReportRow(DBI_Table t, DBI_Column[] cols) : base(t, cols) {
			}
			internal PathToRequestReportRow(DBI_Table t) : base(t) {
			}
			internal PathToRequestReportRow(DBI_PathToRow p) : base(p) {
			}
		}
		[Invariant]
		public class PathToRequestReportLink : DBI_Path {
			/// <summary>
			/// Lazily created like the accessors of the other link classes.
			/// </summary>
			private LAccessor _L;
			public LAccessor L { get {
					if (_L == null)
						_L = new LAccessor(this);
					return _L;
				}
			}
			/// <summary>
			/// Shares the referenced RequestReport row's accessor and caches.
			/// </summary>
			public PathToRequestReportRow.FAccessor F { get { return PathToReferencedRow.F; } }
			public new PathToRequestReportRow PathToReferencedRow { get { return (PathToRequestReportRow)base.PathToReferencedRow; } }
			internal PathToRequestReportLink(DBI_PathToRow rootPath, DBI_Column c) : base(rootPath, c) {
			}

			/// <summary>
			/// Keeps the typed cast in PathToReferencedRow valid for RequestReport links.
			/// </summary>
			protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
				return new PathToRequestReportRow(rootTableSchema, columns);
			}
		}
		/// <summary>
		/// Unlike the other LinkTo classes, this one builds two row paths from the same referencing
		/// path, one through RequestReport.F.Id and one through
		/// RequestReport.F.RequestStateHistoryID.
		/// </summary>
		public class LinkToRequestReport {
public readonly PathToRequestReportRow Id;

/// <summary>
/// Both fields have the same row-path type but are built through different key columns, so they are
/// separate paths and must not be used in place of each other.
/// </summary>
public readonly PathToRequestReportRow RequestStateHistoryID;

public LinkToRequestReport(DBI_Path referencing_path) {
	Id = new PathToRequestReportRow(referencing_path.PathThroughLinkage(Schema.T.RequestReport.F.Id));
	// Each PathThroughLinkage call is independent; building the second path does not depend on the
	// result of the first.
	RequestStateHistoryID = new PathToRequestReportRow(referencing_path.PathThroughLinkage(Schema.T.RequestReport.F.RequestStateHistoryID));
}
}
[Invariant]
		
		public class PathToRequestAssignmentByAssigneeRow : DBI_PathToRow {
			/// <summary>
			/// Lazily created accessor for RequestAssignmentByAssignee row paths.
			/// </summary>
			private FAccessor _F;
			public FAccessor F { get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			

			[Invariant]
			public class FAccessor {
				public FAccessor(PathToRequestAssignmentByAssigneeRow basePath) {
					_BasePath = basePath;
				}

				private readonly PathToRequestAssignmentByAssigneeRow _BasePath;
				public PathToField Id { get {
					if (_BasePath._Id == null)
						_BasePath._Id = new PathToField(_BasePath, Schema.T.RequestAssignmentByAssignee.F.Id);
					return _BasePath._Id;
				}
				}
				public PathToRequestAssignmentLink RequestAssignmentID { get {
					if (_BasePath._RequestAssignmentID == null)
						_BasePath._RequestAssignmentID = new PathToRequestAssignmentLink(_BasePath, Schema.T.RequestAssignmentByAssignee.F.RequestAssignmentID);
					return _BasePath._RequestAssignmentID;
				}
				}
				public PathToRequestLink RequestID { get {
					if (_BasePath._RequestID == null)
						_BasePath._RequestID = new PathToRequestLink(_BasePath, Schema.T.RequestAssignmentByAssignee.F.RequestID);
					return _BasePath._RequestID;
				}
				}
				/// <summary>
				/// ContactID returns a contact link, so queries can reach the assignee's contact
				/// fields from here. RequestAssignmentID and RequestID link to the assignment and
				/// the request.
				/// </summary>
				public PathToContactLink ContactID { get {
					if (_BasePath._ContactID == null)
						_BasePath._ContactID = new PathToContactLink(_BasePath, Schema.T.RequestAssignmentByAssignee.F.ContactID);
					return _BasePath._ContactID;
				}
				}
			
			}

			/// <summary>
			/// Backing caches, null until their matching property is first read.
			/// </summary>
			private PathToField _Id;
			private PathToRequestAssignmentLink _RequestAssignmentID;
			private PathToRequestLink _RequestID;
			private PathToContactLink _ContactID;
			internal PathToRequestAssignmentByAssigneeRow(DBI_Table t, DBI_Column[] cols) : base(t, cols) {
			}
			internal PathToRequestAssignmentByAssigneeRow(DBI_Table t) : base(t) {
			}
			internal PathToRequestAssignmentByAssigneeRow(DBI_PathToRow p) : base(p) {
			}
		}
		[Invariant]
		public class PathToRequestAssignmentByAssigneeLink : DBI_Path {
			private LAccessor _L;
			/// <summary>
			/// Lazily created accessor for this link path.
			/// </summary>
			public LAccessor L { get {
					if (_L == null)
						_L = new LAccessor(this);
					return _L;
				}
			}
			public PathToRequestAssignmentByAssigneeRow.FAccessor F { get { return PathToReferencedRow.F; } }
			/// <summary>
			/// Typed view of the referenced row. It is valid because NewPathToRow below returns
			/// this row type.
			/// </summary>
			public new PathToRequestAssignmentByAssigneeRow PathToReferencedRow { get { return (PathToRequestAssignmentByAssigneeRow)base.PathToReferencedRow; } }
			internal PathToRequestAssignmentByAssigneeLink(DBI_PathToRow rootPath, DBI_Column c) : base(rootPath, c) {
			}

			protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
				return new PathToRequestAssignmentByAssigneeRow(rootTableSchema, columns);
			}
		}
		/// <summary>
		/// Wraps the path through RequestAssignmentByAssignee.F.Id as a typed row path.
		/// </summary>
		public class LinkToRequestAssignmentByAssignee {
public readonly PathToRequestAssignmentByAssigneeRow Id;

public LinkToRequestAssignmentByAssignee(DBI_Path referencing_path) {
	Id = new PathToRequestAssignmentByAssigneeRow(referencing_path.PathThroughLinkage(Schema.T.RequestAssignmentByAssignee.F.Id));
}
}
[Invariant]
		
		public class PathToRequestCountsByPriorityRow : DBI_PathToRow {
			/// <summary>
			/// Lazily created accessor for RequestCountsByPriority row paths.
			/// </summary>
			private FAccessor _F;
			public FAccessor F { get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			

			[Invariant]
			public class FAccessor {
				public FAccessor(PathToRequestCountsByPriorityRow basePath) {
					_BasePath = basePath;
				}

				private readonly PathToRequestCountsByPriorityRow _BasePath;
				public PathToField Id { get {
					if (_BasePath._Id == null)
						_BasePath._Id = new PathToField(_BasePath, Schema.T.RequestCountsByPriority.F.Id);
					return _BasePath._Id;
				}
				}
				/// <summary>
				/// Links to the priority table, so a count row can reach the priority's own fields.
				/// RequestCount is a plain field path.
				/// </summary>
				public PathToRequestPriorityLink RequestPriorityID { get {
					if (_BasePath._RequestPriorityID == null)
						_BasePath._RequestPriorityID = new PathToRequestPriorityLink(_BasePath, Schema.T.RequestCountsByPriority.F.RequestPriorityID);
					return _BasePath._RequestPriorityID;
				}
				}
				public PathToField RequestCount { get {
					if (_BasePath._RequestCount == null)
						_BasePath._RequestCount = new PathToField(_BasePath, Schema.T.RequestCountsByPriority.F.RequestCount);
					return _BasePath._RequestCount;
				}
				}
			
			}

			/// <summary>
			/// Backing caches, null until first read.
			/// </summary>
			private PathToField _Id;
			private PathToRequestPriorityLink _RequestPriorityID;
			private PathToField _RequestCount;
			internal PathToRequestCountsByPriorityRow(DBI_Table t, DBI_Column[] cols) : base(t, cols) {
			}
			internal PathToRequestCountsByPriorityRow(DBI_Table t) : base(t) {
			}
			internal PathToRequestCountsByPriorityRow(DBI_PathToRow p) : base(p) {
			}
		}
		[Invariant]
		public class PathToRequestCountsByPriorityLink : DBI_Path {
			private LAccessor _L;
			/// <summary>
			/// Lazily created accessor for this link path.
			/// </summary>
			public LAccessor L { get {
					if (_L == null)
						_L = new LAccessor(this);
					return _L;
				}
			}
			/// <summary>
			/// Forwards to the referenced counts-by-priority row's accessor, so both ways of
			/// reaching a field share one cached object.
			/// </summary>
			public PathToRequestCountsByPriorityRow.FAccessor F { get { return PathToReferencedRow.F; } }
			public new PathToRequestCountsByPriorityRow PathToReferencedRow { get { return (PathToRequestCountsByPriorityRow)base.PathToReferencedRow; } }
			internal PathToRequestCountsByPriorityLink(DBI_PathToRow rootPath, DBI_Column c) : base(rootPath, c) {
			}

			protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
				return new PathToRequestCountsByPriorityRow(rootTableSchema, columns);
			}
		}
		/// <summary>
		/// Wraps the path through RequestCountsByPriority.F.Id as a typed row path.
		/// </summary>
		public class LinkToRequestCountsByPriority {
public readonly PathToRequestCountsByPriorityRow Id;

public LinkToRequestCountsByPriority(DBI_Path referencing_path) {
	Id = new PathToRequestCountsByPriorityRow(referencing_path.PathThroughLinkage(Schema.T.RequestCountsByPriority.F.Id));
}
}
[Invariant]
		
		public class PathToRequestCountsByStatusRow : DBI_PathToRow {
			/// <summary>
			/// Lazily created accessor for RequestCountsByStatus row paths.
			/// </summary>
			private FAccessor _F;
			public FAccessor F { get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			

			[Invariant]
			public class FAccessor {
				public FAccessor(PathToRequestCountsByStatusRow basePath) {
					_BasePath = basePath;
				}

				private readonly PathToRequestCountsByStatusRow _BasePath;
				public PathToField Id { get {
					if (_BasePath._Id == null)
						_BasePath._Id = new PathToField(_BasePath, Schema.T.RequestCountsByStatus.F.Id);
					return _BasePath._Id;
				}
				}
				/// <summary>
				/// The grouping key here is a request state history status link, not a priority
				/// link. Otherwise the shape matches RequestCountsByPriority.
				/// </summary>
				public PathToRequestStateHistoryStatusLink RequestStateHistoryStatusID { get {
					if (_BasePath._RequestStateHistoryStatusID == null)
						_BasePath._RequestStateHistoryStatusID = new PathToRequestStateHistoryStatusLink(_BasePath, Schema.T.RequestCountsByStatus.F.RequestStateHistoryStatusID);
					return _BasePath._RequestStateHistoryStatusID;
				}
				}
				public PathToField RequestCount { get {
					if (_BasePath._RequestCount == null)
						_BasePath._RequestCount = new PathToField(_BasePath, Schema.T.RequestCountsByStatus.F.RequestCount);
					return _BasePath._RequestCount;
				}
				}
			
			}

			/// <summary>
			/// Backing caches, null until first read.
			/// </summary>
			private PathToField _Id;
			private PathToRequestStateHistoryStatusLink _RequestStateHistoryStatusID;
			private PathToField _RequestCount;
			internal PathToRequestCountsByStatusRow(DBI_Table t, DBI_Column[] cols) : base(t, cols) {
			}
			internal PathToRequestCountsByStatusRow(DBI_Table t) : base(t) {
			}
			internal PathToRequestCountsByStatusRow(DBI_PathToRow p) : base(p) {
			}
		}
		[Invariant]
		public class PathToRequestCountsByStatusLink : DBI_Path {
			private LAccessor _L;
			/// <summary>
			/// Lazily created accessor for this link path.
			/// </summary>
			public LAccessor L { get {
					if (_L == null)
						_L = new LAccessor(this);
					return _L;
				}
			}
			public PathToRequestCountsByStatusRow.FAccessor F { get { return PathToReferencedRow.F; } }
			/// <summary>
			/// Typed view of the referenced row, made valid by the NewPathToRow override below.
			/// </summary>
			public new PathToRequestCountsByStatusRow PathToReferencedRow { get { return (PathToRequestCountsByStatusRow)base.PathToReferencedRow; } }
			internal PathToRequestCountsByStatusLink(DBI_PathToRow rootPath, DBI_Column c) : base(rootPath, c) {
			}

			protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
				return new PathToRequestCountsByStatusRow(rootTableSchema, columns);
			}
		}
		/// <summary>
		/// Wraps the path through RequestCountsByStatus.F.Id as a typed row path.
		/// </summary>
		public class LinkToRequestCountsByStatus {
public readonly PathToRequestCountsByStatusRow Id;

public LinkToRequestCountsByStatus(DBI_Path referencing_path) {
	Id = new PathToRequestCountsByStatusRow(referencing_path.PathThroughLinkage(Schema.T.RequestCountsByStatus.F.Id));
}
}
[Invariant]
		
		public partial class PathToRequestExtrasRow : DBI_PathToRow {
			/// <summary>
			/// Lazily created accessor for RequestExtras row paths. It is cached on the row path
			/// like the accessors of the other row classes.
			/// </summary>
			private FAccessor _F;
			public FAccessor F { get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			

			[Invariant]
			public partial class FAccessor {
				public FAccessor(PathToRequestExtrasRow basePath) {
					_BasePath = basePath;
				}

				private readonly PathToRequestExtrasRow _BasePath;
				public PathToField Id { get {
					if (_BasePath._Id == null)
						_BasePath._Id = new PathToField(_BasePath, Schema.T.RequestExtras.F.Id);
					return _BasePath._Id;
				}
				}
				/// <summary>
				/// RequestID is the only link-typed property here. It leads back to the request
				/// that these extras belong to.
				/// </summary>
				public PathToRequestLink RequestID { get {
					if (_BasePath._RequestID == null)
						_BasePath._RequestID = new PathToRequestLink(_BasePath, Schema.T.RequestExtras.F.RequestID);
					return _BasePath._RequestID;
				}
				}
				/// <summary>
				/// CreatedDate and InProgressDate are plain field paths, cached in _CreatedDate and
				/// _InProgressDate on the row path.
				/// </summary>
				public PathToField CreatedDate { get {
					if (_BasePath._CreatedDate == null)
						_BasePath._CreatedDate = new PathToField(_BasePath, Schema.T.RequestExtras.F.CreatedDate);
					return _BasePath._CreatedDate;
				}
				}
				public PathToField InProgressDate { get {
					if (_BasePath._InProgressDate == null)
						_BasePath._InProgressDate = new PathToField(_BasePath, Schema.T.RequestExtras.F.InProgressDate);
					return _BasePath._InProgressDate;
				}
				}
			
			}

			/// <summary>
			/// Backing caches for RequestExtras field paths. Each stays null until code assigns it.
			/// </summary>
			private PathToField _Id;
			private PathToRequestLink _RequestID;
			private PathToField _CreatedDate;
			private PathToField _InProgressDate;
			private PathToField _EndedDateIfEnded;
			private PathToField _EarliestInProgressDate;
			private PathToField _EarliestEndDate;
			private PathToField _InNewDuration;
			private PathToField _InProgressDuration;
			private PathToField _Lifetime;
			private PathToField _CountOfLinkedWorkOrders;
			private PathToField _RequestAssigneesAsText;
			/// <summary>
			/// Same three constructors as the other row classes: table with columns, table alone,
			/// or copy from an existing row path.
			/// </summary>
			internal PathToRequestExtrasRow(DBI_Table t, DBI_Column[] cols) : base(t, cols) {
			}
			internal PathToRequestExtrasRow(DBI_Table t) : base(t) {
			}
			internal PathToRequestExtrasRow(DBI_PathToRow p) : base(p) {
			}
		}
	}
}
}
