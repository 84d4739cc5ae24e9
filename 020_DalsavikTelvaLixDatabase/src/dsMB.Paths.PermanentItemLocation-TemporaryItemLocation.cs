/*
 * Builds typed, lazily created path objects over several database tables (actual, relative and
 * temporary item locations, and item prices) so that other code can name a column, or step through
 * a foreign key into another table, with compile-time types. Each PathToXRow stands for a path
 * ending at a row of one table, and its nested FAccessor hands out one cached path object per
 * column. Each PathToXLink stands for a foreign-key column and reaches the referenced row's
 * columns through its F property. Each LinkToX wraps an existing referencing path, runs it through
 * one or more key columns of the target table, and exposes the results as row paths.
 */
namespace Dalsavik.TelvaLix.Database {
	partial class dsMB {
		partial class PathClass {
			/// <summary>
			/// Starts from a path that references a PermanentItemLocation and builds one row path
			/// for each of the three columns Id, ActualItemLocationID and ExternalTag.
			/// </summary>
			public class LinkToPermanentItemLocation {
				/// <summary>
				/// The three fields are readonly and are filled only by the constructor, so each
				/// instance keeps the same three row paths for its whole lifetime.
				/// </summary>
				public readonly dsMB.PathClass.PathToPermanentItemLocationRow Id;
				public readonly dsMB.PathClass.PathToPermanentItemLocationRow ActualItemLocationID;
				public readonly dsMB.PathClass.PathToPermanentItemLocationRow ExternalTag;
				/// <summary>
				/// For each column the referencing path is passed through PathThroughLinkage with
				/// that column's schema definition, and the result becomes a
				/// PathToPermanentItemLocationRow through that type's constructor taking an
				/// existing DBI_PathToRow.
				/// </summary>
				public LinkToPermanentItemLocation(Dalsavik.Libraries.DBILibrary.DBI_Path referencing_path) {
					Id = new dsMB.PathClass.PathToPermanentItemLocationRow(referencing_path.PathThroughLinkage(Dalsavik.TelvaLix.Database.dsMB.Schema.T.PermanentItemLocation.F.Id));
					ActualItemLocationID = new dsMB.PathClass.PathToPermanentItemLocationRow(referencing_path.PathThroughLinkage(Dalsavik.TelvaLix.Database.dsMB.Schema.T.PermanentItemLocation.F.ActualItemLocationID));
					ExternalTag = new dsMB.PathClass.PathToPermanentItemLocationRow(referencing_path.PathThroughLinkage(Dalsavik.TelvaLix.Database.dsMB.Schema.T.PermanentItemLocation.F.ExternalTag));
				}
			}

			#region "PathToActualItemLocationRow class and associated PathToActualItemLocationLink class"

			/// <summary>
			/// Path to a row of ActualItemLocation; its columns are reached only through F, which
			/// shares this object's private cache fields, so a column path is built at most once
			/// for each row-path instance.
			/// </summary>
			[Dalsavik.Libraries.Translation.Invariant]
			public class PathToActualItemLocationRow:Dalsavik.Libraries.DBILibrary.DBI_PathToRow {
				/// <summary>
				/// Holds no cache of its own and writes straight into the private fields of the row
				/// path it was built for; two accessors over the same row path therefore see the
				/// same cached objects.
				/// </summary>
				[Dalsavik.Libraries.Translation.Invariant]
				public class FAccessor {
					/// <summary>
					/// Set once by the constructor; every property below reads and fills the cache
					/// on this object.
					/// </summary>
					private readonly dsMB.PathClass.PathToActualItemLocationRow _BasePath;

