namespace Dalsavik.TelvaLix.Database {
	partial class dsMB {
		/// <summary>Classes intended for use in building paths initially (only) relative to dsMB tables</summary>
		public partial class PathClass {
			/// <summary>An abstract path class for an AttentionStatus row</summary>
			public partial class PathToAttentionStatusRow : Dalsavik.Libraries.DBILibrary.DBI_PathToRow {
				/// <summary>Chain-pattern dotting accessor for any path to a AttentionStatus row</summary>
				public partial class FAccessor {
					///<summary>Evaluates as a path to the NumInProgressWorkOrders column in the AttentionStatus table</summary>
					public PathClass.PathToField NumInProgressWorkOrders {
						get {
							// The cached path lives in a field on the base row path, not on this
							// accessor. Every FAccessor made for the same base path therefore
							// hands back the same PathToField instance, and repeated dotting such
							// as p.F.NumInProgressWorkOrders yields one object rather than a new
							// one per access.
							if (this._BasePath._NumInProgressWorkOrders == null)
								this._BasePath._NumInProgressWorkOrders = new PathClass.PathToField(_BasePath, Schema.T.AttentionStatus.F.NumInProgressWorkOrders);
							return this._BasePath._NumInProgressWorkOrders;
						}
					}

					///<summary>Evaluates as a path to the NumNewPurchaseOrders column in the AttentionStatus table</summary>
					public PathClass.PathToField NumNewPurchaseOrders {
						get {
							if (this._BasePath._NumNewPurchaseOrders == null)
								this._BasePath._NumNewPurchaseOrders = new PathClass.PathToField(_BasePath, Schema.T.AttentionStatus.F.NumNewPurchaseOrders);
							return this._BasePath._NumNewPurchaseOrders;
						}
					}

					///<summary>Evaluates as a path to the NumInProgressPurchaseOrders column in the AttentionStatus table</summary>
					public PathClass.PathToField NumInProgressPurchaseOrders {
						get {
							if (this._BasePath._NumInProgressPurchaseOrders == null)
								this._BasePath._NumInProgressPurchaseOrders = new PathClass.PathToField(_BasePath, Schema.T.AttentionStatus.F.NumInProgressPurchaseOrders);
							return this._BasePath._NumInProgressPurchaseOrders;
						}
					}
				}
			}

			/// <summary>An abstract path class for path to/through the AttentionStatus table</summary>
			[global::Dalsavik.Libraries.Translation.Invariant]
			public class PathToAttentionStatusLink : Dalsavik.Libraries.DBILibrary.DBI_Path {
				PathClass.LAccessor _L;
                /// <summary>A path accessor intended to be used when dotting a PathClass.PathToAttentionStatusLink to addd linkage (e.g. "L.") or chained column names (i.e. "F.") to the path.</summary>
                public PathClass.LAccessor L {
                    get {
                        // The L accessor is created on first use with this linkage path as its
                        // base, and the same instance is returned from then on.
                        if (_L == null)
                            _L = new PathClass.LAccessor(this);
                        return _L;
                    }
                }

                /// <summary>
                /// I.e. equivalent to PathToReferencedRow.F
                /// </summary>
                public PathToAttentionStatusRow.FAccessor F { get { return PathToReferencedRow.F; } }

                /// <summary>
                /// Evaluates to a PathToAttentionStatusRow that represents all paths to a row in AttentionStatus reachable by traversing this linkage/reference
                /// </summary>
                public new PathToAttentionStatusRow PathToReferencedRow { get { return (PathToAttentionStatusRow)base.PathToReferencedRow; } }
				/// <summary>Constructor</summary>
				/// <param name="rootPath">The path to be copied as the additional leading components of "this" DBI_Path. If rootPath is a PathToRow,
				/// there must not be PathToLinkage objects anywhere in the rootPath. If rootPath is a PathToLinkage, there
				/// must not be PathToLinkage objects in the rootPath preceding the last component of rootPath.</param>
				/// <param name="c">The column component defining the linkage component of this path.</param>
				internal PathToAttentionStatusLink(Dalsavik.Libraries.DBILibrary.DBI_PathToRow rootPath, Dalsavik.Libraries.DBILibrary.DBI_Column c)
					: base(rootPath, c) {
				}
				/// <summary>Create a row-valued path corresponding to <paramref name="columns"/> applied to <paramref name="rootTableSchema"/>.</summary>
				/// <param name="rootTableSchema">The PathToField object defining the only table to which PathComponents will apply. Its flask must not
				/// contain LinkageInFlask objects. Its QualifiedTableName must be the same as our DBI_Path.ReferencedTableName.</param>
				/// <param name="columns">
				/// <para>The array of chained columns defining the remaining components of this path.</para>
				/// <para>Though learn about DBI_Path.  Basically, when accessing data within the context of a query and a row of that query (see MappedRelativeToEvaluateOnRowset),
				/// you get (row-in-the-context-of-a-rowset, schema-in-current-context).</para>
				/// </param>
				protected override Dalsavik.Libraries.DBILibrary.DBI_PathToRow NewPathToRow(Dalsavik.Libraries.DBILibrary.DBI_Table rootTableSchema, Dalsavik.Libraries.DBILibrary.DBI_Column[] columns) {
					// This override is what makes the cast in PathToReferencedRow above hold. The
					// base class builds the referenced-row path through it, so it must return a
					// PathToAttentionStatusRow; returning any other DBI_PathToRow type would make
					// that cast throw InvalidCastException.
					return new PathToAttentionStatusRow(rootTableSchema, columns);
				}
			}

			/// <summary>Generic accessor via the "F." destination path to PathToAttentionStatusLink, via the non-Id fields accessed through the "F." destination path.
			/// In the CommitPlus philosophy, its arguably the better form to use a PathToAttentionStatusLink as if it were a LinkToAttentionStatus. See the description of the
			/// CommitPlus Philosophy for more information.</summary>
			public class LinkToAttentionStatus {
				/// <summary>
				/// Represents a path to a AttentionStatus row that is reachable via "this"-&gt;Id
				/// </summary>
				public readonly PathToAttentionStatusRow Id;
				/// <summary>Constructor</summary>
				/// <param name="referencing_path">The reference column we want to provide access to the referenced row of.</param>
				public LinkToAttentionStatus(Dalsavik.Libraries.DBILibrary.DBI_Path referencing_path) {
					// Id is built once, here, by extending the referencing path through the
					// AttentionStatus Id column. Because the field is readonly, every later read
					// of Id returns this same row path.
					Id = new PathToAttentionStatusRow(referencing_path.PathThroughLinkage(Schema.T.AttentionStatus.F.Id));
				}
			}

