/*
 * Builds typed, lazily cached path objects that let query code walk from a row of one table to its
 * columns, and through foreign-key columns into the rows they reference. Each table gets up to
 * three classes. A Row class holds one cached path object per column and exposes them through its
 * F accessor. A Link class represents a path that ends at a referencing column and hands out the
 * referenced table's Row accessor. A LinkTo class starts a Row path from an existing path by
 * passing through the table's Id column. Path objects are created on first access and then reused,
 * so repeated navigation yields the same instances.
 */
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.Database.Service;

namespace Dalsavik.TelvaLix.Database {
	public partial class dsMB : XAFDataSet {

		public partial class PathClass {
			///<summary>
			/// Provide Path-auto completion for the TelvaLix T.CloseCode table
			///</summary>
			[Invariant]
			public class PathToCloseCodeRow : DBI_PathToRow {
				/// <summary>
				/// Cached accessor object; null until F is first read, then the same FAccessor is
				/// returned for the life of this row path.
				/// </summary>
				private FAccessor _F;
				/// <summary>
				/// Per-column path caches live on the row rather than on FAccessor, so the row owns
				/// them and every FAccessor built for this row would see the same instances. Each
				/// stays null until its column is first requested.
				/// </summary>
				private PathToField _Id;
				private PathToField _Code;
				private PathToField _Hidden;
				private PathToField _Desc;
				private PathToField _Comment;
				/// <summary>
				/// Lazily creates the accessor. Two reads of F return the same object, because the
				/// second read finds _F already set.
				/// </summary>
				public FAccessor F {
					get {
						if (this._F == null)
							this._F = new FAccessor(this);
						return this._F;
					}
				}

				/// <summary>
				/// Thin view over a row path whose getters build and cache one PathToField per
				/// CloseCode column, passing the row as the parent and the schema column as the
				/// target.
				/// </summary>
				[Invariant]
				public class FAccessor {
					readonly PathToCloseCodeRow _BasePath;
					/// <summary>
					/// The base path must be non-null, because every getter dereferences _BasePath
					/// and would throw a NullReferenceException otherwise.
					/// </summary>
					public FAccessor(PathToCloseCodeRow basePath) {
						this._BasePath = basePath;
					}
					/// <summary>
					/// On the first read of Id, _Id is null, so a PathToField for
					/// Schema.T.CloseCode.F.Id is created and stored. Later reads skip creation and
					/// return the stored object, so callers can compare paths by reference.
					/// </summary>
					public PathToField Id {
						get {
							if (this._BasePath._Id == null)
								this._BasePath._Id = new PathToField(this._BasePath, Schema.T.CloseCode.F.Id);
							return this._BasePath._Id;
						}
					}
					public PathToField Code {
						get {
							if (this._BasePath._Code == null)
								this._BasePath._Code = new PathToField(this._BasePath, Schema.T.CloseCode.F.Code);
							return this._BasePath._Code;
						}
					}
					public PathToField Hidden {
						get {
							if (this._BasePath._Hidden == null)
								this._BasePath._Hidden = new PathToField(this._BasePath, Schema.T.CloseCode.F.Hidden);
							return this._BasePath._Hidden;
						}
					}
					public PathToField Desc {
						get {
							if (this._BasePath._Desc == null)
								this._BasePath._Desc = new PathToField(this._BasePath, Schema.T.CloseCode.F.Desc);
							return this._BasePath._Desc;
						}
					}
					public PathToField Comment {
						get {
							if (this._BasePath._Comment == null)
								this._BasePath._Comment = new PathToField(this._BasePath, Schema.T.CloseCode.F.Comment);
							return this._BasePath._Comment;
						}
					}
				}

				/// <summary>
				/// Three ways to root the path: at a table restricted to given columns, at a whole
				/// table, or continuing from an existing row path, which is the form the LinkTo
				/// class uses.
				/// </summary>
				internal PathToCloseCodeRow(DBI_Table t, DBI_Column[] cols) : base(t, cols) { }
				internal PathToCloseCodeRow(DBI_Table t) : base(t) { }
				internal PathToCloseCodeRow(DBI_PathToRow p) : base(p) { }
			}

