/*
 * Builds typed, cached path objects for the ItemPricing, ItemReceiving, ItemRestocking,
 * ItemRestockingReport and WorkOrderTemplate schema tables. For most of these tables there are
 * three types: a row path (DBI_PathToRow) that holds one cache field per column, an FAccessor that
 * fills those caches on first read, and a link path (DBI_Path) that follows a foreign-key column
 * and exposes the referenced table's FAccessor through PathToReferencedRow. The LinkTo classes go
 * the other way: they walk an existing path through a table's Id column with PathThroughLinkage.
 * Because each cache is stored on the row path rather than on the accessor, every FAccessor over
 * the same row path returns the same field and link objects.
 */
using Dalsavik.Libraries;
using Dalsavik.Libraries.XAF.Database.Layout;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries;
using System.ComponentModel;
using Dalsavik.Libraries.Translation;
namespace Dalsavik.TelvaLix.Database {
	public partial class dsMB : XAFDataSet {
		public partial class PathClass {
			public partial class PathToItemPricingRow : Dalsavik.Libraries.DBILibrary.DBI_PathToRow {
				public partial class FAccessor {
					/// <summary>
					/// On the first read this builds a PathToField from the owning row path and the
					/// ItemPricing Cost column, stores it on the row path and returns it. Later
					/// reads return that stored instance, so two reads of F.Cost give the same
					/// reference.
					/// </summary>
					public dsMB.PathClass.PathToField Cost { get { if (this._BasePath._Cost == null) return (this._BasePath._Cost = new dsMB.PathClass.PathToField(this._BasePath, dsMB.Schema.T.ItemPricing.F.Cost)); else return this._BasePath._Cost; } }
					/// <summary>
					/// UnitCost is cached in its own slot, so reading Cost never creates or
					/// replaces it, and the reverse also holds.
					/// </summary>
					public dsMB.PathClass.PathToField UnitCost { get { if (this._BasePath._UnitCost == null) return (this._BasePath._UnitCost = new dsMB.PathClass.PathToField(this._BasePath, dsMB.Schema.T.ItemPricing.F.UnitCost)); else return this._BasePath._UnitCost; } }
				}
			}

			/// <summary>
			/// Path that starts at a row and follows one foreign-key column into ItemPricing,
			/// letting callers write link.F.Cost instead of first reaching the referenced row.
			/// </summary>
			[Dalsavik.Libraries.Translation.Invariant]
			public class PathToItemPricingLink : Dalsavik.Libraries.DBILibrary.DBI_Path {
				private dsMB.PathClass.LAccessor _L;
				/// <summary>
				/// The LAccessor is created from this link on the first read and then reused for
				/// the life of the link.
				/// </summary>
				public dsMB.PathClass.LAccessor L { get { if (_L == null) _L = new dsMB.PathClass.LAccessor(this); return _L; } }
				/// <summary>
				/// Delegates to the referenced row's F, so field paths reached through this link
				/// come from that row's cache and are not rebuilt per link read.
				/// </summary>
				public dsMB.PathClass.PathToItemPricingRow.FAccessor F { get { return PathToReferencedRow.F; } }
				/// <summary>
				/// The `new` modifier hides the base member only for callers holding this type;
				/// code that holds a plain DBI_Path gets the untyped base result. The cast throws
				/// InvalidCastException if the base returns any other row path type.
				/// </summary>
				public new dsMB.PathClass.PathToItemPricingRow PathToReferencedRow { get { return (dsMB.PathClass.PathToItemPricingRow)base.PathToReferencedRow; } }
				/// <summary>
				/// rootPath is the row the link starts from and c is the referencing column; both
				/// go straight to the base DBI_Path.
				/// </summary>
				internal PathToItemPricingLink(Dalsavik.Libraries.DBILibrary.DBI_PathToRow rootPath, Dalsavik.Libraries.DBILibrary.DBI_Column c)
					: base(rootPath, c) {
				}

				/// <summary>
				/// Supplies the concrete row type for this link by wrapping the given table and
				/// column chain in a PathToItemPricingRow. This is the type the cast in
				/// PathToReferencedRow expects.
				/// </summary>
				protected override Dalsavik.Libraries.DBILibrary.DBI_PathToRow NewPathToRow(Dalsavik.Libraries.DBILibrary.DBI_Table rootTableSchema, Dalsavik.Libraries.DBILibrary.DBI_Column[] columns) {
					return new dsMB.PathClass.PathToItemPricingRow(rootTableSchema, columns);
				}
			}

