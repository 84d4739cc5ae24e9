/*
 * Provides typed, chainable column paths for four tables: AccountingTransactionVariants,
 * ActualItem, ActualLaborInside and ActualLaborOutsideNonPO. Each table has up to three parts. The
 * row path's FAccessor hands out one cached path per column. The link path stands for a
 * foreign-key column and continues into the referenced row's fields through F. A LinkTo class
 * builds row paths by following a referencing path through a linkage column. Field paths are
 * created lazily on first read and stored in fields of the row path, so repeated reads through any
 * accessor return the same object.
 */
using Dalsavik.Libraries;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.Database.Layout;
using Dalsavik.Libraries.XAF.Database.Service;

namespace Dalsavik.TelvaLix.Database
{
	public partial class dsMB : XAFDataSet
	{
		public partial class PathClass
		{
			public partial class PathToAccountingTransactionVariantsRow : DBI_PathToRow {
				/// <summary>
				/// The (table, columns) overload is the one
				/// PathToAccountingTransactionVariantsLink.NewPathToRow calls. The DBI_PathToRow
				/// overload wraps the result of PathThroughLinkage in
				/// LinkToAccountingTransactionVariants.
				/// </summary>
				internal PathToAccountingTransactionVariantsRow(DBI_Table t, DBI_Column[] cols) : base(t, cols) {}
				internal PathToAccountingTransactionVariantsRow(DBI_Table t) : base(t) {}
				internal PathToAccountingTransactionVariantsRow(DBI_PathToRow p) : base(p) {}

				/// <summary>
				/// Keeps no cache of its own. Each getter reads and writes a backing field on
				/// _BasePath, so two FAccessor instances over the same row path return identical
				/// path objects.
				/// </summary>
				[Invariant]
				public class FAccessor
				{
					private readonly PathToAccountingTransactionVariantsRow _BasePath;
					public FAccessor(PathToAccountingTransactionVariantsRow basePath) {
						_BasePath = basePath;
					}
					/// <summary>
					/// On the first read the field is null and a PathToField for the Id column is
					/// built with this row path as its root. Later reads return that stored
					/// instance.
					/// </summary>
					public PathClass.PathToField Id {
						get {
							if (_BasePath._Id == null)
								_BasePath._Id = new PathToField(_BasePath, Schema.T.AccountingTransactionVariants.F.Id);
							return _BasePath._Id;
						}
					}
					/// <summary>
					/// Returns a link path rather than a plain field, so a caller can continue with
					/// .F to reach columns of the referenced accounting transaction row.
					/// </summary>
					public PathClass.PathToAccountingTransactionLink AccountingTransactionID {
						get {
							if (_BasePath._AccountingTransactionID == null)
								_BasePath._AccountingTransactionID = new PathToAccountingTransactionLink(_BasePath, Schema.T.AccountingTransactionVariants.F.AccountingTransactionID);
							return _BasePath._AccountingTransactionID;
						}
					}
					public PathClass.PathToField FromReference {
						get {
							if (_BasePath._FromReference == null)
								_BasePath._FromReference = new PathToField(_BasePath, Schema.T.AccountingTransactionVariants.F.FromReference);
							return _BasePath._FromReference;
						}
					}
					public PathClass.PathToField ReasonReference {
						get {
							if (_BasePath._ReasonReference == null)
								_BasePath._ReasonReference = new PathToField(_BasePath, Schema.T.AccountingTransactionVariants.F.ReasonReference);
							return _BasePath._ReasonReference;
						}
					}
					public PathClass.PathToField ToReference {
						get {
							if (_BasePath._ToReference == null)
								_BasePath._ToReference = new PathToField(_BasePath, Schema.T.AccountingTransactionVariants.F.ToReference);
							return _BasePath._ToReference;
						}
					}
					public PathClass.PathToField TransactionType {
						get {
							if (_BasePath._TransactionType == null)
								_BasePath._TransactionType = new PathToField(_BasePath, Schema.T.AccountingTransactionVariants.F.TransactionType);
							return _BasePath._TransactionType;
						}
					}
					public PathClass.PathToField IsCorrection {
						get {
							if (_BasePath._IsCorrection == null)
								_BasePath._IsCorrection = new PathToField(_BasePath, Schema.T.AccountingTransactionVariants.F.IsCorrection);
							return _BasePath._IsCorrection;
						}
					}
					/// <summary>
					/// A link-typed column like AccountingTransactionID, so paths can be extended
					/// into the referenced demand row.
					/// </summary>
					public PathClass.PathToDemandLink DemandID {
						get {
							if (_BasePath._DemandID == null)
								_BasePath._DemandID = new PathToDemandLink(_BasePath, Schema.T.AccountingTransactionVariants.F.DemandID);
							return _BasePath._DemandID;
						}
					}
					/// <summary>
					/// Same lazy pattern, producing a link that can be followed into the referenced
					/// PO line row.
					/// </summary>
					public PathClass.PathToPOLineLink POLineID {
						get {
							if (_BasePath._POLineID == null)
								_BasePath._POLineID = new PathToPOLineLink(_BasePath, Schema.T.AccountingTransactionVariants.F.POLineID);
							return _BasePath._POLineID;
						}
					}
				}
			}

