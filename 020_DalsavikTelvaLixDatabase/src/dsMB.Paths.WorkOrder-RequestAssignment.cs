/*
 * Builds typed, navigable path objects for the WorkOrder, WorkOrderExpenseCategory,
 * AssignmentNotification, RequestStateHistory, RequestState and RequestAssignment tables, nested
 * in dsMB.PathClass. A table can have up to three cooperating types. A LinkTo class turns a
 * referencing path into typed row paths through PathThroughLinkage. A PathTo...Row class derives
 * from DBI_PathToRow, and its F accessor hands out one path per column, created on first read and
 * cached in the row path's private fields. A PathTo...Link class derives from DBI_Path, stands for
 * a reference column, and reaches the referenced row through PathToReferencedRow, whose downcast
 * matches the row type its NewPathToRow override builds.
 */
using Dalsavik.Libraries.Translation;

namespace Dalsavik.TelvaLix.Database
{
    public partial class dsMB : Dalsavik.Libraries.DBAccess.XAFDataSet
    {
                    public partial class PathClass
                    {
// ********************** WorkOrder

                        // This class is a titch confusing because of the handling of the linkages we have two different paths used for each.
                        // One is with the "full number of columns" and it is fudged to refer to some particular row (since these are all keys, we don't need to say which row),
                        // the other is with exactly the right number of columns and thus has the connection to an actual row and so more functionality.
                        // The curiosity is that this path is not created with the same linkage AND needs to handle the case where the FK is DB-NULL to produce an ActiveRow type that will DB-NUIL when accessed.
                        public partial class LinkToWorkOrder {
                            /// <summary>
                            /// Asks the referencing path to step through its linkage once per key
                            /// column, Id through the Id column and Number through the Number
                            /// column, and wraps each result as a WorkOrder row path. The two
                            /// results come from two separate PathThroughLinkage calls. The
                            /// referencing path itself is not kept. A null referencing_path throws
                            /// NullReferenceException on the first call, before either member is
                            /// assigned.
                            /// </summary>
                            public LinkToWorkOrder(Libraries.DBILibrary.DBI_Path referencing_path) {
                                Id = new PathToWorkOrderRow(referencing_path.PathThroughLinkage(Schema.T.WorkOrder.F.Id));
                                // Assigned after Id, so if the Number step throws, Id has already
                                // been set on the partly built object.
                                Number = new PathToWorkOrderRow(referencing_path.PathThroughLinkage(Schema.T.WorkOrder.F.Number));
                            }
                        }

// ********************** WorkOrderExpenseCategory

