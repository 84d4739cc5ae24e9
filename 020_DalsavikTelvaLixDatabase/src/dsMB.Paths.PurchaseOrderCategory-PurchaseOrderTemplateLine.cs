/*
 * Builds typed column paths for the purchase order category, project, purchase order template
 * report, PO line template and purchase order template line tables, so callers can name columns by
 * chaining members rather than passing raw schema columns. Each table has three parts. A row-path
 * class has an F accessor that creates each field path or link path on first read and keeps it on
 * the row path. A link-path class wraps one linking column and forwards its F to the row that
 * column reaches. A LinkTo class builds a row path through the table's Id column from any
 * referencing path. Chains such as row.F.SomeLink.F.SomeField walk across linking columns one hop
 * per link.
 */
using System.Data.SqlTypes;
using System.Data.Common;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.DBAccess;

namespace Dalsavik.TelvaLix.Database {
	using Dalsavik.Libraries;
	using Dalsavik.Libraries.DataFlow;
	using Dalsavik.Libraries.XAF.Database.Layout;

	public partial class dsMB {
		public partial class PathClass {
            public partial class PathToPurchaseOrderCategoryRow : DBI_PathToRow {
                public partial class FAccessor {
                    /// <summary>
                    /// Stores its cache in a slot on the base row path, not on the accessor, so
                    /// every FAccessor over the same row path returns one PathToField. It is built
                    /// from the PurchaseOrderCategory Comment column on the first read and reused
                    /// afterwards.
                    /// </summary>
                    public PathToField Comment {
                        get {
                            if (_BasePath._Comment == null) {
                                _BasePath._Comment = new PathToField(_BasePath, Schema.T.PurchaseOrderCategory.F.Comment);
                            }
                            return _BasePath._Comment;
                        }
                    }
                }
            }
            /// <summary>
            /// Typed path along a column whose value refers to a purchase order category row. It
            /// narrows the untyped DBI_Path members to the category row type, so callers reach
            /// category fields without casting.
            /// </summary>
            [Invariant]
            public class PathToPurchaseOrderCategoryLink : DBI_Path {
                /// <summary>
                /// Stays null until L is first read.
                /// </summary>
                private LAccessor _L;
                /// <summary>
                /// The first read creates one LAccessor bound to this path. Every later read
                /// returns that same instance.
                /// </summary>
                public LAccessor L {
                    get {
                        if (_L == null)
                            _L = new LAccessor(this);
                        return _L;
                    }
                }
                /// <summary>
                /// Keeps no accessor of its own and forwards to the referenced row path. As a
                /// result, link.F.Comment and link.PathToReferencedRow.F.Comment yield the same
                /// cached object.
                /// </summary>
                public PathToPurchaseOrderCategoryRow.FAccessor F {
                    get {
                        return this.PathToReferencedRow.F;
                    }
                }
                /// <summary>
                /// Hides the base property with a typed version that casts the base result. The
                /// cast holds only while NewPathToRow below keeps producing
                /// PathToPurchaseOrderCategoryRow. Any other type makes this getter throw
                /// InvalidCastException.
                /// </summary>
                public new PathToPurchaseOrderCategoryRow PathToReferencedRow {
                    get {
                        return (PathToPurchaseOrderCategoryRow)base.PathToReferencedRow;
                    }
                }