			/// <summary>
			/// Gives a typed row path reached from another path through the ItemPricing Id column,
			/// for use when only a referencing DBI_Path is available.
			/// </summary>
			public class LinkToItemPricing {
				public readonly dsMB.PathClass.PathToItemPricingRow Id;
				public LinkToItemPricing(Dalsavik.Libraries.DBILibrary.DBI_Path referencing_path) {
					// Id is set once here and is readonly afterwards. A null referencing_path
					// makes this line throw NullReferenceException before any row path is built.
					this.Id = new dsMB.PathClass.PathToItemPricingRow(referencing_path.PathThroughLinkage(dsMB.Schema.T.ItemPricing.F.Id));
				}
			}
			/// <summary>
			/// Row path over ItemReceiving. Each private field below is null until its matching
			/// FAccessor property is first read.
			/// </summary>
			[Dalsavik.Libraries.Translation.Invariant]
			public class PathToItemReceivingRow : Dalsavik.Libraries.DBILibrary.DBI_PathToRow {
				/// <summary>
				/// Holds the accessor created on the first read of F. One accessor per row path is
				/// enough because all its state lives in the cache fields below.
				/// </summary>
				private dsMB.PathClass.PathToItemReceivingRow.FAccessor _F;
				private dsMB.PathClass.PathToField _Id;
				private dsMB.PathClass.PathToField _TableEnum;
				private dsMB.PathClass.PathToAccountingTransactionLink _AccountingTransactionID;
				private dsMB.PathClass.PathToItemLink _ItemID;
				/// <summary>
				/// This link's type is the one declared for this same table, so a path can climb
				/// parent records one step at a time.
				/// </summary>
				private dsMB.PathClass.PathToItemReceivingLink _ParentID;
				/// <summary>
				/// Lazily creates the accessor, passing this row so the accessor's getters can fill
				/// this row's cache fields.
				/// </summary>
				public dsMB.PathClass.PathToItemReceivingRow.FAccessor F { get { if (this._F == null) this._F = new dsMB.PathClass.PathToItemReceivingRow.FAccessor(this); return this._F; } }
				/// <summary>
				/// Used by PathToItemReceivingLink.NewPathToRow to wrap a table plus the column
				/// chain that leads to it.
				/// </summary>
				internal PathToItemReceivingRow(Dalsavik.Libraries.DBILibrary.DBI_Table t, Dalsavik.Libraries.DBILibrary.DBI_Column[] cols)
					: base(t, cols) {
				}
				internal PathToItemReceivingRow(Dalsavik.Libraries.DBILibrary.DBI_Table t)
					: base(t) {
				}
				/// <summary>
				/// Wraps an existing row path; LinkToItemReceiving uses this with the result of
				/// PathThroughLinkage.
				/// </summary>
				internal PathToItemReceivingRow(Dalsavik.Libraries.DBILibrary.DBI_PathToRow p) : base(p) { }
				[Dalsavik.Libraries.Translation.Invariant]
				public class FAccessor {
					/// <summary>
					/// The only state the accessor holds. Every getter reads and writes the caches
					/// on this row path, so a second FAccessor over the same row sees values
					/// created by the first.
					/// </summary>
					private readonly dsMB.PathClass.PathToItemReceivingRow _BasePath;
					public FAccessor(dsMB.PathClass.PathToItemReceivingRow basePath) {
						this._BasePath = basePath;
					}
					/// <summary>
					/// The same first-read build and store pattern is used for every column; only
					/// the target field, the path type and the schema column change.
					/// </summary>
					public dsMB.PathClass.PathToField Id { get { if (this._BasePath._Id == null) return (this._BasePath._Id = new dsMB.PathClass.PathToField(this._BasePath, dsMB.Schema.T.ItemReceiving.F.Id)); else return this._BasePath._Id; } }
					public dsMB.PathClass.PathToField TableEnum { get { if (this._BasePath._TableEnum == null) return (this._BasePath._TableEnum = new dsMB.PathClass.PathToField(this._BasePath, dsMB.Schema.T.ItemReceiving.F.TableEnum)); else return this._BasePath._TableEnum; } }