                        // This class is a titch confusing because of the handling of the linkages we have two different paths used for each.
                        // One is with the "full number of columns" and it is fudged to refer to some particular row (since these are all keys, we don't need to say which row),
                        // the other is with exactly the right number of columns and thus has the connection to an actual row and so more functionality.
                        // The curiosity is that this path is not created with the same linkage AND needs to handle the case where the FK is DB-NULL to produce an ActiveRow type that will DB-NUIL when accessed.
                        public class LinkToWorkOrderExpenseCategory {
                            /// <summary>
                            /// Readonly and assigned only in the constructor, so one
                            /// LinkToWorkOrderExpenseCategory keeps the same row path for its whole
                            /// lifetime.
                            /// </summary>
                            public readonly PathToWorkOrderExpenseCategoryRow Id;
                            /// <summary>
                            /// With Id as the only key column, one PathThroughLinkage call through
                            /// that column is the whole job. Its result is wrapped in the typed row
                            /// path so callers get the F accessor below instead of a bare library
                            /// path.
                            /// </summary>
                            public LinkToWorkOrderExpenseCategory(Libraries.DBILibrary.DBI_Path referencing_path) {
                                Id = new PathToWorkOrderExpenseCategoryRow(referencing_path.PathThroughLinkage(Schema.T.WorkOrderExpenseCategory.F.Id));
                            }
                        }
                        /// <summary>
                        /// Typed path to a WorkOrderExpenseCategory row. It adds nothing to
                        /// DBI_PathToRow except the three forwarding constructors and the F
                        /// accessor, and the accessor's column paths are stored in the private
                        /// fields that follow.
                        /// </summary>
                        [Invariant]
                        public class PathToWorkOrderExpenseCategoryRow: Libraries.DBILibrary.DBI_PathToRow
                        {
                            /// <summary>
                            /// Filled by the F getter on first use and never cleared, so every read
                            /// of F on one row path returns the same FAccessor.
                            /// </summary>
                            private FAccessor _F;
                            /// <summary>
                            /// Cache slots, one per column, written only by the matching FAccessor
                            /// property. Null means that column's path has not been requested yet,
                            /// not that the column is absent.
                            /// </summary>
                            private PathToField _Id;
                            private PathToField _Code;
                            private PathToField _Hidden;
                            private PathToField _Desc;
                            private PathToField _Comment;
                            private PathToField _FilterAsLabor;
                            private PathToField _FilterAsItem;
                            private PathToField _FilterAsMiscellaneous;
                            /// <summary>
                            /// Lazy creation means a row path that is built and passed along but
                            /// never queried allocates no accessor and no field paths at all.
                            /// </summary>
                            public FAccessor F {
                                get {
                                    if (_F == null)
                                        _F = new FAccessor(this);
                                    return _F;
                                }
                            }
                            /// <summary>
                            /// Hands a table and an explicit column set to the base. This is the
                            /// overload that PathToWorkOrderExpenseCategoryLink.NewPathToRow calls,
                            /// passing on whatever table and columns the base link supplies.
                            /// </summary>
                            internal PathToWorkOrderExpenseCategoryRow(Libraries.DBILibrary.DBI_Table t, Libraries.DBILibrary.DBI_Column[] cols)
                                : base(t, cols)
                            {
                            }
                            /// <summary>
                            /// Hands only the table to the base, with no column array.
                            /// </summary>
                            internal PathToWorkOrderExpenseCategoryRow(Libraries.DBILibrary.DBI_Table t)
                                : base(t)
                            {
                            }
                            /// <summary>
                            /// Re-wraps an existing DBI_PathToRow, so an untyped row path can be
                            /// given the typed F accessor without changing what it points at.
                            /// </summary>
                            internal PathToWorkOrderExpenseCategoryRow(Libraries.DBILibrary.DBI_PathToRow p)
                                : base(p)
                            {
                            }
                            /// <summary>
                            /// Has one property per WorkOrderExpenseCategory column and keeps no
                            /// cache of its own. Every property reads and writes the private fields
                            /// of the row path it was built for. A second FAccessor made through
                            /// the public constructor over the same row path therefore returns the
                            /// very same field objects as F does.
                            /// </summary>
                            [Invariant]
                            public class FAccessor
                            {
                                /// <summary>
                                /// Back-reference to the owning row path. As a nested class,
                                /// FAccessor may touch that path's private cache fields directly.
                                /// </summary>
                                private readonly PathToWorkOrderExpenseCategoryRow _BasePath;
                                /// <summary>
                                /// Stores the argument without a null check. A null base path only
                                /// shows up as a NullReferenceException the first time a property
                                /// is read.
                                /// </summary>
                                public FAccessor(PathToWorkOrderExpenseCategoryRow basePath)
                                {
                                    _BasePath = basePath;
                                }
                                /// <summary>
                                /// On the first read, builds a PathToField from the owning row path
                                /// and the schema's Id column and stores it in the owner. Later
                                /// reads skip construction and return the stored object, so
                                /// reference comparisons between two reads hold.
                                /// </summary>
                                public PathToField Id
                                {
                                    get
                                    {
                                        if (_BasePath._Id == null)
                                            _BasePath._Id = new PathToField(_BasePath, Schema.T.WorkOrderExpenseCategory.F.Id);
                                        return _BasePath._Id;
                                    }
                                }
                                /// <summary>
                                /// Same check, create and store steps as Id, tied to the Code
                                /// column and its own slot. Reading Code creates nothing for the
                                /// other columns.
                                /// </summary>
                                public PathToField Code
                                {
                                    get
                                    {
                                        if (_BasePath._Code == null)
                                            _BasePath._Code = new PathToField(_BasePath, Schema.T.WorkOrderExpenseCategory.F.Code);
                                        return _BasePath._Code;
                                    }
                                }
                                public PathToField Hidden
                                {
                                    get
                                    {
                                        if (_BasePath._Hidden == null)
                                            _BasePath._Hidden = new PathToField(_BasePath, Schema.T.WorkOrderExpenseCategory.F.Hidden);
                                        return _BasePath._Hidden;
                                    }
                                }
                                public PathToField Desc
                                {
                                    get
                                    {
                                        if (_BasePath._Desc == null)
                                            _BasePath._Desc = new PathToField(_BasePath, Schema.T.WorkOrderExpenseCategory.F.Desc);
                                        return _BasePath._Desc;
                                    }
                                }
                                /// <summary>
                                /// Comment and Desc each have a distinct slot, so swapping a schema
                                /// column in one getter would silently return the wrong column only
                                /// for that property.
                                /// </summary>
                                public PathToField Comment
                                {
                                    get
                                    {
                                        if (_BasePath._Comment == null)
                                            _BasePath._Comment = new PathToField(_BasePath, Schema.T.WorkOrderExpenseCategory.F.Comment);
                                        return _BasePath._Comment;
                                    }
                                }
                                /// <summary>
                                /// The three FilterAs properties follow the same pattern, each with
                                /// a separate slot. For example, reading FilterAsLabor twice builds
                                /// one PathToField, and FilterAsItem stays null until it is read
                                /// itself.
                                /// </summary>
                                public PathToField FilterAsLabor
                                {
                                    get
                                    {
                                        if (_BasePath._FilterAsLabor == null)
                                            _BasePath._FilterAsLabor = new PathToField(_BasePath, Schema.T.WorkOrderExpenseCategory.F.FilterAsLabor);
                                        return _BasePath._FilterAsLabor;
                                    }
                                }
                                public PathToField FilterAsItem
                                {
                                    get
                                    {
                                        if (_BasePath._FilterAsItem == null)
                                            _BasePath._FilterAsItem = new PathToField(_BasePath, Schema.T.WorkOrderExpenseCategory.F.FilterAsItem);
                                        return _BasePath._FilterAsItem;
                                    }
                                }
                                public PathToField FilterAsMiscellaneous
                                {
                                    get
                                    {
                                        // Last column of this table. A new column needs three
                                        // matching edits: a private slot, a property here, and the
                                        // schema column it names.
                                        if (_BasePath._FilterAsMiscellaneous == null)
                                            _BasePath._FilterAsMiscellaneous = new PathToField(_BasePath, Schema.T.WorkOrderExpenseCategory.F.FilterAsMiscellaneous);
                                        return _BasePath._FilterAsMiscellaneous;
                                    }
                                }
                            }
                        }
                        /// <summary>
                        /// Path for a column that refers to a WorkOrderExpenseCategory row. It is
                        /// built from the row path it starts at and the referencing column, and it
                        /// can continue into the referenced category row.
                        /// </summary>
                        [Invariant]
                        public class PathToWorkOrderExpenseCategoryLink: Libraries.DBILibrary.DBI_Path
                        {
                            /// <summary>
                            /// LAccessor cache, created on the first read of L with this link as
                            /// its argument and kept for the link's lifetime.
                            /// </summary>
                            private LAccessor _L;
                            public LAccessor L
                            {
                                get
                                {
                                    if (_L == null)
                                        _L = new LAccessor(this);
                                    return _L;
                                }
                            }
                            /// <summary>
                            /// Forwards to the referenced row's accessor, so link.F.Code and
                            /// link.PathToReferencedRow.F.Code reach the same cached PathToField.
                            /// Each read goes through PathToReferencedRow and its cast again.
                            /// </summary>
                            public PathToWorkOrderExpenseCategoryRow.FAccessor F
                            {
                                get
                                {
                                    return PathToReferencedRow.F;
                                }
                            }
                            /// <summary>
                            /// Replaces the base property with a typed one by downcasting. If the
                            /// base ever returns a row path of another class, the cast throws
                            /// InvalidCastException rather than returning null.
                            /// </summary>
                            public PathToWorkOrderExpenseCategoryRow PathToReferencedRow
                            {
                                get
                                {
                                    return (PathToWorkOrderExpenseCategoryRow)base.PathToReferencedRow;
                                }
                            }
                            /// <summary>
                            /// Internal, so only code in this assembly can create a link. The root
                            /// row path and column are passed unchanged to DBI_Path.
                            /// </summary>
                            internal PathToWorkOrderExpenseCategoryLink(Libraries.DBILibrary.DBI_PathToRow rootPath, Libraries.DBILibrary.DBI_Column c)
                                : base(rootPath, c)
                            {
                            }