                /// <summary>
                /// rootPath is the row path that owns the linking column c. Being internal, it can
                /// only be constructed from inside this assembly, normally by an FAccessor getter
                /// on the referencing row.
                /// </summary>
                internal PathToPurchaseOrderCategoryLink(DBI_PathToRow rootPath, DBI_Column c) : base(rootPath, c) {
                }
                /// <summary>
                /// Factory override that gives the base class a typed row path for the row this
                /// link reaches, built from the referenced table and the column chain. The cast in
                /// PathToReferencedRow depends on the type returned here.
                /// </summary>
                protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
                    return new PathToPurchaseOrderCategoryRow(rootTableSchema, columns);
                }
            }
            /// <summary>
            /// Reaches a category row from the opposite direction. It starts at any referencing
            /// path and follows the linkage through the category table's Id column.
            /// </summary>
            public class LinkToPurchaseOrderCategory {
                public readonly PathToPurchaseOrderCategoryRow Id;
                public LinkToPurchaseOrderCategory(DBI_Path referencing_path) {
                    // PathThroughLinkage yields an untyped row path. The copy constructor rewraps
                    // it as the category row type, so Id exposes the typed F accessor. Id is
                    // readonly and fixed at construction.
                    Id = new PathToPurchaseOrderCategoryRow(referencing_path.PathThroughLinkage(Schema.T.PurchaseOrderCategory.F.Id));
                }
            }
            /// <summary>
            /// Typed row path over the Project table. The private slots below start null, and
            /// FAccessor fills each at most once, on first read.
            /// </summary>
            [Invariant]
            public class PathToProjectRow : DBI_PathToRow {
                /// <summary>
                /// Cached accessor, created on first read of F.
                /// </summary>
                FAccessor _F;
                /// <summary>
                /// Field-path cache slots, one per Project column exposed by FAccessor. They are
                /// written only by the FAccessor getters.
                /// </summary>
                PathToField _Id;
                PathToField _Code;
                PathToField _Hidden;
                PathToField _Desc;
                PathToField _Comment;
                /// <summary>
                /// Lazily creates one FAccessor for this row path, so repeated reads of F do not
                /// allocate.
                /// </summary>
                public FAccessor F {
                    get {
                        if (_F == null)
                            _F = new FAccessor(this);
                        return _F;
                    }
                }
                /// <summary>
                /// The (table, columns) form is used by PathToProjectLink.NewPathToRow for a row
                /// reached through a column chain. The (table) form starts at the table itself. The
                /// (path) form rewraps an existing row path, as LinkToProject does.
                /// </summary>
                internal PathToProjectRow(DBI_Table t, DBI_Column[] cols) : base(t, cols) { }
                internal PathToProjectRow(DBI_Table t) : base(t) { }
                internal PathToProjectRow(DBI_PathToRow p) : base(p) { }
                /// <summary>
                /// Holds only a reference to its row path and writes results into that row's slots.
                /// A second FAccessor over the same row therefore sees fields the first one already
                /// created.
                /// </summary>
                [Invariant]
                public class FAccessor {
                    readonly PathToProjectRow _BasePath;
                    public FAccessor(PathToProjectRow basePath) {
                        _BasePath = basePath;
                    }

                    /// <summary>
                    /// Worked case: the first read of F.Id finds _Id null, builds a PathToField
                    /// from this row path and Project's Id column, and stores it. A second read
                    /// returns the stored object unchanged.
                    /// </summary>
                    public PathToField Id {
                        get {
                            if (_BasePath._Id == null) {
                                _BasePath._Id = new PathToField(_BasePath, Schema.T.Project.F.Id);
                            }
                            return _BasePath._Id;
                        }
                    }

                    /// <summary>
                    /// Same create-once pattern as Id, keyed to Project's Code column.
                    /// </summary>
                    public PathToField Code {
                        get {
                            if (_BasePath._Code == null) {
                                _BasePath._Code = new PathToField(_BasePath, Schema.T.Project.F.Code);
                            }
                            return _BasePath._Code;
                        }
                    }

                    /// <summary>
                    /// Same pattern for Project's Hidden column. Only a path to the column is
                    /// returned here, never its value.
                    /// </summary>
                    public PathToField Hidden {
                        get {
                            if (_BasePath._Hidden == null) {
                                _BasePath._Hidden = new PathToField(_BasePath, Schema.T.Project.F.Hidden);
                            }
                            return _BasePath._Hidden;
                        }
                    }

                    public PathToField Desc {
                        get {
                            if (_BasePath._Desc == null) {
                                _BasePath._Desc = new PathToField(_BasePath, Schema.T.Project.F.Desc);
                            }
                            return _BasePath._Desc;
                        }
                    }