			/// <summary>An abstract path class for a RequestAssignee row</summary>
			[global::Dalsavik.Libraries.Translation.Invariant]
			public class PathToRequestAssigneeRow : Dalsavik.Libraries.DBILibrary.DBI_PathToRow {
				/// <summary>
				/// These fields are per-path caches that the nested FAccessor fills lazily. They
				/// stay null until the matching property is first read, and after that the same
				/// instance is returned every time.
				/// </summary>
				PathToRequestAssigneeRow.FAccessor _F;
				PathClass.PathToField _Id;
				PathClass.PathToContactLink _ContactID;
				PathClass.PathToField _ReceiveNotification;
				PathClass.PathToField _Comment;

				/// <summary>A path accessor intended to be used when dotting a PathToRequestAssigneeRow to add chained column names (i.e. "F.") to the path.</summary>
				public PathToRequestAssigneeRow.FAccessor F {
					get {
						// The accessor is built on first use and kept, so repeated reads of F
						// return one FAccessor bound to this path.
						if (_F == null)
							_F = new PathToRequestAssigneeRow.FAccessor(this);
						return _F;
					}
				}

				/// <summary>Chain-pattern dotting accessor for any path to a RequestAssignee row</summary>
				[global::Dalsavik.Libraries.Translation.Invariant]
				public class FAccessor {
					private readonly PathToRequestAssigneeRow _BasePath;

					/// <summary>Constructor.</summary>
					public FAccessor(PathToRequestAssigneeRow basePath) {
						// This only records the base path. All field caching happens on that base
						// path, so this accessor holds no state of its own beyond it.
						_BasePath = basePath;
					}
					///<summary>Evaluates as a path to the Id column in the RequestAssignee table</summary>
					public PathClass.PathToField Id {
						get {
							// The first read stores the field path on the base row, and later
							// reads return that stored object.
							if (this._BasePath._Id == null)
								this._BasePath._Id = new PathClass.PathToField(_BasePath, Schema.T.RequestAssignee.F.Id);
							return this._BasePath._Id;
						}
					}

					///<summary>Evaluates as a path to the ContactID column in the RequestAssignee table</summary>
					public PathClass.PathToContactLink ContactID {
						get {
							if (this._BasePath._ContactID == null)
								this._BasePath._ContactID = new PathClass.PathToContactLink(_BasePath, Schema.T.RequestAssignee.F.ContactID);
							return this._BasePath._ContactID;
						}
					}

					///<summary>Evaluates as a path to the ReceiveNotification column in the RequestAssignee table</summary>
					public PathClass.PathToField ReceiveNotification {
						get {
							if (this._BasePath._ReceiveNotification == null)
								this._BasePath._ReceiveNotification = new PathClass.PathToField(_BasePath, Schema.T.RequestAssignee.F.ReceiveNotification);
							return this._BasePath._ReceiveNotification;
						}
					}

					///<summary>Evaluates as a path to the Comment column in the RequestAssignee table</summary>
					public PathClass.PathToField Comment {
						get {
							if (this._BasePath._Comment == null)
								this._BasePath._Comment = new PathClass.PathToField(_BasePath, Schema.T.RequestAssignee.F.Comment);
							return this._BasePath._Comment;
						}
					}
				}
				/// <summary>Constructor, visibility internal.</summary>
				/// <param name="t">The PathToTable object defining the only table to which PathComponents will apply. Its flask must not
				/// contain LinkageInFlask objects.</param>
				/// <param name="cols">The array of chained columns defining the remaining components of this path.</param>
				/// <remarks>
				/// <para>Though learn about DBI_Path.  Basically, when accessing data within the context of a query and a row of that query (see MappedRelativeToEvaluateOnRowset),
				/// you get (row-in-the-context-of-a-rowset, schema-in-current-context).</para></remarks>
				internal PathToRequestAssigneeRow(Dalsavik.Libraries.DBILibrary.DBI_Table t, Dalsavik.Libraries.DBILibrary.DBI_Column[] cols)
					: base(t, cols) {
				}
				/// <summary>Constructor, visibility internal.</summary>
				/// <param name="t">The PathToTable object defining the only table to which PathComponents will apply. Its flask must not
				/// contain LinkageInFlask objects.</param>
				/// <remarks>
				/// <para>Though learn about DBI_Path.  Basically, when accessing data within the context of a query and a row of that query (see MappedRelativeToEvaluateOnRowset),
				/// you get (row-in-the-context-of-a-rowset, schema-in-current-context).</para></remarks>
				internal PathToRequestAssigneeRow(Dalsavik.Libraries.DBILibrary.DBI_Table t)
					: base(t) {
				}
				/// <summary>Constructor, visibility internal.</summary>
				/// <param name="p">a PathToRow object to be copied as the underlying path for this PathToDataValue.</param>
				/// <remarks>
				/// <para>Though learn about DBI_Path.  Basically, when accessing data within the context of a query and a row of that query (see MappedRelativeToEvaluateOnRowset),
				/// you get (row-in-the-context-of-a-rowset, schema-in-current-context).</para></remarks>
				internal PathToRequestAssigneeRow(Dalsavik.Libraries.DBILibrary.DBI_PathToRow p)
					: base(p) {
				}
			}

			/// <summary>An abstract path class for path to/through the RequestAssignee table</summary>
			[global::Dalsavik.Libraries.Translation.Invariant]
			public class PathToRequestAssigneeLink : Dalsavik.Libraries.DBILibrary.DBI_Path {
				PathClass.LAccessor _L;
                /// <summary>A path accessor intended to be used when dotting a PathClass.PathToRequestAssigneeLink to addd linkage (e.g. "L.") or chained column names (i.e. "F.") to the path.</summary>
                public PathClass.LAccessor L {
                    get {
                        // L is created lazily around this linkage path and then reused.
                        if (_L == null)
                            _L = new PathClass.LAccessor(this);
                        return _L;
                    }
                }

                /// <summary>
                /// I.e. equivalent to PathToReferencedRow.F
                /// </summary>
                public PathToRequestAssigneeRow.FAccessor F { get { return PathToReferencedRow.F; } }

