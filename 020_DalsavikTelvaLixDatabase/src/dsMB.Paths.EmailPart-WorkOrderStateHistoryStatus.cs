using System.Collections.Generic;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.Collections;
#pragma warning disable CS0168 // variable declared but not used
#pragma warning disable CS0169 // field is never used
#pragma warning disable CS0219 // variable is assigned but its value never used
#pragma warning disable CS0414 // field is assigned but its value never used
#pragma warning disable IDE0025 // Simplify property bodies
#pragma warning disable IDE0051 // Private member is unused
#pragma warning disable IDE0060 // Unused parameter

namespace Dalsavik.TelvaLix.Database {
    /// <summary>
    /// Represents a strongly typed in-memory cache of data.
    /// </summary>        
    public partial class dsMB : XAFDataSet {
        /// <summary>
        /// Two sets of classes representing the Paths from the table constrained by the where clause
        /// of a query along paths into other tables for the purpose of including columns and other paths in 
        /// the query's column list and limiting or sorting the rows returned as well as forming a path into
        /// the constrained result (though only innermost level of Lists have such paths).
        /// One set of classes has DBI_Path<thing> and is the basic form forming a tree of DBI_Path objects;
        /// the Path<thing> set are the same classes as those in the DBI_Path<thing> set but
        /// strongly typed for the connected XAFDBConnection class which is implemented during creation of an XAFDatabase to 
        /// support a database created from the schema descriptions (using the right subclasses to support the particular
        /// platform being used). 
        /// </summary>
        public partial class PathClass {
            /// <summary>
            /// Implementes
            /// - for QueryPath where DBI_PathToRow, factory methods of the form
            ///   -- Path&lt;column&gt; (returning a collection of column paths known to the query so referenceable in outer query
            ///      conditions/sort paths). Only reports those column paths which are known to the DBI_Accessor (e.g. excludes
            ///      I/O columns or columns not selected from PathThroughCondition paths).
            ///   -- PathThrough&lt;column&gt; (returning a collection of column paths which may be used for in an outer query)
            ///      from links in the query, provided they are explicitly included by the query's list of columns to be retrieved.
            ///      Not available for paths to rows in the List of the query, only for paths to rows in DBI_PathThroughCondition's.
            ///   -- PathTo&lt;column&gt; (returning a collection of column paths to existing columns which are not known
            ///      to the query -- i.e. not returned in the query)
            ///   -- PathToReferenced&lt;column&gt; (for paths from the primary key to a rows with the primary key as a result of querying
            ///      the 
            ///   -- Link&lt;Table&gt; for every table Table with a column having a refential integrity definition denoting the primary
            ///      key of the query referencing the primary key of that table via a key link column.
            ///      The returned object defines (through its linkage description) only a single link in the query planner link list.
            ///   -- Child list from a query supporting a LIST functionality, provides a method constructing (sub)queries
            ///      based on the parent's query
            /// - for Path<thing> generates an optional add of a linkage as part of a query requiring children lists or paths
            ///   containing links in the query plan
            /// - for LAccessor generates methods forming paths through only links.
            /// </summary>
            public partial class PathToEmailPartRow : DBI_PathToRow {
                public partial class FAccessor {
                    /// <summary>
                    /// Created on first read and stored on the row path, not on this accessor.
                    /// Every later read, through any accessor or link sharing the row path, gets
                    /// the same object, so conditions and sorts that compare path identity see one
                    /// FileName path.
                    /// </summary>
                    public PathClass.PathToField FileName {
                        get {
                            if (_BasePath._FileName == null)
                                _BasePath._FileName = new PathClass.PathToField(_BasePath, dsMB.Schema.T.EmailPart.F.FileName);
                            return _BasePath._FileName;
                        }
                    }
                    /// <summary>
                    /// Cached on the row path in the same way as FileName. Order is a field of
                    /// EmailPart, not a sort order of this query.
                    /// </summary>
                    public PathClass.PathToField Order {
                        get {
                            if (_BasePath._Order == null)
                                _BasePath._Order = new PathClass.PathToField(_BasePath, dsMB.Schema.T.EmailPart.F.Order);
                            return _BasePath._Order;
                        }
                    }
                    /// <summary>
                    /// Cached on the row path in the same way as FileName.
                    /// </summary>
                    public PathClass.PathToField Content {
                        get {
                            if (_BasePath._Content == null)
                                _BasePath._Content = new PathClass.PathToField(_BasePath, dsMB.Schema.T.EmailPart.F.Content);
                            return _BasePath._Content;
                        }
                    }
                }
            }
            /// <summary>
            /// Typed link path into the EmailPart table. F reaches the fields of the referenced row
            /// and L reaches further links. Both come from this path, so a condition built through
            /// them stays anchored to the linking column given to the constructor.
            /// </summary>
            [Invariant]
            public class PathToEmailPartLink : DBI_Path {
                LAccessor _L;
                /// <summary>
                /// Built on first use and then kept, so every caller of L on this link shares one
                /// accessor.
                /// </summary>
                public LAccessor L { get { return _L ?? (_L = new LAccessor(this)); } }
                /// <summary>
                /// Forwards to the referenced row's accessor and does not build one of its own. A
                /// field reached through this link is therefore the same cached object as the one
                /// reached from the row path directly.
                /// </summary>
                public PathToEmailPartRow.FAccessor F { get { return PathToReferencedRow.F; } }
                /// <summary>
                /// Hides the base property with a typed view of the same object. The cast only
                /// holds while NewPathToRow below keeps returning PathToEmailPartRow.
                /// </summary>
                new public PathToEmailPartRow PathToReferencedRow { get { return (PathToEmailPartRow)base.PathToReferencedRow; } }
                /// <summary>
                /// rootPath is the row that holds the linking column c. c is expected to be a
                /// column that refers to EmailPart, since the row end is typed as EmailPart.
                /// </summary>
                internal PathToEmailPartLink(DBI_PathToRow rootPath, DBI_Column c)
                    : base(rootPath, c) {
                }
                /// <summary>
                /// Whenever the base path builds the row end of this link, this override makes it a
                /// PathToEmailPartRow. The typed PathToReferencedRow property depends on that,
                /// because its cast fails for any other row type.
                /// </summary>
                protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
                    return new PathToEmailPartRow(rootTableSchema, columns);
                }
            }
            /// <summary>
            /// Provides quick access to the Path of a ForeignKey defined in a qBase query (as implemented by a Where clause of a to-be-defined subclass of the Row being retrieved).
            /// The type T is the key row of the PathInto (e.g. the Row 'qxxx')
            /// Create an instance of this once for each query defining the Where clause condition for the subclass; then quick (generated) code can access
            /// the fields of the foreign key defined in that Where clause.
            /// </summary>
            public class LinkToEmailPart {
                /// <summary>
                /// Set once in the constructor. It is the row path reached by going through the
                /// linkage onto the EmailPart primary key.
                /// </summary>
                public readonly PathToEmailPartRow Id;
                /// <summary>
                /// referencing_path must be a path whose linkage leads to EmailPart. The Id key
                /// column given to PathThroughLinkage has to be the target table's primary key for
                /// the link to resolve.
                /// </summary>
                public LinkToEmailPart(DBI_Path referencing_path) {
                    // Wraps the linked row in the typed row path so callers can reach its fields.
                    // Build one instance per query and reuse it, as the summary above says.
                    Id = new PathToEmailPartRow(referencing_path.PathThroughLinkage(dsMB.Schema.T.EmailPart.F.Id));
                }
            }
            /// <summary>
            /// Implementes
            /// - for QueryPath where DBI_PathToRow, factory methods of the form
            ///   -- Path&lt;column&gt; (returning a collection of column paths known to the query so referenceable in outer query
            ///      conditions/sort paths). Only reports those column paths which are known to the DBI_Accessor (e.g. excludes
            ///      I/O columns or columns not selected from PathThroughCondition paths).
            ///   -- PathThrough&lt;column&gt; (returning a collection of column paths which may be used for in an outer query)
            ///      from links in the query, provided they are explicitly included by the query's list of columns to be retrieved.
            ///      Not available for paths to rows in the List of the query, only for paths to rows in DBI_PathThroughCondition's.
            ///   -- PathTo&lt;column&gt; (returning a collection of column paths to existing columns which are not known
            ///      to the query -- i.e. not returned in the query)
            ///   -- PathToReferenced&lt;column&gt; (for paths from the primary key to a rows with the primary key as a result of querying
            ///      the 
            ///   -- Link&lt;Table&gt; for every table Table with a column having a refential integrity definition denoting the primary
            ///      key of the query referencing the primary key of that table via a key link column.
            ///      The returned object defines (through its linkage description) only a single link in the query planner link list.
            ///   -- Child list from a query supporting a LIST functionality, provides a method constructing (sub)queries
            ///      based on the parent's query
            /// - for Path<thing> generates an optional add of a linkage as part of a query requiring children lists or paths
            ///   containing links in the query plan
            /// - for LAccessor generates methods forming paths through only links.
            /// </summary>
            [Invariant]
            public class PathToServiceLogRow : DBI_PathToRow {
                /// <summary>
                /// The accessor is created lazily and kept. The field paths themselves are cached
                /// on this row path, so the accessor holds no state apart from its back-reference.
                /// </summary>
                FAccessor _F;
                public FAccessor F { get { return _F ?? (_F = new FAccessor(this)); } }
                /// <summary>
                /// One cache slot per ServiceLog column. Each slot stays null until its accessor
                /// property is first read, and from then on keeps the path it was given.
                /// </summary>
                PathClass.PathToField _Id;
                PathClass.PathToField _EntryDate;
                PathClass.PathToField _EntryVersion;
                PathClass.PathToField _EntryType;
                PathClass.PathToField _Source;
                PathClass.PathToField _Message;
                /// <summary>
                /// Form used by NewPathToRow when a link builds this row end: table schema plus the
                /// column list the path exposes.
                /// </summary>
                internal PathToServiceLogRow(DBI_Table t, DBI_Column[] cols)
                    : base(t, cols) {
                }
                /// <summary>
                /// Form for a root path over the whole ServiceLog table.
                /// </summary>
                internal PathToServiceLogRow(DBI_Table t)
                    : base(t) {
                }
                /// <summary>
                /// Form that rewraps an existing row path, as LinkToServiceLog does with the result
                /// of PathThroughLinkage.
                /// </summary>
                internal PathToServiceLogRow(DBI_PathToRow p) : base(p) {
                }
                [Invariant]
                public class FAccessor {
                    /// <summary>
                    /// Readonly back-reference. All caching goes into this row path's private
                    /// fields, so two accessors over the same row path still share the field paths.
                    /// </summary>
                    readonly dsMB.PathClass.PathToServiceLogRow _BasePath;
                    public FAccessor(dsMB.PathClass.PathToServiceLogRow _basePath) { _BasePath = _basePath; }
                    /// <summary>
                    /// Each getter below follows one pattern: create the PathToField for the schema
                    /// column on first read, store it on the row path, and return the stored object
                    /// after that. A new field added here needs its own slot on the row path and
                    /// must use that slot, or the first read of one property would fill another.
                    /// </summary>
                    public PathClass.PathToField Id {
                        get {
                            if (_BasePath._Id == null)
                                _BasePath._Id = new PathClass.PathToField(_BasePath, dsMB.Schema.T.ServiceLog.F.Id);
                            return _BasePath._Id;
                        }
                    }
                    /// <summary>
                    /// Cached like Id. The path names the EntryDate column of ServiceLog.
                    /// </summary>
                    public PathClass.PathToField EntryDate {
                        get {
                            if (_BasePath._EntryDate == null)
                                _BasePath._EntryDate = new PathClass.PathToField(_BasePath, dsMB.Schema.T.ServiceLog.F.EntryDate);
                            return _BasePath._EntryDate;
                        }
                    }
                    /// <summary>
                    /// Cached like Id. The path names the EntryVersion column.
                    /// </summary>
                    public PathClass.PathToField EntryVersion {
                        get {
                            if (_BasePath._EntryVersion == null)
                                _BasePath._EntryVersion = new PathClass.PathToField(_BasePath, dsMB.Schema.T.ServiceLog.F.EntryVersion);
                            return _BasePath._EntryVersion;
                        }
                    }
                    /// <summary>
                    /// Cached like Id. The path names the EntryType column.
                    /// </summary>
                    public PathClass.PathToField EntryType {
                        get {
                            if (_BasePath._EntryType == null)
                                _BasePath._EntryType = new PathClass.PathToField(_BasePath, dsMB.Schema.T.ServiceLog.F.EntryType);
                            return _BasePath._EntryType;
                        }
                    }
                    /// <summary>
                    /// Cached like Id. The path names the Source column.
                    /// </summary>
                    public PathClass.PathToField Source {
                        get {
                            if (_BasePath._Source == null)
                                _BasePath._Source = new PathClass.PathToField(_BasePath, dsMB.Schema.T.ServiceLog.F.Source);
                            return _BasePath._Source;
                        }
                    }
                    /// <summary>
                    /// Cached like Id. The path names the Message column.
                    /// </summary>
                    public PathClass.PathToField Message {
                        get {
                            if (_BasePath._Message == null)
                                _BasePath._Message = new PathClass.PathToField(_BasePath, dsMB.Schema.T.ServiceLog.F.Message);
                            return _BasePath._Message;
                        }
                    }
                }
            }
            /// <summary>
            /// Typed link path into ServiceLog. It keeps the same rules as PathToEmailPartLink: F
            /// forwards to the referenced row, and the typed cast depends on the NewPathToRow
            /// override.
            /// </summary>
            [Invariant]
            public class PathToServiceLogLink : DBI_Path {
                LAccessor _L;
                public LAccessor L { get { return _L ?? (_L = new LAccessor(this)); } }
                public PathToServiceLogRow.FAccessor F { get { return PathToReferencedRow.F; } }
                /// <summary>
                /// The cast holds only because NewPathToRow below creates a PathToServiceLogRow.
                /// </summary>
                new public PathToServiceLogRow PathToReferencedRow { get { return (PathToServiceLogRow)base.PathToReferencedRow; } }
                internal PathToServiceLogLink(DBI_PathToRow rootPath, DBI_Column c)
                    : base(rootPath, c) {
                }
                /// <summary>
                /// Must keep returning PathToServiceLogRow, or the typed PathToReferencedRow cast
                /// fails.
                /// </summary>
                protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
                    return new PathToServiceLogRow(rootTableSchema, columns);
                }
            }
            /// <summary>
            /// Provides quick access to the Path of a ForeignKey defined in a qBase query (as implemented by a Where clause of a to-be-defined subclass of the Row being retrieved).
            /// The type T is the key row of the PathInto (e.g. the Row 'qxxx')
            /// Create an instance of this once for each query defining the Where clause condition for the subclass; then quick (generated) code can access
            /// the fields of the foreign key defined in that Where clause.
            /// </summary>
            public class LinkToServiceLog {
                public readonly PathToServiceLogRow Id;
                /// <summary>
                /// Goes through the linkage onto the ServiceLog primary key. referencing_path must
                /// reach ServiceLog.
                /// </summary>
                public LinkToServiceLog(DBI_Path referencing_path) {
                    Id = new PathToServiceLogRow(referencing_path.PathThroughLinkage(dsMB.Schema.T.ServiceLog.F.Id));
                }
            }
            /// <summary>
            /// Implementes
            /// - for QueryPath where DBI_PathToRow, factory methods of the form
            ///   -- Path&lt;column&gt; (returning a collection of column paths known to the query so referenceable in outer query
            ///      conditions/sort paths). Only reports those column paths which are known to the DBI_Accessor (e.g. excludes
            ///      I/O columns or columns not selected from PathThroughCondition paths).
            ///   -- PathThrough&lt;column&gt; (returning a collection of column paths which may be used for in an outer query)
            ///      from links in the query, provided they are explicitly included by the query's list of columns to be retrieved.
            ///      Not available for paths to rows in the List of the query, only for paths to rows in DBI_PathThroughCondition's.
            ///   -- PathTo&lt;column&gt; (returning a collection of column paths to existing columns which are not known
            ///      to the query -- i.e. not returned in the query)
            ///   -- PathToReferenced&lt;column&gt; (for paths from the primary key to a rows with the primary key as a result of querying
            ///      the 
            ///   -- Link&lt;Table&gt; for every table Table with a column having a refential integrity definition denoting the primary
            ///      key of the query referencing the primary key of that table via a key link column.
            ///      The returned object defines (through its linkage description) only a single link in the query planner link list.
            ///   -- Child list from a query supporting a LIST functionality, provides a method constructing (sub)queries
            ///      based on the parent's query
            /// - for Path<thing> generates an optional add of a linkage as part of a query requiring children lists or paths
            ///   containing links in the query plan
            /// - for LAccessor generates methods forming paths through only links.
            /// </summary>
            [Invariant]
            public class PathToRequestAcknowledgementRow : DBI_PathToRow {
                /// <summary>
                /// Holds plain field paths for Id and typed link paths for the three referencing
                /// columns. Callers can therefore go from an acknowledgement on into request state
                /// history, request and requestor.
                /// </summary>
                FAccessor _F;
                public FAccessor F { get { return _F ?? (_F = new FAccessor(this)); } }
                PathClass.PathToField _Id;
                /// <summary>
                /// Cached as a PathToRequestStateHistoryLink and not as a plain field, so F and L
                /// on it continue into the linked table.
                /// </summary>
                PathClass.PathToRequestStateHistoryLink _RequestStateHistoryID;
                PathClass.PathToRequestLink _RequestID;
                PathClass.PathToRequestorLink _RequestorID;
                /// <summary>
                /// Same three construction forms as PathToServiceLogRow: from a link with a column
                /// list, over the whole table, or rewrapping an existing row path.
                /// </summary>
                internal PathToRequestAcknowledgementRow(DBI_Table t, DBI_Column[] cols)
                    : base(t, cols) {
                }
                internal PathToRequestAcknowledgementRow(DBI_Table t)
                    : base(t) {
                }
                internal PathToRequestAcknowledgementRow(DBI_PathToRow p) : base(p) {
                }
                [Invariant]
                public class FAccessor {
                    readonly dsMB.PathClass.PathToRequestAcknowledgementRow _BasePath;
                    public FAccessor(dsMB.PathClass.PathToRequestAcknowledgementRow _basePath) { _BasePath = _basePath; }
                    public PathClass.PathToField Id {
                        get {
                            if (_BasePath._Id == null)
                                _BasePath._Id = new PathClass.PathToField(_BasePath, dsMB.Schema.T.RequestAcknowledgement.F.Id);
                            return _BasePath._Id;
                        }
                    }
                    /// <summary>
                    /// The link path is created once per row path, so every walk through
                    /// RequestStateHistoryID from this row shares one join in the query plan. A
                    /// second instance for the same column would be a distinct path object.
                    /// </summary>
                    public PathClass.PathToRequestStateHistoryLink RequestStateHistoryID {
                        get {
                            if (_BasePath._RequestStateHistoryID == null)
                                _BasePath._RequestStateHistoryID = new PathClass.PathToRequestStateHistoryLink(_BasePath, dsMB.Schema.T.RequestAcknowledgement.F.RequestStateHistoryID);
                            return _BasePath._RequestStateHistoryID;
                        }
                    }
                    /// <summary>
                    /// Cached link to the Request row. It follows the same single-instance rule as
                    /// RequestStateHistoryID.
                    /// </summary>
                    public PathClass.PathToRequestLink RequestID {
                        get {
                            if (_BasePath._RequestID == null)
                                _BasePath._RequestID = new PathClass.PathToRequestLink(_BasePath, dsMB.Schema.T.RequestAcknowledgement.F.RequestID);
                            return _BasePath._RequestID;
                        }
                    }
                    /// <summary>
                    /// Cached link to the Requestor row. It follows the same single-instance rule
                    /// as RequestStateHistoryID.
                    /// </summary>
                    public PathClass.PathToRequestorLink RequestorID {
                        get {
                            if (_BasePath._RequestorID == null)
                                _BasePath._RequestorID = new PathClass.PathToRequestorLink(_BasePath, dsMB.Schema.T.RequestAcknowledgement.F.RequestorID);
                            return _BasePath._RequestorID;
                        }
                    }
                }
            }
            /// <summary>
            /// Typed link into RequestAcknowledgement. F forwards to the referenced row's cached
            /// accessor.
            /// </summary>
            [Invariant]
            public class PathToRequestAcknowledgementLink : DBI_Path {
                LAccessor _L;
                public LAccessor L { get { return _L ?? (_L = new LAccessor(this)); } }
                public PathToRequestAcknowledgementRow.FAccessor F { get { return PathToReferencedRow.F; } }
                new public PathToRequestAcknowledgementRow PathToReferencedRow { get { return (PathToRequestAcknowledgementRow)base.PathToReferencedRow; } }
                internal PathToRequestAcknowledgementLink(DBI_PathToRow rootPath, DBI_Column c)
                    : base(rootPath, c) {
                }
                /// <summary>
                /// Must return PathToRequestAcknowledgementRow for the typed cast to hold.
                /// </summary>
                protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
                    return new PathToRequestAcknowledgementRow(rootTableSchema, columns);
                }
            }
            /// <summary>
            /// Provides quick access to the Path of a ForeignKey defined in a qBase query (as implemented by a Where clause of a to-be-defined subclass of the Row being retrieved).
            /// The type T is the key row of the PathInto (e.g. the Row 'qxxx')
            /// Create an instance of this once for each query defining the Where clause condition for the subclass; then quick (generated) code can access
            /// the fields of the foreign key defined in that Where clause.
            /// </summary>
            public class LinkToRequestAcknowledgement {
                public readonly PathToRequestAcknowledgementRow Id;
                public LinkToRequestAcknowledgement(DBI_Path referencing_path) {
                    // referencing_path must link to RequestAcknowledgement, and Id is its primary
                    // key column.
                    Id = new PathToRequestAcknowledgementRow(referencing_path.PathThroughLinkage(dsMB.Schema.T.RequestAcknowledgement.F.Id));
                }
            }
            /// <summary>
            /// Implementes
            /// - for QueryPath where DBI_PathToRow, factory methods of the form
            ///   -- Path&lt;column&gt; (returning a collection of column paths known to the query so referenceable in outer query
            ///      conditions/sort paths). Only reports those column paths which are known to the DBI_Accessor (e.g. excludes
            ///      I/O columns or columns not selected from PathThroughCondition paths).
            ///   -- PathThrough&lt;column&gt; (returning a collection of column paths which may be used for in an outer query)
            ///      from links in the query, provided they are explicitly included by the query's list of columns to be retrieved.
            ///      Not available for paths to rows in the List of the query, only for paths to rows in DBI_PathThroughCondition's.
            ///   -- PathTo&lt;column&gt; (returning a collection of column paths to existing columns which are not known
            ///      to the query -- i.e. not returned in the query)
            ///   -- PathToReferenced&lt;column&gt; (for paths from the primary key to a rows with the primary key as a result of querying
            ///      the 
            ///   -- Link&lt;Table&gt; for every table Table with a column having a refential integrity definition denoting the primary
            ///      key of the query referencing the primary key of that table via a key link column.
            ///      The returned object defines (through its linkage description) only a single link in the query planner link list.
            ///   -- Child list from a query supporting a LIST functionality, provides a method constructing (sub)queries
            ///      based on the parent's query
            /// - for Path<thing> generates an optional add of a linkage as part of a query requiring children lists or paths
            ///   containing links in the query plan
            /// - for LAccessor generates methods forming paths through only links.
            /// </summary>
            [Invariant]
            public class PathToAssignedWorkOrderCountsByStatusRow : DBI_PathToRow {
                /// <summary>
                /// Count rows by assignee and by status. Both keys are kept as typed link paths and
                /// the count as a plain field.
                /// </summary>
                FAccessor _F;
                public FAccessor F { get { return _F ?? (_F = new FAccessor(this)); } }
                PathClass.PathToField _Id;
                /// <summary>
                /// Link slot. Following it reaches the WorkOrderAssignee row's fields through F.
                /// </summary>
                PathClass.PathToWorkOrderAssigneeLink _WorkOrderAssigneeID;
                /// <summary>
                /// Link slot into WorkOrderStateHistoryStatus. It is typed as the link class
                /// declared further down this file.
                /// </summary>
                PathClass.PathToWorkOrderStateHistoryStatusLink _WorkOrderStateHistoryStatusID;
                PathClass.PathToField _WorkOrderCount;
                internal PathToAssignedWorkOrderCountsByStatusRow(DBI_Table t, DBI_Column[] cols)
                    : base(t, cols) {
                }
                internal PathToAssignedWorkOrderCountsByStatusRow(DBI_Table t)
                    : base(t) {
                }
                internal PathToAssignedWorkOrderCountsByStatusRow(DBI_PathToRow p) : base(p) {
                }
                [Invariant]
                public class FAccessor {
                    readonly dsMB.PathClass.PathToAssignedWorkOrderCountsByStatusRow _BasePath;
                    public FAccessor(dsMB.PathClass.PathToAssignedWorkOrderCountsByStatusRow _basePath) { _BasePath = _basePath; }
                    public PathClass.PathToField Id {
                        get {
                            if (_BasePath._Id == null)
                                _BasePath._Id = new PathClass.PathToField(_BasePath, dsMB.Schema.T.AssignedWorkOrderCountsByStatus.F.Id);
                            return _BasePath._Id;
                        }
                    }
                    /// <summary>
                    /// Created once per row path. Repeated reads return the same link so that the
                    /// join is not duplicated by path identity.
                    /// </summary>
                    public PathClass.PathToWorkOrderAssigneeLink WorkOrderAssigneeID {
                        get {
                            if (_BasePath._WorkOrderAssigneeID == null)
                                _BasePath._WorkOrderAssigneeID = new PathClass.PathToWorkOrderAssigneeLink(_BasePath, dsMB.Schema.T.AssignedWorkOrderCountsByStatus.F.WorkOrderAssigneeID);
                            return _BasePath._WorkOrderAssigneeID;
                        }
                    }
                    /// <summary>
                    /// Same caching rule. The link's F gives Code, Hidden, Desc and Comment of the
                    /// status.
                    /// </summary>
                    public PathClass.PathToWorkOrderStateHistoryStatusLink WorkOrderStateHistoryStatusID {
                        get {
                            if (_BasePath._WorkOrderStateHistoryStatusID == null)
                                _BasePath._WorkOrderStateHistoryStatusID = new PathClass.PathToWorkOrderStateHistoryStatusLink(_BasePath, dsMB.Schema.T.AssignedWorkOrderCountsByStatus.F.WorkOrderStateHistoryStatusID);
                            return _BasePath._WorkOrderStateHistoryStatusID;
                        }
                    }
                    /// <summary>
                    /// Plain field path. WorkOrderCount holds a value, not a reference, so there is
                    /// no link to follow.
                    /// </summary>
                    public PathClass.PathToField WorkOrderCount {
                        get {
                            if (_BasePath._WorkOrderCount == null)
                                _BasePath._WorkOrderCount = new PathClass.PathToField(_BasePath, dsMB.Schema.T.AssignedWorkOrderCountsByStatus.F.WorkOrderCount);
                            return _BasePath._WorkOrderCount;
                        }
                    }
                }
            }
            /// <summary>
            /// Typed link into AssignedWorkOrderCountsByStatus, with the same F, L and cast rules
            /// as the other link classes.
            /// </summary>
            [Invariant]
            public class PathToAssignedWorkOrderCountsByStatusLink : DBI_Path {
                LAccessor _L;
                public LAccessor L { get { return _L ?? (_L = new LAccessor(this)); } }
                public PathToAssignedWorkOrderCountsByStatusRow.FAccessor F { get { return PathToReferencedRow.F; } }
                new public PathToAssignedWorkOrderCountsByStatusRow PathToReferencedRow { get { return (PathToAssignedWorkOrderCountsByStatusRow)base.PathToReferencedRow; } }
                internal PathToAssignedWorkOrderCountsByStatusLink(DBI_PathToRow rootPath, DBI_Column c)
                    : base(rootPath, c) {
                }
                /// <summary>
                /// Must return PathToAssignedWorkOrderCountsByStatusRow for the typed cast to hold.
                /// </summary>
                protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
                    return new PathToAssignedWorkOrderCountsByStatusRow(rootTableSchema, columns);
                }
            }
            /// <summary>
            /// Provides quick access to the Path of a ForeignKey defined in a qBase query (as implemented by a Where clause of a to-be-defined subclass of the Row being retrieved).
            /// The type T is the key row of the PathInto (e.g. the Row 'qxxx')
            /// Create an instance of this once for each query defining the Where clause condition for the subclass; then quick (generated) code can access
            /// the fields of the foreign key defined in that Where clause.
            /// </summary>
            public class LinkToAssignedWorkOrderCountsByStatus {
                public readonly PathToAssignedWorkOrderCountsByStatusRow Id;
                public LinkToAssignedWorkOrderCountsByStatus(DBI_Path referencing_path) {
                    // Goes through the linkage onto this table's Id primary key. referencing_path
                    // must reach AssignedWorkOrderCountsByStatus.
                    Id = new PathToAssignedWorkOrderCountsByStatusRow(referencing_path.PathThroughLinkage(dsMB.Schema.T.AssignedWorkOrderCountsByStatus.F.Id));
                }
            }
            /// <summary>
            /// Implementes
            /// - for QueryPath where DBI_PathToRow, factory methods of the form
            ///   -- Path&lt;column&gt; (returning a collection of column paths known to the query so referenceable in outer query
            ///      conditions/sort paths). Only reports those column paths which are known to the DBI_Accessor (e.g. excludes
            ///      I/O columns or columns not selected from PathThroughCondition paths).
            ///   -- PathThrough&lt;column&gt; (returning a collection of column paths which may be used for in an outer query)
            ///      from links in the query, provided they are explicitly included by the query's list of columns to be retrieved.
            ///      Not available for paths to rows in the List of the query, only for paths to rows in DBI_PathThroughCondition's.
            ///   -- PathTo&lt;column&gt; (returning a collection of column paths to existing columns which are not known
            ///      to the query -- i.e. not returned in the query)
            ///   -- PathToReferenced&lt;column&gt; (for paths from the primary key to a rows with the primary key as a result of querying
            ///      the 
            ///   -- Link&lt;Table&gt; for every table Table with a column having a refential integrity definition denoting the primary
            ///      key of the query referencing the primary key of that table via a key link column.
            ///      The returned object defines (through its linkage description) only a single link in the query planner link list.
            ///   -- Child list from a query supporting a LIST functionality, provides a method constructing (sub)queries
            ///      based on the parent's query
            /// - for Path<thing> generates an optional add of a linkage as part of a query requiring children lists or paths
            ///   containing links in the query plan
            /// - for LAccessor generates methods forming paths through only links.
            /// </summary>
            [Invariant]
            public class PathToWorkOrderAssignmentRow : DBI_PathToRow {
                /// <summary>
                /// Join row between an assignee and a work order. Both columns are cached as typed
                /// link paths.
                /// </summary>
                FAccessor _F;
                public FAccessor F { get { return _F ?? (_F = new FAccessor(this)); } }
                PathClass.PathToField _Id;
                PathClass.PathToWorkOrderAssigneeLink _WorkOrderAssigneeID;
                PathClass.PathToWorkOrderLink _WorkOrderID;
                internal PathToWorkOrderAssignmentRow(DBI_Table t, DBI_Column[] cols)
                    : base(t, cols) {
                }
                internal PathToWorkOrderAssignmentRow(DBI_Table t)
                    : base(t) {
                }
                internal PathToWorkOrderAssignmentRow(DBI_PathToRow p) : base(p) {
                }
                [Invariant]
                public class FAccessor {
                    readonly dsMB.PathClass.PathToWorkOrderAssignmentRow _BasePath;
                    public FAccessor(dsMB.PathClass.PathToWorkOrderAssignmentRow _basePath) { _BasePath = _basePath; }
                    public PathClass.PathToField Id {
                        get {
                            if (_BasePath._Id == null)
                                _BasePath._Id = new PathClass.PathToField(_BasePath, dsMB.Schema.T.WorkOrderAssignment.F.Id);
                            return _BasePath._Id;
                        }
                    }
                    /// <summary>
                    /// Cached link to WorkOrderAssignee. It is the same link class used by
                    /// AssignedWorkOrderCountsByStatus, so paths from either table reach the
                    /// assignee the same way.
                    /// </summary>
                    public PathClass.PathToWorkOrderAssigneeLink WorkOrderAssigneeID {
                        get {
                            if (_BasePath._WorkOrderAssigneeID == null)
                                _BasePath._WorkOrderAssigneeID = new PathClass.PathToWorkOrderAssigneeLink(_BasePath, dsMB.Schema.T.WorkOrderAssignment.F.WorkOrderAssigneeID);
                            return _BasePath._WorkOrderAssigneeID;
                        }
                    }
                    /// <summary>
                    /// Cached link to WorkOrder, created on first read and reused after that.
                    /// </summary>
                    public PathClass.PathToWorkOrderLink WorkOrderID {
                        get {
                            if (_BasePath._WorkOrderID == null)
                                _BasePath._WorkOrderID = new PathClass.PathToWorkOrderLink(_BasePath, dsMB.Schema.T.WorkOrderAssignment.F.WorkOrderID);
                            return _BasePath._WorkOrderID;
                        }
                    }
                }
            }
            /// <summary>
            /// Typed link into WorkOrderAssignment. F is shared with the referenced row path.
            /// </summary>
            [Invariant]
            public class PathToWorkOrderAssignmentLink : DBI_Path {
                LAccessor _L;
                public LAccessor L { get { return _L ?? (_L = new LAccessor(this)); } }
                public PathToWorkOrderAssignmentRow.FAccessor F { get { return PathToReferencedRow.F; } }
                new public PathToWorkOrderAssignmentRow PathToReferencedRow { get { return (PathToWorkOrderAssignmentRow)base.PathToReferencedRow; } }
                internal PathToWorkOrderAssignmentLink(DBI_PathToRow rootPath, DBI_Column c)
                    : base(rootPath, c) {
                }
                /// <summary>
                /// Must return PathToWorkOrderAssignmentRow for the typed cast to hold.
                /// </summary>
                protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
                    return new PathToWorkOrderAssignmentRow(rootTableSchema, columns);
                }
            }
            /// <summary>
            /// Provides quick access to the Path of a ForeignKey defined in a qBase query (as implemented by a Where clause of a to-be-defined subclass of the Row being retrieved).
            /// The type T is the key row of the PathInto (e.g. the Row 'qxxx')
            /// Create an instance of this once for each query defining the Where clause condition for the subclass; then quick (generated) code can access
            /// the fields of the foreign key defined in that Where clause.
            /// </summary>
            public class LinkToWorkOrderAssignment {
                public readonly PathToWorkOrderAssignmentRow Id;
                public LinkToWorkOrderAssignment(DBI_Path referencing_path) {
                    // referencing_path must link to WorkOrderAssignment, and Id is its primary key
                    // column.
                    Id = new PathToWorkOrderAssignmentRow(referencing_path.PathThroughLinkage(dsMB.Schema.T.WorkOrderAssignment.F.Id));
                }
            }
            /// <summary>
            /// Implementes
            /// - for QueryPath where DBI_PathToRow, factory methods of the form
            ///   -- Path&lt;column&gt; (returning a collection of column paths known to the query so referenceable in outer query
            ///      conditions/sort paths). Only reports those column paths which are known to the DBI_Accessor (e.g. excludes
            ///      I/O columns or columns not selected from PathThroughCondition paths).
            ///   -- PathThrough&lt;column&gt; (returning a collection of column paths which may be used for in an outer query)
            ///      from links in the query, provided they are explicitly included by the query's list of columns to be retrieved.
            ///      Not available for paths to rows in the List of the query, only for paths to rows in DBI_PathThroughCondition's.
            ///   -- PathTo&lt;column&gt; (returning a collection of column paths to existing columns which are not known
            ///      to the query -- i.e. not returned in the query)
            ///   -- PathToReferenced&lt;column&gt; (for paths from the primary key to a rows with the primary key as a result of querying
            ///      the 
            ///   -- Link&lt;Table&gt; for every table Table with a column having a refential integrity definition denoting the primary
            ///      key of the query referencing the primary key of that table via a key link column.
            ///      The returned object defines (through its linkage description) only a single link in the query planner link list.
            ///   -- Child list from a query supporting a LIST functionality, provides a method constructing (sub)queries
            ///      based on the parent's query
            /// - for Path<thing> generates an optional add of a linkage as part of a query requiring children lists or paths
            ///   containing links in the query plan
            /// - for LAccessor generates methods forming paths through only links.
            /// </summary>
            [Invariant]
            public class PathToWorkOrderStateHistoryStatusRow : DBI_PathToRow {
                /// <summary>
                /// Status lookup row. Every column is a plain field, so the paths end here and
                /// cannot go on to another table.
                /// </summary>
                FAccessor _F;
                public FAccessor F { get { return _F ?? (_F = new FAccessor(this)); } }
                PathClass.PathToField _Id;
                PathClass.PathToField _Code;
                PathClass.PathToField _Hidden;
                PathClass.PathToField _Desc;
                PathClass.PathToField _Comment;
                internal PathToWorkOrderStateHistoryStatusRow(DBI_Table t, DBI_Column[] cols)
                    : base(t, cols) {
                }
                internal PathToWorkOrderStateHistoryStatusRow(DBI_Table t)
                    : base(t) {
                }
                internal PathToWorkOrderStateHistoryStatusRow(DBI_PathToRow p) : base(p) {
                }
                [Invariant]
                public class FAccessor {
                    readonly dsMB.PathClass.PathToWorkOrderStateHistoryStatusRow _BasePath;
                    public FAccessor(dsMB.PathClass.PathToWorkOrderStateHistoryStatusRow _basePath) { _BasePath = _basePath; }
                    public PathClass.PathToField Id {
                        get {
                            if (_BasePath._Id == null)
                                _BasePath._Id = new PathClass.PathToField(_BasePath, dsMB.Schema.T.WorkOrderStateHistoryStatus.F.Id);
                            return _BasePath._Id;
                        }
                    }
                    public PathClass.PathToField Code {
                        get {
                            if (_BasePath._Code == null)
                                _BasePath._Code = new PathClass.PathToField(_BasePath, dsMB.Schema.T.WorkOrderStateHistoryStatus.F.Code);
                            return _BasePath._Code;
                        }
                    }
                    /// <summary>
                    /// Cached like the others. Hidden is a field of the status row and is not
                    /// applied as a filter by this path.
                    /// </summary>
                    public PathClass.PathToField Hidden {
                        get {
                            if (_BasePath._Hidden == null)
                                _BasePath._Hidden = new PathClass.PathToField(_BasePath, dsMB.Schema.T.WorkOrderStateHistoryStatus.F.Hidden);
                            return _BasePath._Hidden;
                        }
                    }
                    /// <summary>
                    /// Cached like the others. Desc is the column name from the schema and is not a
                    /// sort direction.
                    /// </summary>
                    public PathClass.PathToField Desc {
                        get {
                            if (_BasePath._Desc == null)
                                _BasePath._Desc = new PathClass.PathToField(_BasePath, dsMB.Schema.T.WorkOrderStateHistoryStatus.F.Desc);
                            return _BasePath._Desc;
                        }
                    }
                    public PathClass.PathToField Comment {
                        get {
                            if (_BasePath._Comment == null)
                                _BasePath._Comment = new PathClass.PathToField(_BasePath, dsMB.Schema.T.WorkOrderStateHistoryStatus.F.Comment);
                            return _BasePath._Comment;
                        }
                    }
                }
            }
            /// <summary>
            /// Typed link into WorkOrderStateHistoryStatus. It is the type of the status column
            /// cached by AssignedWorkOrderCountsByStatus.
            /// </summary>
            [Invariant]
            public class PathToWorkOrderStateHistoryStatusLink : DBI_Path {
                LAccessor _L;
                public LAccessor L { get { return _L ?? (_L = new LAccessor(this)); } }
                public PathToWorkOrderStateHistoryStatusRow.FAccessor F { get { return PathToReferencedRow.F; } }
                new public PathToWorkOrderStateHistoryStatusRow PathToReferencedRow { get { return (PathToWorkOrderStateHistoryStatusRow)base.PathToReferencedRow; } }
                internal PathToWorkOrderStateHistoryStatusLink(DBI_PathToRow rootPath, DBI_Column c)
                    : base(rootPath, c) {
                }
                /// <summary>
                /// Must return PathToWorkOrderStateHistoryStatusRow for the typed cast to hold.
                /// </summary>
                protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
                    return new PathToWorkOrderStateHistoryStatusRow(rootTableSchema, columns);
                }
            }
        }
    }
}
#pragma warning restore CS0168
#pragma warning restore CS0169
#pragma warning restore CS0219
#pragma warning restore CS0414
#pragma warning restore IDE0025
#pragma warning restore IDE0051
#pragma warning restore IDE0060