			/// <summary>
			/// A path ending at the foreign-key column that points to an
			/// AccountingTransactionVariants row. F, PathToReferencedRow and NewPathToRow let
			/// callers treat it both as a column and as the row it references.
			/// </summary>
			[Invariant]
			public class PathToAccountingTransactionVariantsLink : DBI_Path {
				/// <summary>
				/// Null until L is first read.
				/// </summary>
				private LAccessor _L;

				/// <summary>
				/// Created on first read and kept, so every read of L on this link returns the same
				/// LAccessor.
				/// </summary>
				public LAccessor L {
					get {
						if (_L == null) {
							_L = new LAccessor(this);
						}
						return _L;
					}
				}
				/// <summary>
				/// Shorthand for following the link: link.F.Id yields the same object as
				/// link.PathToReferencedRow.F.Id, because the row path caches its field paths.
				/// </summary>
				public new PathToAccountingTransactionVariantsRow.FAccessor F {
					get {
						return PathToReferencedRow.F;
					}
				}
				/// <summary>
				/// Narrows the base property to the concrete row type. The cast expects the
				/// referenced row object to be a PathToAccountingTransactionVariantsRow, which is
				/// the type NewPathToRow below creates.
				/// </summary>
				public new PathToAccountingTransactionVariantsRow PathToReferencedRow {
					get {
						return (PathToAccountingTransactionVariantsRow) base.PathToReferencedRow;
					}
				}
				/// <summary>
				/// rootPath is the row path that owns column c, and c is the foreign-key column
				/// this link follows. Only the FAccessor getters of other row paths construct these
				/// links.
				/// </summary>
				internal PathToAccountingTransactionVariantsLink(DBI_PathToRow rootPath, DBI_Column c) : base(rootPath, c) {
				}
				/// <summary>
				/// Factory override that makes the row path built for this link strongly typed,
				/// which the cast in PathToReferencedRow depends on.
				/// </summary>
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
					return new PathToAccountingTransactionVariantsRow(rootTableSchema, columns);
				}
			}
			/// <summary>
			/// Builds both row paths eagerly in the constructor, unlike the lazy accessors. Each
			/// field follows referencing_path through linkage on a different
			/// AccountingTransactionVariants column, Id or AccountingTransactionID.
			/// </summary>
			public class LinkToAccountingTransactionVariants {
				public readonly PathToAccountingTransactionVariantsRow Id;
				public readonly PathToAccountingTransactionVariantsRow AccountingTransactionID;
				public LinkToAccountingTransactionVariants(DBI_Path referencing_path) {
					Id = new PathToAccountingTransactionVariantsRow(referencing_path.PathThroughLinkage(Schema.T.AccountingTransactionVariants.F.Id));
					AccountingTransactionID = new PathToAccountingTransactionVariantsRow(referencing_path.PathThroughLinkage(Schema.T.AccountingTransactionVariants.F.AccountingTransactionID));
				}
			}

