/*
 * Gives typed, lazily built paths into several work-order report tables, so callers can name a
 * column as a chain of properties instead of raw schema columns. For each table, a Link class
 * extends DBI_Path for a foreign-key column. It overrides NewPathToRow to produce that table's Row
 * class, and its PathToReferencedRow casts back to that row type. A Row class extends
 * DBI_PathToRow and exposes its columns through a nested FAccessor, which builds each PathToField
 * or link on first read and stores it in the row's own private fields. LinkTo classes start from
 * an existing path and step through the target table's Id column.
 */
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Translation;
using static Dalsavik.Libraries.Application;
using Dalsavik.Libraries;
using Dalsavik.Libraries.DBILibrary.MSSql;

namespace Dalsavik.TelvaLix.Database {
	public partial class dsMB : XAFDataSet
	{

		#region PathClass
		public partial class PathClass {
			#region PathToWorkOrderAssignmentReport
			public partial class PathToWorkOrderAssignmentReportLink : DBI_Path {
				/// <summary>
				/// Hides the base property with the specific row type. The cast throws
				/// InvalidCastException if the base hands back a row of another type, and
				/// NewPathToRow below is the override that creates this type.
				/// </summary>
				public new PathToWorkOrderAssignmentReportRow	PathToReferencedRow {
					get {
						return ((PathToWorkOrderAssignmentReportRow) base.PathToReferencedRow);
					}
				}
				/// <summary>
				/// Internal, so such links are built only inside this assembly, from a root path
				/// and the foreign-key column being followed.
				/// </summary>
				internal PathToWorkOrderAssignmentReportLink(DBI_PathToRow rootPath, DBI_Column c)
					: base(rootPath, c) {
				}
				/// <summary>
				/// Factory hook that receives the root table and the column chain. Returning the
				/// report's own row type is what lets the casting PathToReferencedRow above
				/// succeed.
				/// </summary>
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
					return new dsMB.PathClass.PathToWorkOrderAssignmentReportRow(rootTableSchema, columns);
				}
			}
			/// <summary>
			/// Wraps a single row path reached from referencing_path by going through the
			/// assignment report's Id column.
			/// </summary>
			public class LinkToWorkOrderAssignmentReport {
				public readonly PathToWorkOrderAssignmentReportRow Id;
				public LinkToWorkOrderAssignmentReport(DBI_Path referencing_path) {
					// Set once here and readonly afterwards. Each new instance builds a fresh row
					// path rather than sharing one with other instances.
					Id = new PathToWorkOrderAssignmentReportRow(referencing_path.PathThroughLinkage(Schema.T.WorkOrderAssignmentReport.F.Id));
				}
			}
			#endregion
			#region PathToWorkOrderFormReport
			/// <summary>
			/// Unlike the assignment report link, this link also offers L and a shortcut F into the
			/// referenced row's column accessor.
			/// </summary>
			[Invariant()]
			public class PathToWorkOrderFormReportLink : DBI_Path {
				/// <summary>
				/// Cache for L; stays null until L is first read.
				/// </summary>
				private LAccessor	_L;
				/// <summary>
				/// Creates the LAccessor on first read, passing this link, and returns that same
				/// instance on every later read.
				/// </summary>
				public LAccessor	L {
					get {
						if (_L == null) {
							_L = new LAccessor(this);
						}
						return _L;
					}
				}
				/// <summary>
				/// Shortcut for PathToReferencedRow.F, so link.F.TradeID and
				/// link.PathToReferencedRow.F.TradeID reach the same cached object.
				/// </summary>
				public PathToWorkOrderFormReportRow.FAccessor	F {
					get {
						return PathToReferencedRow.F;
					}
				}
				public new PathToWorkOrderFormReportRow	PathToReferencedRow {
					get {
						return ((PathToWorkOrderFormReportRow) base.PathToReferencedRow);
					}
				}
				internal PathToWorkOrderFormReportLink(DBI_PathToRow rootPath, DBI_Column c)
					: base(rootPath, c) {
				}
				/// <summary>
				/// Supplies the form report row type that the cast in PathToReferencedRow depends
				/// on.
				/// </summary>
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
					return new dsMB.PathClass.PathToWorkOrderFormReportRow(rootTableSchema, columns);
				}
			}
			public class LinkToWorkOrderFormReport {
				public readonly PathToWorkOrderFormReportRow Id;
				public LinkToWorkOrderFormReport(DBI_Path referencing_path) {
					// Follows the form report's Id column from the given path and keeps the
					// resulting row path.
					Id = new PathToWorkOrderFormReportRow(referencing_path.PathThroughLinkage(Schema.T.WorkOrderFormReport.F.Id));
				}
			}
			/// <summary>
			/// Path to one form report row. Its column paths live in the private fields below and
			/// are handed out only through F.
			/// </summary>
			[Invariant()]
			public class PathToWorkOrderFormReportRow : DBI_PathToRow  {
				/// <summary>
				/// Cache for the accessor object. The accessor holds no paths itself, only a
				/// reference back to this row.
				/// </summary>
				private FAccessor	_F;
				public FAccessor	F {
					get {
						if (_F == null) {
							_F = new FAccessor(this);
						}
						return _F;
					}
				}
				/// <summary>
				/// One slot per column, filled by FAccessor on first use. WorkOrderID and
				/// NoLabelWorkOrderID are separate columns that both yield PathToWorkOrderLink, so
				/// each has its own slot and its own path object.
				/// </summary>
				private PathToField _Id;
				private PathToWorkOrderLink _WorkOrderID;
				private PathToWorkOrderLink _NoLabelWorkOrderID;
				private PathToDemandLink _DemandID;
				private PathToAccountingTransactionLink _AccountingTransactionID;
				private PathToTradeLink _TradeID;
				private PathToLaborInsideLink _LaborInsideID;
				private PathToLaborOutsideLink _LaborOutsideID;
				/// <summary>
				/// Nested so it can read and write the row's private slots. Two FAccessor instances
				/// over the same row therefore share the same cached paths.
				/// </summary>
				[Invariant()]
				public class FAccessor {
					private readonly PathToWorkOrderFormReportRow _BasePath;
					public FAccessor(PathToWorkOrderFormReportRow basePath) {
						_BasePath = basePath;
					}
					/// <summary>
					/// Trace: on the first read _Id is null, so a PathToField is built on this row
					/// for the Id column and stored. A second read skips the if and returns that
					/// stored object.
					/// </summary>
					public PathToField	Id {
						get {
							if (_BasePath._Id == null) {
								_BasePath._Id = new PathToField(_BasePath, Schema.T.WorkOrderFormReport.F.Id);
							}
							return _BasePath._Id;
						}
					}
					/// <summary>
					/// Returns a typed work-order link built on this row and the WorkOrderID
					/// column, rather than a plain PathToField, and caches it after the first read.
					/// </summary>
					public PathToWorkOrderLink	WorkOrderID {
						get {
							if (_BasePath._WorkOrderID == null) {
								_BasePath._WorkOrderID = new PathToWorkOrderLink(_BasePath, Schema.T.WorkOrderFormReport.F.WorkOrderID);
							}
							return _BasePath._WorkOrderID;
						}
					}
					/// <summary>
					/// Same pattern as WorkOrderID but on the NoLabelWorkOrderID column. The two
					/// caches are independent, so reading one never fills the other.
					/// </summary>
					public PathToWorkOrderLink	NoLabelWorkOrderID {
						get {
							if (_BasePath._NoLabelWorkOrderID == null) {
								_BasePath._NoLabelWorkOrderID = new PathToWorkOrderLink(_BasePath, Schema.T.WorkOrderFormReport.F.NoLabelWorkOrderID);
							}
							return _BasePath._NoLabelWorkOrderID;
						}
					}
					/// <summary>
					/// The remaining accessors repeat the build-once pattern, each pairing its own
					/// slot with its own column and link type.
					/// </summary>
					public PathToDemandLink	DemandID {
						get {
							if (_BasePath._DemandID == null) {
								_BasePath._DemandID = new PathToDemandLink(_BasePath, Schema.T.WorkOrderFormReport.F.DemandID);
							}
							return _BasePath._DemandID;
						}
					}
					public PathToAccountingTransactionLink	AccountingTransactionID {
						get {
							if (_BasePath._AccountingTransactionID == null) {
								_BasePath._AccountingTransactionID = new PathToAccountingTransactionLink(_BasePath, Schema.T.WorkOrderFormReport.F.AccountingTransactionID);
							}
							return _BasePath._AccountingTransactionID;
						}
					}
					public PathToTradeLink	TradeID {
						get {
							if (_BasePath._TradeID == null) {
								_BasePath._TradeID = new PathToTradeLink(_BasePath, Schema.T.WorkOrderFormReport.F.TradeID);
							}
							return _BasePath._TradeID;
						}
					}
					public PathToLaborInsideLink	LaborInsideID {
						get {
							if (_BasePath._LaborInsideID == null) {
								_BasePath._LaborInsideID = new PathToLaborInsideLink(_BasePath, Schema.T.WorkOrderFormReport.F.LaborInsideID);
							}
							return _BasePath._LaborInsideID;
						}
					}
					public PathToLaborOutsideLink	LaborOutsideID {
						get {
							if (_BasePath._LaborOutsideID == null) {
								_BasePath._LaborOutsideID = new PathToLaborOutsideLink(_BasePath, Schema.T.WorkOrderFormReport.F.LaborOutsideID);
							}
							return _BasePath._LaborOutsideID;
						}
					}
				}
				/// <summary>
				/// The constructors mirror DBI_PathToRow: one from a table and column chain (the
				/// form NewPathToRow uses), one from a table alone, and one from an existing row
				/// path.
				/// </summary>
				internal PathToWorkOrderFormReportRow(DBI_Table t, DBI_Column[] cols)
					: base(t, cols) {
				}
				internal PathToWorkOrderFormReportRow(DBI_Table t)
					: base(t) {
				}
				internal PathToWorkOrderFormReportRow(DBI_PathToRow p)
					: base(p) {
				}
			}
			#endregion
			#region PathToWorkOrderAssignmentByAssignee
			/// <summary>
			/// Link whose referenced row is a by-assignee row. L and F behave as in the form report
			/// link.
			/// </summary>
			[Invariant()]
			public class PathToWorkOrderAssignmentByAssigneeLink : DBI_Path {
				private LAccessor	_L;
				public LAccessor	L {
					get {
						if (_L == null) {
							_L = new LAccessor(this);
						}
						return _L;
					}
				}
				/// <summary>
				/// Delegates to the referenced row's F, so it shares that row's cached column
				/// paths.
				/// </summary>
				public PathToWorkOrderAssignmentByAssigneeRow.FAccessor	F {
					get {
						return PathToReferencedRow.F;
					}
				}
				public new PathToWorkOrderAssignmentByAssigneeRow	PathToReferencedRow {
					get {
						return ((PathToWorkOrderAssignmentByAssigneeRow) base.PathToReferencedRow);
					}
				}
				internal PathToWorkOrderAssignmentByAssigneeLink(DBI_PathToRow rootPath, DBI_Column c)
					: base(rootPath, c) {
				}
				/// <summary>
				/// Keeps the cast in PathToReferencedRow valid by producing the by-assignee row
				/// type.
				/// </summary>
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
					return new dsMB.PathClass.PathToWorkOrderAssignmentByAssigneeRow(rootTableSchema, columns);
				}
			}
			public class LinkToWorkOrderAssignmentByAssignee {
				public readonly PathToWorkOrderAssignmentByAssigneeRow Id;
				public LinkToWorkOrderAssignmentByAssignee(DBI_Path referencing_path) {
					// Steps through the by-assignee table's Id column from the given path.
					Id = new PathToWorkOrderAssignmentByAssigneeRow(referencing_path.PathThroughLinkage(Schema.T.WorkOrderAssignmentByAssignee.F.Id));
				}
			}
			/// <summary>
			/// Row path with four columns: Id plus links to an assignment, a work order and a
			/// contact.
			/// </summary>
			[Invariant()]
			public class PathToWorkOrderAssignmentByAssigneeRow : DBI_PathToRow  {
				private FAccessor	_F;
				public FAccessor	F {
					get {
						if (_F == null) {
							_F = new FAccessor(this);
						}
						return _F;
					}
				}
				/// <summary>
				/// Slots stay null until the matching FAccessor property is first read.
				/// </summary>
				private PathToField _Id;
				private PathToWorkOrderAssignmentLink _WorkOrderAssignmentID;
				private PathToWorkOrderLink _WorkOrderID;
				private PathToContactLink _ContactID;
				[Invariant()]
				public class FAccessor {
					private readonly PathToWorkOrderAssignmentByAssigneeRow _BasePath;
					public FAccessor(PathToWorkOrderAssignmentByAssigneeRow basePath) {
						_BasePath = basePath;
					}
					public PathToField	Id {
						get {
							if (_BasePath._Id == null) {
								_BasePath._Id = new PathToField(_BasePath, Schema.T.WorkOrderAssignmentByAssignee.F.Id);
							}
							return _BasePath._Id;
						}
					}
					/// <summary>
					/// Builds the assignment link on this row only once, so repeated navigation
					/// through it returns the same object.
					/// </summary>
					public PathToWorkOrderAssignmentLink	WorkOrderAssignmentID {
						get {
							if (_BasePath._WorkOrderAssignmentID == null) {
								_BasePath._WorkOrderAssignmentID = new PathToWorkOrderAssignmentLink(_BasePath, Schema.T.WorkOrderAssignmentByAssignee.F.WorkOrderAssignmentID);
							}
							return _BasePath._WorkOrderAssignmentID;
						}
					}
					public PathToWorkOrderLink	WorkOrderID {
						get {
							if (_BasePath._WorkOrderID == null) {
								_BasePath._WorkOrderID = new PathToWorkOrderLink(_BasePath, Schema.T.WorkOrderAssignmentByAssignee.F.WorkOrderID);
							}
							return _BasePath._WorkOrderID;
						}
					}
					/// <summary>
					/// Contact link for the assignee column, cached in _ContactID.
					/// </summary>
					public PathToContactLink	ContactID {
						get {
							if (_BasePath._ContactID == null) {
								_BasePath._ContactID = new PathToContactLink(_BasePath, Schema.T.WorkOrderAssignmentByAssignee.F.ContactID);
							}
							return _BasePath._ContactID;
						}
					}
				}
				internal PathToWorkOrderAssignmentByAssigneeRow(DBI_Table t, DBI_Column[] cols)
					: base(t, cols) {
				}
				internal PathToWorkOrderAssignmentByAssigneeRow(DBI_Table t)
					: base(t) {
				}
				internal PathToWorkOrderAssignmentByAssigneeRow(DBI_PathToRow p)
					: base(p) {
				}
			}
			#endregion
			#region PathToWorkOrderAssignmentAndUnassignedWorkOrder
			/// <summary>
			/// Link into the table that combines assignments with unassigned work orders. It
			/// follows the same L, F and cast pattern.
			/// </summary>
			[Invariant()]
			public class PathToWorkOrderAssignmentAndUnassignedWorkOrderLink : DBI_Path {
				private LAccessor	_L;
				public LAccessor	L {
					get {
						if (_L == null) {
							_L = new LAccessor(this);
						}
						return _L;
					}
				}
				public PathToWorkOrderAssignmentAndUnassignedWorkOrderRow.FAccessor	F {
					get {
						return PathToReferencedRow.F;
					}
				}
				public new PathToWorkOrderAssignmentAndUnassignedWorkOrderRow	PathToReferencedRow {
					get {
						return ((PathToWorkOrderAssignmentAndUnassignedWorkOrderRow) base.PathToReferencedRow);
					}
				}
				internal PathToWorkOrderAssignmentAndUnassignedWorkOrderLink(DBI_PathToRow rootPath, DBI_Column c)
					: base(rootPath, c) {
				}
				/// <summary>
				/// Returns the combined-table row type that the cast above needs.
				/// </summary>
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
					return new dsMB.PathClass.PathToWorkOrderAssignmentAndUnassignedWorkOrderRow(rootTableSchema, columns);
				}
			}
			public class LinkToWorkOrderAssignmentAndUnassignedWorkOrder {
				public readonly PathToWorkOrderAssignmentAndUnassignedWorkOrderRow Id;
				public LinkToWorkOrderAssignmentAndUnassignedWorkOrder(DBI_Path referencing_path) {
					// Follows the combined table's Id column from the given path.
					Id = new PathToWorkOrderAssignmentAndUnassignedWorkOrderRow(referencing_path.PathThroughLinkage(Schema.T.WorkOrderAssignmentAndUnassignedWorkOrder.F.Id));
				}
			}
			/// <summary>
			/// Row path with three columns: Id, an assignee link and a work-order link.
			/// </summary>
			[Invariant()]
			public class PathToWorkOrderAssignmentAndUnassignedWorkOrderRow : DBI_PathToRow  {
				private FAccessor	_F;
				public FAccessor	F {
					get {
						if (_F == null) {
							_F = new FAccessor(this);
						}
						return _F;
					}
				}
				private PathToField _Id;
				/// <summary>
				/// Typed as an assignee link, distinct from the assignment link used in the
				/// by-assignee row.
				/// </summary>
				private PathToWorkOrderAssigneeLink _WorkOrderAssigneeID;
				private PathToWorkOrderLink _WorkOrderID;
				[Invariant()]
				public class FAccessor {
					private readonly PathToWorkOrderAssignmentAndUnassignedWorkOrderRow _BasePath;
					public FAccessor(PathToWorkOrderAssignmentAndUnassignedWorkOrderRow basePath) {
						_BasePath = basePath;
					}
					public PathToField	Id {
						get {
							if (_BasePath._Id == null) {
								_BasePath._Id = new PathToField(_BasePath, Schema.T.WorkOrderAssignmentAndUnassignedWorkOrder.F.Id);
							}
							return _BasePath._Id;
						}
					}
					/// <summary>
					/// On the first read creates the assignee link for WorkOrderAssigneeID on this
					/// row, and returns the cached link afterwards.
					/// </summary>
					public PathToWorkOrderAssigneeLink	WorkOrderAssigneeID {
						get {
							if (_BasePath._WorkOrderAssigneeID == null) {
								_BasePath._WorkOrderAssigneeID = new PathToWorkOrderAssigneeLink(_BasePath, Schema.T.WorkOrderAssignmentAndUnassignedWorkOrder.F.WorkOrderAssigneeID);
							}
							return _BasePath._WorkOrderAssigneeID;
						}
					}
					public PathToWorkOrderLink	WorkOrderID {
						get {
							if (_BasePath._WorkOrderID == null) {
								_BasePath._WorkOrderID = new PathToWorkOrderLink(_BasePath, Schema.T.WorkOrderAssignmentAndUnassignedWorkOrder.F.WorkOrderID);
							}
							return _BasePath._WorkOrderID;
						}
					}
				}
				internal PathToWorkOrderAssignmentAndUnassignedWorkOrderRow(DBI_Table t, DBI_Column[] cols)
					: base(t, cols) {
				}
				internal PathToWorkOrderAssignmentAndUnassignedWorkOrderRow(DBI_Table t)
					: base(t) {
				}
				internal PathToWorkOrderAssignmentAndUnassignedWorkOrderRow(DBI_PathToRow p)
					: base(p) {
				}
			}
			#endregion
			#region PathToWorkOrderCountsByPriority
			/// <summary>
			/// Link into the per-priority count table, with the same lazy L and delegated F.
			/// </summary>
			[Invariant()]
			public class PathToWorkOrderCountsByPriorityLink : DBI_Path {
				private LAccessor	_L;
				public LAccessor	L {
					get {
						if (_L == null) {
							_L = new LAccessor(this);
						}
						return _L;
					}
				}
				public PathToWorkOrderCountsByPriorityRow.FAccessor	F {
					get {
						return PathToReferencedRow.F;
					}
				}
				public new PathToWorkOrderCountsByPriorityRow	PathToReferencedRow {
					get {
						return ((PathToWorkOrderCountsByPriorityRow) base.PathToReferencedRow);
					}
				}
				internal PathToWorkOrderCountsByPriorityLink(DBI_PathToRow rootPath, DBI_Column c)
					: base(rootPath, c) {
				}
				/// <summary>
				/// Produces the per-priority row type so PathToReferencedRow's cast holds.
				/// </summary>
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
					return new dsMB.PathClass.PathToWorkOrderCountsByPriorityRow(rootTableSchema, columns);
				}
			}
			public class LinkToWorkOrderCountsByPriority {
				public readonly PathToWorkOrderCountsByPriorityRow Id;
				public LinkToWorkOrderCountsByPriority(DBI_Path referencing_path) {
					// Reaches the per-priority row through its Id column.
					Id = new PathToWorkOrderCountsByPriorityRow(referencing_path.PathThroughLinkage(Schema.T.WorkOrderCountsByPriority.F.Id));
				}
			}
			/// <summary>
			/// Row path pairing a priority link with a count column.
			/// </summary>
			[Invariant()]
			public class PathToWorkOrderCountsByPriorityRow : DBI_PathToRow  {
				private FAccessor	_F;
				public FAccessor	F {
					get {
						if (_F == null) {
							_F = new FAccessor(this);
						}
						return _F;
					}
				}
				private PathToField _Id;
				private PathToWorkOrderPriorityLink _WorkOrderPriorityID;
				/// <summary>
				/// WorkOrderCount is a plain PathToField, not a link, so no further table is
				/// reached through it.
				/// </summary>
				private PathToField _WorkOrderCount;
				[Invariant()]
				public class FAccessor {
					private readonly PathToWorkOrderCountsByPriorityRow _BasePath;
					public FAccessor(PathToWorkOrderCountsByPriorityRow basePath) {
						_BasePath = basePath;
					}
					public PathToField	Id {
						get {
							if (_BasePath._Id == null) {
								_BasePath._Id = new PathToField(_BasePath, Schema.T.WorkOrderCountsByPriority.F.Id);
							}
							return _BasePath._Id;
						}
					}
					/// <summary>
					/// Priority link built on this row and the WorkOrderPriorityID column, cached
					/// after the first read.
					/// </summary>
					public PathToWorkOrderPriorityLink	WorkOrderPriorityID {
						get {
							if (_BasePath._WorkOrderPriorityID == null) {
								_BasePath._WorkOrderPriorityID = new PathToWorkOrderPriorityLink(_BasePath, Schema.T.WorkOrderCountsByPriority.F.WorkOrderPriorityID);
							}
							return _BasePath._WorkOrderPriorityID;
						}
					}
					/// <summary>
					/// First read builds the count field path and later reads reuse it. For
					/// example, reading F.WorkOrderCount twice yields one PathToField object.
					/// </summary>
					public PathToField	WorkOrderCount {
						get {
							if (_BasePath._WorkOrderCount == null) {
								_BasePath._WorkOrderCount = new PathToField(_BasePath, Schema.T.WorkOrderCountsByPriority.F.WorkOrderCount);
							}
							return _BasePath._WorkOrderCount;
						}
					}
				}
				internal PathToWorkOrderCountsByPriorityRow(DBI_Table t, DBI_Column[] cols)
					: base(t, cols) {
				}
				internal PathToWorkOrderCountsByPriorityRow(DBI_Table t)
					: base(t) {
				}
				internal PathToWorkOrderCountsByPriorityRow(DBI_PathToRow p)
					: base(p) {
				}
			}
			#endregion
			#region PathToWorkOrderCountsByStatus
			/// <summary>
			/// Link into the per-status count table. L is created lazily, and F forwards to the
			/// referenced row.
			/// </summary>
			[Invariant()]
			public class PathToWorkOrderCountsByStatusLink : DBI_Path {
				private LAccessor	_L;
				public LAccessor	L {
					get {
						if (_L == null) {
							_L = new LAccessor(this);
						}
						return _L;
					}
				}
				/// <summary>
				/// Reading this first creates the row's FAccessor through PathToReferencedRow.F,
				/// then the chosen property fills its own slot.
				/// </summary>
				public PathToWorkOrderCountsByStatusRow.FAccessor	F {
					get {
						return PathToReferencedRow.F;
					}
				}
				public new PathToWorkOrderCountsByStatusRow	PathToReferencedRow {
					get {
						return ((PathToWorkOrderCountsByStatusRow) base.PathToReferencedRow);
					}
				}
				internal PathToWorkOrderCountsByStatusLink(DBI_PathToRow rootPath, DBI_Column c)
					: base(rootPath, c) {
				}
				/// <summary>
				/// Produces the per-status row type required by the cast in PathToReferencedRow.
				/// </summary>
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
					return new dsMB.PathClass.PathToWorkOrderCountsByStatusRow(rootTableSchema, columns);
				}
			}
			public partial class LinkToWorkOrderCountsByStatus {
				/// <summary>
				/// Readonly, so only a constructor of this class can set it. Until one does, it
				/// reads null.
				/// </summary>
				public readonly PathToWorkOrderCountsByStatusRow Id;
			}
			/// <summary>
			/// Row path pairing a status link taken from state history with a count column.
			/// </summary>
			[Invariant()]
			public class PathToWorkOrderCountsByStatusRow : DBI_PathToRow  {
				private FAccessor	_F;
				public FAccessor	F {
					get {
						if (_F == null) {
							_F = new FAccessor(this);
						}
						return _F;
					}
				}
				private PathToField _Id;
				/// <summary>
				/// Status link slot, filled by WorkOrderStateHistoryStatusID on first read.
				/// </summary>
				private PathToWorkOrderStateHistoryStatusLink _WorkOrderStateHistoryStatusID;
				private PathToField _WorkOrderCount;
				[Invariant()]
				public class FAccessor {
					private readonly PathToWorkOrderCountsByStatusRow _BasePath;
					public FAccessor(PathToWorkOrderCountsByStatusRow basePath) {
						_BasePath = basePath;
					}
					public PathToField	Id {
						get {
							if (_BasePath._Id == null) {
								_BasePath._Id = new PathToField(_BasePath, Schema.T.WorkOrderCountsByStatus.F.Id);
							}
							return _BasePath._Id;
						}
					}
					/// <summary>
					/// Builds the status link from this row and the WorkOrderStateHistoryStatusID
					/// column once, then returns the same link.
					/// </summary>
					public PathToWorkOrderStateHistoryStatusLink	WorkOrderStateHistoryStatusID {
						get {
							if (_BasePath._WorkOrderStateHistoryStatusID == null) {
								_BasePath._WorkOrderStateHistoryStatusID = new PathToWorkOrderStateHistoryStatusLink(_BasePath, Schema.T.WorkOrderCountsByStatus.F.WorkOrderStateHistoryStatusID);
							}
							return _BasePath._WorkOrderStateHistoryStatusID;
						}
					}
					/// <summary>
					/// Count field for the status row. It is built and cached like WorkOrderCount
					/// in the priority row, but on this table's own column.
					/// </summary>
					public PathToField	WorkOrderCount {
						get {
							if (_BasePath._WorkOrderCount == null) {
								_BasePath._WorkOrderCount = new PathToField(_BasePath, Schema.T.WorkOrderCountsByStatus.F.WorkOrderCount);
							}
							return _BasePath._WorkOrderCount;
						}
					}
				}
				/// <summary>
				/// Table-and-columns form, the one NewPathToRow in the per-status link calls.
				/// </summary>
				internal PathToWorkOrderCountsByStatusRow(DBI_Table t, DBI_Column[] cols)
					: base(t, cols) {
				}
				internal PathToWorkOrderCountsByStatusRow(DBI_Table t)
					: base(t) {
				}
				internal PathToWorkOrderCountsByStatusRow(DBI_PathToRow p)
					: base(p) {
				}
			}
			#endregion
		}
		#endregion
	}
}