					public FAccessor(dsMB.PathClass.PathToActualItemLocationRow basePath) {
						_BasePath = basePath;
					}
					/// <summary>
					/// Each property follows the same pattern: on the first call the field is null,
					/// so a PathToField is built from this row path and the column's schema entry
					/// and stored; later calls return that same instance. For example, calling
					/// row.F.Id twice gives the same object both times.
					/// </summary>
					public dsMB.PathClass.PathToField Id {
						get {
							if (_BasePath._Id == null) {
								_BasePath._Id = new dsMB.PathClass.PathToField(_BasePath, Dalsavik.TelvaLix.Database.dsMB.Schema.T.ActualItemLocation.F.Id);
							}
							return _BasePath._Id;
						}
					}
					/// <summary>
					/// A foreign-key column gets a typed link instead of a plain field, so a caller
					/// can chain further, for example row.F.ItemLocationID.F, to reach the columns
					/// of the referenced row.
					/// </summary>
					public dsMB.PathClass.PathToItemLocationLink ItemLocationID {
						get {
							if (_BasePath._ItemLocationID == null) {
								_BasePath._ItemLocationID = new dsMB.PathClass.PathToItemLocationLink(_BasePath, Dalsavik.TelvaLix.Database.dsMB.Schema.T.ActualItemLocation.F.ItemLocationID);
							}
							return _BasePath._ItemLocationID;
						}
					}
					/// <summary>
					/// Same lazy pattern as the other properties; the cost-center link is created
					/// on first use and kept in _CostCenterID.
					/// </summary>
					public dsMB.PathClass.PathToCostCenterLink CostCenterID {
						get {
							if (_BasePath._CostCenterID == null) {
								_BasePath._CostCenterID = new dsMB.PathClass.PathToCostCenterLink(_BasePath, Dalsavik.TelvaLix.Database.dsMB.Schema.T.ActualItemLocation.F.CostCenterID);
							}
							return _BasePath._CostCenterID;
						}
					}
					public dsMB.PathClass.PathToField EffectiveMinimum {
						get {
							if (_BasePath._EffectiveMinimum == null) {
								_BasePath._EffectiveMinimum = new dsMB.PathClass.PathToField(_BasePath, Dalsavik.TelvaLix.Database.dsMB.Schema.T.ActualItemLocation.F.EffectiveMinimum);
							}
							return _BasePath._EffectiveMinimum;
						}
					}
					public dsMB.PathClass.PathToField EffectiveMaximum {
						get {
							if (_BasePath._EffectiveMaximum == null) {
								_BasePath._EffectiveMaximum = new dsMB.PathClass.PathToField(_BasePath, Dalsavik.TelvaLix.Database.dsMB.Schema.T.ActualItemLocation.F.EffectiveMaximum);
							}
							return _BasePath._EffectiveMaximum;
						}
					}
					/// <summary>
					/// The stock columns (OnHand, OnOrder, OnReserve, Available, Shortage) are
					/// plain fields here; these paths only name the columns and do not compute
					/// their values.
					/// </summary>
					public dsMB.PathClass.PathToField OnHand {
						get {
							if (_BasePath._OnHand == null) {
								_BasePath._OnHand = new dsMB.PathClass.PathToField(_BasePath, Dalsavik.TelvaLix.Database.dsMB.Schema.T.ActualItemLocation.F.OnHand);
							}
							return _BasePath._OnHand;
						}
					}
					public dsMB.PathClass.PathToField OnOrder {
						get {
							if (_BasePath._OnOrder == null) {
								_BasePath._OnOrder = new dsMB.PathClass.PathToField(_BasePath, Dalsavik.TelvaLix.Database.dsMB.Schema.T.ActualItemLocation.F.OnOrder);
							}
							return _BasePath._OnOrder;
						}
					}
					public dsMB.PathClass.PathToField OnReserve {
						get {
							if (_BasePath._OnReserve == null) {
								_BasePath._OnReserve = new dsMB.PathClass.PathToField(_BasePath, Dalsavik.TelvaLix.Database.dsMB.Schema.T.ActualItemLocation.F.OnReserve);
							}
							return _BasePath._OnReserve;
						}
					}
					public dsMB.PathClass.PathToField Available {
						get {
							if (_BasePath._Available == null) {
								_BasePath._Available = new dsMB.PathClass.PathToField(_BasePath, Dalsavik.TelvaLix.Database.dsMB.Schema.T.ActualItemLocation.F.Available);
							}
							return _BasePath._Available;
						}
					}
					public dsMB.PathClass.PathToField Shortage {
						get {
							if (_BasePath._Shortage == null) {
								_BasePath._Shortage = new dsMB.PathClass.PathToField(_BasePath, Dalsavik.TelvaLix.Database.dsMB.Schema.T.ActualItemLocation.F.Shortage);
							}
							return _BasePath._Shortage;
						}
					}
					public dsMB.PathClass.PathToField UnitCost {
						get {
							if (_BasePath._UnitCost == null) {
								_BasePath._UnitCost = new dsMB.PathClass.PathToField(_BasePath, Dalsavik.TelvaLix.Database.dsMB.Schema.T.ActualItemLocation.F.UnitCost);
							}
							return _BasePath._UnitCost;
						}
					}
					public dsMB.PathClass.PathToField TotalCost {
						get {
							if (_BasePath._TotalCost == null) {
								_BasePath._TotalCost = new dsMB.PathClass.PathToField(_BasePath, Dalsavik.TelvaLix.Database.dsMB.Schema.T.ActualItemLocation.F.TotalCost);
							}
							return _BasePath._TotalCost;
						}
					}
					/// <summary>
					/// The key to the permanent location is exposed as a typed link, so paths can
					/// continue into PermanentItemLocation columns.
					/// </summary>
					public dsMB.PathClass.PathToPermanentItemLocationLink PermanentItemLocationID {
						get {
							if (_BasePath._PermanentItemLocationID == null) {
								_BasePath._PermanentItemLocationID = new dsMB.PathClass.PathToPermanentItemLocationLink(_BasePath, Dalsavik.TelvaLix.Database.dsMB.Schema.T.ActualItemLocation.F.PermanentItemLocationID);
							}
							return _BasePath._PermanentItemLocationID;
						}
					}
					/// <summary>
					/// TemporaryItemLocation in turn links back to ActualItemLocation through its
					/// ActualItemLocationID, so paths can loop between the two tables; building
					/// links on demand means only the steps a caller actually walks are created.
					/// </summary>
					public dsMB.PathClass.PathToTemporaryItemLocationLink TemporaryItemLocationID {
						get {
							if (_BasePath._TemporaryItemLocationID == null) {
								_BasePath._TemporaryItemLocationID = new dsMB.PathClass.PathToTemporaryItemLocationLink(_BasePath, Dalsavik.TelvaLix.Database.dsMB.Schema.T.ActualItemLocation.F.TemporaryItemLocationID);
							}
							return _BasePath._TemporaryItemLocationID;
						}
					}
				}