			/// <summary>
			/// Row path for ActualItem. The private fields below are the cache that FAccessor
			/// fills, each starting null and being set at most once by its getter.
			/// </summary>
			[Invariant]
			public class PathToActualItemRow : DBI_PathToRow {
				internal PathToActualItemRow(DBI_Table t, DBI_Column[] cols) : base(t, cols) {}
				internal PathToActualItemRow(DBI_Table t) : base(t) {}
				internal PathToActualItemRow(DBI_PathToRow p) : base(p) {}
				/// <summary>
				/// Backing store for F, created on first access.
				/// </summary>
				private FAccessor _F;
				/// <summary>
				/// Cached column paths. Each is assigned only inside the matching FAccessor getter
				/// and then reused.
				/// </summary>
				private PathToField _Id;
				private dsMB.PathClass.PathToAccountingTransactionLink _AccountingTransactionID;
				private dsMB.PathClass.PathToDemandItemLink _DemandItemID;
				private PathToField _Quantity;
				/// <summary>
				/// Typed as a link to the same table, so a correction path leads to another
				/// ActualItem row path.
				/// </summary>
				private dsMB.PathClass.PathToActualItemLink _CorrectionID;
				private PathToField _CorrectedQuantity;
				private PathToField _CorrectedCost;
				private PathToField _TotalQuantity;
				private PathToField _TotalCost;

				/// <summary>
				/// Lazily created accessor. All field reads go through it, and it stores their
				/// results back into this row path.
				/// </summary>
				public FAccessor F {
					get {
						if (_F == null)
							_F = new FAccessor(this);
						return _F;
					}
				}

				[Invariant]
				public class FAccessor
				{
					/// <summary>
					/// The row path whose cache fields this accessor fills.
					/// </summary>
					private readonly PathToActualItemRow _BasePath;
					public FAccessor(PathToActualItemRow basePath) {
						_BasePath = basePath;
					}
					public PathClass.PathToField Id {
						get {
							if (_BasePath._Id == null)
								_BasePath._Id = new PathToField(_BasePath, Schema.T.ActualItem.F.Id);
							return _BasePath._Id;
						}
					}
					/// <summary>
					/// Link into the accounting transaction row, built on first read with this row
					/// path as its root.
					/// </summary>
					public PathClass.PathToAccountingTransactionLink AccountingTransactionID {
						get {
							if (_BasePath._AccountingTransactionID == null)
								_BasePath._AccountingTransactionID = new PathToAccountingTransactionLink(_BasePath, Schema.T.ActualItem.F.AccountingTransactionID);
							return _BasePath._AccountingTransactionID;
						}
					}
					/// <summary>
					/// Link to the demand item column. A caller can follow it with .F into the
					/// demand item's own fields.
					/// </summary>
					public PathClass.PathToDemandItemLink DemandItemID {
						get {
							if (_BasePath._DemandItemID == null)
								_BasePath._DemandItemID = new PathToDemandItemLink(_BasePath, Schema.T.ActualItem.F.DemandItemID);
							return _BasePath._DemandItemID;
						}
					}
					/// <summary>
					/// Plain column path, cached after the first read like the others.
					/// </summary>
					public PathClass.PathToField Quantity {
						get {
							if (_BasePath._Quantity == null)
								_BasePath._Quantity = new PathToField(_BasePath, Schema.T.ActualItem.F.Quantity);
							return _BasePath._Quantity;
						}
					}
					/// <summary>
					/// Self-referencing link: item.F.CorrectionID.F.Quantity walks from one
					/// ActualItem row to the ActualItem row named by CorrectionID and reads its
					/// Quantity. Each hop creates its own row path with its own cache.
					/// </summary>
					public PathClass.PathToActualItemLink CorrectionID {
						get {
							if (_BasePath._CorrectionID == null)
								_BasePath._CorrectionID = new PathToActualItemLink(_BasePath, Schema.T.ActualItem.F.CorrectionID);
							return _BasePath._CorrectionID;
						}
					}
					/// <summary>
					/// CorrectedQuantity and CorrectedCost are separate columns from Quantity, each
					/// with its own cached path.
					/// </summary>
					public PathClass.PathToField CorrectedQuantity {
						get {
							if (_BasePath._CorrectedQuantity == null)
								_BasePath._CorrectedQuantity = new PathToField(_BasePath, Schema.T.ActualItem.F.CorrectedQuantity);
							return _BasePath._CorrectedQuantity;
						}
					}
					public PathClass.PathToField CorrectedCost {
						get {
							if (_BasePath._CorrectedCost == null)
								_BasePath._CorrectedCost = new PathToField(_BasePath, Schema.T.ActualItem.F.CorrectedCost);
							return _BasePath._CorrectedCost;
						}
					}
					/// <summary>
					/// Of the row paths here, only ActualItem also exposes TotalQuantity and
					/// TotalCost.
					/// </summary>
					public PathClass.PathToField TotalQuantity {
						get {
							if (_BasePath._TotalQuantity == null)
								_BasePath._TotalQuantity = new PathToField(_BasePath, Schema.T.ActualItem.F.TotalQuantity);
							return _BasePath._TotalQuantity;
						}
					}
					public PathClass.PathToField TotalCost {
						get {
							if (_BasePath._TotalCost == null)
								_BasePath._TotalCost = new PathToField(_BasePath, Schema.T.ActualItem.F.TotalCost);
							return _BasePath._TotalCost;
						}
					}
				}
			}

