/*
 * Builds typed, lazily cached path objects that name columns and foreign-key linkages of five
 * schema tables, so callers can address fields by property instead of by column object. Each
 * row-path class owns one private cache field per column, and its nested FAccessor fills a field
 * on first read by wrapping the row path and the matching Schema.T column. Plain columns become
 * PathToField, and foreign keys become PathToXLink objects. Each link-path class forwards F to the
 * row path it references, so chains like X.F.SomeLink.F.Column compose one linkage per step.
 * LinkTo classes instead build row paths eagerly, each through one named column of the target
 * table.
 */
namespace Dalsavik.TelvaLix.Database {
	#region Invariant Code: Not user-modifiable

	using Dalsavik.Libraries.DBILibrary;
	using Dalsavik.Libraries.DBAccess;
	using Dalsavik.Libraries;
	using Dalsavik.Libraries.XAF.Database.Service;
	using Dalsavik.Libraries.Translation;
	public partial class dsMB : XAFDataSet {
		/// <summary>
		/// Class of path objects
		/// </summary>
		public partial class PathClass {
			/// <summary>
			/// Path class for PurchaseOrderStateHistoryStatus rows
			/// </summary>
			public partial class PathToPurchaseOrderStateHistoryStatusRow : DBI_PathToRow {
				/// <summary>
				/// Provide property accessors for getting path objects which refer to fields in the row
				/// </summary>
				public partial class FAccessor {
					/// <summary>
					/// On first read this creates a PathToField for the Code column, rooted at this
					/// accessor's row path. It stores it in the row path's _Code, so every later
					/// read returns the same instance.
					/// </summary>
					public PathClass.PathToField Code { get {
							if (this._BasePath._Code == null)
								this._BasePath._Code = new PathClass.PathToField(this._BasePath, Schema.T.PurchaseOrderStateHistoryStatus.F.Code);
							return this._BasePath._Code;
						}
					}
					/// <summary>
					/// Same lazy pattern as Code: the cached path lives on the row path, not on the
					/// accessor, so all accessors over one row path share it.
					/// </summary>
					public PathClass.PathToField Hidden { get {
							if (this._BasePath._Hidden == null)
								this._BasePath._Hidden = new PathClass.PathToField(this._BasePath, Schema.T.PurchaseOrderStateHistoryStatus.F.Hidden);
							return this._BasePath._Hidden;
						}
					}
					/// <summary>
					/// The first read builds the Desc field path and caches it in _Desc, and later
					/// reads skip construction.
					/// </summary>
					public PathClass.PathToField Desc { get {
							if (this._BasePath._Desc == null)
								this._BasePath._Desc = new PathClass.PathToField(this._BasePath, Schema.T.PurchaseOrderStateHistoryStatus.F.Desc);
							return this._BasePath._Desc;
						}
					}
					/// <summary>
					/// The first read builds the Comment field path and caches it in _Comment on
					/// the row path.
					/// </summary>
					public PathClass.PathToField Comment { get {
							if (this._BasePath._Comment == null)
								this._BasePath._Comment = new PathClass.PathToField(this._BasePath, Schema.T.PurchaseOrderStateHistoryStatus.F.Comment);
							return this._BasePath._Comment;
						}
					}
				}
			}
			/// <summary>
			/// Path class for PurchaseOrderStateHistoryStatus Links
			/// </summary>
			[Invariant]
			public class PathToPurchaseOrderStateHistoryStatusLink : DBI_Path {
				/// <summary>
				/// Hides the base F so that field paths reached through this link are typed for
				/// PurchaseOrderStateHistoryStatus. It delegates to the referenced row path, so its
				/// cached field paths are shared with that row path.
				/// </summary>
				public new PathClass.PathToPurchaseOrderStateHistoryStatusRow.FAccessor F {
					get {
						return this.PathToReferencedRow.F;
					}
				}
				/// <summary>
				/// The cast holds when the base returns a row path made by this class's
				/// NewPathToRow. Any other runtime type would throw InvalidCastException here and
				/// in F.
				/// </summary>
				public new PathToPurchaseOrderStateHistoryStatusRow PathToReferencedRow => (PathToPurchaseOrderStateHistoryStatusRow)base.PathToReferencedRow;
				/// <summary>
				/// Backing field for L, null until L is first read.
				/// </summary>
				private LAccessor _L;
				/// <summary>
				/// Creates one LAccessor bound to this link path on first read and returns that
				/// same instance afterward.
				/// </summary>
				public LAccessor L { get {
						if (this._L == null)
							this._L = new LAccessor(this);
						return this._L;
					}
				}
				/// <summary>
				/// Internal, so links are made by the generated accessors, which pass the owning
				/// row path and the foreign-key column of that row's table.
				/// </summary>
				internal PathToPurchaseOrderStateHistoryStatusLink(DBI_PathToRow rootPath, DBI_Column c)
					: base(rootPath, c) {
				}
				/// <summary>
				/// A factory the base DBI_Path can call to get a row path of the concrete type,
				/// which lets the cast in PathToReferencedRow succeed.
				/// </summary>
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
					return new PathToPurchaseOrderStateHistoryStatusRow(rootTableSchema, columns);
				}
			}
			/// <summary>
			/// Accessing all possible paths from a linkage to PurchaseOrderStateHistoryStatus rows
			/// </summary>
			public class LinkToPurchaseOrderStateHistoryStatus {
				/// <summary>
				/// Readonly and set once in the constructor, so each LinkTo instance always exposes
				/// the same row path.
				/// </summary>
				public readonly PathToPurchaseOrderStateHistoryStatusRow Id;
				public LinkToPurchaseOrderStateHistoryStatus(DBI_Path referencing_path) {
					// Extends the caller's path through this table's Id column and wraps the
					// result as a typed row path. Work is done at construction, not on first read.
					this.Id = new PathToPurchaseOrderStateHistoryStatusRow(referencing_path.PathThroughLinkage(Schema.T.PurchaseOrderStateHistoryStatus.F.Id));
				}
			}
			/// <summary>
			/// Path class for PurchaseOrderStateHistoryReport rows
			/// </summary>
			[Invariant]
			public class PathToPurchaseOrderStateHistoryReportRow : DBI_PathToRow {
				/// <summary>
				/// Cache fields for F and each column path. They stay null until the matching
				/// accessor property is first read, and once set they are never replaced.
				/// </summary>
				private FAccessor _F;
				private PathClass.PathToField _Id;
				private PathClass.PathToPurchaseOrderStateHistoryLink _PurchaseOrderStateHistoryID;
				private PathClass.PathToPurchaseOrderStateHistoryLink _PreviousPurchaseOrderStateHistoryID;
				/// <summary>
				/// Lazily creates the single FAccessor for this row path. Repeated F reads return
				/// the same accessor and therefore see the same cached field paths.
				/// </summary>
				public FAccessor F { get {
						if (this._F == null)
							this._F = new FAccessor(this);
						return this._F;
					}
				}
				/// <summary>
				/// The table-plus-columns form is what
				/// PathToPurchaseOrderStateHistoryReportLink.NewPathToRow calls. The columns are
				/// passed to the base unchanged.
				/// </summary>
				internal PathToPurchaseOrderStateHistoryReportRow(DBI_Table t, DBI_Column[] cols)
					: base(t, cols) {
				}
				/// <summary>
				/// Passes the table schema alone to the base constructor.
				/// </summary>
				internal PathToPurchaseOrderStateHistoryReportRow(DBI_Table t)
					: base(t) {
				}
				/// <summary>
				/// Wraps an existing row path; LinkToPurchaseOrderStateHistoryReport uses this form
				/// for the result of PathThroughLinkage.
				/// </summary>
				internal PathToPurchaseOrderStateHistoryReportRow(DBI_PathToRow p)
					: base(p) {
				}
				/// <summary>
				/// Provide property accessors for getting path objects which refer to fields in the row
				/// </summary>
				[Invariant]
				public class FAccessor {
					/// <summary>
					/// The row path whose private cache fields this accessor reads and writes,
					/// which is possible because FAccessor is nested in that class.
					/// </summary>
					private readonly PathToPurchaseOrderStateHistoryReportRow _BasePath;
					public FAccessor(PathToPurchaseOrderStateHistoryReportRow basePath) {
						this._BasePath = basePath;
					}
					/// <summary>
					/// The Id column is a plain field, so it gets a PathToField rather than a link
					/// path.
					/// </summary>
					public PathClass.PathToField Id { get {
							if (this._BasePath._Id == null)
								this._BasePath._Id = new PathClass.PathToField(this._BasePath, Schema.T.PurchaseOrderStateHistoryReport.F.Id);
							return this._BasePath._Id;
						}
					}
					/// <summary>
					/// This foreign key becomes a PathToPurchaseOrderStateHistoryLink, whose own F
					/// reaches PurchaseOrderStateHistory columns one linkage further out.
					/// </summary>
					public PathClass.PathToPurchaseOrderStateHistoryLink PurchaseOrderStateHistoryID { get {
							if (this._BasePath._PurchaseOrderStateHistoryID == null)
								this._BasePath._PurchaseOrderStateHistoryID = new PathClass.PathToPurchaseOrderStateHistoryLink(this._BasePath, Schema.T.PurchaseOrderStateHistoryReport.F.PurchaseOrderStateHistoryID);
							return this._BasePath._PurchaseOrderStateHistoryID;
						}
					}
					/// <summary>
					/// A second foreign key into the same target table, kept in its own cache
					/// field. The two linkages therefore yield distinct path objects even though
					/// their types match.
					/// </summary>
					public PathClass.PathToPurchaseOrderStateHistoryLink PreviousPurchaseOrderStateHistoryID { get {
							if (this._BasePath._PreviousPurchaseOrderStateHistoryID == null)
								this._BasePath._PreviousPurchaseOrderStateHistoryID = new PathClass.PathToPurchaseOrderStateHistoryLink(this._BasePath, Schema.T.PurchaseOrderStateHistoryReport.F.PreviousPurchaseOrderStateHistoryID);
							return this._BasePath._PreviousPurchaseOrderStateHistoryID;
						}
					}
				}
			}
			/// <summary>
			/// Path class for PurchaseOrderStateHistoryReport Links
			/// </summary>
			[Invariant]
			public class PathToPurchaseOrderStateHistoryReportLink : DBI_Path {
				/// <summary>
				/// Forwards to the referenced report row's accessor, typed so that Id and both
				/// history links are available through the link.
				/// </summary>
				public new PathClass.PathToPurchaseOrderStateHistoryReportRow.FAccessor F {
					get {
						return this.PathToReferencedRow.F;
					}
				}
				/// <summary>
				/// Relies on NewPathToRow below producing PathToPurchaseOrderStateHistoryReportRow;
				/// another runtime type would fail the cast.
				/// </summary>
				public new PathToPurchaseOrderStateHistoryReportRow PathToReferencedRow => (PathToPurchaseOrderStateHistoryReportRow)base.PathToReferencedRow;
				private LAccessor _L;
				/// <summary>
				/// Created once per link path on first read.
				/// </summary>
				public LAccessor L { get {
						if (this._L == null)
							this._L = new LAccessor(this);
						return this._L;
					}
				}
				/// <summary>
				/// Takes the row path that owns the foreign-key column c; the FAccessor properties
				/// of referencing rows call it with their own row path and column.
				/// </summary>
				internal PathToPurchaseOrderStateHistoryReportLink(DBI_PathToRow rootPath, DBI_Column c)
					: base(rootPath, c) {
				}
				/// <summary>
				/// Supplies the base with the concrete report row type when it needs a row path for
				/// this link.
				/// </summary>
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
					return new PathToPurchaseOrderStateHistoryReportRow(rootTableSchema, columns);
				}
			}
			/// <summary>
			/// Accessing all possible paths from a linkage to PurchaseOrderStateHistoryReport rows
			/// </summary>
			public class LinkToPurchaseOrderStateHistoryReport {
				/// <summary>
				/// Unlike F accessors, these three paths are built in the constructor, so each
				/// LinkTo instance runs PathThroughLinkage three times whether or not the paths are
				/// used.
				/// </summary>
				public readonly PathToPurchaseOrderStateHistoryReportRow Id;
				public readonly PathToPurchaseOrderStateHistoryReportRow PurchaseOrderStateHistoryID;
				public readonly PathToPurchaseOrderStateHistoryReportRow PreviousPurchaseOrderStateHistoryID;
				/// <summary>
				/// Each field is the caller's path extended through a different column of the
				/// report table, so the three results differ only in which column joins back.
				/// </summary>
				public LinkToPurchaseOrderStateHistoryReport(DBI_Path referencing_path) {
					this.Id = new PathToPurchaseOrderStateHistoryReportRow(referencing_path.PathThroughLinkage(Schema.T.PurchaseOrderStateHistoryReport.F.Id));
					this.PurchaseOrderStateHistoryID = new PathToPurchaseOrderStateHistoryReportRow(referencing_path.PathThroughLinkage(Schema.T.PurchaseOrderStateHistoryReport.F.PurchaseOrderStateHistoryID));
					this.PreviousPurchaseOrderStateHistoryID = new PathToPurchaseOrderStateHistoryReportRow(referencing_path.PathThroughLinkage(Schema.T.PurchaseOrderStateHistoryReport.F.PreviousPurchaseOrderStateHistoryID));
				}
			}
			/// <summary>
			/// Path class for PurchaseOrderSequenceCounter rows
			/// </summary>
			[Invariant]
			public class PathToPurchaseOrderSequenceCounterRow : DBI_PathToRow {
				/// <summary>
				/// Per-row-path caches for the accessor and its three column paths, all null until
				/// first use.
				/// </summary>
				private FAccessor _F;
				private PathClass.PathToField _Id;
				private PathClass.PathToField _SpoiledValue;
				private PathClass.PathToField _FormattedValue;
				/// <summary>
				/// Returns the single cached FAccessor for this row path.
				/// </summary>
				public FAccessor F { get {
						if (this._F == null)
							this._F = new FAccessor(this);
						return this._F;
					}
				}
				/// <summary>
				/// Used by PathToPurchaseOrderSequenceCounterLink.NewPathToRow.
				/// </summary>
				internal PathToPurchaseOrderSequenceCounterRow(DBI_Table t, DBI_Column[] cols)
					: base(t, cols) {
				}
				/// <summary>
				/// Passes the table schema alone to the base constructor.
				/// </summary>
				internal PathToPurchaseOrderSequenceCounterRow(DBI_Table t)
					: base(t) {
				}
				/// <summary>
				/// Wraps an existing row path, as LinkToPurchaseOrderSequenceCounter does with the
				/// result of PathThroughLinkage.
				/// </summary>
				internal PathToPurchaseOrderSequenceCounterRow(DBI_PathToRow p)
					: base(p) {
				}
				/// <summary>
				/// Provide property accessors for getting path objects which refer to fields in the row
				/// </summary>
				[Invariant]
				public class FAccessor {
					/// <summary>
					/// Holds the row path whose cache fields the properties below fill.
					/// </summary>
					private readonly PathToPurchaseOrderSequenceCounterRow _BasePath;
					public FAccessor(PathToPurchaseOrderSequenceCounterRow basePath) {
						this._BasePath = basePath;
					}
					/// <summary>
					/// Creates the Id field path on first read and reuses it afterward.
					/// </summary>
					public PathClass.PathToField Id { get {
							if (this._BasePath._Id == null)
								this._BasePath._Id = new PathClass.PathToField(this._BasePath, Schema.T.PurchaseOrderSequenceCounter.F.Id);
							return this._BasePath._Id;
						}
					}
					/// <summary>
					/// The first read binds SpoiledValue to this row path, and later reads return
					/// the cached path.
					/// </summary>
					public PathClass.PathToField SpoiledValue { get {
							if (this._BasePath._SpoiledValue == null)
								this._BasePath._SpoiledValue = new PathClass.PathToField(this._BasePath, Schema.T.PurchaseOrderSequenceCounter.F.SpoiledValue);
							return this._BasePath._SpoiledValue;
						}
					}
					/// <summary>
					/// The FormattedValue path is created once per row path and then reused.
					/// </summary>
					public PathClass.PathToField FormattedValue { get {
							if (this._BasePath._FormattedValue == null)
								this._BasePath._FormattedValue = new PathClass.PathToField(this._BasePath, Schema.T.PurchaseOrderSequenceCounter.F.FormattedValue);
							return this._BasePath._FormattedValue;
						}
					}
				}
			}
			/// <summary>
			/// Path class for PurchaseOrderSequenceCounter Links
			/// </summary>
			[Invariant]
			public class PathToPurchaseOrderSequenceCounterLink : DBI_Path {
				/// <summary>
				/// Exposes the sequence counter's column paths through the link by delegating to
				/// the referenced row path.
				/// </summary>
				public new PathClass.PathToPurchaseOrderSequenceCounterRow.FAccessor F {
					get {
						return this.PathToReferencedRow.F;
					}
				}
				/// <summary>
				/// Requires NewPathToRow below to have produced the row; other types would make
				/// this cast throw.
				/// </summary>
				public new PathToPurchaseOrderSequenceCounterRow PathToReferencedRow => (PathToPurchaseOrderSequenceCounterRow)base.PathToReferencedRow;
				private LAccessor _L;
				/// <summary>
				/// Returns one LAccessor per link path, created on demand.
				/// </summary>
				public LAccessor L { get {
						if (this._L == null)
							this._L = new LAccessor(this);
						return this._L;
					}
				}
				/// <summary>
				/// Built with the owning row path and its foreign-key column.
				/// </summary>
				internal PathToPurchaseOrderSequenceCounterLink(DBI_PathToRow rootPath, DBI_Column c)
					: base(rootPath, c) {
				}
				/// <summary>
				/// Factory for the concrete row type that the cast in PathToReferencedRow expects.
				/// </summary>
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
					return new PathToPurchaseOrderSequenceCounterRow(rootTableSchema, columns);
				}
			}
			/// <summary>
			/// Accessing all possible paths from a linkage to PurchaseOrderSequenceCounter rows
			/// </summary>
			public class LinkToPurchaseOrderSequenceCounter {
				/// <summary>
				/// Set once in the constructor through the counter table's Id column.
				/// </summary>
				public readonly PathToPurchaseOrderSequenceCounterRow Id;
				public LinkToPurchaseOrderSequenceCounter(DBI_Path referencing_path) {
					this.Id = new PathToPurchaseOrderSequenceCounterRow(referencing_path.PathThroughLinkage(Schema.T.PurchaseOrderSequenceCounter.F.Id));
				}
			}
			/// <summary>
			/// Path class for ReceiptActivity rows
			/// </summary>
			[Invariant]
			public class PathToReceiptActivityRow : DBI_PathToRow {
				/// <summary>
				/// Holds cached paths for ReceiptActivity's accessor, two plain columns and five
				/// foreign keys. The five link paths point at different tables, one of them
				/// ReceiptActivity itself.
				/// </summary>
				private FAccessor _F;
				private PathClass.PathToField _Id;
				private PathClass.PathToField _TableEnum;
				private PathClass.PathToAccountingTransactionLink _AccountingTransactionID;
				private PathClass.PathToPOLineLink _POLineID;
				private PathClass.PathToReceiptLink _ReceiptID;
				private PathClass.PathToWorkOrderExpenseModelEntryLink _WorkOrderExpenseModelEntryID;
				private PathClass.PathToReceiptActivityLink _ParentID;
				/// <summary>
				/// Lazily creates the single accessor for this row path.
				/// </summary>
				public FAccessor F { get {
						if (this._F == null)
							this._F = new FAccessor(this);
						return this._F;
					}
				}
				/// <summary>
				/// Used by PathToReceiptActivityLink.NewPathToRow.
				/// </summary>
				internal PathToReceiptActivityRow(DBI_Table t, DBI_Column[] cols)
					: base(t, cols) {
				}
				/// <summary>
				/// Passes the table schema alone to the base constructor.
				/// </summary>
				internal PathToReceiptActivityRow(DBI_Table t)
					: base(t) {
				}
				/// <summary>
				/// Wraps an existing row path, as LinkToReceiptActivity does.
				/// </summary>
				internal PathToReceiptActivityRow(DBI_PathToRow p)
					: base(p) {
				}
				/// <summary>
				/// Provide property accessors for getting path objects which refer to fields in the row
				/// </summary>
				[Invariant]
				public class FAccessor {
					/// <summary>
					/// The row path whose cache fields these properties populate.
					/// </summary>
					private readonly PathToReceiptActivityRow _BasePath;
					public FAccessor(PathToReceiptActivityRow basePath) {
						this._BasePath = basePath;
					}
					/// <summary>
					/// Caches the Id field path on the row path after the first read.
					/// </summary>
					public PathClass.PathToField Id { get {
							if (this._BasePath._Id == null)
								this._BasePath._Id = new PathClass.PathToField(this._BasePath, Schema.T.ReceiptActivity.F.Id);
							return this._BasePath._Id;
						}
					}
					/// <summary>
					/// TableEnum is exposed as a plain field path, not a link.
					/// </summary>
					public PathClass.PathToField TableEnum { get {
							if (this._BasePath._TableEnum == null)
								this._BasePath._TableEnum = new PathClass.PathToField(this._BasePath, Schema.T.ReceiptActivity.F.TableEnum);
							return this._BasePath._TableEnum;
						}
					}
					/// <summary>
					/// The first read builds a link into accounting transactions from this row
					/// path.
					/// </summary>
					public PathClass.PathToAccountingTransactionLink AccountingTransactionID { get {
							if (this._BasePath._AccountingTransactionID == null)
								this._BasePath._AccountingTransactionID = new PathClass.PathToAccountingTransactionLink(this._BasePath, Schema.T.ReceiptActivity.F.AccountingTransactionID);
							return this._BasePath._AccountingTransactionID;
						}
					}
					/// <summary>
					/// The link path for POLineID is created on first read and cached.
					/// </summary>
					public PathClass.PathToPOLineLink POLineID { get {
							if (this._BasePath._POLineID == null)
								this._BasePath._POLineID = new PathClass.PathToPOLineLink(this._BasePath, Schema.T.ReceiptActivity.F.POLineID);
							return this._BasePath._POLineID;
						}
					}
					/// <summary>
					/// A link path into receipts, cached after the first read.
					/// </summary>
					public PathClass.PathToReceiptLink ReceiptID { get {
							if (this._BasePath._ReceiptID == null)
								this._BasePath._ReceiptID = new PathClass.PathToReceiptLink(this._BasePath, Schema.T.ReceiptActivity.F.ReceiptID);
							return this._BasePath._ReceiptID;
						}
					}
					/// <summary>
					/// The link path into work order expense model entries, built once and then
					/// reused.
					/// </summary>
					public PathClass.PathToWorkOrderExpenseModelEntryLink WorkOrderExpenseModelEntryID { get {
							if (this._BasePath._WorkOrderExpenseModelEntryID == null)
								this._BasePath._WorkOrderExpenseModelEntryID = new PathClass.PathToWorkOrderExpenseModelEntryLink(this._BasePath, Schema.T.ReceiptActivity.F.WorkOrderExpenseModelEntryID);
							return this._BasePath._WorkOrderExpenseModelEntryID;
						}
					}
					/// <summary>
					/// ParentID links back to ReceiptActivity itself, so ParentID.F.ParentID can be
					/// chained. Each step adds one linkage and creates its link only when read, so
					/// nothing is built beyond the depth actually requested.
					/// </summary>
					public PathClass.PathToReceiptActivityLink ParentID { get {
							if (this._BasePath._ParentID == null)
								this._BasePath._ParentID = new PathClass.PathToReceiptActivityLink(this._BasePath, Schema.T.ReceiptActivity.F.ParentID);
							return this._BasePath._ParentID;
						}
					}
				}
			}
			/// <summary>
			/// Path class for ReceiptActivity Links
			/// </summary>
			[Invariant]
			public class PathToReceiptActivityLink : DBI_Path {
				/// <summary>
				/// Delegates to the referenced ReceiptActivity row path, which is what makes the
				/// self-link ParentID chainable.
				/// </summary>
				public new PathClass.PathToReceiptActivityRow.FAccessor F {
					get {
						return this.PathToReferencedRow.F;
					}
				}
				/// <summary>
				/// The cast matches the row type that NewPathToRow below creates.
				/// </summary>
				public new PathToReceiptActivityRow PathToReferencedRow => (PathToReceiptActivityRow)base.PathToReferencedRow;
				private LAccessor _L;
				/// <summary>
				/// One LAccessor per link path, created when first read.
				/// </summary>
				public LAccessor L { get {
						if (this._L == null)
							this._L = new LAccessor(this);
						return this._L;
					}
				}
				/// <summary>
				/// Internal and called by the accessor properties with the owning row path and its
				/// foreign-key column.
				/// </summary>
				internal PathToReceiptActivityLink(DBI_PathToRow rootPath, DBI_Column c)
					: base(rootPath, c) {
				}
				/// <summary>
				/// Returns a ReceiptActivity row path for the base to use as the referenced row.
				/// </summary>
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
					return new PathToReceiptActivityRow(rootTableSchema, columns);
				}
			}
			/// <summary>
			/// Accessing all possible paths from a linkage to ReceiptActivity rows
			/// </summary>
			public class LinkToReceiptActivity {
				/// <summary>
				/// Readonly and set in the constructor via the ReceiptActivity Id column.
				/// </summary>
				public readonly PathToReceiptActivityRow Id;
				public LinkToReceiptActivity(DBI_Path referencing_path) {
					this.Id = new PathToReceiptActivityRow(referencing_path.PathThroughLinkage(Schema.T.ReceiptActivity.F.Id));
				}
			}
			/// <summary>
			/// Path class for ReceivingReport rows
			/// </summary>
			[Invariant]
			public partial class PathToReceivingReportRow : DBI_PathToRow {
				/// <summary>
				/// Cache fields for every ReceivingReport column path the accessor hands out. Each
				/// stays null until its property is first read.
				/// </summary>
				private FAccessor _F;
				private PathClass.PathToField _Id;
				private PathClass.PathToAccountingTransactionLink _AccountingTransactionID;
				private PathClass.PathToField _Correction;
				private PathClass.PathToReceiptLink _ReceiptID;
				private PathClass.PathToPOLineLink _POLineID;
				private PathClass.PathToVendorLink _VendorID;
				private PathClass.PathToItemLocationLink _ItemLocationID;
				private PathClass.PathToLaborOutsideLink _LaborOutsideID;
				private PathClass.PathToOtherWorkOutsideLink _OtherWorkOutsideID;
				private PathClass.PathToMiscellaneousLink _MiscellaneousID;
				private PathClass.PathToWorkOrderLink _WorkOrderID;
				private PathClass.PathToField _Code;
				private PathClass.PathToTradeLink _TradeID;
				private PathClass.PathToField _QuantityCount;
				private PathClass.PathToField _QuantityDuration;
				private PathClass.PathToField _OriginalOrderedQuantity;
				private PathClass.PathToField _OriginalOrderedLabor;
				private PathClass.PathToField _UnitCost;
				/// <summary>
				/// Returns the single cached accessor for this row path.
				/// </summary>
				public FAccessor F { get {
						if (this._F == null)
							this._F = new FAccessor(this);
						return this._F;
					}
				}
				/// <summary>
				/// Forwards the table and column chain to the base constructor unchanged.
				/// </summary>
				internal PathToReceivingReportRow(DBI_Table t, DBI_Column[] cols)
					: base(t, cols) {
				}
				/// <summary>
				/// Passes the table schema alone to the base constructor.
				/// </summary>
				internal PathToReceivingReportRow(DBI_Table t)
					: base(t) {
				}
				/// <summary>
				/// Wraps an existing row path.
				/// </summary>
				internal PathToReceivingReportRow(DBI_PathToRow p)
					: base(p) {
				}
				/// <summary>
				/// Provide property accessors for getting path objects which refer to fields in the row
				/// </summary>
				[Invariant]
				public partial class FAccessor {
					/// <summary>
					/// The row path that owns the cache fields the properties below fill.
					/// </summary>
					private readonly PathToReceivingReportRow _BasePath;
					public FAccessor(PathToReceivingReportRow basePath) {
						this._BasePath = basePath;
					}
					/// <summary>
					/// Caches the Id field path on the row path after the first read.
					/// </summary>
					public PathClass.PathToField Id { get {
							if (this._BasePath._Id == null)
								this._BasePath._Id = new PathClass.PathToField(this._BasePath, Schema.T.ReceivingReport.F.Id);
							return this._BasePath._Id;
						}
					}
					/// <summary>
					/// The link into accounting transactions is created once per row path.
					/// </summary>
					public PathClass.PathToAccountingTransactionLink AccountingTransactionID { get {
							if (this._BasePath._AccountingTransactionID == null)
								this._BasePath._AccountingTransactionID = new PathClass.PathToAccountingTransactionLink(this._BasePath, Schema.T.ReceivingReport.F.AccountingTransactionID);
							return this._BasePath._AccountingTransactionID;
						}
					}
					/// <summary>
					/// Correction is a plain column, so it gets a PathToField.
					/// </summary>
					public PathClass.PathToField Correction { get {
							if (this._BasePath._Correction == null)
								this._BasePath._Correction = new PathClass.PathToField(this._BasePath, Schema.T.ReceivingReport.F.Correction);
							return this._BasePath._Correction;
						}
					}
					/// <summary>
					/// The first read builds the ReceiptID link from this row path and caches it.
					/// </summary>
					public PathClass.PathToReceiptLink ReceiptID { get {
							if (this._BasePath._ReceiptID == null)
								this._BasePath._ReceiptID = new PathClass.PathToReceiptLink(this._BasePath, Schema.T.ReceivingReport.F.ReceiptID);
							return this._BasePath._ReceiptID;
						}
					}
					/// <summary>
					/// The POLineID link is built on first read and then reused.
					/// </summary>
					public PathClass.PathToPOLineLink POLineID { get {
							if (this._BasePath._POLineID == null)
								this._BasePath._POLineID = new PathClass.PathToPOLineLink(this._BasePath, Schema.T.ReceivingReport.F.POLineID);
							return this._BasePath._POLineID;
						}
					}
					/// <summary>
					/// The VendorID link is created lazily and cached on the row path.
					/// </summary>
					public PathClass.PathToVendorLink VendorID { get {
							if (this._BasePath._VendorID == null)
								this._BasePath._VendorID = new PathClass.PathToVendorLink(this._BasePath, Schema.T.ReceivingReport.F.VendorID);
							return this._BasePath._VendorID;
						}
					}
					/// <summary>
					/// The ItemLocationID link is built once per row path.
					/// </summary>
					public PathClass.PathToItemLocationLink ItemLocationID { get {
							if (this._BasePath._ItemLocationID == null)
								this._BasePath._ItemLocationID = new PathClass.PathToItemLocationLink(this._BasePath, Schema.T.ReceivingReport.F.ItemLocationID);
							return this._BasePath._ItemLocationID;
						}
					}
					/// <summary>
					/// The LaborOutsideID link is cached after its first creation.
					/// </summary>
					public PathClass.PathToLaborOutsideLink LaborOutsideID { get {
							if (this._BasePath._LaborOutsideID == null)
								this._BasePath._LaborOutsideID = new PathClass.PathToLaborOutsideLink(this._BasePath, Schema.T.ReceivingReport.F.LaborOutsideID);
							return this._BasePath._LaborOutsideID;
						}
					}
					/// <summary>
					/// The link to OtherWorkOutside is created on demand and stored on the row
					/// path.
					/// </summary>
					public PathClass.PathToOtherWorkOutsideLink OtherWorkOutsideID { get {
							if (this._BasePath._OtherWorkOutsideID == null)
								this._BasePath._OtherWorkOutsideID = new PathClass.PathToOtherWorkOutsideLink(this._BasePath, Schema.T.ReceivingReport.F.OtherWorkOutsideID);
							return this._BasePath._OtherWorkOutsideID;
						}
					}
					/// <summary>
					/// The MiscellaneousID link is built on first read and reused afterward.
					/// </summary>
					public PathClass.PathToMiscellaneousLink MiscellaneousID { get {
							if (this._BasePath._MiscellaneousID == null)
								this._BasePath._MiscellaneousID = new PathClass.PathToMiscellaneousLink(this._BasePath, Schema.T.ReceivingReport.F.MiscellaneousID);
							return this._BasePath._MiscellaneousID;
						}
					}
					/// <summary>
					/// The first read builds the WorkOrderID link and caches it, and later reads
					/// return that same object.
					/// </summary>
					public PathClass.PathToWorkOrderLink WorkOrderID { get {
							if (this._BasePath._WorkOrderID == null)
								this._BasePath._WorkOrderID = new PathClass.PathToWorkOrderLink(this._BasePath, Schema.T.ReceivingReport.F.WorkOrderID);
							return this._BasePath._WorkOrderID;
						}
					}
				}
			}
		}
	}
	#endregion
}
