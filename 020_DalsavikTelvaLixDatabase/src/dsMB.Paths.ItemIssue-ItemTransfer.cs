/*
 * Builds typed navigation paths over the ItemIssue, ItemIssueCode, ItemLocation and ItemTransfer
 * tables of the dsMB schema. Each table gets a row-path class whose F accessor hands out one path
 * per column, a link class for a column that refers to that table, and a LinkTo class that reaches
 * the table's row through its Id column. Every column path is built on first request and stored in
 * a private field of its row path, so later requests return the same object. A link reaches the
 * referenced row's columns by forwarding F to PathToReferencedRow. That row is built by the link's
 * NewPathToRow override, so navigation can chain from column to link to column.
 */
namespace Dalsavik.TelvaLix.Database {
	public partial class dsMB : global::Dalsavik.Libraries.DBAccess.XAFDataSet {
		#region PathClass
		public partial class PathClass {
			#region ItemIssue
			
			public partial class PathToItemIssueRow : global::Dalsavik.Libraries.DBILibrary.DBI_PathToRow {
				public partial class FAccessor {
					/// <summary>
					/// Built on first read and then cached on _BasePath, so every read through any
					/// FAccessor over the same row path returns the same PathToField instance.
					/// </summary>
					public dsMB.PathClass.PathToField Id {
						get {
							if (_BasePath._Id == null)
								_BasePath._Id = new dsMB.PathClass.PathToField(_BasePath, dsMB.Schema.T.ItemIssue.F.Id);
							return _BasePath._Id; } }
					/// <summary>
					/// A reference column yields a link path rather than a plain PathToField, so
					/// callers can go on to the referenced row's own columns through its F.
					/// </summary>
					public dsMB.PathClass.PathToAccountingTransactionLink AccountingTransactionID {
						get {
							if (_BasePath._AccountingTransactionID == null)
								_BasePath._AccountingTransactionID = new dsMB.PathClass.PathToAccountingTransactionLink(_BasePath, dsMB.Schema.T.ItemIssue.F.AccountingTransactionID);
							return _BasePath._AccountingTransactionID; } }
					public dsMB.PathClass.PathToItemLocationLink ItemLocationID {
						get {
							if (_BasePath._ItemLocationID == null)
								_BasePath._ItemLocationID = new dsMB.PathClass.PathToItemLocationLink(_BasePath, dsMB.Schema.T.ItemIssue.F.ItemLocationID);
							return _BasePath._ItemLocationID; } }
					public dsMB.PathClass.PathToItemIssueCodeLink ItemIssueCodeID {
						get {
							if (_BasePath._ItemIssueCodeID == null)
								_BasePath._ItemIssueCodeID = new dsMB.PathClass.PathToItemIssueCodeLink(_BasePath, dsMB.Schema.T.ItemIssue.F.ItemIssueCodeID);
							return _BasePath._ItemIssueCodeID; } }
					public dsMB.PathClass.PathToEmployeeLink EmployeeID {
						get {
							if (_BasePath._EmployeeID == null)
								_BasePath._EmployeeID = new dsMB.PathClass.PathToEmployeeLink(_BasePath, dsMB.Schema.T.ItemIssue.F.EmployeeID);
							return _BasePath._EmployeeID; } }
					public dsMB.PathClass.PathToField Quantity {
						get {
							if (_BasePath._Quantity == null)
								_BasePath._Quantity = new dsMB.PathClass.PathToField(_BasePath, dsMB.Schema.T.ItemIssue.F.Quantity);
							return _BasePath._Quantity; } }
					/// <summary>
					/// This column refers back to ItemIssue itself, so F.CorrectionID.F leads to
					/// another ItemIssue row path with its own cache; each step in such a chain is
					/// a separate path rooted at the previous row.
					/// </summary>
					public dsMB.PathClass.PathToItemIssueLink CorrectionID {
						get {
							if (_BasePath._CorrectionID == null)
								_BasePath._CorrectionID = new dsMB.PathClass.PathToItemIssueLink(_BasePath, dsMB.Schema.T.ItemIssue.F.CorrectionID);
							return _BasePath._CorrectionID; } }
					/// <summary>
					/// CorrectedQuantity and CorrectedCost are plain value columns. They are cached
					/// exactly like Id.
					/// </summary>
					public dsMB.PathClass.PathToField CorrectedQuantity {
						get {
							if (_BasePath._CorrectedQuantity == null)
								_BasePath._CorrectedQuantity = new dsMB.PathClass.PathToField(_BasePath, dsMB.Schema.T.ItemIssue.F.CorrectedQuantity);
							return _BasePath._CorrectedQuantity; } }
					public dsMB.PathClass.PathToField CorrectedCost {
						get {
							if (_BasePath._CorrectedCost == null)
								_BasePath._CorrectedCost = new dsMB.PathClass.PathToField(_BasePath, dsMB.Schema.T.ItemIssue.F.CorrectedCost);
							return _BasePath._CorrectedCost; } }
					/// <summary>
					/// TotalQuantity and TotalCost follow the same lazy pattern; each getter tests
					/// only its own backing field.
					/// </summary>
					public dsMB.PathClass.PathToField TotalQuantity {
						get {
							if (_BasePath._TotalQuantity == null)
								_BasePath._TotalQuantity = new dsMB.PathClass.PathToField(_BasePath, dsMB.Schema.T.ItemIssue.F.TotalQuantity);
							return _BasePath._TotalQuantity; } }
					public dsMB.PathClass.PathToField TotalCost {
						get {
							if (_BasePath._TotalCost == null)
								_BasePath._TotalCost = new dsMB.PathClass.PathToField(_BasePath, dsMB.Schema.T.ItemIssue.F.TotalCost);
							return _BasePath._TotalCost; } }
				}
			}
			/// <summary>
			/// Path that starts at a row holding an ItemIssue reference column and follows that
			/// column to the ItemIssue row.
			/// </summary>
			[global::Dalsavik.Libraries.Translation.Invariant("We do not attempt to translate column names")]
			public class PathToItemIssueLink : global::Dalsavik.Libraries.DBILibrary.DBI_Path {
				#region ReferencedRow members
				/// <summary>
				/// Null until L is first read; after that, the one instance created there.
				/// </summary>
				private LAccessor _L;
				/// <summary>
				/// Created lazily with this link as its argument and reused on later reads.
				/// </summary>
				public LAccessor L {
					get {
						if (_L == null)
							_L = new LAccessor(this);
						return _L;
					}
				}
			  	/// <summary>
			  	/// Hides the base F with the ItemIssue-typed accessor of the referenced row, so
			  	/// link.F.Quantity and link.PathToReferencedRow.F.Quantity are the same cached
			  	/// object.
			  	/// </summary>
			  	public new PathToItemIssueRow.FAccessor F { get { return PathToReferencedRow.F; } }
				/// <summary>
				/// The cast expects the base's referenced row to be the one produced by
				/// NewPathToRow below, which always returns a PathToItemIssueRow.
				/// </summary>
				public new PathToItemIssueRow PathToReferencedRow { get { return (PathToItemIssueRow)base.PathToReferencedRow; } }
				/// <summary>
				/// rootPath is the row path that owns the reference column c; both go straight to
				/// the base class.
				/// </summary>
				internal PathToItemIssueLink(global::Dalsavik.Libraries.DBILibrary.DBI_PathToRow rootPath, global::Dalsavik.Libraries.DBILibrary.DBI_Column c) : base(rootPath, c) {
				}
				/// <summary>
				/// Factory override: receives the table schema and column chain and wraps them in
				/// the ItemIssue-typed row path, which is what makes the typed F and the cast above
				/// work.
				/// </summary>
				protected override global::Dalsavik.Libraries.DBILibrary.DBI_PathToRow NewPathToRow(global::Dalsavik.Libraries.DBILibrary.DBI_Table rootTableSchema, global::Dalsavik.Libraries.DBILibrary.DBI_Column[] columns) {
					return new PathToItemIssueRow(rootTableSchema, columns);
				}
				#endregion
			}
			/// <summary>
			/// Gives a typed ItemIssue row path for any DBI_Path, found by passing the ItemIssue Id
			/// column to PathThroughLinkage.
			/// </summary>
			public class LinkToItemIssue {
				/// <summary>
				/// Set once in the constructor and never reassigned.
				/// </summary>
				public readonly PathToItemIssueRow Id;
				public LinkToItemIssue(global::Dalsavik.Libraries.DBILibrary.DBI_Path referencing_path) {
					Id = new PathToItemIssueRow(referencing_path.PathThroughLinkage(dsMB.Schema.T.ItemIssue.F.Id));
				}
			}
			#endregion
			#region ItemIssueCode
			
