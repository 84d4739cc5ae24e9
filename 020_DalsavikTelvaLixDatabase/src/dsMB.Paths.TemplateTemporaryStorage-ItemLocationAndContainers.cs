/*
 * dsMB.cs: Path definitions for the MB schema
 *
 * This is a machine-generated file. Do not edit it.
 */
#pragma warning disable 1591 // disable warnings on XML comments not being present

namespace Dalsavik.TelvaLix.Database {
	using System.Resources;
	using Dalsavik.Libraries.DBAccess;
	using Dalsavik.Libraries.DBILibrary;
	using Dalsavik.Libraries.Translation;

	/// <summary>
	/// Provides strongly typed paths to fields and links.
	/// </summary>
	public partial class dsMB :
		Dalsavik.Libraries.DBAccess.XAFDataSet {
		#region Class PathClass
		/// <summary>
		/// Provides strongly typed paths to fields and links from a given column (of type link) in a given row of a given table schema.
		/// </summary>
		public partial class PathClass {
			#region Row path definitions
			public partial class PathToTemplateTemporaryStorageRow : DBI_PathToRow {
				#region .F accessor
				[Invariant]
				public new class FAccessor {
					public FAccessor(PathToTemplateTemporaryStorageRow basePath) {
						_BasePath = basePath;
					}
					private readonly PathToTemplateTemporaryStorageRow _BasePath;
					public PathToField Id {
						get {
							if (_BasePath._Id == null)
								_BasePath._Id = new PathToField(_BasePath, dsMB.Schema.T.TemplateTemporaryStorage.F.Id);
							return _BasePath._Id;
						}
					}
					public PathToLocationLink ContainingLocationID {
						get {
							if (_BasePath._ContainingLocationID == null)
								_BasePath._ContainingLocationID = new PathToLocationLink(_BasePath, dsMB.Schema.T.TemplateTemporaryStorage.F.ContainingLocationID);
							return _BasePath._ContainingLocationID;
						}
					}
					public PathToLocationLink LocationID {
						get {
							if (_BasePath._LocationID == null)
								_BasePath._LocationID = new PathToLocationLink(_BasePath, dsMB.Schema.T.TemplateTemporaryStorage.F.LocationID);
							return _BasePath._LocationID;
						}
					}
					public PathToWorkOrderTemplateLink WorkOrderTemplateID {
						get {
							if (_BasePath._WorkOrderTemplateID == null)
								_BasePath._WorkOrderTemplateID = new PathToWorkOrderTemplateLink(_BasePath, dsMB.Schema.T.TemplateTemporaryStorage.F.WorkOrderTemplateID);
							return _BasePath._WorkOrderTemplateID;
						}
					}
				}
				#endregion .F accessor
			}
			#endregion Row path definitions
			#region Link path definitions
			[Invariant]
			public class PathToTemplateTemporaryStorageLink : DBI_Path {
				private LAccessor _L;
				public new LAccessor L {
					get {
						if (_L == null)
							_L = new LAccessor(this);
						return _L;
					}
				}
				public new PathToTemplateTemporaryStorageRow.FAccessor F { get { return PathToReferencedRow.F; } }
				public new PathToTemplateTemporaryStorageRow PathToReferencedRow { get { return (PathToTemplateTemporaryStorageRow)base.PathToReferencedRow; } }

				internal PathToTemplateTemporaryStorageLink(DBI_PathToRow rootPath, DBI_Column c) : base(rootPath, c) { }
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
					return new PathToTemplateTemporaryStorageRow(rootTableSchema, columns);
				}
			}
			public class LinkToTemplateTemporaryStorage {
				public LinkToTemplateTemporaryStorage(DBI_Path referencing_path) {
					Id = new PathToTemplateTemporaryStorageRow(referencing_path.PathThroughLinkage(dsMB.Schema.T.TemplateTemporaryStorage.F.Id));
				}
				public readonly PathToTemplateTemporaryStorageRow Id;
			}
			[Invariant]
			public class PathToUnitRow : DBI_PathToRow {
				private FAccessor _F;
				private PathToField _Id;
				private PathToRelativeLocationLink _RelativeLocationID;
				private PathToUnitCategoryLink _UnitCategoryID;
				private PathToField _Make;
				private PathToField _Model;
				private PathToField _Serial;
				private PathToField _PurchaseDate;
				private PathToField _Drawing;
				private PathToVendorLink _PurchaseVendorID;
				private PathToOwnershipLink _OwnershipID;
				private PathToAssetCodeLink _AssetCodeID;
				private PathToSystemCodeLink _SystemCodeID;
				private PathToUnitUsageLink _UnitUsageID;
				private PathToField _OriginalCost;
				private PathToField _ReplacementCost;
				private PathToField _ReplacementCostLastDate;
				private PathToField _TypicalLife;
				private PathToField _ScrapDate;
				private PathToField _ScrapValue;
				private PathToWorkOrderExpenseModelLink _WorkOrderExpenseModelID;
				private PathToAccessCodeLink _AccessCodeID;
				public new FAccessor F {
					get {
						if (_F == null)
							_F = new FAccessor(this);
						return _F;
					}
				}
				internal PathToUnitRow(DBI_Table t, DBI_Column[] cols) : base(t, cols) { }
				internal PathToUnitRow(DBI_Table t) : base(t) { }
				internal PathToUnitRow(DBI_PathToRow p) : base(p) { }
				#region .F accessor
				[Invariant]
				public new class FAccessor {
					public FAccessor(PathToUnitRow basePath) {
						_BasePath = basePath;
					}
					private readonly PathToUnitRow _BasePath;
					public PathToField Id {
						get {
							if (_BasePath._Id == null)
								_BasePath._Id = new PathToField(_BasePath, dsMB.Schema.T.Unit.F.Id);
							return _BasePath._Id;
						}
					}
					public PathToRelativeLocationLink RelativeLocationID {
						get {
							if (_BasePath._RelativeLocationID == null)
								_BasePath._RelativeLocationID = new PathToRelativeLocationLink(_BasePath, dsMB.Schema.T.Unit.F.RelativeLocationID);
							return _BasePath._RelativeLocationID;
						}
					}
					public PathToUnitCategoryLink UnitCategoryID {
						get {
							if (_BasePath._UnitCategoryID == null)
								_BasePath._UnitCategoryID = new PathToUnitCategoryLink(_BasePath, dsMB.Schema.T.Unit.F.UnitCategoryID);
							return _BasePath._UnitCategoryID;
						}
					}
					public PathToField Make {
						get {
							if (_BasePath._Make == null)
								_BasePath._Make = new PathToField(_BasePath, dsMB.Schema.T.Unit.F.Make);
							return _BasePath._Make;
						}
					}
					public PathToField Model {
						get {
							if (_BasePath._Model == null)
								_BasePath._Model = new PathToField(_BasePath, dsMB.Schema.T.Unit.F.Model);
							return _BasePath._Model;
						}
					}
					public PathToField Serial {
						get {
							if (_BasePath._Serial == null)
								_BasePath._Serial = new PathToField(_BasePath, dsMB.Schema.T.Unit.F.Serial);
							return _BasePath._Serial;
						}
					}
					public PathToField PurchaseDate {
						get {
							if (_BasePath._PurchaseDate == null)
								_BasePath._PurchaseDate = new PathToField(_BasePath, dsMB.Schema.T.Unit.F.PurchaseDate);
							return _BasePath._PurchaseDate;
						}
					}
					public PathToField Drawing {
						get {
							if (_BasePath._Drawing == null)
								_BasePath._Drawing = new PathToField(_BasePath, dsMB.Schema.T.Unit.F.Drawing);
							return _BasePath._Drawing;
						}
					}
					public PathToVendorLink PurchaseVendorID {
						get {
							if (_BasePath._PurchaseVendorID == null)
								_BasePath._PurchaseVendorID = new PathToVendorLink(_BasePath, dsMB.Schema.T.Unit.F.PurchaseVendorID);
							return _BasePath._PurchaseVendorID;
						}
					}
					public PathToOwnershipLink OwnershipID {
						get {
							if (_BasePath._OwnershipID == null)
								_BasePath._OwnershipID = new PathToOwnershipLink(_BasePath, dsMB.Schema.T.Unit.F.OwnershipID);
							return _BasePath._OwnershipID;
						}
					}
					public PathToAssetCodeLink AssetCodeID {
						get {
							if (_BasePath._AssetCodeID == null)
								_BasePath._AssetCodeID = new PathToAssetCodeLink(_BasePath, dsMB.Schema.T.Unit.F.AssetCodeID);
							return _BasePath._AssetCodeID;
						}
					}
					public PathToSystemCodeLink SystemCodeID {
						get {
							if (_BasePath._SystemCodeID == null)
								_BasePath._SystemCodeID = new PathToSystemCodeLink(_BasePath, dsMB.Schema.T.Unit.F.SystemCodeID);
							return _BasePath._SystemCodeID;
						}
					}
					public PathToUnitUsageLink UnitUsageID {
						get {
							if (_BasePath._UnitUsageID == null)
								_BasePath._UnitUsageID = new PathToUnitUsageLink(_BasePath, dsMB.Schema.T.Unit.F.UnitUsageID);
							return _BasePath._UnitUsageID;
						}
					}
					public PathToField OriginalCost {
						get {
							if (_BasePath._OriginalCost == null)
								_BasePath._OriginalCost = new PathToField(_BasePath, dsMB.Schema.T.Unit.F.OriginalCost);
							return _BasePath._OriginalCost;
						}
					}
					public PathToField ReplacementCost {
						get {
							if (_BasePath._ReplacementCost == null)
								_BasePath._ReplacementCost = new PathToField(_BasePath, dsMB.Schema.T.Unit.F.ReplacementCost);
							return _BasePath._ReplacementCost;
						}
					}
					public PathToField ReplacementCostLastDate {
						get {
							if (_BasePath._ReplacementCostLastDate == null)
								_BasePath._ReplacementCostLastDate = new PathToField(_BasePath, dsMB.Schema.T.Unit.F.ReplacementCostLastDate);
							return _BasePath._ReplacementCostLastDate;
						}
					}
					public PathToField TypicalLife {
						get {
							if (_BasePath._TypicalLife == null)
								_BasePath._TypicalLife = new PathToField(_BasePath, dsMB.Schema.T.Unit.F.TypicalLife);
							return _BasePath._TypicalLife;
						}
					}
					public PathToField ScrapDate {
						get {
							if (_BasePath._ScrapDate == null)
								_BasePath._ScrapDate = new PathToField(_BasePath, dsMB.Schema.T.Unit.F.ScrapDate);
							return _BasePath._ScrapDate;
						}
					}
					public PathToField ScrapValue {
						get {
							if (_BasePath._ScrapValue == null)
								_BasePath._ScrapValue = new PathToField(_BasePath, dsMB.Schema.T.Unit.F.ScrapValue);
							return _BasePath._ScrapValue;
						}
					}
					public PathToWorkOrderExpenseModelLink WorkOrderExpenseModelID {
						get {
							if (_BasePath._WorkOrderExpenseModelID == null)
								_BasePath._WorkOrderExpenseModelID = new PathToWorkOrderExpenseModelLink(_BasePath, dsMB.Schema.T.Unit.F.WorkOrderExpenseModelID);
							return _BasePath._WorkOrderExpenseModelID;
						}
					}
					public PathToAccessCodeLink AccessCodeID {
						get {
							if (_BasePath._AccessCodeID == null)
								_BasePath._AccessCodeID = new PathToAccessCodeLink(_BasePath, dsMB.Schema.T.Unit.F.AccessCodeID);
							return _BasePath._AccessCodeID;
						}
					}
				}
				#endregion .F accessor
			}
			#endregion Row path definitions
			#region Link path definitions
			[Invariant]
			public class PathToUnitLink : DBI_Path {
				private LAccessor _L;
				public new LAccessor L {
					get {
						if (_L == null)
							_L = new LAccessor(this);
						return _L;
					}
				}
				public new PathToUnitRow.FAccessor F { get { return PathToReferencedRow.F; } }
				public new PathToUnitRow PathToReferencedRow { get { return (PathToUnitRow)base.PathToReferencedRow; } }

				internal PathToUnitLink(DBI_PathToRow rootPath, DBI_Column c) : base(rootPath, c) { }
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
					return new PathToUnitRow(rootTableSchema, columns);
				}
			}
			public class LinkToUnit {
				public LinkToUnit(DBI_Path referencing_path) {
					Id = new PathToUnitRow(referencing_path.PathThroughLinkage(dsMB.Schema.T.Unit.F.Id));
					RelativeLocationID = new PathToUnitRow(referencing_path.PathThroughLinkage(dsMB.Schema.T.Unit.F.RelativeLocationID));
				}
				public readonly PathToUnitRow Id;
				public readonly PathToUnitRow RelativeLocationID;
			}
			[Invariant]
			public class PathToItemLocationContainmentRow : DBI_PathToRow {
				private FAccessor _F;
				private PathToField _Id;
				private PathToLocationDerivationsAndItemLocationsLink _ContainedLocationID;
				private PathToLocationDerivationsAndItemLocationsLink _ContainingLocationID;
				public new FAccessor F {
					get {
						if (_F == null)
							_F = new FAccessor(this);
						return _F;
					}
				}
				internal PathToItemLocationContainmentRow(DBI_Table t, DBI_Column[] cols) : base(t, cols) { }
				internal PathToItemLocationContainmentRow(DBI_Table t) : base(t) { }
				internal PathToItemLocationContainmentRow(DBI_PathToRow p) : base(p) { }
				#region .F accessor
				[Invariant]
				public new class FAccessor {
					public FAccessor(PathToItemLocationContainmentRow basePath) {
						_BasePath = basePath;
					}
					private readonly PathToItemLocationContainmentRow _BasePath;
					public PathToField Id {
						get {
							if (_BasePath._Id == null)
								_BasePath._Id = new PathToField(_BasePath, dsMB.Schema.T.ItemLocationContainment.F.Id);
							return _BasePath._Id;
						}
					}
					public PathToLocationDerivationsAndItemLocationsLink ContainedLocationID {
						get {
							if (_BasePath._ContainedLocationID == null)
								_BasePath._ContainedLocationID = new PathToLocationDerivationsAndItemLocationsLink(_BasePath, dsMB.Schema.T.ItemLocationContainment.F.ContainedLocationID);
							return _BasePath._ContainedLocationID;
						}
					}
					public PathToLocationDerivationsAndItemLocationsLink ContainingLocationID {
						get {
							if (_BasePath._ContainingLocationID == null)
								_BasePath._ContainingLocationID = new PathToLocationDerivationsAndItemLocationsLink(_BasePath, dsMB.Schema.T.ItemLocationContainment.F.ContainingLocationID);
							return _BasePath._ContainingLocationID;
						}
					}
				}
				#endregion .F accessor
			}
			#endregion Row path definitions
			#region Link path definitions
			[Invariant]
			public class PathToItemLocationContainmentLink : DBI_Path {
				private LAccessor _L;
				public new LAccessor L {
					get {
						if (_L == null)
							_L = new LAccessor(this);
						return _L;
					}
				}
				public new PathToItemLocationContainmentRow.FAccessor F { get { return PathToReferencedRow.F; } }
				public new PathToItemLocationContainmentRow PathToReferencedRow { get { return (PathToItemLocationContainmentRow)base.PathToReferencedRow; } }