			///<summary>
			/// Provide Path-auto completion for the TelvaLix T.CloseCode table
			///</summary>
			[Invariant]
			public class PathToCloseCodeLink : DBI_Path {
				/// <summary>
				/// Cached LAccessor for this link, created on first read of L and reused
				/// afterwards.
				/// </summary>
				private LAccessor _L;
				public LAccessor L {
					get {
						if (this._L == null)
							this._L = new LAccessor(this);
						return this._L;
					}
				}
				/// <summary>
				/// Forwards to the referenced row's accessor, so link.F.Code and
				/// link.PathToReferencedRow.F.Code yield the same cached PathToField.
				/// </summary>
				public PathToCloseCodeRow.FAccessor F {
					get {
						return this.PathToReferencedRow.F;
					}
				}
				/// <summary>
				/// Hides the base property to give callers the typed row. The cast assumes the
				/// object held by the base is a PathToCloseCodeRow, and the NewPathToRow override
				/// below is how this class supplies such rows.
				/// </summary>
				public new PathToCloseCodeRow PathToReferencedRow {
					get {
						return (PathToCloseCodeRow)base.PathToReferencedRow;
					}
				}
				/// <summary>
				/// Factory override that yields the typed row class for the referenced CloseCode
				/// table, built from the given root table schema and column set.
				/// </summary>
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
					return new PathToCloseCodeRow(rootTableSchema, columns);
				}
				/// <summary>
				/// Creates a link that starts at rootPath and follows column c into the CloseCode
				/// table.
				/// </summary>
				internal PathToCloseCodeLink(DBI_PathToRow rootPath, DBI_Column c) : base(rootPath, c) { }
			}

			///<summary>
			/// Provide a class to aid in building Path-auto-completion for the T.CloseCode table when referenced in a query.
			///</summary>
			public class LinkToCloseCode {
				/// <summary>
				/// Row path reached by following the referencing path through CloseCode's Id
				/// column; it is set once in the constructor and cannot be replaced.
				/// </summary>
				public readonly PathToCloseCodeRow Id;
				public LinkToCloseCode(DBI_Path referencing_path) {
					// PathThroughLinkage extends the caller's path across the Id column, and the
					// result is wrapped with the path-copying row constructor.
					this.Id = new PathToCloseCodeRow(referencing_path.PathThroughLinkage(Schema.T.CloseCode.F.Id));
				}
			}

			///<summary>
			/// Provide Path-auto completion for the TelvaLix T.DemandWorkOrderExpenseModelEntry table
			///</summary>
			[Invariant]
			public class PathToDemandWorkOrderExpenseModelEntryRow : DBI_PathToRow {
				/// <summary>
				/// Cached accessor for this row path, created on first read of F.
				/// </summary>
				private FAccessor _F;
				private PathToField _Id;
				private PathToField _DerivedDemandID;
				/// <summary>
				/// Held as a link rather than a plain field, so navigation can continue from this
				/// column into the WorkOrderExpenseModelEntry table's columns.
				/// </summary>
				private PathToWorkOrderExpenseModelEntryLink _WorkOrderExpenseModelEntryID;
				public FAccessor F {
					get {
						if (this._F == null)
							this._F = new FAccessor(this);
						return this._F;
					}
				}

				[Invariant]
				public class FAccessor {
					readonly PathToDemandWorkOrderExpenseModelEntryRow _BasePath;
					public FAccessor(PathToDemandWorkOrderExpenseModelEntryRow basePath) {
						this._BasePath = basePath;
					}
					public PathToField Id {
						get {
							if (this._BasePath._Id == null)
								this._BasePath._Id = new PathToField(this._BasePath, Schema.T.DemandWorkOrderExpenseModelEntry.F.Id);
							return this._BasePath._Id;
						}
					}
					public PathToField DerivedDemandID {
						get {
							if (this._BasePath._DerivedDemandID == null)
								this._BasePath._DerivedDemandID = new PathToField(this._BasePath, Schema.T.DemandWorkOrderExpenseModelEntry.F.DerivedDemandID);
							return this._BasePath._DerivedDemandID;
						}
					}
					/// <summary>
					/// Returns a link path, not a PathToField. For example,
					/// row.F.WorkOrderExpenseModelEntryID.F reaches the referenced table's
					/// accessor, and the link itself is created once and cached on this row.
					/// </summary>
					public PathToWorkOrderExpenseModelEntryLink WorkOrderExpenseModelEntryID {
						get {
							if (this._BasePath._WorkOrderExpenseModelEntryID == null)
								this._BasePath._WorkOrderExpenseModelEntryID = new PathToWorkOrderExpenseModelEntryLink(this._BasePath, Schema.T.DemandWorkOrderExpenseModelEntry.F.WorkOrderExpenseModelEntryID);
							return this._BasePath._WorkOrderExpenseModelEntryID;
						}
					}
				}

