/*
 * Builds typed path objects that let other code name the columns of TemporaryItemLocation,
 * TemplateItemLocation, TemporaryStorage, RationalizedInventoryActivityDeltas, ItemCategory and
 * UnitOfMeasure rows, starting from a root path. Each table's row-path class has an F accessor
 * that returns one PathToField or link object per column. That object is created on first request
 * and stored in a private field of the row path, so later requests return the same instance. Link
 * classes wrap a DBI_Path that follows a referring column: they expose the referenced row's
 * accessor by casting the base class's referenced row to the table's row type, and they supply
 * that type through NewPathToRow. LinkTo classes work the other way, building row paths from a
 * referencing path through a linkage column of the target table.
 */
namespace Dalsavik.TelvaLix.Database {
	using Dalsavik.Libraries;
	using Dalsavik.Libraries.Translation;
	using Dalsavik.Libraries.DataFlow;
	using Dalsavik.Libraries.DBAccess;
	using Dalsavik.Libraries.DBILibrary;


	public partial class dsMB : XAFDataSet {
		public partial class PathClass {
			#region PathToTemporaryItemLocation
			public partial class PathToTemporaryItemLocationLink : DBI_Path {
				/// <summary>
				/// Forwards to the referenced row's accessor, so link.F.X and
				/// link.PathToReferencedRow.F.X return the same cached column path.
				/// </summary>
				public dsMB.PathClass.PathToTemporaryItemLocationRow.FAccessor F {
					get {
						return PathToReferencedRow.F;
					}
				}
				/// <summary>
				/// Narrows the base property's type; if base.PathToReferencedRow returns anything
				/// other than a PathToTemporaryItemLocationRow, the cast throws
				/// InvalidCastException.
				/// </summary>
				public dsMB.PathClass.PathToTemporaryItemLocationRow PathToReferencedRow {
					get {
						return (dsMB.PathClass.PathToTemporaryItemLocationRow)base.PathToReferencedRow;
					}
				}
				/// <summary>
				/// Internal, so only code in this assembly can create the link; rootPath is the row
				/// the link starts from and c is the column followed out of it.
				/// </summary>
				internal PathToTemporaryItemLocationLink(DBI_PathToRow rootPath, DBI_Column c)
					: base(rootPath, c) {
				}
				/// <summary>
				/// Given a table schema and column list, builds this table's typed row path; when
				/// the base builds the referenced row through this method, PathToReferencedRow's
				/// cast holds.
				/// </summary>
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
					return new dsMB.PathClass.PathToTemporaryItemLocationRow(rootTableSchema, columns);
				}
			}

			/// <summary>
			/// Reaches TemporaryItemLocation from the other side: each field is a row path obtained
			/// by following the referencing path through one column of TemporaryItemLocation.
			/// </summary>
			public class LinkToTemporaryItemLocation {
				public readonly dsMB.PathClass.PathToTemporaryItemLocationRow Id;
				public readonly dsMB.PathClass.PathToTemporaryItemLocationRow ActualItemLocationID;
				/// <summary>
				/// Both fields are set eagerly in the constructor, unlike the row classes' column
				/// paths, which wait until first read; each field costs one PathThroughLinkage call
				/// with a different column.
				/// </summary>
				public LinkToTemporaryItemLocation(DBI_Path referencing_path) {
					this.Id = new dsMB.PathClass.PathToTemporaryItemLocationRow(referencing_path.PathThroughLinkage(dsMB.Schema.T.TemporaryItemLocation.F.Id));
					// ActualItemLocationID is still a TemporaryItemLocation row path, because it
					// is wrapped by the same constructor as Id; only the linkage column differs.
					this.ActualItemLocationID = new dsMB.PathClass.PathToTemporaryItemLocationRow(referencing_path.PathThroughLinkage(dsMB.Schema.T.TemporaryItemLocation.F.ActualItemLocationID));
				}
			}