			/// <summary>
			/// Link path to an ActualItem row, built to the same pattern as the other link classes
			/// in this document. F forwards to the referenced row's accessor.
			/// </summary>
			[Invariant]
			public class PathToActualItemLink : DBI_Path {
				private LAccessor _L;

				/// <summary>
				/// One LAccessor per link instance, made on first use.
				/// </summary>
				public LAccessor L {
					get {
						if (_L == null) {
							_L = new LAccessor(this);
						}
						return _L;
					}
				}
				/// <summary>
				/// Equivalent to PathToReferencedRow.F, so link.F.TotalCost reaches the referenced
				/// item's TotalCost column.
				/// </summary>
				public new PathToActualItemRow.FAccessor F {
					get {
						return PathToReferencedRow.F;
					}
				}
				/// <summary>
				/// Relies on NewPathToRow below producing a PathToActualItemRow for the cast to
				/// succeed.
				/// </summary>
				public new PathToActualItemRow PathToReferencedRow {
					get {
						return (PathToActualItemRow) base.PathToReferencedRow;
					}
				}
				internal PathToActualItemLink(DBI_PathToRow rootPath, DBI_Column c) : base(rootPath, c) {
				}
				/// <summary>
				/// Supplies the concrete row type for paths that pass through this link.
				/// </summary>
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
					return new PathToActualItemRow(rootTableSchema, columns);
				}
			}
			/// <summary>
			/// Holds a single row path, reached by following referencing_path through the
			/// ActualItem Id column.
			/// </summary>
			public class LinkToActualItem {
				public readonly PathToActualItemRow Id;
				public LinkToActualItem(DBI_Path referencing_path) {
					Id = new PathToActualItemRow(referencing_path.PathThroughLinkage(Schema.T.ActualItem.F.Id));
				}
			}

			/// <summary>
			/// Row path for ActualLaborInside. The layout matches ActualItem, without the total
			/// columns and with a demand link to inside labor.
			/// </summary>
			[Invariant]
			public class PathToActualLaborInsideRow : DBI_PathToRow {
				internal PathToActualLaborInsideRow(DBI_Table t, DBI_Column[] cols) : base(t, cols) {}
				internal PathToActualLaborInsideRow(DBI_Table t) : base(t) {}
				internal PathToActualLaborInsideRow(DBI_PathToRow p) : base(p) {}
				/// <summary>
				/// Null until F is read, then fixed for the lifetime of this row path.
				/// </summary>
				private FAccessor _F;
				private PathToField _Id;
				private dsMB.PathClass.PathToAccountingTransactionLink _AccountingTransactionID;
				private dsMB.PathClass.PathToDemandLaborInsideLink _DemandLaborInsideID;
				private PathToField _Quantity;
				private dsMB.PathClass.PathToActualLaborInsideLink _CorrectionID;
				private PathToField _CorrectedQuantity;
				private PathToField _CorrectedCost;