			/// <summary>
			/// Typed row path for ItemIssueCode. Its columns are reached only through F, whose
			/// getters fill the private fields in the Extras region.
			/// </summary>
			[global::Dalsavik.Libraries.Translation.Invariant("Internal machinery")]
			public class PathToItemIssueCodeRow : global::Dalsavik.Libraries.DBILibrary.DBI_PathToRow {
				#region ExtraColumn members
				#region FAccessor
				/// <summary>
				/// Lazily created accessor; one per row path, so its getters and this path's cached
				/// fields always match.
				/// </summary>
				private FAccessor _F;
				public new FAccessor F { get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F; } }
				[global::Dalsavik.Libraries.Translation.Invariant("We do not attempt to translate column names")]
				public class FAccessor {
					readonly private dsMB.PathClass.PathToItemIssueCodeRow _BasePath;
					public FAccessor(dsMB.PathClass.PathToItemIssueCodeRow basePath) {
						_BasePath = basePath;
					}
					public dsMB.PathClass.PathToField Id {
						get {
							if (_BasePath._Id == null)
								_BasePath._Id = new dsMB.PathClass.PathToField(_BasePath, dsMB.Schema.T.ItemIssueCode.F.Id);
							return _BasePath._Id; } }
					/// <summary>
					/// Code, Hidden, Desc and Comment are plain value columns, each cached on first
					/// read.
					/// </summary>
					public dsMB.PathClass.PathToField Code {
						get {
							if (_BasePath._Code == null)
								_BasePath._Code = new dsMB.PathClass.PathToField(_BasePath, dsMB.Schema.T.ItemIssueCode.F.Code);
							return _BasePath._Code; } }
					public dsMB.PathClass.PathToField Hidden {
						get {
							if (_BasePath._Hidden == null)
								_BasePath._Hidden = new dsMB.PathClass.PathToField(_BasePath, dsMB.Schema.T.ItemIssueCode.F.Hidden);
							return _BasePath._Hidden; } }
					public dsMB.PathClass.PathToField Desc {
						get {
							if (_BasePath._Desc == null)
								_BasePath._Desc = new dsMB.PathClass.PathToField(_BasePath, dsMB.Schema.T.ItemIssueCode.F.Desc);
							return _BasePath._Desc; } }
					public dsMB.PathClass.PathToField Comment {
						get {
							if (_BasePath._Comment == null)
								_BasePath._Comment = new dsMB.PathClass.PathToField(_BasePath, dsMB.Schema.T.ItemIssueCode.F.Comment);
							return _BasePath._Comment; } }
					/// <summary>
					/// The only reference column here; it returns a link path so callers can
					/// continue into the cost-center row.
					/// </summary>
					public dsMB.PathClass.PathToCostCenterLink CostCenterID {
						get {
							if (_BasePath._CostCenterID == null)
								_BasePath._CostCenterID = new dsMB.PathClass.PathToCostCenterLink(_BasePath, dsMB.Schema.T.ItemIssueCode.F.CostCenterID);
							return _BasePath._CostCenterID; } }
				}
				#endregion FAccessor
				#region Extras
				/// <summary>
				/// Backing fields for the FAccessor getters. Each stays null until its column is
				/// first requested.
				/// </summary>
				private PathToField _Id;
				private PathToField _Code;
				private PathToField _Hidden;
				private PathToField _Desc;
				private PathToField _Comment;
				private PathToCostCenterLink _CostCenterID;
				#endregion
				#endregion ExtraColumn members
				/// <summary>
				/// The (table, columns) form is the one NewPathToRow in PathToItemIssueCodeLink
				/// calls.
				/// </summary>
				internal PathToItemIssueCodeRow(global::Dalsavik.Libraries.DBILibrary.DBI_Table t, global::Dalsavik.Libraries.DBILibrary.DBI_Column[] cols) : base(t, cols) {
				}
				/// <summary>
				/// This form takes just a table schema and passes it to the base.
				/// </summary>
				internal PathToItemIssueCodeRow(global::Dalsavik.Libraries.DBILibrary.DBI_Table t) : base(t) {
				}
				/// <summary>
				/// The LinkToItemIssueCode constructor uses this form with the result of
				/// PathThroughLinkage.
				/// </summary>
				internal PathToItemIssueCodeRow(global::Dalsavik.Libraries.DBILibrary.DBI_PathToRow p) : base(p) {
				}
			}
			/// <summary>
			/// Path over a reference column that points at an ItemIssueCode row, as ItemIssue's
			/// ItemIssueCodeID column does above.
			/// </summary>
			[global::Dalsavik.Libraries.Translation.Invariant("We do not attempt to translate column names")]
			public class PathToItemIssueCodeLink : global::Dalsavik.Libraries.DBILibrary.DBI_Path {
				#region ReferencedRow members
				private LAccessor _L;
				public LAccessor L {
					get {
						if (_L == null)
							_L = new LAccessor(this);
						return _L;
					}
				}
			  	/// <summary>
			  	/// Forwards to the referenced row's typed accessor, so column paths reached through
			  	/// the link share that row's cache.
			  	/// </summary>
			  	public new PathToItemIssueCodeRow.FAccessor F { get { return PathToReferencedRow.F; } }
				public new PathToItemIssueCodeRow PathToReferencedRow { get { return (PathToItemIssueCodeRow)base.PathToReferencedRow; } }
				internal PathToItemIssueCodeLink(global::Dalsavik.Libraries.DBILibrary.DBI_PathToRow rootPath, global::Dalsavik.Libraries.DBILibrary.DBI_Column c) : base(rootPath, c) {
				}
				/// <summary>
				/// Supplies the ItemIssueCode-typed row that the cast in PathToReferencedRow
				/// depends on.
				/// </summary>
				protected override global::Dalsavik.Libraries.DBILibrary.DBI_PathToRow NewPathToRow(global::Dalsavik.Libraries.DBILibrary.DBI_Table rootTableSchema, global::Dalsavik.Libraries.DBILibrary.DBI_Column[] columns) {
					return new PathToItemIssueCodeRow(rootTableSchema, columns);
				}
				#endregion
			}
			/// <summary>
			/// Reaches an ItemIssueCode row from any DBI_Path through the ItemIssueCode Id column.
			/// </summary>
			public class LinkToItemIssueCode {
				public readonly PathToItemIssueCodeRow Id;
				public LinkToItemIssueCode(global::Dalsavik.Libraries.DBILibrary.DBI_Path referencing_path) {
					Id = new PathToItemIssueCodeRow(referencing_path.PathThroughLinkage(dsMB.Schema.T.ItemIssueCode.F.Id));
				}
			}
			#endregion
			#region ItemLocation
			