				/// <summary>
				/// Created on the first read of F and reused after that, so every caller of F on
				/// this row path shares one accessor.
				/// </summary>
				private FAccessor _F;
				public FAccessor F {
					get {
						if (_F == null) {
							_F = new FAccessor(this);
						}
						return _F;
					}
				}
				/// <summary>
				/// Cache slots read and written only by FAccessor; a null value means that column's
				/// path has not been requested yet.
				/// </summary>
				private dsMB.PathClass.PathToField _Id;
				private dsMB.PathClass.PathToItemLocationLink _ItemLocationID;
				private dsMB.PathClass.PathToCostCenterLink _CostCenterID;
				private dsMB.PathClass.PathToField _EffectiveMinimum;
				private dsMB.PathClass.PathToField _EffectiveMaximum;
				private dsMB.PathClass.PathToField _OnHand;
				private dsMB.PathClass.PathToField _OnOrder;
				private dsMB.PathClass.PathToField _OnReserve;
				private dsMB.PathClass.PathToField _Available;
				private dsMB.PathClass.PathToField _Shortage;
				private dsMB.PathClass.PathToField _UnitCost;
				private dsMB.PathClass.PathToField _TotalCost;
				private dsMB.PathClass.PathToPermanentItemLocationLink _PermanentItemLocationID;
				private dsMB.PathClass.PathToTemporaryItemLocationLink _TemporaryItemLocationID;
				/// <summary>
				/// Three ways to root the path: a table with a column array, a table alone, or an
				/// existing row path handed to the base; the last one is what the LinkTo classes
				/// use.
				/// </summary>
				internal PathToActualItemLocationRow(Dalsavik.Libraries.DBILibrary.DBI_Table t, Dalsavik.Libraries.DBILibrary.DBI_Column[] cols) : base(t, cols) { }
				internal PathToActualItemLocationRow(Dalsavik.Libraries.DBILibrary.DBI_Table t) : base(t) { }
				internal PathToActualItemLocationRow(Dalsavik.Libraries.DBILibrary.DBI_PathToRow p) : base(p) { }
			}

