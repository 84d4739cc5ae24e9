using System.Data;
using Dalsavik.Libraries.XAF.Database.Layout;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.TelvaLix.Database {
	/// <summary>
	/// Typed DataSet for database dsMB
	/// </summary>
	public partial class dsMB : Dalsavik.Libraries.DBAccess.XAFDataSet {
		/// <summary>
		/// Path types for all tables and correlation variables in database dsMB.
		/// In all contexts where a string naming a table or correlation variable
		/// can be used one of these paths can be used instead.
		/// </summary>
		public partial class PathClass {
			/// <summary>
			/// PathToDemandItemTemplateRow is a path representing a DemandItemTemplate row variable in which all columns are available for use.
			/// A modifiable (non-junk) rowvar of this type can only be named by the system since the code cannot create an instance
			/// to use in a rowvar reservation, hence most methods that could modify the object that the path points to do not exist as
			/// a consequence of the rowvar not being modifiable (it is modifiable by the system).
			/// </summary>
			public partial class PathToDemandItemTemplateRow : DBI_PathToRow {
				/// <summary>
				/// FAccessor has members to return correctly typed paths to the columns of DemandItemTemplate accessed via the owning path.
				/// </summary>
				public partial class FAccessor {
					/// <summary>
					/// Returns a path referring to "DemandItemTemplate.ItemLocationID" in the context of this path.
					/// </summary>
					public PathToItemLocationLink ItemLocationID {
						// The link is built on first read, so a row path pays nothing for foreign
						// keys that no query ever follows.
						get {
							// The cached path is stored on the owning row path, not on this
							// accessor. Every accessor over the same row path therefore hands back
							// one shared PathToItemLocationLink instance.
							if (_BasePath._ItemLocationID == null)
								_BasePath._ItemLocationID = new PathToItemLocationLink(_BasePath, dsMB.Schema.T.DemandItemTemplate.F.ItemLocationID);
							return _BasePath._ItemLocationID;
						}
					}
					/// <summary>
					/// Returns a path referring to "DemandItemTemplate.Quantity" in the context of this path.
					/// </summary>
					public PathToField Quantity {
						get {
							// Same check-then-store caching as ItemLocationID. The test and the
							// assignment are not synchronized, so two threads reading at once may
							// each build a path before one of them is kept.
							if (_BasePath._Quantity == null)
								_BasePath._Quantity = new PathToField(_BasePath, dsMB.Schema.T.DemandItemTemplate.F.Quantity);
							return _BasePath._Quantity;
						}
					}
				} // FAccessor
			}

			/// <summary>
			/// PathToDemandItemTemplateLink is a path representing a DemandItemTemplate row variable that can be combined with additional "."-separated path components.
			/// Normally you reference the path as a Path.<em>RowVarName</em> or a <see cref="LinkToDemandItemTemplate"/> and use the F property of that
			/// to refer to paths to columns.
			/// </summary>
			[Invariant]
			public class PathToDemandItemTemplateLink : DBI_Path {
				/// <summary>
				/// L provides a type-safe path name for any table referenced by a path to this table.
				/// </summary>
				public LAccessor L {
					// The LAccessor is created once per link object and reused on later reads. The
					// same unsynchronized check-then-store pattern applies.
					get {
						if (_L == null)
							_L = new LAccessor(this);
						return _L;
					}
				}
				/// <summary>
				/// F returns a type-safe accessor for columns in this path.
				/// </summary>
				public PathToDemandItemTemplateRow.FAccessor F {
					// Column paths are taken from the referenced row path, so their cache lives on
					// that row object. Going through the link or through the row directly yields
					// the same PathToField instances.
					get { return PathToReferencedRow.F; }
				}
				/// <summary>
				/// PathToReferencedRow returns the ultimately-referenced row for this path.
				/// </summary>
				public PathToDemandItemTemplateRow PathToReferencedRow {
					// This narrows the base result to the concrete row type. It succeeds only when
					// the base path's row was created as a PathToDemandItemTemplateRow, which the
					// NewPathToRow override below provides. Any other row type raises
					// InvalidCastException here.
					get { return (PathToDemandItemTemplateRow)base.PathToReferencedRow; }
				}
				/// <summary>
				/// Internal so that only the generated accessors can pair a root row path with one
				/// of its columns as a link.
				/// </summary>
				internal PathToDemandItemTemplateLink(DBI_PathToRow rootPath, DBI_Column c)
					: base(rootPath, c) {
				}
				/// <summary>
				/// The base class gets a row path of this table's own type through this override.
				/// Returning any other DBI_PathToRow subtype would make the PathToReferencedRow
				/// cast above fail.
				/// </summary>
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, params DBI_Column[] columns) {
					return new PathToDemandItemTemplateRow(rootTableSchema, columns);
				}
				private LAccessor _L;
			} // PathToDemandItemTemplateLink

			/// <summary>
			/// LinkToDemandItemTemplate has constructors that accept a <see cref="DBI_Path"/> instance and provides members containing
			/// paths of columns in the DemandItemTemplate table leading from the passed path.
			/// </summary>
			public class LinkToDemandItemTemplate {
				/// <summary>
				/// Refers to the primary key of the table itself, instead of actually having the table.
				/// </summary>
				public readonly dsMB.PathClass.PathToDemandItemTemplateRow Id;
				/// <summary>
				/// LinkToDemandItemTemplate constructs a set of column paths with
				/// <paramref name="referencing_path"/> as the path to the row with the columns.
				/// </summary>
				public LinkToDemandItemTemplate(DBI_Path referencing_path) {
					// The Id column of DemandItemTemplate is followed from the referencing path,
					// and the result is wrapped as a full row path. Callers then reach every
					// column through Id.F without naming the linkage column again.
					Id = new PathClass.PathToDemandItemTemplateRow(referencing_path.PathThroughLinkage(dsMB.Schema.T.DemandItemTemplate.F.Id));
				}
			};

			/// <summary>
			/// PathToWorkOrderTemplateOutsideRow is a path representing a WorkOrderTemplateOutside row variable in which all columns are available for use.
			/// A modifiable (non-junk) rowvar of this type can only be named by the system since the code cannot create an instance
			/// to use in a rowvar reservation, hence most methods that could modify the object that the path points to do not exist as
			/// a consequence of the rowvar not being modifiable (it is modifiable by the system).
			/// </summary>
			[Invariant]
			public class PathToWorkOrderTemplateOutsideRow : DBI_PathToRow {
				/// <summary>
				/// FAccessor has members to return correctly typed paths to the columns of WorkOrderTemplateOutside accessed via the owning path.
				/// </summary>
				[Invariant]
				public class FAccessor {
					/// <summary>
					/// This is the row path whose private fields hold the cached column paths. It
					/// is fixed at construction, so an accessor never switches rows.
					/// </summary>
					private readonly PathToWorkOrderTemplateOutsideRow _BasePath;
					/// <summary>
					/// Public, but the F property below is the normal way to get one. It reuses a
					/// single accessor per row path.
					/// </summary>
					public FAccessor(PathToWorkOrderTemplateOutsideRow basePath) {
						_BasePath = basePath;
					}
					/// <summary>
					/// Returns a path referring to "WorkOrderTemplateOutside.Id" in the context of this path.
					/// </summary>
					public PathToField Id {
						// A plain PathToField is used because Id names a value, not a reference to
						// another table.
						get {
							if (_BasePath._Id == null)
								_BasePath._Id = new PathToField(_BasePath, dsMB.Schema.T.WorkOrderTemplateOutside.F.Id);
							return _BasePath._Id;
						}
					}
					/// <summary>
					/// Returns a path referring to "WorkOrderTemplateOutside.TableEnum" in the context of this path.
					/// </summary>
					public PathToField TableEnum {
						get {
							if (_BasePath._TableEnum == null)
								_BasePath._TableEnum = new PathToField(_BasePath, dsMB.Schema.T.WorkOrderTemplateOutside.F.TableEnum);
							return _BasePath._TableEnum;
						}
					}
					/// <summary>
					/// Returns a path referring to "WorkOrderTemplateOutside.TradeID" in the context of this path.
					/// </summary>
					public PathToTradeLink TradeID {
						// TradeID is typed as a PathToTradeLink so a trade's columns can be
						// reached through this column without a cast.
						get {
							if (_BasePath._TradeID == null)
								_BasePath._TradeID = new PathToTradeLink(_BasePath, dsMB.Schema.T.WorkOrderTemplateOutside.F.TradeID);
							return _BasePath._TradeID;
						}
					}
					/// <summary>
					/// Returns a path referring to "WorkOrderTemplateOutside.DemandTemplateID" in the context of this path.
					/// </summary>
					public PathToDemandTemplateLink DemandTemplateID {
						// DemandTemplateID is typed as a link, not a plain field. Its own F and L
						// members continue the path into the demand-template table.
						get {
							if (_BasePath._DemandTemplateID == null)
								_BasePath._DemandTemplateID = new PathToDemandTemplateLink(_BasePath, dsMB.Schema.T.WorkOrderTemplateOutside.F.DemandTemplateID);
							return _BasePath._DemandTemplateID;
						}
					}
					/// <summary>
					/// Returns a path referring to "WorkOrderTemplateOutside.ParentID" in the context of this path.
					/// </summary>
					public PathToWorkOrderTemplateOutsideLink ParentID {
						// ParentID links back to WorkOrderTemplateOutside itself. A chain such as
						// F.ParentID.F.ParentID climbs one level per step, and each level gets its
						// own link and row path. The lazy creation means these levels exist only
						// as far as they are actually walked.
						get {
							if (_BasePath._ParentID == null)
								_BasePath._ParentID = new PathToWorkOrderTemplateOutsideLink(_BasePath, dsMB.Schema.T.WorkOrderTemplateOutside.F.ParentID);
							return _BasePath._ParentID;
						}
					}
				} // FAccessor
				/// <summary>
				/// F returns a type-safe accessor for columns in this path.
				/// </summary>
				public FAccessor F {
					// A single FAccessor is built for this row path and returned on every later
					// read. Its member paths are cached on this object, so repeated F.X reads
					// return identical instances.
					get {
						if (_F == null)
							_F = new FAccessor(this);
						return _F;
					}
				}
				/// <summary>
				/// Row path with an explicit column list, used by NewPathToRow when a link asks the
				/// base class for its referenced row.
				/// </summary>
				internal PathToWorkOrderTemplateOutsideRow(DBI_Table t, params DBI_Column[] cols) : base(t, cols) { }
				/// <summary>
				/// Row path rooted directly at a table with no column chain.
				/// </summary>
				internal PathToWorkOrderTemplateOutsideRow(DBI_Table t) : base(t) { }
				/// <summary>
				/// Wraps an existing row path, as the LinkTo constructors do with the result of
				/// PathThroughLinkage.
				/// </summary>
				internal PathToWorkOrderTemplateOutsideRow(DBI_PathToRow p) : base(p) { }
				/// <summary>
				/// These fields are null until the matching accessor member is first read. Nothing
				/// else in the class assigns them.
				/// </summary>
				private FAccessor _F;
				private PathToField _Id;
				private PathToField _TableEnum;
				private PathToTradeLink _TradeID;
				private PathToDemandTemplateLink _DemandTemplateID;
				private PathToWorkOrderTemplateOutsideLink _ParentID;
			} // PathToWorkOrderTemplateOutsideRow

			/// <summary>
			/// PathToWorkOrderTemplateOutsideLink is a path representing a WorkOrderTemplateOutside row variable that can be combined with additional "."-separated path components.
			/// Normally you reference the path as a Path.<em>RowVarName</em> or a <see cref="LinkToWorkOrderTemplateOutside"/> and use the F property of that
			/// to refer to paths to columns.
			/// </summary>
			[Invariant]
			public class PathToWorkOrderTemplateOutsideLink : DBI_Path {
				/// <summary>
				/// L provides a type-safe path name for any table referenced by a path to this table.
				/// </summary>
				public LAccessor L {
					get {
						if (_L == null)
							_L = new LAccessor(this);
						return _L;
					}
				}
				/// <summary>
				/// F returns a type-safe accessor for columns in this path.
				/// </summary>
				public PathToWorkOrderTemplateOutsideRow.FAccessor F {
					// Delegating to the referenced row keeps one column-path cache per row,
					// whether it is reached through a link or directly.
					get { return PathToReferencedRow.F; }
				}
				/// <summary>
				/// PathToReferencedRow returns the ultimately-referenced row for this path.
				/// </summary>
				public PathToWorkOrderTemplateOutsideRow PathToReferencedRow {
					// The cast depends on NewPathToRow below producing a
					// PathToWorkOrderTemplateOutsideRow.
					get { return (PathToWorkOrderTemplateOutsideRow)base.PathToReferencedRow; }
				}
				internal PathToWorkOrderTemplateOutsideLink(DBI_PathToRow rootPath, DBI_Column c)
					: base(rootPath, c) {
				}
				/// <summary>
				/// This must return the row type that PathToReferencedRow casts to.
				/// </summary>
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, params DBI_Column[] columns) {
					return new PathToWorkOrderTemplateOutsideRow(rootTableSchema, columns);
				}
				private LAccessor _L;
			} // PathToWorkOrderTemplateOutsideLink

			/// <summary>
			/// LinkToWorkOrderTemplateOutside has constructors that accept a <see cref="DBI_Path"/> instance and provides members containing
			/// paths of columns in the WorkOrderTemplateOutside table leading from the passed path.
			/// </summary>
			public class LinkToWorkOrderTemplateOutside {
				/// <summary>
				/// Refers to the primary key of the table itself, instead of actually having the table.
				/// </summary>
				public readonly dsMB.PathClass.PathToWorkOrderTemplateOutsideRow Id;
				/// <summary>
				/// LinkToWorkOrderTemplateOutside constructs a set of column paths with
				/// <paramref name="referencing_path"/> as the path to the row with the columns.
				/// </summary>
				public LinkToWorkOrderTemplateOutside(DBI_Path referencing_path) {
					// The WorkOrderTemplateOutside Id column is followed from the caller's path.
					// The result becomes the row path that exposes all of that table's columns.
					Id = new PathClass.PathToWorkOrderTemplateOutsideRow(referencing_path.PathThroughLinkage(dsMB.Schema.T.WorkOrderTemplateOutside.F.Id));
				}
			};

			/// <summary>
			/// PathToWorkOrderTemplateOutsideTreeViewRow is a path representing a WorkOrderTemplateOutsideTreeView row variable in which all columns are available for use.
			/// A modifiable (non-junk) rowvar of this type can only be named by the system since the code cannot create an instance
			/// to use in a rowvar reservation, hence most methods that could modify the object that the path points to do not exist as
			/// a consequence of the rowvar not being modifiable (it is modifiable by the system).
			/// </summary>
			[Invariant]
			public class PathToWorkOrderTemplateOutsideTreeViewRow : DBI_PathToRow {
				/// <summary>
				/// FAccessor has members to return correctly typed paths to the columns of WorkOrderTemplateOutsideTreeView accessed via the owning path.
				/// </summary>
				[Invariant]
				public class FAccessor {
					/// <summary>
					/// This holds the tree-view row path whose fields cache the paths returned
					/// below.
					/// </summary>
					private readonly PathToWorkOrderTemplateOutsideTreeViewRow _BasePath;
					public FAccessor(PathToWorkOrderTemplateOutsideTreeViewRow basePath) {
						_BasePath = basePath;
					}
					/// <summary>
					/// Returns a path referring to "WorkOrderTemplateOutsideTreeView.Id" in the context of this path.
					/// </summary>
					public PathToField Id {
						get {
							if (_BasePath._Id == null)
								_BasePath._Id = new PathToField(_BasePath, dsMB.Schema.T.WorkOrderTemplateOutsideTreeView.F.Id);
							return _BasePath._Id;
						}
					}
					/// <summary>
					/// Returns a path referring to "WorkOrderTemplateOutsideTreeView.FilterID" in the context of this path.
					/// </summary>
					public PathToWorkOrderTemplateOutsideLink FilterID {
						// FilterID and DisplayID point at the same table but are cached in
						// separate fields. Each keeps its own link and its own downstream paths,
						// so the two roles never share a row variable.
						get {
							if (_BasePath._FilterID == null)
								_BasePath._FilterID = new PathToWorkOrderTemplateOutsideLink(_BasePath, dsMB.Schema.T.WorkOrderTemplateOutsideTreeView.F.FilterID);
							return _BasePath._FilterID;
						}
					}
					/// <summary>
					/// Returns a path referring to "WorkOrderTemplateOutsideTreeView.DisplayID" in the context of this path.
					/// </summary>
					public PathToWorkOrderTemplateOutsideLink DisplayID {
						// This is a second, independent link to WorkOrderTemplateOutside, distinct
						// from FilterID even though the types match.
						get {
							if (_BasePath._DisplayID == null)
								_BasePath._DisplayID = new PathToWorkOrderTemplateOutsideLink(_BasePath, dsMB.Schema.T.WorkOrderTemplateOutsideTreeView.F.DisplayID);
							return _BasePath._DisplayID;
						}
					}
					/// <summary>
					/// Returns a path referring to "WorkOrderTemplateOutsideTreeView.IsPrimary" in the context of this path.
					/// </summary>
					public PathToField IsPrimary {
						// A plain field path, since IsPrimary refers to no other table.
						get {
							if (_BasePath._IsPrimary == null)
								_BasePath._IsPrimary = new PathToField(_BasePath, dsMB.Schema.T.WorkOrderTemplateOutsideTreeView.F.IsPrimary);
							return _BasePath._IsPrimary;
						}
					}
				} // FAccessor
				/// <summary>
				/// F returns a type-safe accessor for columns in this path.
				/// </summary>
				public FAccessor F {
					// One accessor per row path, created on the first read of F.
					get {
						if (_F == null)
							_F = new FAccessor(this);
						return _F;
					}
				}
				/// <summary>
				/// Used by NewPathToRow in the matching Link class to build the referenced row.
				/// </summary>
				internal PathToWorkOrderTemplateOutsideTreeViewRow(DBI_Table t, params DBI_Column[] cols) : base(t, cols) { }
				internal PathToWorkOrderTemplateOutsideTreeViewRow(DBI_Table t) : base(t) { }
				internal PathToWorkOrderTemplateOutsideTreeViewRow(DBI_PathToRow p) : base(p) { }
				/// <summary>
				/// All of these stay null until their accessor member is first read.
				/// </summary>
				private FAccessor _F;
				private PathToField _Id;
				private PathToWorkOrderTemplateOutsideLink _FilterID;
				private PathToWorkOrderTemplateOutsideLink _DisplayID;
				private PathToField _IsPrimary;
			} // PathToWorkOrderTemplateOutsideTreeViewRow

			/// <summary>
			/// PathToWorkOrderTemplateOutsideTreeViewLink is a path representing a WorkOrderTemplateOutsideTreeView row variable that can be combined with additional "."-separated path components.
			/// Normally you reference the path as a Path.<em>RowVarName</em> or a <see cref="LinkToWorkOrderTemplateOutsideTreeView"/> and use the F property of that
			/// to refer to paths to columns.
			/// </summary>
			[Invariant]
			public class PathToWorkOrderTemplateOutsideTreeViewLink : DBI_Path {
				/// <summary>
				/// L provides a type-safe path name for any table referenced by a path to this table.
				/// </summary>
				public LAccessor L {
					get {
						if (_L == null)
							_L = new LAccessor(this);
						return _L;
					}
				}
				/// <summary>
				/// F returns a type-safe accessor for columns in this path.
				/// </summary>
				public PathToWorkOrderTemplateOutsideTreeViewRow.FAccessor F {
					// The column cache belongs to the referenced row, not to this link.
					get { return PathToReferencedRow.F; }
				}
				/// <summary>
				/// PathToReferencedRow returns the ultimately-referenced row for this path.
				/// </summary>
				public PathToWorkOrderTemplateOutsideTreeViewRow PathToReferencedRow {
					// Valid only because NewPathToRow below always yields this row type.
					get { return (PathToWorkOrderTemplateOutsideTreeViewRow)base.PathToReferencedRow; }
				}
				internal PathToWorkOrderTemplateOutsideTreeViewLink(DBI_PathToRow rootPath, DBI_Column c)
					: base(rootPath, c) {
				}
				/// <summary>
				/// This must stay in step with the cast in PathToReferencedRow.
				/// </summary>
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, params DBI_Column[] columns) {
					return new PathToWorkOrderTemplateOutsideTreeViewRow(rootTableSchema, columns);
				}
				private LAccessor _L;
			} // PathToWorkOrderTemplateOutsideTreeViewLink

			/// <summary>
			/// LinkToWorkOrderTemplateOutsideTreeView has constructors that accept a <see cref="DBI_Path"/> instance and provides members containing
			/// paths of columns in the WorkOrderTemplateOutsideTreeView table leading from the passed path.
			/// </summary>
			public class LinkToWorkOrderTemplateOutsideTreeView {
				/// <summary>
				/// Refers to the primary key of the table itself, instead of actually having the table.
				/// </summary>
				public readonly dsMB.PathClass.PathToWorkOrderTemplateOutsideTreeViewRow Id;
				/// <summary>
				/// LinkToWorkOrderTemplateOutsideTreeView constructs a set of column paths with
				/// <paramref name="referencing_path"/> as the path to the row with the columns.
				/// </summary>
				public LinkToWorkOrderTemplateOutsideTreeView(DBI_Path referencing_path) {
					// The tree view's Id column is followed from the caller's path, and the result
					// is exposed as a full row path.
					Id = new PathClass.PathToWorkOrderTemplateOutsideTreeViewRow(referencing_path.PathThroughLinkage(dsMB.Schema.T.WorkOrderTemplateOutsideTreeView.F.Id));
				}
			};

			/// <summary>
			/// PathToWorkOrderTemplateMiscellaneousRow is a path representing a WorkOrderTemplateMiscellaneous row variable in which all columns are available for use.
			/// A modifiable (non-junk) rowvar of this type can only be named by the system since the code cannot create an instance
			/// to use in a rowvar reservation, hence most methods that could modify the object that the path points to do not exist as
			/// a consequence of the rowvar not being modifiable (it is modifiable by the system).
			/// </summary>
			[Invariant]
			public class PathToWorkOrderTemplateMiscellaneousRow : DBI_PathToRow {
				/// <summary>
				/// FAccessor has members to return correctly typed paths to the columns of WorkOrderTemplateMiscellaneous accessed via the owning path.
				/// </summary>
				[Invariant]
				public class FAccessor {
					/// <summary>
					/// This holds the row path that owns the cached fields set by the members
					/// below.
					/// </summary>
					private readonly PathToWorkOrderTemplateMiscellaneousRow _BasePath;
					public FAccessor(PathToWorkOrderTemplateMiscellaneousRow basePath) {
						_BasePath = basePath;
					}
					/// <summary>
					/// Returns a path referring to "WorkOrderTemplateMiscellaneous.Id" in the context of this path.
					/// </summary>
					public PathToField Id {
						get {
							if (_BasePath._Id == null)
								_BasePath._Id = new PathToField(_BasePath, dsMB.Schema.T.WorkOrderTemplateMiscellaneous.F.Id);
							return _BasePath._Id;
						}
					}
					/// <summary>
					/// Returns a path referring to "WorkOrderTemplateMiscellaneous.TableEnum" in the context of this path.
					/// </summary>
					public PathToField TableEnum {
						get {
							if (_BasePath._TableEnum == null)
								_BasePath._TableEnum = new PathToField(_BasePath, dsMB.Schema.T.WorkOrderTemplateMiscellaneous.F.TableEnum);
							return _BasePath._TableEnum;
						}
					}
					/// <summary>
					/// Returns a path referring to "WorkOrderTemplateMiscellaneous.DemandTemplateID" in the context of this path.
					/// </summary>
					public PathToDemandTemplateLink DemandTemplateID {
						// DemandTemplateID is a link path whose F and L continue into the
						// demand-template table.
						get {
							if (_BasePath._DemandTemplateID == null)
								_BasePath._DemandTemplateID = new PathToDemandTemplateLink(_BasePath, dsMB.Schema.T.WorkOrderTemplateMiscellaneous.F.DemandTemplateID);
							return _BasePath._DemandTemplateID;
						}
					}
					/// <summary>
					/// Returns a path referring to "WorkOrderTemplateMiscellaneous.MiscellaneousWorkOrderCostID" in the context of this path.
					/// </summary>
					public PathToMiscellaneousWorkOrderCostLink MiscellaneousWorkOrderCostID {
						// MiscellaneousWorkOrderCostID is typed as a link, so the cost table's
						// columns can be named by continuing from here.
						get {
							if (_BasePath._MiscellaneousWorkOrderCostID == null)
								_BasePath._MiscellaneousWorkOrderCostID = new PathToMiscellaneousWorkOrderCostLink(_BasePath, dsMB.Schema.T.WorkOrderTemplateMiscellaneous.F.MiscellaneousWorkOrderCostID);
							return _BasePath._MiscellaneousWorkOrderCostID;
						}
					}
					/// <summary>
					/// Returns a path referring to "WorkOrderTemplateMiscellaneous.WorkOrderTemplateID" in the context of this path.
					/// </summary>
					public PathToWorkOrderTemplateLink WorkOrderTemplateID {
						// WorkOrderTemplateID links to the template table, so the template's own
						// columns are reachable through it.
						get {
							if (_BasePath._WorkOrderTemplateID == null)
								_BasePath._WorkOrderTemplateID = new PathToWorkOrderTemplateLink(_BasePath, dsMB.Schema.T.WorkOrderTemplateMiscellaneous.F.WorkOrderTemplateID);
							return _BasePath._WorkOrderTemplateID;
						}
					}
					/// <summary>
					/// Returns a path referring to "WorkOrderTemplateMiscellaneous.ParentID" in the context of this path.
					/// </summary>
					public PathToWorkOrderTemplateMiscellaneousLink ParentID {
						// ParentID links back to this same table. Chains can be walked upward one
						// level per F.ParentID, and each level is created only when read.
						get {
							if (_BasePath._ParentID == null)
								_BasePath._ParentID = new PathToWorkOrderTemplateMiscellaneousLink(_BasePath, dsMB.Schema.T.WorkOrderTemplateMiscellaneous.F.ParentID);
							return _BasePath._ParentID;
						}
					}
				} // FAccessor
				/// <summary>
				/// F returns a type-safe accessor for columns in this path.
				/// </summary>
				public FAccessor F {
					// A single FAccessor per row path, reused on every read.
					get {
						if (_F == null)
							_F = new FAccessor(this);
						return _F;
					}
				}
				/// <summary>
				/// This constructor is the one called from NewPathToRow in
				/// PathToWorkOrderTemplateMiscellaneousLink.
				/// </summary>
				internal PathToWorkOrderTemplateMiscellaneousRow(DBI_Table t, params DBI_Column[] cols) : base(t, cols) { }
				internal PathToWorkOrderTemplateMiscellaneousRow(DBI_Table t) : base(t) { }
				internal PathToWorkOrderTemplateMiscellaneousRow(DBI_PathToRow p) : base(p) { }
				/// <summary>
				/// These fields are filled lazily by the FAccessor members and are null before
				/// first use.
				/// </summary>
				private FAccessor _F;
				private PathToField _Id;
				private PathToField _TableEnum;
				private PathToDemandTemplateLink _DemandTemplateID;
				private PathToMiscellaneousWorkOrderCostLink _MiscellaneousWorkOrderCostID;
				private PathToWorkOrderTemplateLink _WorkOrderTemplateID;
				private PathToWorkOrderTemplateMiscellaneousLink _ParentID;
			} // PathToWorkOrderTemplateMiscellaneousRow

			/// <summary>
			/// PathToWorkOrderTemplateMiscellaneousLink is a path representing a WorkOrderTemplateMiscellaneous row variable that can be combined with additional "."-separated path components.
			/// Normally you reference the path as a Path.<em>RowVarName</em> or a <see cref="LinkToWorkOrderTemplateMiscellaneous"/> and use the F property of that
			/// to refer to paths to columns.
			/// </summary>
			[Invariant]
			public class PathToWorkOrderTemplateMiscellaneousLink : DBI_Path {
				/// <summary>
				/// L provides a type-safe path name for any table referenced by a path to this table.
				/// </summary>
				public LAccessor L {
					get {
						if (_L == null)
							_L = new LAccessor(this);
						return _L;
					}
				}
				/// <summary>
				/// F returns a type-safe accessor for columns in this path.
				/// </summary>
				public PathToWorkOrderTemplateMiscellaneousRow.FAccessor F {
					// Delegating keeps a single column cache on the referenced row.
					get { return PathToReferencedRow.F; }
				}
				/// <summary>
				/// PathToReferencedRow returns the ultimately-referenced row for this path.
				/// </summary>
				public PathToWorkOrderTemplateMiscellaneousRow PathToReferencedRow {
					// This depends on NewPathToRow below returning
					// PathToWorkOrderTemplateMiscellaneousRow.
					get { return (PathToWorkOrderTemplateMiscellaneousRow)base.PathToReferencedRow; }
				}
				internal PathToWorkOrderTemplateMiscellaneousLink(DBI_PathToRow rootPath, DBI_Column c)
					: base(rootPath, c) {
				}
				/// <summary>
				/// This must match the cast in PathToReferencedRow.
				/// </summary>
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, params DBI_Column[] columns) {
					return new PathToWorkOrderTemplateMiscellaneousRow(rootTableSchema, columns);
				}
				private LAccessor _L;
			} // PathToWorkOrderTemplateMiscellaneousLink

			/// <summary>
			/// LinkToWorkOrderTemplateMiscellaneous has constructors that accept a <see cref="DBI_Path"/> instance and provides members containing
			/// paths of columns in the WorkOrderTemplateMiscellaneous table leading from the passed path.
			/// </summary>
			public class LinkToWorkOrderTemplateMiscellaneous {
				/// <summary>
				/// Refers to the primary key of the table itself, instead of actually having the table.
				/// </summary>
				public readonly dsMB.PathClass.PathToWorkOrderTemplateMiscellaneousRow Id;
				/// <summary>
				/// LinkToWorkOrderTemplateMiscellaneous constructs a set of column paths with
				/// <paramref name="referencing_path"/> as the path to the row with the columns.
				/// </summary>
				public LinkToWorkOrderTemplateMiscellaneous(DBI_Path referencing_path) {
					// The Id column is followed from the referencing path, and the result is
					// wrapped so that all columns are available through Id.F.
					Id = new PathClass.PathToWorkOrderTemplateMiscellaneousRow(referencing_path.PathThroughLinkage(dsMB.Schema.T.WorkOrderTemplateMiscellaneous.F.Id));
				}
			};

			/// <summary>
			/// PathToWorkOrderTemplateMiscellaneousTreeViewRow is a path representing a WorkOrderTemplateMiscellaneousTreeView row variable in which all columns are available for use.
			/// A modifiable (non-junk) rowvar of this type can only be named by the system since the code cannot create an instance
			/// to use in a rowvar reservation, hence most methods that could modify the object that the path points to do not exist as
			/// a consequence of the rowvar not being modifiable (it is modifiable by the system).
			/// </summary>
			[Invariant]
			public class PathToWorkOrderTemplateMiscellaneousTreeViewRow : DBI_PathToRow {
				/// <summary>
				/// FAccessor has members to return correctly typed paths to the columns of WorkOrderTemplateMiscellaneousTreeView accessed via the owning path.
				/// </summary>
				[Invariant]
				public class FAccessor {
					/// <summary>
					/// This holds the tree-view row path that stores the cached column paths.
					/// </summary>
					private readonly PathToWorkOrderTemplateMiscellaneousTreeViewRow _BasePath;
					public FAccessor(PathToWorkOrderTemplateMiscellaneousTreeViewRow basePath) {
						_BasePath = basePath;
					}
					/// <summary>
					/// Returns a path referring to "WorkOrderTemplateMiscellaneousTreeView.Id" in the context of this path.
					/// </summary>
					public PathToField Id {
						get {
							if (_BasePath._Id == null)
								_BasePath._Id = new PathToField(_BasePath, dsMB.Schema.T.WorkOrderTemplateMiscellaneousTreeView.F.Id);
							return _BasePath._Id;
						}
					}
					/// <summary>
					/// Returns a path referring to "WorkOrderTemplateMiscellaneousTreeView.FilterID" in the context of this path.
					/// </summary>
					public PathToWorkOrderTemplateMiscellaneousLink FilterID {
						// FilterID and DisplayID share a target table but keep separate cached
						// links, so each gets its own row variable.
						get {
							if (_BasePath._FilterID == null)
								_BasePath._FilterID = new PathToWorkOrderTemplateMiscellaneousLink(_BasePath, dsMB.Schema.T.WorkOrderTemplateMiscellaneousTreeView.F.FilterID);
							return _BasePath._FilterID;
						}
					}
					/// <summary>
					/// Returns a path referring to "WorkOrderTemplateMiscellaneousTreeView.DisplayID" in the context of this path.
					/// </summary>
					public PathToWorkOrderTemplateMiscellaneousLink DisplayID {
						// This is independent of FilterID even though it returns the same link
						// type.
						get {
							if (_BasePath._DisplayID == null)
								_BasePath._DisplayID = new PathToWorkOrderTemplateMiscellaneousLink(_BasePath, dsMB.Schema.T.WorkOrderTemplateMiscellaneousTreeView.F.DisplayID);
							return _BasePath._DisplayID;
						}
					}
					/// <summary>
					/// Returns a path referring to "WorkOrderTemplateMiscellaneousTreeView.IsPrimary" in the context of this path.
					/// </summary>
					public PathToField IsPrimary {
						get {
							if (_BasePath._IsPrimary == null)
								_BasePath._IsPrimary = new PathToField(_BasePath, dsMB.Schema.T.WorkOrderTemplateMiscellaneousTreeView.F.IsPrimary);
							return _BasePath._IsPrimary;
						}
					}
				} // FAccessor
				/// <summary>
				/// F returns a type-safe accessor for columns in this path.
				/// </summary>
				public FAccessor F {
					// The accessor is created once and reused for this row path.
					get {
						if (_F == null)
							_F = new FAccessor(this);
						return _F;
					}
				}
				/// <summary>
				/// Used by the matching Link class's NewPathToRow.
				/// </summary>
				internal PathToWorkOrderTemplateMiscellaneousTreeViewRow(DBI_Table t, params DBI_Column[] cols) : base(t, cols) { }
				internal PathToWorkOrderTemplateMiscellaneousTreeViewRow(DBI_Table t) : base(t) { }
				internal PathToWorkOrderTemplateMiscellaneousTreeViewRow(DBI_PathToRow p) : base(p) { }
				private FAccessor _F;
				private PathToField _Id;
				private PathToWorkOrderTemplateMiscellaneousLink _FilterID;
				private PathToWorkOrderTemplateMiscellaneousLink _DisplayID;
				private PathToField _IsPrimary;
			} // PathToWorkOrderTemplateMiscellaneousTreeViewRow

			/// <summary>
			/// PathToWorkOrderTemplateMiscellaneousTreeViewLink is a path representing a WorkOrderTemplateMiscellaneousTreeView row variable that can be combined with additional "."-separated path components.
			/// Normally you reference the path as a Path.<em>RowVarName</em> or a <see cref="LinkToWorkOrderTemplateMiscellaneousTreeView"/> and use the F property of that
			/// to refer to paths to columns.
			/// </summary>
			[Invariant]
			public class PathToWorkOrderTemplateMiscellaneousTreeViewLink : DBI_Path {
				/// <summary>
				/// L provides a type-safe path name for any table referenced by a path to this table.
				/// </summary>
				public LAccessor L {
					get {
						if (_L == null)
							_L = new LAccessor(this);
						return _L;
					}
				}
				/// <summary>
				/// F returns a type-safe accessor for columns in this path.
				/// </summary>
				public PathToWorkOrderTemplateMiscellaneousTreeViewRow.FAccessor F {
					// The column cache lives on the referenced row.
					get { return PathToReferencedRow.F; }
				}
				/// <summary>
				/// PathToReferencedRow returns the ultimately-referenced row for this path.
				/// </summary>
				public PathToWorkOrderTemplateMiscellaneousTreeViewRow PathToReferencedRow {
					// This is valid because NewPathToRow below returns this row type.
					get { return (PathToWorkOrderTemplateMiscellaneousTreeViewRow)base.PathToReferencedRow; }
				}
				internal PathToWorkOrderTemplateMiscellaneousTreeViewLink(DBI_PathToRow rootPath, DBI_Column c)
					: base(rootPath, c) {
				}
				/// <summary>
				/// This must stay consistent with the PathToReferencedRow cast.
				/// </summary>
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, params DBI_Column[] columns) {
					return new PathToWorkOrderTemplateMiscellaneousTreeViewRow(rootTableSchema, columns);
				}
				private LAccessor _L;
			} // PathToWorkOrderTemplateMiscellaneousTreeViewLink

			/// <summary>
			/// LinkToWorkOrderTemplateMiscellaneousTreeView has constructors that accept a <see cref="DBI_Path"/> instance and provides members containing
			/// paths of columns in the WorkOrderTemplateMiscellaneousTreeView table leading from the passed path.
			/// </summary>
			public class LinkToWorkOrderTemplateMiscellaneousTreeView {
				/// <summary>
				/// Refers to the primary key of the table itself, instead of actually having the table.
				/// </summary>
				public readonly dsMB.PathClass.PathToWorkOrderTemplateMiscellaneousTreeViewRow Id;
				/// <summary>
				/// LinkToWorkOrderTemplateMiscellaneousTreeView constructs a set of column paths with
				/// <paramref name="referencing_path"/> as the path to the row with the columns.
				/// </summary>
				public LinkToWorkOrderTemplateMiscellaneousTreeView(DBI_Path referencing_path) {
					// The tree view's Id is followed from the caller's path and exposed as a full
					// row path.
					Id = new PathClass.PathToWorkOrderTemplateMiscellaneousTreeViewRow(referencing_path.PathThroughLinkage(dsMB.Schema.T.WorkOrderTemplateMiscellaneousTreeView.F.Id));
				}
			};

			/// <summary>
			/// PathToDemandMiscellaneousWorkOrderCostTemplateRow is a path representing a DemandMiscellaneousWorkOrderCostTemplate row variable in which all columns are available for use.
			/// A modifiable (non-junk) rowvar of this type can only be named by the system since the code cannot create an instance
			/// to use in a rowvar reservation, hence most methods that could modify the object that the path points to do not exist as
			/// a consequence of the rowvar not being modifiable (it is modifiable by the system).
			/// </summary>
			[Invariant]
			public partial class PathToDemandMiscellaneousWorkOrderCostTemplateRow : DBI_PathToRow {
				/// <summary>
				/// FAccessor has members to return correctly typed paths to the columns of DemandMiscellaneousWorkOrderCostTemplate accessed via the owning path.
				/// </summary>
				[Invariant]
				public partial class FAccessor {
					/// <summary>
					/// This holds the row path whose _Id field caches the Id column path.
					/// </summary>
					private readonly PathToDemandMiscellaneousWorkOrderCostTemplateRow _BasePath;
					public FAccessor(PathToDemandMiscellaneousWorkOrderCostTemplateRow basePath) {
						_BasePath = basePath;
					}
					/// <summary>
					/// Returns a path referring to "DemandMiscellaneousWorkOrderCostTemplate.Id" in the context of this path.
					/// </summary>
					public PathToField Id {
						// The path is built on first read and shared by every accessor over the
						// same row path.
						get {
							if (_BasePath._Id == null)
								_BasePath._Id = new PathToField(_BasePath, dsMB.Schema.T.DemandMiscellaneousWorkOrderCostTemplate.F.Id);
							return _BasePath._Id;
						}
					}
				} // FAccessor
				/// <summary>
				/// F returns a type-safe accessor for columns in this path.
				/// </summary>
				public FAccessor F {
					// One FAccessor per row path. The class is partial, so its members may be
					// spread across declarations but all cache on this object.
					get {
						if (_F == null)
							_F = new FAccessor(this);
						return _F;
					}
				}
				/// <summary>
				/// Used when a link asks the base class for a
				/// DemandMiscellaneousWorkOrderCostTemplate row.
				/// </summary>
				internal PathToDemandMiscellaneousWorkOrderCostTemplateRow(DBI_Table t, params DBI_Column[] cols) : base(t, cols) { }
				internal PathToDemandMiscellaneousWorkOrderCostTemplateRow(DBI_Table t) : base(t) { }
				internal PathToDemandMiscellaneousWorkOrderCostTemplateRow(DBI_PathToRow p) : base(p) { }
				private FAccessor _F;
				private PathToField _Id;
				private PathToDemandTemplateLink _DemandTemplateID;
				private PathToMiscellaneousWorkOrderCostLink _MiscellaneousWorkOrderCostID;
			} // PathToDemandMiscellaneousWorkOrderCostTemplateRow
		} // PathClass
	} // dsMB
}