				/// <summary>
				/// Same three rooting options as the other row classes: table with columns, whole
				/// table, or continuation of an existing row path.
				/// </summary>
				internal PathToDemandWorkOrderExpenseModelEntryRow(DBI_Table t, DBI_Column[] cols) : base(t, cols) { }
				internal PathToDemandWorkOrderExpenseModelEntryRow(DBI_Table t) : base(t) { }
				internal PathToDemandWorkOrderExpenseModelEntryRow(DBI_PathToRow p) : base(p) { }
			}

			///<summary>
			/// Provide Path-auto completion for the TelvaLix T.DemandWorkOrderExpenseModelEntry table
			///</summary>
			[Invariant]
			public class PathToDemandWorkOrderExpenseModelEntryLink : DBI_Path {
				private LAccessor _L;
				public LAccessor L {
					get {
						if (this._L == null)
							this._L = new LAccessor(this);
						return this._L;
					}
				}
				/// <summary>
				/// Delegates to the referenced row's cached accessor instead of keeping its own
				/// copy.
				/// </summary>
				public PathToDemandWorkOrderExpenseModelEntryRow.FAccessor F {
					get {
						return this.PathToReferencedRow.F;
					}
				}
				/// <summary>
				/// Typed view of the base referenced row. The cast matches the type produced by
				/// NewPathToRow below.
				/// </summary>
				public new PathToDemandWorkOrderExpenseModelEntryRow PathToReferencedRow {
					get {
						return (PathToDemandWorkOrderExpenseModelEntryRow)base.PathToReferencedRow;
					}
				}
				/// <summary>
				/// Supplies the typed DemandWorkOrderExpenseModelEntry row when a referenced row
				/// has to be constructed.
				/// </summary>
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
					return new PathToDemandWorkOrderExpenseModelEntryRow(rootTableSchema, columns);
				}
				internal PathToDemandWorkOrderExpenseModelEntryLink(DBI_PathToRow rootPath, DBI_Column c) : base(rootPath, c) { }
			}

			///<summary>
			/// Provide a class to aid in building Path-auto-completion for the T.DemandWorkOrderExpenseModelEntry table when referenced in a query.
			///</summary>
			public class LinkToDemandWorkOrderExpenseModelEntry {
				public readonly PathToDemandWorkOrderExpenseModelEntryRow Id;
				public LinkToDemandWorkOrderExpenseModelEntry(DBI_Path referencing_path) {
					// Follows the caller's path through this table's Id column and wraps the
					// result as a typed row.
					this.Id = new PathToDemandWorkOrderExpenseModelEntryRow(referencing_path.PathThroughLinkage(Schema.T.DemandWorkOrderExpenseModelEntry.F.Id));
				}
			}

			///<summary>
			/// Provide Path-auto completion for the TelvaLix T.DemandLaborOutsideActivity table
			///</summary>
			[Invariant]
			public class PathToDemandLaborOutsideActivityRow : DBI_PathToRow {
				/// <summary>
				/// Accessor cache, filled on the first read of F.
				/// </summary>
				private FAccessor _F;
				private PathToField _Id;
				/// <summary>
				/// Three of these four columns are links to other tables, so each can be navigated
				/// further. Only Id is a plain field path.
				/// </summary>
				private PathToAccountingTransactionLink _AccountingTransactionID;
				private PathToPOLineLink _POLineID;
				private PathToDemandLaborOutsideLink _DemandLaborOutsideID;
				public FAccessor F {
					get {
						if (this._F == null)
							this._F = new FAccessor(this);
						return this._F;
					}
				}

