/*
 * Builds typed, chainable column paths over the purchase order line, work order expense model
 * entry, purchase order extras, purchase order state transition and purchase order state history
 * status tables, on top of the DBILibrary path classes. Each row path keeps one cached FAccessor
 * in F and private fields that cache its column paths. The FAccessor getters create a column path
 * on first access, store it on the row path and return that same object from then on. Each link
 * type wraps a DBI_Path over a foreign-key column, and its F forwards to the F of the referenced
 * row path, whose concrete type its NewPathToRow override supplies. The LinkTo classes instead
 * build row paths eagerly, in their constructors, through PathThroughLinkage on a target table's
 * columns.
 */
using Dalsavik.Libraries;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.TelvaLix.Database {
	public partial class dsMB : XAFDataSet {
		public partial class PathClass {
			public partial class PathToPurchaseOrderLineRow : Dalsavik.Libraries.DBILibrary.DBI_PathToRow {
				public partial class FAccessor {
					/// <summary>
					/// Link from a purchase order line to its work order expense model entry. The
					/// cache lives on the row path in _WorkOrderExpenseModelEntryID, so every call
					/// for that row returns the identical link. Navigation such as
					/// F.WorkOrderExpenseModelEntryID.F.CostCenterID continues into the entry
					/// table.
					/// </summary>
					public PathToWorkOrderExpenseModelEntryLink WorkOrderExpenseModelEntryID {
						get {
							// Lazy fill: the first read creates the path and later reads skip
							// construction, so reference equality between two reads of the same
							// member holds.
							if (_BasePath._WorkOrderExpenseModelEntryID == null)
								_BasePath._WorkOrderExpenseModelEntryID = new PathToWorkOrderExpenseModelEntryLink(_BasePath, Schema.T.PurchaseOrderLine.F.WorkOrderExpenseModelEntryID);
							return _BasePath._WorkOrderExpenseModelEntryID;
						}
					}
					/// <summary>
					/// ParentID points back into PurchaseOrderLine itself, so the referenced row is
					/// again a PurchaseOrderLineRow. Paths like F.ParentID.F.ParentID can therefore
					/// be chained to any depth, each step creating and caching a new link on its
					/// own row path.
					/// </summary>
					public PathToPurchaseOrderLineLink ParentID {
						get {
							if (_BasePath._ParentID == null)
								_BasePath._ParentID = new PathToPurchaseOrderLineLink(_BasePath, Schema.T.PurchaseOrderLine.F.ParentID);
							return _BasePath._ParentID;
						}
					}
				}
			}
			/// <summary>
			/// Follows a column that holds a PurchaseOrderLine Id, as ParentID above does, to the
			/// referenced purchase order line row, and exposes that row's column paths through F.
			/// </summary>
			[Invariant]
			public class PathToPurchaseOrderLineLink : DBI_Path {
				/// <summary>
				/// Created at most once per link instance by the L getter below and reused
				/// afterwards.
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
				/// Keeps no cache of its own: each call reads PathToReferencedRow and returns that
				/// row path's cached FAccessor, so link.F.X and link.PathToReferencedRow.F.X give
				/// the same object.
				/// </summary>
				public PathToPurchaseOrderLineRow.FAccessor F {

					get {
						return PathToReferencedRow.F;
					}
				}
				/// <summary>
				/// Hides the untyped base property with a typed one. The cast throws
				/// InvalidCastException if the base yields any other row path type, and
				/// NewPathToRow below is the override that constructs PurchaseOrderLineRow
				/// instances. Code holding the link as a plain DBI_Path sees only the base
				/// property.
				/// </summary>
				public new PathToPurchaseOrderLineRow PathToReferencedRow {
					get {
						return (PathClass.PathToPurchaseOrderLineRow)base.PathToReferencedRow;
					}
				}
				/// <summary>
				/// Internal, so links are built only inside this assembly. In this code the F
				/// accessors of a referencing row path do it, passing that row path as rootPath and
				/// the foreign-key column as c.
				/// </summary>
				internal PathToPurchaseOrderLineLink(DBI_PathToRow rootPath, DBI_Column c)
					: base(rootPath, c) {
				}
				/// <summary>
				/// Supplies the row path for a given root table schema and column array through the
				/// (table, columns) constructor, producing the row type that the typed
				/// PathToReferencedRow cast expects.
				/// </summary>
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
					return new PathToPurchaseOrderLineRow(rootTableSchema, columns);
				}
			}
			/// <summary>
			/// Unlike the lazily created link paths, this builds its row path once, in the
			/// constructor, by following referencing_path through the PurchaseOrderLine Id column.
			/// Id is readonly and keeps that value for the object's lifetime.
			/// </summary>
			public class LinkToPurchaseOrderLine {
				public readonly PathClass.PathToPurchaseOrderLineRow Id;
				public LinkToPurchaseOrderLine(DBI_Path referencing_path) {
					Id = new PathClass.PathToPurchaseOrderLineRow(referencing_path.PathThroughLinkage(Schema.T.PurchaseOrderLine.F.Id));
				}
			}

			/// <summary>
			/// Row path for WorkOrderExpenseModelEntry. Each private field below caches one column
			/// path and stays null until the matching FAccessor getter first runs.
			/// </summary>
			[Invariant]
			public class PathToWorkOrderExpenseModelEntryRow : Dalsavik.Libraries.DBILibrary.DBI_PathToRow {
				/// <summary>
				/// One FAccessor per row path, created by the F getter. The column caches sit on
				/// the row path rather than in the accessor, so they are shared by all accessors
				/// built over it.
				/// </summary>
				PathToWorkOrderExpenseModelEntryRow.FAccessor _F;
				private PathToField _Id;
				private PathToWorkOrderExpenseModelLink _WorkOrderExpenseModelID;
				private PathToWorkOrderExpenseCategoryLink _WorkOrderExpenseCategoryID;
				private PathToCostCenterLink _CostCenterID;
				public PathToWorkOrderExpenseModelEntryRow.FAccessor F {
					get {
						if (_F == null)
							_F = new PathToWorkOrderExpenseModelEntryRow.FAccessor(this);
						return _F;
					}
				}
				/// <summary>
				/// The (table, columns) form is the one this table's link NewPathToRow calls. The
				/// DBI_PathToRow form is the one the LinkTo class uses with the result of
				/// PathThroughLinkage.
				/// </summary>
				internal PathToWorkOrderExpenseModelEntryRow(DBI_Table t, DBI_Column[] cols) : base(t, cols) { }
				internal PathToWorkOrderExpenseModelEntryRow(DBI_Table t) : base(t) { }
				internal PathToWorkOrderExpenseModelEntryRow(DBI_PathToRow p) : base(p) { }
				[Invariant]
				public class FAccessor {
					/// <summary>
					/// Back-reference set once by the constructor. Every getter reads and writes
					/// the caches on this row path, so the accessor holds no other state.
					/// </summary>
					readonly PathClass.PathToWorkOrderExpenseModelEntryRow _BasePath;
					public FAccessor(PathClass.PathToWorkOrderExpenseModelEntryRow basePath) {
						_BasePath = basePath;
					}
					/// <summary>
					/// Plain field path, unlike the link-typed members below that allow further
					/// navigation through their own F.
					/// </summary>
					public PathToField Id {
						get {
							if (_BasePath._Id == null)
								_BasePath._Id = new PathToField(_BasePath, Schema.T.WorkOrderExpenseModelEntry.F.Id);
							return _BasePath._Id;
						}
					}
					public PathToWorkOrderExpenseModelLink WorkOrderExpenseModelID {
						get {
							if (_BasePath._WorkOrderExpenseModelID == null)
								_BasePath._WorkOrderExpenseModelID = new PathToWorkOrderExpenseModelLink(_BasePath, Schema.T.WorkOrderExpenseModelEntry.F.WorkOrderExpenseModelID);
							return _BasePath._WorkOrderExpenseModelID;
						}
					}
					public PathToWorkOrderExpenseCategoryLink WorkOrderExpenseCategoryID {
						get {
							if (_BasePath._WorkOrderExpenseCategoryID == null)
								_BasePath._WorkOrderExpenseCategoryID = new PathToWorkOrderExpenseCategoryLink(_BasePath, Schema.T.WorkOrderExpenseModelEntry.F.WorkOrderExpenseCategoryID);
							return _BasePath._WorkOrderExpenseCategoryID;
						}
					}
					/// <summary>
					/// Each of these three foreign keys has its own cached link, so F.CostCenterID
					/// returns the same PathToCostCenterLink on every call for a given row path.
					/// </summary>
					public PathToCostCenterLink CostCenterID {
						get {
							if (_BasePath._CostCenterID == null)
								_BasePath._CostCenterID = new PathToCostCenterLink(_BasePath, Schema.T.WorkOrderExpenseModelEntry.F.CostCenterID);
							return _BasePath._CostCenterID;
						}
					}
				}
			}
			/// <summary>
			/// Link path whose referenced row is a WorkOrderExpenseModelEntryRow.
			/// PurchaseOrderLine's WorkOrderExpenseModelEntryID accessor above creates it.
			/// </summary>
			[Invariant]
			public class PathToWorkOrderExpenseModelEntryLink : Dalsavik.Libraries.DBILibrary.DBI_Path {
				LAccessor _L;
				public LAccessor L {
					get {
						if (_L == null)
							_L = new LAccessor(this);
						return _L;
					}
				}
				/// <summary>
				/// Forwards to the referenced row's cached accessor, the same way as
				/// PurchaseOrderLineLink.F.
				/// </summary>
				public PathToWorkOrderExpenseModelEntryRow.FAccessor F {
					get {
						return PathToReferencedRow.F;
					}
				}
				public new PathToWorkOrderExpenseModelEntryRow PathToReferencedRow {
					get {
						return (PathToWorkOrderExpenseModelEntryRow)base.PathToReferencedRow;
					}
				}
				internal PathToWorkOrderExpenseModelEntryLink(DBI_PathToRow rootPath, DBI_Column c)
					: base(rootPath, c) {
				}
				/// <summary>
				/// Builds the entry row type; the PathToReferencedRow cast above relies on
				/// receiving this type.
				/// </summary>
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
					return new PathToWorkOrderExpenseModelEntryRow(rootTableSchema, columns);
				}
			}
			/// <summary>
			/// Eagerly builds a WorkOrderExpenseModelEntry row path from referencing_path through
			/// the entry's Id column.
			/// </summary>
			public class LinkToWorkOrderExpenseModelEntry {
				public readonly PathClass.PathToWorkOrderExpenseModelEntryRow Id;
				public LinkToWorkOrderExpenseModelEntry(DBI_Path referencing_path) {
					Id = new PathClass.PathToWorkOrderExpenseModelEntryRow(referencing_path.PathThroughLinkage(Schema.T.WorkOrderExpenseModelEntry.F.Id));
				}
			}
			/// <summary>
			/// Row path for PurchaseOrderExtras, caching thirteen column paths. PurchaseOrderID is
			/// the only link among them, and the rest are plain PathToField values.
			/// </summary>
			[Invariant]
			public class PathToPurchaseOrderExtrasRow : Dalsavik.Libraries.DBILibrary.DBI_PathToRow {
				PathToPurchaseOrderExtrasRow.FAccessor _F;
				private PathToField _Id;
				private PathToPurchaseOrderLink _PurchaseOrderID;
				private PathToField _CreatedDate;
				private PathToField _IssuedDate;
				private PathToField _EndedDateIfEnded;
				/// <summary>
				/// One declaration for six caches. Each is still filled independently by its own
				/// getter, so reading one leaves the others null.
				/// </summary>
				private PathToField 
					_EarliestIssuedDate,
					_EarliestEndDate,
					_InNewDuration,
					_InIssuedDuration,
					_Lifetime,
					_VarianceInReceiveTime;
				private PathToField _PurchaseOrderAssigneesAsText;
				private PathToField _CompletedNormally;
				public PathToPurchaseOrderExtrasRow.FAccessor F {
					get {
						if (_F == null)
							_F = new PathToPurchaseOrderExtrasRow.FAccessor(this);
						return _F;
					}
				}
				internal PathToPurchaseOrderExtrasRow(DBI_Table t, DBI_Column[] cols) : base(t, cols) { }
				internal PathToPurchaseOrderExtrasRow(DBI_Table t) : base(t) { }
				internal PathToPurchaseOrderExtrasRow(DBI_PathToRow p) : base(p) { }
				[Invariant]
				public class FAccessor {
					readonly PathClass.PathToPurchaseOrderExtrasRow _BasePath;
					public FAccessor(PathClass.PathToPurchaseOrderExtrasRow basePath) {
						_BasePath = basePath;
					}
					public PathToField Id {
						get {
							if (_BasePath._Id == null)
								_BasePath._Id = new PathToField(_BasePath, Schema.T.PurchaseOrderExtras.F.Id);
							return _BasePath._Id;
						}
					}
					/// <summary>
					/// The only link-typed member of this row, so a path can continue from the
					/// extras into the purchase order through F.PurchaseOrderID.F.
					/// </summary>
					public PathToPurchaseOrderLink PurchaseOrderID {
						get {
							if (_BasePath._PurchaseOrderID == null)
								_BasePath._PurchaseOrderID = new PathToPurchaseOrderLink(_BasePath, Schema.T.PurchaseOrderExtras.F.PurchaseOrderID);
							return _BasePath._PurchaseOrderID;
						}
					}
					/// <summary>
					/// From here on every member follows the same null-check, create and store
					/// pattern against Schema.T.PurchaseOrderExtras.F, differing only in the column
					/// passed.
					/// </summary>
					public PathToField CreatedDate {
						get {
							if (_BasePath._CreatedDate == null)
								_BasePath._CreatedDate = new PathToField(_BasePath, Schema.T.PurchaseOrderExtras.F.CreatedDate);
							return _BasePath._CreatedDate;
						}
					}
					public PathToField IssuedDate {
						get {
							if (_BasePath._IssuedDate == null)
								_BasePath._IssuedDate = new PathToField(_BasePath, Schema.T.PurchaseOrderExtras.F.IssuedDate);
							return _BasePath._IssuedDate;
						}
					}
					public PathToField EndedDateIfEnded {
						get {
							if (_BasePath._EndedDateIfEnded == null)
								_BasePath._EndedDateIfEnded = new PathToField(_BasePath, Schema.T.PurchaseOrderExtras.F.EndedDateIfEnded);
							return _BasePath._EndedDateIfEnded;
						}
					}
					public PathToField EarliestIssuedDate {
						get {
							if (_BasePath._EarliestIssuedDate == null)
								_BasePath._EarliestIssuedDate = new PathToField(_BasePath, Schema.T.PurchaseOrderExtras.F.EarliestIssuedDate);
							return _BasePath._EarliestIssuedDate;
						}
					}
					public PathToField EarliestEndDate {
						get {
							if (_BasePath._EarliestEndDate == null)
								_BasePath._EarliestEndDate = new PathToField(_BasePath, Schema.T.PurchaseOrderExtras.F.EarliestEndDate);
							return _BasePath._EarliestEndDate;
						}
					}
					public PathToField InNewDuration {
						get {
							if (_BasePath._InNewDuration == null)
								_BasePath._InNewDuration = new PathToField(_BasePath, Schema.T.PurchaseOrderExtras.F.InNewDuration);
							return _BasePath._InNewDuration;
						}
					}
					public PathToField InIssuedDuration {
						get {
							if (_BasePath._InIssuedDuration == null)
								_BasePath._InIssuedDuration = new PathToField(_BasePath, Schema.T.PurchaseOrderExtras.F.InIssuedDuration);
							return _BasePath._InIssuedDuration;
						}
					}
					public PathToField Lifetime {
						get {
							if (_BasePath._Lifetime == null)
								_BasePath._Lifetime = new PathToField(_BasePath, Schema.T.PurchaseOrderExtras.F.Lifetime);
							return _BasePath._Lifetime;
						}
					}
					public PathToField VarianceInReceiveTime {
						get {
							if (_BasePath._VarianceInReceiveTime == null)
								_BasePath._VarianceInReceiveTime = new PathToField(_BasePath, Schema.T.PurchaseOrderExtras.F.VarianceInReceiveTime);
							return _BasePath._VarianceInReceiveTime;
						}
					}
					public PathToField PurchaseOrderAssigneesAsText {
						get {
							if (_BasePath._PurchaseOrderAssigneesAsText == null)
								_BasePath._PurchaseOrderAssigneesAsText = new PathToField(_BasePath, Schema.T.PurchaseOrderExtras.F.PurchaseOrderAssigneesAsText);
							return _BasePath._PurchaseOrderAssigneesAsText;
						}
					}
					public PathToField CompletedNormally {
						get {
							if (_BasePath._CompletedNormally == null)
								_BasePath._CompletedNormally = new PathToField(_BasePath, Schema.T.PurchaseOrderExtras.F.CompletedNormally);
							return _BasePath._CompletedNormally;
						}
					}
				}
			}
			/// <summary>
			/// Link path over a column referencing PurchaseOrderExtras. Its F and
			/// PathToReferencedRow behave as in the other link types.
			/// </summary>
			[Invariant]
			public class PathToPurchaseOrderExtrasLink : Dalsavik.Libraries.DBILibrary.DBI_Path {
				LAccessor _L;
				public LAccessor L {
					get {
						if (_L == null)
							_L = new LAccessor(this);
						return _L;
					}
				}
				public PathToPurchaseOrderExtrasRow.FAccessor F {
					get {
						return PathToReferencedRow.F;
					}
				}
				/// <summary>
				/// Cast that depends on NewPathToRow below returning a PurchaseOrderExtrasRow.
				/// </summary>
				public new PathToPurchaseOrderExtrasRow PathToReferencedRow {
					get {
						return (PathToPurchaseOrderExtrasRow)base.PathToReferencedRow;
					}
				}
				internal PathToPurchaseOrderExtrasLink(DBI_PathToRow rootPath, DBI_Column c)
					: base(rootPath, c) {
				}
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
					return new PathToPurchaseOrderExtrasRow(rootTableSchema, columns);
				}
			}
			/// <summary>
			/// Builds two independent row paths, one through the Id column and one through the
			/// PurchaseOrderID column of PurchaseOrderExtras. Both are typed as extras rows and are
			/// fixed at construction.
			/// </summary>
			public class LinkToPurchaseOrderExtras {
				public readonly PathClass.PathToPurchaseOrderExtrasRow Id, PurchaseOrderID;
				public LinkToPurchaseOrderExtras(DBI_Path referencing_path) {
					Id = new PathClass.PathToPurchaseOrderExtrasRow(referencing_path.PathThroughLinkage(Schema.T.PurchaseOrderExtras.F.Id));
					// Separate PathThroughLinkage call on a different column, so PurchaseOrderID
					// and Id are distinct row path objects even for the same referencing_path.
					PurchaseOrderID = new PathClass.PathToPurchaseOrderExtrasRow(referencing_path.PathThroughLinkage(Schema.T.PurchaseOrderExtras.F.PurchaseOrderID));
				}
			}

			/// <summary>
			/// Row path for PurchaseOrderStateTransition with nine column caches. Two of them are
			/// links to the purchase order state table.
			/// </summary>
			[Invariant]
			public class PathToPurchaseOrderStateTransitionRow : Dalsavik.Libraries.DBILibrary.DBI_PathToRow {
				PathToPurchaseOrderStateTransitionRow.FAccessor _F;
				private PathToField _Id;
				private PathToField _Operation;
				private PathToField _OperationHint;
				private PathToField _CanTransitionWithoutUI;
				private PathToField _CopyStatusFromPrevious;
				/// <summary>
				/// FromStateID and ToStateID point at the same state table through different
				/// columns. They are cached in separate fields, so they yield distinct link objects
				/// with distinct referenced rows.
				/// </summary>
				private PathToPurchaseOrderStateLink _FromStateID;
				private PathToPurchaseOrderStateLink _ToStateID;
				private PathToField _Rank;
				private PathToField _RightName;
				public PathToPurchaseOrderStateTransitionRow.FAccessor F {
					get {
						if (_F == null)
							_F = new PathToPurchaseOrderStateTransitionRow.FAccessor(this);
						return _F;
					}
				}
				internal PathToPurchaseOrderStateTransitionRow(DBI_Table t, DBI_Column[] cols) : base(t, cols) { }
				internal PathToPurchaseOrderStateTransitionRow(DBI_Table t) : base(t) { }
				internal PathToPurchaseOrderStateTransitionRow(DBI_PathToRow p) : base(p) { }
				[Invariant]
				public class FAccessor {
					readonly PathClass.PathToPurchaseOrderStateTransitionRow _BasePath;
					public FAccessor(PathClass.PathToPurchaseOrderStateTransitionRow basePath) {
						_BasePath = basePath;
					}
					public PathToField Id {
						get {
							if (_BasePath._Id == null)
								_BasePath._Id = new PathToField(_BasePath, Schema.T.PurchaseOrderStateTransition.F.Id);
							return _BasePath._Id;
						}
					}
					public PathToField Operation {
						get {
							if (_BasePath._Operation == null)
								_BasePath._Operation = new PathToField(_BasePath, Schema.T.PurchaseOrderStateTransition.F.Operation);
							return _BasePath._Operation;
						}
					}
					public PathToField OperationHint {
						get {
							if (_BasePath._OperationHint == null)
								_BasePath._OperationHint = new PathToField(_BasePath, Schema.T.PurchaseOrderStateTransition.F.OperationHint);
							return _BasePath._OperationHint;
						}
					}
					public PathToField CanTransitionWithoutUI {
						get {
							if (_BasePath._CanTransitionWithoutUI == null)
								_BasePath._CanTransitionWithoutUI = new PathToField(_BasePath, Schema.T.PurchaseOrderStateTransition.F.CanTransitionWithoutUI);
							return _BasePath._CanTransitionWithoutUI;
						}
					}
					public PathToField CopyStatusFromPrevious {
						get {
							if (_BasePath._CopyStatusFromPrevious == null)
								_BasePath._CopyStatusFromPrevious = new PathToField(_BasePath, Schema.T.PurchaseOrderStateTransition.F.CopyStatusFromPrevious);
							return _BasePath._CopyStatusFromPrevious;
						}
					}
					/// <summary>
					/// Following this link and then ToStateID on the same row path reaches both
					/// ends of one transition through two separate state row paths.
					/// </summary>
					public PathToPurchaseOrderStateLink FromStateID {
						get {
							if (_BasePath._FromStateID == null)
								_BasePath._FromStateID = new PathToPurchaseOrderStateLink(_BasePath, Schema.T.PurchaseOrderStateTransition.F.FromStateID);
							return _BasePath._FromStateID;
						}
					}
					public PathToPurchaseOrderStateLink ToStateID {
						get {
							if (_BasePath._ToStateID == null)
								_BasePath._ToStateID = new PathToPurchaseOrderStateLink(_BasePath, Schema.T.PurchaseOrderStateTransition.F.ToStateID);
							return _BasePath._ToStateID;
						}
					}
					public PathToField Rank {
						get {
							if (_BasePath._Rank == null)
								_BasePath._Rank = new PathToField(_BasePath, Schema.T.PurchaseOrderStateTransition.F.Rank);
							return _BasePath._Rank;
						}
					}
					public PathToField RightName {
						get {
							if (_BasePath._RightName == null)
								_BasePath._RightName = new PathToField(_BasePath, Schema.T.PurchaseOrderStateTransition.F.RightName);
							return _BasePath._RightName;
						}
					}
				}
			}
			/// <summary>
			/// Link path over a column referencing PurchaseOrderStateTransition, with the same
			/// forwarding F and typed PathToReferencedRow as the other links.
			/// </summary>
			[Invariant]
			public class PathToPurchaseOrderStateTransitionLink : Dalsavik.Libraries.DBILibrary.DBI_Path {
				LAccessor _L;
				public LAccessor L {
					get {
						if (_L == null)
							_L = new LAccessor(this);
						return _L;
					}
				}
				public PathToPurchaseOrderStateTransitionRow.FAccessor F {
					get {
						return PathToReferencedRow.F;
					}
				}
				public new PathToPurchaseOrderStateTransitionRow PathToReferencedRow {
					get {
						return (PathToPurchaseOrderStateTransitionRow)base.PathToReferencedRow;
					}
				}
				internal PathToPurchaseOrderStateTransitionLink(DBI_PathToRow rootPath, DBI_Column c)
					: base(rootPath, c) {
				}
				/// <summary>
				/// Builds the transition row type; the PathToReferencedRow cast above relies on
				/// receiving this type.
				/// </summary>
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
					return new PathToPurchaseOrderStateTransitionRow(rootTableSchema, columns);
				}
			}
			/// <summary>
			/// Eagerly builds a PurchaseOrderStateTransition row path from referencing_path through
			/// the transition's Id column.
			/// </summary>
			public class LinkToPurchaseOrderStateTransition {
				public readonly PathClass.PathToPurchaseOrderStateTransitionRow Id;
				public LinkToPurchaseOrderStateTransition(DBI_Path referencing_path) {
					Id = new PathClass.PathToPurchaseOrderStateTransitionRow(referencing_path.PathThroughLinkage(Schema.T.PurchaseOrderStateTransition.F.Id));
				}
			}

			[Invariant]
			public partial class PathToPurchaseOrderStateHistoryStatusRow : Dalsavik.Libraries.DBILibrary.DBI_PathToRow {
				/// <summary>
				/// Cached accessor for the state history status row, created on first read of F.
				/// </summary>
				PathToPurchaseOrderStateHistoryStatusRow.FAccessor _F;
				/// <summary>
				/// Caches for PurchaseOrderStateHistoryStatus columns, each null until its
				/// FAccessor getter runs.
				/// </summary>
				private PathToField _Id;
				private PathToField _Code;
				private PathToField _Hidden;
				private PathToField _Desc;
				private PathToField _Comment;
				public PathToPurchaseOrderStateHistoryStatusRow.FAccessor F {
					get {
						if (_F == null)
							_F = new PathToPurchaseOrderStateHistoryStatusRow.FAccessor(this);
						return _F;
					}
				}
				internal PathToPurchaseOrderStateHistoryStatusRow(DBI_Table t, DBI_Column[] cols) : base(t, cols) { }
				internal PathToPurchaseOrderStateHistoryStatusRow(DBI_Table t) : base(t) { }
				/// <summary>
				/// Wraps an existing row path, as the LinkTo pattern elsewhere in this file does
				/// with PathThroughLinkage results.
				/// </summary>
				internal PathToPurchaseOrderStateHistoryStatusRow(DBI_PathToRow p) : base(p) { }
				[Invariant]
				public partial class FAccessor {
					readonly PathClass.PathToPurchaseOrderStateHistoryStatusRow _BasePath;
					public FAccessor(PathClass.PathToPurchaseOrderStateHistoryStatusRow basePath) {
						_BasePath = basePath;
					}
					/// <summary>
					/// Created and cached on the row path by the same lazy pattern as every other
					/// column accessor here.
					/// </summary>
					public PathToField Id {
						get {
							if (_BasePath._Id == null)
								_BasePath._Id = new PathToField(_BasePath, Schema.T.PurchaseOrderStateHistoryStatus.F.Id);
							return _BasePath._Id;
						}
					}
				}
			}
		}
	}
}
