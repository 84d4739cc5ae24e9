namespace Dalsavik.TelvaLix.Database {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class dsMB : global::Dalsavik.Libraries.DBAccess.XAFDataSet {
        /// <summary>
        ///Represents a the generated type-specific path classes in the TelvaLix schema.
        ///</summary>
        public partial class PathClass {
            /// <summary>
            ///Provides access to all the groups of columns that lead to the GeneratedColumnsOnlyRow for the ActiveRequestor row.
            ///The returned members use unaliased paths.
            ///</summary>
            public partial class LinkToActiveRequestor {
                /// <summary>
                ///Construct an instance of LinkToActiveRequestor using the Path-Through-Link from a path already referencing the above table.
                ///</summary>
                public LinkToActiveRequestor(global::Dalsavik.Libraries.DBILibrary.DBI_Path referencing_path) {
                    // The new row path goes through the Id column of ActiveRequestor, so
                    // referencing_path must already lead to that table. Only the Id column group
                    // is exposed here.
                    this.Id = new PathToActiveRequestorRow(referencing_path.PathThroughLinkage(Schema.T.ActiveRequestor.F.Id));
                }
            }
            /// <summary>
            ///A N-table-level generic path-node that permits the F accessor 
            ///</summary>
            [global::Dalsavik.Libraries.Translation.Invariant()]
            public class PathToAssignedActiveRequestAgeHistogramRow : global::Dalsavik.Libraries.DBILibrary.DBI_PathToRow {
                /// <summary>
                ///Construct an instance of PathToAssignedActiveRequestAgeHistogramRow for a generic Table (part of a multi-table result)
                ///</summary>
                internal PathToAssignedActiveRequestAgeHistogramRow(global::Dalsavik.Libraries.DBILibrary.DBI_Table t, global::Dalsavik.Libraries.DBILibrary.DBI_Column[] cols)
                        : 
                        base(t, cols) {
                }
                /// <summary>
                ///Construct an instance of PathToAssignedActiveRequestAgeHistogramRow for ROWONLY
                ///</summary>
                internal PathToAssignedActiveRequestAgeHistogramRow(global::Dalsavik.Libraries.DBILibrary.DBI_Table t)
                        : 
                        base(t) {
                }
                /// <summary>
                ///Construct an instance of PathToAssignedActiveRequestAgeHistogramRow where the P row is distinct from the RowPath. The only user of this is a 
                ///</summary>
                internal PathToAssignedActiveRequestAgeHistogramRow(global::Dalsavik.Libraries.DBILibrary.DBI_PathToRow p)
                        : 
                        base(p) {
                }

                private PathToField _Id;
                private PathToRequestAssigneeLink _RequestAssigneeID;
                private PathToField _RequestOpenDate;
                private PathToField _UnconvertedCount;
                private PathToField _ConvertedAllCompleteCount;
                private PathToField _ConvertedSomeIncompleteCount;
                /// <summary>
                /// This stays null until F is first read. Building the accessor lazily avoids an
                /// object for each row path that never has its fields named.
                /// </summary>
                private FAccessor _F;
                /// <summary>
                ///Access to the members available through this accessor.
                ///Several members of this class are used to specify paths through this table.
                ///</summary>
                public FAccessor F {
                    get {
                        // Nothing is locked here. If two threads read F at the same moment, both
                        // may build an accessor, and whichever is stored last is the one kept.
                        // Later reads then always return that stored one.
                        if (this._F == null) {
                            this._F = new FAccessor(this);
                        }
                        return this._F;
                    }
                }
                /// <summary>
                ///Gives access to the fields and links that are usable as part of a path-rooted expression or an ordering.
                ///All the members accessed through this property are a part of the generating table itself.
                ///This class does not provide access to the overall table that this row path refers to, if this row is part of a multi-table result.
                ///</summary>
                [global::Dalsavik.Libraries.Translation.Invariant()]
                public class FAccessor {
                    /// <summary>
                    ///Constructor, simply sets the BasePath for use by property accessors.
                    ///</summary>
                    public FAccessor(PathToAssignedActiveRequestAgeHistogramRow basePath) {
                        // The accessor holds no state of its own beyond this back reference. Every
                        // field path it hands out is rooted at this base path, so a field read
                        // through it names the column as reached through this row.
                        this._BasePath = basePath;
                    }

                    private readonly PathToAssignedActiveRequestAgeHistogramRow _BasePath;
                    /// <summary>
                    ///Returns an instance of the Id field.
                    /// The property is thread safe, although using it concurrently is probably unwise.
                    ///</summary>
                    public PathToField Id {
                        get {
                            // The path is created on first use and stored, so later reads return
                            // the same PathToField object. Code that compares field paths by
                            // reference therefore sees a single node for this column.
                            if (this._BasePath._Id == null) {
                                this._BasePath._Id = new PathToField(this._BasePath, Schema.T.AssignedActiveRequestAgeHistogram.F.Id);
                            }
                            return this._BasePath._Id;
                        }
                    }

                    /// <summary>
                    ///Returns an instance of the RequestAssigneeID field.
                    /// The property is thread safe, although using it concurrently is probably unwise.
                    ///</summary>
                    public PathToRequestAssigneeLink RequestAssigneeID {
                        get {
                            // This field is typed as a link, not a plain field, so callers can
                            // keep navigating from it into the request assignee row. Its F and L
                            // members become reachable from there.
                            if (this._BasePath._RequestAssigneeID == null) {
                                this._BasePath._RequestAssigneeID = new PathToRequestAssigneeLink(this._BasePath, Schema.T.AssignedActiveRequestAgeHistogram.F.RequestAssigneeID);
                            }
                            return this._BasePath._RequestAssigneeID;
                        }
                    }

                    /// <summary>
                    ///Returns an instance of the RequestOpenDate field.
                    /// The property replacement for the 'DBI_PathToColumn <G>.F' construct that is allowed when the name doesn't collude with 'F' or 'L'.
                    /// The property is thread safe, although using it concurrently is probably unwise.
                    ///</summary>
                    public PathToField RequestOpenDate {
                        get {
                            if (this._BasePath._RequestOpenDate == null) {
                                // Built only on first read; later reads hand back the stored path.
                                this._BasePath._RequestOpenDate = new PathToField(this._BasePath, Schema.T.AssignedActiveRequestAgeHistogram.F.RequestOpenDate);
                            }
                            return this._BasePath._RequestOpenDate;
                        }
                    }

                    /// <summary>
                    ///Returns an instance of the UnconvertedCount field.
                    /// The property is thread safe, although using it concurrently is probably unwise.
                    ///</summary>
                    public PathToField UnconvertedCount {
                        get {
                            if (this._BasePath._UnconvertedCount == null) {
                                // Built only on first read; later reads hand back the stored path.
                                this._BasePath._UnconvertedCount = new PathToField(this._BasePath, Schema.T.AssignedActiveRequestAgeHistogram.F.UnconvertedCount);
                            }
                            return this._BasePath._UnconvertedCount;
                        }
                    }

                    /// <summary>
                    ///Returns an instance of the ConvertedAllCompleteCount field.
                    /// The property replacement for the 'DBI_PathToColumn <G>.F' construct that is allowed when the name doesn't collude with 'F' or 'L'.
                    /// The property is thread safe, although using it concurrently is probably unwise.
                    ///</summary>
                    public PathToField ConvertedAllCompleteCount {
                        get {
                            if (this._BasePath._ConvertedAllCompleteCount == null) {
                                // Built only on first read; later reads hand back the stored path.
                                this._BasePath._ConvertedAllCompleteCount = new PathToField(this._BasePath, Schema.T.AssignedActiveRequestAgeHistogram.F.ConvertedAllCompleteCount);
                            }
                            return this._BasePath._ConvertedAllCompleteCount;
                        }
                    }

                    /// <summary>
                    ///Returns an instance of the ConvertedSomeIncompleteCount field.
                    /// The property replacement for the 'DBI_PathToColumn <G>.F' construct that is allowed when the name doesn't collude with 'F' or 'L'.
                    /// The property is thread safe, although using it concurrently is probably unwise.
                    ///</summary>
                    public PathToField ConvertedSomeIncompleteCount {
                        get {
                            if (this._BasePath._ConvertedSomeIncompleteCount == null) {
                                // Built only on first read; later reads hand back the stored path.
                                this._BasePath._ConvertedSomeIncompleteCount = new PathToField(this._BasePath, Schema.T.AssignedActiveRequestAgeHistogram.F.ConvertedSomeIncompleteCount);
                            }
                            return this._BasePath._ConvertedSomeIncompleteCount;
                        }
                    }
                }
            }
            /// <summary>
            ///A N-level generic path-node that permits the F accessor, but not the H or L accessor.
            ///</summary>
            [global::Dalsavik.Libraries.Translation.Invariant()]
            public class PathToAssignedActiveRequestAgeHistogramLink : global::Dalsavik.Libraries.DBILibrary.DBI_Path {
                /// <summary>
                ///Gives access to the accessor to the members available through simple chaining of links.
                ///</summary>
                public LAccessor L {
                    get {
                        // The L accessor is built on first read and reused after that. With no
                        // lock, two concurrent first reads may each build one, and the last one
                        // stored is kept.
                        if (this._L == null) {
                            this._L = new LAccessor(this);
                        }
                        return this._L;
                    }
                }
                private LAccessor _L;

                /// <summary>
                ///Gives access to all the members available for the N row's path.
                ///Several members of this class are used to specify paths through the referenced table.
                ///</summary>
                public PathToAssignedActiveRequestAgeHistogramRow.FAccessor F {
                    get {
                        // F is not cached on the link itself. It is taken from the referenced row,
                        // so the link and its row share one FAccessor and one set of field paths.
                        // Columns reached through either object name the same path nodes.
                        return this.PathToReferencedRow.F;
                    }
                }
                /// <summary>
                ///Returns an instance of the subtype of DBI_PathToRow defined specifically for the referenced table of this link.
                ///It will have the same name as the base class but augmented with a 'R' suffix and is defined in the NodeTypes file (or
                /// generated similarly).
                ///</summary>
                public new PathToAssignedActiveRequestAgeHistogramRow PathToReferencedRow
                    { get { return (PathToAssignedActiveRequestAgeHistogramRow)base.PathToReferencedRow; } }

                /// <summary>
                ///Construct an instance of PathToAssignedActiveRequestAgeHistogramLink using the specified rootPath.
                ///</summary>
                internal PathToAssignedActiveRequestAgeHistogramLink(global::Dalsavik.Libraries.DBILibrary.DBI_PathToRow rootPath, global::Dalsavik.Libraries.DBILibrary.DBI_Column c)
                        : 
                        base(rootPath, c) {
                }
                /// <summary>
                ///Implements the abstract method in DBI_PathToRow in order to save repeppting the summary code everywhere.
                ///Not normally used externally.
                ///</summary>
                protected override global::Dalsavik.Libraries.DBILibrary.DBI_PathToRow NewPathToRow(global::Dalsavik.Libraries.DBILibrary.DBI_Table rootTableSchema, global::Dalsavik.Libraries.DBILibrary.DBI_Column[] columns) {
                    // Returning this exact row type is what keeps the cast in PathToReferencedRow
                    // valid. If this produced a plain DBI_PathToRow or a row type for another
                    // table, reading PathToReferencedRow or F on this link would throw
                    // InvalidCastException.
                    return new  PathToAssignedActiveRequestAgeHistogramRow(rootTableSchema, columns);
                }
            }
            /// <summary>
            ///Provides access to all the groups of columns that lead to the GeneratedColumnsOnlyRow for the AssignedActiveRequestAgeHistogram row.
            ///The returned members use unaliased paths.
            ///</summary>
            public class LinkToAssignedActiveRequestAgeHistogram {
                /// <summary>
                ///Construct an instance of LinkToAssignedActiveRequestAgeHistogram using the Path-Through-Link from a path already referencing the above table.
                ///</summary>
                public LinkToAssignedActiveRequestAgeHistogram(global::Dalsavik.Libraries.DBILibrary.DBI_Path referencing_path) {
                    // referencing_path must already refer to AssignedActiveRequestAgeHistogram.
                    // The row path is built by following its Id column, which is the only column
                    // group this class offers. Id is readonly and set once here, so every reader
                    // of this object sees the same row path.
                    this.Id = new PathToAssignedActiveRequestAgeHistogramRow(referencing_path.PathThroughLinkage(Schema.T.AssignedActiveRequestAgeHistogram.F.Id));
                }
                /// <summary>
                ///Access to the first column group that leads to the GeneratedColumnsOnlyRow for the AssignedActiveRequestAgeHistogram table.
                ///Several members of this class are used to specify paths through the enclosing table.
                ///</summary>
                public readonly PathToAssignedActiveRequestAgeHistogramRow Id;
            }
            /// <summary>
            ///A N-table-level generic path-node that permits the F accessor 
            ///</summary>
            [global::Dalsavik.Libraries.Translation.Invariant()]
            public class PathToAssignedRequestCountsByPriorityRow : global::Dalsavik.Libraries.DBILibrary.DBI_PathToRow {
                /// <summary>
                ///Construct an instance of PathToAssignedRequestCountsByPriorityRow for a generic Table (part of a multi-table result)
                ///</summary>
                internal PathToAssignedRequestCountsByPriorityRow(global::Dalsavik.Libraries.DBILibrary.DBI_Table t, global::Dalsavik.Libraries.DBILibrary.DBI_Column[] cols)
                        : 
                        base(t, cols) {
                }
                /// <summary>
                ///Construct an instance of PathToAssignedRequestCountsByPriorityRow for ROWONLY
                ///</summary>
                internal PathToAssignedRequestCountsByPriorityRow(global::Dalsavik.Libraries.DBILibrary.DBI_Table t)
                        : 
                        base(t) {
                }
                /// <summary>
                ///Construct an instance of PathToAssignedRequestCountsByPriorityRow where the P row is distinct from the RowPath. The only user of this is a 
                ///</summary>
                internal PathToAssignedRequestCountsByPriorityRow(global::Dalsavik.Libraries.DBILibrary.DBI_PathToRow p)
                        : 
                        base(p) {
                }

                private PathToField _Id;
                private PathToRequestAssigneeLink _RequestAssigneeID;
                private PathToRequestPriorityLink _RequestPriorityID;
                private PathToField _RequestCount;
                /// <summary>
                /// This stays null until F is first read, then holds the one accessor used for this
                /// row path.
                /// </summary>
                private FAccessor _F;
                /// <summary>
                ///Access to the members available through this accessor.
                ///Several members of this class are used to specify paths through this table.
                ///</summary>
                public FAccessor F {
                    get {
                        // There is no lock. Concurrent first reads may each build an accessor; the
                        // last one stored is kept and returned afterwards.
                        if (this._F == null) {
                            this._F = new FAccessor(this);
                        }
                        return this._F;
                    }
                }
                /// <summary>
                ///Gives access to the fields and links that are usable as part of a path-rooted expression or an ordering.
                ///All the members accessed through this property are a part of the generating table itself.
                ///This class does not provide access to the overall table that this row path refers to, if this row is part of a multi-table result.
                ///</summary>
                [global::Dalsavik.Libraries.Translation.Invariant()]
                public class FAccessor {
                    /// <summary>
                    ///Constructor, simply sets the BasePath for use by property accessors.
                    ///</summary>
                    public FAccessor(PathToAssignedRequestCountsByPriorityRow basePath) {
                        // Every field path this accessor creates is rooted at this base path.
                        this._BasePath = basePath;
                    }

                    private readonly PathToAssignedRequestCountsByPriorityRow _BasePath;
                    /// <summary>
                    ///Returns an instance of the Id field.
                    /// The property is thread safe, although using it concurrently is probably unwise.
                    ///</summary>
                    public PathToField Id {
                        get {
                            // Created on first use and then reused, so each read returns the same
                            // path node for the column.
                            if (this._BasePath._Id == null) {
                                this._BasePath._Id = new PathToField(this._BasePath, Schema.T.AssignedRequestCountsByPriority.F.Id);
                            }
                            return this._BasePath._Id;
                        }
                    }

                    /// <summary>
                    ///Returns an instance of the RequestAssigneeID field.
                    /// The property is thread safe, although using it concurrently is probably unwise.
                    ///</summary>
                    public PathToRequestAssigneeLink RequestAssigneeID {
                        get {
                            if (this._BasePath._RequestAssigneeID == null) {
                                // This is typed as a link so a query can carry on from here into
                                // the request assignee row.
                                this._BasePath._RequestAssigneeID = new PathToRequestAssigneeLink(this._BasePath, Schema.T.AssignedRequestCountsByPriority.F.RequestAssigneeID);
                            }
                            return this._BasePath._RequestAssigneeID;
                        }
                    }

                    /// <summary>
                    ///Returns an instance of the RequestPriorityID field.
                    /// The property is thread safe, although using it concurrently is probably unwise.
                    ///</summary>
                    public PathToRequestPriorityLink RequestPriorityID {
                        get {
                            if (this._BasePath._RequestPriorityID == null) {
                                // This is typed as a link, which lets a query step from a count
                                // row into the RequestPriority row through
                                // PathToRequestPriorityLink. That is how the priority's Code, Desc
                                // or Rank can be reached.
                                this._BasePath._RequestPriorityID = new PathToRequestPriorityLink(this._BasePath, Schema.T.AssignedRequestCountsByPriority.F.RequestPriorityID);
                            }
                            return this._BasePath._RequestPriorityID;
                        }
                    }

                    /// <summary>
                    ///Returns an instance of the RequestCount field.
                    /// The property replacement for the 'DBI_PathToColumn <G>.F' construct that is allowed when the name doesn't collude with 'F' or 'L'.
                    /// The property is thread safe, although using it concurrently is probably unwise.
                    ///</summary>
                    public PathToField RequestCount {
                        get {
                            if (this._BasePath._RequestCount == null) {
                                // Built only on first read; later reads hand back the stored path.
                                this._BasePath._RequestCount = new PathToField(this._BasePath, Schema.T.AssignedRequestCountsByPriority.F.RequestCount);
                            }
                            return this._BasePath._RequestCount;
                        }
                    }
                }
            }
            /// <summary>
            ///A N-level generic path-node that permits the F accessor, but not the H or L accessor.
            ///</summary>
            [global::Dalsavik.Libraries.Translation.Invariant()]
            public class PathToAssignedRequestCountsByPriorityLink : global::Dalsavik.Libraries.DBILibrary.DBI_Path {
                /// <summary>
                ///Gives access to the accessor to the members available through simple chaining of links.
                ///</summary>
                public LAccessor L {
                    get {
                        // The L accessor is built on first read and reused after that. There is no
                        // lock on this step.
                        if (this._L == null) {
                            this._L = new LAccessor(this);
                        }
                        return this._L;
                    }
                }
                private LAccessor _L;

                /// <summary>
                ///Gives access to all the members available for the N row's path.
                ///Several members of this class are used to specify paths through the referenced table.
                ///</summary>
                public PathToAssignedRequestCountsByPriorityRow.FAccessor F {
                    get {
                        // F is borrowed from the referenced row, so this link and that row share
                        // one FAccessor and its cached field paths.
                        return this.PathToReferencedRow.F;
                    }
                }
                /// <summary>
                ///Returns an instance of the subtype of DBI_PathToRow defined specifically for the referenced table of this link.
                ///It will have the same name as the base class but augmented with a 'R' suffix and is defined in the NodeTypes file (or
                /// generated similarly).
                ///</summary>
                public new PathToAssignedRequestCountsByPriorityRow PathToReferencedRow
                    { get { return (PathToAssignedRequestCountsByPriorityRow)base.PathToReferencedRow; } }

                /// <summary>
                ///Construct an instance of PathToAssignedRequestCountsByPriorityLink using the specified rootPath.
                ///</summary>
                internal PathToAssignedRequestCountsByPriorityLink(global::Dalsavik.Libraries.DBILibrary.DBI_PathToRow rootPath, global::Dalsavik.Libraries.DBILibrary.DBI_Column c)
                        : 
                        base(rootPath, c) {
                }
                /// <summary>
                ///Implements the abstract method in DBI_PathToRow in order to save repeppting the summary code everywhere.
                ///Not normally used externally.
                ///</summary>
                protected override global::Dalsavik.Libraries.DBILibrary.DBI_PathToRow NewPathToRow(global::Dalsavik.Libraries.DBILibrary.DBI_Table rootTableSchema, global::Dalsavik.Libraries.DBILibrary.DBI_Column[] columns) {
                    // Returning this exact row type keeps the cast in PathToReferencedRow valid.
                    // Any other DBI_PathToRow type would make PathToReferencedRow and F throw
                    // InvalidCastException.
                    return new  PathToAssignedRequestCountsByPriorityRow(rootTableSchema, columns);
                }
            }
            /// <summary>
            ///Provides access to all the groups of columns that lead to the GeneratedColumnsOnlyRow for the AssignedRequestCountsByPriority row.
            ///The returned members use unaliased paths.
            ///</summary>
            public class LinkToAssignedRequestCountsByPriority {
                /// <summary>
                ///Construct an instance of LinkToAssignedRequestCountsByPriority using the Path-Through-Link from a path already referencing the above table.
                ///</summary>
                public LinkToAssignedRequestCountsByPriority(global::Dalsavik.Libraries.DBILibrary.DBI_Path referencing_path) {
                    // referencing_path must already refer to AssignedRequestCountsByPriority. The
                    // row path is formed through that table's Id column. Id is readonly, fixed at
                    // construction.
                    this.Id = new PathToAssignedRequestCountsByPriorityRow(referencing_path.PathThroughLinkage(Schema.T.AssignedRequestCountsByPriority.F.Id));
                }
                /// <summary>
                ///Access to the first column group that leads to the GeneratedColumnsOnlyRow for the AssignedRequestCountsByPriority table.
                ///Several members of this class are used to specify paths through the enclosing table.
                ///</summary>
                public readonly PathToAssignedRequestCountsByPriorityRow Id;
            }
            /// <summary>
            ///A N-table-level generic path-node that permits the F accessor 
            ///</summary>
            [global::Dalsavik.Libraries.Translation.Invariant()]
            public class PathToRequestPriorityRow : global::Dalsavik.Libraries.DBILibrary.DBI_PathToRow {
                /// <summary>
                ///Construct an instance of PathToRequestPriorityRow for a generic Table (part of a multi-table result)
                ///</summary>
                internal PathToRequestPriorityRow(global::Dalsavik.Libraries.DBILibrary.DBI_Table t, global::Dalsavik.Libraries.DBILibrary.DBI_Column[] cols)
                        : 
                        base(t, cols) {
                }
                /// <summary>
                ///Construct an instance of PathToRequestPriorityRow for ROWONLY
                ///</summary>
                internal PathToRequestPriorityRow(global::Dalsavik.Libraries.DBILibrary.DBI_Table t)
                        : 
                        base(t) {
                }
                /// <summary>
                ///Construct an instance of PathToRequestPriorityRow where the P row is distinct from the RowPath. The only user of this is a 
                ///</summary>
                internal PathToRequestPriorityRow(global::Dalsavik.Libraries.DBILibrary.DBI_PathToRow p)
                        : 
                        base(p) {
                }

                private PathToField _Id;
                private PathToField _Code;
                private PathToField _Hidden;
                private PathToField _Desc;
                private PathToField _Comment;
                private PathToField _Rank;
                /// <summary>
                /// This stays null until F is first read, then holds the single accessor for this
                /// row path.
                /// </summary>
                private FAccessor _F;
                /// <summary>
                ///Access to the members available through this accessor.
                ///Several members of this class are used to specify paths through this table.
                ///</summary>
                public FAccessor F {
                    get {
                        // There is no lock. Concurrent first reads may each build an accessor; the
                        // last one stored is kept.
                        if (this._F == null) {
                            this._F = new FAccessor(this);
                        }
                        return this._F;
                    }
                }
                /// <summary>
                ///Gives access to the fields and links that are usable as part of a path-rooted expression or an ordering.
                ///All the members accessed through this property are a part of the generating table itself.
                ///This class does not provide access to the overall table that this row path refers to, if this row is part of a multi-table result.
                ///</summary>
                [global::Dalsavik.Libraries.Translation.Invariant()]
                public class FAccessor {
                    /// <summary>
                    ///Constructor, simply sets the BasePath for use by property accessors.
                    ///</summary>
                    public FAccessor(PathToRequestPriorityRow basePath) {
                        // Every field path created here is rooted at this base path.
                        this._BasePath = basePath;
                    }

                    private readonly PathToRequestPriorityRow _BasePath;
                    /// <summary>
                    ///Returns an instance of the Id field.
                    /// The property is thread safe, although using it concurrently is probably unwise.
                    ///</summary>
                    public PathToField Id {
                        get {
                            if (this._BasePath._Id == null) {
                                // Created on first use and then reused, so each read returns the
                                // same path node.
                                this._BasePath._Id = new PathToField(this._BasePath, Schema.T.RequestPriority.F.Id);
                            }
                            return this._BasePath._Id;
                        }
                    }

                    /// <summary>
                    ///Returns an instance of the Code field.
                    /// The property is thread safe, although using it concurrently is probably unwise.
                    ///</summary>
                    public PathToField Code {
                        get {
                            if (this._BasePath._Code == null) {
                                // Built only on first read; later reads hand back the stored path.
                                this._BasePath._Code = new PathToField(this._BasePath, Schema.T.RequestPriority.F.Code);
                            }
                            return this._BasePath._Code;
                        }
                    }

                    /// <summary>
                    ///Returns an instance of the Hidden field.
                    /// The property is thread safe, although using it concurrently is probably unwise.
                    ///</summary>
                    public PathToField Hidden {
                        get {
                            if (this._BasePath._Hidden == null) {
                                // Built only on first read; later reads hand back the stored path.
                                this._BasePath._Hidden = new PathToField(this._BasePath, Schema.T.RequestPriority.F.Hidden);
                            }
                            return this._BasePath._Hidden;
                        }
                    }

                    /// <summary>
                    ///Returns an instance of the Desc field.
                    /// The property is thread safe, although using it concurrently is probably unwise.
                    ///</summary>
                    public PathToField Desc {
                        get {
                            if (this._BasePath._Desc == null) {
                                // Built only on first read; later reads hand back the stored path.
                                this._BasePath._Desc = new PathToField(this._BasePath, Schema.T.RequestPriority.F.Desc);
                            }
                            return this._BasePath._Desc;
                        }
                    }

                    /// <summary>
                    ///Returns an instance of the Comment field.
                    /// The property is thread safe, although using it concurrently is probably unwise.
                    ///</summary>
                    public PathToField Comment {
                        get {
                            if (this._BasePath._Comment == null) {
                                // Built only on first read; later reads hand back the stored path.
                                this._BasePath._Comment = new PathToField(this._BasePath, Schema.T.RequestPriority.F.Comment);
                            }
                            return this._BasePath._Comment;
                        }
                    }

                    /// <summary>
                    ///Returns an instance of the Rank field.
                    /// The property is thread safe, although using it concurrently is probably unwise.
                    ///</summary>
                    public PathToField Rank {
                        get {
                            if (this._BasePath._Rank == null) {
                                // Built only on first read; later reads hand back the stored path.
                                this._BasePath._Rank = new PathToField(this._BasePath, Schema.T.RequestPriority.F.Rank);
                            }
                            return this._BasePath._Rank;
                        }
                    }
                }
            }
            /// <summary>
            ///A N-level generic path-node that permits the F accessor, but not the H or L accessor.
            ///</summary>
            [global::Dalsavik.Libraries.Translation.Invariant()]
            public class PathToRequestPriorityLink : global::Dalsavik.Libraries.DBILibrary.DBI_Path {
                /// <summary>
                ///Gives access to the accessor to the members available through simple chaining of links.
                ///</summary>
                public LAccessor L {
                    get {
                        // The L accessor is built on first read and reused after that. There is no
                        // lock on this step.
                        if (this._L == null) {
                            this._L = new LAccessor(this);
                        }
                        return this._L;
                    }
                }
                private LAccessor _L;

                /// <summary>
                ///Gives access to all the members available for the N row's path.
                ///Several members of this class are used to specify paths through the referenced table.
                ///</summary>
                public PathToRequestPriorityRow.FAccessor F {
                    get {
                        // F comes from the referenced RequestPriority row, so the link and the row
                        // share one FAccessor.
                        return this.PathToReferencedRow.F;
                    }
                }
                /// <summary>
                ///Returns an instance of the subtype of DBI_PathToRow defined specifically for the referenced table of this link.
                ///It will have the same name as the base class but augmented with a 'R' suffix and is defined in the NodeTypes file (or
                /// generated similarly).
                ///</summary>
                public new PathToRequestPriorityRow PathToReferencedRow
                    { get { return (PathToRequestPriorityRow)base.PathToReferencedRow; } }

                /// <summary>
                ///Construct an instance of PathToRequestPriorityLink using the specified rootPath.
                ///</summary>
                internal PathToRequestPriorityLink(global::Dalsavik.Libraries.DBILibrary.DBI_PathToRow rootPath, global::Dalsavik.Libraries.DBILibrary.DBI_Column c)
                        : 
                        base(rootPath, c) {
                }
                /// <summary>
                ///Implements the abstract method in DBI_PathToRow in order to save repeppting the summary code everywhere.
                ///Not normally used externally.
                ///</summary>
                protected override global::Dalsavik.Libraries.DBILibrary.DBI_PathToRow NewPathToRow(global::Dalsavik.Libraries.DBILibrary.DBI_Table rootTableSchema, global::Dalsavik.Libraries.DBILibrary.DBI_Column[] columns) {
                    // Returning this exact row type keeps the cast in PathToReferencedRow valid.
                    // Any other row type would make PathToReferencedRow and F throw
                    // InvalidCastException.
                    return new  PathToRequestPriorityRow(rootTableSchema, columns);
                }
            }
            /// <summary>
            ///Provides access to all the groups of columns that lead to the GeneratedColumnsOnlyRow for the RequestPriority row.
            ///The returned members use unaliased paths.
            ///</summary>
            public class LinkToRequestPriority {
                /// <summary>
                ///Construct an instance of LinkToRequestPriority using the Path-Through-Link from a path already referencing the above table.
                ///</summary>
                public LinkToRequestPriority(global::Dalsavik.Libraries.DBILibrary.DBI_Path referencing_path) {
                    // referencing_path must already refer to RequestPriority. The row path follows
                    // its Id column, and Id stays fixed after construction.
                    this.Id = new PathToRequestPriorityRow(referencing_path.PathThroughLinkage(Schema.T.RequestPriority.F.Id));
                }
                /// <summary>
                ///Access to the first column group that leads to the GeneratedColumnsOnlyRow for the RequestPriority table.
                ///Several members of this class are used to specify paths through the enclosing table.
                ///</summary>
                public readonly PathToRequestPriorityRow Id;
            }
            /// <summary>
            ///A N-table-level generic path-node that permits the F accessor 
            ///</summary>
            [global::Dalsavik.Libraries.Translation.Invariant()]
            public class PathToAssignedRequestCountsByStatusRow : global::Dalsavik.Libraries.DBILibrary.DBI_PathToRow {
                /// <summary>
                ///Construct an instance of PathToAssignedRequestCountsByStatusRow for a generic Table (part of a multi-table result)
                ///</summary>
                internal PathToAssignedRequestCountsByStatusRow(global::Dalsavik.Libraries.DBILibrary.DBI_Table t, global::Dalsavik.Libraries.DBILibrary.DBI_Column[] cols)
                        : 
                        base(t, cols) {
                }
                /// <summary>
                ///Construct an instance of PathToAssignedRequestCountsByStatusRow for ROWONLY
                ///</summary>
                internal PathToAssignedRequestCountsByStatusRow(global::Dalsavik.Libraries.DBILibrary.DBI_Table t)
                        : 
                        base(t) {
                }
                /// <summary>
                ///Construct an instance of PathToAssignedRequestCountsByStatusRow where the P row is distinct from the RowPath. The only user of this is a 
                ///</summary>
                internal PathToAssignedRequestCountsByStatusRow(global::Dalsavik.Libraries.DBILibrary.DBI_PathToRow p)
                        : 
                        base(p) {
                }

                private PathToField _Id;
                private PathToRequestAssigneeLink _RequestAssigneeID;
                private PathToRequestStateHistoryStatusLink _RequestStateHistoryStatusID;
                private PathToField _RequestCount;
                /// <summary>
                /// This stays null until F is first read, then holds the single accessor for this
                /// row path.
                /// </summary>
                private FAccessor _F;
                /// <summary>
                ///Access to the members available through this accessor.
                ///Several members of this class are used to specify paths through this table.
                ///</summary>
                public FAccessor F {
                    get {
                        // There is no lock. Concurrent first reads may each build an accessor; the
                        // last one stored is kept.
                        if (this._F == null) {
                            this._F = new FAccessor(this);
                        }
                        return this._F;
                    }
                }
                /// <summary>
                ///Gives access to the fields and links that are usable as part of a path-rooted expression or an ordering.
                ///All the members accessed through this property are a part of the generating table itself.
                ///This class does not provide access to the overall table that this row path refers to, if this row is part of a multi-table result.
                ///</summary>
                [global::Dalsavik.Libraries.Translation.Invariant()]
                public class FAccessor {
                    /// <summary>
                    ///Constructor, simply sets the BasePath for use by property accessors.
                    ///</summary>
                    public FAccessor(PathToAssignedRequestCountsByStatusRow basePath) {
                        // Every field path created here is rooted at this base path.
                        this._BasePath = basePath;
                    }

                    private readonly PathToAssignedRequestCountsByStatusRow _BasePath;
                    /// <summary>
                    ///Returns an instance of the Id field.
                    /// The property is thread safe, although using it concurrently is probably unwise.
                    ///</summary>
                    public PathToField Id {
                        get {
                            if (this._BasePath._Id == null) {
                                // Created on first use and then reused, so each read returns the
                                // same path node.
                                this._BasePath._Id = new PathToField(this._BasePath, Schema.T.AssignedRequestCountsByStatus.F.Id);
                            }
                            return this._BasePath._Id;
                        }
                    }

                    /// <summary>
                    ///Returns an instance of the RequestAssigneeID field.
                    /// The property is thread safe, although using it concurrently is probably unwise.
                    ///</summary>
                    public PathToRequestAssigneeLink RequestAssigneeID {
                        get {
                            if (this._BasePath._RequestAssigneeID == null) {
                                // This is typed as a link so a query can continue into the request
                                // assignee row.
                                this._BasePath._RequestAssigneeID = new PathToRequestAssigneeLink(this._BasePath, Schema.T.AssignedRequestCountsByStatus.F.RequestAssigneeID);
                            }
                            return this._BasePath._RequestAssigneeID;
                        }
                    }

                    /// <summary>
                    ///Returns an instance of the RequestStateHistoryStatusID field.
                    /// The property is thread safe, although using it concurrently is probably unwise.
                    ///</summary>
                    public PathToRequestStateHistoryStatusLink RequestStateHistoryStatusID {
                        get {
                            if (this._BasePath._RequestStateHistoryStatusID == null) {
                                // This is typed as a link, which lets a query step from a count
                                // row into the RequestStateHistoryStatus row and reach its Code or
                                // Desc.
                                this._BasePath._RequestStateHistoryStatusID = new PathToRequestStateHistoryStatusLink(this._BasePath, Schema.T.AssignedRequestCountsByStatus.F.RequestStateHistoryStatusID);
                            }
                            return this._BasePath._RequestStateHistoryStatusID;
                        }
                    }

                    /// <summary>
                    ///Returns an instance of the RequestCount field.
                    /// The property replacement for the 'DBI_PathToColumn <G>.F' construct that is allowed when the name doesn't collude with 'F' or 'L'.
                    /// The property is thread safe, although using it concurrently is probably unwise.
                    ///</summary>
                    public PathToField RequestCount {
                        get {
                            if (this._BasePath._RequestCount == null) {
                                // Built only on first read; later reads hand back the stored path.
                                this._BasePath._RequestCount = new PathToField(this._BasePath, Schema.T.AssignedRequestCountsByStatus.F.RequestCount);
                            }
                            return this._BasePath._RequestCount;
                        }
                    }
                }
            }
            /// <summary>
            ///A N-level generic path-node that permits the F accessor, but not the H or L accessor.
            ///</summary>
            [global::Dalsavik.Libraries.Translation.Invariant()]
            public class PathToAssignedRequestCountsByStatusLink : global::Dalsavik.Libraries.DBILibrary.DBI_Path {
                /// <summary>
                ///Gives access to the accessor to the members available through simple chaining of links.
                ///</summary>
                public LAccessor L {
                    get {
                        // The L accessor is built on first read and reused after that. There is no
                        // lock on this step.
                        if (this._L == null) {
                            this._L = new LAccessor(this);
                        }
                        return this._L;
                    }
                }
                private LAccessor _L;

                /// <summary>
                ///Gives access to all the members available for the N row's path.
                ///Several members of this class are used to specify paths through the referenced table.
                ///</summary>
                public PathToAssignedRequestCountsByStatusRow.FAccessor F {
                    get {
                        // F comes from the referenced row, so the link and the row share one
                        // FAccessor and its cached paths.
                        return this.PathToReferencedRow.F;
                    }
                }
                /// <summary>
                ///Returns an instance of the subtype of DBI_PathToRow defined specifically for the referenced table of this link.
                ///It will have the same name as the base class but augmented with a 'R' suffix and is defined in the NodeTypes file (or
                /// generated similarly).
                ///</summary>
                public new PathToAssignedRequestCountsByStatusRow PathToReferencedRow
                    { get { return (PathToAssignedRequestCountsByStatusRow)base.PathToReferencedRow; } }

                /// <summary>
                ///Construct an instance of PathToAssignedRequestCountsByStatusLink using the specified rootPath.
                ///</summary>
                internal PathToAssignedRequestCountsByStatusLink(global::Dalsavik.Libraries.DBILibrary.DBI_PathToRow rootPath, global::Dalsavik.Libraries.DBILibrary.DBI_Column c)
                        : 
                        base(rootPath, c) {
                }
                /// <summary>
                ///Implements the abstract method in DBI_PathToRow in order to save repeppting the summary code everywhere.
                ///Not normally used externally.
                ///</summary>
                protected override global::Dalsavik.Libraries.DBILibrary.DBI_PathToRow NewPathToRow(global::Dalsavik.Libraries.DBILibrary.DBI_Table rootTableSchema, global::Dalsavik.Libraries.DBILibrary.DBI_Column[] columns) {
                    // Returning this exact row type keeps the cast in PathToReferencedRow valid.
                    // Any other row type would make PathToReferencedRow and F throw
                    // InvalidCastException.
                    return new  PathToAssignedRequestCountsByStatusRow(rootTableSchema, columns);
                }
            }
            /// <summary>
            ///Provides access to all the groups of columns that lead to the GeneratedColumnsOnlyRow for the AssignedRequestCountsByStatus row.
            ///The returned members use unaliased paths.
            ///</summary>
            public class LinkToAssignedRequestCountsByStatus {
                /// <summary>
                ///Construct an instance of LinkToAssignedRequestCountsByStatus using the Path-Through-Link from a path already referencing the above table.
                ///</summary>
                public LinkToAssignedRequestCountsByStatus(global::Dalsavik.Libraries.DBILibrary.DBI_Path referencing_path) {
                    // referencing_path must already refer to AssignedRequestCountsByStatus. The
                    // row path follows its Id column, and Id stays fixed after construction.
                    this.Id = new PathToAssignedRequestCountsByStatusRow(referencing_path.PathThroughLinkage(Schema.T.AssignedRequestCountsByStatus.F.Id));
                }
                /// <summary>
                ///Access to the first column group that leads to the GeneratedColumnsOnlyRow for the AssignedRequestCountsByStatus table.
                ///Several members of this class are used to specify paths through the enclosing table.
                ///</summary>
                public readonly PathToAssignedRequestCountsByStatusRow Id;
            }
            /// <summary>
            ///A N-table-level generic path-node that permits the F accessor 
            ///</summary>
            [global::Dalsavik.Libraries.Translation.Invariant()]
            public class PathToRequestStateHistoryStatusRow : global::Dalsavik.Libraries.DBILibrary.DBI_PathToRow {
                /// <summary>
                ///Construct an instance of PathToRequestStateHistoryStatusRow for a generic Table (part of a multi-table result)
                ///</summary>
                internal PathToRequestStateHistoryStatusRow(global::Dalsavik.Libraries.DBILibrary.DBI_Table t, global::Dalsavik.Libraries.DBILibrary.DBI_Column[] cols)
                        : 
                        base(t, cols) {
                }
                /// <summary>
                ///Construct an instance of PathToRequestStateHistoryStatusRow for ROWONLY
                ///</summary>
                internal PathToRequestStateHistoryStatusRow(global::Dalsavik.Libraries.DBILibrary.DBI_Table t)
                        : 
                        base(t) {
                }
                /// <summary>
                ///Construct an instance of PathToRequestStateHistoryStatusRow where the P row is distinct from the RowPath. The only user of this is a 
                ///</summary>
                internal PathToRequestStateHistoryStatusRow(global::Dalsavik.Libraries.DBILibrary.DBI_PathToRow p)
                        : 
                        base(p) {
                }

                private PathToField _Id;
                private PathToField _Code;
                private PathToField _Hidden;
                private PathToField _Desc;
                private PathToField _Comment;
                /// <summary>
                /// This stays null until F is first read, then holds the single accessor for this
                /// row path.
                /// </summary>
                private FAccessor _F;
                /// <summary>
                ///Access to the members available through this accessor.
                ///Several members of this class are used to specify paths through this table.
                ///</summary>
                public FAccessor F {
                    get {
                        // There is no lock. Concurrent first reads may each build an accessor; the
                        // last one stored is kept.
                        if (this._F == null) {
                            this._F = new FAccessor(this);
                        }
                        return this._F;
                    }
                }
                /// <summary>
                ///Gives access to the fields and links that are usable as part of a path-rooted expression or an ordering.
                ///All the members accessed through this property are a part of the generating table itself.
                ///This class does not provide access to the overall table that this row path refers to, if this row is part of a multi-table result.
                ///</summary>
                [global::Dalsavik.Libraries.Translation.Invariant()]
                public class FAccessor {
                    /// <summary>
                    ///Constructor, simply sets the BasePath for use by property accessors.
                    ///</summary>
                    public FAccessor(PathToRequestStateHistoryStatusRow basePath) {
                        // Every field path created here is rooted at this base path.
                        this._BasePath = basePath;
                    }

                    private readonly PathToRequestStateHistoryStatusRow _BasePath;
                    /// <summary>
                    ///Returns an instance of the Id field.
                    /// The property is thread safe, although using it concurrently is probably unwise.
                    ///</summary>
                    public PathToField Id {
                        get {
                            if (this._BasePath._Id == null) {
                                // Created on first use and then reused, so each read returns the
                                // same path node.
                                this._BasePath._Id = new PathToField(this._BasePath, Schema.T.RequestStateHistoryStatus.F.Id);
                            }
                            return this._BasePath._Id;
                        }
                    }

                    /// <summary>
                    ///Returns an instance of the Code field.
                    /// The property is thread safe, although using it concurrently is probably unwise.
                    ///</summary>
                    public PathToField Code {
                        get {
                            if (this._BasePath._Code == null) {
                                // Built only on first read; later reads hand back the stored path.
                                this._BasePath._Code = new PathToField(this._BasePath, Schema.T.RequestStateHistoryStatus.F.Code);
                            }
                            return this._BasePath._Code;
                        }
                    }

                    /// <summary>
                    ///Returns an instance of the Hidden field.
                    /// The property is thread safe, although using it concurrently is probably unwise.
                    ///</summary>
                    public PathToField Hidden {
                        get {
                            if (this._BasePath._Hidden == null) {
                                // Built only on first read; later reads hand back the stored path.
                                this._BasePath._Hidden = new PathToField(this._BasePath, Schema.T.RequestStateHistoryStatus.F.Hidden);
                            }
                            return this._BasePath._Hidden;
                        }
                    }

                    /// <summary>
                    ///Returns an instance of the Desc field.
                    /// The property is thread safe, although using it concurrently is probably unwise.
                    ///</summary>
                    public PathToField Desc {
                        get {
                            if (this._BasePath._Desc == null) {
                                // Built only on first read; later reads hand back the stored path.
                                this._BasePath._Desc = new PathToField(this._BasePath, Schema.T.RequestStateHistoryStatus.F.Desc);
                            }
                            return this._BasePath._Desc;
                        }
                    }

                    /// <summary>
                    ///Returns an instance of the Comment field.
                    /// The property is thread safe, although using it concurrently is probably unwise.
                    ///</summary>
                    public PathToField Comment {
                        get {
                            if (this._BasePath._Comment == null) {
                                // Built only on first read; later reads hand back the stored path.
                                this._BasePath._Comment = new PathToField(this._BasePath, Schema.T.RequestStateHistoryStatus.F.Comment);
                            }
                            return this._BasePath._Comment;
                        }
                    }
                }
            }
            /// <summary>
            ///A N-level generic path-node that permits the F accessor, but not the H or L accessor.
            ///</summary>
            [global::Dalsavik.Libraries.Translation.Invariant()]
            public class PathToRequestStateHistoryStatusLink : global::Dalsavik.Libraries.DBILibrary.DBI_Path {
                /// <summary>
                ///Gives access to the accessor to the members available through simple chaining of links.
                ///</summary>
                public LAccessor L {
                    get {
                        if (this._L == null) {
                            this._L = new LAccessor(this);
                        }
                        return this._L;
                    }
                }
                private LAccessor _L;

                /// <summary>
                ///Gives access to all the members available for the N row's path.
                ///Several members of this class are used to specify paths through the referenced table.
                ///</summary>
                public PathToRequestStateHistoryStatusRow.FAccessor F {
                    get {
                        // F comes from the referenced status row, so the link and the row share
                        // one FAccessor.
                        return this.PathToReferencedRow.F;
                    }
                }
                /// <summary>
                ///Returns an instance of the subtype of DBI_PathToRow defined specifically for the referenced table of this link.
                ///It will have the same name as the base class but augmented with a 'R' suffix and is defined in the NodeTypes file (or
                /// generated similarly).
                ///</summary>
                public new PathToRequestStateHistoryStatusRow PathToReferencedRow
                    { get { return (PathToRequestStateHistoryStatusRow)base.PathToReferencedRow; } }

                /// <summary>
                ///Construct an instance of PathToRequestStateHistoryStatusLink using the specified rootPath.
                ///</summary>
                internal PathToRequestStateHistoryStatusLink(global::Dalsavik.Libraries.DBILibrary.DBI_PathToRow rootPath, global::Dalsavik.Libraries.DBILibrary.DBI_Column c)
                        : 
                        base(rootPath, c) {
                }
                /// <summary>
                ///Implements the abstract method in DBI_PathToRow in order to save repeppting the summary code everywhere.
                ///Not normally used externally.
                ///</summary>
                protected override global::Dalsavik.Libraries.DBILibrary.DBI_PathToRow NewPathToRow(global::Dalsavik.Libraries.DBILibrary.DBI_Table rootTableSchema, global::Dalsavik.Libraries.DBILibrary.DBI_Column[] columns) {
                    // Returning this exact row type keeps the cast in PathToReferencedRow valid.
                    // Any other row type would make PathToReferencedRow and F throw
                    // InvalidCastException.
                    return new  PathToRequestStateHistoryStatusRow(rootTableSchema, columns);
                }
            }
            /// <summary>
            ///Provides access to all the groups of columns that lead to the GeneratedColumnsOnlyRow for the RequestStateHistoryStatus row.
            ///The returned members use unaliased paths.
            ///</summary>
            public class LinkToRequestStateHistoryStatus {
                /// <summary>
                ///Construct an instance of LinkToRequestStateHistoryStatus using the Path-Through-Link from a path already referencing the above table.
                ///</summary>
                public LinkToRequestStateHistoryStatus(global::Dalsavik.Libraries.DBILibrary.DBI_Path referencing_path) {
                    // referencing_path must already refer to RequestStateHistoryStatus. The row
                    // path follows its Id column, and Id stays fixed after construction.
                    this.Id = new PathToRequestStateHistoryStatusRow(referencing_path.PathThroughLinkage(Schema.T.RequestStateHistoryStatus.F.Id));
                }
                /// <summary>
                ///Access to the first column group that leads to the GeneratedColumnsOnlyRow for the RequestStateHistoryStatus table.
                ///Several members of this class are used to specify paths through the enclosing table.
                ///</summary>
                public readonly PathToRequestStateHistoryStatusRow Id;
            }
        }
    }
}