                    /// <summary>
                    /// Cached like the others. This slot belongs to PathToProjectRow and is
                    /// separate from the category row's Comment slot, although both use the same
                    /// name.
                    /// </summary>
                    public PathToField Comment {
                        get {
                            if (_BasePath._Comment == null) {
                                _BasePath._Comment = new PathToField(_BasePath, Schema.T.Project.F.Comment);
                            }
                            return _BasePath._Comment;
                        }
                    }
                }
            }
            /// <summary>
            /// Typed path along a column that refers to a Project row. It has the same shape as the
            /// category link, with Project types substituted.
            /// </summary>
            [Invariant]
            public class PathToProjectLink : DBI_Path {
                /// <summary>
                /// Null until L is first read.
                /// </summary>
                private LAccessor _L;
                public LAccessor L {
                    get {
                        if (_L == null)
                            _L = new LAccessor(this);
                        return _L;
                    }
                }
                /// <summary>
                /// Forwards to the referenced Project row's accessor, so field paths reached
                /// through the link are shared with those reached through PathToReferencedRow.
                /// </summary>
                public PathToProjectRow.FAccessor F {
                    get {
                        return this.PathToReferencedRow.F;
                    }
                }
                /// <summary>
                /// Typed narrowing of the base property. It relies on NewPathToRow returning
                /// PathToProjectRow.
                /// </summary>
                public new PathToProjectRow PathToReferencedRow {
                    get {
                        return (PathToProjectRow)base.PathToReferencedRow;
                    }
                }


                /// <summary>
                /// c is the column on rootPath's table that holds the Project reference.
                /// </summary>
                internal PathToProjectLink(DBI_PathToRow rootPath, DBI_Column c) : base(rootPath, c) {
                }
                /// <summary>
                /// Supplies the typed row so the cast in PathToReferencedRow succeeds.
                /// </summary>
                protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
                    return new PathToProjectRow(rootTableSchema, columns);
                }
            }
            /// <summary>
            /// Reaches a Project row through its Id column from any referencing path, then rewraps
            /// the result with the copy constructor.
            /// </summary>
            public class LinkToProject {
                public readonly PathToProjectRow Id;
                public LinkToProject(DBI_Path referencing_path) {
                    Id = new PathToProjectRow(referencing_path.PathThroughLinkage(Schema.T.Project.F.Id));
                }
            }
            /// <summary>
            /// Typed row path over the PurchaseOrderTemplateReport table. It mixes plain field
            /// paths (Id, Code, PurchaseOrderText, Quantity, Labor) with link paths. Each link path
            /// allows further hops to the row its column refers to.
            /// </summary>
            [Invariant]
            public class PathToPurchaseOrderTemplateReportRow : DBI_PathToRow {
                FAccessor _F;
                PathToField _Id;
                PathToField _Code;
                PathToField _PurchaseOrderText;
                PathToField _Quantity;
                PathToField _Labor;
                /// <summary>
                /// Link-path cache slots. Each holds a typed link over one referencing column of
                /// this table, created on first read through FAccessor.
                /// </summary>
                PathToUnitOfMeasureLink _UnitOfMeasureID;
                PathToPOLineTemplateLink _POLineTemplateID;
                PathToPurchaseOrderTemplateLink _PurchaseOrderTemplateID;
                PathToItemLocationLink _ItemLocationID;
                PathToItemLink _Item;
                PathToLaborOutsideLink _LaborOutsideID;
                PathToOtherWorkOutsideLink _OtherWorkOutsideID;
                PathToMiscellaneousLink _MiscellaneousID;
                /// <summary>
                /// Creates one FAccessor on first read and keeps it for later reads.
                /// </summary>
                public FAccessor F {
                    get {
                        if (_F == null)
                            _F = new FAccessor(this);
                        return _F;
                    }
                }
                /// <summary>
                /// Same three construction routes as the other row paths. The link's NewPathToRow
                /// uses the (table, columns) form, and LinkToPurchaseOrderTemplateReport uses the
                /// (path) form.
                /// </summary>
                internal PathToPurchaseOrderTemplateReportRow(DBI_Table t, DBI_Column[] cols) : base(t, cols) { }
                internal PathToPurchaseOrderTemplateReportRow(DBI_Table t) : base(t) { }
                internal PathToPurchaseOrderTemplateReportRow(DBI_PathToRow p) : base(p) { }
                /// <summary>
                /// Writes all results back into the row path's slots, so cached paths outlive any
                /// single accessor instance.
                /// </summary>
                [Invariant]
                public class FAccessor {
                    readonly PathToPurchaseOrderTemplateReportRow _BasePath;
                    public FAccessor(PathToPurchaseOrderTemplateReportRow basePath) {
                        _BasePath = basePath;
                    }