                            /// <summary>
                            /// Override that chooses the concrete row-path class for a table and
                            /// column set. Returning PathToWorkOrderExpenseCategoryRow here is what
                            /// lets the downcast in PathToReferencedRow succeed for rows the base
                            /// builds through this method.
                            /// </summary>
                            protected override Libraries.DBILibrary.DBI_PathToRow NewPathToRow(Libraries.DBILibrary.DBI_Table rootTableSchema, Libraries.DBILibrary.DBI_Column[] columns) {
                                return new PathToWorkOrderExpenseCategoryRow(rootTableSchema, columns);
                            }
                        }

// ********************** AssignmentNotification

                        // This class is a titch confusing because of the handling of the linkages we have two different paths used for each.
                        // One is with the "full number of columns" and it is fudged to refer to some particular row (since these are all keys, we don't need to say which row),
                        // the other is with exactly the right number of columns and thus has the connection to an actual row and so more functionality.
                        // The curiosity is that this path is not created with the same linkage AND needs to handle the case where the FK is DB-NULL to produce an ActiveRow type that will DB-NUIL when accessed.
                        public class LinkToAssignmentNotification {
                            /// <summary>
                            /// Readonly, so the typed row path reached through the Id linkage is
                            /// fixed once the constructor finishes.
                            /// </summary>
                            public readonly PathToAssignmentNotificationRow Id;
                            public LinkToAssignmentNotification(Libraries.DBILibrary.DBI_Path referencing_path) {
                                // Id is the single key column, so one step through its linkage
                                // yields the AssignmentNotification row path. Any exception from
                                // PathThroughLinkage leaves the object unconstructed.
                                Id = new PathToAssignmentNotificationRow(referencing_path.PathThroughLinkage(Schema.T.AssignmentNotification.F.Id));
                            }
                        }
                        /// <summary>
                        /// Typed path to an AssignmentNotification row. Besides Id, its three other
                        /// columns are references, so their accessors return link paths that can be
                        /// followed further instead of plain field paths.
                        /// </summary>
                        [Invariant]
                        public class PathToAssignmentNotificationRow: Libraries.DBILibrary.DBI_PathToRow
                        {
                            private FAccessor _F;
                            private PathToField _Id;
                            /// <summary>
                            /// Cached link paths for the three reference columns. Each is null
                            /// until its FAccessor property is first read, and it then holds one
                            /// link per row path.
                            /// </summary>
                            private dsMB.PathClass.PathToRequestAssignmentLink _RequestAssignmentID;
                            private dsMB.PathClass.PathToWorkOrderAssignmentNotificationLink _WorkOrderAssignmentNotificationID;
                            private dsMB.PathClass.PathToPurchaseOrderAssignmentLink _PurchaseOrderAssignmentID;
                            /// <summary>
                            /// First read creates the accessor with this row path as its base.
                            /// Later reads, and every column path created through it, reuse that
                            /// state.
                            /// </summary>
                            public FAccessor F {
                                get {
                                    if (_F == null)
                                        _F = new FAccessor(this);
                                    return _F;
                                }
                            }
                            /// <summary>
                            /// Table-plus-columns overload, the one
                            /// PathToAssignmentNotificationLink.NewPathToRow calls.
                            /// </summary>
                            internal PathToAssignmentNotificationRow(Libraries.DBILibrary.DBI_Table t, Libraries.DBILibrary.DBI_Column[] cols)
                                : base(t, cols)
                            {
                            }
                            internal PathToAssignmentNotificationRow(Libraries.DBILibrary.DBI_Table t)
                                : base(t)
                            {
                            }
                            /// <summary>
                            /// Wraps an existing DBI_PathToRow as an AssignmentNotification row
                            /// path so the typed F accessor becomes available.
                            /// </summary>
                            internal PathToAssignmentNotificationRow(Libraries.DBILibrary.DBI_PathToRow p)
                                : base(p)
                            {
                            }
                            [Invariant]
                            public class FAccessor
                            {
                                /// <summary>
                                /// Owner whose private slots hold every cached path this accessor
                                /// returns.
                                /// </summary>
                                private readonly PathToAssignmentNotificationRow _BasePath;
                                public FAccessor(PathToAssignmentNotificationRow basePath)
                                {
                                    _BasePath = basePath;
                                }
                                public PathToField Id
                                {
                                    get
                                    {
                                        if (_BasePath._Id == null)
                                            _BasePath._Id = new PathToField(_BasePath, Schema.T.AssignmentNotification.F.Id);
                                        return _BasePath._Id;
                                    }
                                }
                                /// <summary>
                                /// Builds a PathToRequestAssignmentLink rooted at this row path for
                                /// the RequestAssignmentID column, through the link's internal
                                /// constructor. It is made on the first read and reused after that,
                                /// so chained lookups through it share one link object.
                                /// </summary>
                                public dsMB.PathClass.PathToRequestAssignmentLink RequestAssignmentID
                                {
                                    get
                                    {
                                        if (_BasePath._RequestAssignmentID == null)
                                            _BasePath._RequestAssignmentID = new dsMB.PathClass.PathToRequestAssignmentLink(_BasePath, Schema.T.AssignmentNotification.F.RequestAssignmentID);
                                        return _BasePath._RequestAssignmentID;
                                    }
                                }
                                /// <summary>
                                /// Same lazy pattern for the WorkOrderAssignmentNotificationID
                                /// column, producing a PathToWorkOrderAssignmentNotificationLink
                                /// that also starts at this row path.
                                /// </summary>
                                public dsMB.PathClass.PathToWorkOrderAssignmentNotificationLink WorkOrderAssignmentNotificationID
                                {
                                    get
                                    {
                                        if (_BasePath._WorkOrderAssignmentNotificationID == null)
                                            _BasePath._WorkOrderAssignmentNotificationID = new dsMB.PathClass.PathToWorkOrderAssignmentNotificationLink(_BasePath, Schema.T.AssignmentNotification.F.WorkOrderAssignmentNotificationID);
                                        return _BasePath._WorkOrderAssignmentNotificationID;
                                    }
                                }
                                /// <summary>
                                /// The PurchaseOrderAssignmentID link is built and cached
                                /// independently of the other two, so reading it alone creates only
                                /// this one link.
                                /// </summary>
                                public dsMB.PathClass.PathToPurchaseOrderAssignmentLink PurchaseOrderAssignmentID
                                {
                                    get
                                    {
                                        if (_BasePath._PurchaseOrderAssignmentID == null)
                                            _BasePath._PurchaseOrderAssignmentID = new dsMB.PathClass.PathToPurchaseOrderAssignmentLink(_BasePath, Schema.T.AssignmentNotification.F.PurchaseOrderAssignmentID);
                                        return _BasePath._PurchaseOrderAssignmentID;
                                    }
                                }
                            }
                        }
                        /// <summary>
                        /// Link path for a column that refers to an AssignmentNotification row. It
                        /// gives typed access to that row's columns, including its own reference
                        /// columns.
                        /// </summary>
                        [Invariant]
                        public class PathToAssignmentNotificationLink: Libraries.DBILibrary.DBI_Path
                        {
                            /// <summary>
                            /// Holds the LAccessor built from this link on the first read of L,
                            /// kept until the link is discarded.
                            /// </summary>
                            private LAccessor _L;
                            public LAccessor L
                            {
                                get
                                {
                                    if (_L == null)
                                        _L = new LAccessor(this);
                                    return _L;
                                }
                            }
                            /// <summary>
                            /// Chains through the referenced row. For example,
                            /// link.F.RequestAssignmentID first obtains the typed
                            /// AssignmentNotification row path and then that row's cached
                            /// RequestAssignmentID link, so one expression crosses two references.
                            /// </summary>
                            public PathToAssignmentNotificationRow.FAccessor F
                            {
                                get
                                {
                                    return PathToReferencedRow.F;
                                }
                            }
                            /// <summary>
                            /// Downcast of the base's referenced row. It matches because
                            /// NewPathToRow below creates PathToAssignmentNotificationRow, and any
                            /// other runtime type throws InvalidCastException.
                            /// </summary>
                            public PathToAssignmentNotificationRow PathToReferencedRow
                            {
                                get
                                {
                                    return (PathToAssignmentNotificationRow)base.PathToReferencedRow;
                                }
                            }
                            internal PathToAssignmentNotificationLink(Libraries.DBILibrary.DBI_PathToRow rootPath, Libraries.DBILibrary.DBI_Column c)
                                : base(rootPath, c)
                            {
                            }