                /// <summary>
                /// Evaluates to a PathToRequestAssigneeRow that represents all paths to a row in RequestAssignee reachable by traversing this linkage/reference
                /// </summary>
                public new PathToRequestAssigneeRow PathToReferencedRow { get { return (PathToRequestAssigneeRow)base.PathToReferencedRow; } }
				/// <summary>Constructor</summary>
				/// <param name="rootPath">The path to be copied as the additional leading components of "this" DBI_Path. If rootPath is a PathToRow,
				/// there must not be PathToLinkage objects anywhere in the rootPath. If rootPath is a PathToLinkage, there
				/// must not be PathToLinkage objects in the rootPath preceding the last component of rootPath.</param>
				/// <param name="c">The column component defining the linkage component of this path.</param>
				internal PathToRequestAssigneeLink(Dalsavik.Libraries.DBILibrary.DBI_PathToRow rootPath, Dalsavik.Libraries.DBILibrary.DBI_Column c)
					: base(rootPath, c) {
				}
				/// <summary>Create a row-valued path corresponding to <paramref name="columns"/> applied to <paramref name="rootTableSchema"/>.</summary>
				/// <param name="rootTableSchema">The PathToField object defining the only table to which PathComponents will apply. Its flask must not
				/// contain LinkageInFlask objects. Its QualifiedTableName must be the same as our DBI_Path.ReferencedTableName.</param>
				/// <param name="columns">
				/// <para>The array of chained columns defining the remaining components of this path.</para>
				/// <para>Though learn about DBI_Path.  Basically, when accessing data within the context of a query and a row of that query (see MappedRelativeToEvaluateOnRowset),
				/// you get (row-in-the-context-of-a-rowset, schema-in-current-context).</para>
				/// </param>
				protected override Dalsavik.Libraries.DBILibrary.DBI_PathToRow NewPathToRow(Dalsavik.Libraries.DBILibrary.DBI_Table rootTableSchema, Dalsavik.Libraries.DBILibrary.DBI_Column[] columns) {
					// The base DBI_Path calls this to materialise the row at the far end of the
					// linkage. PathToReferencedRow casts that result to PathToRequestAssigneeRow,
					// so the two must stay in step: this must keep returning that exact type, or
					// the cast fails at run time.
					return new PathToRequestAssigneeRow(rootTableSchema, columns);
				}
			}

			/// <summary>Generic accessor via the "F." destination path to PathToRequestAssigneeLink, via the non-Id fields accessed through the "F." destination path.
			/// In the CommitPlus philosophy, its arguably the better form to use a PathToRequestAssigneeLink as if it were a LinkToRequestAssignee. See the description of the
			/// CommitPlus Philosophy for more information.</summary>
			public class LinkToRequestAssignee {
				/// <summary>
				/// Represents a path to a RequestAssignee row that is reachable via "this"-&gt;Id
				/// </summary>
				public readonly PathToRequestAssigneeRow Id;
				/// <summary>
				/// Represents a path to a RequestAssignee row that is reachable via "this"-&gt;ContactID
				/// </summary>
				public readonly PathToRequestAssigneeRow ContactID;
				/// <summary>Constructor</summary>
				/// <param name="referencing_path">The reference column we want to provide access to the referenced row of.</param>
				public LinkToRequestAssignee(Dalsavik.Libraries.DBILibrary.DBI_Path referencing_path) {
					// Each readonly field is a row path formed by extending referencing_path
					// through one RequestAssignee column. Id goes through the Id column, and the
					// next line goes through ContactID. Both fields are built eagerly in the
					// constructor and are never rebuilt.
					Id = new PathToRequestAssigneeRow(referencing_path.PathThroughLinkage(Schema.T.RequestAssignee.F.Id));
					// Like Id, ContactID is typed as a RequestAssignee row path, though it is
					// reached through the ContactID column. Callers get a PathToRequestAssigneeRow
					// here, not a contact path.
					ContactID = new PathToRequestAssigneeRow(referencing_path.PathThroughLinkage(Schema.T.RequestAssignee.F.ContactID));
				}
			}

			/// <summary>An abstract path class for a RequestAssigneeStatistics row</summary>
			[global::Dalsavik.Libraries.Translation.Invariant]
			public class PathToRequestAssigneeStatisticsRow : Dalsavik.Libraries.DBILibrary.DBI_PathToRow {
				/// <summary>
				/// These are lazy per-path caches filled by FAccessor. Each stays null until its
				/// property is first read and then holds one instance for the life of this path.
				/// </summary>
				PathToRequestAssigneeStatisticsRow.FAccessor _F;
				PathClass.PathToField _Id;
				PathClass.PathToRequestAssigneeLink _RequestAssigneeID;
				PathClass.PathToField _NumNew;
				PathClass.PathToField _NumInProgress;

				/// <summary>A path accessor intended to be used when dotting a PathToRequestAssigneeStatisticsRow to add chained column names (i.e. "F.") to the path.</summary>
				public PathToRequestAssigneeStatisticsRow.FAccessor F {
					get {
						// F is built lazily and reused, so every read returns the same accessor
						// bound to this path.
						if (_F == null)
							_F = new PathToRequestAssigneeStatisticsRow.FAccessor(this);
						return _F;
					}
				}

				/// <summary>Chain-pattern dotting accessor for any path to a RequestAssigneeStatistics row</summary>
				[global::Dalsavik.Libraries.Translation.Invariant]
				public class FAccessor {
					private readonly PathToRequestAssigneeStatisticsRow _BasePath;

					/// <summary>Constructor.</summary>
					public FAccessor(PathToRequestAssigneeStatisticsRow basePath) {
						// This only records the base path. The accessor's properties read and
						// write their caches on that base path.
						_BasePath = basePath;
					}
					///<summary>Evaluates as a path to the Id column in the RequestAssigneeStatistics table</summary>
					public PathClass.PathToField Id {
						get {
							if (this._BasePath._Id == null)
								this._BasePath._Id = new PathClass.PathToField(_BasePath, Schema.T.RequestAssigneeStatistics.F.Id);
							return this._BasePath._Id;
						}
					}

					///<summary>Evaluates as a path to the RequestAssigneeID column in the RequestAssigneeStatistics table</summary>
					public PathClass.PathToRequestAssigneeLink RequestAssigneeID {
						get {
							if (this._BasePath._RequestAssigneeID == null)
								this._BasePath._RequestAssigneeID = new PathClass.PathToRequestAssigneeLink(_BasePath, Schema.T.RequestAssigneeStatistics.F.RequestAssigneeID);
							return this._BasePath._RequestAssigneeID;
						}
					}

					///<summary>Evaluates as a path to the NumNew column in the RequestAssigneeStatistics table</summary>
					public PathClass.PathToField NumNew {
						get {
							if (this._BasePath._NumNew == null)
								this._BasePath._NumNew = new PathClass.PathToField(_BasePath, Schema.T.RequestAssigneeStatistics.F.NumNew);
							return this._BasePath._NumNew;
						}
					}