                    public PathToField Id {
                        get {
                            if (_BasePath._Id == null) {
                                _BasePath._Id = new PathToField(_BasePath, Schema.T.PurchaseOrderTemplateReport.F.Id);
                            }
                            return _BasePath._Id;
                        }
                    }

                    public PathToField Code {
                        get {
                            if (_BasePath._Code == null) {
                                _BasePath._Code = new PathToField(_BasePath, Schema.T.PurchaseOrderTemplateReport.F.Code);
                            }
                            return _BasePath._Code;
                        }
                    }

                    public PathToField PurchaseOrderText {
                        get {
                            if (_BasePath._PurchaseOrderText == null) {
                                _BasePath._PurchaseOrderText = new PathToField(_BasePath, Schema.T.PurchaseOrderTemplateReport.F.PurchaseOrderText);
                            }
                            return _BasePath._PurchaseOrderText;
                        }
                    }

                    /// <summary>
                    /// Returns a path to the Quantity column, not a quantity value. It is created
                    /// once per row path.
                    /// </summary>
                    public PathToField Quantity {
                        get {
                            if (_BasePath._Quantity == null) {
                                _BasePath._Quantity = new PathToField(_BasePath, Schema.T.PurchaseOrderTemplateReport.F.Quantity);
                            }
                            return _BasePath._Quantity;
                        }
                    }

                    public PathToField Labor {
                        get {
                            if (_BasePath._Labor == null) {
                                _BasePath._Labor = new PathToField(_BasePath, Schema.T.PurchaseOrderTemplateReport.F.Labor);
                            }
                            return _BasePath._Labor;
                        }
                    }

                    /// <summary>
                    /// Returns a link path rather than a field path. Callers continue with its own
                    /// members to reach columns of the unit of measure row.
                    /// </summary>
                    public PathToUnitOfMeasureLink UnitOfMeasureID {
                        get {
                            if (_BasePath._UnitOfMeasureID == null) {
                                _BasePath._UnitOfMeasureID = new PathToUnitOfMeasureLink(_BasePath, Schema.T.PurchaseOrderTemplateReport.F.UnitOfMeasureID);
                            }
                            return _BasePath._UnitOfMeasureID;
                        }
                    }

                    /// <summary>
                    /// Link to the PO line template row via this table's POLineTemplateID column,
                    /// cached after the first read.
                    /// </summary>
                    public PathToPOLineTemplateLink POLineTemplateID {
                        get {
                            if (_BasePath._POLineTemplateID == null) {
                                _BasePath._POLineTemplateID = new PathToPOLineTemplateLink(_BasePath, Schema.T.PurchaseOrderTemplateReport.F.POLineTemplateID);
                            }
                            return _BasePath._POLineTemplateID;
                        }
                    }

