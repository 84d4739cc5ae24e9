/*
 * Builds typed navigation paths over the schema's work order tables and views, so callers walk
 * from a row to its fields and along foreign-key links without naming columns or constraints. Each
 * row path type owns one private cache field per column, and its FAccessor fills those fields on
 * first read and returns the cached object after that. Each link path type wraps a column of a
 * referencing row and exposes the referenced row's accessor through PathToReferencedRow, whose
 * concrete type comes from the NewPathToRow override. The LinkTo helper classes compute a path
 * through a linkage once in their constructor and keep it in a readonly field.
 */
using System.Diagnostics.CodeAnalysis;
using System.Data.SqlTypes;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries;
using Dalsavik.Libraries.DBILibrary.MSSql;

namespace Dalsavik.TelvaLix.Database {
	/// <summary>
	/// Represents a strongly typed in-memory cache of data.
	/// </summary>
	public partial class dsMB : XAFDataSet {
		public partial class PathClass {
			#region View paths

			public partial class PathToWorkOrderInsideTreeViewRow : DBI_PathToRow {
				public partial class FAccessor {
					/// <summary>
					/// On first read this builds a PathToField from the base row path and the
					/// view's Id column, then stores it in the base path's _Id. Later reads return
					/// that same object, so identity comparisons between path references work.
					/// Every accessor in this file follows this check-then-fill pattern.
					/// </summary>
					public PathToField Id {
						get {
							// The cache lives on the row path rather than on this accessor, so any
							// FAccessor over the same row path sees the same field objects.
							if (_BasePath._Id == null) {
								_BasePath._Id = new PathClass.PathToField(_BasePath, Schema.T.WorkOrderInsideTreeView.F.Id);
							}
							return _BasePath._Id;
						}
					}
					/// <summary>
					/// FilterID is a link path, not a plain field, so a caller can continue from it
					/// into the referenced row, for example FilterID.F.Id.
					/// </summary>
					public PathClass.PathToWorkOrderInsideLink FilterID {
						get {
							if (_BasePath._FilterID == null) {
								_BasePath._FilterID = new PathClass.PathToWorkOrderInsideLink(_BasePath, Schema.T.WorkOrderInsideTreeView.F.FilterID);
							}
							return _BasePath._FilterID;
						}
					}
					/// <summary>
					/// DisplayID has the same link type as FilterID but its own cache field. The
					/// two therefore yield distinct path objects even though both reach the same
					/// target table.
					/// </summary>
					public PathClass.PathToWorkOrderInsideLink DisplayID {
						get {
							if (_BasePath._DisplayID == null) {
								_BasePath._DisplayID = new PathClass.PathToWorkOrderInsideLink(_BasePath, Schema.T.WorkOrderInsideTreeView.F.DisplayID);
							}
							return _BasePath._DisplayID;
						}
					}
					/// <summary>
					/// IsPrimary is a plain field path with no onward navigation.
					/// </summary>
					public PathClass.PathToField IsPrimary {
						get {
							if (_BasePath._IsPrimary == null) {
								_BasePath._IsPrimary = new PathClass.PathToField(_BasePath, Schema.T.WorkOrderInsideTreeView.F.IsPrimary);
							}
							return _BasePath._IsPrimary;
						}
					}
				}
			}
			/// <summary>
			/// Path type to represent a link from a source to a WorkOrderInsideTreeView, avoiding referential integrity constraint names
			/// in code.
			/// </summary>
			[Invariant]
			public class PathToWorkOrderInsideTreeViewLink : DBI_Path {
				/// <summary>
				/// _L stays null until L is first read, so a link that never uses L never allocates
				/// an LAccessor.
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
				/// F has no cache of its own. It forwards to the referenced row path's accessor, so
				/// field paths taken through a link are rooted at the referenced row and share that
				/// row's caches.
				/// </summary>
				public PathToWorkOrderInsideTreeViewRow.FAccessor F {
					get {
						return PathToReferencedRow.F;
					}
				}
				/// <summary>
				/// Return a path to the destination row in the WorkOrderInsideTreeView.
				/// </summary>
				public PathToWorkOrderInsideTreeViewRow PathToReferencedRow {
					// The base property is typed as DBI_PathToRow, and this cast narrows it to the
					// view's row path. If the object built for the referenced row were of another
					// type, the cast would throw InvalidCastException.
					get {
						return (PathToWorkOrderInsideTreeViewRow)base.PathToReferencedRow;
					}
				}
				/// <summary>
				/// Internal, so link paths are built inside this assembly. FAccessor getters create
				/// them by passing the owning row path and the link column.
				/// </summary>
				internal PathToWorkOrderInsideTreeViewLink(DBI_PathToRow rootPath, DBI_Column c)
					: base(rootPath, c) {
				}
				/// <summary>
				/// This override returns the WorkOrderInsideTreeView row path type, which is the
				/// type the cast in PathToReferencedRow expects. If another link class copied this
				/// body, its accessors would fail at run time.
				/// </summary>
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
					return new PathToWorkOrderInsideTreeViewRow(rootTableSchema, columns);
				}
			}
			/// <summary>
			/// Utility class to avoid re-evaluating the same paths in code.
			/// </summary>
			public class LinkToWorkOrderInsideTreeView {
				/// <summary>
				/// Readonly and set once in the constructor, so the linkage walk happens only once
				/// per instance rather than on every use.
				/// </summary>
				public readonly PathToWorkOrderInsideTreeViewRow Id;
				public LinkToWorkOrderInsideTreeView(DBI_Path referencing_path) {
					// The path is built by following the referencing path through the target's Id
					// column, then wrapping the result as a typed row path.
					Id = new PathToWorkOrderInsideTreeViewRow(referencing_path.PathThroughLinkage(Schema.T.WorkOrderInsideTreeView.F.Id));
				}
			}
			#endregion
			#region Table paths
			[Invariant]
			public class PathToWorkOrderExpenseModelRow : DBI_PathToRow {
				/// <summary>
				/// _F is created lazily, so a row path whose fields are never read never allocates
				/// an accessor.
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
				/// This constructor builds the path from a table and a column chain. The
				/// NewPathToRow overrides use it when a link resolves to this row type.
				/// </summary>
				internal PathToWorkOrderExpenseModelRow(DBI_Table t, DBI_Column[] cols)
					: base(t, cols) {
				}
				/// <summary>
				/// This constructor takes a bare table, which gives a path rooted at the table
				/// itself with no column chain.
				/// </summary>
				internal PathToWorkOrderExpenseModelRow(DBI_Table t)
					: base(t) {
				}
				/// <summary>
				/// This constructor wraps an existing row path, as the LinkToWorkOrderExpenseModel
				/// constructor does with the result of PathThroughLinkage.
				/// </summary>
				internal PathToWorkOrderExpenseModelRow(DBI_PathToRow p)
					: base(p) {
				}
				#region WorkOrderExpenseModel fields and associations
				/// <summary>
				/// These fields are the per-column cache that FAccessor fills. Each stays null
				/// until its accessor property is first read.
				/// </summary>
				private PathToField _Id;
				private PathToField _Code;
				private PathToField _Hidden;
				private PathToField _Desc;
				private PathToField _Comment;
				/// <summary>
				/// The field type matches the table each column references, so the value returned
				/// from F already carries the right onward accessor.
				/// </summary>
				private PathToCostCenterLink _NonStockItemHoldingCostCenterID;
				/// <summary>
				/// The six default-entry fields share one link type but need separate storage,
				/// because each wraps a different column of WorkOrderExpenseModel.
				/// </summary>
				private PathToWorkOrderExpenseModelEntryLink _DefaultItemExpenseModelEntryID;
				private PathToWorkOrderExpenseModelEntryLink _DefaultHourlyInsideExpenseModelEntryID;
				private PathToWorkOrderExpenseModelEntryLink _DefaultHourlyOutsideExpenseModelEntryID;
				private PathToWorkOrderExpenseModelEntryLink _DefaultPerJobInsideExpenseModelEntryID;
				private PathToWorkOrderExpenseModelEntryLink _DefaultPerJobOutsideExpenseModelEntryID;
				private PathToWorkOrderExpenseModelEntryLink _DefaultMiscellaneousExpenseModelEntryID;
				[Invariant]
				public class FAccessor {
					/// <summary>
					/// _BasePath is readonly and set once, so an accessor always reads and writes
					/// the caches of the row path it was created for.
					/// </summary>
					private readonly PathClass.PathToWorkOrderExpenseModelRow _BasePath;
					public FAccessor(PathClass.PathToWorkOrderExpenseModelRow basePath) {
						_BasePath = basePath;
					}
					public PathToField Id {
						get {
							if (_BasePath._Id == null) {
								_BasePath._Id = new PathClass.PathToField(_BasePath, Schema.T.WorkOrderExpenseModel.F.Id);
							}
							return _BasePath._Id;
						}
					}
					public PathToField Code {
						get {
							if (_BasePath._Code == null) {
								_BasePath._Code = new PathClass.PathToField(_BasePath, Schema.T.WorkOrderExpenseModel.F.Code);
							}
							return _BasePath._Code;
						}
					}
					public PathToField Hidden {
						get {
							if (_BasePath._Hidden == null) {
								_BasePath._Hidden = new PathClass.PathToField(_BasePath, Schema.T.WorkOrderExpenseModel.F.Hidden);
							}
							return _BasePath._Hidden;
						}
					}
					public PathToField Desc {
						get {
							if (_BasePath._Desc == null) {
								_BasePath._Desc = new PathClass.PathToField(_BasePath, Schema.T.WorkOrderExpenseModel.F.Desc);
							}
							return _BasePath._Desc;
						}
					}
					public PathToField Comment {
						get {
							if (_BasePath._Comment == null) {
								_BasePath._Comment = new PathClass.PathToField(_BasePath, Schema.T.WorkOrderExpenseModel.F.Comment);
							}
							return _BasePath._Comment;
						}
					}
					/// <summary>
					/// The cost center link is built from this row path and the
					/// NonStockItemHoldingCostCenterID column. Following it leads to a cost center
					/// row path.
					/// </summary>
					public PathClass.PathToCostCenterLink NonStockItemHoldingCostCenterID {
						get {
							if (_BasePath._NonStockItemHoldingCostCenterID == null) {
								_BasePath._NonStockItemHoldingCostCenterID = new PathClass.PathToCostCenterLink(_BasePath, Schema.T.WorkOrderExpenseModel.F.NonStockItemHoldingCostCenterID);
							}
							return _BasePath._NonStockItemHoldingCostCenterID;
						}
					}
					/// <summary>
					/// The getters for the six default expense model entry columns differ only in
					/// which schema column and which cache field they use. Each returns a distinct
					/// link object even though all six reach the same table.
					/// </summary>
					public PathClass.PathToWorkOrderExpenseModelEntryLink DefaultItemExpenseModelEntryID {
						get {
							if (_BasePath._DefaultItemExpenseModelEntryID == null) {
								_BasePath._DefaultItemExpenseModelEntryID = new PathClass.PathToWorkOrderExpenseModelEntryLink(_BasePath, Schema.T.WorkOrderExpenseModel.F.DefaultItemExpenseModelEntryID);
							}
							return _BasePath._DefaultItemExpenseModelEntryID;
						}
					}
					public PathClass.PathToWorkOrderExpenseModelEntryLink DefaultHourlyInsideExpenseModelEntryID {
						get {
							if (_BasePath._DefaultHourlyInsideExpenseModelEntryID == null) {
								_BasePath._DefaultHourlyInsideExpenseModelEntryID = new PathClass.PathToWorkOrderExpenseModelEntryLink(_BasePath, Schema.T.WorkOrderExpenseModel.F.DefaultHourlyInsideExpenseModelEntryID);
							}
							return _BasePath._DefaultHourlyInsideExpenseModelEntryID;
						}
					}
					public PathClass.PathToWorkOrderExpenseModelEntryLink DefaultHourlyOutsideExpenseModelEntryID {
						get {
							if (_BasePath._DefaultHourlyOutsideExpenseModelEntryID == null) {
								_BasePath._DefaultHourlyOutsideExpenseModelEntryID = new PathClass.PathToWorkOrderExpenseModelEntryLink(_BasePath, Schema.T.WorkOrderExpenseModel.F.DefaultHourlyOutsideExpenseModelEntryID);
							}
							return _BasePath._DefaultHourlyOutsideExpenseModelEntryID;
						}
					}
					public PathClass.PathToWorkOrderExpenseModelEntryLink DefaultPerJobInsideExpenseModelEntryID {
						get {
							if (_BasePath._DefaultPerJobInsideExpenseModelEntryID == null) {
								_BasePath._DefaultPerJobInsideExpenseModelEntryID = new PathClass.PathToWorkOrderExpenseModelEntryLink(_BasePath, Schema.T.WorkOrderExpenseModel.F.DefaultPerJobInsideExpenseModelEntryID);
							}
							return _BasePath._DefaultPerJobInsideExpenseModelEntryID;
						}
					}
					public PathClass.PathToWorkOrderExpenseModelEntryLink DefaultPerJobOutsideExpenseModelEntryID {
						get {
							if (_BasePath._DefaultPerJobOutsideExpenseModelEntryID == null) {
								_BasePath._DefaultPerJobOutsideExpenseModelEntryID = new PathClass.PathToWorkOrderExpenseModelEntryLink(_BasePath, Schema.T.WorkOrderExpenseModel.F.DefaultPerJobOutsideExpenseModelEntryID);
							}
							return _BasePath._DefaultPerJobOutsideExpenseModelEntryID;
						}
					}
					public PathClass.PathToWorkOrderExpenseModelEntryLink DefaultMiscellaneousExpenseModelEntryID {
						get {
							if (_BasePath._DefaultMiscellaneousExpenseModelEntryID == null) {
								_BasePath._DefaultMiscellaneousExpenseModelEntryID = new PathClass.PathToWorkOrderExpenseModelEntryLink(_BasePath, Schema.T.WorkOrderExpenseModel.F.DefaultMiscellaneousExpenseModelEntryID);
							}
							return _BasePath._DefaultMiscellaneousExpenseModelEntryID;
						}
					}
				}
				#endregion
			}
			[Invariant]
			/// <summary>
			/// Path type to represent a link from a source to a WorkOrderExpenseModel, avoiding referential integrity constraint names
			/// in code.
			/// </summary>
			public class PathToWorkOrderExpenseModelLink : DBI_Path {
				private LAccessor _L;
				public LAccessor L {
					get {
						if (_L == null)
							_L = new LAccessor(this);
						return _L;
					}
				}
				public PathToWorkOrderExpenseModelRow.FAccessor F {
					get {
						return PathToReferencedRow.F;
					}
				}
				/// <summary>
				/// Return a path to the destination row in the WorkOrderExpenseModel.
				/// </summary>
				public PathToWorkOrderExpenseModelRow PathToReferencedRow {
					get {
						// The cast relies on NewPathToRow below returning a
						// PathToWorkOrderExpenseModelRow. Changing one without the other makes
						// reading F throw.
						return (PathToWorkOrderExpenseModelRow)base.PathToReferencedRow;
					}
				}
				internal PathToWorkOrderExpenseModelLink(DBI_PathToRow rootPath, DBI_Column c)
					: base(rootPath, c) {
				}
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
					return new PathToWorkOrderExpenseModelRow(rootTableSchema, columns);
				}
			}
			/// <summary>
			/// Utility class to avoid re-evaluating the same paths in code.
			/// </summary>
			public class LinkToWorkOrderExpenseModel {
				public readonly PathToWorkOrderExpenseModelRow Id;
				public LinkToWorkOrderExpenseModel(DBI_Path referencing_path) {
					// Id is resolved once here by walking the referencing path through
					// WorkOrderExpenseModel's Id column.
					Id = new PathToWorkOrderExpenseModelRow(referencing_path.PathThroughLinkage(Schema.T.WorkOrderExpenseModel.F.Id));
				}
			}
			/// <summary>
			/// The WorkOrderItems row path has the same three constructors and the same lazy
			/// accessor scheme as the expense model row above.
			/// </summary>
			[Invariant]
			public class PathToWorkOrderItemsRow : DBI_PathToRow {
				private FAccessor _F;
				public FAccessor F {
					get {
						if (_F == null) {
							_F = new FAccessor(this);
						}
						return _F;
					}
				}
				internal PathToWorkOrderItemsRow(DBI_Table t, DBI_Column[] cols)
					: base(t, cols) {
				}
				internal PathToWorkOrderItemsRow(DBI_Table t)
					: base(t) {
				}
				internal PathToWorkOrderItemsRow(DBI_PathToRow p)
					: base(p) {
				}
				#region WorkOrderItems fields and associations
				private PathToField _Id;
				/// <summary>
				/// TableEnum is a plain field path, while the other cached members here, apart from
				/// Id, are links that lead into the Item, Demand and expense model entry tables.
				/// </summary>
				private PathToField _TableEnum;
				private PathToItemLink _ItemID;
				private PathToDemandLink _DemandID;
				/// <summary>
				/// This entry link uses the same link type as the expense model's default-entry
				/// fields. Paths reached through it use the expense model entry row's accessor.
				/// </summary>
				private PathToWorkOrderExpenseModelEntryLink _WorkOrderExpenseModelEntryID;
				[Invariant]
				public class FAccessor {
					private readonly PathClass.PathToWorkOrderItemsRow _BasePath;
					public FAccessor(PathClass.PathToWorkOrderItemsRow basePath) {
						_BasePath = basePath;
					}
					public PathToField Id {
						get {
							if (_BasePath._Id == null) {
								_BasePath._Id = new PathClass.PathToField(_BasePath, Schema.T.WorkOrderItems.F.Id);
							}
							return _BasePath._Id;
						}
					}
					public PathToField TableEnum {
						get {
							if (_BasePath._TableEnum == null) {
								_BasePath._TableEnum = new PathClass.PathToField(_BasePath, Schema.T.WorkOrderItems.F.TableEnum);
							}
							return _BasePath._TableEnum;
						}
					}
					public PathClass.PathToItemLink ItemID {
						get {
							if (_BasePath._ItemID == null) {
								_BasePath._ItemID = new PathClass.PathToItemLink(_BasePath, Schema.T.WorkOrderItems.F.ItemID);
							}
							return _BasePath._ItemID;
						}
					}
					/// <summary>
					/// DemandID is built the same way as ItemID but on its own column and cache, so
					/// the two links never share an object.
					/// </summary>
					public PathClass.PathToDemandLink DemandID {
						get {
							if (_BasePath._DemandID == null) {
								_BasePath._DemandID = new PathClass.PathToDemandLink(_BasePath, Schema.T.WorkOrderItems.F.DemandID);
							}
							return _BasePath._DemandID;
						}
					}
					public PathClass.PathToWorkOrderExpenseModelEntryLink WorkOrderExpenseModelEntryID {
						get {
							if (_BasePath._WorkOrderExpenseModelEntryID == null) {
								_BasePath._WorkOrderExpenseModelEntryID = new PathClass.PathToWorkOrderExpenseModelEntryLink(_BasePath, Schema.T.WorkOrderItems.F.WorkOrderExpenseModelEntryID);
							}
							return _BasePath._WorkOrderExpenseModelEntryID;
						}
					}
				}
				#endregion
			}
			[Invariant]
			/// <summary>
			/// Path type to represent a link from a source to a WorkOrderItems, avoiding referential integrity constraint names
			/// in code.
			/// </summary>
			public class PathToWorkOrderItemsLink : DBI_Path {
				private LAccessor _L;
				public LAccessor L {
					get {
						if (_L == null)
							_L = new LAccessor(this);
						return _L;
					}
				}
				public PathToWorkOrderItemsRow.FAccessor F {
					get {
						return PathToReferencedRow.F;
					}
				}
				/// <summary>
				/// Return a path to the destination row in the WorkOrderItems.
				/// </summary>
				public PathToWorkOrderItemsRow PathToReferencedRow {
					get {
						// The cast depends on the NewPathToRow override below returning a
						// PathToWorkOrderItemsRow.
						return (PathToWorkOrderItemsRow)base.PathToReferencedRow;
					}
				}
				internal PathToWorkOrderItemsLink(DBI_PathToRow rootPath, DBI_Column c)
					: base(rootPath, c) {
				}
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
					return new PathToWorkOrderItemsRow(rootTableSchema, columns);
				}
			}
			/// <summary>
			/// Utility class to avoid re-evaluating the same paths in code.
			/// </summary>
			public class LinkToWorkOrderItems {
				public readonly PathToWorkOrderItemsRow Id;
				public LinkToWorkOrderItems(DBI_Path referencing_path) {
					// This resolves the WorkOrderItems Id linkage once, at construction.
					Id = new PathToWorkOrderItemsRow(referencing_path.PathThroughLinkage(Schema.T.WorkOrderItems.F.Id));
				}
			}
			/// <summary>
			/// The WorkOrderItemsTreeView row path mirrors the WorkOrderInsideTreeView one at the
			/// top of this file. It has an Id, two links back to WorkOrderItems and an IsPrimary
			/// field.
			/// </summary>
			[Invariant]
			public class PathToWorkOrderItemsTreeViewRow : DBI_PathToRow {
				private FAccessor _F;
				public FAccessor F {
					get {
						if (_F == null) {
							_F = new FAccessor(this);
						}
						return _F;
					}
				}
				internal PathToWorkOrderItemsTreeViewRow(DBI_Table t, DBI_Column[] cols)
					: base(t, cols) {
				}
				internal PathToWorkOrderItemsTreeViewRow(DBI_Table t)
					: base(t) {
				}
				internal PathToWorkOrderItemsTreeViewRow(DBI_PathToRow p)
					: base(p) {
				}
				#region WorkOrderItemsTreeView fields and associations
				private PathToField _Id;
				/// <summary>
				/// FilterID and DisplayID both point to WorkOrderItems rows but are cached
				/// separately, one field per column.
				/// </summary>
				private PathToWorkOrderItemsLink _FilterID;
				private PathToWorkOrderItemsLink _DisplayID;
				private PathToField _IsPrimary;
				[Invariant]
				public class FAccessor {
					private readonly PathClass.PathToWorkOrderItemsTreeViewRow _BasePath;
					public FAccessor(PathClass.PathToWorkOrderItemsTreeViewRow basePath) {
						_BasePath = basePath;
					}
					public PathToField Id {
						get {
							if (_BasePath._Id == null) {
								_BasePath._Id = new PathClass.PathToField(_BasePath, Schema.T.WorkOrderItemsTreeView.F.Id);
							}
							return _BasePath._Id;
						}
					}
					public PathClass.PathToWorkOrderItemsLink FilterID {
						get {
							if (_BasePath._FilterID == null) {
								// The link wraps the FilterID column of the tree view. Its F
								// property then yields WorkOrderItems field paths.
								_BasePath._FilterID = new PathClass.PathToWorkOrderItemsLink(_BasePath, Schema.T.WorkOrderItemsTreeView.F.FilterID);
							}
							return _BasePath._FilterID;
						}
					}
					public PathClass.PathToWorkOrderItemsLink DisplayID {
						get {
							if (_BasePath._DisplayID == null) {
								_BasePath._DisplayID = new PathClass.PathToWorkOrderItemsLink(_BasePath, Schema.T.WorkOrderItemsTreeView.F.DisplayID);
							}
							return _BasePath._DisplayID;
						}
					}
					public PathToField IsPrimary {
						get {
							if (_BasePath._IsPrimary == null) {
								_BasePath._IsPrimary = new PathClass.PathToField(_BasePath, Schema.T.WorkOrderItemsTreeView.F.IsPrimary);
							}
							return _BasePath._IsPrimary;
						}
					}
				}
				#endregion
			}
			[Invariant]
			/// <summary>
			/// Path type to represent a link from a source to a WorkOrderItemsTreeView, avoiding referential integrity constraint names
			/// in code.
			/// </summary>
			public class PathToWorkOrderItemsTreeViewLink : DBI_Path {
				private LAccessor _L;
				public LAccessor L {
					get {
						if (_L == null)
							_L = new LAccessor(this);
						return _L;
					}
				}
				public PathToWorkOrderItemsTreeViewRow.FAccessor F {
					get {
						return PathToReferencedRow.F;
					}
				}
				/// <summary>
				/// Return a path to the destination row in the WorkOrderItemsTreeView.
				/// </summary>
				public PathToWorkOrderItemsTreeViewRow PathToReferencedRow {
					get {
						// The cast depends on the NewPathToRow override below returning a
						// PathToWorkOrderItemsTreeViewRow.
						return (PathToWorkOrderItemsTreeViewRow)base.PathToReferencedRow;
					}
				}
				internal PathToWorkOrderItemsTreeViewLink(DBI_PathToRow rootPath, DBI_Column c)
					: base(rootPath, c) {
				}
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
					return new PathToWorkOrderItemsTreeViewRow(rootTableSchema, columns);
				}
			}
			/// <summary>
			/// Utility class to avoid re-evaluating the same paths in code.
			/// </summary>
			public class LinkToWorkOrderItemsTreeView {
				public readonly PathToWorkOrderItemsTreeViewRow Id;
				public LinkToWorkOrderItemsTreeView(DBI_Path referencing_path) {
					// This resolves the tree view Id linkage once and keeps it for the object's
					// lifetime.
					Id = new PathToWorkOrderItemsTreeViewRow(referencing_path.PathThroughLinkage(Schema.T.WorkOrderItemsTreeView.F.Id));
				}
			}
			[Invariant]
			public partial class PathToWorkOrderTemporaryStorageRow : DBI_PathToRow {
				/// <summary>
				/// _F is filled on first read of F, as in the other row path types.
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
				/// This table-and-columns constructor is what a WorkOrderTemporaryStorage link uses
				/// when it builds its referenced row.
				/// </summary>
				internal PathToWorkOrderTemporaryStorageRow(DBI_Table t, DBI_Column[] cols)
					: base(t, cols) {
				}
				internal PathToWorkOrderTemporaryStorageRow(DBI_Table t)
					: base(t) {
				}
				internal PathToWorkOrderTemporaryStorageRow(DBI_PathToRow p)
					: base(p) {
				}
				#region WorkOrderTemporaryStorage fields and associations
				/// <summary>
				/// Cache fields for WorkOrderTemporaryStorage columns. Each starts null and is
				/// filled by the matching FAccessor property.
				/// </summary>
				private PathToField _Id;
				private PathToField _TableEnum;
				private PathToLocationLink _LocationID;
				private PathToItemLocationLink _ItemLocationID;
				private PathToWorkOrderLink _WorkOrderID;
				/// <summary>
				/// _ParentID has this table's own link type, so following it from a row path leads
				/// to another WorkOrderTemporaryStorage row path with the same accessors.
				/// </summary>
				private PathToWorkOrderTemporaryStorageLink _ParentID;
				[Invariant]
				public partial class FAccessor {
					/// <summary>
					/// Holds the owning row path so each getter can read and fill that path's cache
					/// fields.
					/// </summary>
					private readonly PathClass.PathToWorkOrderTemporaryStorageRow _BasePath;
					public FAccessor(PathClass.PathToWorkOrderTemporaryStorageRow basePath) {
						_BasePath = basePath;
					}
					public PathToField Id {
						get {
							if (_BasePath._Id == null) {
								_BasePath._Id = new PathClass.PathToField(_BasePath, Schema.T.WorkOrderTemporaryStorage.F.Id);
							}
							return _BasePath._Id;
						}
					}
					/// <summary>
					/// TableEnum on this table is a plain field path, cached in _TableEnum like the
					/// others.
					/// </summary>
					public PathToField TableEnum {
						get {
							if (_BasePath._TableEnum == null) {
								_BasePath._TableEnum = new PathClass.PathToField(_BasePath, Schema.T.WorkOrderTemporaryStorage.F.TableEnum);
							}
							return _BasePath._TableEnum;
						}
					}
					/// <summary>
					/// LocationID is a link into the Location table. Its first read builds the link
					/// from this row path and the LocationID column, and later reads return the
					/// cached object.
					/// </summary>
					public PathClass.PathToLocationLink LocationID {
						get {
							if (_BasePath._LocationID == null) {
								_BasePath._LocationID = new PathClass.PathToLocationLink(_BasePath, Schema.T.WorkOrderTemporaryStorage.F.LocationID);
							}
							return _BasePath._LocationID;
						}
					}
				}
				#endregion
			}
			#endregion
		}
	}
}