					///<summary>Evaluates as a path to the NumInProgress column in the RequestAssigneeStatistics table</summary>
					public PathClass.PathToField NumInProgress {
						get {
							if (this._BasePath._NumInProgress == null)
								this._BasePath._NumInProgress = new PathClass.PathToField(_BasePath, Schema.T.RequestAssigneeStatistics.F.NumInProgress);
							return this._BasePath._NumInProgress;
						}
					}
				}
				/// <summary>Constructor, visibility internal.</summary>
				/// <param name="t">The PathToTable object defining the only table to which PathComponents will apply. Its flask must not
				/// contain LinkageInFlask objects.</param>
				/// <param name="cols">The array of chained columns defining the remaining components of this path.</param>
				internal PathToRequestAssigneeStatisticsRow(Dalsavik.Libraries.DBILibrary.DBI_Table t, Dalsavik.Libraries.DBILibrary.DBI_Column[] cols)
					: base(t, cols) {
				}
				/// <summary>Constructor, visibility internal.</summary>
				/// <param name="t">The PathToTable object defining the only table to which PathComponents will apply. Its flask must not
				/// contain LinkageInFlask objects.</param>
				internal PathToRequestAssigneeStatisticsRow(Dalsavik.Libraries.DBILibrary.DBI_Table t)
					: base(t) {
				}
				/// <summary>Constructor, visibility internal.</summary>
				/// <param name="p">a PathToRow object to be copied as the underlying path for this PathToDataValue.</param>
				internal PathToRequestAssigneeStatisticsRow(Dalsavik.Libraries.DBILibrary.DBI_PathToRow p)
					: base(p) {
				}
			}

			/// <summary>An abstract path class for path to/through the RequestAssigneeStatistics table</summary>
			[global::Dalsavik.Libraries.Translation.Invariant]
			public class PathToRequestAssigneeStatisticsLink : Dalsavik.Libraries.DBILibrary.DBI_Path {
				PathClass.LAccessor _L;
                /// <summary>A path accessor intended to be used when dotting a PathClass.PathToRequestAssigneeStatisticsLink to addd linkage (e.g. "L.") or chained column names (i.e. "F.") to the path.</summary>
                public PathClass.LAccessor L {
                    get {
                        // L is created lazily around this linkage path and then reused.
                        if (_L == null)
                            _L = new PathClass.LAccessor(this);
                        return _L;
                    }
                }

                /// <summary>
                /// I.e. equivalent to PathToReferencedRow.F
                /// </summary>
                public PathToRequestAssigneeStatisticsRow.FAccessor F { get { return PathToReferencedRow.F; } }

                /// <summary>
                /// Evaluates to a PathToRequestAssigneeStatisticsRow that represents all paths to a row in RequestAssigneeStatistics reachable by traversing this linkage/reference
                /// </summary>
                public new PathToRequestAssigneeStatisticsRow PathToReferencedRow { get { return (PathToRequestAssigneeStatisticsRow)base.PathToReferencedRow; } }
				/// <summary>Constructor</summary>
				/// <param name="rootPath">The path to be copied as the additional leading components of "this" DBI_Path. If rootPath is a PathToRow,
				/// there must not be PathToLinkage objects anywhere in the rootPath. If rootPath is a PathToLinkage, there
				/// must not be PathToLinkage objects in the rootPath preceding the last component of rootPath.</param>
				/// <param name="c">The column component defining the linkage component of this path.</param>
				internal PathToRequestAssigneeStatisticsLink(Dalsavik.Libraries.DBILibrary.DBI_PathToRow rootPath, Dalsavik.Libraries.DBILibrary.DBI_Column c)
					: base(rootPath, c) {
				}
				/// <summary>Create a row-valued path corresponding to <paramref name="columns"/> applied to <paramref name="rootTableSchema"/>.</summary>
				/// <param name="rootTableSchema">The PathToField object defining the only table to which PathComponents will apply. Its flask must not
				/// contain LinkageInFlask objects. Its QualifiedTableName must be the same as our DBI_Path.ReferencedTableName.</param>
				/// <param name="columns">
				/// <para>The array of chained columns defining the remaining components of this path.</para>
				/// <para>Though learn about DBI_Path.  Basically, when accessing data within the context of a query and a row of that query (see MappedRelativeToEvaluateOnRowset),
				/// you get (row-in-the-context-of-a-rowset, schema-in-current-context).</para>
				/// </param>
				protected override Dalsavik.Libraries.DBILibrary.DBI_PathToRow NewPathToRow(Dalsavik.Libraries.DBILibrary.DBI_Table rootTableSchema, Dalsavik.Libraries.DBILibrary.DBI_Column[] columns) {
					// The base path builds its referenced-row path through this factory.
					// PathToReferencedRow casts the result to PathToRequestAssigneeStatisticsRow,
					// so this must keep returning that type for the cast and the typed F accessor
					// to work.
					return new PathToRequestAssigneeStatisticsRow(rootTableSchema, columns);
				}
			}

			/// <summary>Generic accessor via the "F." destination path to PathToRequestAssigneeStatisticsLink, via the non-Id fields accessed through the "F." destination path.
			/// In the CommitPlus philosophy, its arguably the better form to use a PathToRequestAssigneeStatisticsLink as if it were a LinkToRequestAssigneeStatistics. See the description of the
			/// CommitPlus Philosophy for more information.</summary>
			public class LinkToRequestAssigneeStatistics {
				/// <summary>
				/// Represents a path to a RequestAssigneeStatistics row that is reachable via "this"-&gt;Id
				/// </summary>
				public readonly PathToRequestAssigneeStatisticsRow Id;
				/// <summary>
				/// Represents a path to a RequestAssigneeStatistics row that is reachable via "this"-&gt;RequestAssigneeID
				/// </summary>
				public readonly PathToRequestAssigneeStatisticsRow RequestAssigneeID;
				/// <summary>Constructor</summary>
				/// <param name="referencing_path">The reference column we want to provide access to the referenced row of.</param>
				public LinkToRequestAssigneeStatistics(Dalsavik.Libraries.DBILibrary.DBI_Path referencing_path) {
					// Both readonly fields are built eagerly from the same referencing_path. They
					// differ only in the RequestAssigneeStatistics column linked through: Id here,
					// RequestAssigneeID on the next line.
					Id = new PathToRequestAssigneeStatisticsRow(referencing_path.PathThroughLinkage(Schema.T.RequestAssigneeStatistics.F.Id));
					// RequestAssigneeID is exposed as a RequestAssigneeStatistics row path,
					// matching the declared field type, even though the column it goes through
					// refers to a RequestAssignee row.
					RequestAssigneeID = new PathToRequestAssigneeStatisticsRow(referencing_path.PathThroughLinkage(Schema.T.RequestAssigneeStatistics.F.RequestAssigneeID));
				}
			}

			/// <summary>An abstract path class for a WorkOrderAssignee row</summary>
			[global::Dalsavik.Libraries.Translation.Invariant]
			public class PathToWorkOrderAssigneeRow : Dalsavik.Libraries.DBILibrary.DBI_PathToRow {
				/// <summary>
				/// These are lazy per-path caches written by FAccessor. Each is null until first
				/// use, after which the same instance is always returned.
				/// </summary>
				PathToWorkOrderAssigneeRow.FAccessor _F;
				PathClass.PathToField _Id;
				PathClass.PathToContactLink _ContactID;
				PathClass.PathToField _ReceiveNotification;
				PathClass.PathToField _Comment;