			/// <summary>
			/// Path through a foreign-key column that points at ActualItemLocation, built from the
			/// path it starts from and the referencing column.
			/// </summary>
			[Dalsavik.Libraries.Translation.Invariant]
			public class PathToActualItemLocationLink:Dalsavik.Libraries.DBILibrary.DBI_Path {
				/// <summary>
				/// L is created once from this link on first read and reused afterwards.
				/// </summary>
				private LAccessor _L;
				public LAccessor L {
					get {
						if (_L == null) {
							_L = new LAccessor(this);
						}
						return _L;
					}
				}
				/// <summary>
				/// Forwards to the referenced row's accessor, so link.F.OnHand returns the same
				/// cached object as link.PathToReferencedRow.F.OnHand.
				/// </summary>
				public dsMB.PathClass.PathToActualItemLocationRow.FAccessor F {
					get {
						return PathToReferencedRow.F;
					}
				}
				/// <summary>
				/// Hides the base property to return the concrete row type; the cast expects the
				/// base to give back a PathToActualItemLocationRow, which is the type NewPathToRow
				/// below creates for this link.
				/// </summary>
				public new dsMB.PathClass.PathToActualItemLocationRow PathToReferencedRow {
					get {
						return (dsMB.PathClass.PathToActualItemLocationRow)base.PathToReferencedRow;
					}
				}
				/// <summary>
				/// Internal, so these links are made by FAccessor properties in this assembly
				/// rather than by outside callers.
				/// </summary>
				internal PathToActualItemLocationLink(Dalsavik.Libraries.DBILibrary.DBI_PathToRow rootPath, Dalsavik.Libraries.DBILibrary.DBI_Column c) : base(rootPath, c) { }
				/// <summary>
				/// Override hook that creates the typed row path for the given root table and
				/// columns, so rows reached through this link expose the ActualItemLocation F
				/// accessor.
				/// </summary>
				protected override Dalsavik.Libraries.DBILibrary.DBI_PathToRow NewPathToRow(Dalsavik.Libraries.DBILibrary.DBI_Table rootTableSchema, Dalsavik.Libraries.DBILibrary.DBI_Column[] columns) {
					return new PathToActualItemLocationRow(rootTableSchema, columns);
				}
			}

			#endregion
			/// <summary>
			/// Same scheme as LinkToPermanentItemLocation, for the two ActualItemLocation columns
			/// Id and ItemLocationID.
			/// </summary>
			public class LinkToActualItemLocation {
				public readonly dsMB.PathClass.PathToActualItemLocationRow Id;
				public readonly dsMB.PathClass.PathToActualItemLocationRow ItemLocationID;
				/// <summary>
				/// Each column yields a separate row path; the two are built independently and
				/// share no cache.
				/// </summary>
				public LinkToActualItemLocation(Dalsavik.Libraries.DBILibrary.DBI_Path referencing_path) {
					Id = new dsMB.PathClass.PathToActualItemLocationRow(referencing_path.PathThroughLinkage(Dalsavik.TelvaLix.Database.dsMB.Schema.T.ActualItemLocation.F.Id));
					ItemLocationID = new dsMB.PathClass.PathToActualItemLocationRow(referencing_path.PathThroughLinkage(Dalsavik.TelvaLix.Database.dsMB.Schema.T.ActualItemLocation.F.ItemLocationID));
				}
			}

			#region "PathToRelativeLocationRow class and associated PathToRelativeLocationLink class"

			/// <summary>
			/// Path to a RelativeLocation row, following the same lazy, per-instance caching as the
			/// other row-path classes.
			/// </summary>
			[Dalsavik.Libraries.Translation.Invariant]
			public class PathToRelativeLocationRow:Dalsavik.Libraries.DBILibrary.DBI_PathToRow {
				[Dalsavik.Libraries.Translation.Invariant]
				public class FAccessor {
					private readonly dsMB.PathClass.PathToRelativeLocationRow _BasePath;