					/// <summary>
					/// Returns a link rather than a plain field, so callers can continue into the
					/// accounting transaction's columns, as in F.AccountingTransactionID.F.
					/// </summary>
					public dsMB.PathClass.PathToAccountingTransactionLink AccountingTransactionID { get { if (this._BasePath._AccountingTransactionID == null) return (this._BasePath._AccountingTransactionID = new dsMB.PathClass.PathToAccountingTransactionLink(this._BasePath, dsMB.Schema.T.ItemReceiving.F.AccountingTransactionID)); else return this._BasePath._AccountingTransactionID; } }
					public dsMB.PathClass.PathToItemLink ItemID { get { if (this._BasePath._ItemID == null) return (this._BasePath._ItemID = new dsMB.PathClass.PathToItemLink(this._BasePath, dsMB.Schema.T.ItemReceiving.F.ItemID)); else return this._BasePath._ItemID; } }
					/// <summary>
					/// Example: F.ParentID.F.ParentID builds the link from this row, then from the
					/// parent's row path, giving the grandparent's ParentID. Each level caches on
					/// its own row path.
					/// </summary>
					public dsMB.PathClass.PathToItemReceivingLink ParentID { get { if (this._BasePath._ParentID == null) return (this._BasePath._ParentID = new dsMB.PathClass.PathToItemReceivingLink(this._BasePath, dsMB.Schema.T.ItemReceiving.F.ParentID)); else return this._BasePath._ParentID; } }
				}
			}

			/// <summary>
			/// Follows a foreign-key column into ItemReceiving; ParentID on PathToItemReceivingRow
			/// produces paths of this type.
			/// </summary>
			[Dalsavik.Libraries.Translation.Invariant]
			public class PathToItemReceivingLink : Dalsavik.Libraries.DBILibrary.DBI_Path {
				private dsMB.PathClass.LAccessor _L;
				public dsMB.PathClass.LAccessor L { get { if (_L == null) _L = new dsMB.PathClass.LAccessor(this); return _L; } }
				public dsMB.PathClass.PathToItemReceivingRow.FAccessor F { get { return PathToReferencedRow.F; } }
				/// <summary>
				/// Same hiding and cast rule as the other link types: only a PathToItemReceivingRow
				/// from the base passes the cast.
				/// </summary>
				public new dsMB.PathClass.PathToItemReceivingRow PathToReferencedRow { get { return (dsMB.PathClass.PathToItemReceivingRow)base.PathToReferencedRow; } }
				internal PathToItemReceivingLink(Dalsavik.Libraries.DBILibrary.DBI_PathToRow rootPath, Dalsavik.Libraries.DBILibrary.DBI_Column c)
					: base(rootPath, c) {
				}

				/// <summary>
				/// Gives the base a PathToItemReceivingRow so the typed F and PathToReferencedRow
				/// above work.
				/// </summary>
				protected override Dalsavik.Libraries.DBILibrary.DBI_PathToRow NewPathToRow(Dalsavik.Libraries.DBILibrary.DBI_Table rootTableSchema, Dalsavik.Libraries.DBILibrary.DBI_Column[] columns) {
					return new dsMB.PathClass.PathToItemReceivingRow(rootTableSchema, columns);
				}
			}