				/// <summary>A path accessor intended to be used when dotting a PathToWorkOrderAssigneeRow to add chained column names (i.e. "F.") to the path.</summary>
				public PathToWorkOrderAssigneeRow.FAccessor F {
					get {
						// F is built lazily and reused, so every read returns the same accessor
						// bound to this path.
						if (_F == null)
							_F = new PathToWorkOrderAssigneeRow.FAccessor(this);
						return _F;
					}
				}

				/// <summary>Chain-pattern dotting accessor for any path to a WorkOrderAssignee row</summary>
				[global::Dalsavik.Libraries.Translation.Invariant]
				public class FAccessor {
					private readonly PathToWorkOrderAssigneeRow _BasePath;

					/// <summary>Constructor.</summary>
					public FAccessor(PathToWorkOrderAssigneeRow basePath) {
						// This only records the base path. The accessor's properties read and
						// write their caches on that base path.
						_BasePath = basePath;
					}
					///<summary>Evaluates as a path to the Id column in the WorkOrderAssignee table</summary>
					public PathClass.PathToField Id {
						get {
							// The first read stores the field path on the base row, and later
							// reads return that stored object.
							if (this._BasePath._Id == null)
								this._BasePath._Id = new PathClass.PathToField(_BasePath, Schema.T.WorkOrderAssignee.F.Id);
							return this._BasePath._Id;
						}
					}

					///<summary>Evaluates as a path to the ContactID column in the WorkOrderAssignee table</summary>
					public PathClass.PathToContactLink ContactID {
						get {
							if (this._BasePath._ContactID == null)
								this._BasePath._ContactID = new PathClass.PathToContactLink(_BasePath, Schema.T.WorkOrderAssignee.F.ContactID);
							return this._BasePath._ContactID;
						}
					}

					///<summary>Evaluates as a path to the ReceiveNotification column in the WorkOrderAssignee table</summary>
					public PathClass.PathToField ReceiveNotification {
						get {
							if (this._BasePath._ReceiveNotification == null)
								this._BasePath._ReceiveNotification = new PathClass.PathToField(_BasePath, Schema.T.WorkOrderAssignee.F.ReceiveNotification);
							return this._BasePath._ReceiveNotification;
						}
					}

					///<summary>Evaluates as a path to the Comment column in the WorkOrderAssignee table</summary>
					public PathClass.PathToField Comment {
						get {
							if (this._BasePath._Comment == null)
								this._BasePath._Comment = new PathClass.PathToField(_BasePath, Schema.T.WorkOrderAssignee.F.Comment);
							return this._BasePath._Comment;
						}
					}
				}
				/// <summary>Constructor, visibility internal.</summary>
				/// <param name="t">The PathToTable object defining the only table to which PathComponents will apply. Its flask must not
				/// contain LinkageInFlask objects.</param>
				/// <param name="cols">The array of chained columns defining the remaining components of this path.</param>
				/// <remarks>
				/// <para>Though learn about DBI_Path.  Basically, when accessing data within the context of a query and a row of that query (see MappedRelativeToEvaluateOnRowset),
				/// you get (row-in-the-context-of-a-rowset, schema-in-current-context).</para></remarks>
				internal PathToWorkOrderAssigneeRow(Dalsavik.Libraries.DBILibrary.DBI_Table t, Dalsavik.Libraries.DBILibrary.DBI_Column[] cols)
					: base(t, cols) {
				}
				/// <summary>Constructor, visibility internal.</summary>
				/// <param name="t">The PathToTable object defining the only table to which PathComponents will apply. Its flask must not
				/// contain LinkageInFlask objects.</param>
				/// <remarks>
				/// <para>Though learn about DBI_Path.  Basically, when accessing data within the context of a query and a row of that query (see MappedRelativeToEvaluateOnRowset),
				/// you get (row-in-the-context-of-a-rowset, schema-in-current-context).</para></remarks>
				internal PathToWorkOrderAssigneeRow(Dalsavik.Libraries.DBILibrary.DBI_Table t)
					: base(t) {
				}
				/// <summary>Constructor, visibility internal.</summary>
				/// <param name="p">a PathToRow object to be copied as the underlying path for this PathToDataValue.</param>
				/// <remarks>
				/// <para>Though learn about DBI_Path.  Basically, when accessing data within the context of a query and a row of that query (see MappedRelativeToEvaluateOnRowset),
				/// you get (row-in-the-context-of-a-rowset, schema-in-current-context).</para></remarks>
				internal PathToWorkOrderAssigneeRow(Dalsavik.Libraries.DBILibrary.DBI_PathToRow p)
					: base(p) {
				}
			}

			/// <summary>An abstract path class for path to/through the WorkOrderAssignee table</summary>
			[global::Dalsavik.Libraries.Translation.Invariant]
			public class PathToWorkOrderAssigneeLink : Dalsavik.Libraries.DBILibrary.DBI_Path {
				PathClass.LAccessor _L;
                /// <summary>A path accessor intended to be used when dotting a PathClass.PathToWorkOrderAssigneeLink to addd linkage (e.g. "L.") or chained column names (i.e. "F.") to the path.</summary>
                public PathClass.LAccessor L {
                    get {
                        // L is created lazily around this linkage path and then reused.
                        if (_L == null)
                            _L = new PathClass.LAccessor(this);
                        return _L;
                    }
                }

                /// <summary>
                /// I.e. equivalent to PathToReferencedRow.F
                /// </summary>
                public PathToWorkOrderAssigneeRow.FAccessor F { get { return PathToReferencedRow.F; } }