					public FAccessor(dsMB.PathClass.PathToRelativeLocationRow basePath) {
						_BasePath = basePath;
					}
					public dsMB.PathClass.PathToField Id {
						get {
							if (_BasePath._Id == null) {
								_BasePath._Id = new dsMB.PathClass.PathToField(_BasePath, Dalsavik.TelvaLix.Database.dsMB.Schema.T.RelativeLocation.F.Id);
							}
							return _BasePath._Id;
						}
					}
					/// <summary>
					/// ContainingLocationID and LocationID both produce PathToLocationLink, but
					/// from different columns and into different cache fields, so they are never
					/// the same object.
					/// </summary>
					public dsMB.PathClass.PathToLocationLink ContainingLocationID {
						get {
							if (_BasePath._ContainingLocationID == null) {
								_BasePath._ContainingLocationID = new dsMB.PathClass.PathToLocationLink(_BasePath, Dalsavik.TelvaLix.Database.dsMB.Schema.T.RelativeLocation.F.ContainingLocationID);
							}
							return _BasePath._ContainingLocationID;
						}
					}
					public dsMB.PathClass.PathToField Code {
						get {
							if (_BasePath._Code == null) {
								_BasePath._Code = new dsMB.PathClass.PathToField(_BasePath, Dalsavik.TelvaLix.Database.dsMB.Schema.T.RelativeLocation.F.Code);
							}
							return _BasePath._Code;
						}
					}
					public dsMB.PathClass.PathToField Hidden {
						get {
							if (_BasePath._Hidden == null) {
								_BasePath._Hidden = new dsMB.PathClass.PathToField(_BasePath, Dalsavik.TelvaLix.Database.dsMB.Schema.T.RelativeLocation.F.Hidden);
							}
							return _BasePath._Hidden;
						}
					}
					public dsMB.PathClass.PathToField ExternalTag {
						get {
							if (_BasePath._ExternalTag == null) {
								_BasePath._ExternalTag = new dsMB.PathClass.PathToField(_BasePath, Dalsavik.TelvaLix.Database.dsMB.Schema.T.RelativeLocation.F.ExternalTag);
							}
							return _BasePath._ExternalTag;
						}
					}
					public dsMB.PathClass.PathToLocationLink LocationID {
						get {
							if (_BasePath._LocationID == null) {
								_BasePath._LocationID = new dsMB.PathClass.PathToLocationLink(_BasePath, Dalsavik.TelvaLix.Database.dsMB.Schema.T.RelativeLocation.F.LocationID);
							}
							return _BasePath._LocationID;
						}
					}
					/// <summary>
					/// PermanentStorageID, PlainRelativeLocationID and UnitID each lead into a
					/// different table through their own link type.
					/// </summary>
					public dsMB.PathClass.PathToPermanentStorageLink PermanentStorageID {
						get {
							if (_BasePath._PermanentStorageID == null) {
								_BasePath._PermanentStorageID = new dsMB.PathClass.PathToPermanentStorageLink(_BasePath, Dalsavik.TelvaLix.Database.dsMB.Schema.T.RelativeLocation.F.PermanentStorageID);
							}
							return _BasePath._PermanentStorageID;
						}
					}
					public dsMB.PathClass.PathToPlainRelativeLocationLink PlainRelativeLocationID {
						get {
							if (_BasePath._PlainRelativeLocationID == null) {
								_BasePath._PlainRelativeLocationID = new dsMB.PathClass.PathToPlainRelativeLocationLink(_BasePath, Dalsavik.TelvaLix.Database.dsMB.Schema.T.RelativeLocation.F.PlainRelativeLocationID);
							}
							return _BasePath._PlainRelativeLocationID;
						}
					}
					public dsMB.PathClass.PathToUnitLink UnitID {
						get {
							if (_BasePath._UnitID == null) {
								_BasePath._UnitID = new dsMB.PathClass.PathToUnitLink(_BasePath, Dalsavik.TelvaLix.Database.dsMB.Schema.T.RelativeLocation.F.UnitID);
							}
							return _BasePath._UnitID;
						}
					}
				}

				/// <summary>
				/// One accessor per row path, created on first use.
				/// </summary>
				private FAccessor _F;
				public FAccessor F {
					get {
						if (_F == null) {
							_F = new FAccessor(this);
						}
						return _F;
					}
				}
				/// <summary>
				/// Null until the matching FAccessor property is read for the first time.
				/// </summary>
				private dsMB.PathClass.PathToField _Id;
				private dsMB.PathClass.PathToLocationLink _ContainingLocationID;
				private dsMB.PathClass.PathToField _Code;
				private dsMB.PathClass.PathToField _Hidden;
				private dsMB.PathClass.PathToField _ExternalTag;
				private dsMB.PathClass.PathToLocationLink _LocationID;
				private dsMB.PathClass.PathToPermanentStorageLink _PermanentStorageID;
				private dsMB.PathClass.PathToPlainRelativeLocationLink _PlainRelativeLocationID;
				private dsMB.PathClass.PathToUnitLink _UnitID;
				/// <summary>
				/// Constructors pass their arguments straight to DBI_PathToRow and add no state
				/// beyond the empty caches.
				/// </summary>
				internal PathToRelativeLocationRow(Dalsavik.Libraries.DBILibrary.DBI_Table t, Dalsavik.Libraries.DBILibrary.DBI_Column[] cols) : base(t, cols) { }
				internal PathToRelativeLocationRow(Dalsavik.Libraries.DBILibrary.DBI_Table t) : base(t) { }
				internal PathToRelativeLocationRow(Dalsavik.Libraries.DBILibrary.DBI_PathToRow p) : base(p) { }
			}