			public class LinkToItemReceiving {
				public readonly dsMB.PathClass.PathToItemReceivingRow Id;
				public LinkToItemReceiving(Dalsavik.Libraries.DBILibrary.DBI_Path referencing_path) {
					// Walks the referencing path through ItemReceiving's Id column and keeps the
					// result as a typed row path.
					this.Id = new dsMB.PathClass.PathToItemReceivingRow(referencing_path.PathThroughLinkage(dsMB.Schema.T.ItemReceiving.F.Id));
				}
			}
			/// <summary>
			/// Row path over ItemRestocking, which links out to an item, a location, an item price
			/// and an accounting transaction, as well as to its own parent.
			/// </summary>
			[Dalsavik.Libraries.Translation.Invariant]
			public class PathToItemRestockingRow : Dalsavik.Libraries.DBILibrary.DBI_PathToRow {
				private dsMB.PathClass.PathToItemRestockingRow.FAccessor _F;
				private dsMB.PathClass.PathToField _Id;
				private dsMB.PathClass.PathToItemLink _ItemID;
				private dsMB.PathClass.PathToItemLocationLink _ItemLocationID;
				/// <summary>
				/// Cache for the price link; it is null until F.ItemPriceID is first read.
				/// </summary>
				private dsMB.PathClass.PathToItemPriceLink _ItemPriceID;
				private dsMB.PathClass.PathToAccountingTransactionLink _AccountingTransactionID;
				/// <summary>
				/// A link of this table's own type, used for parent-to-parent traversal in the same
				/// way as ItemReceiving's ParentID.
				/// </summary>
				private dsMB.PathClass.PathToItemRestockingLink _ParentID;
				public dsMB.PathClass.PathToItemRestockingRow.FAccessor F { get { if (this._F == null) this._F = new dsMB.PathClass.PathToItemRestockingRow.FAccessor(this); return this._F; } }
				internal PathToItemRestockingRow(Dalsavik.Libraries.DBILibrary.DBI_Table t, Dalsavik.Libraries.DBILibrary.DBI_Column[] cols)
					: base(t, cols) {
				}
				internal PathToItemRestockingRow(Dalsavik.Libraries.DBILibrary.DBI_Table t)
					: base(t) {
				}
				/// <summary>
				/// Wraps a row path produced elsewhere, such as the result of PathThroughLinkage in
				/// LinkToItemRestocking.
				/// </summary>
				internal PathToItemRestockingRow(Dalsavik.Libraries.DBILibrary.DBI_PathToRow p) : base(p) { }
				[Dalsavik.Libraries.Translation.Invariant]
				public class FAccessor {
					private readonly dsMB.PathClass.PathToItemRestockingRow _BasePath;
					public FAccessor(dsMB.PathClass.PathToItemRestockingRow basePath) {
						this._BasePath = basePath;
					}
					public dsMB.PathClass.PathToField Id { get { if (this._BasePath._Id == null) return (this._BasePath._Id = new dsMB.PathClass.PathToField(this._BasePath, dsMB.Schema.T.ItemRestocking.F.Id)); else return this._BasePath._Id; } }
					public dsMB.PathClass.PathToItemLink ItemID { get { if (this._BasePath._ItemID == null) return (this._BasePath._ItemID = new dsMB.PathClass.PathToItemLink(this._BasePath, dsMB.Schema.T.ItemRestocking.F.ItemID)); else return this._BasePath._ItemID; } }
					public dsMB.PathClass.PathToItemLocationLink ItemLocationID { get { if (this._BasePath._ItemLocationID == null) return (this._BasePath._ItemLocationID = new dsMB.PathClass.PathToItemLocationLink(this._BasePath, dsMB.Schema.T.ItemRestocking.F.ItemLocationID)); else return this._BasePath._ItemLocationID; } }
					/// <summary>
					/// The path is built against ItemRestocking's ItemPriceID column, so it belongs
					/// to this row and is separate from the ItemPriceID link on other tables.
					/// </summary>
					public dsMB.PathClass.PathToItemPriceLink ItemPriceID { get { if (this._BasePath._ItemPriceID == null) return (this._BasePath._ItemPriceID = new dsMB.PathClass.PathToItemPriceLink(this._BasePath, dsMB.Schema.T.ItemRestocking.F.ItemPriceID)); else return this._BasePath._ItemPriceID; } }
					public dsMB.PathClass.PathToAccountingTransactionLink AccountingTransactionID { get { if (this._BasePath._AccountingTransactionID == null) return (this._BasePath._AccountingTransactionID = new dsMB.PathClass.PathToAccountingTransactionLink(this._BasePath, dsMB.Schema.T.ItemRestocking.F.AccountingTransactionID)); else return this._BasePath._AccountingTransactionID; } }
					/// <summary>
					/// Returns the same PathToItemRestockingLink on every read after the first, so
					/// chained parent paths keep a stable identity.
					/// </summary>
					public dsMB.PathClass.PathToItemRestockingLink ParentID { get { if (this._BasePath._ParentID == null) return (this._BasePath._ParentID = new dsMB.PathClass.PathToItemRestockingLink(this._BasePath, dsMB.Schema.T.ItemRestocking.F.ParentID)); else return this._BasePath._ParentID; } }
				}
			}