			/// <summary>
			/// Typed row path for ItemLocation. ItemIssue and ItemTransfer both lead here through
			/// PathToItemLocationLink.
			/// </summary>
			[global::Dalsavik.Libraries.Translation.Invariant("Internal machinery")]
			public class PathToItemLocationRow : global::Dalsavik.Libraries.DBILibrary.DBI_PathToRow {
				#region ExtraColumn members
				#region FAccessor
				/// <summary>
				/// Cached accessor, created on the first read of F.
				/// </summary>
				private FAccessor _F;
				public new FAccessor F { get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F; } }
				[global::Dalsavik.Libraries.Translation.Invariant("We do not attempt to translate column names")]
				public class FAccessor {
					/// <summary>
					/// The only state the accessor keeps; the getters below read and write this
					/// row's fields.
					/// </summary>
					readonly private dsMB.PathClass.PathToItemLocationRow _BasePath;
					public FAccessor(dsMB.PathClass.PathToItemLocationRow basePath) {
						_BasePath = basePath;
					}
					public dsMB.PathClass.PathToField Id {
						get {
							if (_BasePath._Id == null)
								_BasePath._Id = new dsMB.PathClass.PathToField(_BasePath, dsMB.Schema.T.ItemLocation.F.Id);
							return _BasePath._Id; } }
					public dsMB.PathClass.PathToField Code {
						get {
							if (_BasePath._Code == null)
								_BasePath._Code = new dsMB.PathClass.PathToField(_BasePath, dsMB.Schema.T.ItemLocation.F.Code);
							return _BasePath._Code; } }
					public dsMB.PathClass.PathToField Hidden {
						get {
							if (_BasePath._Hidden == null)
								_BasePath._Hidden = new dsMB.PathClass.PathToField(_BasePath, dsMB.Schema.T.ItemLocation.F.Hidden);
							return _BasePath._Hidden; } }
					/// <summary>
					/// ItemID, LocationID and ItemPriceID each return a different link type, so the
					/// next F in a chain exposes the columns of the matching table.
					/// </summary>
					public dsMB.PathClass.PathToItemLink ItemID {
						get {
							if (_BasePath._ItemID == null)
								_BasePath._ItemID = new dsMB.PathClass.PathToItemLink(_BasePath, dsMB.Schema.T.ItemLocation.F.ItemID);
							return _BasePath._ItemID; } }
					public dsMB.PathClass.PathToLocationLink LocationID {
						get {
							if (_BasePath._LocationID == null)
								_BasePath._LocationID = new dsMB.PathClass.PathToLocationLink(_BasePath, dsMB.Schema.T.ItemLocation.F.LocationID);
							return _BasePath._LocationID; } }
					public dsMB.PathClass.PathToItemPriceLink ItemPriceID {
						get {
							if (_BasePath._ItemPriceID == null)
								_BasePath._ItemPriceID = new dsMB.PathClass.PathToItemPriceLink(_BasePath, dsMB.Schema.T.ItemLocation.F.ItemPriceID);
							return _BasePath._ItemPriceID; } }
					/// <summary>
					/// ActualItemLocationID and TemplateItemLocationID are separate link types,
					/// each with its own cached field, so a path through one never shares objects
					/// with a path through the other.
					/// </summary>
					public dsMB.PathClass.PathToActualItemLocationLink ActualItemLocationID {
						get {
							if (_BasePath._ActualItemLocationID == null)
								_BasePath._ActualItemLocationID = new dsMB.PathClass.PathToActualItemLocationLink(_BasePath, dsMB.Schema.T.ItemLocation.F.ActualItemLocationID);
							return _BasePath._ActualItemLocationID; } }
					public dsMB.PathClass.PathToTemplateItemLocationLink TemplateItemLocationID {
						get {
							if (_BasePath._TemplateItemLocationID == null)
								_BasePath._TemplateItemLocationID = new dsMB.PathClass.PathToTemplateItemLocationLink(_BasePath, dsMB.Schema.T.ItemLocation.F.TemplateItemLocationID);
							return _BasePath._TemplateItemLocationID; } }
				}
				#endregion FAccessor
				#region Extras
				/// <summary>
				/// One backing field per FAccessor getter, each typed to match the path class its
				/// getter builds.
				/// </summary>
				private PathToField _Id;
				private PathToField _Code;
				private PathToField _Hidden;
				private PathToItemLink _ItemID;
				private PathToLocationLink _LocationID;
				private PathToItemPriceLink _ItemPriceID;
				private PathToActualItemLocationLink _ActualItemLocationID;
				private PathToTemplateItemLocationLink _TemplateItemLocationID;
				#endregion
				#endregion ExtraColumn members
				/// <summary>
				/// NewPathToRow in PathToItemLocationLink builds rows through this constructor.
				/// </summary>
				internal PathToItemLocationRow(global::Dalsavik.Libraries.DBILibrary.DBI_Table t, global::Dalsavik.Libraries.DBILibrary.DBI_Column[] cols) : base(t, cols) {
				}
				internal PathToItemLocationRow(global::Dalsavik.Libraries.DBILibrary.DBI_Table t) : base(t) {
				}
				/// <summary>
				/// The LinkToItemLocation constructor uses this form with the row from
				/// PathThroughLinkage.
				/// </summary>
				internal PathToItemLocationRow(global::Dalsavik.Libraries.DBILibrary.DBI_PathToRow p) : base(p) {
				}
			}
			/// <summary>
			/// Path over any column that refers to ItemLocation; ItemIssue.ItemLocationID and both
			/// of ItemTransfer's location columns produce it.
			/// </summary>
			[global::Dalsavik.Libraries.Translation.Invariant("We do not attempt to translate column names")]
			public class PathToItemLocationLink : global::Dalsavik.Libraries.DBILibrary.DBI_Path {
				#region ReferencedRow members
				/// <summary>
				/// Lazily filled by L below.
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
			  	/// Gives the ItemLocation column accessor of the referenced row, so chains such as
			  	/// FromItemLocationID.F.ItemID stay typed.
			  	/// </summary>
			  	public new PathToItemLocationRow.FAccessor F { get { return PathToReferencedRow.F; } }
				public new PathToItemLocationRow PathToReferencedRow { get { return (PathToItemLocationRow)base.PathToReferencedRow; } }
				internal PathToItemLocationLink(global::Dalsavik.Libraries.DBILibrary.DBI_PathToRow rootPath, global::Dalsavik.Libraries.DBILibrary.DBI_Column c) : base(rootPath, c) {
				}
				/// <summary>
				/// Wraps the schema and column chain in an ItemLocation row path, matching the cast
				/// in PathToReferencedRow.
				/// </summary>
				protected override global::Dalsavik.Libraries.DBILibrary.DBI_PathToRow NewPathToRow(global::Dalsavik.Libraries.DBILibrary.DBI_Table rootTableSchema, global::Dalsavik.Libraries.DBILibrary.DBI_Column[] columns) {
					return new PathToItemLocationRow(rootTableSchema, columns);
				}
				#endregion
			}
			/// <summary>
			/// Typed ItemLocation row reached from any DBI_Path through the ItemLocation Id column.
			/// </summary>
			public class LinkToItemLocation {
				public readonly PathToItemLocationRow Id;
				public LinkToItemLocation(global::Dalsavik.Libraries.DBILibrary.DBI_Path referencing_path) {
					Id = new PathToItemLocationRow(referencing_path.PathThroughLinkage(dsMB.Schema.T.ItemLocation.F.Id));
				}
			}
			#endregion
			#region ItemTransfer
			