                /// <summary>
                /// Evaluates to a PathToWorkOrderAssigneeRow that represents all paths to a row in WorkOrderAssignee reachable by traversing this linkage/reference
                /// </summary>
                public new PathToWorkOrderAssigneeRow PathToReferencedRow { get { return (PathToWorkOrderAssigneeRow)base.PathToReferencedRow; } }
				/// <summary>Constructor</summary>
				/// <param name="rootPath">The path to be copied as the additional leading components of "this" DBI_Path. If rootPath is a PathToRow,
				/// there must not be PathToLinkage objects anywhere in the rootPath. If rootPath is a PathToLinkage, there
				/// must not be PathToLinkage objects in the rootPath preceding the last component of rootPath.</param>
				/// <param name="c">The column component defining the linkage component of this path.</param>
				internal PathToWorkOrderAssigneeLink(Dalsavik.Libraries.DBILibrary.DBI_PathToRow rootPath, Dalsavik.Libraries.DBILibrary.DBI_Column c)
					: base(rootPath, c) {
				}
				/// <summary>Create a row-valued path corresponding to <paramref name="columns"/> applied to <paramref name="rootTableSchema"/>.</summary>
				/// <param name="rootTableSchema">The PathToField object defining the only table to which PathComponents will apply. Its flask must not
				/// contain LinkageInFlask objects. Its QualifiedTableName must be the same as our DBI_Path.ReferencedTableName.</param>
				/// <param name="columns">
				/// <para>The array of chained columns defining the remaining components of this path.</para>
				/// <para>Though learn about DBI_Path.  Basically, when accessing data within the context of a query and a row of that query (see MappedRelativeToEvaluateOnRowset),
				/// you get (row-in-the-context-of-a-rowset, schema-in-current-context).</para>
				/// </param>
				protected override Dalsavik.Libraries.DBILibrary.DBI_PathToRow NewPathToRow(Dalsavik.Libraries.DBILibrary.DBI_Table rootTableSchema, Dalsavik.Libraries.DBILibrary.DBI_Column[] columns) {
					// The base class creates the referenced row through this factory.
					// PathToReferencedRow depends on it returning a PathToWorkOrderAssigneeRow;
					// any other DBI_PathToRow would make that cast throw.
					return new PathToWorkOrderAssigneeRow(rootTableSchema, columns);
				}
			}

			/// <summary>Generic accessor via the "F." destination path to PathToWorkOrderAssigneeLink, via the non-Id fields accessed through the "F." destination path.
			/// In the CommitPlus philosophy, its arguably the better form to use a PathToWorkOrderAssigneeLink as if it were a LinkToWorkOrderAssignee. See the description of the
			/// CommitPlus Philosophy for more information.</summary>
			public class LinkToWorkOrderAssignee {
				/// <summary>
				/// Represents a path to a WorkOrderAssignee row that is reachable via "this"-&gt;Id
				/// </summary>
				public readonly PathToWorkOrderAssigneeRow Id;
				/// <summary>
				/// Represents a path to a WorkOrderAssignee row that is reachable via "this"-&gt;ContactID
				/// </summary>
				public readonly PathToWorkOrderAssigneeRow ContactID;
				/// <summary>Constructor</summary>
				/// <param name="referencing_path">The reference column we want to provide access to the referenced row of.</param>
				public LinkToWorkOrderAssignee(Dalsavik.Libraries.DBILibrary.DBI_Path referencing_path) {
					// Built once from referencing_path through the WorkOrderAssignee Id column.
					// ContactID follows the same pattern through the ContactID column, and both
					// stay fixed for the life of this object.
					Id = new PathToWorkOrderAssigneeRow(referencing_path.PathThroughLinkage(Schema.T.WorkOrderAssignee.F.Id));
					// As with Id, the result is typed as a WorkOrderAssignee row path.
					ContactID = new PathToWorkOrderAssigneeRow(referencing_path.PathThroughLinkage(Schema.T.WorkOrderAssignee.F.ContactID));
				}
			}

			/// <summary>An abstract path class for a WorkOrderAssigneeStatistics row</summary>
			[global::Dalsavik.Libraries.Translation.Invariant]
			public class PathToWorkOrderAssigneeStatisticsRow : Dalsavik.Libraries.DBILibrary.DBI_PathToRow {
				/// <summary>
				/// These are lazy per-path caches written by FAccessor. Each is null until its
				/// property is first read.
				/// </summary>
				PathToWorkOrderAssigneeStatisticsRow.FAccessor _F;
				PathClass.PathToField _Id;
				PathClass.PathToWorkOrderAssigneeLink _WorkOrderAssigneeID;
				PathClass.PathToField _NumNew;
				PathClass.PathToField _NumInProgress;

				/// <summary>A path accessor intended to be used when dotting a PathToWorkOrderAssigneeStatisticsRow to add chained column names (i.e. "F.") to the path.</summary>
				public PathToWorkOrderAssigneeStatisticsRow.FAccessor F {
					get {
						// F is built lazily and reused, so every read returns the same accessor
						// bound to this path.
						if (_F == null)
							_F = new PathToWorkOrderAssigneeStatisticsRow.FAccessor(this);
						return _F;
					}
				}

				/// <summary>Chain-pattern dotting accessor for any path to a WorkOrderAssigneeStatistics row</summary>
				[global::Dalsavik.Libraries.Translation.Invariant]
				public class FAccessor {
					private readonly PathToWorkOrderAssigneeStatisticsRow _BasePath;

					/// <summary>Constructor.</summary>
					public FAccessor(PathToWorkOrderAssigneeStatisticsRow basePath) {
						// This only records the base path. The accessor's properties read and
						// write their caches on that base path.
						_BasePath = basePath;
					}
					///<summary>Evaluates as a path to the Id column in the WorkOrderAssigneeStatistics table</summary>
					public PathClass.PathToField Id {
						get {
							// The first read stores the field path on the base row, and later
							// reads return that stored object.
							if (this._BasePath._Id == null)
								this._BasePath._Id = new PathClass.PathToField(_BasePath, Schema.T.WorkOrderAssigneeStatistics.F.Id);
							return this._BasePath._Id;
						}
					}

					///<summary>Evaluates as a path to the WorkOrderAssigneeID column in the WorkOrderAssigneeStatistics table</summary>
					public PathClass.PathToWorkOrderAssigneeLink WorkOrderAssigneeID {
						get {
							if (this._BasePath._WorkOrderAssigneeID == null)
								this._BasePath._WorkOrderAssigneeID = new PathClass.PathToWorkOrderAssigneeLink(_BasePath, Schema.T.WorkOrderAssigneeStatistics.F.WorkOrderAssigneeID);
							return this._BasePath._WorkOrderAssigneeID;
						}
					}

					///<summary>Evaluates as a path to the NumNew column in the WorkOrderAssigneeStatistics table</summary>
					public PathClass.PathToField NumNew {
						get {
							if (this._BasePath._NumNew == null)
								this._BasePath._NumNew = new PathClass.PathToField(_BasePath, Schema.T.WorkOrderAssigneeStatistics.F.NumNew);
							return this._BasePath._NumNew;
						}
					}