			/// <summary>
			/// Link into ItemRestocking; its F gives the referenced restocking row's field paths.
			/// </summary>
			[Dalsavik.Libraries.Translation.Invariant]
			public class PathToItemRestockingLink : Dalsavik.Libraries.DBILibrary.DBI_Path {
				private dsMB.PathClass.LAccessor _L;
				public dsMB.PathClass.LAccessor L { get { if (_L == null) _L = new dsMB.PathClass.LAccessor(this); return _L; } }
				public dsMB.PathClass.PathToItemRestockingRow.FAccessor F { get { return PathToReferencedRow.F; } }
				public new dsMB.PathClass.PathToItemRestockingRow PathToReferencedRow { get { return (dsMB.PathClass.PathToItemRestockingRow)base.PathToReferencedRow; } }
				internal PathToItemRestockingLink(Dalsavik.Libraries.DBILibrary.DBI_PathToRow rootPath, Dalsavik.Libraries.DBILibrary.DBI_Column c)
					: base(rootPath, c) {
				}

				protected override Dalsavik.Libraries.DBILibrary.DBI_PathToRow NewPathToRow(Dalsavik.Libraries.DBILibrary.DBI_Table rootTableSchema, Dalsavik.Libraries.DBILibrary.DBI_Column[] columns) {
					// Wraps the table and column chain in the restocking row type so the typed
					// cast can succeed.
					return new dsMB.PathClass.PathToItemRestockingRow(rootTableSchema, columns);
				}
			}

			public class LinkToItemRestocking {
				public readonly dsMB.PathClass.PathToItemRestockingRow Id;
				public LinkToItemRestocking(Dalsavik.Libraries.DBILibrary.DBI_Path referencing_path) {
					// Id is fixed at construction; a fresh LinkToItemRestocking is needed to
					// follow a different referencing path.
					this.Id = new dsMB.PathClass.PathToItemRestockingRow(referencing_path.PathThroughLinkage(dsMB.Schema.T.ItemRestocking.F.Id));
				}
			}
			/// <summary>
			/// Row path over ItemRestockingReport. It pairs a short-stocked location with a
			/// supplying location and carries supply status columns.
			/// </summary>
			[Dalsavik.Libraries.Translation.Invariant]
			public class PathToItemRestockingReportRow : Dalsavik.Libraries.DBILibrary.DBI_PathToRow {
				private dsMB.PathClass.PathToItemRestockingReportRow.FAccessor _F;
				private dsMB.PathClass.PathToField _Id;
				/// <summary>
				/// Two fields share the PathToItemLocationLink type but follow different columns,
				/// so each needs its own cache slot.
				/// </summary>
				private dsMB.PathClass.PathToItemLocationLink _ShortStockedItemLocationID;
				/// <summary>
				/// Cache for the supplying side. Reading ShortStockedItemLocationID never fills
				/// this slot.
				/// </summary>
				private dsMB.PathClass.PathToItemLocationLink _SupplyingItemLocationID;
				private dsMB.PathClass.PathToItemPriceLink _ItemPriceID;
				private dsMB.PathClass.PathToAccountingTransactionLink _AccountingTransactionID;
				/// <summary>
				/// Plain value columns below are cached as PathToField, with no further traversal
				/// available from them.
				/// </summary>
				private dsMB.PathClass.PathToField _SupplyHidden;
				private dsMB.PathClass.PathToField _SupplyLastUpdate;
				public dsMB.PathClass.PathToItemRestockingReportRow.FAccessor F { get { if (this._F == null) this._F = new dsMB.PathClass.PathToItemRestockingReportRow.FAccessor(this); return this._F; } }
				internal PathToItemRestockingReportRow(Dalsavik.Libraries.DBILibrary.DBI_Table t, Dalsavik.Libraries.DBILibrary.DBI_Column[] cols)
					: base(t, cols) {
				}
				internal PathToItemRestockingReportRow(Dalsavik.Libraries.DBILibrary.DBI_Table t)
					: base(t) {
				}
				internal PathToItemRestockingReportRow(Dalsavik.Libraries.DBILibrary.DBI_PathToRow p) : base(p) { }
				[Dalsavik.Libraries.Translation.Invariant]
				public class FAccessor {
					private readonly dsMB.PathClass.PathToItemRestockingReportRow _BasePath;
					public FAccessor(dsMB.PathClass.PathToItemRestockingReportRow basePath) {
						this._BasePath = basePath;
					}
					public dsMB.PathClass.PathToField Id { get { if (this._BasePath._Id == null) return (this._BasePath._Id = new dsMB.PathClass.PathToField(this._BasePath, dsMB.Schema.T.ItemRestockingReport.F.Id)); else return this._BasePath._Id; } }
					/// <summary>
					/// Built against the ShortStockedItemLocationID column. Following it and
					/// SupplyingItemLocationID from the same row gives two distinct location paths.
					/// </summary>
					public dsMB.PathClass.PathToItemLocationLink ShortStockedItemLocationID { get { if (this._BasePath._ShortStockedItemLocationID == null) return (this._BasePath._ShortStockedItemLocationID = new dsMB.PathClass.PathToItemLocationLink(this._BasePath, dsMB.Schema.T.ItemRestockingReport.F.ShortStockedItemLocationID)); else return this._BasePath._ShortStockedItemLocationID; } }
					/// <summary>
					/// Stored in its own cache so both location links can be in use together
					/// without replacing each other.
					/// </summary>
					public dsMB.PathClass.PathToItemLocationLink SupplyingItemLocationID { get { if (this._BasePath._SupplyingItemLocationID == null) return (this._BasePath._SupplyingItemLocationID = new dsMB.PathClass.PathToItemLocationLink(this._BasePath, dsMB.Schema.T.ItemRestockingReport.F.SupplyingItemLocationID)); else return this._BasePath._SupplyingItemLocationID; } }
					public dsMB.PathClass.PathToItemPriceLink ItemPriceID { get { if (this._BasePath._ItemPriceID == null) return (this._BasePath._ItemPriceID = new dsMB.PathClass.PathToItemPriceLink(this._BasePath, dsMB.Schema.T.ItemRestockingReport.F.ItemPriceID)); else return this._BasePath._ItemPriceID; } }
					public dsMB.PathClass.PathToAccountingTransactionLink AccountingTransactionID { get { if (this._BasePath._AccountingTransactionID == null) return (this._BasePath._AccountingTransactionID = new dsMB.PathClass.PathToAccountingTransactionLink(this._BasePath, dsMB.Schema.T.ItemRestockingReport.F.AccountingTransactionID)); else return this._BasePath._AccountingTransactionID; } }
					/// <summary>
					/// SupplyHidden and SupplyLastUpdate are plain fields, unlike the location
					/// links above.
					/// </summary>
					public dsMB.PathClass.PathToField SupplyHidden { get { if (this._BasePath._SupplyHidden == null) return (this._BasePath._SupplyHidden = new dsMB.PathClass.PathToField(this._BasePath, dsMB.Schema.T.ItemRestockingReport.F.SupplyHidden)); else return this._BasePath._SupplyHidden; } }
					public dsMB.PathClass.PathToField SupplyLastUpdate { get { if (this._BasePath._SupplyLastUpdate == null) return (this._BasePath._SupplyLastUpdate = new dsMB.PathClass.PathToField(this._BasePath, dsMB.Schema.T.ItemRestockingReport.F.SupplyLastUpdate)); else return this._BasePath._SupplyLastUpdate; } }
				}
			}

