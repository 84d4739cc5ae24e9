using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.TelvaLix.Database {
	public partial class dsMB : XAFDataSet {
		public partial class PathClass {
//OUTPUT-NEW-LINE-PREFIX namespace Dalsavik.TelvaLix.Database;dsMBRELPATH
////START-TABLE-GENERATION
			///<summary>Path to the fields in an associated row of RequestExtras</summary>
			public partial class PathToRequestExtrasRow: DBI_PathToRow {
				public partial class FAccessor {
					///<summary>Path to the 'EndedDateIfEnded' field in an associated row.</summary>
					public PathToField EndedDateIfEnded { get {
							// The cached path is stored on _BasePath rather than on this accessor,
							// so it survives if a new FAccessor is created over the same row.
							if (_BasePath._EndedDateIfEnded == null)
								//OUTPUT-NEW-LINE-CLOSE namespace Dalsavik.TelvaLix.Database;dsMBRELPATH
								_BasePath._EndedDateIfEnded = new PathToField (_BasePath, dsMB.Schema.T.RequestExtras.F.EndedDateIfEnded);
							//OUTPUT-NEW-LINE-PREFIX namespace Dalsavik.TelvaLix.Database;dsMBRELPATH
								return _BasePath._EndedDateIfEnded;
						} }

					///<summary>Path to the 'EarliestInProgressDate' field in an associated row.</summary>
					public PathToField EarliestInProgressDate { get {
							if (_BasePath._EarliestInProgressDate == null)
								//OUTPUT-NEW-LINE-CLOSE namespace Dalsavik.TelvaLix.Database;dsMBRELPATH
								_BasePath._EarliestInProgressDate = new PathToField (_BasePath, dsMB.Schema.T.RequestExtras.F.EarliestInProgressDate);
							//OUTPUT-NEW-LINE-PREFIX namespace Dalsavik.TelvaLix.Database;dsMBRELPATH
								return _BasePath._EarliestInProgressDate;
						} }

					///<summary>Path to the 'EarliestEndDate' field in an associated row.</summary>
					public PathToField EarliestEndDate { get {
							if (_BasePath._EarliestEndDate == null)
								//OUTPUT-NEW-LINE-CLOSE namespace Dalsavik.TelvaLix.Database;dsMBRELPATH
								_BasePath._EarliestEndDate = new PathToField (_BasePath, dsMB.Schema.T.RequestExtras.F.EarliestEndDate);
							//OUTPUT-NEW-LINE-PREFIX namespace Dalsavik.TelvaLix.Database;dsMBRELPATH
								return _BasePath._EarliestEndDate;
						} }

					///<summary>Path to the 'InNewDuration' field in an associated row.</summary>
					public PathToField InNewDuration { get {
							if (_BasePath._InNewDuration == null)
								//OUTPUT-NEW-LINE-CLOSE namespace Dalsavik.TelvaLix.Database;dsMBRELPATH
								_BasePath._InNewDuration = new PathToField (_BasePath, dsMB.Schema.T.RequestExtras.F.InNewDuration);
							//OUTPUT-NEW-LINE-PREFIX namespace Dalsavik.TelvaLix.Database;dsMBRELPATH
								return _BasePath._InNewDuration;
						} }

					///<summary>Path to the 'InProgressDuration' field in an associated row.</summary>
					public PathToField InProgressDuration { get {
							if (_BasePath._InProgressDuration == null)
								//OUTPUT-NEW-LINE-CLOSE namespace Dalsavik.TelvaLix.Database;dsMBRELPATH
								_BasePath._InProgressDuration = new PathToField (_BasePath, dsMB.Schema.T.RequestExtras.F.InProgressDuration);
							//OUTPUT-NEW-LINE-PREFIX namespace Dalsavik.TelvaLix.Database;dsMBRELPATH
								return _BasePath._InProgressDuration;
						} }

					///<summary>Path to the 'Lifetime' field in an associated row.</summary>
					public PathToField Lifetime { get {
							if (_BasePath._Lifetime == null)
								//OUTPUT-NEW-LINE-CLOSE namespace Dalsavik.TelvaLix.Database;dsMBRELPATH
								_BasePath._Lifetime = new PathToField (_BasePath, dsMB.Schema.T.RequestExtras.F.Lifetime);
							//OUTPUT-NEW-LINE-PREFIX namespace Dalsavik.TelvaLix.Database;dsMBRELPATH
								return _BasePath._Lifetime;
						} }

					///<summary>Path to the 'CountOfLinkedWorkOrders' field in an associated row.</summary>
					public PathToField CountOfLinkedWorkOrders { get {
							if (_BasePath._CountOfLinkedWorkOrders == null)
								//OUTPUT-NEW-LINE-CLOSE namespace Dalsavik.TelvaLix.Database;dsMBRELPATH
								_BasePath._CountOfLinkedWorkOrders = new PathToField (_BasePath, dsMB.Schema.T.RequestExtras.F.CountOfLinkedWorkOrders);
							//OUTPUT-NEW-LINE-PREFIX namespace Dalsavik.TelvaLix.Database;dsMBRELPATH
								return _BasePath._CountOfLinkedWorkOrders;
						} }

					///<summary>Path to the 'RequestAssigneesAsText' field in an associated row.</summary>
					public PathToField RequestAssigneesAsText { get {
							if (_BasePath._RequestAssigneesAsText == null)
								//OUTPUT-NEW-LINE-CLOSE namespace Dalsavik.TelvaLix.Database;dsMBRELPATH
								_BasePath._RequestAssigneesAsText = new PathToField (_BasePath, dsMB.Schema.T.RequestExtras.F.RequestAssigneesAsText);
							//OUTPUT-NEW-LINE-PREFIX namespace Dalsavik.TelvaLix.Database;dsMBRELPATH
								return _BasePath._RequestAssigneesAsText;
						} }
				}
//OUTPUT-MIDDLE-FUNCTIONS namespace Dalsavik.TelvaLix.Database;dsMBRELPATH
////START-TABLE-MIDDLE-FUNCTIONS
			}

//OUTPUT-LOCAL-LINK-TO-ROW RequestExtras: RequestID RequestExtras: Id
			///<summary>
			///  Path to the columns of a linkage to a row of RequestExtras
			///</summary>
			[Invariant]
			public class PathToRequestExtrasLink: DBI_Path {
				/// <summary>
				/// Built on first read of L and kept for the life of this link, so callers always
				/// see the same accessor instance.
				/// </summary>
				private LAccessor _L = null;
				///<summary>
				/// Accessor for the linkage path to target.
				///</summary>
				public LAccessor L { get {if (_L==null) _L = new LAccessor (this);return _L;} }

				///<summary>
				/// Accessor for the F fields of the linkage path to target.
				///</summary>
				public PathToRequestExtrasRow.FAccessor F { get {return PathToReferencedRow.F;} }

				///<summary>
				/// The path to the referenced target row.
				///</summary>
				public new PathToRequestExtrasRow PathToReferencedRow { get { return (PathToRequestExtrasRow)base.PathToReferencedRow; } }

				/// <summary>
				/// The link is rooted in one column of the referencing row. Its target row path is
				/// produced later through NewPathToRow rather than in this constructor.
				/// </summary>
				internal PathToRequestExtrasLink(DBI_PathToRow rootPath, DBI_Column c): base (rootPath, c) { }
				/// <summary>
				/// The base class calls this to build the referenced row path. The type returned
				/// here must be PathToRequestExtrasRow, because PathToReferencedRow casts to it and
				/// any other type would throw InvalidCastException on that cast.
				/// </summary>
				protected override DBI_PathToRow NewPathToRow (DBI_Table rootTableSchema, DBI_Column[] columns) {
					return new PathToRequestExtrasRow (rootTableSchema, columns);
				}
			}

			///<summary>
			///  Wrapper around some PathToXxxLink instances pointing to a row in the RequestExtras table.
			///  The primary use of wrappers is to provide a constructor for the path component so that
			///  controls can be instantiated without these controls depending on components they do not need.
			///</summary>
			public class LinkToRequestExtras {
				///<summary>The LinkToXxxLink instance through 'Id'</summary>
				public readonly PathToRequestExtrasRow Id;
				///<summary>The LinkToXxxLink instance through 'RequestID'</summary>
				public readonly PathToRequestExtrasRow RequestID;
				///<summary>Construct a wrapper given an instance containing links to named column(s)</summary>
				public LinkToRequestExtras (DBI_Path referencing_path) {
					// Each wrapper member is built eagerly in the constructor, one
					// PathThroughLinkage call per column. The members are readonly, so they cannot
					// be replaced after construction.
					Id = new PathToRequestExtrasRow (referencing_path.PathThroughLinkage (dsMB.Schema.T.RequestExtras.F.Id));
					// RequestID gets its own row path, separate from the one through Id, even
					// though both reach RequestExtras. They are distinct objects and are not
					// interchangeable.
					RequestID = new PathToRequestExtrasRow (referencing_path.PathThroughLinkage (dsMB.Schema.T.RequestExtras.F.RequestID));
				}
			}
//OUTPUT-NEW-LINE-PREFIX namespace Dalsavik.TelvaLix.Database;dsMBRELPATH
////END-TABLE-LINKAGE
//OUTPUT-TABLE-NEW-CLASS namespace Dalsavik.TelvaLix.Database;dsMBRELPATH
////START-TABLE-GENERATION
			///<summary>Path to the fields in an associated row of RequestStateTransition</summary>
			[Invariant]
			public class PathToRequestStateTransitionRow: DBI_PathToRow {
				/// <summary>
				/// Each cache below is filled on first use by FAccessor and then handed back
				/// unchanged, so repeated lookups of one field return the same path object. The
				/// caches live on the row path rather than on the accessor, so any FAccessor built
				/// over this row shares them.
				/// </summary>
				private FAccessor _F = null;
				private PathToField _Id = null;
				private PathToField _Operation = null;
				private PathToField _OperationHint = null;
				private PathToField _CanTransitionWithoutUI = null;
				private PathToField _CopyStatusFromPrevious = null;
				/// <summary>
				/// FromStateID and ToStateID both lead to RequestState but keep separate caches,
				/// because each is rooted in a different column. Sharing one cache would make both
				/// properties return whichever link was built first.
				/// </summary>
				private PathToRequestStateLink _FromStateID = null;
				private PathToRequestStateLink _ToStateID = null;
				private PathToField _Rank = null;
				private PathToField _RightName = null;
				[Invariant]
				public class FAccessor {
					private readonly PathToRequestStateTransitionRow _BasePath;
					public FAccessor (PathToRequestStateTransitionRow basePath) {
						_BasePath = basePath;
					}
					///<summary>Path to the 'Id' field in an associated row.</summary>
					public PathToField Id { get {
							// Lazy creation means a field path costs nothing until it is first
							// asked for. Later reads return the cached object, so two calls yield
							// reference-equal paths.
							if (_BasePath._Id == null)
								//OUTPUT-NEW-LINE-CLOSE namespace Dalsavik.TelvaLix.Database;dsMBRELPATH
								_BasePath._Id = new PathToField (_BasePath, dsMB.Schema.T.RequestStateTransition.F.Id);
							//OUTPUT-NEW-LINE-PREFIX namespace Dalsavik.TelvaLix.Database;dsMBRELPATH
								return _BasePath._Id;
						} }

					///<summary>Path to the 'Operation' field in an associated row.</summary>
					public PathToField Operation { get {
							if (_BasePath._Operation == null)
								//OUTPUT-NEW-LINE-CLOSE namespace Dalsavik.TelvaLix.Database;dsMBRELPATH
								_BasePath._Operation = new PathToField (_BasePath, dsMB.Schema.T.RequestStateTransition.F.Operation);
							//OUTPUT-NEW-LINE-PREFIX namespace Dalsavik.TelvaLix.Database;dsMBRELPATH
								return _BasePath._Operation;
						} }

					///<summary>Path to the 'OperationHint' field in an associated row.</summary>
					public PathToField OperationHint { get {
							if (_BasePath._OperationHint == null)
								//OUTPUT-NEW-LINE-CLOSE namespace Dalsavik.TelvaLix.Database;dsMBRELPATH
								_BasePath._OperationHint = new PathToField (_BasePath, dsMB.Schema.T.RequestStateTransition.F.OperationHint);
							//OUTPUT-NEW-LINE-PREFIX namespace Dalsavik.TelvaLix.Database;dsMBRELPATH
								return _BasePath._OperationHint;
						} }

					///<summary>Path to the 'CanTransitionWithoutUI' field in an associated row.</summary>
					public PathToField CanTransitionWithoutUI { get {
							if (_BasePath._CanTransitionWithoutUI == null)
								//OUTPUT-NEW-LINE-CLOSE namespace Dalsavik.TelvaLix.Database;dsMBRELPATH
								_BasePath._CanTransitionWithoutUI = new PathToField (_BasePath, dsMB.Schema.T.RequestStateTransition.F.CanTransitionWithoutUI);
							//OUTPUT-NEW-LINE-PREFIX namespace Dalsavik.TelvaLix.Database;dsMBRELPATH
								return _BasePath._CanTransitionWithoutUI;
						} }

					///<summary>Path to the 'CopyStatusFromPrevious' field in an associated row.</summary>
					public PathToField CopyStatusFromPrevious { get {
							if (_BasePath._CopyStatusFromPrevious == null)
								//OUTPUT-NEW-LINE-CLOSE namespace Dalsavik.TelvaLix.Database;dsMBRELPATH
								_BasePath._CopyStatusFromPrevious = new PathToField (_BasePath, dsMB.Schema.T.RequestStateTransition.F.CopyStatusFromPrevious);
							//OUTPUT-NEW-LINE-PREFIX namespace Dalsavik.TelvaLix.Database;dsMBRELPATH
								return _BasePath._CopyStatusFromPrevious;
						} }

					///<summary>Path to the associated 'FromStateID' row and its rooted-in columns.</summary>
					public PathToRequestStateLink FromStateID { get {
							// A link rather than a plain field, so callers can go on into the
							// RequestState row's own fields through its F accessor.
							if (_BasePath._FromStateID == null)
								//OUTPUT-NEW-LINE-CLOSE namespace Dalsavik.TelvaLix.Database;dsMBRELPATH
								_BasePath._FromStateID = new PathToRequestStateLink (_BasePath, dsMB.Schema.T.RequestStateTransition.F.FromStateID);
							//OUTPUT-NEW-LINE-PREFIX namespace Dalsavik.TelvaLix.Database;dsMBRELPATH
								return _BasePath._FromStateID;
						} }

					///<summary>Path to the associated 'ToStateID' row and its rooted-in columns.</summary>
					public PathToRequestStateLink ToStateID { get {
							if (_BasePath._ToStateID == null)
								//OUTPUT-NEW-LINE-CLOSE namespace Dalsavik.TelvaLix.Database;dsMBRELPATH
								_BasePath._ToStateID = new PathToRequestStateLink (_BasePath, dsMB.Schema.T.RequestStateTransition.F.ToStateID);
							//OUTPUT-NEW-LINE-PREFIX namespace Dalsavik.TelvaLix.Database;dsMBRELPATH
								return _BasePath._ToStateID;
						} }

					///<summary>Path to the 'Rank' field in an associated row.</summary>
					public PathToField Rank { get {
							if (_BasePath._Rank == null)
								//OUTPUT-NEW-LINE-CLOSE namespace Dalsavik.TelvaLix.Database;dsMBRELPATH
								_BasePath._Rank = new PathToField (_BasePath, dsMB.Schema.T.RequestStateTransition.F.Rank);
							//OUTPUT-NEW-LINE-PREFIX namespace Dalsavik.TelvaLix.Database;dsMBRELPATH
								return _BasePath._Rank;
						} }

					///<summary>Path to the 'RightName' field in an associated row.</summary>
					public PathToField RightName { get {
							if (_BasePath._RightName == null)
								//OUTPUT-NEW-LINE-CLOSE namespace Dalsavik.TelvaLix.Database;dsMBRELPATH
								_BasePath._RightName = new PathToField (_BasePath, dsMB.Schema.T.RequestStateTransition.F.RightName);
							//OUTPUT-NEW-LINE-PREFIX namespace Dalsavik.TelvaLix.Database;dsMBRELPATH
								return _BasePath._RightName;
						} }
				}
				///<summary>
				///  Accessor for the field paths of this row.
				///</summary>
				public FAccessor F { get {if (_F==null) _F = new FAccessor (this);return _F;} }
				///<summary>
				///  Construct a path based on the columns of the RequestStateTransition table.
				///</summary>
				internal PathToRequestStateTransitionRow(DBI_Table t, DBI_Column[] cols): base (t, cols) { }
				///<summary>
				///  Construct a path based on all the columns of the RequestStateTransition table.
				///</summary>
				internal PathToRequestStateTransitionRow(DBI_Table t): base (t) { }
				/// <summary>
				/// Wraps an existing row path, such as the result of PathThroughLinkage. The LinkTo
				/// wrappers rely on this constructor.
				/// </summary>
				internal PathToRequestStateTransitionRow(DBI_PathToRow p): base (p) { }
//OUTPUT-MIDDLE-FUNCTIONS namespace Dalsavik.TelvaLix.Database;dsMBRELPATH
////START-TABLE-MIDDLE-FUNCTIONS
			}

//OUTPUT-LOCAL-LINK-TO-ROW RequestStateTransition: Id
			///<summary>
			///  Path to the columns of a linkage to a row of RequestStateTransition
			///</summary>
			[Invariant]
			public class PathToRequestStateTransitionLink: DBI_Path {
				/// <summary>
				/// Built on first read of L and then reused for the life of this link.
				/// </summary>
				private LAccessor _L = null;
				///<summary>
				/// Accessor for the linkage path to target.
				///</summary>
				public LAccessor L { get {if (_L==null) _L = new LAccessor (this);return _L;} }

				///<summary>
				/// Accessor for the F fields of the linkage path to target.
				///</summary>
				public PathToRequestStateTransitionRow.FAccessor F { get {return PathToReferencedRow.F;} }

				///<summary>
				/// The path to the referenced target row.
				///</summary>
				public new PathToRequestStateTransitionRow PathToReferencedRow { get { return (PathToRequestStateTransitionRow)base.PathToReferencedRow; } }

				internal PathToRequestStateTransitionLink(DBI_PathToRow rootPath, DBI_Column c): base (rootPath, c) { }
				/// <summary>
				/// The type returned here must match the cast in PathToReferencedRow. Any other row
				/// type would make both PathToReferencedRow and F throw InvalidCastException.
				/// </summary>
				protected override DBI_PathToRow NewPathToRow (DBI_Table rootTableSchema, DBI_Column[] columns) {
					return new PathToRequestStateTransitionRow (rootTableSchema, columns);
				}
			}

			///<summary>
			///  Wrapper around some PathToXxxLink instances pointing to a row in the RequestStateTransition table.
			///  The primary use of wrappers is to provide a constructor for the path component so that
			///  controls can be instantiated without these controls depending on components they do not need.
			///</summary>
			public class LinkToRequestStateTransition {
				///<summary>The LinkToXxxLink instance through 'Id'</summary>
				public readonly PathToRequestStateTransitionRow Id;
				///<summary>Construct a wrapper given an instance containing links to named column(s)</summary>
				public LinkToRequestStateTransition (DBI_Path referencing_path) {
					// Only Id is linked through this wrapper, so this table is reached by a single
					// column.
					Id = new PathToRequestStateTransitionRow (referencing_path.PathThroughLinkage (dsMB.Schema.T.RequestStateTransition.F.Id));
				}
			}
//OUTPUT-NEW-LINE-PREFIX namespace Dalsavik.TelvaLix.Database;dsMBRELPATH
////END-TABLE-LINKAGE
//OUTPUT-TABLE-NEW-CLASS namespace Dalsavik.TelvaLix.Database;dsMBRELPATH
////START-TABLE-GENERATION
			///<summary>Path to the fields in an associated row of RequestStateHistoryReport</summary>
			[Invariant]
			public class PathToRequestStateHistoryReportRow: DBI_PathToRow {
				/// <summary>
				/// These are caches for the lazy accessors below. Each stays null until its
				/// property is first read.
				/// </summary>
				private FAccessor _F = null;
				private PathToField _Id = null;
				/// <summary>
				/// RequestStateHistoryID and PreviousRequestStateHistoryID both lead to
				/// RequestStateHistory but are cached separately, since each is rooted in its own
				/// column.
				/// </summary>
				private PathToRequestStateHistoryLink _RequestStateHistoryID = null;
				private PathToRequestStateHistoryLink _PreviousRequestStateHistoryID = null;
				[Invariant]
				public class FAccessor {
					private readonly PathToRequestStateHistoryReportRow _BasePath;
					public FAccessor (PathToRequestStateHistoryReportRow basePath) {
						_BasePath = basePath;
					}
					///<summary>Path to the 'Id' field in an associated row.</summary>
					public PathToField Id { get {
							if (_BasePath._Id == null)
								//OUTPUT-NEW-LINE-CLOSE namespace Dalsavik.TelvaLix.Database;dsMBRELPATH
								_BasePath._Id = new PathToField (_BasePath, dsMB.Schema.T.RequestStateHistoryReport.F.Id);
							//OUTPUT-NEW-LINE-PREFIX namespace Dalsavik.TelvaLix.Database;dsMBRELPATH
								return _BasePath._Id;
						} }

					///<summary>Path to the associated 'RequestStateHistoryID' row and its rooted-in columns.</summary>
					public PathToRequestStateHistoryLink RequestStateHistoryID { get {
							if (_BasePath._RequestStateHistoryID == null)
								//OUTPUT-NEW-LINE-CLOSE namespace Dalsavik.TelvaLix.Database;dsMBRELPATH
								_BasePath._RequestStateHistoryID = new PathToRequestStateHistoryLink (_BasePath, dsMB.Schema.T.RequestStateHistoryReport.F.RequestStateHistoryID);
							//OUTPUT-NEW-LINE-PREFIX namespace Dalsavik.TelvaLix.Database;dsMBRELPATH
								return _BasePath._RequestStateHistoryID;
						} }

					///<summary>Path to the associated 'PreviousRequestStateHistoryID' row and its rooted-in columns.</summary>
					public PathToRequestStateHistoryLink PreviousRequestStateHistoryID { get {
							// Built only on demand, so a report row that never touches the
							// previous history entry never constructs this link.
							if (_BasePath._PreviousRequestStateHistoryID == null)
								//OUTPUT-NEW-LINE-CLOSE namespace Dalsavik.TelvaLix.Database;dsMBRELPATH
								_BasePath._PreviousRequestStateHistoryID = new PathToRequestStateHistoryLink (_BasePath, dsMB.Schema.T.RequestStateHistoryReport.F.PreviousRequestStateHistoryID);
							//OUTPUT-NEW-LINE-PREFIX namespace Dalsavik.TelvaLix.Database;dsMBRELPATH
								return _BasePath._PreviousRequestStateHistoryID;
						} }
				}
				///<summary>
				///  Accessor for the field paths of this row.
				///</summary>
				public FAccessor F { get {if (_F==null) _F = new FAccessor (this);return _F;} }
				///<summary>
				///  Construct a path based on the columns of the RequestStateHistoryReport table.
				///</summary>
				internal PathToRequestStateHistoryReportRow(DBI_Table t, DBI_Column[] cols): base (t, cols) { }
				///<summary>
				///  Construct a path based on all the columns of the RequestStateHistoryReport table.
				///</summary>
				internal PathToRequestStateHistoryReportRow(DBI_Table t): base (t) { }
				/// <summary>
				/// Used by LinkToRequestStateHistoryReport to wrap each path returned by
				/// PathThroughLinkage.
				/// </summary>
				internal PathToRequestStateHistoryReportRow(DBI_PathToRow p): base (p) { }
//OUTPUT-MIDDLE-FUNCTIONS namespace Dalsavik.TelvaLix.Database;dsMBRELPATH
////START-TABLE-MIDDLE-FUNCTIONS
			}

//OUTPUT-LOCAL-LINK-TO-ROW RequestStateHistoryReport: RequestStateHistoryID, PreviousRequestStateHistoryID
			///<summary>
			///  Path to the columns of a linkage to a row of RequestStateHistoryReport
			///</summary>
			[Invariant]
			public class PathToRequestStateHistoryReportLink: DBI_Path {
				private LAccessor _L = null;
				///<summary>
				/// Accessor for the linkage path to target.
				///</summary>
				public LAccessor L { get {if (_L==null) _L = new LAccessor (this);return _L;} }

				///<summary>
				/// Accessor for the F fields of the linkage path to target.
				///</summary>
				public PathToRequestStateHistoryReportRow.FAccessor F { get {return PathToReferencedRow.F;} }

				///<summary>
				/// The path to the referenced target row.
				///</summary>
				public new PathToRequestStateHistoryReportRow PathToReferencedRow { get { return (PathToRequestStateHistoryReportRow)base.PathToReferencedRow; } }

				internal PathToRequestStateHistoryReportLink(DBI_PathToRow rootPath, DBI_Column c): base (rootPath, c) { }
				/// <summary>
				/// This must return PathToRequestStateHistoryReportRow, or the cast in
				/// PathToReferencedRow fails.
				/// </summary>
				protected override DBI_PathToRow NewPathToRow (DBI_Table rootTableSchema, DBI_Column[] columns) {
					return new PathToRequestStateHistoryReportRow (rootTableSchema, columns);
				}
			}

			///<summary>
			///  Wrapper around some PathToXxxLink instances pointing to a row in the RequestStateHistoryReport table.
			///  The primary use of wrappers is to provide a constructor for the path component so that
			///  controls can be instantiated without these controls depending on components they do not need.
			///</summary>
			public class LinkToRequestStateHistoryReport {
				///<summary>The LinkToXxxLink instance through 'Id'</summary>
				public readonly PathToRequestStateHistoryReportRow Id;
				///<summary>The LinkToXxxLink instance through 'RequestStateHistoryID'</summary>
				public readonly PathToRequestStateHistoryReportRow RequestStateHistoryID;
				///<summary>The LinkToXxxLink instance through 'PreviousRequestStateHistoryID'</summary>
				public readonly PathToRequestStateHistoryReportRow PreviousRequestStateHistoryID;
				///<summary>Construct a wrapper given an instance containing links to named column(s)</summary>
				public LinkToRequestStateHistoryReport (DBI_Path referencing_path) {
					// Three independent row paths are built here, one for each column listed.
					// Every one of them requires referencing_path to be able to reach that column
					// through PathThroughLinkage.
					Id = new PathToRequestStateHistoryReportRow (referencing_path.PathThroughLinkage (dsMB.Schema.T.RequestStateHistoryReport.F.Id));
					RequestStateHistoryID = new PathToRequestStateHistoryReportRow (referencing_path.PathThroughLinkage (dsMB.Schema.T.RequestStateHistoryReport.F.RequestStateHistoryID));
					PreviousRequestStateHistoryID = new PathToRequestStateHistoryReportRow (referencing_path.PathThroughLinkage (dsMB.Schema.T.RequestStateHistoryReport.F.PreviousRequestStateHistoryID));
				}
			}
//OUTPUT-NEW-LINE-PREFIX namespace Dalsavik.TelvaLix.Database;dsMBRELPATH
////END-TABLE-LINKAGE
//OUTPUT-TABLE-NEW-CLASS namespace Dalsavik.TelvaLix.Database;dsMBRELPATH
////START-TABLE-GENERATION
			///<summary>Path to the fields in an associated row of RequestSequenceCounter</summary>
			[Invariant]
			public class PathToRequestSequenceCounterRow: DBI_PathToRow {
				/// <summary>
				/// These are lazy caches, filled by FAccessor on first access and never reset
				/// afterwards.
				/// </summary>
				private FAccessor _F = null;
				private PathToField _Id = null;
				private PathToField _SpoiledValue = null;
				private PathToField _FormattedValue = null;
				[Invariant]
				public class FAccessor {
					private readonly PathToRequestSequenceCounterRow _BasePath;
					public FAccessor (PathToRequestSequenceCounterRow basePath) {
						_BasePath = basePath;
					}
					///<summary>Path to the 'Id' field in an associated row.</summary>
					public PathToField Id { get {
							if (_BasePath._Id == null)
								//OUTPUT-NEW-LINE-CLOSE namespace Dalsavik.TelvaLix.Database;dsMBRELPATH
								_BasePath._Id = new PathToField (_BasePath, dsMB.Schema.T.RequestSequenceCounter.F.Id);
							//OUTPUT-NEW-LINE-PREFIX namespace Dalsavik.TelvaLix.Database;dsMBRELPATH
								return _BasePath._Id;
						} }

					///<summary>Path to the 'SpoiledValue' field in an associated row.</summary>
					public PathToField SpoiledValue { get {
							if (_BasePath._SpoiledValue == null)
								//OUTPUT-NEW-LINE-CLOSE namespace Dalsavik.TelvaLix.Database;dsMBRELPATH
								_BasePath._SpoiledValue = new PathToField (_BasePath, dsMB.Schema.T.RequestSequenceCounter.F.SpoiledValue);
							//OUTPUT-NEW-LINE-PREFIX namespace Dalsavik.TelvaLix.Database;dsMBRELPATH
								return _BasePath._SpoiledValue;
						} }

					///<summary>Path to the 'FormattedValue' field in an associated row.</summary>
					public PathToField FormattedValue { get {
							if (_BasePath._FormattedValue == null)
								//OUTPUT-NEW-LINE-CLOSE namespace Dalsavik.TelvaLix.Database;dsMBRELPATH
								_BasePath._FormattedValue = new PathToField (_BasePath, dsMB.Schema.T.RequestSequenceCounter.F.FormattedValue);
							//OUTPUT-NEW-LINE-PREFIX namespace Dalsavik.TelvaLix.Database;dsMBRELPATH
								return _BasePath._FormattedValue;
						} }
				}
				///<summary>
				///  Accessor for the field paths of this row.
				///</summary>
				public FAccessor F { get {if (_F==null) _F = new FAccessor (this);return _F;} }
				///<summary>
				///  Construct a path based on the columns of the RequestSequenceCounter table.
				///</summary>
				internal PathToRequestSequenceCounterRow(DBI_Table t, DBI_Column[] cols): base (t, cols) { }
				///<summary>
				///  Construct a path based on all the columns of the RequestSequenceCounter table.
				///</summary>
				internal PathToRequestSequenceCounterRow(DBI_Table t): base (t) { }
				internal PathToRequestSequenceCounterRow(DBI_PathToRow p): base (p) { }
//OUTPUT-MIDDLE-FUNCTIONS namespace Dalsavik.TelvaLix.Database;dsMBRELPATH
////START-TABLE-MIDDLE-FUNCTIONS
			}

//OUTPUT-LOCAL-LINK-TO-ROW RequestSequenceCounter: Id
			///<summary>
			///  Path to the columns of a linkage to a row of RequestSequenceCounter
			///</summary>
			[Invariant]
			public class PathToRequestSequenceCounterLink: DBI_Path {
				private LAccessor _L = null;
				///<summary>
				/// Accessor for the linkage path to target.
				///</summary>
				public LAccessor L { get {if (_L==null) _L = new LAccessor (this);return _L;} }

				///<summary>
				/// Accessor for the F fields of the linkage path to target.
				///</summary>
				public PathToRequestSequenceCounterRow.FAccessor F { get {return PathToReferencedRow.F;} }

				///<summary>
				/// The path to the referenced target row.
				///</summary>
				public new PathToRequestSequenceCounterRow PathToReferencedRow { get { return (PathToRequestSequenceCounterRow)base.PathToReferencedRow; } }

				internal PathToRequestSequenceCounterLink(DBI_PathToRow rootPath, DBI_Column c): base (rootPath, c) { }
				/// <summary>
				/// This must return PathToRequestSequenceCounterRow to agree with the cast in
				/// PathToReferencedRow.
				/// </summary>
				protected override DBI_PathToRow NewPathToRow (DBI_Table rootTableSchema, DBI_Column[] columns) {
					return new PathToRequestSequenceCounterRow (rootTableSchema, columns);
				}
			}

			///<summary>
			///  Wrapper around some PathToXxxLink instances pointing to a row in the RequestSequenceCounter table.
			///  The primary use of wrappers is to provide a constructor for the path component so that
			///  controls can be instantiated without these controls depending on components they do not need.
			///</summary>
			public class LinkToRequestSequenceCounter {
				///<summary>The LinkToXxxLink instance through 'Id'</summary>
				public readonly PathToRequestSequenceCounterRow Id;
				///<summary>Construct a wrapper given an instance containing links to named column(s)</summary>
				public LinkToRequestSequenceCounter (DBI_Path referencing_path) {
					// Only Id is linked through this wrapper.
					Id = new PathToRequestSequenceCounterRow (referencing_path.PathThroughLinkage (dsMB.Schema.T.RequestSequenceCounter.F.Id));
				}
			}
//OUTPUT-NEW-LINE-PREFIX namespace Dalsavik.TelvaLix.Database;dsMBRELPATH
////END-TABLE-LINKAGE
//OUTPUT-TABLE-NEW-CLASS namespace Dalsavik.TelvaLix.Database;dsMBRELPATH
////START-TABLE-GENERATION
			///<summary>Path to the fields in an associated row of EmailPart</summary>
			[Invariant]
			public partial class PathToEmailPartRow: DBI_PathToRow {
				/// <summary>
				/// These are lazy caches for the EmailPart field and link paths, each filled on its
				/// first read through FAccessor.
				/// </summary>
				private FAccessor _F = null;
				private PathToField _Id = null;
				/// <summary>
				/// ParentID links EmailPart back to EmailPart. Because this link is built lazily, a
				/// row path never constructs its parent path until ParentID is read. That is what
				/// stops the self-reference from recursing forever.
				/// </summary>
				private PathToEmailPartLink _ParentID = null;
				private PathToEmailRequestLink _EmailRequestID = null;
				private PathToField _ContentType = null;
				private PathToField _ContentTypeDisposition = null;
				private PathToField _ContentEncoding = null;
				private PathToField _Header = null;
				private PathToField _ContentLength = null;
				private PathToField _Name = null;
				private PathToField _FileName = null;
				private PathToField _Order = null;
				private PathToField _Content = null;
				[Invariant]
				public partial class FAccessor {
					private readonly PathToEmailPartRow _BasePath;
					public FAccessor (PathToEmailPartRow basePath) {
						_BasePath = basePath;
					}
					///<summary>Path to the 'Id' field in an associated row.</summary>
					public PathToField Id { get {
							if (_BasePath._Id == null)
								//OUTPUT-NEW-LINE-CLOSE namespace Dalsavik.TelvaLix.Database;dsMBRELPATH
								_BasePath._Id = new PathToField (_BasePath, dsMB.Schema.T.EmailPart.F.Id);
							//OUTPUT-NEW-LINE-PREFIX namespace Dalsavik.TelvaLix.Database;dsMBRELPATH
								return _BasePath._Id;
						} }

					///<summary>Path to the associated 'ParentID' row and its rooted-in columns.</summary>
					public PathToEmailPartLink ParentID { get {
							// Each read goes one level up the part tree only when asked. Chaining
							// ParentID.F.ParentID builds one new link per level and nothing
							// deeper.
							if (_BasePath._ParentID == null)
								//OUTPUT-NEW-LINE-CLOSE namespace Dalsavik.TelvaLix.Database;dsMBRELPATH
								_BasePath._ParentID = new PathToEmailPartLink (_BasePath, dsMB.Schema.T.EmailPart.F.ParentID);
							//OUTPUT-NEW-LINE-PREFIX namespace Dalsavik.TelvaLix.Database;dsMBRELPATH
								return _BasePath._ParentID;
						} }

					///<summary>Path to the associated 'EmailRequestID' row and its rooted-in columns.</summary>
					public PathToEmailRequestLink EmailRequestID { get {
							// A link rather than a plain field, so the EmailRequest row's fields
							// can be reached through it.
							if (_BasePath._EmailRequestID == null)
								//OUTPUT-NEW-LINE-CLOSE namespace Dalsavik.TelvaLix.Database;dsMBRELPATH
								_BasePath._EmailRequestID = new PathToEmailRequestLink (_BasePath, dsMB.Schema.T.EmailPart.F.EmailRequestID);
							//OUTPUT-NEW-LINE-PREFIX namespace Dalsavik.TelvaLix.Database;dsMBRELPATH
								return _BasePath._EmailRequestID;
						} }

					///<summary>Path to the 'ContentType' field in an associated row.</summary>
					public PathToField ContentType { get {
							if (_BasePath._ContentType == null)
								//OUTPUT-NEW-LINE-CLOSE namespace Dalsavik.TelvaLix.Database;dsMBRELPATH
								_BasePath._ContentType = new PathToField (_BasePath, dsMB.Schema.T.EmailPart.F.ContentType);
							//OUTPUT-NEW-LINE-PREFIX namespace Dalsavik.TelvaLix.Database;dsMBRELPATH
								return _BasePath._ContentType;
						} }

					///<summary>Path to the 'ContentTypeDisposition' field in an associated row.</summary>
					public PathToField ContentTypeDisposition { get {
							if (_BasePath._ContentTypeDisposition == null)
								//OUTPUT-NEW-LINE-CLOSE namespace Dalsavik.TelvaLix.Database;dsMBRELPATH
								_BasePath._ContentTypeDisposition = new PathToField (_BasePath, dsMB.Schema.T.EmailPart.F.ContentTypeDisposition);
							//OUTPUT-NEW-LINE-PREFIX namespace Dalsavik.TelvaLix.Database;dsMBRELPATH
								return _BasePath._ContentTypeDisposition;
						} }

					///<summary>Path to the 'ContentEncoding' field in an associated row.</summary>
					public PathToField ContentEncoding { get {
							if (_BasePath._ContentEncoding == null)
								//OUTPUT-NEW-LINE-CLOSE namespace Dalsavik.TelvaLix.Database;dsMBRELPATH
								_BasePath._ContentEncoding = new PathToField (_BasePath, dsMB.Schema.T.EmailPart.F.ContentEncoding);
							//OUTPUT-NEW-LINE-PREFIX namespace Dalsavik.TelvaLix.Database;dsMBRELPATH
								return _BasePath._ContentEncoding;
						} }

					///<summary>Path to the 'Header' field in an associated row.</summary>
					public PathToField Header { get {
							if (_BasePath._Header == null)
								//OUTPUT-NEW-LINE-CLOSE namespace Dalsavik.TelvaLix.Database;dsMBRELPATH
								_BasePath._Header = new PathToField (_BasePath, dsMB.Schema.T.EmailPart.F.Header);
							//OUTPUT-NEW-LINE-PREFIX namespace Dalsavik.TelvaLix.Database;dsMBRELPATH
								return _BasePath._Header;
						} }

					///<summary>Path to the 'ContentLength' field in an associated row.</summary>
					public PathToField ContentLength { get {
							if (_BasePath._ContentLength == null)
								//OUTPUT-NEW-LINE-CLOSE namespace Dalsavik.TelvaLix.Database;dsMBRELPATH
								_BasePath._ContentLength = new PathToField (_BasePath, dsMB.Schema.T.EmailPart.F.ContentLength);
							//OUTPUT-NEW-LINE-PREFIX namespace Dalsavik.TelvaLix.Database;dsMBRELPATH
								return _BasePath._ContentLength;
						} }

					///<summary>Path to the 'Name' field in an associated row.</summary>
					public PathToField Name { get {
							if (_BasePath._Name == null)
								//OUTPUT-NEW-LINE-CLOSE namespace Dalsavik.TelvaLix.Database;dsMBRELPATH
								_BasePath._Name = new PathToField (_BasePath, dsMB.Schema.T.EmailPart.F.Name);
							//OUTPUT-NEW-LINE-PREFIX namespace Dalsavik.TelvaLix.Database;dsMBRELPATH
								return _BasePath._Name;
						} }
				}
				///<summary>
				///  Accessor for the field paths of this row.
				///</summary>
				public FAccessor F { get {if (_F==null) _F = new FAccessor (this);return _F;} }
				///<summary>
				///  Construct a path based on the columns of the EmailPart table.
				///</summary>
				internal PathToEmailPartRow(DBI_Table t, DBI_Column[] cols): base (t, cols) { }
				///<summary>
				///  Construct a path based on all the columns of the EmailPart table.
				///</summary>
				internal PathToEmailPartRow(DBI_Table t): base (t) { }
				/// <summary>
				/// Wraps an existing row path so that a path obtained through a linkage can be used
				/// as a typed EmailPart row path.
				/// </summary>
				internal PathToEmailPartRow(DBI_PathToRow p): base (p) { }
//OUTPUT-MIDDLE-FUNCTIONS namespace Dalsavik.TelvaLix.Database;dsMBRELPATH
////START-TABLE-MIDDLE-FUNCTIONS
			}
//OUTPUT-NEW-LINE-PREFIX namespace Dalsavik.TelvaLix.Database;dsMBRELPATH
////END-TABLE-LINKAGE
		}

	}
}