			#endregion // PathToTemporaryItemLocation
			#region PathToTemplateItemLocation
			/// <summary>
			/// Row path for TemplateItemLocation: a DBI_PathToRow whose column paths are created on
			/// demand and cached in the private fields below.
			/// </summary>
			[Invariant]
			public class PathToTemplateItemLocationRow : DBI_PathToRow {
				/// <summary>
				/// Cache for the F accessor; it and the column-path fields after it stay null until
				/// the matching property is first read.
				/// </summary>
				private FAccessor _F;
				private PathToField _Id;
				private PathToItemLocationLink _ItemLocationID;
				/// <summary>
				/// The null check makes the first read the only allocation; every later read
				/// returns the same FAccessor for this row path.
				/// </summary>
				public FAccessor F {
					get {
						if (this._F == null) {
							this._F = new FAccessor(this);
						}
						return _F;
					}
				}
				/// <summary>
				/// All three constructors only forward to DBI_PathToRow: a table with an explicit
				/// column list (the form NewPathToRow uses), a table alone, or an existing row
				/// path.
				/// </summary>
				internal PathToTemplateItemLocationRow(DBI_Table t, DBI_Column[] cols)
					: base(t, cols) {
				}
				internal PathToTemplateItemLocationRow(DBI_Table t)
					: base(t) {
				}
				internal PathToTemplateItemLocationRow(DBI_PathToRow p)
					: base(p) {
				}
				/// <summary>
				/// The accessor reads and writes the base row path's private cache fields, which a
				/// nested class is allowed to do. As a result, even a separately constructed
				/// FAccessor over the same row path sees and fills the same cache.
				/// </summary>
				[Invariant]
				public class FAccessor {
					private readonly dsMB.PathClass.PathToTemplateItemLocationRow _BasePath;
					public FAccessor(dsMB.PathClass.PathToTemplateItemLocationRow basePath) {
						this._BasePath = basePath;
					}
					/// <summary>
					/// The first read builds a PathToField over this row path and the Id column and
					/// stores it; later reads return the stored instance, so repeated F.Id calls
					/// yield one object.
					/// </summary>
					public PathToField Id {
						get {
							if (this._BasePath._Id == null) {
								this._BasePath._Id = new PathToField(this._BasePath, dsMB.Schema.T.TemplateItemLocation.F.Id);
							}
							return this._BasePath._Id;
						}
					}
					/// <summary>
					/// A referring column yields a PathToItemLocationLink rather than a plain
					/// field, so callers can go on through its F into the referenced ItemLocation
					/// row.
					/// </summary>
					public PathToItemLocationLink ItemLocationID {
						get {
							if (this._BasePath._ItemLocationID == null) {
								this._BasePath._ItemLocationID = new PathToItemLocationLink(this._BasePath, dsMB.Schema.T.TemplateItemLocation.F.ItemLocationID);
							}
							return this._BasePath._ItemLocationID;
						}
					}
				}
			}

			/// <summary>
			/// Link for a column that refers to TemplateItemLocation; besides F it offers an L
			/// accessor, cached in the same way as the row path's F.
			/// </summary>
			[Invariant]
			public class PathToTemplateItemLocationLink : DBI_Path {
				private LAccessor _L;
				/// <summary>
				/// The first read constructs an LAccessor over this link and later reads reuse it;
				/// nothing else assigns _L.
				/// </summary>
				public LAccessor L {
					get {
						if (this._L == null) {
							this._L = new LAccessor(this);
						}
						return _L;
					}
				}
				public dsMB.PathClass.PathToTemplateItemLocationRow.FAccessor F {
					get {
						return PathToReferencedRow.F;
					}
				}
				/// <summary>
				/// Casts the base result to this table's row type; NewPathToRow below builds that
				/// type, and the cast depends on it.
				/// </summary>
				public dsMB.PathClass.PathToTemplateItemLocationRow PathToReferencedRow {
					get {
						return (dsMB.PathClass.PathToTemplateItemLocationRow)base.PathToReferencedRow;
					}
				}
				internal PathToTemplateItemLocationLink(DBI_PathToRow rootPath, DBI_Column c)
					: base(rootPath, c) {
				}
				/// <summary>
				/// Returning PathToTemplateItemLocationRow here is what gives F and
				/// PathToReferencedRow their typed column accessors.
				/// </summary>
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
					return new dsMB.PathClass.PathToTemplateItemLocationRow(rootTableSchema, columns);
				}
			}