				internal PathToItemLocationContainmentLink(DBI_PathToRow rootPath, DBI_Column c) : base(rootPath, c) { }
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
					return new PathToItemLocationContainmentRow(rootTableSchema, columns);
				}
			}
			public class LinkToItemLocationContainment {
				public LinkToItemLocationContainment(DBI_Path referencing_path) {
					Id = new PathToItemLocationContainmentRow(referencing_path.PathThroughLinkage(dsMB.Schema.T.ItemLocationContainment.F.Id));
				}
				public readonly PathToItemLocationContainmentRow Id;
			}
			[Invariant]
			public class PathToLocationContainmentRow : DBI_PathToRow {
				private FAccessor _F;
				private PathToField _Id;
				private PathToLocationLink _ContainedLocationID;
				private PathToLocationLink _ContainingLocationID;
				private PathToField _Depth;
				public new FAccessor F {
					get {
						if (_F == null)
							_F = new FAccessor(this);
						return _F;
					}
				}
				internal PathToLocationContainmentRow(DBI_Table t, DBI_Column[] cols) : base(t, cols) { }
				internal PathToLocationContainmentRow(DBI_Table t) : base(t) { }
				internal PathToLocationContainmentRow(DBI_PathToRow p) : base(p) { }
				#region .F accessor
				[Invariant]
				public new class FAccessor {
					public FAccessor(PathToLocationContainmentRow basePath) {
						_BasePath = basePath;
					}
					private readonly PathToLocationContainmentRow _BasePath;
					public PathToField Id {
						get {
							if (_BasePath._Id == null)
								_BasePath._Id = new PathToField(_BasePath, dsMB.Schema.T.LocationContainment.F.Id);
							return _BasePath._Id;
						}
					}
					public PathToLocationLink ContainedLocationID {
						get {
							if (_BasePath._ContainedLocationID == null)
								_BasePath._ContainedLocationID = new PathToLocationLink(_BasePath, dsMB.Schema.T.LocationContainment.F.ContainedLocationID);
							return _BasePath._ContainedLocationID;
						}
					}
					public PathToLocationLink ContainingLocationID {
						get {
							if (_BasePath._ContainingLocationID == null)
								_BasePath._ContainingLocationID = new PathToLocationLink(_BasePath, dsMB.Schema.T.LocationContainment.F.ContainingLocationID);
							return _BasePath._ContainingLocationID;
						}
					}
					public PathToField Depth {
						get {
							if (_BasePath._Depth == null)
								_BasePath._Depth = new PathToField(_BasePath, dsMB.Schema.T.LocationContainment.F.Depth);
							return _BasePath._Depth;
						}
					}
				}
				#endregion .F accessor
			}
			#endregion Row path definitions
			#region Link path definitions
			[Invariant]
			public class PathToLocationContainmentLink : DBI_Path {
				private LAccessor _L;
				public new LAccessor L {
					get {
						if (_L == null)
							_L = new LAccessor(this);
						return _L;
					}
				}
				public new PathToLocationContainmentRow.FAccessor F { get { return PathToReferencedRow.F; } }
				public new PathToLocationContainmentRow PathToReferencedRow { get { return (PathToLocationContainmentRow)base.PathToReferencedRow; } }

				internal PathToLocationContainmentLink(DBI_PathToRow rootPath, DBI_Column c) : base(rootPath, c) { }
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
					return new PathToLocationContainmentRow(rootTableSchema, columns);
				}
			}
			public class LinkToLocationContainment {
				public LinkToLocationContainment(DBI_Path referencing_path) {
					Id = new PathToLocationContainmentRow(referencing_path.PathThroughLinkage(dsMB.Schema.T.LocationContainment.F.Id));
				}
				public readonly PathToLocationContainmentRow Id;
			}
			[Invariant]
			public partial class PathToItemLocationAndContainersRow : DBI_PathToRow {
				private FAccessor _F;
				private PathToField _Id;
				private PathToLocationDerivationsAndItemLocationsLink _FilterID;
				private PathToLocationDerivationsAndItemLocationsLink _DisplayID;
				private PathToField _IsPrimary;
				public new FAccessor F {
					get {
						if (_F == null)
							_F = new FAccessor(this);
						return _F;
					}
				}
				internal PathToItemLocationAndContainersRow(DBI_Table t, DBI_Column[] cols) : base(t, cols) { }
				internal PathToItemLocationAndContainersRow(DBI_Table t) : base(t) { }
				internal PathToItemLocationAndContainersRow(DBI_PathToRow p) : base(p) { }
				#region .F accessor
				[Invariant]
				public new partial class FAccessor {
					public FAccessor(PathToItemLocationAndContainersRow basePath) {
						_BasePath = basePath;
					}
					private readonly PathToItemLocationAndContainersRow _BasePath;
				}
				#endregion .F accessor
			}
			#endregion Row path definitions
		}
		#endregion Class PathClass
	}
}