			/// <summary>
			/// Link into ItemRestockingReport that exposes its accessor through the referenced row.
			/// </summary>
			[Dalsavik.Libraries.Translation.Invariant]
			public class PathToItemRestockingReportLink : Dalsavik.Libraries.DBILibrary.DBI_Path {
				private dsMB.PathClass.LAccessor _L;
				public dsMB.PathClass.LAccessor L { get { if (_L == null) _L = new dsMB.PathClass.LAccessor(this); return _L; } }
				public dsMB.PathClass.PathToItemRestockingReportRow.FAccessor F { get { return PathToReferencedRow.F; } }
				/// <summary>
				/// The cast throws InvalidCastException unless the base returns a
				/// PathToItemRestockingReportRow.
				/// </summary>
				public new dsMB.PathClass.PathToItemRestockingReportRow PathToReferencedRow { get { return (dsMB.PathClass.PathToItemRestockingReportRow)base.PathToReferencedRow; } }
				internal PathToItemRestockingReportLink(Dalsavik.Libraries.DBILibrary.DBI_PathToRow rootPath, Dalsavik.Libraries.DBILibrary.DBI_Column c)
					: base(rootPath, c) {
				}

				protected override Dalsavik.Libraries.DBILibrary.DBI_PathToRow NewPathToRow(Dalsavik.Libraries.DBILibrary.DBI_Table rootTableSchema, Dalsavik.Libraries.DBILibrary.DBI_Column[] columns) {
					// Produces the report row type that F and PathToReferencedRow depend on.
					return new dsMB.PathClass.PathToItemRestockingReportRow(rootTableSchema, columns);
				}
			}