			/// <summary>
			/// Typed row path for ItemTransfer. Its FAccessor exposes the source and destination
			/// locations, the correction link and the totals for each side.
			/// </summary>
			[global::Dalsavik.Libraries.Translation.Invariant("Internal machinery")]
			public class PathToItemTransferRow : global::Dalsavik.Libraries.DBILibrary.DBI_PathToRow {
				#region ExtraColumn members
				#region FAccessor
				/// <summary>
				/// Created on the first read of F and reused afterwards.
				/// </summary>
				private FAccessor _F;
				public new FAccessor F { get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F; } }
				[global::Dalsavik.Libraries.Translation.Invariant("We do not attempt to translate column names")]
				public class FAccessor {
					readonly private dsMB.PathClass.PathToItemTransferRow _BasePath;
					public FAccessor(dsMB.PathClass.PathToItemTransferRow basePath) {
						_BasePath = basePath;
					}
					public dsMB.PathClass.PathToField Id {
						get {
							if (_BasePath._Id == null)
								_BasePath._Id = new dsMB.PathClass.PathToField(_BasePath, dsMB.Schema.T.ItemTransfer.F.Id);
							return _BasePath._Id; } }
					public dsMB.PathClass.PathToAccountingTransactionLink AccountingTransactionID {
						get {
							if (_BasePath._AccountingTransactionID == null)
								_BasePath._AccountingTransactionID = new dsMB.PathClass.PathToAccountingTransactionLink(_BasePath, dsMB.Schema.T.ItemTransfer.F.AccountingTransactionID);
							return _BasePath._AccountingTransactionID; } }
					/// <summary>
					/// FromItemLocationID and ToItemLocationID share one link type but are built
					/// over different columns and cached in separate fields. Each therefore leads
					/// to its own ItemLocation row path.
					/// </summary>
					public dsMB.PathClass.PathToItemLocationLink FromItemLocationID {
						get {
							if (_BasePath._FromItemLocationID == null)
								_BasePath._FromItemLocationID = new dsMB.PathClass.PathToItemLocationLink(_BasePath, dsMB.Schema.T.ItemTransfer.F.FromItemLocationID);
							return _BasePath._FromItemLocationID; } }
					public dsMB.PathClass.PathToItemLocationLink ToItemLocationID {
						get {
							if (_BasePath._ToItemLocationID == null)
								_BasePath._ToItemLocationID = new dsMB.PathClass.PathToItemLocationLink(_BasePath, dsMB.Schema.T.ItemTransfer.F.ToItemLocationID);
							return _BasePath._ToItemLocationID; } }
					public dsMB.PathClass.PathToField Quantity {
						get {
							if (_BasePath._Quantity == null)
								_BasePath._Quantity = new dsMB.PathClass.PathToField(_BasePath, dsMB.Schema.T.ItemTransfer.F.Quantity);
							return _BasePath._Quantity; } }
					/// <summary>
					/// Self-reference to another ItemTransfer row; the resulting link's F is this
					/// same accessor type, so correction chains can be followed step by step.
					/// </summary>
					public dsMB.PathClass.PathToItemTransferLink CorrectionID {
						get {
							if (_BasePath._CorrectionID == null)
								_BasePath._CorrectionID = new dsMB.PathClass.PathToItemTransferLink(_BasePath, dsMB.Schema.T.ItemTransfer.F.CorrectionID);
							return _BasePath._CorrectionID; } }
					public dsMB.PathClass.PathToField CorrectedQuantity {
						get {
							if (_BasePath._CorrectedQuantity == null)
								_BasePath._CorrectedQuantity = new dsMB.PathClass.PathToField(_BasePath, dsMB.Schema.T.ItemTransfer.F.CorrectedQuantity);
							return _BasePath._CorrectedQuantity; } }
					public dsMB.PathClass.PathToField CorrectedCost {
						get {
							if (_BasePath._CorrectedCost == null)
								_BasePath._CorrectedCost = new dsMB.PathClass.PathToField(_BasePath, dsMB.Schema.T.ItemTransfer.F.CorrectedCost);
							return _BasePath._CorrectedCost; } }
					/// <summary>
					/// FromTotalQuantity and FromTotalCost are the source-side totals;
					/// ToTotalQuantity and ToTotalCost below are the destination-side ones. All
					/// four are plain cached value columns.
					/// </summary>
					public dsMB.PathClass.PathToField FromTotalQuantity {
						get {
							if (_BasePath._FromTotalQuantity == null)
								_BasePath._FromTotalQuantity = new dsMB.PathClass.PathToField(_BasePath, dsMB.Schema.T.ItemTransfer.F.FromTotalQuantity);
							return _BasePath._FromTotalQuantity; } }
					public dsMB.PathClass.PathToField FromTotalCost {
						get {
							if (_BasePath._FromTotalCost == null)
								_BasePath._FromTotalCost = new dsMB.PathClass.PathToField(_BasePath, dsMB.Schema.T.ItemTransfer.F.FromTotalCost);
							return _BasePath._FromTotalCost; } }
					public dsMB.PathClass.PathToField ToTotalQuantity {
						get {
							if (_BasePath._ToTotalQuantity == null)
								_BasePath._ToTotalQuantity = new dsMB.PathClass.PathToField(_BasePath, dsMB.Schema.T.ItemTransfer.F.ToTotalQuantity);
							return _BasePath._ToTotalQuantity; } }
					public dsMB.PathClass.PathToField ToTotalCost {
						get {
							if (_BasePath._ToTotalCost == null)
								_BasePath._ToTotalCost = new dsMB.PathClass.PathToField(_BasePath, dsMB.Schema.T.ItemTransfer.F.ToTotalCost);
							return _BasePath._ToTotalCost; } }
				}
				#endregion FAccessor
				#region Extras
				/// <summary>
				/// Backing fields for the twelve FAccessor getters; each getter fills only its own
				/// field.
				/// </summary>
				private PathToField _Id;
				private PathToAccountingTransactionLink _AccountingTransactionID;
				private PathToItemLocationLink _FromItemLocationID;
				private PathToItemLocationLink _ToItemLocationID;
				private PathToField _Quantity;
				private PathToItemTransferLink _CorrectionID;
				private PathToField _CorrectedQuantity;
				private PathToField _CorrectedCost;
				private PathToField _FromTotalQuantity;
				private PathToField _FromTotalCost;
				private PathToField _ToTotalQuantity;
				private PathToField _ToTotalCost;
				#endregion
				#endregion ExtraColumn members
				/// <summary>
				/// Called by NewPathToRow in PathToItemTransferLink, including when the
				/// CorrectionID link is followed.
				/// </summary>
				internal PathToItemTransferRow(global::Dalsavik.Libraries.DBILibrary.DBI_Table t, global::Dalsavik.Libraries.DBILibrary.DBI_Column[] cols) : base(t, cols) {
				}
				internal PathToItemTransferRow(global::Dalsavik.Libraries.DBILibrary.DBI_Table t) : base(t) {
				}
				/// <summary>
				/// The LinkToItemTransfer constructor uses this form.
				/// </summary>
				internal PathToItemTransferRow(global::Dalsavik.Libraries.DBILibrary.DBI_PathToRow p) : base(p) {
				}
			}
			/// <summary>
			/// Path over a column that refers to ItemTransfer; ItemTransfer's own CorrectionID is
			/// one such column.
			/// </summary>
			[global::Dalsavik.Libraries.Translation.Invariant("We do not attempt to translate column names")]
			public class PathToItemTransferLink : global::Dalsavik.Libraries.DBILibrary.DBI_Path {
				#region ReferencedRow members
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
			  	/// Forwards to the referenced row's F, so a followed correction exposes the same
			  	/// ItemTransfer columns as the original row.
			  	/// </summary>
			  	public new PathToItemTransferRow.FAccessor F { get { return PathToReferencedRow.F; } }
				public new PathToItemTransferRow PathToReferencedRow { get { return (PathToItemTransferRow)base.PathToReferencedRow; } }
				internal PathToItemTransferLink(global::Dalsavik.Libraries.DBILibrary.DBI_PathToRow rootPath, global::Dalsavik.Libraries.DBILibrary.DBI_Column c) : base(rootPath, c) {
				}
				/// <summary>
				/// Produces the ItemTransfer-typed row that PathToReferencedRow casts to.
				/// </summary>
				protected override global::Dalsavik.Libraries.DBILibrary.DBI_PathToRow NewPathToRow(global::Dalsavik.Libraries.DBILibrary.DBI_Table rootTableSchema, global::Dalsavik.Libraries.DBILibrary.DBI_Column[] columns) {
					return new PathToItemTransferRow(rootTableSchema, columns);
				}
				#endregion
			}
			/// <summary>
			/// Reaches an ItemTransfer row from any DBI_Path through the ItemTransfer Id column.
			/// </summary>
			public class LinkToItemTransfer {
				public readonly PathToItemTransferRow Id;
				public LinkToItemTransfer(global::Dalsavik.Libraries.DBILibrary.DBI_Path referencing_path) {
					// The path is computed once here and kept in the readonly Id field.
					Id = new PathToItemTransferRow(referencing_path.PathThroughLinkage(dsMB.Schema.T.ItemTransfer.F.Id));
				}
			}
			#endregion
		}
		#endregion
	}
}