                    /// <summary>
                    /// Builds a PathToPurchaseOrderTemplateLink over this table's
                    /// PurchaseOrderTemplateID column and reuses it on later reads.
                    /// </summary>
                    public PathToPurchaseOrderTemplateLink PurchaseOrderTemplateID {
                        get {
                            if (_BasePath._PurchaseOrderTemplateID == null) {
                                _BasePath._PurchaseOrderTemplateID = new PathToPurchaseOrderTemplateLink(_BasePath, Schema.T.PurchaseOrderTemplateReport.F.PurchaseOrderTemplateID);
                            }
                            return _BasePath._PurchaseOrderTemplateID;
                        }
                    }

                    public PathToItemLocationLink ItemLocationID {
                        get {
                            if (_BasePath._ItemLocationID == null) {
                                _BasePath._ItemLocationID = new PathToItemLocationLink(_BasePath, Schema.T.PurchaseOrderTemplateReport.F.ItemLocationID);
                            }
                            return _BasePath._ItemLocationID;
                        }
                    }

                    /// <summary>
                    /// Follows the same pattern over the column named Item, and returns a
                    /// PathToItemLink rather than a plain field path.
                    /// </summary>
                    public PathToItemLink Item {
                        get {
                            if (_BasePath._Item == null) {
                                _BasePath._Item = new PathToItemLink(_BasePath, Schema.T.PurchaseOrderTemplateReport.F.Item);
                            }
                            return _BasePath._Item;
                        }
                    }

                    /// <summary>
                    /// Link slot for the LaborOutsideID column, filled on the first read only.
                    /// </summary>
                    public PathToLaborOutsideLink LaborOutsideID {
                        get {
                            if (_BasePath._LaborOutsideID == null) {
                                _BasePath._LaborOutsideID = new PathToLaborOutsideLink(_BasePath, Schema.T.PurchaseOrderTemplateReport.F.LaborOutsideID);
                            }
                            return _BasePath._LaborOutsideID;
                        }
                    }

                    public PathToOtherWorkOutsideLink OtherWorkOutsideID {
                        get {
                            if (_BasePath._OtherWorkOutsideID == null) {
                                _BasePath._OtherWorkOutsideID = new PathToOtherWorkOutsideLink(_BasePath, Schema.T.PurchaseOrderTemplateReport.F.OtherWorkOutsideID);
                            }
                            return _BasePath._OtherWorkOutsideID;
                        }
                    }

                    /// <summary>
                    /// The last link slot, over the MiscellaneousID column. It is cached like the
                    /// others.
                    /// </summary>
                    public PathToMiscellaneousLink MiscellaneousID {
                        get {
                            if (_BasePath._MiscellaneousID == null) {
                                _BasePath._MiscellaneousID = new PathToMiscellaneousLink(_BasePath, Schema.T.PurchaseOrderTemplateReport.F.MiscellaneousID);
                            }
                            return _BasePath._MiscellaneousID;
                        }
                    }
                }
            }
            /// <summary>
            /// Typed path along a column that refers to a PurchaseOrderTemplateReport row.
            /// </summary>
            [Invariant]
            public class PathToPurchaseOrderTemplateReportLink : DBI_Path {
                private LAccessor _L;
                public LAccessor L {
                    get {
                        if (_L == null)
                            _L = new LAccessor(this);
                        return _L;
                    }
                }
                /// <summary>
                /// Delegates to the referenced row's accessor, so its plain fields and links are
                /// reachable straight from the link.
                /// </summary>
                public PathToPurchaseOrderTemplateReportRow.FAccessor F {
                    get {
                        return this.PathToReferencedRow.F;
                    }
                }
                /// <summary>
                /// The cast depends on NewPathToRow below returning
                /// PathToPurchaseOrderTemplateReportRow.
                /// </summary>
                public new PathToPurchaseOrderTemplateReportRow PathToReferencedRow {
                    get {
                        return (PathToPurchaseOrderTemplateReportRow)base.PathToReferencedRow;
                    }
                }