			/// <summary>
			/// Builds TemplateItemLocation row paths from a path that refers to the table, one per
			/// linkage column, in the same way as LinkToTemporaryItemLocation.
			/// </summary>
			public class LinkToTemplateItemLocation {
				public readonly dsMB.PathClass.PathToTemplateItemLocationRow Id;
				public readonly dsMB.PathClass.PathToTemplateItemLocationRow ItemLocationID;
				public LinkToTemplateItemLocation(DBI_Path referencing_path) {
					this.Id = new dsMB.PathClass.PathToTemplateItemLocationRow(referencing_path.PathThroughLinkage(dsMB.Schema.T.TemplateItemLocation.F.Id));
					// ItemLocationID is wrapped as a TemplateItemLocation row path; this is unlike
					// the row accessor's ItemLocationID, which returns a PathToItemLocationLink.
					this.ItemLocationID = new dsMB.PathClass.PathToTemplateItemLocationRow(referencing_path.PathThroughLinkage(dsMB.Schema.T.TemplateItemLocation.F.ItemLocationID));
				}
			}

			#endregion // PathToTemplateItemLocation
			#region PathToTemporaryStorage
			/// <summary>
			/// TemporaryStorage row path; three of its four columns are links: ContainingLocationID
			/// and LocationID both lead to Location, and WorkOrderID leads to WorkOrder.
			/// </summary>
			[Invariant]
			public class PathToTemporaryStorageRow : DBI_PathToRow {
				private FAccessor _F;
				private PathToField _Id;
				/// <summary>
				/// The two Location links have separate cache fields, so the containing location
				/// and the location stay distinct path objects even though both are
				/// PathToLocationLink.
				/// </summary>
				private PathToLocationLink _ContainingLocationID;
				private PathToLocationLink _LocationID;
				private PathToWorkOrderLink _WorkOrderID;
				public FAccessor F {
					get {
						if (this._F == null) {
							this._F = new FAccessor(this);
						}
						return _F;
					}
				}
				internal PathToTemporaryStorageRow(DBI_Table t, DBI_Column[] cols)
					: base(t, cols) {
				}
				internal PathToTemporaryStorageRow(DBI_Table t)
					: base(t) {
				}
				internal PathToTemporaryStorageRow(DBI_PathToRow p)
					: base(p) {
				}
				[Invariant]
				public class FAccessor {
					private readonly dsMB.PathClass.PathToTemporaryStorageRow _BasePath;
					public FAccessor(dsMB.PathClass.PathToTemporaryStorageRow basePath) {
						this._BasePath = basePath;
					}
					public PathToField Id {
						get {
							if (this._BasePath._Id == null) {
								this._BasePath._Id = new PathToField(this._BasePath, dsMB.Schema.T.TemporaryStorage.F.Id);
							}
							return this._BasePath._Id;
						}
					}
					/// <summary>
					/// This differs from LocationID only in the schema column passed, and that
					/// column decides which reference the path follows.
					/// </summary>
					public PathToLocationLink ContainingLocationID {
						get {
							if (this._BasePath._ContainingLocationID == null) {
								this._BasePath._ContainingLocationID = new PathToLocationLink(this._BasePath, dsMB.Schema.T.TemporaryStorage.F.ContainingLocationID);
							}
							return this._BasePath._ContainingLocationID;
						}
					}
					public PathToLocationLink LocationID {
						get {
							if (this._BasePath._LocationID == null) {
								this._BasePath._LocationID = new PathToLocationLink(this._BasePath, dsMB.Schema.T.TemporaryStorage.F.LocationID);
							}
							return this._BasePath._LocationID;
						}
					}
					/// <summary>
					/// The link type fixes the row type reached through F: here WorkOrder, not
					/// Location.
					/// </summary>
					public PathToWorkOrderLink WorkOrderID {
						get {
							if (this._BasePath._WorkOrderID == null) {
								this._BasePath._WorkOrderID = new PathToWorkOrderLink(this._BasePath, dsMB.Schema.T.TemporaryStorage.F.WorkOrderID);
							}
							return this._BasePath._WorkOrderID;
						}
					}
				}
			}