					///<summary>Evaluates as a path to the NumInProgress column in the WorkOrderAssigneeStatistics table</summary>
					public PathClass.PathToField NumInProgress {
						get {
							if (this._BasePath._NumInProgress == null)
								this._BasePath._NumInProgress = new PathClass.PathToField(_BasePath, Schema.T.WorkOrderAssigneeStatistics.F.NumInProgress);
							return this._BasePath._NumInProgress;
						}
					}
				}
				/// <summary>Constructor, visibility internal.</summary>
				/// <param name="t">The PathToTable object defining the only table to which PathComponents will apply. Its flask must not
				/// contain LinkageInFlask objects.</param>
				/// <param name="cols">The array of chained columns defining the remaining components of this path.</param>
				internal PathToWorkOrderAssigneeStatisticsRow(Dalsavik.Libraries.DBILibrary.DBI_Table t, Dalsavik.Libraries.DBILibrary.DBI_Column[] cols)
					: base(t, cols) {
				}
				/// <summary>Constructor, visibility internal.</summary>
				/// <param name="t">The PathToTable object defining the only table to which PathComponents will apply. Its flask must not
				/// contain LinkageInFlask objects.</param>
				internal PathToWorkOrderAssigneeStatisticsRow(Dalsavik.Libraries.DBILibrary.DBI_Table t)
					: base(t) {
				}
				/// <summary>Constructor, visibility internal.</summary>
				/// <param name="p">a PathToRow object to be copied as the underlying path for this PathToDataValue.</param>
				internal PathToWorkOrderAssigneeStatisticsRow(Dalsavik.Libraries.DBILibrary.DBI_PathToRow p)
					: base(p) {
				}
			}

			/// <summary>An abstract path class for path to/through the WorkOrderAssigneeStatistics table</summary>
			[global::Dalsavik.Libraries.Translation.Invariant]
			public class PathToWorkOrderAssigneeStatisticsLink : Dalsavik.Libraries.DBILibrary.DBI_Path {
				PathClass.LAccessor _L;
                /// <summary>A path accessor intended to be used when dotting a PathClass.PathToWorkOrderAssigneeStatisticsLink to addd linkage (e.g. "L.") or chained column names (i.e. "F.") to the path.</summary>
                public PathClass.LAccessor L {
                    get {
                        // L is created lazily around this linkage path and then reused.
                        if (_L == null)
                            _L = new PathClass.LAccessor(this);
                        return _L;
                    }
                }

                /// <summary>
                /// I.e. equivalent to PathToReferencedRow.F
                /// </summary>
                public PathToWorkOrderAssigneeStatisticsRow.FAccessor F { get { return PathToReferencedRow.F; } }

                /// <summary>
                /// Evaluates to a PathToWorkOrderAssigneeStatisticsRow that represents all paths to a row in WorkOrderAssigneeStatistics reachable by traversing this linkage/reference
                /// </summary>
                public new PathToWorkOrderAssigneeStatisticsRow PathToReferencedRow { get { return (PathToWorkOrderAssigneeStatisticsRow)base.PathToReferencedRow; } }
				/// <summary>Constructor</summary>
				/// <param name="rootPath">The path to be copied as the additional leading components of "this" DBI_Path. If rootPath is a PathToRow,
				/// there must not be PathToLinkage objects anywhere in the rootPath. If rootPath is a PathToLinkage, there
				/// must not be PathToLinkage objects in the rootPath preceding the last component of rootPath.</param>
				/// <param name="c">The column component defining the linkage component of this path.</param>
				internal PathToWorkOrderAssigneeStatisticsLink(Dalsavik.Libraries.DBILibrary.DBI_PathToRow rootPath, Dalsavik.Libraries.DBILibrary.DBI_Column c)
					: base(rootPath, c) {
				}
				/// <summary>Create a row-valued path corresponding to <paramref name="columns"/> applied to <paramref name="rootTableSchema"/>.</summary>
				/// <param name="rootTableSchema">The PathToField object defining the only table to which PathComponents will apply. Its flask must not
				/// contain LinkageInFlask objects. Its QualifiedTableName must be the same as our DBI_Path.ReferencedTableName.</param>
				/// <param name="columns">
				/// <para>The array of chained columns defining the remaining components of this path.</para>
				/// <para>Though learn about DBI_Path.  Basically, when accessing data within the context of a query and a row of that query (see MappedRelativeToEvaluateOnRowset),
				/// you get (row-in-the-context-of-a-rowset, schema-in-current-context).</para>
				/// </param>
				protected override Dalsavik.Libraries.DBILibrary.DBI_PathToRow NewPathToRow(Dalsavik.Libraries.DBILibrary.DBI_Table rootTableSchema, Dalsavik.Libraries.DBILibrary.DBI_Column[] columns) {
					// The base class builds the referenced row through this factory, and
					// PathToReferencedRow casts its result to
					// PathToWorkOrderAssigneeStatisticsRow. Change the returned type here and that
					// cast fails.
					return new PathToWorkOrderAssigneeStatisticsRow(rootTableSchema, columns);
				}
			}

			/// <summary>Generic accessor via the "F." destination path to PathToWorkOrderAssigneeStatisticsLink, via the non-Id fields accessed through the "F." destination path.
			/// In the CommitPlus philosophy, its arguably the better form to use a PathToWorkOrderAssigneeStatisticsLink as if it were a LinkToWorkOrderAssigneeStatistics. See the description of the
			/// CommitPlus Philosophy for more information.</summary>
			public class LinkToWorkOrderAssigneeStatistics {
				/// <summary>
				/// Represents a path to a WorkOrderAssigneeStatistics row that is reachable via "this"-&gt;Id
				/// </summary>
				public readonly PathToWorkOrderAssigneeStatisticsRow Id;
				/// <summary>
				/// Represents a path to a WorkOrderAssigneeStatistics row that is reachable via "this"-&gt;WorkOrderAssigneeID
				/// </summary>
				public readonly PathToWorkOrderAssigneeStatisticsRow WorkOrderAssigneeID;
				/// <summary>Constructor</summary>
				/// <param name="referencing_path">The reference column we want to provide access to the referenced row of.</param>
				public LinkToWorkOrderAssigneeStatistics(Dalsavik.Libraries.DBILibrary.DBI_Path referencing_path) {
					// Both readonly fields are built eagerly from the same referencing_path,
					// through the Id column here and the WorkOrderAssigneeID column on the next
					// line.
					Id = new PathToWorkOrderAssigneeStatisticsRow(referencing_path.PathThroughLinkage(Schema.T.WorkOrderAssigneeStatistics.F.Id));
					// The result is typed as a WorkOrderAssigneeStatistics row path, matching the
					// declared field type.
					WorkOrderAssigneeID = new PathToWorkOrderAssigneeStatisticsRow(referencing_path.PathThroughLinkage(Schema.T.WorkOrderAssigneeStatistics.F.WorkOrderAssigneeID));
				}
			}

			/// <summary>An abstract path class for a PurchaseOrderAssignee row</summary>
			[global::Dalsavik.Libraries.Translation.Invariant]
			public class PathToPurchaseOrderAssigneeRow : Dalsavik.Libraries.DBILibrary.DBI_PathToRow {
				/// <summary>
				/// These are lazy per-path caches written by FAccessor. Each is null until its
				/// property is first read.
				/// </summary>
				PathToPurchaseOrderAssigneeRow.FAccessor _F;
				PathClass.PathToField _Id;
				PathClass.PathToContactLink _ContactID;
				PathClass.PathToField _ReceiveNotification;
				PathClass.PathToField _Comment;