				/// <summary>
				/// Each read after the first returns the same accessor, which writes into the cache
				/// fields above.
				/// </summary>
				public FAccessor F {
					get {
						if (_F == null)
							_F = new FAccessor(this);
						return _F;
					}
				}

				[Invariant]
				public class FAccessor
				{
					private readonly PathToActualLaborInsideRow _BasePath;
					public FAccessor(PathToActualLaborInsideRow basePath) {
						_BasePath = basePath;
					}
					public PathClass.PathToField Id {
						get {
							if (_BasePath._Id == null)
								_BasePath._Id = new PathToField(_BasePath, Schema.T.ActualLaborInside.F.Id);
							return _BasePath._Id;
						}
					}
					/// <summary>
					/// Built on first read, with the ActualLaborInside AccountingTransactionID
					/// column as the link column.
					/// </summary>
					public PathClass.PathToAccountingTransactionLink AccountingTransactionID {
						get {
							if (_BasePath._AccountingTransactionID == null)
								_BasePath._AccountingTransactionID = new PathToAccountingTransactionLink(_BasePath, Schema.T.ActualLaborInside.F.AccountingTransactionID);
							return _BasePath._AccountingTransactionID;
						}
					}
					/// <summary>
					/// Link whose referenced row is a DemandLaborInside row path, so .F continues
					/// into that table's columns.
					/// </summary>
					public PathClass.PathToDemandLaborInsideLink DemandLaborInsideID {
						get {
							if (_BasePath._DemandLaborInsideID == null)
								_BasePath._DemandLaborInsideID = new PathToDemandLaborInsideLink(_BasePath, Schema.T.ActualLaborInside.F.DemandLaborInsideID);
							return _BasePath._DemandLaborInsideID;
						}
					}
					public PathClass.PathToField Quantity {
						get {
							if (_BasePath._Quantity == null)
								_BasePath._Quantity = new PathToField(_BasePath, Schema.T.ActualLaborInside.F.Quantity);
							return _BasePath._Quantity;
						}
					}
					/// <summary>
					/// Links back to this same table, so corrections can be chained as paths, such
					/// as a.F.CorrectionID.F.CorrectedCost.
					/// </summary>
					public PathClass.PathToActualLaborInsideLink CorrectionID {
						get {
							if (_BasePath._CorrectionID == null)
								_BasePath._CorrectionID = new PathToActualLaborInsideLink(_BasePath, Schema.T.ActualLaborInside.F.CorrectionID);
							return _BasePath._CorrectionID;
						}
					}
					public PathClass.PathToField CorrectedQuantity {
						get {
							if (_BasePath._CorrectedQuantity == null)
								_BasePath._CorrectedQuantity = new PathToField(_BasePath, Schema.T.ActualLaborInside.F.CorrectedQuantity);
							return _BasePath._CorrectedQuantity;
						}
					}
					public PathClass.PathToField CorrectedCost {
						get {
							if (_BasePath._CorrectedCost == null)
								_BasePath._CorrectedCost = new PathToField(_BasePath, Schema.T.ActualLaborInside.F.CorrectedCost);
							return _BasePath._CorrectedCost;
						}
					}
				}
			}

			/// <summary>
			/// Link path whose referenced row is typed as PathToActualLaborInsideRow. This is the
			/// type the CorrectionID getter above returns.
			/// </summary>
			[Invariant]
			public class PathToActualLaborInsideLink : DBI_Path {
				private LAccessor _L;