			/// <summary>
			/// Link for a column that refers to TemporaryStorage, with the same L caching, F
			/// forwarding and row-type cast as the other link classes.
			/// </summary>
			[Invariant]
			public class PathToTemporaryStorageLink : DBI_Path {
				private LAccessor _L;
				public LAccessor L {
					get {
						if (this._L == null) {
							this._L = new LAccessor(this);
						}
						return _L;
					}
				}
				public dsMB.PathClass.PathToTemporaryStorageRow.FAccessor F {
					get {
						return PathToReferencedRow.F;
					}
				}
				public dsMB.PathClass.PathToTemporaryStorageRow PathToReferencedRow {
					get {
						return (dsMB.PathClass.PathToTemporaryStorageRow)base.PathToReferencedRow;
					}
				}
				internal PathToTemporaryStorageLink(DBI_PathToRow rootPath, DBI_Column c)
					: base(rootPath, c) {
				}
				/// <summary>
				/// Builds TemporaryStorage row paths so that the typed cast in PathToReferencedRow
				/// holds.
				/// </summary>
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
					return new dsMB.PathClass.PathToTemporaryStorageRow(rootTableSchema, columns);
				}
			}

			/// <summary>
			/// Only the Id column is followed, so a referencing path reaches TemporaryStorage
			/// through its Id alone.
			/// </summary>
			public class LinkToTemporaryStorage {
				public readonly dsMB.PathClass.PathToTemporaryStorageRow Id;
				public LinkToTemporaryStorage(DBI_Path referencing_path) {
					this.Id = new dsMB.PathClass.PathToTemporaryStorageRow(referencing_path.PathThroughLinkage(dsMB.Schema.T.TemporaryStorage.F.Id));
				}
			}

			#endregion // PathToTemporaryStorage
			#region PathToRationalizedInventoryActivityDeltas
			/// <summary>
			/// Row path for RationalizedInventoryActivityDeltas with nine cached column paths; two
			/// are links (AccountingTransactionID, ItemLocationID) and the other seven are plain
			/// fields.
			/// </summary>
			[Invariant]
			public class PathToRationalizedInventoryActivityDeltasRow : DBI_PathToRow {
				private FAccessor _F;
				private PathToField _Id;
				/// <summary>
				/// These two fields hold link objects rather than PathToField, so continuing
				/// through them yields the referenced AccountingTransaction or ItemLocation row.
				/// </summary>
				private PathToAccountingTransactionLink _AccountingTransactionID;
				private PathToItemLocationLink _ItemLocationID;
				private PathToField _EffectiveDate;
				private PathToField _EntryDate;
				private PathToField _Quantity;
				private PathToField _Cost;
				private PathToField _TotalQuantity;
				private PathToField _TotalCost;
				public FAccessor F {
					get {
						if (this._F == null) {
							this._F = new FAccessor(this);
						}
						return _F;
					}
				}
				internal PathToRationalizedInventoryActivityDeltasRow(DBI_Table t, DBI_Column[] cols)
					: base(t, cols) {
				}
				internal PathToRationalizedInventoryActivityDeltasRow(DBI_Table t)
					: base(t) {
				}
				internal PathToRationalizedInventoryActivityDeltasRow(DBI_PathToRow p)
					: base(p) {
				}
				[Invariant]
				public class FAccessor {
					private readonly dsMB.PathClass.PathToRationalizedInventoryActivityDeltasRow _BasePath;
					public FAccessor(dsMB.PathClass.PathToRationalizedInventoryActivityDeltasRow basePath) {
						this._BasePath = basePath;
					}
					public PathToField Id {
						get {
							if (this._BasePath._Id == null) {
								this._BasePath._Id = new PathToField(this._BasePath, dsMB.Schema.T.RationalizedInventoryActivityDeltas.F.Id);
							}
							return this._BasePath._Id;
						}
					}
					/// <summary>
					/// As with the other link columns, the first read creates the link from this
					/// row path and the schema column, and later reads reuse it.
					/// </summary>
					public PathToAccountingTransactionLink AccountingTransactionID {
						get {
							if (this._BasePath._AccountingTransactionID == null) {
								this._BasePath._AccountingTransactionID = new PathToAccountingTransactionLink(this._BasePath, dsMB.Schema.T.RationalizedInventoryActivityDeltas.F.AccountingTransactionID);
							}
							return this._BasePath._AccountingTransactionID;
						}
					}
					public PathToItemLocationLink ItemLocationID {
						get {
							if (this._BasePath._ItemLocationID == null) {
								this._BasePath._ItemLocationID = new PathToItemLocationLink(this._BasePath, dsMB.Schema.T.RationalizedInventoryActivityDeltas.F.ItemLocationID);
							}
							return this._BasePath._ItemLocationID;
						}
					}
					/// <summary>
					/// EffectiveDate and EntryDate are separate schema columns with separate
					/// caches, so reading one never creates the other.
					/// </summary>
					public PathToField EffectiveDate {
						get {
							if (this._BasePath._EffectiveDate == null) {
								this._BasePath._EffectiveDate = new PathToField(this._BasePath, dsMB.Schema.T.RationalizedInventoryActivityDeltas.F.EffectiveDate);
							}
							return this._BasePath._EffectiveDate;
						}
					}
					public PathToField EntryDate {
						get {
							if (this._BasePath._EntryDate == null) {
								this._BasePath._EntryDate = new PathToField(this._BasePath, dsMB.Schema.T.RationalizedInventoryActivityDeltas.F.EntryDate);
							}
							return this._BasePath._EntryDate;
						}
					}
					public PathToField Quantity {
						get {
							if (this._BasePath._Quantity == null) {
								this._BasePath._Quantity = new PathToField(this._BasePath, dsMB.Schema.T.RationalizedInventoryActivityDeltas.F.Quantity);
							}
							return this._BasePath._Quantity;
						}
					}
					public PathToField Cost {
						get {
							if (this._BasePath._Cost == null) {
								this._BasePath._Cost = new PathToField(this._BasePath, dsMB.Schema.T.RationalizedInventoryActivityDeltas.F.Cost);
							}
							return this._BasePath._Cost;
						}
					}
					/// <summary>
					/// TotalQuantity and TotalCost each have their own schema column and cache
					/// field, so asking for Quantity or Cost never returns these objects.
					/// </summary>
					public PathToField TotalQuantity {
						get {
							if (this._BasePath._TotalQuantity == null) {
								this._BasePath._TotalQuantity = new PathToField(this._BasePath, dsMB.Schema.T.RationalizedInventoryActivityDeltas.F.TotalQuantity);
							}
							return this._BasePath._TotalQuantity;
						}
					}
					public PathToField TotalCost {
						get {
							if (this._BasePath._TotalCost == null) {
								this._BasePath._TotalCost = new PathToField(this._BasePath, dsMB.Schema.T.RationalizedInventoryActivityDeltas.F.TotalCost);
							}
							return this._BasePath._TotalCost;
						}
					}
				}
			}

			/// <summary>
			/// Link for a column that refers to RationalizedInventoryActivityDeltas; F and
			/// PathToReferencedRow both go through the cast row path.
			/// </summary>
			[Invariant]
			public class PathToRationalizedInventoryActivityDeltasLink : DBI_Path {
				private LAccessor _L;
				public LAccessor L {
					get {
						if (this._L == null) {
							this._L = new LAccessor(this);
						}
						return _L;
					}
				}
				public dsMB.PathClass.PathToRationalizedInventoryActivityDeltasRow.FAccessor F {
					get {
						return PathToReferencedRow.F;
					}
				}
				public dsMB.PathClass.PathToRationalizedInventoryActivityDeltasRow PathToReferencedRow {
					get {
						return (dsMB.PathClass.PathToRationalizedInventoryActivityDeltasRow)base.PathToReferencedRow;
					}
				}
				internal PathToRationalizedInventoryActivityDeltasLink(DBI_PathToRow rootPath, DBI_Column c)
					: base(rootPath, c) {
				}
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
					// Fixes the referenced row type to the deltas row path, which the
					// PathToReferencedRow cast depends on.
					return new dsMB.PathClass.PathToRationalizedInventoryActivityDeltasRow(rootTableSchema, columns);
				}
			}

			/// <summary>
			/// Follows only the Id column of RationalizedInventoryActivityDeltas from the
			/// referencing path.
			/// </summary>
			public class LinkToRationalizedInventoryActivityDeltas {
				public readonly dsMB.PathClass.PathToRationalizedInventoryActivityDeltasRow Id;
				public LinkToRationalizedInventoryActivityDeltas(DBI_Path referencing_path) {
					this.Id = new dsMB.PathClass.PathToRationalizedInventoryActivityDeltasRow(referencing_path.PathThroughLinkage(dsMB.Schema.T.RationalizedInventoryActivityDeltas.F.Id));
				}
			}

			#endregion // PathToRationalizedInventoryActivityDeltas
			#region PathToItemCategory
			/// <summary>
			/// ItemCategory row path with Id, Code, Hidden, Desc and Comment; none of them is a
			/// link, so every accessor returns a PathToField.
			/// </summary>
			[Invariant]
			public class PathToItemCategoryRow : DBI_PathToRow {
				private FAccessor _F;
				private PathToField _Id;
				private PathToField _Code;
				private PathToField _Hidden;
				private PathToField _Desc;
				private PathToField _Comment;
				public FAccessor F {
					get {
						if (this._F == null) {
							this._F = new FAccessor(this);
						}
						return _F;
					}
				}
				internal PathToItemCategoryRow(DBI_Table t, DBI_Column[] cols)
					: base(t, cols) {
				}
				internal PathToItemCategoryRow(DBI_Table t)
					: base(t) {
				}
				internal PathToItemCategoryRow(DBI_PathToRow p)
					: base(p) {
				}
				[Invariant]
				public class FAccessor {
					private readonly dsMB.PathClass.PathToItemCategoryRow _BasePath;
					public FAccessor(dsMB.PathClass.PathToItemCategoryRow basePath) {
						this._BasePath = basePath;
					}
					public PathToField Id {
						get {
							if (this._BasePath._Id == null) {
								this._BasePath._Id = new PathToField(this._BasePath, dsMB.Schema.T.ItemCategory.F.Id);
							}
							return this._BasePath._Id;
						}
					}
					public PathToField Code {
						get {
							if (this._BasePath._Code == null) {
								this._BasePath._Code = new PathToField(this._BasePath, dsMB.Schema.T.ItemCategory.F.Code);
							}
							return this._BasePath._Code;
						}
					}
					/// <summary>
					/// Hidden is cached like any other column: one PathToField per row path,
					/// created on first read.
					/// </summary>
					public PathToField Hidden {
						get {
							if (this._BasePath._Hidden == null) {
								this._BasePath._Hidden = new PathToField(this._BasePath, dsMB.Schema.T.ItemCategory.F.Hidden);
							}
							return this._BasePath._Hidden;
						}
					}
					public PathToField Desc {
						get {
							if (this._BasePath._Desc == null) {
								this._BasePath._Desc = new PathToField(this._BasePath, dsMB.Schema.T.ItemCategory.F.Desc);
							}
							return this._BasePath._Desc;
						}
					}
					public PathToField Comment {
						get {
							if (this._BasePath._Comment == null) {
								this._BasePath._Comment = new PathToField(this._BasePath, dsMB.Schema.T.ItemCategory.F.Comment);
							}
							return this._BasePath._Comment;
						}
					}
				}
			}

			/// <summary>
			/// Link for a column that refers to ItemCategory, with the same L caching, F forwarding
			/// and cast as the other links.
			/// </summary>
			[Invariant]
			public class PathToItemCategoryLink : DBI_Path {
				private LAccessor _L;
				public LAccessor L {
					get {
						if (this._L == null) {
							this._L = new LAccessor(this);
						}
						return _L;
					}
				}
				public dsMB.PathClass.PathToItemCategoryRow.FAccessor F {
					get {
						return PathToReferencedRow.F;
					}
				}
				public dsMB.PathClass.PathToItemCategoryRow PathToReferencedRow {
					get {
						return (dsMB.PathClass.PathToItemCategoryRow)base.PathToReferencedRow;
					}
				}
				internal PathToItemCategoryLink(DBI_PathToRow rootPath, DBI_Column c)
					: base(rootPath, c) {
				}
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
					return new dsMB.PathClass.PathToItemCategoryRow(rootTableSchema, columns);
				}
			}

			/// <summary>
			/// Follows only the Id column of ItemCategory from the referencing path.
			/// </summary>
			public class LinkToItemCategory {
				public readonly dsMB.PathClass.PathToItemCategoryRow Id;
				public LinkToItemCategory(DBI_Path referencing_path) {
					this.Id = new dsMB.PathClass.PathToItemCategoryRow(referencing_path.PathThroughLinkage(dsMB.Schema.T.ItemCategory.F.Id));
				}
			}

			#endregion // PathToItemCategory
			#region PathToUnitOfMeasure
			/// <summary>
			/// UnitOfMeasure has the same five columns as ItemCategory, but its paths are built
			/// over dsMB.Schema.T.UnitOfMeasure columns and cached on this row path, so the two
			/// tables never share an instance.
			/// </summary>
			[Invariant]
			public class PathToUnitOfMeasureRow : DBI_PathToRow {
				private FAccessor _F;
				private PathToField _Id;
				private PathToField _Code;
				private PathToField _Hidden;
				private PathToField _Desc;
				private PathToField _Comment;
				public FAccessor F {
					get {
						if (this._F == null) {
							this._F = new FAccessor(this);
						}
						return _F;
					}
				}
				internal PathToUnitOfMeasureRow(DBI_Table t, DBI_Column[] cols)
					: base(t, cols) {
				}
				internal PathToUnitOfMeasureRow(DBI_Table t)
					: base(t) {
				}
				internal PathToUnitOfMeasureRow(DBI_PathToRow p)
					: base(p) {
				}
				/// <summary>
				/// Each property checks and fills a field of _BasePath, so the number of path
				/// objects created per row path is at most five, one per column.
				/// </summary>
				[Invariant]
				public class FAccessor {
					private readonly dsMB.PathClass.PathToUnitOfMeasureRow _BasePath;
					public FAccessor(dsMB.PathClass.PathToUnitOfMeasureRow basePath) {
						this._BasePath = basePath;
					}
					public PathToField Id {
						get {
							if (this._BasePath._Id == null) {
								this._BasePath._Id = new PathToField(this._BasePath, dsMB.Schema.T.UnitOfMeasure.F.Id);
							}
							return this._BasePath._Id;
						}
					}
					public PathToField Code {
						get {
							if (this._BasePath._Code == null) {
								this._BasePath._Code = new PathToField(this._BasePath, dsMB.Schema.T.UnitOfMeasure.F.Code);
							}
							return this._BasePath._Code;
						}
					}
					public PathToField Hidden {
						get {
							if (this._BasePath._Hidden == null) {
								this._BasePath._Hidden = new PathToField(this._BasePath, dsMB.Schema.T.UnitOfMeasure.F.Hidden);
							}
							return this._BasePath._Hidden;
						}
					}
					public PathToField Desc {
						get {
							if (this._BasePath._Desc == null) {
								this._BasePath._Desc = new PathToField(this._BasePath, dsMB.Schema.T.UnitOfMeasure.F.Desc);
							}
							return this._BasePath._Desc;
						}
					}
					public PathToField Comment {
						get {
							if (this._BasePath._Comment == null) {
								this._BasePath._Comment = new PathToField(this._BasePath, dsMB.Schema.T.UnitOfMeasure.F.Comment);
							}
							return this._BasePath._Comment;
						}
					}
				}
			}

			/// <summary>
			/// Link for a column that refers to UnitOfMeasure; its referenced row is built by
			/// NewPathToRow below and cast back in PathToReferencedRow.
			/// </summary>
			[Invariant]
			public class PathToUnitOfMeasureLink : DBI_Path {
				private LAccessor _L;
				public LAccessor L {
					get {
						if (this._L == null) {
							this._L = new LAccessor(this);
						}
						return _L;
					}
				}
				public dsMB.PathClass.PathToUnitOfMeasureRow.FAccessor F {
					get {
						return PathToReferencedRow.F;
					}
				}
				public dsMB.PathClass.PathToUnitOfMeasureRow PathToReferencedRow {
					get {
						return (dsMB.PathClass.PathToUnitOfMeasureRow)base.PathToReferencedRow;
					}
				}
				internal PathToUnitOfMeasureLink(DBI_PathToRow rootPath, DBI_Column c)
					: base(rootPath, c) {
				}
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
					return new dsMB.PathClass.PathToUnitOfMeasureRow(rootTableSchema, columns);
				}
			}

			/// <summary>
			/// Follows only the Id column of UnitOfMeasure; the resulting row path is created
			/// eagerly when the LinkTo object is constructed.
			/// </summary>
			public class LinkToUnitOfMeasure {
				public readonly dsMB.PathClass.PathToUnitOfMeasureRow Id;
				public LinkToUnitOfMeasure(DBI_Path referencing_path) {
					this.Id = new dsMB.PathClass.PathToUnitOfMeasureRow(referencing_path.PathThroughLinkage(dsMB.Schema.T.UnitOfMeasure.F.Id));
				}
			}

			#endregion // PathToUnitOfMeasure
		}
	}
}