				[Invariant]
				public class FAccessor {
					readonly PathToDemandLaborOutsideActivityRow _BasePath;
					public FAccessor(PathToDemandLaborOutsideActivityRow basePath) {
						this._BasePath = basePath;
					}
					public PathToField Id {
						get {
							if (this._BasePath._Id == null)
								this._BasePath._Id = new PathToField(this._BasePath, Schema.T.DemandLaborOutsideActivity.F.Id);
							return this._BasePath._Id;
						}
					}
					/// <summary>
					/// Lazily creates the link to the accounting transaction table and caches it on
					/// the base row.
					/// </summary>
					public PathToAccountingTransactionLink AccountingTransactionID {
						get {
							if (this._BasePath._AccountingTransactionID == null)
								this._BasePath._AccountingTransactionID = new PathToAccountingTransactionLink(this._BasePath, Schema.T.DemandLaborOutsideActivity.F.AccountingTransactionID);
							return this._BasePath._AccountingTransactionID;
						}
					}
					public PathToPOLineLink POLineID {
						get {
							if (this._BasePath._POLineID == null)
								this._BasePath._POLineID = new PathToPOLineLink(this._BasePath, Schema.T.DemandLaborOutsideActivity.F.POLineID);
							return this._BasePath._POLineID;
						}
					}
					/// <summary>
					/// Link back to the owning DemandLaborOutside row, created once per row path.
					/// </summary>
					public PathToDemandLaborOutsideLink DemandLaborOutsideID {
						get {
							if (this._BasePath._DemandLaborOutsideID == null)
								this._BasePath._DemandLaborOutsideID = new PathToDemandLaborOutsideLink(this._BasePath, Schema.T.DemandLaborOutsideActivity.F.DemandLaborOutsideID);
							return this._BasePath._DemandLaborOutsideID;
						}
					}
				}

				/// <summary>
				/// Constructors mirror the other row classes; the DBI_PathToRow form is the one the
				/// LinkTo class uses.
				/// </summary>
				internal PathToDemandLaborOutsideActivityRow(DBI_Table t, DBI_Column[] cols) : base(t, cols) { }
				internal PathToDemandLaborOutsideActivityRow(DBI_Table t) : base(t) { }
				internal PathToDemandLaborOutsideActivityRow(DBI_PathToRow p) : base(p) { }
			}