				/// <summary>A path accessor intended to be used when dotting a PathToPurchaseOrderAssigneeRow to add chained column names (i.e. "F.") to the path.</summary>
				public PathToPurchaseOrderAssigneeRow.FAccessor F {
					get {
						// F is built lazily and reused, so every read returns the same accessor
						// bound to this path.
						if (_F == null)
							_F = new PathToPurchaseOrderAssigneeRow.FAccessor(this);
						return _F;
					}
				}

				/// <summary>Chain-pattern dotting accessor for any path to a PurchaseOrderAssignee row</summary>
				[global::Dalsavik.Libraries.Translation.Invariant]
				public class FAccessor {
					private readonly PathToPurchaseOrderAssigneeRow _BasePath;

					/// <summary>Constructor.</summary>
					public FAccessor(PathToPurchaseOrderAssigneeRow basePath) {
						// This only records the base path. The accessor's properties read and
						// write their caches on that base path.
						_BasePath = basePath;
					}
					///<summary>Evaluates as a path to the Id column in the PurchaseOrderAssignee table</summary>
					public PathClass.PathToField Id {
						get {
							// The first read stores the field path on the base row, and later
							// reads return that stored object.
							if (this._BasePath._Id == null)
								this._BasePath._Id = new PathClass.PathToField(_BasePath, Schema.T.PurchaseOrderAssignee.F.Id);
							return this._BasePath._Id;
						}
					}

					///<summary>Evaluates as a path to the ContactID column in the PurchaseOrderAssignee table</summary>
					public PathClass.PathToContactLink ContactID {
						get {
							if (this._BasePath._ContactID == null)
								this._BasePath._ContactID = new PathClass.PathToContactLink(_BasePath, Schema.T.PurchaseOrderAssignee.F.ContactID);
							return this._BasePath._ContactID;
						}
					}

					///<summary>Evaluates as a path to the ReceiveNotification column in the PurchaseOrderAssignee table</summary>
					public PathClass.PathToField ReceiveNotification {
						get {
							if (this._BasePath._ReceiveNotification == null)
								this._BasePath._ReceiveNotification = new PathClass.PathToField(_BasePath, Schema.T.PurchaseOrderAssignee.F.ReceiveNotification);
							return this._BasePath._ReceiveNotification;
						}
					}

					///<summary>Evaluates as a path to the Comment column in the PurchaseOrderAssignee table</summary>
					public PathClass.PathToField Comment {
						get {
							if (this._BasePath._Comment == null)
								this._BasePath._Comment = new PathClass.PathToField(_BasePath, Schema.T.PurchaseOrderAssignee.F.Comment);
							return this._BasePath._Comment;
						}
					}
				}
				/// <summary>Constructor, visibility internal.</summary>
				/// <param name="t">The PathToTable object defining the only table to which PathComponents will apply. Its flask must not
				/// contain LinkageInFlask objects.</param>
				/// <param name="cols">The array of chained columns defining the remaining components of this path.</param>
				/// <remarks>
				/// <para>Though learn about DBI_Path.  Basically, when accessing data within the context of a query and a row of that query (see MappedRelativeToEvaluateOnRowset),
				/// you get (row-in-the-context-of-a-rowset, schema-in-current-context).</para></remarks>
				internal PathToPurchaseOrderAssigneeRow(Dalsavik.Libraries.DBILibrary.DBI_Table t, Dalsavik.Libraries.DBILibrary.DBI_Column[] cols)
					: base(t, cols) {
				}
				/// <summary>Constructor, visibility internal.</summary>
				/// <param name="t">The PathToTable object defining the only table to which PathComponents will apply. Its flask must not
				/// contain LinkageInFlask objects.</param>
				/// <remarks>
				/// <para>Though learn about DBI_Path.  Basically, when accessing data within the context of a query and a row of that query (see MappedRelativeToEvaluateOnRowset),
				/// you get (row-in-the-context-of-a-rowset, schema-in-current-context).</para></remarks>
				internal PathToPurchaseOrderAssigneeRow(Dalsavik.Libraries.DBILibrary.DBI_Table t)
					: base(t) {
				}
				/// <summary>Constructor, visibility internal.</summary>
				/// <param name="p">a PathToRow object to be copied as the underlying path for this PathToDataValue.</param>
				/// <remarks>
				/// <para>Though learn about DBI_Path.  Basically, when accessing data within the context of a query and a row of that query (see MappedRelativeToEvaluateOnRowset),
				/// you get (row-in-the-context-of-a-rowset, schema-in-current-context).</para></remarks>
				internal PathToPurchaseOrderAssigneeRow(Dalsavik.Libraries.DBILibrary.DBI_PathToRow p)
					: base(p) {
				}
			}

			/// <summary>An abstract path class for path to/through the PurchaseOrderAssignee table</summary>
			[global::Dalsavik.Libraries.Translation.Invariant]
			public partial class PathToPurchaseOrderAssigneeLink : Dalsavik.Libraries.DBILibrary.DBI_Path {
				PathClass.LAccessor _L;
                /// <summary>A path accessor intended to be used when dotting a PathClass.PathToPurchaseOrderAssigneeLink to addd linkage (e.g. "L.") or chained column names (i.e. "F.") to the path.</summary>
                public PathClass.LAccessor L {
                    get {
                        // L is created lazily around this linkage path and then reused.
                        if (_L == null)
                            _L = new PathClass.LAccessor(this);
                        return _L;
                    }
                }

                /// <summary>
                /// I.e. equivalent to PathToReferencedRow.F
                /// </summary>
                public PathToPurchaseOrderAssigneeRow.FAccessor F { get { return PathToReferencedRow.F; } }

                /// <summary>
                /// Evaluates to a PathToPurchaseOrderAssigneeRow that represents all paths to a row in PurchaseOrderAssignee reachable by traversing this linkage/reference
                /// </summary>
                public new PathToPurchaseOrderAssigneeRow PathToReferencedRow { get { return (PathToPurchaseOrderAssigneeRow)base.PathToReferencedRow; } }
				/// <summary>Constructor</summary>
				/// <param name="rootPath">The path to be copied as the additional leading components of "this" DBI_Path. If rootPath is a PathToRow,
				/// there must not be PathToLinkage objects anywhere in the rootPath. If rootPath is a PathToLinkage, there
				/// must not be PathToLinkage objects in the rootPath preceding the last component of rootPath.</param>
				/// <param name="c">The column component defining the linkage component of this path.</param>
				internal PathToPurchaseOrderAssigneeLink(Dalsavik.Libraries.DBILibrary.DBI_PathToRow rootPath, Dalsavik.Libraries.DBILibrary.DBI_Column c)
					: base(rootPath, c) {
				}
			}
		}
	}
}