                internal PathToPurchaseOrderTemplateReportLink(DBI_PathToRow rootPath, DBI_Column c) : base(rootPath, c) {
                }
                /// <summary>
                /// Creates the typed report row path for the row this link reaches.
                /// </summary>
                protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
                    return new PathToPurchaseOrderTemplateReportRow(rootTableSchema, columns);
                }
            }
            /// <summary>
            /// Starts at any referencing path and goes through the report table's Id column to a
            /// typed report row path.
            /// </summary>
            public class LinkToPurchaseOrderTemplateReport {
                public readonly PathToPurchaseOrderTemplateReportRow Id;
                public LinkToPurchaseOrderTemplateReport(DBI_Path referencing_path) {
                    Id = new PathToPurchaseOrderTemplateReportRow(referencing_path.PathThroughLinkage(Schema.T.PurchaseOrderTemplateReport.F.Id));
                }
            }
            /// <summary>
            /// Typed row path over the POLineTemplate table. It holds a plain Id and
            /// LineNumberRank, a link back to the purchase order template, and four links, one for
            /// each line-detail template table.
            /// </summary>
            [Invariant]
            public class PathToPOLineTemplateRow : DBI_PathToRow {
                FAccessor _F;
                PathToField _Id;
                PathToPurchaseOrderTemplateLink _PurchaseOrderTemplateID;
                PathToField _LineNumberRank;
                PathToPOLineItemTemplateLink _POLineItemTemplateID;
                PathToPOLineLaborTemplateLink _POLineLaborTemplateID;
                PathToPOLineMiscellaneousTemplateLink _POLineMiscellaneousTemplateID;
                PathToPOLineOtherWorkTemplateLink _POLineOtherWorkTemplateID;
                /// <summary>
                /// Lazily builds one FAccessor for this row path.
                /// </summary>
                public FAccessor F {
                    get {
                        if (_F == null)
                            _F = new FAccessor(this);
                        return _F;
                    }
                }
                internal PathToPOLineTemplateRow(DBI_Table t, DBI_Column[] cols) : base(t, cols) { }
                internal PathToPOLineTemplateRow(DBI_Table t) : base(t) { }
                internal PathToPOLineTemplateRow(DBI_PathToRow p) : base(p) { }
                /// <summary>
                /// The getters below create each path the first time it is read and store it on
                /// _BasePath.
                /// </summary>
                [Invariant]
                public class FAccessor {
                    readonly PathToPOLineTemplateRow _BasePath;
                    public FAccessor(PathToPOLineTemplateRow basePath) {
                        _BasePath = basePath;
                    }

                    public PathToField Id {
                        get {
                            if (_BasePath._Id == null) {
                                _BasePath._Id = new PathToField(_BasePath, Schema.T.POLineTemplate.F.Id);
                            }
                            return _BasePath._Id;
                        }
                    }

                    /// <summary>
                    /// Link over POLineTemplate's PurchaseOrderTemplateID column. Its F leads to
                    /// the template row this line belongs to.
                    /// </summary>
                    public PathToPurchaseOrderTemplateLink PurchaseOrderTemplateID {
                        get {
                            if (_BasePath._PurchaseOrderTemplateID == null) {
                                _BasePath._PurchaseOrderTemplateID = new PathToPurchaseOrderTemplateLink(_BasePath, Schema.T.POLineTemplate.F.PurchaseOrderTemplateID);
                            }
                            return _BasePath._PurchaseOrderTemplateID;
                        }
                    }

                    /// <summary>
                    /// Plain field path for the LineNumberRank column, cached once per row path.
                    /// </summary>
                    public PathToField LineNumberRank {
                        get {
                            if (_BasePath._LineNumberRank == null) {
                                _BasePath._LineNumberRank = new PathToField(_BasePath, Schema.T.POLineTemplate.F.LineNumberRank);
                            }
                            return _BasePath._LineNumberRank;
                        }
                    }

                    /// <summary>
                    /// This link and the three that follow share one create-once pattern, each over
                    /// its own POLineTemplate column.
                    /// </summary>
                    public PathToPOLineItemTemplateLink POLineItemTemplateID {
                        get {
                            if (_BasePath._POLineItemTemplateID == null) {
                                _BasePath._POLineItemTemplateID = new PathToPOLineItemTemplateLink(_BasePath, Schema.T.POLineTemplate.F.POLineItemTemplateID);
                            }
                            return _BasePath._POLineItemTemplateID;
                        }
                    }

                    public PathToPOLineLaborTemplateLink POLineLaborTemplateID {
                        get {
                            if (_BasePath._POLineLaborTemplateID == null) {
                                _BasePath._POLineLaborTemplateID = new PathToPOLineLaborTemplateLink(_BasePath, Schema.T.POLineTemplate.F.POLineLaborTemplateID);
                            }
                            return _BasePath._POLineLaborTemplateID;
                        }
                    }

                    public PathToPOLineMiscellaneousTemplateLink POLineMiscellaneousTemplateID {
                        get {
                            if (_BasePath._POLineMiscellaneousTemplateID == null) {
                                _BasePath._POLineMiscellaneousTemplateID = new PathToPOLineMiscellaneousTemplateLink(_BasePath, Schema.T.POLineTemplate.F.POLineMiscellaneousTemplateID);
                            }
                            return _BasePath._POLineMiscellaneousTemplateID;
                        }
                    }

                    public PathToPOLineOtherWorkTemplateLink POLineOtherWorkTemplateID {
                        get {
                            if (_BasePath._POLineOtherWorkTemplateID == null) {
                                _BasePath._POLineOtherWorkTemplateID = new PathToPOLineOtherWorkTemplateLink(_BasePath, Schema.T.POLineTemplate.F.POLineOtherWorkTemplateID);
                            }
                            return _BasePath._POLineOtherWorkTemplateID;
                        }
                    }
                }
            }
            /// <summary>
            /// Typed path along a column that refers to a POLineTemplate row.
            /// PathToPurchaseOrderTemplateReportRow.FAccessor.POLineTemplateID and
            /// PathToPurchaseOrderTemplateLineRow.FAccessor.POLineTemplateID both construct it.
            /// </summary>
            [Invariant]
            public class PathToPOLineTemplateLink : DBI_Path {
                private LAccessor _L;
                public LAccessor L {
                    get {
                        if (_L == null)
                            _L = new LAccessor(this);
                        return _L;
                    }
                }
                /// <summary>
                /// Forwards to the POLineTemplate row accessor, so link.F.LineNumberRank is the
                /// referenced row's cached field path.
                /// </summary>
                public PathToPOLineTemplateRow.FAccessor F {
                    get {
                        return this.PathToReferencedRow.F;
                    }
                }
                /// <summary>
                /// Relies on NewPathToRow returning PathToPOLineTemplateRow.
                /// </summary>
                public new PathToPOLineTemplateRow PathToReferencedRow {
                    get {
                        return (PathToPOLineTemplateRow)base.PathToReferencedRow;
                    }
                }


                internal PathToPOLineTemplateLink(DBI_PathToRow rootPath, DBI_Column c) : base(rootPath, c) {
                }
                protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
                    // Builds the typed POLineTemplate row for the column chain passed in by the
                    // base class.
                    return new PathToPOLineTemplateRow(rootTableSchema, columns);
                }
            }
            /// <summary>
            /// Reaches a POLineTemplate row from a referencing path through that table's Id column.
            /// </summary>
            public class LinkToPOLineTemplate {
                public readonly PathToPOLineTemplateRow Id;
                public LinkToPOLineTemplate(DBI_Path referencing_path) {
                    Id = new PathToPOLineTemplateRow(referencing_path.PathThroughLinkage(Schema.T.POLineTemplate.F.Id));
                }
            }
            /// <summary>
            /// Typed row path over the PurchaseOrderTemplateLine table, with two plain fields and
            /// one link to POLineTemplate.
            /// </summary>
            [Invariant]
            public class PathToPurchaseOrderTemplateLineRow : DBI_PathToRow {
                FAccessor _F;
                PathToField _Id;
                PathToField _TableEnum;
                PathToPOLineTemplateLink _POLineTemplateID;
                /// <summary>
                /// Creates the FAccessor on first read and reuses it afterwards.
                /// </summary>
                public FAccessor F {
                    get {
                        if (_F == null)
                            _F = new FAccessor(this);
                        return _F;
                    }
                }
                /// <summary>
                /// Same three construction routes as the other row paths in this class.
                /// </summary>
                internal PathToPurchaseOrderTemplateLineRow(DBI_Table t, DBI_Column[] cols) : base(t, cols) { }
                internal PathToPurchaseOrderTemplateLineRow(DBI_Table t) : base(t) { }
                internal PathToPurchaseOrderTemplateLineRow(DBI_PathToRow p) : base(p) { }
                [Invariant]
                public class FAccessor {
                    readonly PathToPurchaseOrderTemplateLineRow _BasePath;
                    public FAccessor(PathToPurchaseOrderTemplateLineRow basePath) {
                        _BasePath = basePath;
                    }

                    /// <summary>
                    /// Path to this table's Id column, created once per row path.
                    /// </summary>
                    public PathToField Id {
                        get {
                            if (_BasePath._Id == null) {
                                _BasePath._Id = new PathToField(_BasePath, Schema.T.PurchaseOrderTemplateLine.F.Id);
                            }
                            return _BasePath._Id;
                        }
                    }

                    /// <summary>
                    /// Plain field path over the TableEnum column. Only the path is built here, and
                    /// nothing reads or checks the column's contents.
                    /// </summary>
                    public PathToField TableEnum {
                        get {
                            if (_BasePath._TableEnum == null) {
                                _BasePath._TableEnum = new PathToField(_BasePath, Schema.T.PurchaseOrderTemplateLine.F.TableEnum);
                            }
                            return _BasePath._TableEnum;
                        }
                    }

                    /// <summary>
                    /// Entry point for chains such as line.F.POLineTemplateID.F.LineNumberRank.
                    /// That chain builds this link, forwards to the POLineTemplate row's accessor,
                    /// and returns that row's LineNumberRank path.
                    /// </summary>
                    public PathToPOLineTemplateLink POLineTemplateID {
                        get {
                            if (_BasePath._POLineTemplateID == null) {
                                _BasePath._POLineTemplateID = new PathToPOLineTemplateLink(_BasePath, Schema.T.PurchaseOrderTemplateLine.F.POLineTemplateID);
                            }
                            return _BasePath._POLineTemplateID;
                        }
                    }
                }
            }
            [Invariant]
            public partial class PathToPurchaseOrderTemplateLineLink : DBI_Path {
                /// <summary>
                /// Null until L is first read, then holds the single LAccessor for this link.
                /// </summary>
                private LAccessor _L;
                public LAccessor L {
                    get {
                        if (_L == null)
                            _L = new LAccessor(this);
                        return _L;
                    }
                }
                /// <summary>
                /// Forwards to the referenced PurchaseOrderTemplateLine row's accessor, so its
                /// three members are reachable directly from the link.
                /// </summary>
                public PathToPurchaseOrderTemplateLineRow.FAccessor F {
                    get {
                        return this.PathToReferencedRow.F;
                    }
                }
                /// <summary>
                /// Typed view of the base property. The cast succeeds only when the row path the
                /// base class holds is a PathToPurchaseOrderTemplateLineRow.
                /// </summary>
                public new PathToPurchaseOrderTemplateLineRow PathToReferencedRow {
                    get {
                        return (PathToPurchaseOrderTemplateLineRow)base.PathToReferencedRow;
                    }
                }


                /// <summary>
                /// c is the column on rootPath's table that refers to a PurchaseOrderTemplateLine
                /// row. The base class stores both values.
                /// </summary>
                internal PathToPurchaseOrderTemplateLineLink(DBI_PathToRow rootPath, DBI_Column c) : base(rootPath, c) {
                }
            }
        }
    }
}