			/// <summary>
			/// Foreign-key path into RelativeLocation; L, F and PathToReferencedRow behave as in
			/// PathToActualItemLocationLink.
			/// </summary>
			[Dalsavik.Libraries.Translation.Invariant]
			public class PathToRelativeLocationLink:Dalsavik.Libraries.DBILibrary.DBI_Path {
				private LAccessor _L;
				public LAccessor L {
					get {
						if (_L == null) {
							_L = new LAccessor(this);
						}
						return _L;
					}
				}
				/// <summary>
				/// Delegates to the referenced row path, so column caches live on that row path and
				/// not on the link.
				/// </summary>
				public dsMB.PathClass.PathToRelativeLocationRow.FAccessor F {
					get {
						return PathToReferencedRow.F;
					}
				}
				/// <summary>
				/// Narrows the base result to the RelativeLocation row type through a cast.
				/// </summary>
				public new dsMB.PathClass.PathToRelativeLocationRow PathToReferencedRow {
					get {
						return (dsMB.PathClass.PathToRelativeLocationRow)base.PathToReferencedRow;
					}
				}
				internal PathToRelativeLocationLink(Dalsavik.Libraries.DBILibrary.DBI_PathToRow rootPath, Dalsavik.Libraries.DBILibrary.DBI_Column c) : base(rootPath, c) { }
				/// <summary>
				/// Supplies the concrete row type that the cast in PathToReferencedRow expects.
				/// </summary>
				protected override Dalsavik.Libraries.DBILibrary.DBI_PathToRow NewPathToRow(Dalsavik.Libraries.DBILibrary.DBI_Table rootTableSchema, Dalsavik.Libraries.DBILibrary.DBI_Column[] columns) {
					return new PathToRelativeLocationRow(rootTableSchema, columns);
				}
			}

			#endregion
			/// <summary>
			/// Builds row paths through the RelativeLocation columns Id and ExternalTag from a
			/// referencing path.
			/// </summary>
			public class LinkToRelativeLocation {
				public readonly dsMB.PathClass.PathToRelativeLocationRow Id;
				public readonly dsMB.PathClass.PathToRelativeLocationRow ExternalTag;
				/// <summary>
				/// Each column goes through PathThroughLinkage on the same referencing path and is
				/// then wrapped in a RelativeLocation row path.
				/// </summary>
				public LinkToRelativeLocation(Dalsavik.Libraries.DBILibrary.DBI_Path referencing_path) {
					Id = new dsMB.PathClass.PathToRelativeLocationRow(referencing_path.PathThroughLinkage(Dalsavik.TelvaLix.Database.dsMB.Schema.T.RelativeLocation.F.Id));
					ExternalTag = new dsMB.PathClass.PathToRelativeLocationRow(referencing_path.PathThroughLinkage(Dalsavik.TelvaLix.Database.dsMB.Schema.T.RelativeLocation.F.ExternalTag));
				}
			}

			#region "PathToItemPriceRow class and associated PathToItemPriceLink class"

			/// <summary>
			/// Path to an ItemPrice row; its price columns and its two links to Item and Vendor are
			/// exposed through F.
			/// </summary>
			[Dalsavik.Libraries.Translation.Invariant]
			public class PathToItemPriceRow:Dalsavik.Libraries.DBILibrary.DBI_PathToRow {
				[Dalsavik.Libraries.Translation.Invariant]
				public class FAccessor {
					private readonly dsMB.PathClass.PathToItemPriceRow _BasePath;

					public FAccessor(dsMB.PathClass.PathToItemPriceRow basePath) {
						_BasePath = basePath;
					}
					public dsMB.PathClass.PathToField Id {
						get {
							if (_BasePath._Id == null) {
								_BasePath._Id = new dsMB.PathClass.PathToField(_BasePath, Dalsavik.TelvaLix.Database.dsMB.Schema.T.ItemPrice.F.Id);
							}
							return _BasePath._Id;
						}
					}
					public dsMB.PathClass.PathToField EffectiveDate {
						get {
							if (_BasePath._EffectiveDate == null) {
								_BasePath._EffectiveDate = new dsMB.PathClass.PathToField(_BasePath, Dalsavik.TelvaLix.Database.dsMB.Schema.T.ItemPrice.F.EffectiveDate);
							}
							return _BasePath._EffectiveDate;
						}
					}
					/// <summary>
					/// Links to the item and vendor rows, so a caller can step from a price into
					/// those tables.
					/// </summary>
					public dsMB.PathClass.PathToItemLink ItemID {
						get {
							if (_BasePath._ItemID == null) {
								_BasePath._ItemID = new dsMB.PathClass.PathToItemLink(_BasePath, Dalsavik.TelvaLix.Database.dsMB.Schema.T.ItemPrice.F.ItemID);
							}
							return _BasePath._ItemID;
						}
					}
					public dsMB.PathClass.PathToVendorLink VendorID {
						get {
							if (_BasePath._VendorID == null) {
								_BasePath._VendorID = new dsMB.PathClass.PathToVendorLink(_BasePath, Dalsavik.TelvaLix.Database.dsMB.Schema.T.ItemPrice.F.VendorID);
							}
							return _BasePath._VendorID;
						}
					}
					public dsMB.PathClass.PathToField PurchaseOrderText {
						get {
							if (_BasePath._PurchaseOrderText == null) {
								_BasePath._PurchaseOrderText = new dsMB.PathClass.PathToField(_BasePath, Dalsavik.TelvaLix.Database.dsMB.Schema.T.ItemPrice.F.PurchaseOrderText);
							}
							return _BasePath._PurchaseOrderText;
						}
					}
					public dsMB.PathClass.PathToField Quantity {
						get {
							if (_BasePath._Quantity == null) {
								_BasePath._Quantity = new dsMB.PathClass.PathToField(_BasePath, Dalsavik.TelvaLix.Database.dsMB.Schema.T.ItemPrice.F.Quantity);
							}
							return _BasePath._Quantity;
						}
					}
					/// <summary>
					/// Cost and UnitCost are separate columns, each with its own cached path.
					/// </summary>
					public dsMB.PathClass.PathToField Cost {
						get {
							if (_BasePath._Cost == null) {
								_BasePath._Cost = new dsMB.PathClass.PathToField(_BasePath, Dalsavik.TelvaLix.Database.dsMB.Schema.T.ItemPrice.F.Cost);
							}
							return _BasePath._Cost;
						}
					}
					public dsMB.PathClass.PathToField UnitCost {
						get {
							if (_BasePath._UnitCost == null) {
								_BasePath._UnitCost = new dsMB.PathClass.PathToField(_BasePath, Dalsavik.TelvaLix.Database.dsMB.Schema.T.ItemPrice.F.UnitCost);
							}
							return _BasePath._UnitCost;
						}
					}
				}