                            /// <summary>
                            /// Supplies the concrete row class for the base to build from a table
                            /// and column set, keeping F and PathToReferencedRow typed.
                            /// </summary>
                            protected override Libraries.DBILibrary.DBI_PathToRow NewPathToRow(Libraries.DBILibrary.DBI_Table rootTableSchema, Libraries.DBILibrary.DBI_Column[] columns) {
                                return new PathToAssignmentNotificationRow(rootTableSchema, columns);
                            }
                        }

// ********************** RequestStateHistory

                        // This class is a titch confusing because of the handling of the linkages we have two different paths used for each.
                        // One is with the "full number of columns" and it is fudged to refer to some particular row (since these are all keys, we don't need to say which row),
                        // the other is with exactly the right number of columns and thus has the connection to an actual row and so more functionality.
                        // The curiosity is that this path is not created with the same linkage AND needs to handle the case where the FK is DB-NULL to produce an ActiveRow type that will DB-NUIL when accessed.
                        public class LinkToRequestStateHistory {
                            /// <summary>
                            /// The RequestStateHistory row path reached through the Id linkage,
                            /// fixed after construction.
                            /// </summary>
                            public readonly PathToRequestStateHistoryRow Id;
                            public LinkToRequestStateHistory(Libraries.DBILibrary.DBI_Path referencing_path) {
                                // One step through the Id linkage of the referencing path, then a
                                // wrap as the typed RequestStateHistory row path.
                                Id = new PathToRequestStateHistoryRow(referencing_path.PathThroughLinkage(Schema.T.RequestStateHistory.F.Id));
                            }
                        }
                        /// <summary>
                        /// Typed path to a RequestStateHistory row. It mixes seven plain field
                        /// paths (Id, dates, comments) with four link paths for RequestID, UserID,
                        /// RequestStateID and RequestStateHistoryStatusID, each cached in its own
                        /// slot.
                        /// </summary>
                        [Invariant]
                        public class PathToRequestStateHistoryRow: Libraries.DBILibrary.DBI_PathToRow
                        {
                            private FAccessor _F;
                            private PathToField _Id;
                            /// <summary>
                            /// Link-typed slot. Reading RequestID yields a path that can be
                            /// followed into the referenced request, not just a field value path.
                            /// </summary>
                            private dsMB.PathClass.PathToRequestLink _RequestID;
                            private PathToField _EffectiveDate;
                            private PathToField _Comment;
                            private PathToField _EntryDate;
                            private dsMB.PathClass.PathToUserLink _UserID;
                            /// <summary>
                            /// EffectiveDateReadonly is a schema column separate from
                            /// EffectiveDate, with its own slot, so reading one never builds the
                            /// other.
                            /// </summary>
                            private PathToField _EffectiveDateReadonly;
                            private dsMB.PathClass.PathToRequestStateLink _RequestStateID;
                            private dsMB.PathClass.PathToRequestStateHistoryStatusLink _RequestStateHistoryStatusID;
                            private PathToField _CommentToRequestor;
                            private PathToField _PredictedCloseDate;
                            /// <summary>
                            /// Created once per row path. The cached field and link paths live on
                            /// this row path rather than on the accessor, so the accessor is only a
                            /// thin view.
                            /// </summary>
                            public FAccessor F {
                                get {
                                    if (_F == null)
                                        _F = new FAccessor(this);
                                    return _F;
                                }
                            }
                            /// <summary>
                            /// Overload used by PathToRequestStateHistoryLink.NewPathToRow when the
                            /// base asks for a typed row built from a table and columns.
                            /// </summary>
                            internal PathToRequestStateHistoryRow(Libraries.DBILibrary.DBI_Table t, Libraries.DBILibrary.DBI_Column[] cols)
                                : base(t, cols)
                            {
                            }
                            internal PathToRequestStateHistoryRow(Libraries.DBILibrary.DBI_Table t)
                                : base(t)
                            {
                            }
                            /// <summary>
                            /// Re-wraps an untyped DBI_PathToRow so callers get the
                            /// RequestStateHistory accessor.
                            /// </summary>
                            internal PathToRequestStateHistoryRow(Libraries.DBILibrary.DBI_PathToRow p)
                                : base(p)
                            {
                            }
                            [Invariant]
                            public class FAccessor
                            {
                                private readonly PathToRequestStateHistoryRow _BasePath;
                                /// <summary>
                                /// Keeps the row path without validation. All eleven properties
                                /// below dereference it on every read.
                                /// </summary>
                                public FAccessor(PathToRequestStateHistoryRow basePath)
                                {
                                    _BasePath = basePath;
                                }
                                public PathToField Id
                                {
                                    get
                                    {
                                        if (_BasePath._Id == null)
                                            _BasePath._Id = new PathToField(_BasePath, Schema.T.RequestStateHistory.F.Id);
                                        return _BasePath._Id;
                                    }
                                }
                                /// <summary>
                                /// Creates a PathToRequestLink rooted at this row path for the
                                /// RequestID column on the first read, then returns that same link,
                                /// so repeated navigation through RequestID shares one object.
                                /// </summary>
                                public dsMB.PathClass.PathToRequestLink RequestID
                                {
                                    get
                                    {
                                        if (_BasePath._RequestID == null)
                                            _BasePath._RequestID = new dsMB.PathClass.PathToRequestLink(_BasePath, Schema.T.RequestStateHistory.F.RequestID);
                                        return _BasePath._RequestID;
                                    }
                                }
                                public PathToField EffectiveDate
                                {
                                    get
                                    {
                                        if (_BasePath._EffectiveDate == null)
                                            _BasePath._EffectiveDate = new PathToField(_BasePath, Schema.T.RequestStateHistory.F.EffectiveDate);
                                        return _BasePath._EffectiveDate;
                                    }
                                }
                                public PathToField Comment
                                {
                                    get
                                    {
                                        if (_BasePath._Comment == null)
                                            _BasePath._Comment = new PathToField(_BasePath, Schema.T.RequestStateHistory.F.Comment);
                                        return _BasePath._Comment;
                                    }
                                }
                                public PathToField EntryDate
                                {
                                    get
                                    {
                                        if (_BasePath._EntryDate == null)
                                            _BasePath._EntryDate = new PathToField(_BasePath, Schema.T.RequestStateHistory.F.EntryDate);
                                        return _BasePath._EntryDate;
                                    }
                                }
                                /// <summary>
                                /// The UserID reference column gets a PathToUserLink, built the
                                /// same lazy way and stored in _UserID.
                                /// </summary>
                                public dsMB.PathClass.PathToUserLink UserID
                                {
                                    get
                                    {
                                        if (_BasePath._UserID == null)
                                            _BasePath._UserID = new dsMB.PathClass.PathToUserLink(_BasePath, Schema.T.RequestStateHistory.F.UserID);
                                        return _BasePath._UserID;
                                    }
                                }
                                /// <summary>
                                /// Kept apart from EffectiveDate. Example: reading EffectiveDate
                                /// fills only _EffectiveDate, and _EffectiveDateReadonly stays null
                                /// until this getter runs.
                                /// </summary>
                                public PathToField EffectiveDateReadonly
                                {
                                    get
                                    {
                                        if (_BasePath._EffectiveDateReadonly == null)
                                            _BasePath._EffectiveDateReadonly = new PathToField(_BasePath, Schema.T.RequestStateHistory.F.EffectiveDateReadonly);
                                        return _BasePath._EffectiveDateReadonly;
                                    }
                                }
                                /// <summary>
                                /// RequestStateID becomes a PathToRequestStateLink whose F reaches
                                /// the RequestState columns defined further down.
                                /// </summary>
                                public dsMB.PathClass.PathToRequestStateLink RequestStateID
                                {
                                    get
                                    {
                                        if (_BasePath._RequestStateID == null)
                                            _BasePath._RequestStateID = new dsMB.PathClass.PathToRequestStateLink(_BasePath, Schema.T.RequestStateHistory.F.RequestStateID);
                                        return _BasePath._RequestStateID;
                                    }
                                }
                                /// <summary>
                                /// Separate link for the RequestStateHistoryStatusID column, cached
                                /// independently of RequestStateID.
                                /// </summary>
                                public dsMB.PathClass.PathToRequestStateHistoryStatusLink RequestStateHistoryStatusID
                                {
                                    get
                                    {
                                        if (_BasePath._RequestStateHistoryStatusID == null)
                                            _BasePath._RequestStateHistoryStatusID = new dsMB.PathClass.PathToRequestStateHistoryStatusLink(_BasePath, Schema.T.RequestStateHistory.F.RequestStateHistoryStatusID);
                                        return _BasePath._RequestStateHistoryStatusID;
                                    }
                                }
                                public PathToField CommentToRequestor
                                {
                                    get
                                    {
                                        if (_BasePath._CommentToRequestor == null)
                                            _BasePath._CommentToRequestor = new PathToField(_BasePath, Schema.T.RequestStateHistory.F.CommentToRequestor);
                                        return _BasePath._CommentToRequestor;
                                    }
                                }
                                /// <summary>
                                /// Last of the eleven properties. Each one maps exactly one schema
                                /// column to exactly one slot.
                                /// </summary>
                                public PathToField PredictedCloseDate
                                {
                                    get
                                    {
                                        if (_BasePath._PredictedCloseDate == null)
                                            _BasePath._PredictedCloseDate = new PathToField(_BasePath, Schema.T.RequestStateHistory.F.PredictedCloseDate);
                                        return _BasePath._PredictedCloseDate;
                                    }
                                }
                            }
                        }
                        /// <summary>
                        /// Link path for a column that refers to a RequestStateHistory row, typed
                        /// so its referenced row exposes the eleven column accessors above.
                        /// </summary>
                        [Invariant]
                        public class PathToRequestStateHistoryLink: Libraries.DBILibrary.DBI_Path
                        {
                            /// <summary>
                            /// LAccessor cache, filled on the first L read with this link.
                            /// </summary>
                            private LAccessor _L;
                            public LAccessor L
                            {
                                get
                                {
                                    if (_L == null)
                                        _L = new LAccessor(this);
                                    return _L;
                                }
                            }
                            /// <summary>
                            /// Re-evaluates PathToReferencedRow on each read and returns that row's
                            /// cached accessor, so repeated reads give the same FAccessor whenever
                            /// the base returns the same row path.
                            /// </summary>
                            public PathToRequestStateHistoryRow.FAccessor F
                            {
                                get
                                {
                                    return PathToReferencedRow.F;
                                }
                            }
                            /// <summary>
                            /// Typed view of the base's referenced row. The cast succeeds for rows
                            /// produced by this class's NewPathToRow override.
                            /// </summary>
                            public PathToRequestStateHistoryRow PathToReferencedRow
                            {
                                get
                                {
                                    return (PathToRequestStateHistoryRow)base.PathToReferencedRow;
                                }
                            }
                            internal PathToRequestStateHistoryLink(Libraries.DBILibrary.DBI_PathToRow rootPath, Libraries.DBILibrary.DBI_Column c)
                                : base(rootPath, c)
                            {
                            }

