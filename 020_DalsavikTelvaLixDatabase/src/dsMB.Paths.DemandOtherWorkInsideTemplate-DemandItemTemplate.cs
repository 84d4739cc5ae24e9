/*
 * Builds typed, navigable column paths for several tables: work order template items and storage,
 * their tree views, and demand templates for other inside work and for items. Each row-path class
 * owns one private cache field per column, and its nested FAccessor fills those fields on first
 * read, so every column path is built once per row path and then reused. Each link class follows a
 * foreign-key column to the referenced row-path and forwards F to that row's accessor, which lets
 * callers chain lookups such as a storage path's ParentID.F.LocationID. Each LinkTo class wraps a
 * path from another table through that table's Id column.
 */
namespace Dalsavik.TelvaLix.Database {
	[Dalsavik.Libraries.Translation.Invariant]
	public partial class dsMB : global::Dalsavik.Libraries.DBAccess.XAFDataSet {
		[Dalsavik.Libraries.Translation.Invariant]
		public partial class PathClass
		{
			[Dalsavik.Libraries.Translation.Invariant]
			public partial class PathToDemandOtherWorkInsideTemplateRow : global::Dalsavik.Libraries.DBILibrary.DBI_PathToRow
			{
				[Dalsavik.Libraries.Translation.Invariant]
				new public partial class FAccessor
				{
					/// <summary>
					/// Built on first read and stored in the base row-path's field, so later reads
					/// return the same link object rather than a fresh one; the link is typed so
					/// that callers can step on into the referenced row's columns.
					/// </summary>
					public dsMB.PathClass.PathToOtherWorkInsideLink OtherWorkInsideID { get { if (_BasePath._OtherWorkInsideID == null) _BasePath._OtherWorkInsideID = new dsMB.PathClass.PathToOtherWorkInsideLink(_BasePath, dsMB.Schema.T.DemandOtherWorkInsideTemplate.F.OtherWorkInsideID); return _BasePath._OtherWorkInsideID; } }
					/// <summary>
					/// Plain value column, so it gets a PathToField rather than a link type; it is
					/// created once per base row-path in the same way as OtherWorkInsideID.
					/// </summary>
					public dsMB.PathClass.PathToField Quantity { get { if (_BasePath._Quantity == null) _BasePath._Quantity = new dsMB.PathClass.PathToField(_BasePath, dsMB.Schema.T.DemandOtherWorkInsideTemplate.F.Quantity); return _BasePath._Quantity; } }
				}
			}
			[Dalsavik.Libraries.Translation.Invariant]
			public partial class PathToDemandOtherWorkInsideTemplateLink : global::Dalsavik.Libraries.DBILibrary.DBI_Path
			{
				/// <summary>
				/// Cache for the L accessor; it stays null until L is first read.
				/// </summary>
				private PathClass.LAccessor _L;
				/// <summary>
				/// Creates the accessor over this link on first read and returns that same instance
				/// from then on, so repeated reads of L share one object.
				/// </summary>
				public new PathClass.LAccessor L { get { return _L ?? ( _L = new PathClass.LAccessor(this)); } }
				/// <summary>
				/// Holds no cache of its own: it forwards to the referenced row-path's F, whose
				/// accessor is cached on that row, so link.F.Quantity and
				/// link.PathToReferencedRow.F.Quantity yield the same object.
				/// </summary>
				public new PathToDemandOtherWorkInsideTemplateRow.FAccessor F { get { return PathToReferencedRow.F; } }
				/// <summary>
				/// Narrows the base result to the typed row; the cast succeeds only if the base
				/// returns a PathToDemandOtherWorkInsideTemplateRow, and the override of
				/// NewPathToRow below supplies rows of that type.
				/// </summary>
				public new PathToDemandOtherWorkInsideTemplateRow PathToReferencedRow { get { return (PathToDemandOtherWorkInsideTemplateRow)base.PathToReferencedRow; } }
				/// <summary>
				/// Internal, so links are made by the accessors in this assembly, each passing the
				/// row-path that owns the foreign-key column and that column.
				/// </summary>
				internal PathToDemandOtherWorkInsideTemplateLink(Dalsavik.Libraries.DBILibrary.DBI_PathToRow rootPath, Dalsavik.Libraries.DBILibrary.DBI_Column c) : base (rootPath, c) {}
				/// <summary>
				/// Returns the typed row-path for the given table and columns so that F and
				/// PathToReferencedRow on this link can expose the DemandOtherWorkInsideTemplate
				/// columns.
				/// </summary>
				protected override Libraries.DBILibrary.DBI_PathToRow NewPathToRow(Libraries.DBILibrary.DBI_Table rootTableSchema, Libraries.DBILibrary.DBI_Column[] columns) {
					return new dsMB.PathClass.PathToDemandOtherWorkInsideTemplateRow(rootTableSchema, columns);
				}
			}
			public partial class LinkToDemandOtherWorkInsideTemplate {
				/// <summary>
				/// Readonly and set only in the constructor, so each LinkTo object keeps one fixed
				/// row-path for its whole life.
				/// </summary>
				public readonly PathToDemandOtherWorkInsideTemplateRow Id;
				public LinkToDemandOtherWorkInsideTemplate(Dalsavik.Libraries.DBILibrary.DBI_Path referencing_path) {
					// Follows the caller's path through the target table's Id column and wraps the
					// result with the constructor that takes an existing row-path.
					Id = new PathToDemandOtherWorkInsideTemplateRow(referencing_path.PathThroughLinkage(Dalsavik.TelvaLix.Database.dsMB.Schema.T.DemandOtherWorkInsideTemplate.F.Id));
				}
			}
			[Dalsavik.Libraries.Translation.Invariant]
			public partial class PathToWorkOrderTemplateItemsRow : global::Dalsavik.Libraries.DBILibrary.DBI_PathToRow
			{
				/// <summary>
				/// Lazily created accessor; each field below stays null until its column is first
				/// requested through F.
				/// </summary>
				private PathToWorkOrderTemplateItemsRow.FAccessor _F;
				private PathToField _Id;
				private PathToField _TableEnum;
				private PathToItemLink _ItemID;
				private PathToDemandTemplateLink _DemandTemplateID;
				private PathToWorkOrderExpenseModelEntryLink _WorkOrderExpenseModelEntryID;
				/// <summary>
				/// Creates the accessor on the first read of F and keeps it, so all reads go
				/// through one accessor whose getters write into this object's private fields.
				/// </summary>
				public new PathToWorkOrderTemplateItemsRow.FAccessor F { get { return _F ?? (_F = new PathToWorkOrderTemplateItemsRow.FAccessor(this)); } }
				/// <summary>
				/// Three constructors mirror the base class: table plus column array, table alone,
				/// and an existing row-path; link classes use the first, the LinkTo classes use the
				/// last.
				/// </summary>
				internal PathToWorkOrderTemplateItemsRow(Libraries.DBILibrary.DBI_Table t, Libraries.DBILibrary.DBI_Column[] cols) : base(t, cols) { }
				internal PathToWorkOrderTemplateItemsRow(Libraries.DBILibrary.DBI_Table t) : base(t) { }
				internal PathToWorkOrderTemplateItemsRow(Libraries.DBILibrary.DBI_PathToRow p) : base(p) { }
				[Dalsavik.Libraries.Translation.Invariant]
				new public partial class FAccessor
				{
					/// <summary>
					/// The owning row-path; the getters store their cached paths in its fields, not
					/// in the accessor, so the cache belongs to the row-path.
					/// </summary>
					private readonly PathToWorkOrderTemplateItemsRow _BasePath;
					public FAccessor(PathToWorkOrderTemplateItemsRow basePath) {
						_BasePath = basePath;
					}
					/// <summary>
					/// Same pattern for every getter here: check the owner's field, construct the
					/// path with the owner and the schema column when it is null, then return the
					/// stored field. For example, reading Id twice constructs one PathToField and
					/// returns it both times.
					/// </summary>
					public dsMB.PathClass.PathToField Id { get { if (_BasePath._Id == null) _BasePath._Id = new dsMB.PathClass.PathToField(_BasePath, dsMB.Schema.T.WorkOrderTemplateItems.F.Id); return _BasePath._Id; } }
					public dsMB.PathClass.PathToField TableEnum { get { if (_BasePath._TableEnum == null) _BasePath._TableEnum = new dsMB.PathClass.PathToField(_BasePath, dsMB.Schema.T.WorkOrderTemplateItems.F.TableEnum); return _BasePath._TableEnum; } }
					/// <summary>
					/// A link rather than a plain field, so the caller can continue into the Item
					/// row's columns through the returned object's F.
					/// </summary>
					public dsMB.PathClass.PathToItemLink ItemID { get { if (_BasePath._ItemID == null) _BasePath._ItemID = new dsMB.PathClass.PathToItemLink(_BasePath, dsMB.Schema.T.WorkOrderTemplateItems.F.ItemID); return _BasePath._ItemID; } }
					/// <summary>
					/// Link into the demand template table; the DemandItemTemplate row-path below
					/// declares a link of the same type.
					/// </summary>
					public dsMB.PathClass.PathToDemandTemplateLink DemandTemplateID { get { if (_BasePath._DemandTemplateID == null) _BasePath._DemandTemplateID = new dsMB.PathClass.PathToDemandTemplateLink(_BasePath, dsMB.Schema.T.WorkOrderTemplateItems.F.DemandTemplateID); return _BasePath._DemandTemplateID; } }
					/// <summary>
					/// Built like the other links, keyed on the WorkOrderExpenseModelEntryID column
					/// of WorkOrderTemplateItems.
					/// </summary>
					public dsMB.PathClass.PathToWorkOrderExpenseModelEntryLink WorkOrderExpenseModelEntryID { get { if (_BasePath._WorkOrderExpenseModelEntryID == null) _BasePath._WorkOrderExpenseModelEntryID = new dsMB.PathClass.PathToWorkOrderExpenseModelEntryLink(_BasePath, dsMB.Schema.T.WorkOrderTemplateItems.F.WorkOrderExpenseModelEntryID); return _BasePath._WorkOrderExpenseModelEntryID; } }
				}
			}
			[Dalsavik.Libraries.Translation.Invariant]
			public partial class PathToWorkOrderTemplateItemsLink : global::Dalsavik.Libraries.DBILibrary.DBI_Path
			{
				private PathClass.LAccessor _L;
				public new PathClass.LAccessor L { get { return _L ?? ( _L = new PathClass.LAccessor(this)); } }
				public new PathToWorkOrderTemplateItemsRow.FAccessor F { get { return PathToReferencedRow.F; } }
				public new PathToWorkOrderTemplateItemsRow PathToReferencedRow { get { return (PathToWorkOrderTemplateItemsRow)base.PathToReferencedRow; } }
				internal PathToWorkOrderTemplateItemsLink(Dalsavik.Libraries.DBILibrary.DBI_PathToRow rootPath, Dalsavik.Libraries.DBILibrary.DBI_Column c) : base (rootPath, c) {}
				protected override Libraries.DBILibrary.DBI_PathToRow NewPathToRow(Libraries.DBILibrary.DBI_Table rootTableSchema, Libraries.DBILibrary.DBI_Column[] columns) {
					return new dsMB.PathClass.PathToWorkOrderTemplateItemsRow(rootTableSchema, columns);
				}
			}
			public partial class LinkToWorkOrderTemplateItems {
				public readonly PathToWorkOrderTemplateItemsRow Id;
				public LinkToWorkOrderTemplateItems(Dalsavik.Libraries.DBILibrary.DBI_Path referencing_path) {
					Id = new PathToWorkOrderTemplateItemsRow(referencing_path.PathThroughLinkage(Dalsavik.TelvaLix.Database.dsMB.Schema.T.WorkOrderTemplateItems.F.Id));
				}
			}
			[Dalsavik.Libraries.Translation.Invariant]
			public partial class PathToWorkOrderTemplateItemsTreeViewRow : global::Dalsavik.Libraries.DBILibrary.DBI_PathToRow
			{
				/// <summary>
				/// Accessor cache, filled on the first read of F below.
				/// </summary>
				private PathToWorkOrderTemplateItemsTreeViewRow.FAccessor _F;
				private PathToField _Id;
				/// <summary>
				/// Typed as a link to WorkOrderTemplateItems, so FilterID.F exposes the items row's
				/// columns, such as ItemID.
				/// </summary>
				private PathToWorkOrderTemplateItemsLink _FilterID;
				/// <summary>
				/// DisplayID and FilterID are separate fields and separate links of the same type,
				/// so each keeps its own path even though both reach the same table.
				/// </summary>
				private PathToWorkOrderTemplateItemsLink _DisplayID;
				private PathToField _IsPrimary;
				/// <summary>
				/// Same lazy-once creation as the other row-paths; the accessor writes its cached
				/// paths back into this object's fields.
				/// </summary>
				public new PathToWorkOrderTemplateItemsTreeViewRow.FAccessor F { get { return _F ?? (_F = new PathToWorkOrderTemplateItemsTreeViewRow.FAccessor(this)); } }
				internal PathToWorkOrderTemplateItemsTreeViewRow(Libraries.DBILibrary.DBI_Table t, Libraries.DBILibrary.DBI_Column[] cols) : base(t, cols) { }
				internal PathToWorkOrderTemplateItemsTreeViewRow(Libraries.DBILibrary.DBI_Table t) : base(t) { }
				internal PathToWorkOrderTemplateItemsTreeViewRow(Libraries.DBILibrary.DBI_PathToRow p) : base(p) { }
				[Dalsavik.Libraries.Translation.Invariant]
				new public partial class FAccessor
				{
					private readonly PathToWorkOrderTemplateItemsTreeViewRow _BasePath;
					public FAccessor(PathToWorkOrderTemplateItemsTreeViewRow basePath) {
						_BasePath = basePath;
					}
					public dsMB.PathClass.PathToField Id { get { if (_BasePath._Id == null) _BasePath._Id = new dsMB.PathClass.PathToField(_BasePath, dsMB.Schema.T.WorkOrderTemplateItemsTreeView.F.Id); return _BasePath._Id; } }
					/// <summary>
					/// A chain like treeView.F.FilterID.F.DemandTemplateID goes through this link,
					/// then the items row's accessor, creating each step once and reusing it after.
					/// </summary>
					public dsMB.PathClass.PathToWorkOrderTemplateItemsLink FilterID { get { if (_BasePath._FilterID == null) _BasePath._FilterID = new dsMB.PathClass.PathToWorkOrderTemplateItemsLink(_BasePath, dsMB.Schema.T.WorkOrderTemplateItemsTreeView.F.FilterID); return _BasePath._FilterID; } }
					/// <summary>
					/// Cached separately from FilterID, so the two columns give two distinct link
					/// objects over the same target table.
					/// </summary>
					public dsMB.PathClass.PathToWorkOrderTemplateItemsLink DisplayID { get { if (_BasePath._DisplayID == null) _BasePath._DisplayID = new dsMB.PathClass.PathToWorkOrderTemplateItemsLink(_BasePath, dsMB.Schema.T.WorkOrderTemplateItemsTreeView.F.DisplayID); return _BasePath._DisplayID; } }
					/// <summary>
					/// Plain value column read through PathToField.
					/// </summary>
					public dsMB.PathClass.PathToField IsPrimary { get { if (_BasePath._IsPrimary == null) _BasePath._IsPrimary = new dsMB.PathClass.PathToField(_BasePath, dsMB.Schema.T.WorkOrderTemplateItemsTreeView.F.IsPrimary); return _BasePath._IsPrimary; } }
				}
			}
			[Dalsavik.Libraries.Translation.Invariant]
			public partial class PathToWorkOrderTemplateItemsTreeViewLink : global::Dalsavik.Libraries.DBILibrary.DBI_Path
			{
				private PathClass.LAccessor _L;
				public new PathClass.LAccessor L { get { return _L ?? ( _L = new PathClass.LAccessor(this)); } }
				public new PathToWorkOrderTemplateItemsTreeViewRow.FAccessor F { get { return PathToReferencedRow.F; } }
				public new PathToWorkOrderTemplateItemsTreeViewRow PathToReferencedRow { get { return (PathToWorkOrderTemplateItemsTreeViewRow)base.PathToReferencedRow; } }
				internal PathToWorkOrderTemplateItemsTreeViewLink(Dalsavik.Libraries.DBILibrary.DBI_PathToRow rootPath, Dalsavik.Libraries.DBILibrary.DBI_Column c) : base (rootPath, c) {}
				protected override Libraries.DBILibrary.DBI_PathToRow NewPathToRow(Libraries.DBILibrary.DBI_Table rootTableSchema, Libraries.DBILibrary.DBI_Column[] columns) {
					return new dsMB.PathClass.PathToWorkOrderTemplateItemsTreeViewRow(rootTableSchema, columns);
				}
			}
			public partial class LinkToWorkOrderTemplateItemsTreeView {
				public readonly PathToWorkOrderTemplateItemsTreeViewRow Id;
				public LinkToWorkOrderTemplateItemsTreeView(Dalsavik.Libraries.DBILibrary.DBI_Path referencing_path) {
					Id = new PathToWorkOrderTemplateItemsTreeViewRow(referencing_path.PathThroughLinkage(Dalsavik.TelvaLix.Database.dsMB.Schema.T.WorkOrderTemplateItemsTreeView.F.Id));
				}
			}
			[Dalsavik.Libraries.Translation.Invariant]
			public partial class PathToWorkOrderTemplateStorageRow : global::Dalsavik.Libraries.DBILibrary.DBI_PathToRow
			{
				/// <summary>
				/// Accessor cache for the storage row-path; the column fields below are filled
				/// lazily by it.
				/// </summary>
				private PathToWorkOrderTemplateStorageRow.FAccessor _F;
				private PathToField _Id;
				private PathToField _TableEnum;
				private PathToLocationLink _LocationID;
				private PathToItemLocationLink _ItemLocationID;
				private PathToWorkOrderTemplateLink _WorkOrderTemplateID;
				/// <summary>
				/// Typed as a link to this same table, so paths can chain through ParentID to any
				/// depth, with each level building its own cache only when read.
				/// </summary>
				private PathToWorkOrderTemplateStorageLink _ParentID;
				/// <summary>
				/// Creates one accessor per storage row-path on first read and returns it
				/// afterwards.
				/// </summary>
				public new PathToWorkOrderTemplateStorageRow.FAccessor F { get { return _F ?? (_F = new PathToWorkOrderTemplateStorageRow.FAccessor(this)); } }
				internal PathToWorkOrderTemplateStorageRow(Libraries.DBILibrary.DBI_Table t, Libraries.DBILibrary.DBI_Column[] cols) : base(t, cols) { }
				internal PathToWorkOrderTemplateStorageRow(Libraries.DBILibrary.DBI_Table t) : base(t) { }
				internal PathToWorkOrderTemplateStorageRow(Libraries.DBILibrary.DBI_PathToRow p) : base(p) { }
				[Dalsavik.Libraries.Translation.Invariant]
				new public partial class FAccessor
				{
					private readonly PathToWorkOrderTemplateStorageRow _BasePath;
					public FAccessor(PathToWorkOrderTemplateStorageRow basePath) {
						_BasePath = basePath;
					}
					public dsMB.PathClass.PathToField Id { get { if (_BasePath._Id == null) _BasePath._Id = new dsMB.PathClass.PathToField(_BasePath, dsMB.Schema.T.WorkOrderTemplateStorage.F.Id); return _BasePath._Id; } }
					/// <summary>
					/// Plain value column, built once per row-path like Id.
					/// </summary>
					public dsMB.PathClass.PathToField TableEnum { get { if (_BasePath._TableEnum == null) _BasePath._TableEnum = new dsMB.PathClass.PathToField(_BasePath, dsMB.Schema.T.WorkOrderTemplateStorage.F.TableEnum); return _BasePath._TableEnum; } }
					/// <summary>
					/// Links to the Location and ItemLocation tables are built independently;
					/// reading one does not create the other.
					/// </summary>
					public dsMB.PathClass.PathToLocationLink LocationID { get { if (_BasePath._LocationID == null) _BasePath._LocationID = new dsMB.PathClass.PathToLocationLink(_BasePath, dsMB.Schema.T.WorkOrderTemplateStorage.F.LocationID); return _BasePath._LocationID; } }
					public dsMB.PathClass.PathToItemLocationLink ItemLocationID { get { if (_BasePath._ItemLocationID == null) _BasePath._ItemLocationID = new dsMB.PathClass.PathToItemLocationLink(_BasePath, dsMB.Schema.T.WorkOrderTemplateStorage.F.ItemLocationID); return _BasePath._ItemLocationID; } }
					/// <summary>
					/// Link back to the WorkOrderTemplate table, created with the
					/// WorkOrderTemplateStorage column for that key.
					/// </summary>
					public dsMB.PathClass.PathToWorkOrderTemplateLink WorkOrderTemplateID { get { if (_BasePath._WorkOrderTemplateID == null) _BasePath._WorkOrderTemplateID = new dsMB.PathClass.PathToWorkOrderTemplateLink(_BasePath, dsMB.Schema.T.WorkOrderTemplateStorage.F.WorkOrderTemplateID); return _BasePath._WorkOrderTemplateID; } }
					/// <summary>
					/// Returns a storage link whose F is another storage row accessor, for example
					/// storage.F.ParentID.F.ParentID.F.LocationID walks up two levels, creating
					/// each link and row-path once.
					/// </summary>
					public dsMB.PathClass.PathToWorkOrderTemplateStorageLink ParentID { get { if (_BasePath._ParentID == null) _BasePath._ParentID = new dsMB.PathClass.PathToWorkOrderTemplateStorageLink(_BasePath, dsMB.Schema.T.WorkOrderTemplateStorage.F.ParentID); return _BasePath._ParentID; } }
				}
			}
			[Dalsavik.Libraries.Translation.Invariant]
			public partial class PathToWorkOrderTemplateStorageLink : global::Dalsavik.Libraries.DBILibrary.DBI_Path
			{
				private PathClass.LAccessor _L;
				public new PathClass.LAccessor L { get { return _L ?? ( _L = new PathClass.LAccessor(this)); } }
				/// <summary>
				/// Forwards to the referenced storage row's cached accessor rather than keeping its
				/// own copy.
				/// </summary>
				public new PathToWorkOrderTemplateStorageRow.FAccessor F { get { return PathToReferencedRow.F; } }
				public new PathToWorkOrderTemplateStorageRow PathToReferencedRow { get { return (PathToWorkOrderTemplateStorageRow)base.PathToReferencedRow; } }
				internal PathToWorkOrderTemplateStorageLink(Dalsavik.Libraries.DBILibrary.DBI_PathToRow rootPath, Dalsavik.Libraries.DBILibrary.DBI_Column c) : base (rootPath, c) {}
				protected override Libraries.DBILibrary.DBI_PathToRow NewPathToRow(Libraries.DBILibrary.DBI_Table rootTableSchema, Libraries.DBILibrary.DBI_Column[] columns) {
					// Supplies a storage row-path so that the cast in PathToReferencedRow can
					// yield the typed row.
					return new dsMB.PathClass.PathToWorkOrderTemplateStorageRow(rootTableSchema, columns);
				}
			}
			public partial class LinkToWorkOrderTemplateStorage {
				public readonly PathToWorkOrderTemplateStorageRow Id;
				public LinkToWorkOrderTemplateStorage(Dalsavik.Libraries.DBILibrary.DBI_Path referencing_path) {
					Id = new PathToWorkOrderTemplateStorageRow(referencing_path.PathThroughLinkage(Dalsavik.TelvaLix.Database.dsMB.Schema.T.WorkOrderTemplateStorage.F.Id));
				}
			}
			[Dalsavik.Libraries.Translation.Invariant]
			public partial class PathToWorkOrderTemplateStorageTreeViewRow : global::Dalsavik.Libraries.DBILibrary.DBI_PathToRow
			{
				private PathToWorkOrderTemplateStorageTreeViewRow.FAccessor _F;
				private PathToField _Id;
				/// <summary>
				/// Links to WorkOrderTemplateStorage, so FilterID.F reaches storage columns such as
				/// ParentID.
				/// </summary>
				private PathToWorkOrderTemplateStorageLink _FilterID;
				private PathToWorkOrderTemplateStorageLink _DisplayID;
				private PathToField _IsPrimary;
				/// <summary>
				/// Lazy accessor creation, as in the other row-paths of this file.
				/// </summary>
				public new PathToWorkOrderTemplateStorageTreeViewRow.FAccessor F { get { return _F ?? (_F = new PathToWorkOrderTemplateStorageTreeViewRow.FAccessor(this)); } }
				internal PathToWorkOrderTemplateStorageTreeViewRow(Libraries.DBILibrary.DBI_Table t, Libraries.DBILibrary.DBI_Column[] cols) : base(t, cols) { }
				internal PathToWorkOrderTemplateStorageTreeViewRow(Libraries.DBILibrary.DBI_Table t) : base(t) { }
				internal PathToWorkOrderTemplateStorageTreeViewRow(Libraries.DBILibrary.DBI_PathToRow p) : base(p) { }
				[Dalsavik.Libraries.Translation.Invariant]
				new public partial class FAccessor
				{
					private readonly PathToWorkOrderTemplateStorageTreeViewRow _BasePath;
					public FAccessor(PathToWorkOrderTemplateStorageTreeViewRow basePath) {
						_BasePath = basePath;
					}
					public dsMB.PathClass.PathToField Id { get { if (_BasePath._Id == null) _BasePath._Id = new dsMB.PathClass.PathToField(_BasePath, dsMB.Schema.T.WorkOrderTemplateStorageTreeView.F.Id); return _BasePath._Id; } }
					/// <summary>
					/// Built once and kept in the owner's field, as with the other accessor
					/// getters.
					/// </summary>
					public dsMB.PathClass.PathToWorkOrderTemplateStorageLink FilterID { get { if (_BasePath._FilterID == null) _BasePath._FilterID = new dsMB.PathClass.PathToWorkOrderTemplateStorageLink(_BasePath, dsMB.Schema.T.WorkOrderTemplateStorageTreeView.F.FilterID); return _BasePath._FilterID; } }
					/// <summary>
					/// Distinct from FilterID despite sharing its type; each column gets its own
					/// cached link.
					/// </summary>
					public dsMB.PathClass.PathToWorkOrderTemplateStorageLink DisplayID { get { if (_BasePath._DisplayID == null) _BasePath._DisplayID = new dsMB.PathClass.PathToWorkOrderTemplateStorageLink(_BasePath, dsMB.Schema.T.WorkOrderTemplateStorageTreeView.F.DisplayID); return _BasePath._DisplayID; } }
					public dsMB.PathClass.PathToField IsPrimary { get { if (_BasePath._IsPrimary == null) _BasePath._IsPrimary = new dsMB.PathClass.PathToField(_BasePath, dsMB.Schema.T.WorkOrderTemplateStorageTreeView.F.IsPrimary); return _BasePath._IsPrimary; } }
				}
			}
			[Dalsavik.Libraries.Translation.Invariant]
			public partial class PathToWorkOrderTemplateStorageTreeViewLink : global::Dalsavik.Libraries.DBILibrary.DBI_Path
			{
				private PathClass.LAccessor _L;
				public new PathClass.LAccessor L { get { return _L ?? ( _L = new PathClass.LAccessor(this)); } }
				/// <summary>
				/// Goes through PathToReferencedRow, so it depends on NewPathToRow below returning
				/// the tree-view row type.
				/// </summary>
				public new PathToWorkOrderTemplateStorageTreeViewRow.FAccessor F { get { return PathToReferencedRow.F; } }
				public new PathToWorkOrderTemplateStorageTreeViewRow PathToReferencedRow { get { return (PathToWorkOrderTemplateStorageTreeViewRow)base.PathToReferencedRow; } }
				internal PathToWorkOrderTemplateStorageTreeViewLink(Dalsavik.Libraries.DBILibrary.DBI_PathToRow rootPath, Dalsavik.Libraries.DBILibrary.DBI_Column c) : base (rootPath, c) {}
				protected override Libraries.DBILibrary.DBI_PathToRow NewPathToRow(Libraries.DBILibrary.DBI_Table rootTableSchema, Libraries.DBILibrary.DBI_Column[] columns) {
					return new dsMB.PathClass.PathToWorkOrderTemplateStorageTreeViewRow(rootTableSchema, columns);
				}
			}
			public partial class LinkToWorkOrderTemplateStorageTreeView {
				public readonly PathToWorkOrderTemplateStorageTreeViewRow Id;
				public LinkToWorkOrderTemplateStorageTreeView(Dalsavik.Libraries.DBILibrary.DBI_Path referencing_path) {
					// Paths through the tree-view table's Id column and wraps them in a typed
					// row-path fixed at construction.
					Id = new PathToWorkOrderTemplateStorageTreeViewRow(referencing_path.PathThroughLinkage(Dalsavik.TelvaLix.Database.dsMB.Schema.T.WorkOrderTemplateStorageTreeView.F.Id));
				}
			}
			[Dalsavik.Libraries.Translation.Invariant]
			public partial class PathToDemandItemTemplateRow : global::Dalsavik.Libraries.DBILibrary.DBI_PathToRow
			{
				/// <summary>
				/// Accessor cache for the demand item template row-path.
				/// </summary>
				private PathToDemandItemTemplateRow.FAccessor _F;
				private PathToField _Id;
				private PathToDemandTemplateLink _DemandTemplateID;
				private PathToItemLocationLink _ItemLocationID;
				private PathToField _Quantity;
				/// <summary>
				/// Same lazy pattern: created on the first read of F and then shared by all later
				/// reads.
				/// </summary>
				public new PathToDemandItemTemplateRow.FAccessor F { get { return _F ?? (_F = new PathToDemandItemTemplateRow.FAccessor(this)); } }
				internal PathToDemandItemTemplateRow(Libraries.DBILibrary.DBI_Table t, Libraries.DBILibrary.DBI_Column[] cols) : base(t, cols) { }
				internal PathToDemandItemTemplateRow(Libraries.DBILibrary.DBI_Table t) : base(t) { }
				/// <summary>
				/// Used by LinkTo classes to wrap a path that has already gone through a linkage
				/// column.
				/// </summary>
				internal PathToDemandItemTemplateRow(Libraries.DBILibrary.DBI_PathToRow p) : base(p) { }
				[Dalsavik.Libraries.Translation.Invariant]
				new public partial class FAccessor
				{
					private readonly PathToDemandItemTemplateRow _BasePath;
					public FAccessor(PathToDemandItemTemplateRow basePath) {
						_BasePath = basePath;
					}
					/// <summary>
					/// Plain Id column of DemandItemTemplate, cached in the owner's field on first
					/// read.
					/// </summary>
					public dsMB.PathClass.PathToField Id { get { if (_BasePath._Id == null) _BasePath._Id = new dsMB.PathClass.PathToField(_BasePath, dsMB.Schema.T.DemandItemTemplate.F.Id); return _BasePath._Id; } }
					/// <summary>
					/// Link into the demand template table, typed the same as the items row-path's
					/// DemandTemplateID link, so both can be followed in the same way.
					/// </summary>
					public dsMB.PathClass.PathToDemandTemplateLink DemandTemplateID { get { if (_BasePath._DemandTemplateID == null) _BasePath._DemandTemplateID = new dsMB.PathClass.PathToDemandTemplateLink(_BasePath, dsMB.Schema.T.DemandItemTemplate.F.DemandTemplateID); return _BasePath._DemandTemplateID; } }
				}
			}
		}
	}
}