				/// <summary>
				/// Lazily created accessor shared by every caller of F on this row path.
				/// </summary>
				private FAccessor _F;
				public FAccessor F {
					get {
						if (_F == null) {
							_F = new FAccessor(this);
						}
						return _F;
					}
				}
				/// <summary>
				/// Cache fields for the ItemPrice accessor, one per column.
				/// </summary>
				private dsMB.PathClass.PathToField _Id;
				private dsMB.PathClass.PathToField _EffectiveDate;
				private dsMB.PathClass.PathToItemLink _ItemID;
				private dsMB.PathClass.PathToVendorLink _VendorID;
				private dsMB.PathClass.PathToField _PurchaseOrderText;
				private dsMB.PathClass.PathToField _Quantity;
				private dsMB.PathClass.PathToField _Cost;
				private dsMB.PathClass.PathToField _UnitCost;
				internal PathToItemPriceRow(Dalsavik.Libraries.DBILibrary.DBI_Table t, Dalsavik.Libraries.DBILibrary.DBI_Column[] cols) : base(t, cols) { }
				internal PathToItemPriceRow(Dalsavik.Libraries.DBILibrary.DBI_Table t) : base(t) { }
				internal PathToItemPriceRow(Dalsavik.Libraries.DBILibrary.DBI_PathToRow p) : base(p) { }
			}

			/// <summary>
			/// Foreign-key path into ItemPrice, with the same typed forwarding as the other link
			/// classes.
			/// </summary>
			[Dalsavik.Libraries.Translation.Invariant]
			public class PathToItemPriceLink:Dalsavik.Libraries.DBILibrary.DBI_Path {
				private LAccessor _L;
				public LAccessor L {
					get {
						if (_L == null) {
							_L = new LAccessor(this);
						}
						return _L;
					}
				}
				public dsMB.PathClass.PathToItemPriceRow.FAccessor F {
					get {
						return PathToReferencedRow.F;
					}
				}
				/// <summary>
				/// The cast relies on NewPathToRow below producing a PathToItemPriceRow.
				/// </summary>
				public new dsMB.PathClass.PathToItemPriceRow PathToReferencedRow {
					get {
						return (dsMB.PathClass.PathToItemPriceRow)base.PathToReferencedRow;
					}
				}
				internal PathToItemPriceLink(Dalsavik.Libraries.DBILibrary.DBI_PathToRow rootPath, Dalsavik.Libraries.DBILibrary.DBI_Column c) : base(rootPath, c) { }
				/// <summary>
				/// Produces the ItemPrice row type for rows reached through this link.
				/// </summary>
				protected override Dalsavik.Libraries.DBILibrary.DBI_PathToRow NewPathToRow(Dalsavik.Libraries.DBILibrary.DBI_Table rootTableSchema, Dalsavik.Libraries.DBILibrary.DBI_Column[] columns) {
					return new PathToItemPriceRow(rootTableSchema, columns);
				}
			}

