/*
 * Builds typed, chainable paths through the database schema for the chargeback line category,
 * demand, demand item, and inside and outside demand labor tables. Each row path class keeps
 * private cache fields for its columns. Its nested FAccessor creates a PathToField for a plain
 * column, or a link path for a foreign-key column, the first time that property is read, and
 * stores it back on the row path. Each link class wraps one referencing column, forwards F to the
 * row it points at, and returns that row's path type from NewPathToRow. The LinkTo constructors go
 * the other way: they turn a referencing path into a row path through the target table's Id
 * column.
 */
namespace Dalsavik.TelvaLix.Database {
	public partial class dsMB {
		public partial class PathClass {
			public partial class PathToChargebackLineCategoryRow : Libraries.DBILibrary.DBI_PathToRow {
				public partial class FAccessor {
					/// <summary>
					/// The PathToField is stored on the row path, not on the accessor. Every
					/// FAccessor over the same PathToChargebackLineCategoryRow therefore returns
					/// the same instance.
					/// </summary>
					public PathToField Comment {
						get {
							// The object is built only on the first read. Later reads skip
							// construction and return the cached path.
							if (_BasePath._Comment == null)
								_BasePath._Comment = new PathToField(_BasePath, Schema.T.ChargebackLineCategory.F.Comment);
							return _BasePath._Comment;
						}
					}
				}
			}
			[Libraries.Translation.Invariant]
			public class PathToChargebackLineCategoryLink : Libraries.DBILibrary.DBI_Path {
				private LAccessor _L;
				/// <summary>
				/// The LAccessor is created on first use from this link path and then reused.
				/// </summary>
				public LAccessor L => _L ?? (_L = new LAccessor(this));
				/// <summary>
				/// This does not cache anything itself. Each read goes through PathToReferencedRow,
				/// and the row path's own cached FAccessor is returned.
				/// </summary>
				public PathToChargebackLineCategoryRow.FAccessor F => PathToReferencedRow.F;
				/// <summary>
				/// Hides the base property with a narrower type. If the base returned any other row
				/// path type, this cast would throw InvalidCastException.
				/// </summary>
				public new PathToChargebackLineCategoryRow PathToReferencedRow => (PathToChargebackLineCategoryRow)base.PathToReferencedRow;
				/// <summary>
				/// Internal, so links are created by the FAccessor properties of the referencing
				/// row path, which pass themselves and the referencing column.
				/// </summary>
				internal PathToChargebackLineCategoryLink(Libraries.DBILibrary.DBI_PathToRow rootPath, Libraries.DBILibrary.DBI_Column c)
				 : base(rootPath, c) {
				}
				/// <summary>
				/// Factory override that returns a PathToChargebackLineCategoryRow, the type that
				/// PathToReferencedRow casts to.
				/// </summary>
				protected override Libraries.DBILibrary.DBI_PathToRow NewPathToRow(Libraries.DBILibrary.DBI_Table rootTableSchema, Libraries.DBILibrary.DBI_Column[] columns) {
					return new PathToChargebackLineCategoryRow(rootTableSchema, columns);
				}
			}
			/// <summary>
			/// Reverse helper: given a path that reaches a ChargebackLineCategory reference, it
			/// exposes the category row as a typed row path.
			/// </summary>
			public class LinkToChargebackLineCategory {
				public readonly PathToChargebackLineCategoryRow Id;
				public LinkToChargebackLineCategory(Libraries.DBILibrary.DBI_Path referencing_path)
					:base() {
					// The path is extended through the target table's Id column, then wrapped
					// using the row path constructor that takes an existing DBI_PathToRow.
					Id = new PathToChargebackLineCategoryRow(referencing_path.PathThroughLinkage(Schema.T.ChargebackLineCategory.F.Id));
				}
			}
			[Libraries.Translation.Invariant]
			public class PathToDemandRow : Libraries.DBILibrary.DBI_PathToRow {
				private FAccessor _F;
				/// <summary>
				/// Each cache field stays null until its FAccessor property is first read.
				/// FAccessor assigns these private fields directly, which C# allows for a nested
				/// class.
				/// </summary>
				private PathToField _Id;
				private PathToWorkOrderLink _WorkOrderID;
				private PathToField _DemandActualCalculationInitValue;
				private PathToWorkOrderExpenseCategoryLink _WorkOrderExpenseCategoryID;
				private PathToField _EntryDate;
				private PathToField _CostEstimate;
				private PathToField _ActualCost;
				private PathToDemandItemLink _DemandItemID;
				private PathToDemandLaborInsideLink _DemandLaborInsideID;
				private PathToDemandLaborOutsideLink _DemandLaborOutsideID;
				private PathToDemandMiscellaneousWorkOrderCostLink _DemandMiscellaneousWorkOrderCostID;
				private PathToDemandOtherWorkInsideLink _DemandOtherWorkInsideID;
				private PathToDemandOtherWorkOutsideLink _DemandOtherWorkOutsideID;
				/// <summary>
				/// Built lazily and then kept, so F always yields the same accessor for this row
				/// path.
				/// </summary>
				public FAccessor F => _F ?? (_F = new FAccessor(this));
				/// <summary>
				/// This is the table-and-columns form that PathToDemandLink.NewPathToRow calls.
				/// </summary>
				internal PathToDemandRow(Libraries.DBILibrary.DBI_Table t, Libraries.DBILibrary.DBI_Column[] cols) : base(t, cols) { }
				internal PathToDemandRow(Libraries.DBILibrary.DBI_Table t) : base(t) { }
				/// <summary>
				/// This wraps an existing row path. LinkToDemand uses it after PathThroughLinkage.
				/// </summary>
				internal PathToDemandRow(Libraries.DBILibrary.DBI_PathToRow p) : base(p) { }
				[Libraries.Translation.Invariant]
				public class FAccessor {
					private readonly PathToDemandRow _BasePath;
					public FAccessor(PathToDemandRow basePath) {
						_BasePath = basePath;
					}
					public PathToField Id {
						get {
							// For example, the first read of F.Id builds a PathToField for
							// Schema.T.Demand.F.Id and stores it in _Id. A second read finds _Id
							// set and returns the same object.
							if (_BasePath._Id == null)
								_BasePath._Id = new PathToField(_BasePath, Schema.T.Demand.F.Id);
							return _BasePath._Id;
						}
					}
					/// <summary>
					/// This returns a link, not a field, so callers can chain F.WorkOrderID.F to
					/// reach work order columns.
					/// </summary>
					public PathToWorkOrderLink WorkOrderID {
						get {
							if (_BasePath._WorkOrderID == null)
								_BasePath._WorkOrderID = new PathToWorkOrderLink(_BasePath, Schema.T.Demand.F.WorkOrderID);
							return _BasePath._WorkOrderID;
						}
					}
					/// <summary>
					/// This is an ordinary column path, built the same way as Id.
					/// </summary>
					public PathToField DemandActualCalculationInitValue {
						get {
							if (_BasePath._DemandActualCalculationInitValue == null)
								_BasePath._DemandActualCalculationInitValue = new PathToField(_BasePath, Schema.T.Demand.F.DemandActualCalculationInitValue);
							return _BasePath._DemandActualCalculationInitValue;
						}
					}
					public PathToWorkOrderExpenseCategoryLink WorkOrderExpenseCategoryID {
						get {
							if (_BasePath._WorkOrderExpenseCategoryID == null)
								_BasePath._WorkOrderExpenseCategoryID = new PathToWorkOrderExpenseCategoryLink(_BasePath, Schema.T.Demand.F.WorkOrderExpenseCategoryID);
							return _BasePath._WorkOrderExpenseCategoryID;
						}
					}
					public PathToField EntryDate {
						get {
							if (_BasePath._EntryDate == null)
								_BasePath._EntryDate = new PathToField(_BasePath, Schema.T.Demand.F.EntryDate);
							return _BasePath._EntryDate;
						}
					}
					public PathToField CostEstimate {
						get {
							if (_BasePath._CostEstimate == null)
								_BasePath._CostEstimate = new PathToField(_BasePath, Schema.T.Demand.F.CostEstimate);
							return _BasePath._CostEstimate;
						}
					}
					public PathToField ActualCost {
						get {
							if (_BasePath._ActualCost == null)
								_BasePath._ActualCost = new PathToField(_BasePath, Schema.T.Demand.F.ActualCost);
							return _BasePath._ActualCost;
						}
					}
					/// <summary>
					/// Demand links to DemandItem here, and DemandItem links back through its
					/// DemandID. Chains such as F.DemandItemID.F.DemandID are therefore possible,
					/// and each hop caches on its own row path.
					/// </summary>
					public PathToDemandItemLink DemandItemID {
						get {
							if (_BasePath._DemandItemID == null)
								_BasePath._DemandItemID = new PathToDemandItemLink(_BasePath, Schema.T.Demand.F.DemandItemID);
							return _BasePath._DemandItemID;
						}
					}
					/// <summary>
					/// This link type and the other detail-table links below follow the same lazy
					/// pattern, each keyed by a different Demand column.
					/// </summary>
					public PathToDemandLaborInsideLink DemandLaborInsideID {
						get {
							if (_BasePath._DemandLaborInsideID == null)
								_BasePath._DemandLaborInsideID = new PathToDemandLaborInsideLink(_BasePath, Schema.T.Demand.F.DemandLaborInsideID);
							return _BasePath._DemandLaborInsideID;
						}
					}
					public PathToDemandLaborOutsideLink DemandLaborOutsideID {
						get {
							if (_BasePath._DemandLaborOutsideID == null)
								_BasePath._DemandLaborOutsideID = new PathToDemandLaborOutsideLink(_BasePath, Schema.T.Demand.F.DemandLaborOutsideID);
							return _BasePath._DemandLaborOutsideID;
						}
					}
					public PathToDemandMiscellaneousWorkOrderCostLink DemandMiscellaneousWorkOrderCostID {
						get {
							if (_BasePath._DemandMiscellaneousWorkOrderCostID == null)
								_BasePath._DemandMiscellaneousWorkOrderCostID = new PathToDemandMiscellaneousWorkOrderCostLink(_BasePath, Schema.T.Demand.F.DemandMiscellaneousWorkOrderCostID);
							return _BasePath._DemandMiscellaneousWorkOrderCostID;
						}
					}
					public PathToDemandOtherWorkInsideLink DemandOtherWorkInsideID {
						get {
							if (_BasePath._DemandOtherWorkInsideID == null)
								_BasePath._DemandOtherWorkInsideID = new PathToDemandOtherWorkInsideLink(_BasePath, Schema.T.Demand.F.DemandOtherWorkInsideID);
							return _BasePath._DemandOtherWorkInsideID;
						}
					}
					/// <summary>
					/// This is the last of the detail-table links on Demand, and it is cached in
					/// _DemandOtherWorkOutsideID.
					/// </summary>
					public PathToDemandOtherWorkOutsideLink DemandOtherWorkOutsideID {
						get {
							if (_BasePath._DemandOtherWorkOutsideID == null)
								_BasePath._DemandOtherWorkOutsideID = new PathToDemandOtherWorkOutsideLink(_BasePath, Schema.T.Demand.F.DemandOtherWorkOutsideID);
							return _BasePath._DemandOtherWorkOutsideID;
						}
					}
				}
			}
			[Libraries.Translation.Invariant]
			public class PathToDemandLink : Libraries.DBILibrary.DBI_Path {
				private LAccessor _L;
				public LAccessor L => _L ?? (_L = new LAccessor(this));
				public PathToDemandRow.FAccessor F => PathToReferencedRow.F;
				/// <summary>
				/// The cast is to PathToDemandRow, which matches the type that NewPathToRow below
				/// creates.
				/// </summary>
				public new PathToDemandRow PathToReferencedRow => (PathToDemandRow)base.PathToReferencedRow;
				internal PathToDemandLink(Libraries.DBILibrary.DBI_PathToRow rootPath, Libraries.DBILibrary.DBI_Column c)
				 : base(rootPath, c) {
				}
				/// <summary>
				/// This returns a PathToDemandRow built from the root table schema and the column
				/// chain given.
				/// </summary>
				protected override Libraries.DBILibrary.DBI_PathToRow NewPathToRow(Libraries.DBILibrary.DBI_Table rootTableSchema, Libraries.DBILibrary.DBI_Column[] columns) {
					return new PathToDemandRow(rootTableSchema, columns);
				}
			}
			/// <summary>
			/// Wraps a referencing path so that Id gives typed access to the Demand row reached
			/// through Demand's Id column.
			/// </summary>
			public class LinkToDemand {
				public readonly PathToDemandRow Id;
				public LinkToDemand(Libraries.DBILibrary.DBI_Path referencing_path)
					:base() {
					// Id is readonly, so it is fixed here at construction.
					Id = new PathToDemandRow(referencing_path.PathThroughLinkage(Schema.T.Demand.F.Id));
				}
			}
			[Libraries.Translation.Invariant]
			public class PathToDemandItemRow : Libraries.DBILibrary.DBI_PathToRow {
				private FAccessor _F;
				private PathToField _Id;
				private PathToField _Quantity;
				private PathToField _ActualQuantity;
				private PathToItemLocationLink _ItemLocationID;
				private PathToDemandLink _DemandID;
				/// <summary>
				/// The accessor is built lazily, in the same way as on the other row paths.
				/// </summary>
				public FAccessor F => _F ?? (_F = new FAccessor(this));
				internal PathToDemandItemRow(Libraries.DBILibrary.DBI_Table t, Libraries.DBILibrary.DBI_Column[] cols) : base(t, cols) { }
				internal PathToDemandItemRow(Libraries.DBILibrary.DBI_Table t) : base(t) { }
				internal PathToDemandItemRow(Libraries.DBILibrary.DBI_PathToRow p) : base(p) { }
				[Libraries.Translation.Invariant]
				public class FAccessor {
					private readonly PathToDemandItemRow _BasePath;
					public FAccessor(PathToDemandItemRow basePath) {
						_BasePath = basePath;
					}
					/// <summary>
					/// The first read stores the field path in the _Id field of this DemandItem row
					/// path.
					/// </summary>
					public PathToField Id {
						get {
							if (_BasePath._Id == null)
								_BasePath._Id = new PathToField(_BasePath, Schema.T.DemandItem.F.Id);
							return _BasePath._Id;
						}
					}
					public PathToField Quantity {
						get {
							if (_BasePath._Quantity == null)
								_BasePath._Quantity = new PathToField(_BasePath, Schema.T.DemandItem.F.Quantity);
							return _BasePath._Quantity;
						}
					}
					public PathToField ActualQuantity {
						get {
							if (_BasePath._ActualQuantity == null)
								_BasePath._ActualQuantity = new PathToField(_BasePath, Schema.T.DemandItem.F.ActualQuantity);
							return _BasePath._ActualQuantity;
						}
					}
					/// <summary>
					/// A link to item location, which can be chained with F to reach that row's
					/// columns.
					/// </summary>
					public PathToItemLocationLink ItemLocationID {
						get {
							if (_BasePath._ItemLocationID == null)
								_BasePath._ItemLocationID = new PathToItemLocationLink(_BasePath, Schema.T.DemandItem.F.ItemLocationID);
							return _BasePath._ItemLocationID;
						}
					}
					/// <summary>
					/// The back-link to Demand uses the DemandItem table's own DemandID column, not
					/// Demand's.
					/// </summary>
					public PathToDemandLink DemandID {
						get {
							if (_BasePath._DemandID == null)
								_BasePath._DemandID = new PathToDemandLink(_BasePath, Schema.T.DemandItem.F.DemandID);
							return _BasePath._DemandID;
						}
					}
				}
			}
			[Libraries.Translation.Invariant]
			public class PathToDemandItemLink : Libraries.DBILibrary.DBI_Path {
				private LAccessor _L;
				public LAccessor L => _L ?? (_L = new LAccessor(this));
				public PathToDemandItemRow.FAccessor F => PathToReferencedRow.F;
				public new PathToDemandItemRow PathToReferencedRow => (PathToDemandItemRow)base.PathToReferencedRow;
				internal PathToDemandItemLink(Libraries.DBILibrary.DBI_PathToRow rootPath, Libraries.DBILibrary.DBI_Column c)
				 : base(rootPath, c) {
				}
				/// <summary>
				/// This produces PathToDemandItemRow, which is the type PathToReferencedRow casts
				/// to.
				/// </summary>
				protected override Libraries.DBILibrary.DBI_PathToRow NewPathToRow(Libraries.DBILibrary.DBI_Table rootTableSchema, Libraries.DBILibrary.DBI_Column[] columns) {
					return new PathToDemandItemRow(rootTableSchema, columns);
				}
			}
			public class LinkToDemandItem {
				public readonly PathToDemandItemRow Id;
				public LinkToDemandItem(Libraries.DBILibrary.DBI_Path referencing_path)
					:base() {
					// The path is extended through DemandItem's Id column before being wrapped as
					// a row path.
					Id = new PathToDemandItemRow(referencing_path.PathThroughLinkage(Schema.T.DemandItem.F.Id));
				}
			}
			[Libraries.Translation.Invariant]
			public class PathToDemandLaborInsideRow : Libraries.DBILibrary.DBI_PathToRow {
				private FAccessor _F;
				private PathToField _Id;
				private PathToDemandLink _DemandID;
				private PathToLaborInsideLink _LaborInsideID;
				private PathToField _Quantity;
				private PathToField _ActualQuantity;
				public FAccessor F => _F ?? (_F = new FAccessor(this));
				internal PathToDemandLaborInsideRow(Libraries.DBILibrary.DBI_Table t, Libraries.DBILibrary.DBI_Column[] cols) : base(t, cols) { }
				internal PathToDemandLaborInsideRow(Libraries.DBILibrary.DBI_Table t) : base(t) { }
				internal PathToDemandLaborInsideRow(Libraries.DBILibrary.DBI_PathToRow p) : base(p) { }
				[Libraries.Translation.Invariant]
				public class FAccessor {
					private readonly PathToDemandLaborInsideRow _BasePath;
					public FAccessor(PathToDemandLaborInsideRow basePath) {
						_BasePath = basePath;
					}
					public PathToField Id {
						get {
							if (_BasePath._Id == null)
								_BasePath._Id = new PathToField(_BasePath, Schema.T.DemandLaborInside.F.Id);
							return _BasePath._Id;
						}
					}
					public PathToDemandLink DemandID {
						get {
							// This builds the link from this table's DemandID column, so it is
							// separate from the DemandID cache on the DemandItem row path.
							if (_BasePath._DemandID == null)
								_BasePath._DemandID = new PathToDemandLink(_BasePath, Schema.T.DemandLaborInside.F.DemandID);
							return _BasePath._DemandID;
						}
					}
					/// <summary>
					/// This is cached per row path instance. Two different DemandLaborInside paths
					/// each get their own link object.
					/// </summary>
					public PathToLaborInsideLink LaborInsideID {
						get {
							if (_BasePath._LaborInsideID == null)
								_BasePath._LaborInsideID = new PathToLaborInsideLink(_BasePath, Schema.T.DemandLaborInside.F.LaborInsideID);
							return _BasePath._LaborInsideID;
						}
					}
					public PathToField Quantity {
						get {
							if (_BasePath._Quantity == null)
								_BasePath._Quantity = new PathToField(_BasePath, Schema.T.DemandLaborInside.F.Quantity);
							return _BasePath._Quantity;
						}
					}
					public PathToField ActualQuantity {
						get {
							if (_BasePath._ActualQuantity == null)
								_BasePath._ActualQuantity = new PathToField(_BasePath, Schema.T.DemandLaborInside.F.ActualQuantity);
							return _BasePath._ActualQuantity;
						}
					}
				}
			}
			[Libraries.Translation.Invariant]
			public class PathToDemandLaborInsideLink : Libraries.DBILibrary.DBI_Path {
				private LAccessor _L;
				public LAccessor L => _L ?? (_L = new LAccessor(this));
				public PathToDemandLaborInsideRow.FAccessor F => PathToReferencedRow.F;
				public new PathToDemandLaborInsideRow PathToReferencedRow => (PathToDemandLaborInsideRow)base.PathToReferencedRow;
				internal PathToDemandLaborInsideLink(Libraries.DBILibrary.DBI_PathToRow rootPath, Libraries.DBILibrary.DBI_Column c)
				 : base(rootPath, c) {
				}
				/// <summary>
				/// The override keeps the referenced row typed as PathToDemandLaborInsideRow.
				/// </summary>
				protected override Libraries.DBILibrary.DBI_PathToRow NewPathToRow(Libraries.DBILibrary.DBI_Table rootTableSchema, Libraries.DBILibrary.DBI_Column[] columns) {
					return new PathToDemandLaborInsideRow(rootTableSchema, columns);
				}
			}
			public class LinkToDemandLaborInside {
				public readonly PathToDemandLaborInsideRow Id;
				public LinkToDemandLaborInside(Libraries.DBILibrary.DBI_Path referencing_path)
					:base() {
					// This goes through DemandLaborInside's Id column and is then wrapped as a row
					// path.
					Id = new PathToDemandLaborInsideRow(referencing_path.PathThroughLinkage(Schema.T.DemandLaborInside.F.Id));
				}
			}
			[Libraries.Translation.Invariant]
			public class PathToDemandLaborOutsideRow : Libraries.DBILibrary.DBI_PathToRow {
				private FAccessor _F;
				private PathToField _Id;
				private PathToDemandLink _DemandID;
				private PathToLaborOutsideLink _LaborOutsideID;
				private PathToField _Quantity;
				private PathToField _ActualQuantity;
				private PathToField _OrderQuantity;
				public FAccessor F => _F ?? (_F = new FAccessor(this));
				internal PathToDemandLaborOutsideRow(Libraries.DBILibrary.DBI_Table t, Libraries.DBILibrary.DBI_Column[] cols) : base(t, cols) { }
				internal PathToDemandLaborOutsideRow(Libraries.DBILibrary.DBI_Table t) : base(t) { }
				internal PathToDemandLaborOutsideRow(Libraries.DBILibrary.DBI_PathToRow p) : base(p) { }
				[Libraries.Translation.Invariant]
				public class FAccessor {
					private readonly PathToDemandLaborOutsideRow _BasePath;
					public FAccessor(PathToDemandLaborOutsideRow basePath) {
						_BasePath = basePath;
					}
					public PathToField Id {
						get {
							if (_BasePath._Id == null)
								_BasePath._Id = new PathToField(_BasePath, Schema.T.DemandLaborOutside.F.Id);
							return _BasePath._Id;
						}
					}
					public PathToDemandLink DemandID {
						get {
							if (_BasePath._DemandID == null)
								_BasePath._DemandID = new PathToDemandLink(_BasePath, Schema.T.DemandLaborOutside.F.DemandID);
							return _BasePath._DemandID;
						}
					}
					/// <summary>
					/// A link to LaborOutside, created from this table's LaborOutsideID column on
					/// first read.
					/// </summary>
					public PathToLaborOutsideLink LaborOutsideID {
						get {
							if (_BasePath._LaborOutsideID == null)
								_BasePath._LaborOutsideID = new PathToLaborOutsideLink(_BasePath, Schema.T.DemandLaborOutside.F.LaborOutsideID);
							return _BasePath._LaborOutsideID;
						}
					}
					public PathToField Quantity {
						get {
							if (_BasePath._Quantity == null)
								_BasePath._Quantity = new PathToField(_BasePath, Schema.T.DemandLaborOutside.F.Quantity);
							return _BasePath._Quantity;
						}
					}
					public PathToField ActualQuantity {
						get {
							if (_BasePath._ActualQuantity == null)
								_BasePath._ActualQuantity = new PathToField(_BasePath, Schema.T.DemandLaborOutside.F.ActualQuantity);
							return _BasePath._ActualQuantity;
						}
					}
					/// <summary>
					/// Of the two labor row paths in this code, only the outside one exposes
					/// OrderQuantity.
					/// </summary>
					public PathToField OrderQuantity {
						get {
							if (_BasePath._OrderQuantity == null)
								_BasePath._OrderQuantity = new PathToField(_BasePath, Schema.T.DemandLaborOutside.F.OrderQuantity);
							return _BasePath._OrderQuantity;
						}
					}
				}
			}
			[Libraries.Translation.Invariant]
			public class PathToDemandLaborOutsideLink : Libraries.DBILibrary.DBI_Path {
				private LAccessor _L;
				public LAccessor L => _L ?? (_L = new LAccessor(this));
				public PathToDemandLaborOutsideRow.FAccessor F => PathToReferencedRow.F;
				/// <summary>
				/// The base result is cast to PathToDemandLaborOutsideRow, the type created by
				/// NewPathToRow below.
				/// </summary>
				public new PathToDemandLaborOutsideRow PathToReferencedRow => (PathToDemandLaborOutsideRow)base.PathToReferencedRow;
				internal PathToDemandLaborOutsideLink(Libraries.DBILibrary.DBI_PathToRow rootPath, Libraries.DBILibrary.DBI_Column c)
				 : base(rootPath, c) {
				}
				/// <summary>
				/// This returns the outside labor row path type, so F on this link exposes
				/// OrderQuantity and LaborOutsideID.
				/// </summary>
				protected override Libraries.DBILibrary.DBI_PathToRow NewPathToRow(Libraries.DBILibrary.DBI_Table rootTableSchema, Libraries.DBILibrary.DBI_Column[] columns) {
					return new PathToDemandLaborOutsideRow(rootTableSchema, columns);
				}
			}
			public partial class LinkToDemandLaborOutside {
				/// <summary>
				/// Readonly, so it can be assigned only in a field initializer or a constructor of
				/// this class.
				/// </summary>
				public readonly PathToDemandLaborOutsideRow Id;
			}
		}
	}
}