			///<summary>
			/// Provide Path-auto completion for the TelvaLix T.DemandLaborOutsideActivity table
			///</summary>
			[Invariant]
			public class PathToDemandLaborOutsideActivityLink : DBI_Path {
				private LAccessor _L;
				public LAccessor L {
					get {
						if (this._L == null)
							this._L = new LAccessor(this);
						return this._L;
					}
				}
				public PathToDemandLaborOutsideActivityRow.FAccessor F {
					get {
						return this.PathToReferencedRow.F;
					}
				}
				/// <summary>
				/// Casts the base referenced row to the activity row type that NewPathToRow
				/// produces.
				/// </summary>
				public new PathToDemandLaborOutsideActivityRow PathToReferencedRow {
					get {
						return (PathToDemandLaborOutsideActivityRow)base.PathToReferencedRow;
					}
				}
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
					return new PathToDemandLaborOutsideActivityRow(rootTableSchema, columns);
				}
				internal PathToDemandLaborOutsideActivityLink(DBI_PathToRow rootPath, DBI_Column c) : base(rootPath, c) { }
			}

			///<summary>
			/// Provide a class to aid in building Path-auto-completion for the T.DemandLaborOutsideActivity table when referenced in a query.
			///</summary>
			public class LinkToDemandLaborOutsideActivity {
				public readonly PathToDemandLaborOutsideActivityRow Id;
				public LinkToDemandLaborOutsideActivity(DBI_Path referencing_path) {
					// Builds the row path by passing the given path through
					// DemandLaborOutsideActivity's Id column.
					this.Id = new PathToDemandLaborOutsideActivityRow(referencing_path.PathThroughLinkage(Schema.T.DemandLaborOutsideActivity.F.Id));
				}
			}

			///<summary>
			/// Provide Path-auto completion for the TelvaLix T.DemandOtherWorkOutsideActivity table
			///</summary>
			[Invariant]
			public class PathToDemandOtherWorkOutsideActivityRow : DBI_PathToRow {
				/// <summary>
				/// Accessor cache, null until F is read.
				/// </summary>
				private FAccessor _F;
				private PathToField _Id;
				/// <summary>
				/// Same shape as the labor activity row: an Id field plus links to an accounting
				/// transaction, a PO line and the owning DemandOtherWorkOutside row.
				/// </summary>
				private PathToAccountingTransactionLink _AccountingTransactionID;
				private PathToPOLineLink _POLineID;
				private PathToDemandOtherWorkOutsideLink _DemandOtherWorkOutsideID;
				public FAccessor F {
					get {
						if (this._F == null)
							this._F = new FAccessor(this);
						return this._F;
					}
				}

				[Invariant]
				public class FAccessor {
					readonly PathToDemandOtherWorkOutsideActivityRow _BasePath;
					public FAccessor(PathToDemandOtherWorkOutsideActivityRow basePath) {
						this._BasePath = basePath;
					}
					public PathToField Id {
						get {
							if (this._BasePath._Id == null)
								this._BasePath._Id = new PathToField(this._BasePath, Schema.T.DemandOtherWorkOutsideActivity.F.Id);
							return this._BasePath._Id;
						}
					}
					public PathToAccountingTransactionLink AccountingTransactionID {
						get {
							if (this._BasePath._AccountingTransactionID == null)
								this._BasePath._AccountingTransactionID = new PathToAccountingTransactionLink(this._BasePath, Schema.T.DemandOtherWorkOutsideActivity.F.AccountingTransactionID);
							return this._BasePath._AccountingTransactionID;
						}
					}
					public PathToPOLineLink POLineID {
						get {
							if (this._BasePath._POLineID == null)
								this._BasePath._POLineID = new PathToPOLineLink(this._BasePath, Schema.T.DemandOtherWorkOutsideActivity.F.POLineID);
							return this._BasePath._POLineID;
						}
					}
					/// <summary>
					/// First read creates the link through DemandOtherWorkOutsideID. Later reads
					/// return the cached instance.
					/// </summary>
					public PathToDemandOtherWorkOutsideLink DemandOtherWorkOutsideID {
						get {
							if (this._BasePath._DemandOtherWorkOutsideID == null)
								this._BasePath._DemandOtherWorkOutsideID = new PathToDemandOtherWorkOutsideLink(this._BasePath, Schema.T.DemandOtherWorkOutsideActivity.F.DemandOtherWorkOutsideID);
							return this._BasePath._DemandOtherWorkOutsideID;
						}
					}
				}

				internal PathToDemandOtherWorkOutsideActivityRow(DBI_Table t, DBI_Column[] cols) : base(t, cols) { }
				internal PathToDemandOtherWorkOutsideActivityRow(DBI_Table t) : base(t) { }
				internal PathToDemandOtherWorkOutsideActivityRow(DBI_PathToRow p) : base(p) { }
			}

			///<summary>
			/// Provide Path-auto completion for the TelvaLix T.DemandOtherWorkOutsideActivity table
			///</summary>
			[Invariant]
			public class PathToDemandOtherWorkOutsideActivityLink : DBI_Path {
				private LAccessor _L;
				public LAccessor L {
					get {
						if (this._L == null)
							this._L = new LAccessor(this);
						return this._L;
					}
				}
				/// <summary>
				/// Forwards to the referenced activity row's accessor, which that row caches
				/// itself.
				/// </summary>
				public PathToDemandOtherWorkOutsideActivityRow.FAccessor F {
					get {
						return this.PathToReferencedRow.F;
					}
				}
				public new PathToDemandOtherWorkOutsideActivityRow PathToReferencedRow {
					get {
						return (PathToDemandOtherWorkOutsideActivityRow)base.PathToReferencedRow;
					}
				}
				/// <summary>
				/// Yields the typed activity row when the base needs a referenced row built.
				/// </summary>
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
					return new PathToDemandOtherWorkOutsideActivityRow(rootTableSchema, columns);
				}
				internal PathToDemandOtherWorkOutsideActivityLink(DBI_PathToRow rootPath, DBI_Column c) : base(rootPath, c) { }
			}

			///<summary>
			/// Provide a class to aid in building Path-auto-completion for the T.DemandOtherWorkOutsideActivity table when referenced in a query.
			///</summary>
			public class LinkToDemandOtherWorkOutsideActivity {
				public readonly PathToDemandOtherWorkOutsideActivityRow Id;
				public LinkToDemandOtherWorkOutsideActivity(DBI_Path referencing_path) {
					// Extends the caller's path through this table's Id column to reach the
					// activity row.
					this.Id = new PathToDemandOtherWorkOutsideActivityRow(referencing_path.PathThroughLinkage(Schema.T.DemandOtherWorkOutsideActivity.F.Id));
				}
			}

			///<summary>
			/// Provide Path-auto completion for the TelvaLix T.WorkOrderInside table
			///</summary>
			[Invariant]
			public class PathToWorkOrderInsideRow : DBI_PathToRow {
				/// <summary>
				/// Accessor cache for this row path.
				/// </summary>
				private FAccessor _F;
				private PathToField _Id;
				/// <summary>
				/// TableEnum is a plain field path; the other non-Id columns are links to Trade,
				/// Demand, WorkOrderExpenseModelEntry and, via ParentID, back to WorkOrderInside
				/// itself.
				/// </summary>
				private PathToField _TableEnum;
				private PathToTradeLink _TradeID;
				private PathToDemandLink _DemandID;
				private PathToWorkOrderExpenseModelEntryLink _WorkOrderExpenseModelEntryID;
				private PathToWorkOrderInsideLink _ParentID;
				public FAccessor F {
					get {
						if (this._F == null)
							this._F = new FAccessor(this);
						return this._F;
					}
				}

				[Invariant]
				public class FAccessor {
					readonly PathToWorkOrderInsideRow _BasePath;
					public FAccessor(PathToWorkOrderInsideRow basePath) {
						this._BasePath = basePath;
					}
					public PathToField Id {
						get {
							if (this._BasePath._Id == null)
								this._BasePath._Id = new PathToField(this._BasePath, Schema.T.WorkOrderInside.F.Id);
							return this._BasePath._Id;
						}
					}
					/// <summary>
					/// Plain column path with no onward navigation, created and cached on first
					/// use.
					/// </summary>
					public PathToField TableEnum {
						get {
							if (this._BasePath._TableEnum == null)
								this._BasePath._TableEnum = new PathToField(this._BasePath, Schema.T.WorkOrderInside.F.TableEnum);
							return this._BasePath._TableEnum;
						}
					}
					public PathToTradeLink TradeID {
						get {
							if (this._BasePath._TradeID == null)
								this._BasePath._TradeID = new PathToTradeLink(this._BasePath, Schema.T.WorkOrderInside.F.TradeID);
							return this._BasePath._TradeID;
						}
					}
					public PathToDemandLink DemandID {
						get {
							if (this._BasePath._DemandID == null)
								this._BasePath._DemandID = new PathToDemandLink(this._BasePath, Schema.T.WorkOrderInside.F.DemandID);
							return this._BasePath._DemandID;
						}
					}
					public PathToWorkOrderExpenseModelEntryLink WorkOrderExpenseModelEntryID {
						get {
							if (this._BasePath._WorkOrderExpenseModelEntryID == null)
								this._BasePath._WorkOrderExpenseModelEntryID = new PathToWorkOrderExpenseModelEntryLink(this._BasePath, Schema.T.WorkOrderInside.F.WorkOrderExpenseModelEntryID);
							return this._BasePath._WorkOrderExpenseModelEntryID;
						}
					}
					/// <summary>
					/// Self-referencing link, so paths can climb the hierarchy. For example,
					/// row.F.ParentID.F.ParentID.F.Id creates two distinct ParentID links. The
					/// second is cached on the first link's referenced row, not on this row.
					/// </summary>
					public PathToWorkOrderInsideLink ParentID {
						get {
							if (this._BasePath._ParentID == null)
								this._BasePath._ParentID = new PathToWorkOrderInsideLink(this._BasePath, Schema.T.WorkOrderInside.F.ParentID);
							return this._BasePath._ParentID;
						}
					}
				}

				/// <summary>
				/// Rooting constructors, as in the other row classes.
				/// </summary>
				internal PathToWorkOrderInsideRow(DBI_Table t, DBI_Column[] cols) : base(t, cols) { }
				internal PathToWorkOrderInsideRow(DBI_Table t) : base(t) { }
				internal PathToWorkOrderInsideRow(DBI_PathToRow p) : base(p) { }
			}

			///<summary>
			/// Provide Path-auto completion for the TelvaLix T.WorkOrderInside table
			///</summary>
			[Invariant]
			public class PathToWorkOrderInsideLink : DBI_Path {
				private LAccessor _L;
				public LAccessor L {
					get {
						if (this._L == null)
							this._L = new LAccessor(this);
						return this._L;
					}
				}
				public PathToWorkOrderInsideRow.FAccessor F {
					get {
						return this.PathToReferencedRow.F;
					}
				}
				/// <summary>
				/// Typed view of the referenced WorkOrderInside row. The cast matches what
				/// NewPathToRow produces.
				/// </summary>
				public new PathToWorkOrderInsideRow PathToReferencedRow {
					get {
						return (PathToWorkOrderInsideRow)base.PathToReferencedRow;
					}
				}
				/// <summary>
				/// Supplies a PathToWorkOrderInsideRow for the referenced side, which is also how
				/// ParentID chains get their typed rows.
				/// </summary>
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
					return new PathToWorkOrderInsideRow(rootTableSchema, columns);
				}
				internal PathToWorkOrderInsideLink(DBI_PathToRow rootPath, DBI_Column c) : base(rootPath, c) { }
			}

			///<summary>
			/// Provide a class to aid in building Path-auto-completion for the T.WorkOrderInside table when referenced in a query.
			///</summary>
			public class LinkToWorkOrderInside {
				public readonly PathToWorkOrderInsideRow Id;
				public LinkToWorkOrderInside(DBI_Path referencing_path) {
					// Passes the caller's path through WorkOrderInside's Id column to start a
					// typed row path.
					this.Id = new PathToWorkOrderInsideRow(referencing_path.PathThroughLinkage(Schema.T.WorkOrderInside.F.Id));
				}
			}

			///<summary>
			/// Provide Path-auto completion for the TelvaLix T.WorkOrderInsideTreeView table
			///</summary>
			[Invariant]
			public partial class PathToWorkOrderInsideTreeViewRow : DBI_PathToRow {
				/// <summary>
				/// Accessor cache, created on the first read of F.
				/// </summary>
				private FAccessor _F;
				private PathToField _Id;
				/// <summary>
				/// Both FilterID and DisplayID are links into WorkOrderInside, so one tree-view row
				/// can reach two different work order rows. IsPrimary and Id are plain field paths.
				/// </summary>
				private PathToWorkOrderInsideLink _FilterID;
				private PathToWorkOrderInsideLink _DisplayID;
				private PathToField _IsPrimary;
				/// <summary>
				/// Lazily creates and caches this row's accessor, so every read of F returns the
				/// same instance.
				/// </summary>
				public FAccessor F {
					get {
						if (this._F == null)
							this._F = new FAccessor(this);
						return this._F;
					}
				}

				[Invariant]
				public partial class FAccessor {
					/// <summary>
					/// Back-reference to the owning row. The column caches are stored on that row,
					/// so access goes through this reference.
					/// </summary>
					readonly PathToWorkOrderInsideTreeViewRow _BasePath;
					public FAccessor(PathToWorkOrderInsideTreeViewRow basePath) {
						this._BasePath = basePath;
					}
				}

				/// <summary>
				/// Same rooting options as the other row classes: table with columns, whole table,
				/// or continuation of an existing row path.
				/// </summary>
				internal PathToWorkOrderInsideTreeViewRow(DBI_Table t, DBI_Column[] cols) : base(t, cols) { }
				internal PathToWorkOrderInsideTreeViewRow(DBI_Table t) : base(t) { }
				internal PathToWorkOrderInsideTreeViewRow(DBI_PathToRow p) : base(p) { }
			}
		}
	}
}