                            /// <summary>
                            /// Produces PathToRequestStateHistoryRow for the base, which is what
                            /// keeps the downcast in PathToReferencedRow valid.
                            /// </summary>
                            protected override Libraries.DBILibrary.DBI_PathToRow NewPathToRow(Libraries.DBILibrary.DBI_Table rootTableSchema, Libraries.DBILibrary.DBI_Column[] columns) {
                                return new PathToRequestStateHistoryRow(rootTableSchema, columns);
                            }
                        }

// ********************** RequestState

                        // This class is a titch confusing because of the handling of the linkages we have two different paths used for each.
                        // One is with the "full number of columns" and it is fudged to refer to some particular row (since these are all keys, we don't need to say which row),
                        // the other is with exactly the right number of columns and thus has the connection to an actual row and so more functionality.
                        // The curiosity is that this path is not created with the same linkage AND needs to handle the case where the FK is DB-NULL to produce an ActiveRow type that will DB-NUIL when accessed.
                        public class LinkToRequestState {
                            /// <summary>
                            /// Set in the constructor and never changed. It is the only row path
                            /// this link helper exposes for RequestState.
                            /// </summary>
                            public readonly PathToRequestStateRow Id;
                            public LinkToRequestState(Libraries.DBILibrary.DBI_Path referencing_path) {
                                // RequestState is keyed by Id alone, so a single linkage step
                                // through that column gives the typed row path.
                                Id = new PathToRequestStateRow(referencing_path.PathThroughLinkage(Schema.T.RequestState.F.Id));
                            }
                        }
                        /// <summary>
                        /// Typed path to a RequestState row. All eight columns are plain fields
                        /// with no reference links, so every accessor returns a PathToField.
                        /// </summary>
                        [Invariant]
                        public class PathToRequestStateRow: Libraries.DBILibrary.DBI_PathToRow
                        {
                            private FAccessor _F;
                            private PathToField _Id;
                            private PathToField _FilterAsInProgress;
                            private PathToField _FilterAsClosed;
                            private PathToField _Code;
                            private PathToField _Hidden;
                            private PathToField _Desc;
                            private PathToField _Comment;
                            private PathToField _FilterAsNew;
                            /// <summary>
                            /// Lazy accessor creation. Until F is read, this row path holds no
                            /// accessor and no column paths.
                            /// </summary>
                            public FAccessor F {
                                get {
                                    if (_F == null)
                                        _F = new FAccessor(this);
                                    return _F;
                                }
                            }
                            /// <summary>
                            /// Table-plus-columns overload, reached from
                            /// PathToRequestStateLink.NewPathToRow.
                            /// </summary>
                            internal PathToRequestStateRow(Libraries.DBILibrary.DBI_Table t, Libraries.DBILibrary.DBI_Column[] cols)
                                : base(t, cols)
                            {
                            }
                            internal PathToRequestStateRow(Libraries.DBILibrary.DBI_Table t)
                                : base(t)
                            {
                            }
                            /// <summary>
                            /// Re-wraps an existing row path as a RequestState row path.
                            /// </summary>
                            internal PathToRequestStateRow(Libraries.DBILibrary.DBI_PathToRow p)
                                : base(p)
                            {
                            }
                            [Invariant]
                            public class FAccessor
                            {
                                /// <summary>
                                /// Owner whose private slots are the only cache for the paths
                                /// returned here.
                                /// </summary>
                                private readonly PathToRequestStateRow _BasePath;
                                public FAccessor(PathToRequestStateRow basePath)
                                {
                                    _BasePath = basePath;
                                }
                                public PathToField Id
                                {
                                    get
                                    {
                                        if (_BasePath._Id == null)
                                            _BasePath._Id = new PathToField(_BasePath, Schema.T.RequestState.F.Id);
                                        return _BasePath._Id;
                                    }
                                }
                                /// <summary>
                                /// FilterAsInProgress, FilterAsClosed and FilterAsNew are three
                                /// distinct columns with three slots. For example, reading
                                /// FilterAsClosed creates only its own PathToField.
                                /// </summary>
                                public PathToField FilterAsInProgress
                                {
                                    get
                                    {
                                        if (_BasePath._FilterAsInProgress == null)
                                            _BasePath._FilterAsInProgress = new PathToField(_BasePath, Schema.T.RequestState.F.FilterAsInProgress);
                                        return _BasePath._FilterAsInProgress;
                                    }
                                }
                                public PathToField FilterAsClosed
                                {
                                    get
                                    {
                                        if (_BasePath._FilterAsClosed == null)
                                            _BasePath._FilterAsClosed = new PathToField(_BasePath, Schema.T.RequestState.F.FilterAsClosed);
                                        return _BasePath._FilterAsClosed;
                                    }
                                }
                                /// <summary>
                                /// Code, Hidden, Desc and Comment follow the same check, create and
                                /// store steps, each tied to its own RequestState column.
                                /// </summary>
                                public PathToField Code
                                {
                                    get
                                    {
                                        if (_BasePath._Code == null)
                                            _BasePath._Code = new PathToField(_BasePath, Schema.T.RequestState.F.Code);
                                        return _BasePath._Code;
                                    }
                                }
                                public PathToField Hidden
                                {
                                    get
                                    {
                                        if (_BasePath._Hidden == null)
                                            _BasePath._Hidden = new PathToField(_BasePath, Schema.T.RequestState.F.Hidden);
                                        return _BasePath._Hidden;
                                    }
                                }
                                public PathToField Desc
                                {
                                    get
                                    {
                                        if (_BasePath._Desc == null)
                                            _BasePath._Desc = new PathToField(_BasePath, Schema.T.RequestState.F.Desc);
                                        return _BasePath._Desc;
                                    }
                                }
                                public PathToField Comment
                                {
                                    get
                                    {
                                        if (_BasePath._Comment == null)
                                            _BasePath._Comment = new PathToField(_BasePath, Schema.T.RequestState.F.Comment);
                                        return _BasePath._Comment;
                                    }
                                }
                                /// <summary>
                                /// The last slot, filled on the first read and reused afterward
                                /// like the seven before it.
                                /// </summary>
                                public PathToField FilterAsNew
                                {
                                    get
                                    {
                                        if (_BasePath._FilterAsNew == null)
                                            _BasePath._FilterAsNew = new PathToField(_BasePath, Schema.T.RequestState.F.FilterAsNew);
                                        return _BasePath._FilterAsNew;
                                    }
                                }
                            }
                        }
                        /// <summary>
                        /// Link path for a column that refers to a RequestState row, such as the
                        /// RequestStateID link that RequestStateHistory builds above.
                        /// </summary>
                        [Invariant]
                        public class PathToRequestStateLink: Libraries.DBILibrary.DBI_Path
                        {
                            /// <summary>
                            /// Holds the LAccessor made from this link on the first L read.
                            /// </summary>
                            private LAccessor _L;
                            public LAccessor L
                            {
                                get
                                {
                                    if (_L == null)
                                        _L = new LAccessor(this);
                                    return _L;
                                }
                            }
                            /// <summary>
                            /// Shortcut through the referenced row. For example,
                            /// historyRow.F.RequestStateID.F.Code walks from a history row through
                            /// its RequestStateID link to the cached Code path of the RequestState
                            /// row.
                            /// </summary>
                            public PathToRequestStateRow.FAccessor F
                            {
                                get
                                {
                                    return PathToReferencedRow.F;
                                }
                            }
                            /// <summary>
                            /// Downcast of the base's referenced row, which holds because
                            /// NewPathToRow below builds PathToRequestStateRow.
                            /// </summary>
                            public PathToRequestStateRow PathToReferencedRow
                            {
                                get
                                {
                                    return (PathToRequestStateRow)base.PathToReferencedRow;
                                }
                            }
                            internal PathToRequestStateLink(Libraries.DBILibrary.DBI_PathToRow rootPath, Libraries.DBILibrary.DBI_Column c)
                                : base(rootPath, c)
                            {
                            }