			#endregion
			/// <summary>
			/// Only the Id column is wrapped here, so an instance holds exactly one row path.
			/// </summary>
			public class LinkToItemPrice {
				public readonly dsMB.PathClass.PathToItemPriceRow Id;
				/// <summary>
				/// Runs the referencing path through the ItemPrice Id column and wraps the result
				/// as a typed row path.
				/// </summary>
				public LinkToItemPrice(Dalsavik.Libraries.DBILibrary.DBI_Path referencing_path) {
					Id = new dsMB.PathClass.PathToItemPriceRow(referencing_path.PathThroughLinkage(Dalsavik.TelvaLix.Database.dsMB.Schema.T.ItemPrice.F.Id));
				}
			}

			#region "PathToTemporaryItemLocationRow class and associated PathToTemporaryItemLocationLink class"

			/// <summary>
			/// Path to a TemporaryItemLocation row, with columns for its own Id, the actual
			/// location it belongs to, and a work order.
			/// </summary>
			[Dalsavik.Libraries.Translation.Invariant]
			public class PathToTemporaryItemLocationRow:Dalsavik.Libraries.DBILibrary.DBI_PathToRow {
				[Dalsavik.Libraries.Translation.Invariant]
				public class FAccessor {
					private readonly dsMB.PathClass.PathToTemporaryItemLocationRow _BasePath;

					public FAccessor(dsMB.PathClass.PathToTemporaryItemLocationRow basePath) {
						_BasePath = basePath;
					}
					public dsMB.PathClass.PathToField Id {
						get {
							if (_BasePath._Id == null) {
								_BasePath._Id = new dsMB.PathClass.PathToField(_BasePath, Dalsavik.TelvaLix.Database.dsMB.Schema.T.TemporaryItemLocation.F.Id);
							}
							return _BasePath._Id;
						}
					}
					/// <summary>
					/// Leads back into ActualItemLocation, whose own F exposes
					/// TemporaryItemLocationID, so paths can go round that pair of tables.
					/// </summary>
					public dsMB.PathClass.PathToActualItemLocationLink ActualItemLocationID {
						get {
							if (_BasePath._ActualItemLocationID == null) {
								_BasePath._ActualItemLocationID = new dsMB.PathClass.PathToActualItemLocationLink(_BasePath, Dalsavik.TelvaLix.Database.dsMB.Schema.T.TemporaryItemLocation.F.ActualItemLocationID);
							}
							return _BasePath._ActualItemLocationID;
						}
					}
					/// <summary>
					/// Link to a WorkOrder row, created and cached on first use like the others.
					/// </summary>
					public dsMB.PathClass.PathToWorkOrderLink WorkOrderID {
						get {
							if (_BasePath._WorkOrderID == null) {
								_BasePath._WorkOrderID = new dsMB.PathClass.PathToWorkOrderLink(_BasePath, Dalsavik.TelvaLix.Database.dsMB.Schema.T.TemporaryItemLocation.F.WorkOrderID);
							}
							return _BasePath._WorkOrderID;
						}
					}
				}

				/// <summary>
				/// Lazily created accessor, reused for the lifetime of this row path.
				/// </summary>
				private FAccessor _F;
				public FAccessor F {
					get {
						if (_F == null) {
							_F = new FAccessor(this);
						}
						return _F;
					}
				}
				/// <summary>
				/// Cache fields written only by the FAccessor above.
				/// </summary>
				private dsMB.PathClass.PathToField _Id;
				private dsMB.PathClass.PathToActualItemLocationLink _ActualItemLocationID;
				private dsMB.PathClass.PathToWorkOrderLink _WorkOrderID;
				/// <summary>
				/// The same three rooting options as the other row-path classes, all handed
				/// straight to the base.
				/// </summary>
				internal PathToTemporaryItemLocationRow(Dalsavik.Libraries.DBILibrary.DBI_Table t, Dalsavik.Libraries.DBILibrary.DBI_Column[] cols) : base(t, cols) { }
				internal PathToTemporaryItemLocationRow(Dalsavik.Libraries.DBILibrary.DBI_Table t) : base(t) { }
				internal PathToTemporaryItemLocationRow(Dalsavik.Libraries.DBILibrary.DBI_PathToRow p) : base(p) { }
			}

			[Dalsavik.Libraries.Translation.Invariant]
			public partial class PathToTemporaryItemLocationLink:Dalsavik.Libraries.DBILibrary.DBI_Path {
				/// <summary>
				/// This link type exposes only L here; L is created on first read from this link
				/// and returned on every later read.
				/// </summary>
				private LAccessor _L;
				public LAccessor L {
					get {
						if (_L == null) {
							_L = new LAccessor(this);
						}
						return _L;
					}
				}
			}

			#endregion
		}
	}
}
