/*
 * Builds typed navigation paths over the schema tables for purchase-order template lines and
 * demand templates, so callers can name columns and follow foreign keys without string lookups.
 * Each row-path class wraps a DBI_PathToRow and exposes an F accessor whose properties create a
 * path for a column on first request and cache it in the row path's own private fields. Each
 * link-path class wraps a DBI_Path that follows a foreign-key column; its NewPathToRow override
 * returns the matching typed row path, which its PathToReferencedRow casts back to, so link.F
 * reaches the referenced table's columns. The LinkTo classes go the other way, taking any
 * referencing path through the target table's Id column and wrapping the result as a typed row
 * path. Because the caches live on the row path, repeated reads such as row.F.Quantity return one
 * shared object.
 */
using System.Diagnostics.CodeAnalysis;
using Dalsavik.Libraries;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.DBILibrary.MSSql;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.Database.Service;

namespace Dalsavik.TelvaLix.Database {
	/// <summary>
	///
	/// Class to represent the entire database as an "in memory" data set.
	///
	/// </summary>
	public partial class dsMB : XAFDataSet {

		#region Paths
		public partial class PathClass {
			public partial class PathToPurchaseOrderTemplateLineLink : DBI_Path {
				/// <summary>
				/// Factory for the row path at the far end of this link: returning the
				/// PurchaseOrderTemplateLine row class here is what makes a typed cast of the
				/// referenced row succeed for this link.
				/// </summary>
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
					return new PathToPurchaseOrderTemplateLineRow(rootTableSchema, columns);
				}
			}
			// Alternate Path To link definition
			public class LinkToPurchaseOrderTemplateLine {
				/// <summary>
				/// Row path to the PurchaseOrderTemplateLine row, reached through the referencing
				/// path; set once in the constructor.
				/// </summary>
				public readonly PathToPurchaseOrderTemplateLineRow Id;
				public LinkToPurchaseOrderTemplateLine(DBI_Path referencing_path) {
					// PathThroughLinkage is asked for the target table's Id column, so the
					// referencing path must end at a column whose linkage reaches
					// PurchaseOrderTemplateLine; the result is wrapped by the row class's
					// DBI_PathToRow constructor.
					this.Id = new PathToPurchaseOrderTemplateLineRow(referencing_path.PathThroughLinkage(dsMB.Schema.T.PurchaseOrderTemplateLine.F.Id));
				}
			}
			/// <summary>
			/// Row path into POLineItemTemplate whose column paths are reached through F; its four
			/// columns are the key, two foreign keys and Quantity.
			/// </summary>
			[Invariant]
			public class PathToPOLineItemTemplateRow : DBI_PathToRow {
				/// <summary>
				/// First read builds the accessor and stores it in _F; every later read returns
				/// that same instance, so it never has more than one over this path.
				/// </summary>
				public FAccessor F {
					get {
						if (_F == null) {
							_F = new FAccessor(this);
						}
						return _F;
					}
				}
				/// <summary>
				/// Cache slots below start null and are filled only by the matching FAccessor
				/// property, which reads and writes them through its back reference.
				/// </summary>
				private FAccessor _F;
				private PathToField _Id;
				private PathToPOLineTemplateLink _POLineTemplateID;
				private PathToItemLocationLink _ItemLocationID;
				private PathToField _Quantity;
				/// <summary>
				/// Table-plus-columns form is the one NewPathToRow in PathToPOLineItemTemplateLink
				/// calls; the DBI_PathToRow form is the one LinkToPOLineItemTemplate uses.
				/// </summary>
				internal PathToPOLineItemTemplateRow(DBI_Table t, DBI_Column[] cols) : base(t, cols) { }
				internal PathToPOLineItemTemplateRow(DBI_Table t) : base(t) { }
				internal PathToPOLineItemTemplateRow(DBI_PathToRow p) : base(p) { }
				/// <summary>
				/// Holds nothing but the owning row path, so all created column paths are stored on
				/// that row path rather than here.
				/// </summary>
				[Invariant]
				public class FAccessor {
					private readonly PathToPOLineItemTemplateRow _BasePath;
					public FAccessor(PathToPOLineItemTemplateRow basePath) {
						this._BasePath = basePath;
					}
					/// <summary>
					/// Plain columns yield a PathToField, which ends navigation at that column.
					/// </summary>
					public PathToField Id {
						get {
							if (_BasePath._Id == null) {
								_BasePath._Id = new PathToField(_BasePath, Schema.T.POLineItemTemplate.F.Id);
							}
							return _BasePath._Id;
						}
					}
					/// <summary>
					/// Foreign-key columns yield a typed link path instead of a PathToField, so a
					/// caller can keep going, for example row.F.POLineTemplateID.F to reach the
					/// template line's columns.
					/// </summary>
					public PathToPOLineTemplateLink POLineTemplateID {
						get {
							if (_BasePath._POLineTemplateID == null) {
								_BasePath._POLineTemplateID = new PathToPOLineTemplateLink(_BasePath, Schema.T.POLineItemTemplate.F.POLineTemplateID);
							}
							return _BasePath._POLineTemplateID;
						}
					}
					/// <summary>
					/// Trace: the first read of row.F.ItemLocationID finds _ItemLocationID null,
					/// builds a PathToItemLocationLink from this row path and the ItemLocationID
					/// column, and stores it; a second read skips the build and returns the stored
					/// link.
					/// </summary>
					public PathToItemLocationLink ItemLocationID {
						get {
							if (_BasePath._ItemLocationID == null) {
								_BasePath._ItemLocationID = new PathToItemLocationLink(_BasePath, Schema.T.POLineItemTemplate.F.ItemLocationID);
							}
							return _BasePath._ItemLocationID;
						}
					}
					public PathToField Quantity {
						get {
							if (_BasePath._Quantity == null) {
								_BasePath._Quantity = new PathToField(_BasePath, Schema.T.POLineItemTemplate.F.Quantity);
							}
							return _BasePath._Quantity;
						}
					}
				}
			}
			/// <summary>
			/// Path that starts from some row and follows a foreign-key column into
			/// POLineItemTemplate.
			/// </summary>
			[Invariant]
			public class PathToPOLineItemTemplateLink : DBI_Path {
				/// <summary>
				/// Built on first read and kept in _L for later reads.
				/// </summary>
				public LAccessor L {
					get {
						if (_L == null) {
							_L = new LAccessor(this);
						}
						return _L;
					}
				}
				private LAccessor _L;
				/// <summary>
				/// Forwards to the referenced row path's F, so link.F.Quantity and
				/// link.PathToReferencedRow.F.Quantity share one cache and return the same object.
				/// </summary>
				public PathToPOLineItemTemplateRow.FAccessor F {
					get {
						return PathToReferencedRow.F;
					}
				}
				/// <summary>
				/// Hides the base property with a typed one; the cast holds only while NewPathToRow
				/// below returns PathToPOLineItemTemplateRow, otherwise reading it throws
				/// InvalidCastException.
				/// </summary>
				new public PathToPOLineItemTemplateRow PathToReferencedRow {
					get {
						return (PathToPOLineItemTemplateRow)base.PathToReferencedRow;
					}
				}
				/// <summary>
				/// rootPath is the row path that owns column c, the foreign key being followed.
				/// </summary>
				internal PathToPOLineItemTemplateLink(DBI_PathToRow rootPath, DBI_Column c)
					: base(rootPath, c) {
				}
				/// <summary>
				/// Must build the same row class the PathToReferencedRow cast above expects.
				/// </summary>
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
					return new PathToPOLineItemTemplateRow(rootTableSchema, columns);
				}
			}
			// Alternate Path To link definition
			public class LinkToPOLineItemTemplate {
				/// <summary>
				/// Row path into POLineItemTemplate obtained through another path's linkage on its
				/// Id column.
				/// </summary>
				public readonly PathToPOLineItemTemplateRow Id;
				public LinkToPOLineItemTemplate(DBI_Path referencing_path) {
					this.Id = new PathToPOLineItemTemplateRow(referencing_path.PathThroughLinkage(dsMB.Schema.T.POLineItemTemplate.F.Id));
				}
			}
			/// <summary>
			/// Row path into POLineLaborTemplate; same caching scheme as the item template, with
			/// DemandLaborOutsideTemplateID as its second foreign key in place of ItemLocationID.
			/// </summary>
			[Invariant]
			public class PathToPOLineLaborTemplateRow : DBI_PathToRow {
				public FAccessor F {
					get {
						if (_F == null) {
							_F = new FAccessor(this);
						}
						return _F;
					}
				}
				private FAccessor _F;
				private PathToField _Id;
				private PathToPOLineTemplateLink _POLineTemplateID;
				/// <summary>
				/// Caches the link toward the labor demand template, which is where a caller
				/// reaches DemandLaborOutsideTemplate columns such as OrderQuantity.
				/// </summary>
				private PathToDemandLaborOutsideTemplateLink _DemandLaborOutsideTemplateID;
				private PathToField _Quantity;
				internal PathToPOLineLaborTemplateRow(DBI_Table t, DBI_Column[] cols) : base(t, cols) { }
				internal PathToPOLineLaborTemplateRow(DBI_Table t) : base(t) { }
				internal PathToPOLineLaborTemplateRow(DBI_PathToRow p) : base(p) { }
				/// <summary>
				/// Accessor over the labor template row; it keeps no caches of its own.
				/// </summary>
				[Invariant]
				public class FAccessor {
					private readonly PathToPOLineLaborTemplateRow _BasePath;
					public FAccessor(PathToPOLineLaborTemplateRow basePath) {
						this._BasePath = basePath;
					}
					public PathToField Id {
						get {
							if (_BasePath._Id == null) {
								_BasePath._Id = new PathToField(_BasePath, Schema.T.POLineLaborTemplate.F.Id);
							}
							return _BasePath._Id;
						}
					}
					public PathToPOLineTemplateLink POLineTemplateID {
						get {
							if (_BasePath._POLineTemplateID == null) {
								_BasePath._POLineTemplateID = new PathToPOLineTemplateLink(_BasePath, Schema.T.POLineLaborTemplate.F.POLineTemplateID);
							}
							return _BasePath._POLineTemplateID;
						}
					}
					/// <summary>
					/// Link path built from this row and the DemandLaborOutsideTemplateID column,
					/// cached after the first read.
					/// </summary>
					public PathToDemandLaborOutsideTemplateLink DemandLaborOutsideTemplateID {
						get {
							if (_BasePath._DemandLaborOutsideTemplateID == null) {
								_BasePath._DemandLaborOutsideTemplateID = new PathToDemandLaborOutsideTemplateLink(_BasePath, Schema.T.POLineLaborTemplate.F.DemandLaborOutsideTemplateID);
							}
							return _BasePath._DemandLaborOutsideTemplateID;
						}
					}
					public PathToField Quantity {
						get {
							if (_BasePath._Quantity == null) {
								_BasePath._Quantity = new PathToField(_BasePath, Schema.T.POLineLaborTemplate.F.Quantity);
							}
							return _BasePath._Quantity;
						}
					}
				}
			}
			/// <summary>
			/// Foreign-key path into POLineLaborTemplate; its F, L and PathToReferencedRow follow
			/// the same pattern as the item template link.
			/// </summary>
			[Invariant]
			public class PathToPOLineLaborTemplateLink : DBI_Path {
				public LAccessor L {
					get {
						if (_L == null) {
							_L = new LAccessor(this);
						}
						return _L;
					}
				}
				private LAccessor _L;
				public PathToPOLineLaborTemplateRow.FAccessor F {
					get {
						return PathToReferencedRow.F;
					}
				}
				/// <summary>
				/// Cast depends on NewPathToRow below returning PathToPOLineLaborTemplateRow.
				/// </summary>
				new public PathToPOLineLaborTemplateRow PathToReferencedRow {
					get {
						return (PathToPOLineLaborTemplateRow)base.PathToReferencedRow;
					}
				}
				internal PathToPOLineLaborTemplateLink(DBI_PathToRow rootPath, DBI_Column c)
					: base(rootPath, c) {
				}
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
					return new PathToPOLineLaborTemplateRow(rootTableSchema, columns);
				}
			}
			// Alternate Path To link definition
			public class LinkToPOLineLaborTemplate {
				/// <summary>
				/// Built from the referencing path's linkage on POLineLaborTemplate.Id.
				/// </summary>
				public readonly PathToPOLineLaborTemplateRow Id;
				public LinkToPOLineLaborTemplate(DBI_Path referencing_path) {
					this.Id = new PathToPOLineLaborTemplateRow(referencing_path.PathThroughLinkage(dsMB.Schema.T.POLineLaborTemplate.F.Id));
				}
			}
			/// <summary>
			/// Row path into POLineMiscellaneousTemplate; its second foreign key is
			/// MiscellaneousID.
			/// </summary>
			[Invariant]
			public class PathToPOLineMiscellaneousTemplateRow : DBI_PathToRow {
				public FAccessor F {
					get {
						if (_F == null) {
							_F = new FAccessor(this);
						}
						return _F;
					}
				}
				private FAccessor _F;
				private PathToField _Id;
				private PathToPOLineTemplateLink _POLineTemplateID;
				/// <summary>
				/// Cache for the link into the miscellaneous table; null until MiscellaneousID is
				/// first read.
				/// </summary>
				private PathToMiscellaneousLink _MiscellaneousID;
				private PathToField _Quantity;
				internal PathToPOLineMiscellaneousTemplateRow(DBI_Table t, DBI_Column[] cols) : base(t, cols) { }
				internal PathToPOLineMiscellaneousTemplateRow(DBI_Table t) : base(t) { }
				internal PathToPOLineMiscellaneousTemplateRow(DBI_PathToRow p) : base(p) { }
				[Invariant]
				public class FAccessor {
					private readonly PathToPOLineMiscellaneousTemplateRow _BasePath;
					public FAccessor(PathToPOLineMiscellaneousTemplateRow basePath) {
						this._BasePath = basePath;
					}
					public PathToField Id {
						get {
							if (_BasePath._Id == null) {
								_BasePath._Id = new PathToField(_BasePath, Schema.T.POLineMiscellaneousTemplate.F.Id);
							}
							return _BasePath._Id;
						}
					}
					public PathToPOLineTemplateLink POLineTemplateID {
						get {
							if (_BasePath._POLineTemplateID == null) {
								_BasePath._POLineTemplateID = new PathToPOLineTemplateLink(_BasePath, Schema.T.POLineMiscellaneousTemplate.F.POLineTemplateID);
							}
							return _BasePath._POLineTemplateID;
						}
					}
					/// <summary>
					/// Returns a PathToMiscellaneousLink so a caller can continue into that table's
					/// columns.
					/// </summary>
					public PathToMiscellaneousLink MiscellaneousID {
						get {
							if (_BasePath._MiscellaneousID == null) {
								_BasePath._MiscellaneousID = new PathToMiscellaneousLink(_BasePath, Schema.T.POLineMiscellaneousTemplate.F.MiscellaneousID);
							}
							return _BasePath._MiscellaneousID;
						}
					}
					public PathToField Quantity {
						get {
							if (_BasePath._Quantity == null) {
								_BasePath._Quantity = new PathToField(_BasePath, Schema.T.POLineMiscellaneousTemplate.F.Quantity);
							}
							return _BasePath._Quantity;
						}
					}
				}
			}
			/// <summary>
			/// Foreign-key path into POLineMiscellaneousTemplate; F forwards to the referenced
			/// row's accessor and its caches.
			/// </summary>
			[Invariant]
			public class PathToPOLineMiscellaneousTemplateLink : DBI_Path {
				public LAccessor L {
					get {
						if (_L == null) {
							_L = new LAccessor(this);
						}
						return _L;
					}
				}
				private LAccessor _L;
				public PathToPOLineMiscellaneousTemplateRow.FAccessor F {
					get {
						return PathToReferencedRow.F;
					}
				}
				/// <summary>
				/// Typed view of the base referenced row; relies on NewPathToRow below.
				/// </summary>
				new public PathToPOLineMiscellaneousTemplateRow PathToReferencedRow {
					get {
						return (PathToPOLineMiscellaneousTemplateRow)base.PathToReferencedRow;
					}
				}
				internal PathToPOLineMiscellaneousTemplateLink(DBI_PathToRow rootPath, DBI_Column c)
					: base(rootPath, c) {
				}
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
					return new PathToPOLineMiscellaneousTemplateRow(rootTableSchema, columns);
				}
			}
			// Alternate Path To link definition
			public class LinkToPOLineMiscellaneousTemplate {
				/// <summary>
				/// Row path reached through the referencing path's linkage on
				/// POLineMiscellaneousTemplate.Id.
				/// </summary>
				public readonly PathToPOLineMiscellaneousTemplateRow Id;
				public LinkToPOLineMiscellaneousTemplate(DBI_Path referencing_path) {
					this.Id = new PathToPOLineMiscellaneousTemplateRow(referencing_path.PathThroughLinkage(dsMB.Schema.T.POLineMiscellaneousTemplate.F.Id));
				}
			}
			/// <summary>
			/// Row path into POLineOtherWorkTemplate; its second foreign key leads to the
			/// other-work demand template.
			/// </summary>
			[Invariant]
			public class PathToPOLineOtherWorkTemplateRow : DBI_PathToRow {
				public FAccessor F {
					get {
						if (_F == null) {
							_F = new FAccessor(this);
						}
						return _F;
					}
				}
				private FAccessor _F;
				private PathToField _Id;
				private PathToPOLineTemplateLink _POLineTemplateID;
				/// <summary>
				/// Cache for the link toward DemandOtherWorkOutsideTemplate, the table whose row
				/// path ends this file.
				/// </summary>
				private PathToDemandOtherWorkOutsideTemplateLink _DemandOtherWorkOutsideTemplateID;
				private PathToField _Quantity;
				internal PathToPOLineOtherWorkTemplateRow(DBI_Table t, DBI_Column[] cols) : base(t, cols) { }
				internal PathToPOLineOtherWorkTemplateRow(DBI_Table t) : base(t) { }
				internal PathToPOLineOtherWorkTemplateRow(DBI_PathToRow p) : base(p) { }
				[Invariant]
				public class FAccessor {
					private readonly PathToPOLineOtherWorkTemplateRow _BasePath;
					public FAccessor(PathToPOLineOtherWorkTemplateRow basePath) {
						this._BasePath = basePath;
					}
					public PathToField Id {
						get {
							if (_BasePath._Id == null) {
								_BasePath._Id = new PathToField(_BasePath, Schema.T.POLineOtherWorkTemplate.F.Id);
							}
							return _BasePath._Id;
						}
					}
					public PathToPOLineTemplateLink POLineTemplateID {
						get {
							if (_BasePath._POLineTemplateID == null) {
								_BasePath._POLineTemplateID = new PathToPOLineTemplateLink(_BasePath, Schema.T.POLineOtherWorkTemplate.F.POLineTemplateID);
							}
							return _BasePath._POLineTemplateID;
						}
					}
					/// <summary>
					/// Built from this row path and the DemandOtherWorkOutsideTemplateID column on
					/// first read, then returned from the cache.
					/// </summary>
					public PathToDemandOtherWorkOutsideTemplateLink DemandOtherWorkOutsideTemplateID {
						get {
							if (_BasePath._DemandOtherWorkOutsideTemplateID == null) {
								_BasePath._DemandOtherWorkOutsideTemplateID = new PathToDemandOtherWorkOutsideTemplateLink(_BasePath, Schema.T.POLineOtherWorkTemplate.F.DemandOtherWorkOutsideTemplateID);
							}
							return _BasePath._DemandOtherWorkOutsideTemplateID;
						}
					}
					public PathToField Quantity {
						get {
							if (_BasePath._Quantity == null) {
								_BasePath._Quantity = new PathToField(_BasePath, Schema.T.POLineOtherWorkTemplate.F.Quantity);
							}
							return _BasePath._Quantity;
						}
					}
				}
			}
			/// <summary>
			/// Foreign-key path into POLineOtherWorkTemplate, built like the other link classes
			/// here.
			/// </summary>
			[Invariant]
			public class PathToPOLineOtherWorkTemplateLink : DBI_Path {
				public LAccessor L {
					get {
						if (_L == null) {
							_L = new LAccessor(this);
						}
						return _L;
					}
				}
				private LAccessor _L;
				public PathToPOLineOtherWorkTemplateRow.FAccessor F {
					get {
						return PathToReferencedRow.F;
					}
				}
				/// <summary>
				/// Cast depends on NewPathToRow below returning PathToPOLineOtherWorkTemplateRow.
				/// </summary>
				new public PathToPOLineOtherWorkTemplateRow PathToReferencedRow {
					get {
						return (PathToPOLineOtherWorkTemplateRow)base.PathToReferencedRow;
					}
				}
				internal PathToPOLineOtherWorkTemplateLink(DBI_PathToRow rootPath, DBI_Column c)
					: base(rootPath, c) {
				}
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
					return new PathToPOLineOtherWorkTemplateRow(rootTableSchema, columns);
				}
			}
			// Alternate Path To link definition
			public class LinkToPOLineOtherWorkTemplate {
				public readonly PathToPOLineOtherWorkTemplateRow Id;
				public LinkToPOLineOtherWorkTemplate(DBI_Path referencing_path) {
					// Wraps the path through POLineOtherWorkTemplate.Id as a typed row path.
					this.Id = new PathToPOLineOtherWorkTemplateRow(referencing_path.PathThroughLinkage(dsMB.Schema.T.POLineOtherWorkTemplate.F.Id));
				}
			}
			/// <summary>
			/// Row path into DemandLaborOutsideTemplate; unlike the purchase-order line templates
			/// it has five columns, adding OrderQuantity beside Quantity.
			/// </summary>
			[Invariant]
			public class PathToDemandLaborOutsideTemplateRow : DBI_PathToRow {
				public FAccessor F {
					get {
						if (_F == null) {
							_F = new FAccessor(this);
						}
						return _F;
					}
				}
				private FAccessor _F;
				private PathToField _Id;
				/// <summary>
				/// Cache for the link up to the owning demand template.
				/// </summary>
				private PathToDemandTemplateLink _DemandTemplateID;
				private PathToLaborOutsideLink _LaborOutsideID;
				private PathToField _Quantity;
				/// <summary>
				/// Cached separately from _Quantity, so the two columns get distinct PathToField
				/// objects.
				/// </summary>
				private PathToField _OrderQuantity;
				internal PathToDemandLaborOutsideTemplateRow(DBI_Table t, DBI_Column[] cols) : base(t, cols) { }
				internal PathToDemandLaborOutsideTemplateRow(DBI_Table t) : base(t) { }
				internal PathToDemandLaborOutsideTemplateRow(DBI_PathToRow p) : base(p) { }
				[Invariant]
				public class FAccessor {
					private readonly PathToDemandLaborOutsideTemplateRow _BasePath;
					public FAccessor(PathToDemandLaborOutsideTemplateRow basePath) {
						this._BasePath = basePath;
					}
					public PathToField Id {
						get {
							if (_BasePath._Id == null) {
								_BasePath._Id = new PathToField(_BasePath, Schema.T.DemandLaborOutsideTemplate.F.Id);
							}
							return _BasePath._Id;
						}
					}
					/// <summary>
					/// Foreign-key column, so the result is a PathToDemandTemplateLink rather than
					/// a PathToField.
					/// </summary>
					public PathToDemandTemplateLink DemandTemplateID {
						get {
							if (_BasePath._DemandTemplateID == null) {
								_BasePath._DemandTemplateID = new PathToDemandTemplateLink(_BasePath, Schema.T.DemandLaborOutsideTemplate.F.DemandTemplateID);
							}
							return _BasePath._DemandTemplateID;
						}
					}
					public PathToLaborOutsideLink LaborOutsideID {
						get {
							if (_BasePath._LaborOutsideID == null) {
								_BasePath._LaborOutsideID = new PathToLaborOutsideLink(_BasePath, Schema.T.DemandLaborOutsideTemplate.F.LaborOutsideID);
							}
							return _BasePath._LaborOutsideID;
						}
					}
					public PathToField Quantity {
						get {
							if (_BasePath._Quantity == null) {
								_BasePath._Quantity = new PathToField(_BasePath, Schema.T.DemandLaborOutsideTemplate.F.Quantity);
							}
							return _BasePath._Quantity;
						}
					}
					/// <summary>
					/// First read builds a PathToField for DemandLaborOutsideTemplate.OrderQuantity
					/// and later reads reuse it.
					/// </summary>
					public PathToField OrderQuantity {
						get {
							if (_BasePath._OrderQuantity == null) {
								_BasePath._OrderQuantity = new PathToField(_BasePath, Schema.T.DemandLaborOutsideTemplate.F.OrderQuantity);
							}
							return _BasePath._OrderQuantity;
						}
					}
				}
			}
			/// <summary>
			/// Foreign-key path into DemandLaborOutsideTemplate, reached for example from
			/// POLineLaborTemplate.DemandLaborOutsideTemplateID.
			/// </summary>
			[Invariant]
			public class PathToDemandLaborOutsideTemplateLink : DBI_Path {
				public LAccessor L {
					get {
						if (_L == null) {
							_L = new LAccessor(this);
						}
						return _L;
					}
				}
				private LAccessor _L;
				public PathToDemandLaborOutsideTemplateRow.FAccessor F {
					get {
						return PathToReferencedRow.F;
					}
				}
				/// <summary>
				/// Cast holds only while NewPathToRow below builds
				/// PathToDemandLaborOutsideTemplateRow.
				/// </summary>
				new public PathToDemandLaborOutsideTemplateRow PathToReferencedRow {
					get {
						return (PathToDemandLaborOutsideTemplateRow)base.PathToReferencedRow;
					}
				}
				internal PathToDemandLaborOutsideTemplateLink(DBI_PathToRow rootPath, DBI_Column c)
					: base(rootPath, c) {
				}
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
					return new PathToDemandLaborOutsideTemplateRow(rootTableSchema, columns);
				}
			}
			// Alternate Path To link definition
			public class LinkToDemandLaborOutsideTemplate {
				/// <summary>
				/// Row path into DemandLaborOutsideTemplate through another path's linkage on its
				/// Id.
				/// </summary>
				public readonly PathToDemandLaborOutsideTemplateRow Id;
				public LinkToDemandLaborOutsideTemplate(DBI_Path referencing_path) {
					this.Id = new PathToDemandLaborOutsideTemplateRow(referencing_path.PathThroughLinkage(dsMB.Schema.T.DemandLaborOutsideTemplate.F.Id));
				}
			}
			[Invariant]
			public partial class PathToDemandOtherWorkOutsideTemplateRow : DBI_PathToRow {
				/// <summary>
				/// Same lazy scheme as the other row paths: built on first read, then the one
				/// instance is returned.
				/// </summary>
				public FAccessor F {
					get {
						if (_F == null) {
							_F = new FAccessor(this);
						}
						return _F;
					}
				}
				/// <summary>
				/// Cache slots for this row's columns, null until the accessor first asks for each;
				/// like the labor demand template it keeps both Quantity and OrderQuantity.
				/// </summary>
				private FAccessor _F;
				private PathToField _Id;
				private PathToDemandTemplateLink _DemandTemplateID;
				private PathToOtherWorkOutsideLink _OtherWorkOutsideID;
				private PathToField _Quantity;
				private PathToField _OrderQuantity;
				/// <summary>
				/// Table-plus-columns form, matching the constructor the other link classes'
				/// NewPathToRow overrides call for their row paths.
				/// </summary>
				internal PathToDemandOtherWorkOutsideTemplateRow(DBI_Table t, DBI_Column[] cols) : base(t, cols) { }
				internal PathToDemandOtherWorkOutsideTemplateRow(DBI_Table t) : base(t) { }
			}
		}
		#endregion
	}
}