                            /// <summary>
                            /// Makes the base build RequestState row paths, so F and
                            /// PathToReferencedRow stay typed for this table.
                            /// </summary>
                            protected override Libraries.DBILibrary.DBI_PathToRow NewPathToRow(Libraries.DBILibrary.DBI_Table rootTableSchema, Libraries.DBILibrary.DBI_Column[] columns) {
                                return new PathToRequestStateRow(rootTableSchema, columns);
                            }
                        }

// ********************** RequestAssignment

                        [Invariant]
                        public partial class PathToRequestAssignmentRow: Libraries.DBILibrary.DBI_PathToRow
                        {
                            /// <summary>
                            /// Cache slots for the RequestAssignment row path. RequestAssigneeID
                            /// and RequestID hold link paths that can be followed further, while Id
                            /// and LastNotificationDate hold plain field paths.
                            /// </summary>
                            private FAccessor _F;
                            private PathToField _Id;
                            private dsMB.PathClass.PathToRequestAssigneeLink _RequestAssigneeID;
                            private dsMB.PathClass.PathToRequestLink _RequestID;
                            private PathToField _LastNotificationDate;
                            /// <summary>
                            /// Created on the first read and kept, so every read of F on one
                            /// RequestAssignment row path shares the same accessor and therefore
                            /// the same cached slots.
                            /// </summary>
                            public FAccessor F {
                                get {
                                    if (_F == null)
                                        _F = new FAccessor(this);
                                    return _F;
                                }
                            }
                        }
                    }
    }
}