				/// <summary>
				/// Lazy, single instance per link.
				/// </summary>
				public LAccessor L {
					get {
						if (_L == null) {
							_L = new LAccessor(this);
						}
						return _L;
					}
				}
				/// <summary>
				/// Forwards to the referenced row's cached accessor, so no new field paths are
				/// created beyond those the row already caches.
				/// </summary>
				public new PathToActualLaborInsideRow.FAccessor F {
					get {
						return PathToReferencedRow.F;
					}
				}
				public new PathToActualLaborInsideRow PathToReferencedRow {
					get {
						return (PathToActualLaborInsideRow) base.PathToReferencedRow;
					}
				}
				internal PathToActualLaborInsideLink(DBI_PathToRow rootPath, DBI_Column c) : base(rootPath, c) {
				}
				/// <summary>
				/// Makes PathToReferencedRow's cast valid by creating the matching row type.
				/// </summary>
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
					return new PathToActualLaborInsideRow(rootTableSchema, columns);
				}
			}
			/// <summary>
			/// Wraps the path produced by following referencing_path through the ActualLaborInside
			/// Id column.
			/// </summary>
			public class LinkToActualLaborInside {
				public readonly PathToActualLaborInsideRow Id;
				public LinkToActualLaborInside(DBI_Path referencing_path) {
					Id = new PathToActualLaborInsideRow(referencing_path.PathThroughLinkage(Schema.T.ActualLaborInside.F.Id));
				}
			}

			/// <summary>
			/// Row path for ActualLaborOutsideNonPO. Compared with ActualLaborInside, it links to
			/// DemandLaborOutside instead of DemandLaborInside and adds a VendorID link.
			/// </summary>
			[Invariant]
			public class PathToActualLaborOutsideNonPORow : DBI_PathToRow {
				internal PathToActualLaborOutsideNonPORow(DBI_Table t, DBI_Column[] cols) : base(t, cols) {}
				internal PathToActualLaborOutsideNonPORow(DBI_Table t) : base(t) {}
				internal PathToActualLaborOutsideNonPORow(DBI_PathToRow p) : base(p) {}
				/// <summary>
				/// Accessor cache, filled on first read of F.
				/// </summary>
				private FAccessor _F;
				private PathToField _Id;
				private dsMB.PathClass.PathToAccountingTransactionLink _AccountingTransactionID;
				/// <summary>
				/// Cached link paths for the outside-labor demand and the vendor. Both stay null
				/// until their getters are first read.
				/// </summary>
				private dsMB.PathClass.PathToDemandLaborOutsideLink _DemandLaborOutsideID;
				private dsMB.PathClass.PathToVendorLink _VendorID;
				private PathToField _Quantity;
				private dsMB.PathClass.PathToActualLaborOutsideNonPOLink _CorrectionID;
				private PathToField _CorrectedQuantity;
				private PathToField _CorrectedCost;

				/// <summary>
				/// Created once per row path, so all field paths reached through F share this row
				/// path's cache.
				/// </summary>
				public FAccessor F {
					get {
						if (_F == null)
							_F = new FAccessor(this);
						return _F;
					}
				}

				[Invariant]
				public class FAccessor
				{
					private readonly PathToActualLaborOutsideNonPORow _BasePath;
					public FAccessor(PathToActualLaborOutsideNonPORow basePath) {
						_BasePath = basePath;
					}
					public PathClass.PathToField Id {
						get {
							if (_BasePath._Id == null)
								_BasePath._Id = new PathToField(_BasePath, Schema.T.ActualLaborOutsideNonPO.F.Id);
							return _BasePath._Id;
						}
					}
					public PathClass.PathToAccountingTransactionLink AccountingTransactionID {
						get {
							if (_BasePath._AccountingTransactionID == null)
								_BasePath._AccountingTransactionID = new PathToAccountingTransactionLink(_BasePath, Schema.T.ActualLaborOutsideNonPO.F.AccountingTransactionID);
							return _BasePath._AccountingTransactionID;
						}
					}
					/// <summary>
					/// Link column into the outside-labor demand row. This is the difference in
					/// demand target from the inside-labor row path.
					/// </summary>
					public PathClass.PathToDemandLaborOutsideLink DemandLaborOutsideID {
						get {
							if (_BasePath._DemandLaborOutsideID == null)
								_BasePath._DemandLaborOutsideID = new PathToDemandLaborOutsideLink(_BasePath, Schema.T.ActualLaborOutsideNonPO.F.DemandLaborOutsideID);
							return _BasePath._DemandLaborOutsideID;
						}
					}
					/// <summary>
					/// Only this row type here carries a vendor link. Following it with .F reaches
					/// the vendor row's columns.
					/// </summary>
					public PathClass.PathToVendorLink VendorID {
						get {
							if (_BasePath._VendorID == null)
								_BasePath._VendorID = new PathToVendorLink(_BasePath, Schema.T.ActualLaborOutsideNonPO.F.VendorID);
							return _BasePath._VendorID;
						}
					}
					public PathClass.PathToField Quantity {
						get {
							if (_BasePath._Quantity == null)
								_BasePath._Quantity = new PathToField(_BasePath, Schema.T.ActualLaborOutsideNonPO.F.Quantity);
							return _BasePath._Quantity;
						}
					}
					/// <summary>
					/// Self-link to ActualLaborOutsideNonPO, which allows chains through correction
					/// rows like those on the other actual row paths.
					/// </summary>
					public PathClass.PathToActualLaborOutsideNonPOLink CorrectionID {
						get {
							if (_BasePath._CorrectionID == null)
								_BasePath._CorrectionID = new PathToActualLaborOutsideNonPOLink(_BasePath, Schema.T.ActualLaborOutsideNonPO.F.CorrectionID);
							return _BasePath._CorrectionID;
						}
					}
					public PathClass.PathToField CorrectedQuantity {
						get {
							if (_BasePath._CorrectedQuantity == null)
								_BasePath._CorrectedQuantity = new PathToField(_BasePath, Schema.T.ActualLaborOutsideNonPO.F.CorrectedQuantity);
							return _BasePath._CorrectedQuantity;
						}
					}
					public PathClass.PathToField CorrectedCost {
						get {
							if (_BasePath._CorrectedCost == null)
								_BasePath._CorrectedCost = new PathToField(_BasePath, Schema.T.ActualLaborOutsideNonPO.F.CorrectedCost);
							return _BasePath._CorrectedCost;
						}
					}
				}
			}

			/// <summary>
			/// Link path for columns that reference ActualLaborOutsideNonPO rows, such as
			/// CorrectionID above.
			/// </summary>
			[Invariant]
			public class PathToActualLaborOutsideNonPOLink : DBI_Path {
				private LAccessor _L;

				/// <summary>
				/// Made on first read and reused afterwards.
				/// </summary>
				public LAccessor L {
					get {
						if (_L == null) {
							_L = new LAccessor(this);
						}
						return _L;
					}
				}
				/// <summary>
				/// Shorthand for PathToReferencedRow.F, so link.F.VendorID reaches the referenced
				/// row's vendor link.
				/// </summary>
				public new PathToActualLaborOutsideNonPORow.FAccessor F {
					get {
						return PathToReferencedRow.F;
					}
				}
				/// <summary>
				/// The cast depends on NewPathToRow below returning the matching row type.
				/// </summary>
				public new PathToActualLaborOutsideNonPORow PathToReferencedRow {
					get {
						return (PathToActualLaborOutsideNonPORow) base.PathToReferencedRow;
					}
				}
				internal PathToActualLaborOutsideNonPOLink(DBI_PathToRow rootPath, DBI_Column c) : base(rootPath, c) {
				}
				/// <summary>
				/// Produces the typed row path for anything reached through this link.
				/// </summary>
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
					return new PathToActualLaborOutsideNonPORow(rootTableSchema, columns);
				}
			}
			/// <summary>
			/// Single eager row path, obtained by following referencing_path through the
			/// ActualLaborOutsideNonPO Id column.
			/// </summary>
			public class LinkToActualLaborOutsideNonPO {
				public readonly PathToActualLaborOutsideNonPORow Id;
				public LinkToActualLaborOutsideNonPO(DBI_Path referencing_path) {
					Id = new PathToActualLaborOutsideNonPORow(referencing_path.PathThroughLinkage(Schema.T.ActualLaborOutsideNonPO.F.Id));
				}
			}
		}
	}
}