			public class LinkToItemRestockingReport {
				public readonly dsMB.PathClass.PathToItemRestockingReportRow Id;
				public LinkToItemRestockingReport(Dalsavik.Libraries.DBILibrary.DBI_Path referencing_path) {
					// Builds the report row path through the Id column of ItemRestockingReport
					// from the referencing path.
					this.Id = new dsMB.PathClass.PathToItemRestockingReportRow(referencing_path.PathThroughLinkage(dsMB.Schema.T.ItemRestockingReport.F.Id));
				}
			}
			[Dalsavik.Libraries.Translation.Invariant]
			public partial class PathToWorkOrderTemplateRow : Dalsavik.Libraries.DBILibrary.DBI_PathToRow {
				/// <summary>
				/// Caches for the WorkOrderTemplate row path. Each slot below is null until
				/// something reads the matching accessor property and stores a path in it.
				/// </summary>
				private dsMB.PathClass.PathToWorkOrderTemplateRow.FAccessor _F;
				private dsMB.PathClass.PathToField _Id;
				private dsMB.PathClass.PathToField _Code;
				private dsMB.PathClass.PathToField _Hidden;
				/// <summary>
				/// A link of the template's own type, so a template path can reach the template
				/// that contains it and from there that template's container.
				/// </summary>
				private dsMB.PathClass.PathToWorkOrderTemplateLink _ContainingWorkOrderTemplateID;
				private dsMB.PathClass.PathToField _Desc;
				private dsMB.PathClass.PathToField _Comment;
				private dsMB.PathClass.PathToField _Subject;
				private dsMB.PathClass.PathToField _Description;
				private dsMB.PathClass.PathToField _ClosingComment;
				private dsMB.PathClass.PathToWorkOrderExpenseModelLink _WorkOrderExpenseModelID;
				private dsMB.PathClass.PathToWorkCategoryLink _WorkCategoryID;
				private dsMB.PathClass.PathToAccessCodeLink _AccessCodeID;
				private dsMB.PathClass.PathToProjectLink _ProjectID;
				private dsMB.PathClass.PathToWorkOrderPriorityLink _WorkOrderPriorityID;
				private dsMB.PathClass.PathToCloseCodeLink _CloseCodeID;
				private dsMB.PathClass.PathToField _Duration;
				private dsMB.PathClass.PathToField _GenerateLeadTime;
				private dsMB.PathClass.PathToField _Downtime;
				private dsMB.PathClass.PathToField _SelectPrintFlag;
				private dsMB.PathClass.PathToField _DemandCount;
				/// <summary>
				/// The first read creates the accessor over this row; later reads reuse it, and its
				/// caches live in the fields above.
				/// </summary>
				public dsMB.PathClass.PathToWorkOrderTemplateRow.FAccessor F { get { if (this._F == null) this._F = new dsMB.PathClass.PathToWorkOrderTemplateRow.FAccessor(this); return this._F; } }
				internal PathToWorkOrderTemplateRow(Dalsavik.Libraries.DBILibrary.DBI_Table t, Dalsavik.Libraries.DBILibrary.DBI_Column[] cols)
					: base(t, cols) {
				}
				internal PathToWorkOrderTemplateRow(Dalsavik.Libraries.DBILibrary.DBI_Table t)
					: base(t) {
				}
				/// <summary>
				/// Wraps an existing row path without adding columns; the wrapped path is passed
				/// unchanged to the base.
				/// </summary>
				internal PathToWorkOrderTemplateRow(Dalsavik.Libraries.DBILibrary.DBI_PathToRow p) : base(p) { }
				[Dalsavik.Libraries.Translation.Invariant]
				public partial class FAccessor {
					/// <summary>
					/// Points at the row whose cache fields this accessor fills. Because it is
					/// readonly, the accessor stays bound to one row path.
					/// </summary>
					private readonly dsMB.PathClass.PathToWorkOrderTemplateRow _BasePath;
					public FAccessor(dsMB.PathClass.PathToWorkOrderTemplateRow basePath) {
						this._BasePath = basePath;
					}
					public dsMB.PathClass.PathToField Id { get { if (this._BasePath._Id == null) return (this._BasePath._Id = new dsMB.PathClass.PathToField(this._BasePath, dsMB.Schema.T.WorkOrderTemplate.F.Id)); else return this._BasePath._Id; } }
					public dsMB.PathClass.PathToField Code { get { if (this._BasePath._Code == null) return (this._BasePath._Code = new dsMB.PathClass.PathToField(this._BasePath, dsMB.Schema.T.WorkOrderTemplate.F.Code)); else return this._BasePath._Code; } }
					public dsMB.PathClass.PathToField Hidden { get { if (this._BasePath._Hidden == null) return (this._BasePath._Hidden = new dsMB.PathClass.PathToField(this._BasePath, dsMB.Schema.T.WorkOrderTemplate.F.Hidden)); else return this._BasePath._Hidden; } }
					/// <summary>
					/// Example: F.ContainingWorkOrderTemplateID.F.Code reaches the Code of the
					/// containing template, and that Code path is cached on the containing
					/// template's row path, not on this one.
					/// </summary>
					public dsMB.PathClass.PathToWorkOrderTemplateLink ContainingWorkOrderTemplateID { get { if (this._BasePath._ContainingWorkOrderTemplateID == null) return (this._BasePath._ContainingWorkOrderTemplateID = new dsMB.PathClass.PathToWorkOrderTemplateLink(this._BasePath, dsMB.Schema.T.WorkOrderTemplate.F.ContainingWorkOrderTemplateID)); else return this._BasePath._ContainingWorkOrderTemplateID; } }
					public dsMB.PathClass.PathToField Desc { get { if (this._BasePath._Desc == null) return (this._BasePath._Desc = new dsMB.PathClass.PathToField(this._BasePath, dsMB.Schema.T.WorkOrderTemplate.F.Desc)); else return this._BasePath._Desc; } }
					public dsMB.PathClass.PathToField Comment { get { if (this._BasePath._Comment == null) return (this._BasePath._Comment = new dsMB.PathClass.PathToField(this._BasePath, dsMB.Schema.T.WorkOrderTemplate.F.Comment)); else return this._BasePath._Comment; } }
					public dsMB.PathClass.PathToField Subject { get { if (this._BasePath._Subject == null) return (this._BasePath._Subject = new dsMB.PathClass.PathToField(this._BasePath, dsMB.Schema.T.WorkOrderTemplate.F.Subject)); else return this._BasePath._Subject; } }
					public dsMB.PathClass.PathToField Description { get { if (this._BasePath._Description == null) return (this._BasePath._Description = new dsMB.PathClass.PathToField(this._BasePath, dsMB.Schema.T.WorkOrderTemplate.F.Description)); else return this._BasePath._Description; } }
					public dsMB.PathClass.PathToField ClosingComment { get { if (this._BasePath._ClosingComment == null) return (this._BasePath._ClosingComment = new dsMB.PathClass.PathToField(this._BasePath, dsMB.Schema.T.WorkOrderTemplate.F.ClosingComment)); else return this._BasePath._ClosingComment; } }
					/// <summary>
					/// Returns a link, so the expense model's own columns can be reached with .F.
					/// </summary>
					public dsMB.PathClass.PathToWorkOrderExpenseModelLink WorkOrderExpenseModelID { get { if (this._BasePath._WorkOrderExpenseModelID == null) return (this._BasePath._WorkOrderExpenseModelID = new dsMB.PathClass.PathToWorkOrderExpenseModelLink(this._BasePath, dsMB.Schema.T.WorkOrderTemplate.F.WorkOrderExpenseModelID)); else return this._BasePath._WorkOrderExpenseModelID; } }
					public dsMB.PathClass.PathToWorkCategoryLink WorkCategoryID { get { if (this._BasePath._WorkCategoryID == null) return (this._BasePath._WorkCategoryID = new dsMB.PathClass.PathToWorkCategoryLink(this._BasePath, dsMB.Schema.T.WorkOrderTemplate.F.WorkCategoryID)); else return this._BasePath._WorkCategoryID; } }
					/// <summary>
					/// Built on the first read, like the WorkCategoryID link above. Later reads
					/// return the stored link from the row path.
					/// </summary>
					public dsMB.PathClass.PathToAccessCodeLink AccessCodeID { get { if (this._BasePath._AccessCodeID == null) return (this._BasePath._AccessCodeID = new dsMB.PathClass.PathToAccessCodeLink(this._BasePath, dsMB.Schema.T.WorkOrderTemplate.F.AccessCodeID)); else return this._BasePath._AccessCodeID; } }
				}
			}
		}
	}
}
