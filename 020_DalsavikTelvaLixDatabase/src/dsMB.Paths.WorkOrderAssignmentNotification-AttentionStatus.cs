using Dalsavik.Libraries;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.TelvaLix.Database {
	/// <summary>
	/// This class houses typed paths
	/// </summary>
	public partial class dsMB : XAFDataSet {
		/// <summary>
		/// This class nests the Paths for easier qualification
		/// </summary>
		public partial class PathClass {

			/// <summary>
			/// The columns are the paths to the columns, and are converted automatically to scalar values
			/// </summary>
			[Invariant]public class PathToWorkOrderAssignmentNotificationLink : DBI_Path {
				private LAccessor _L;
				/// <summary>
				/// Created on first read and then kept, so each link hands out one LAccessor for
				/// its whole life.
				/// </summary>
				public LAccessor L { get { if (_L == null) _L = new LAccessor(this); return _L; } }
				/// <summary>
				/// Return the typed row path, no data action needed if called more than once.
				/// </summary>
				public dsMB.PathClass.PathToWorkOrderAssignmentNotificationRow.FAccessor F {
					get {
						// Goes through the typed referenced row, so every call on this link
						// returns that row's single cached FAccessor and the same column paths.
						return PathToReferencedRow.F;
					}
				}

				/// <summary>
				/// Return the typed row path, no data action needed if called more than once.
				/// </summary>
				new public dsMB.PathClass.PathToWorkOrderAssignmentNotificationRow PathToReferencedRow { get { 
						// This cast holds only because NewPathToRow below always builds a
						// PathToWorkOrderAssignmentNotificationRow; if that override returned
						// another row type, this getter would throw InvalidCastException.
						return (dsMB.PathClass.PathToWorkOrderAssignmentNotificationRow)base.PathToReferencedRow; }
				}
			
				internal PathToWorkOrderAssignmentNotificationLink(DBI_PathToRow rootPath, DBI_Column c)
					: base(rootPath, c) {}

				/// <summary>
				/// The base path calls this factory to build the referenced row path, so the typed
				/// accessors above can rely on getting the typed row class back.
				/// </summary>
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
					return new dsMB.PathClass.PathToWorkOrderAssignmentNotificationRow(rootTableSchema, columns);
				}
			}
			/// <summary>
			/// Follows an incoming reference through the Id column of the
			/// WorkOrderAssignmentNotification table to reach the row that holds it.
			/// </summary>
			public class LinkToWorkOrderAssignmentNotification {

				public readonly dsMB.PathClass.PathToWorkOrderAssignmentNotificationRow Id;
				public LinkToWorkOrderAssignmentNotification(DBI_Path referencing_path) : base() {
					// A new row path is built each time one of these objects is constructed; two
					// LinkTo objects over the same referencing path do not share their column
					// caches.
					Id = new dsMB.PathClass.PathToWorkOrderAssignmentNotificationRow(referencing_path.PathThroughLinkage(dsMB.Schema.T.WorkOrderAssignmentNotification.F.Id));
				}
			}
			/// <summary>
			/// This class is the typed version of the Schema.T.PurchaseOrderStateHistory generic class
			/// The columns are the paths to the columns, and are converted automatically to scalar values
			/// </summary>
			[Invariant]public class PathToPurchaseOrderStateHistoryRow : DBI_PathToRow {
				/// <summary>
				/// Holds the one FAccessor for this row path; it is null until F is first read.
				/// </summary>
				private FAccessor _F;
				/// <summary>
				/// Return the typed path container for the columns
				/// </summary>
				public FAccessor F { get { if (_F == null) _F = new FAccessor(this); return _F; } }
				/// <summary>
				/// These fields are the cache for the FAccessor getters. They live on the row path,
				/// not on the accessor, so any FAccessor built over this row sees and fills the
				/// same paths.
				/// </summary>
				private PathToField /* [dsMB.Schema.T.PurchaseOrderStateHistory.C.Id] */		/* dsMB.Schema.V_SeqNo */				_Id;
				private PathToPurchaseOrderLink /* [dsMB.Schema.T.PurchaseOrderStateHistory.C.PurchaseOrderID] */				_PurchaseOrderID;
				private PathToField /* [dsMB.Schema.T.PurchaseOrderStateHistory.C.EffectiveDate] */		/* dsMB.Schema.V_EffectiveDate */				_EffectiveDate;
				private PathToField /* [dsMB.Schema.T.PurchaseOrderStateHistory.C.Comment] */		/* dsMB.Schema.V_Comment */				_Comment;
				private PathToField /* [dsMB.Schema.T.PurchaseOrderStateHistory.C.EntryDate] */		/* dsMB.Schema.V_EntryDate */				_EntryDate;
				private PathToUserLink /* [dsMB.Schema.T.PurchaseOrderStateHistory.C.UserID] */				_UserID;
				private PathToField /* [dsMB.Schema.T.PurchaseOrderStateHistory.C.EffectiveDateReadonly] */		/* dsMB.Schema.V_ReadonlyLastEditable */				_EffectiveDateReadonly;
				private PathToPurchaseOrderStateLink /* [dsMB.Schema.T.PurchaseOrderStateHistory.C.PurchaseOrderStateID] */				_PurchaseOrderStateID;
				private PathToPurchaseOrderStateHistoryStatusLink /* [dsMB.Schema.T.PurchaseOrderStateHistory.C.PurchaseOrderStateHistoryStatusID] */				_PurchaseOrderStateHistoryStatusID;
		
				/// <summary>
				/// Used by the link factory with the root table and the column chain that leads to
				/// this row.
				/// </summary>
				internal PathToPurchaseOrderStateHistoryRow(DBI_Table t, DBI_Column[] cols) : base(t, cols) {
				}

				/// <summary>
				/// Starts a path at the table itself, with no linking columns.
				/// </summary>
				internal PathToPurchaseOrderStateHistoryRow(DBI_Table t) : base(t) {
				}

				/// <summary>
				/// Wraps a path that already reaches this row, as the LinkTo classes do after
				/// PathThroughLinkage.
				/// </summary>
				internal PathToPurchaseOrderStateHistoryRow(DBI_PathToRow p) : base(p) {
				}

				/// <summary>
				/// This class is the typed version of the Schema.T.PurchaseOrderStateHistory generic class
				/// The columns are the paths to the columns, and are converted automatically to scalar values
				/// </summary>
				[Invariant]public class FAccessor {
					/// <summary>
					/// Set once in the constructor and never changed; every getter writes into this
					/// row's fields.
					/// </summary>
					private readonly PathToPurchaseOrderStateHistoryRow _BasePath;

					public FAccessor(PathToPurchaseOrderStateHistoryRow basePath) : base() {
						_BasePath = basePath;
					}

					/// <summary>
					/// Return the typed path for the schema column
					/// </summary>
					public PathToField Id {
						get {
							// Lazy creation: the first read builds the column path and later reads
							// return that same object, so callers may compare or reuse it by
							// reference.
							if (_BasePath._Id == null)
								_BasePath._Id = new PathToField(_BasePath, dsMB.Schema.T.PurchaseOrderStateHistory.F.Id);
							return _BasePath._Id;
						}
					}

					/// <summary>
					/// Return the typed path for the schema column
					/// </summary>
					public PathToPurchaseOrderLink PurchaseOrderID {
						get {
							// Link columns get a typed link path instead of a plain PathToField,
							// so callers can keep walking into the purchase order row through F.
							if (_BasePath._PurchaseOrderID == null)
								_BasePath._PurchaseOrderID = new PathToPurchaseOrderLink(_BasePath, dsMB.Schema.T.PurchaseOrderStateHistory.F.PurchaseOrderID);
							return _BasePath._PurchaseOrderID;
						}
					}

					/// <summary>
					/// Return the typed path for the schema column
					/// </summary>
					public PathToField EffectiveDate {
						get {
							if (_BasePath._EffectiveDate == null)
								_BasePath._EffectiveDate = new PathToField(_BasePath, dsMB.Schema.T.PurchaseOrderStateHistory.F.EffectiveDate);
							return _BasePath._EffectiveDate;
						}
					}

					/// <summary>
					/// Return the typed path for the schema column
					/// </summary>
					public PathToField Comment {
						get {
							if (_BasePath._Comment == null)
								_BasePath._Comment = new PathToField(_BasePath, dsMB.Schema.T.PurchaseOrderStateHistory.F.Comment);
							return _BasePath._Comment;
						}
					}

					/// <summary>
					/// Return the typed path for the schema column
					/// </summary>
					public PathToField EntryDate {
						get {
							if (_BasePath._EntryDate == null)
								_BasePath._EntryDate = new PathToField(_BasePath, dsMB.Schema.T.PurchaseOrderStateHistory.F.EntryDate);
							return _BasePath._EntryDate;
						}
					}

					/// <summary>
					/// Return the typed path for the schema column
					/// </summary>
					public PathToUserLink UserID {
						get {
							if (_BasePath._UserID == null)
								_BasePath._UserID = new PathToUserLink(_BasePath, dsMB.Schema.T.PurchaseOrderStateHistory.F.UserID);
							return _BasePath._UserID;
						}
					}

					/// <summary>
					/// Return the typed path for the schema column
					/// </summary>
					public PathToField EffectiveDateReadonly {
						get {
							if (_BasePath._EffectiveDateReadonly == null)
								_BasePath._EffectiveDateReadonly = new PathToField(_BasePath, dsMB.Schema.T.PurchaseOrderStateHistory.F.EffectiveDateReadonly);
							return _BasePath._EffectiveDateReadonly;
						}
					}

					/// <summary>
					/// Return the typed path for the schema column
					/// </summary>
					public PathToPurchaseOrderStateLink PurchaseOrderStateID {
						get {
							if (_BasePath._PurchaseOrderStateID == null)
								_BasePath._PurchaseOrderStateID = new PathToPurchaseOrderStateLink(_BasePath, dsMB.Schema.T.PurchaseOrderStateHistory.F.PurchaseOrderStateID);
							return _BasePath._PurchaseOrderStateID;
						}
					}

					/// <summary>
					/// Return the typed path for the schema column
					/// </summary>
					public PathToPurchaseOrderStateHistoryStatusLink PurchaseOrderStateHistoryStatusID {
						get {
							if (_BasePath._PurchaseOrderStateHistoryStatusID == null)
								_BasePath._PurchaseOrderStateHistoryStatusID = new PathToPurchaseOrderStateHistoryStatusLink(_BasePath, dsMB.Schema.T.PurchaseOrderStateHistory.F.PurchaseOrderStateHistoryStatusID);
							return _BasePath._PurchaseOrderStateHistoryStatusID;
						}
					}

				} // End of nested class

			}
			
			/// <summary>
			/// This class is the typed version of the Schema.T.PurchaseOrderStateHistory generic class
			/// The columns are the paths to the columns, and are converted automatically to scalar values
			/// </summary>
			[Invariant]public class PathToPurchaseOrderStateHistoryLink : DBI_Path {
				private LAccessor _L;
				public LAccessor L { get { if (_L == null) _L = new LAccessor(this); return _L; } }
				/// <summary>
				/// Return the typed row path, no data action needed if called more than once.
				/// </summary>
				public dsMB.PathClass.PathToPurchaseOrderStateHistoryRow.FAccessor F {
					get {
						// Hands back the referenced row's cached FAccessor, so column paths
						// reached through the link are shared with that row path.
						return PathToReferencedRow.F;
					}
				}

				/// <summary>
				/// Return the typed row path, no data action needed if called more than once.
				/// </summary>
				new public dsMB.PathClass.PathToPurchaseOrderStateHistoryRow PathToReferencedRow { get { 
						// Valid only while NewPathToRow below keeps returning
						// PathToPurchaseOrderStateHistoryRow; any other type makes this cast fail
						// at run time.
						return (dsMB.PathClass.PathToPurchaseOrderStateHistoryRow)base.PathToReferencedRow; }
				}
			
				internal PathToPurchaseOrderStateHistoryLink(DBI_PathToRow rootPath, DBI_Column c)
					: base(rootPath, c) {}

				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
					return new dsMB.PathClass.PathToPurchaseOrderStateHistoryRow(rootTableSchema, columns);
				}
			}
			public class LinkToPurchaseOrderStateHistory {

				public readonly dsMB.PathClass.PathToPurchaseOrderStateHistoryRow Id;
				public LinkToPurchaseOrderStateHistory(DBI_Path referencing_path) : base() {
					// Walks back from a referencing path through the history table's Id; each
					// construction makes a fresh row path with empty column caches.
					Id = new dsMB.PathClass.PathToPurchaseOrderStateHistoryRow(referencing_path.PathThroughLinkage(dsMB.Schema.T.PurchaseOrderStateHistory.F.Id));
				}
			}
			/// <summary>
			/// This class is the typed version of the Schema.T.PurchaseOrderState generic class
			/// The columns are the paths to the columns, and are converted automatically to scalar values
			/// </summary>
			[Invariant]public class PathToPurchaseOrderStateRow : DBI_PathToRow {
				/// <summary>
				/// Created on first read of F and then reused for this row path.
				/// </summary>
				private FAccessor _F;
				/// <summary>
				/// Return the typed path container for the columns
				/// </summary>
				public FAccessor F { get { if (_F == null) _F = new FAccessor(this); return _F; } }
				/// <summary>
				/// Cache fields for the getters below, one per column; each stays null until its
				/// column is first asked for.
				/// </summary>
				private PathToField /* [dsMB.Schema.T.PurchaseOrderState.C.Id] */		/* dsMB.Schema.V_SeqNo */				_Id;
				private PathToField /* [dsMB.Schema.T.PurchaseOrderState.C.FilterAsIssued] */		/* dsMB.Schema.V_Bool */				_FilterAsIssued;
				private PathToField /* [dsMB.Schema.T.PurchaseOrderState.C.FilterAsVoid] */		/* dsMB.Schema.V_Bool */				_FilterAsVoid;
				private PathToField /* [dsMB.Schema.T.PurchaseOrderState.C.FilterAsClosed] */		/* dsMB.Schema.V_Bool */				_FilterAsClosed;
				private PathToField /* [dsMB.Schema.T.PurchaseOrderState.C.Code] */		/* dsMB.Schema.V_Code */				_Code;
				private PathToField /* [dsMB.Schema.T.PurchaseOrderState.C.Hidden] */		/* dsMB.Schema.V_Bool */				_Hidden;
				private PathToField /* [dsMB.Schema.T.PurchaseOrderState.C.Desc] */		/* dsMB.Schema.V_StateDesc */				_Desc;
				private PathToField /* [dsMB.Schema.T.PurchaseOrderState.C.Comment] */		/* dsMB.Schema.V_Comment */				_Comment;
				private PathToField /* [dsMB.Schema.T.PurchaseOrderState.C.OrderCountsActive] */		/* dsMB.Schema.V_Bool */				_OrderCountsActive;
				private PathToField /* [dsMB.Schema.T.PurchaseOrderState.C.CanModifyOrder] */		/* dsMB.Schema.V_Bool */				_CanModifyOrder;
				private PathToField /* [dsMB.Schema.T.PurchaseOrderState.C.CanModifyReceiving] */		/* dsMB.Schema.V_Bool */				_CanModifyReceiving;
				private PathToField /* [dsMB.Schema.T.PurchaseOrderState.C.CanHaveReceiving] */		/* dsMB.Schema.V_Bool */				_CanHaveReceiving;
				private PathToField /* [dsMB.Schema.T.PurchaseOrderState.C.FilterAsDraft] */		/* dsMB.Schema.V_Bool */				_FilterAsDraft;
		
				internal PathToPurchaseOrderStateRow(DBI_Table t, DBI_Column[] cols) : base(t, cols) {
				}

				internal PathToPurchaseOrderStateRow(DBI_Table t) : base(t) {
				}

				internal PathToPurchaseOrderStateRow(DBI_PathToRow p) : base(p) {
				}

				/// <summary>
				/// This class is the typed version of the Schema.T.PurchaseOrderState generic class
				/// The columns are the paths to the columns, and are converted automatically to scalar values
				/// </summary>
				[Invariant]public class FAccessor {
					private readonly PathToPurchaseOrderStateRow _BasePath;

					public FAccessor(PathToPurchaseOrderStateRow basePath) : base() {
						_BasePath = basePath;
					}

					/// <summary>
					/// Return the typed path for the schema column
					/// </summary>
					public PathToField Id {
						get {
							// The path is stored on the row path, so reading F.Id again on this
							// row, or on a link that reaches it, gives the same PathToField.
							if (_BasePath._Id == null)
								_BasePath._Id = new PathToField(_BasePath, dsMB.Schema.T.PurchaseOrderState.F.Id);
							return _BasePath._Id;
						}
					}

					/// <summary>
					/// Return the typed path for the schema column
					/// </summary>
					public PathToField FilterAsIssued {
						get {
							if (_BasePath._FilterAsIssued == null)
								_BasePath._FilterAsIssued = new PathToField(_BasePath, dsMB.Schema.T.PurchaseOrderState.F.FilterAsIssued);
							return _BasePath._FilterAsIssued;
						}
					}

					/// <summary>
					/// Return the typed path for the schema column
					/// </summary>
					public PathToField FilterAsVoid {
						get {
							if (_BasePath._FilterAsVoid == null)
								_BasePath._FilterAsVoid = new PathToField(_BasePath, dsMB.Schema.T.PurchaseOrderState.F.FilterAsVoid);
							return _BasePath._FilterAsVoid;
						}
					}

					/// <summary>
					/// Return the typed path for the schema column
					/// </summary>
					public PathToField FilterAsClosed {
						get {
							if (_BasePath._FilterAsClosed == null)
								_BasePath._FilterAsClosed = new PathToField(_BasePath, dsMB.Schema.T.PurchaseOrderState.F.FilterAsClosed);
							return _BasePath._FilterAsClosed;
						}
					}

					/// <summary>
					/// Return the typed path for the schema column
					/// </summary>
					public PathToField Code {
						get {
							if (_BasePath._Code == null)
								_BasePath._Code = new PathToField(_BasePath, dsMB.Schema.T.PurchaseOrderState.F.Code);
							return _BasePath._Code;
						}
					}

					/// <summary>
					/// Return the typed path for the schema column
					/// </summary>
					public PathToField Hidden {
						get {
							if (_BasePath._Hidden == null)
								_BasePath._Hidden = new PathToField(_BasePath, dsMB.Schema.T.PurchaseOrderState.F.Hidden);
							return _BasePath._Hidden;
						}
					}

					/// <summary>
					/// Return the typed path for the schema column
					/// </summary>
					public PathToField Desc {
						get {
							if (_BasePath._Desc == null)
								_BasePath._Desc = new PathToField(_BasePath, dsMB.Schema.T.PurchaseOrderState.F.Desc);
							return _BasePath._Desc;
						}
					}

					/// <summary>
					/// Return the typed path for the schema column
					/// </summary>
					public PathToField Comment {
						get {
							if (_BasePath._Comment == null)
								_BasePath._Comment = new PathToField(_BasePath, dsMB.Schema.T.PurchaseOrderState.F.Comment);
							return _BasePath._Comment;
						}
					}

					/// <summary>
					/// Return the typed path for the schema column
					/// </summary>
					public PathToField OrderCountsActive {
						get {
							if (_BasePath._OrderCountsActive == null)
								_BasePath._OrderCountsActive = new PathToField(_BasePath, dsMB.Schema.T.PurchaseOrderState.F.OrderCountsActive);
							return _BasePath._OrderCountsActive;
						}
					}

					/// <summary>
					/// Return the typed path for the schema column
					/// </summary>
					public PathToField CanModifyOrder {
						get {
							if (_BasePath._CanModifyOrder == null)
								_BasePath._CanModifyOrder = new PathToField(_BasePath, dsMB.Schema.T.PurchaseOrderState.F.CanModifyOrder);
							return _BasePath._CanModifyOrder;
						}
					}

					/// <summary>
					/// Return the typed path for the schema column
					/// </summary>
					public PathToField CanModifyReceiving {
						get {
							if (_BasePath._CanModifyReceiving == null)
								_BasePath._CanModifyReceiving = new PathToField(_BasePath, dsMB.Schema.T.PurchaseOrderState.F.CanModifyReceiving);
							return _BasePath._CanModifyReceiving;
						}
					}

					/// <summary>
					/// Return the typed path for the schema column
					/// </summary>
					public PathToField CanHaveReceiving {
						get {
							if (_BasePath._CanHaveReceiving == null)
								_BasePath._CanHaveReceiving = new PathToField(_BasePath, dsMB.Schema.T.PurchaseOrderState.F.CanHaveReceiving);
							return _BasePath._CanHaveReceiving;
						}
					}

					/// <summary>
					/// Return the typed path for the schema column
					/// </summary>
					public PathToField FilterAsDraft {
						get {
							if (_BasePath._FilterAsDraft == null)
								_BasePath._FilterAsDraft = new PathToField(_BasePath, dsMB.Schema.T.PurchaseOrderState.F.FilterAsDraft);
							return _BasePath._FilterAsDraft;
						}
					}

				} // End of nested class

			}
			
			/// <summary>
			/// This class is the typed version of the Schema.T.PurchaseOrderState generic class
			/// The columns are the paths to the columns, and are converted automatically to scalar values
			/// </summary>
			[Invariant]public class PathToPurchaseOrderStateLink : DBI_Path {
				private LAccessor _L;
				public LAccessor L { get { if (_L == null) _L = new LAccessor(this); return _L; } }
				/// <summary>
				/// Return the typed row path, no data action needed if called more than once.
				/// </summary>
				public dsMB.PathClass.PathToPurchaseOrderStateRow.FAccessor F {
					get {
						// Returns the state row's single FAccessor, so repeated reads through the
						// link do no further work.
						return PathToReferencedRow.F;
					}
				}

				/// <summary>
				/// Return the typed row path, no data action needed if called more than once.
				/// </summary>
				new public dsMB.PathClass.PathToPurchaseOrderStateRow PathToReferencedRow { get { 
						// Relies on NewPathToRow below always returning
						// PathToPurchaseOrderStateRow; changing that factory breaks this cast.
						return (dsMB.PathClass.PathToPurchaseOrderStateRow)base.PathToReferencedRow; }
				}
			
				internal PathToPurchaseOrderStateLink(DBI_PathToRow rootPath, DBI_Column c)
					: base(rootPath, c) {}

				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
					return new dsMB.PathClass.PathToPurchaseOrderStateRow(rootTableSchema, columns);
				}
			}
			public class LinkToPurchaseOrderState {

				public readonly dsMB.PathClass.PathToPurchaseOrderStateRow Id;
				public LinkToPurchaseOrderState(DBI_Path referencing_path) : base() {
					// Reaches the state row from a record that points at it through the state
					// table's Id; the resulting row path is new for each object.
					Id = new dsMB.PathClass.PathToPurchaseOrderStateRow(referencing_path.PathThroughLinkage(dsMB.Schema.T.PurchaseOrderState.F.Id));
				}
			}
			/// <summary>
			/// This class is the typed version of the Schema.T.PurchaseOrderAssignment generic class
			/// The columns are the paths to the columns, and are converted automatically to scalar values
			/// </summary>
			[Invariant]public class PathToPurchaseOrderAssignmentRow : DBI_PathToRow {
				/// <summary>
				/// The one FAccessor for this assignment row path, built when F is first read.
				/// </summary>
				private FAccessor _F;
				/// <summary>
				/// Return the typed path container for the columns
				/// </summary>
				public FAccessor F { get { if (_F == null) _F = new FAccessor(this); return _F; } }
				/// <summary>
				/// Backing fields for the assignment column paths; they are filled only by the
				/// FAccessor getters.
				/// </summary>
				private PathToField /* [dsMB.Schema.T.PurchaseOrderAssignment.C.Id] */		/* dsMB.Schema.V_SeqNo */				_Id;
				private PathToPurchaseOrderAssigneeLink /* [dsMB.Schema.T.PurchaseOrderAssignment.C.PurchaseOrderAssigneeID] */				_PurchaseOrderAssigneeID;
				private PathToPurchaseOrderLink /* [dsMB.Schema.T.PurchaseOrderAssignment.C.PurchaseOrderID] */				_PurchaseOrderID;
				private PathToField /* [dsMB.Schema.T.PurchaseOrderAssignment.C.LastNotificationDate] */		/* dsMB.Schema.V_optDate */				_LastNotificationDate;
		
				internal PathToPurchaseOrderAssignmentRow(DBI_Table t, DBI_Column[] cols) : base(t, cols) {
				}

				internal PathToPurchaseOrderAssignmentRow(DBI_Table t) : base(t) {
				}

				internal PathToPurchaseOrderAssignmentRow(DBI_PathToRow p) : base(p) {
				}

				/// <summary>
				/// This class is the typed version of the Schema.T.PurchaseOrderAssignment generic class
				/// The columns are the paths to the columns, and are converted automatically to scalar values
				/// </summary>
				[Invariant]public class FAccessor {
					private readonly PathToPurchaseOrderAssignmentRow _BasePath;

					public FAccessor(PathToPurchaseOrderAssignmentRow basePath) : base() {
						_BasePath = basePath;
					}

					/// <summary>
					/// Return the typed path for the schema column
					/// </summary>
					public PathToField Id {
						get {
							if (_BasePath._Id == null)
								_BasePath._Id = new PathToField(_BasePath, dsMB.Schema.T.PurchaseOrderAssignment.F.Id);
							return _BasePath._Id;
						}
					}

					/// <summary>
					/// Return the typed path for the schema column
					/// </summary>
					public PathToPurchaseOrderAssigneeLink PurchaseOrderAssigneeID {
						get {
							if (_BasePath._PurchaseOrderAssigneeID == null)
								_BasePath._PurchaseOrderAssigneeID = new PathToPurchaseOrderAssigneeLink(_BasePath, dsMB.Schema.T.PurchaseOrderAssignment.F.PurchaseOrderAssigneeID);
							return _BasePath._PurchaseOrderAssigneeID;
						}
					}

					/// <summary>
					/// Return the typed path for the schema column
					/// </summary>
					public PathToPurchaseOrderLink PurchaseOrderID {
						get {
							if (_BasePath._PurchaseOrderID == null)
								_BasePath._PurchaseOrderID = new PathToPurchaseOrderLink(_BasePath, dsMB.Schema.T.PurchaseOrderAssignment.F.PurchaseOrderID);
							return _BasePath._PurchaseOrderID;
						}
					}

					/// <summary>
					/// Return the typed path for the schema column
					/// </summary>
					public PathToField LastNotificationDate {
						get {
							if (_BasePath._LastNotificationDate == null)
								_BasePath._LastNotificationDate = new PathToField(_BasePath, dsMB.Schema.T.PurchaseOrderAssignment.F.LastNotificationDate);
							return _BasePath._LastNotificationDate;
						}
					}

				} // End of nested class

			}
			
			/// <summary>
			/// This class is the typed version of the Schema.T.PurchaseOrderAssignment generic class
			/// The columns are the paths to the columns, and are converted automatically to scalar values
			/// </summary>
			[Invariant]public class PathToPurchaseOrderAssignmentLink : DBI_Path {
				private LAccessor _L;
				public LAccessor L { get { if (_L == null) _L = new LAccessor(this); return _L; } }
				/// <summary>
				/// Return the typed row path, no data action needed if called more than once.
				/// </summary>
				public dsMB.PathClass.PathToPurchaseOrderAssignmentRow.FAccessor F {
					get {
						return PathToReferencedRow.F;
					}
				}

				/// <summary>
				/// Return the typed row path, no data action needed if called more than once.
				/// </summary>
				new public dsMB.PathClass.PathToPurchaseOrderAssignmentRow PathToReferencedRow { get { 
						// Correct only while NewPathToRow below returns
						// PathToPurchaseOrderAssignmentRow.
						return (dsMB.PathClass.PathToPurchaseOrderAssignmentRow)base.PathToReferencedRow; }
				}
			
				internal PathToPurchaseOrderAssignmentLink(DBI_PathToRow rootPath, DBI_Column c)
					: base(rootPath, c) {}

				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
					return new dsMB.PathClass.PathToPurchaseOrderAssignmentRow(rootTableSchema, columns);
				}
			}
			public class LinkToPurchaseOrderAssignment {

				public readonly dsMB.PathClass.PathToPurchaseOrderAssignmentRow Id;
				public LinkToPurchaseOrderAssignment(DBI_Path referencing_path) : base() {
					// Builds a row path through the assignment table's Id from the referencing
					// side; separate objects do not share caches.
					Id = new dsMB.PathClass.PathToPurchaseOrderAssignmentRow(referencing_path.PathThroughLinkage(dsMB.Schema.T.PurchaseOrderAssignment.F.Id));
				}
			}
			/// <summary>
			/// This class is the typed version of the Schema.T.AttentionStatus generic class
			/// The columns are the paths to the columns, and are converted automatically to scalar values
			/// </summary>
			[Invariant]public partial class PathToAttentionStatusRow : DBI_PathToRow {
				/// <summary>
				/// Single FAccessor for this row path, created on first use of F.
				/// </summary>
				private FAccessor _F;
				/// <summary>
				/// Return the typed path container for the columns
				/// </summary>
				public FAccessor F { get { if (_F == null) _F = new FAccessor(this); return _F; } }
				/// <summary>
				/// Cache fields for the per-user counter columns and the user link; each is null
				/// until its getter first runs.
				/// </summary>
				private PathToField /* [dsMB.Schema.T.AttentionStatus.C.Id] */		/* dsMB.Schema.V_SeqNo */				_Id;
				private PathToUserLink /* [dsMB.Schema.T.AttentionStatus.C.UserID] */				_UserID;
				private PathToField /* [dsMB.Schema.T.AttentionStatus.C.NumNewRequests] */		/* dsMB.Schema.V_AttNUMs */				_NumNewRequests;
				private PathToField /* [dsMB.Schema.T.AttentionStatus.C.NumInProgressRequests] */		/* dsMB.Schema.V_AttNUMs */				_NumInProgressRequests;
				private PathToField /* [dsMB.Schema.T.AttentionStatus.C.NumNewWorkOrders] */		/* dsMB.Schema.V_AttNUMs */				_NumNewWorkOrders;
				private PathToField /* [dsMB.Schema.T.AttentionStatus.C.NumInProgressWorkOrders] */		/* dsMB.Schema.V_AttNUMs */				_NumInProgressWorkOrders;
				private PathToField /* [dsMB.Schema.T.AttentionStatus.C.NumNewPurchaseOrders] */		/* dsMB.Schema.V_AttNUMs */				_NumNewPurchaseOrders;
				private PathToField /* [dsMB.Schema.T.AttentionStatus.C.NumInProgressPurchaseOrders] */		/* dsMB.Schema.V_AttNUMs */				_NumInProgressPurchaseOrders;
		
				internal PathToAttentionStatusRow(DBI_Table t, DBI_Column[] cols) : base(t, cols) {
				}

				internal PathToAttentionStatusRow(DBI_Table t) : base(t) {
				}

				internal PathToAttentionStatusRow(DBI_PathToRow p) : base(p) {
				}

				/// <summary>
				/// This class is the typed version of the Schema.T.AttentionStatus generic class
				/// The columns are the paths to the columns, and are converted automatically to scalar values
				/// </summary>
				[Invariant]public partial class FAccessor {
					/// <summary>
					/// Fixed at construction; all getters read and write the cache fields of this
					/// row path.
					/// </summary>
					private readonly PathToAttentionStatusRow _BasePath;

					public FAccessor(PathToAttentionStatusRow basePath) : base() {
						_BasePath = basePath;
					}

					/// <summary>
					/// Return the typed path for the schema column
					/// </summary>
					public PathToField Id {
						get {
							if (_BasePath._Id == null)
								_BasePath._Id = new PathToField(_BasePath, dsMB.Schema.T.AttentionStatus.F.Id);
							return _BasePath._Id;
						}
					}

					/// <summary>
					/// Return the typed path for the schema column
					/// </summary>
					public PathToUserLink UserID {
						get {
							if (_BasePath._UserID == null)
								_BasePath._UserID = new PathToUserLink(_BasePath, dsMB.Schema.T.AttentionStatus.F.UserID);
							return _BasePath._UserID;
						}
					}

					/// <summary>
					/// Return the typed path for the schema column
					/// </summary>
					public PathToField NumNewRequests {
						get {
							if (_BasePath._NumNewRequests == null)
								_BasePath._NumNewRequests = new PathToField(_BasePath, dsMB.Schema.T.AttentionStatus.F.NumNewRequests);
							return _BasePath._NumNewRequests;
						}
					}

					/// <summary>
					/// Return the typed path for the schema column
					/// </summary>
					public PathToField NumInProgressRequests {
						get {
							if (_BasePath._NumInProgressRequests == null)
								_BasePath._NumInProgressRequests = new PathToField(_BasePath, dsMB.Schema.T.AttentionStatus.F.NumInProgressRequests);
							return _BasePath._NumInProgressRequests;
						}
					}

					/// <summary>
					/// Return the typed path for the schema column
					/// </summary>
					public PathToField NumNewWorkOrders {
						get {
							if (_BasePath._NumNewWorkOrders == null)
								_BasePath._NumNewWorkOrders = new PathToField(_BasePath, dsMB.Schema.T.AttentionStatus.F.NumNewWorkOrders);
							return _BasePath._NumNewWorkOrders;
						}
					}

				} // End of nested class

			}
			} // End of nested PathClass
	} // End of class dsMB
} // End of namespace Dalsavik.TelvaLix.Database
