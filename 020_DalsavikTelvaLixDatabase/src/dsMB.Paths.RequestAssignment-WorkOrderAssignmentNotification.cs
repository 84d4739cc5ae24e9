/*
 * Builds typed, navigable path objects over four tables of the dsMB schema (RequestAssignment,
 * WorkOrderStateHistory, WorkOrderState and WorkOrderAssignmentNotification) on top of the DBI
 * path library. A row path class stands for reaching a row of one table. Its nested FAccessor
 * turns each column into a PathToField, or into a typed link path when the column references
 * another table. It caches each result on the row path, so repeated lookups yield the same object.
 * The link classes stand for a referencing column: their F forwards to the accessor of the
 * referenced row path, which their NewPathToRow override creates with the right type, so callers
 * can chain steps such as history.F.WorkOrderStateID.F.Code. The LinkTo classes go the other way,
 * wrapping a path carried through a referencing path to the target table's Id column.
 */
namespace Dalsavik.TelvaLix.Database {
	public partial class dsMB : Dalsavik.Libraries.DBAccess.XAFDataSet {
		public partial class PathClass {
			#region Helper classes
			public partial class PathToRequestAssignmentRow : Dalsavik.Libraries.DBILibrary.DBI_PathToRow {
				/// <summary>
				/// Builds a row path from a table and a column list;
				/// PathToRequestAssignmentLink.NewPathToRow uses this form to produce its
				/// referenced row.
				/// </summary>
				internal PathToRequestAssignmentRow(Dalsavik.Libraries.DBILibrary.DBI_Table t, Dalsavik.Libraries.DBILibrary.DBI_Column[] cols) : base(t, cols) { }
				/// <summary>
				/// Builds a row path rooted at the table alone, with no column list.
				/// </summary>
				internal PathToRequestAssignmentRow(Dalsavik.Libraries.DBILibrary.DBI_Table t) : base(t) { }
				/// <summary>
				/// Wraps an existing row path, as LinkToRequestAssignment does with the path
				/// returned by PathThroughLinkage.
				/// </summary>
				internal PathToRequestAssignmentRow(Dalsavik.Libraries.DBILibrary.DBI_PathToRow p) : base(p) { }
				/// <summary>
				/// Exposes the RequestAssignment columns as path properties. It keeps no cache of
				/// its own: every created path is stored on the row path it wraps, so two accessors
				/// over one row path hand out the same objects.
				/// </summary>
				[Dalsavik.Libraries.Translation.Invariant]
				public class FAccessor {
					/// <summary>
					/// The row path every property starts from and caches into; the constructor
					/// does not check it, so a null here makes each property throw
					/// NullReferenceException on first use.
					/// </summary>
					readonly dsMB.PathClass.PathToRequestAssignmentRow _BasePath;
					public FAccessor(dsMB.PathClass.PathToRequestAssignmentRow basePath) {
						_BasePath = basePath;
					}
					/// <summary>
					/// Created on first read and stored on the row path; later reads through any
					/// accessor over the same row path return that instance. The new path is rooted
					/// at the row path and names the schema's Id column.
					/// </summary>
					public dsMB.PathClass.PathToField Id {
						get {
							if (_BasePath._Id == null)
								_BasePath._Id = new dsMB.PathClass.PathToField(_BasePath, Schema.T.RequestAssignment.F.Id);
							return _BasePath._Id;
						}
					}
					/// <summary>
					/// A referencing column yields a typed link path rather than a plain field, so
					/// the caller can continue with .F into the RequestAssignee row; the same lazy
					/// caching applies.
					/// </summary>
					public dsMB.PathClass.PathToRequestAssigneeLink RequestAssigneeID {
						get {
							if (_BasePath._RequestAssigneeID == null)
								_BasePath._RequestAssigneeID = new dsMB.PathClass.PathToRequestAssigneeLink(_BasePath, Schema.T.RequestAssignment.F.RequestAssigneeID);
							return _BasePath._RequestAssigneeID;
						}
					}
					/// <summary>
					/// Same pattern for the Request reference: the link is built once per row path
					/// and then reused.
					/// </summary>
					public dsMB.PathClass.PathToRequestLink RequestID {
						get {
							if (_BasePath._RequestID == null)
								_BasePath._RequestID = new dsMB.PathClass.PathToRequestLink(_BasePath, Schema.T.RequestAssignment.F.RequestID);
							return _BasePath._RequestID;
						}
					}
					/// <summary>
					/// Plain column, so a PathToField, cached like the others.
					/// </summary>
					public dsMB.PathClass.PathToField LastNotificationDate {
						get {
							if (_BasePath._LastNotificationDate == null)
								_BasePath._LastNotificationDate = new dsMB.PathClass.PathToField(_BasePath, Schema.T.RequestAssignment.F.LastNotificationDate);
							return _BasePath._LastNotificationDate;
						}
					}
				}
			}
			/// <summary>
			/// Path along a column that references a RequestAssignment row, typed so that its F and
			/// PathToReferencedRow give RequestAssignment-specific members.
			/// </summary>
			[Dalsavik.Libraries.Translation.Invariant]
			public class PathToRequestAssignmentLink : Dalsavik.Libraries.DBILibrary.DBI_Path {
				/// <summary>
				/// Backing field for L, null until L is first read.
				/// </summary>
				LAccessor _L;
				/// <summary>
				/// Creates the LAccessor over this link on first read and returns the same instance
				/// afterwards.
				/// </summary>
				public dsMB.PathClass.LAccessor L {
					get {
						if (_L == null)
							_L = new LAccessor(this);
						return _L;
					}
				}
				/// <summary>
				/// Forwards to the referenced row path's accessor, so link.F.Id and
				/// link.PathToReferencedRow.F.Id return one shared cached object.
				/// </summary>
				public dsMB.PathClass.PathToRequestAssignmentRow.FAccessor F => PathToReferencedRow.F;
				/// <summary>
				/// Narrows the base result to the typed row path. The cast holds while the base
				/// hands back the row built by NewPathToRow below; a row of any other type would
				/// throw InvalidCastException here.
				/// </summary>
				public dsMB.PathClass.PathToRequestAssignmentRow PathToReferencedRow {
					get {
						return (dsMB.PathClass.PathToRequestAssignmentRow)base.PathToReferencedRow;
					}
				}
				/// <summary>
				/// The link starts at rootPath and follows column c; both go straight to the base.
				/// </summary>
				internal PathToRequestAssignmentLink(Dalsavik.Libraries.DBILibrary.DBI_PathToRow rootPath, Dalsavik.Libraries.DBILibrary.DBI_Column c) : base(rootPath, c) { }
				/// <summary>
				/// Factory for the referenced row path, returning the type that the cast in
				/// PathToReferencedRow expects.
				/// </summary>
				protected override Dalsavik.Libraries.DBILibrary.DBI_PathToRow NewPathToRow(Dalsavik.Libraries.DBILibrary.DBI_Table rootTableSchema, Dalsavik.Libraries.DBILibrary.DBI_Column[] columns) {
					return new dsMB.PathClass.PathToRequestAssignmentRow(rootTableSchema, columns);
				}
			}
			/// <summary>
			/// Gives the reverse step: from a path that references RequestAssignment to a typed row
			/// path of that table.
			/// </summary>
			public class LinkToRequestAssignment {
				public readonly dsMB.PathClass.PathToRequestAssignmentRow Id;
				/// <summary>
				/// PathThroughLinkage carries referencing_path through to the RequestAssignment Id
				/// column, and the copy constructor wraps the result as a typed row path; Id is set
				/// once here and never changes.
				/// </summary>
				public LinkToRequestAssignment(Dalsavik.Libraries.DBILibrary.DBI_Path referencing_path) {
					Id = new dsMB.PathClass.PathToRequestAssignmentRow(referencing_path.PathThroughLinkage(Schema.T.RequestAssignment.F.Id));
				}
			}
			/// <summary>
			/// Typed row path over WorkOrderStateHistory, with its own per-column cache fields and
			/// a lazily built F accessor.
			/// </summary>
			[Dalsavik.Libraries.Translation.Invariant]
			public class PathToWorkOrderStateHistoryRow : Dalsavik.Libraries.DBILibrary.DBI_PathToRow {
				/// <summary>
				/// Same three ways to build a row path as for RequestAssignment: table plus columns
				/// (used by PathToWorkOrderStateHistoryLink.NewPathToRow), table alone, or an
				/// existing row path (used by LinkToWorkOrderStateHistory).
				/// </summary>
				internal PathToWorkOrderStateHistoryRow(Dalsavik.Libraries.DBILibrary.DBI_Table t, Dalsavik.Libraries.DBILibrary.DBI_Column[] cols) : base(t, cols) { }
				internal PathToWorkOrderStateHistoryRow(Dalsavik.Libraries.DBILibrary.DBI_Table t) : base(t) { }
				internal PathToWorkOrderStateHistoryRow(Dalsavik.Libraries.DBILibrary.DBI_PathToRow p) : base(p) { }
				/// <summary>
				/// Column accessor for WorkOrderStateHistory; four of its nine columns reference
				/// other tables and return link paths, and the other five return PathToField.
				/// </summary>
				[Dalsavik.Libraries.Translation.Invariant]
				public class FAccessor {
					readonly dsMB.PathClass.PathToWorkOrderStateHistoryRow _BasePath;
					public FAccessor(dsMB.PathClass.PathToWorkOrderStateHistoryRow basePath) {
						_BasePath = basePath;
					}
					/// <summary>
					/// The first read builds the Id path from this row path and the schema column;
					/// later reads return the cached one.
					/// </summary>
					public dsMB.PathClass.PathToField Id {
						get {
							if (_BasePath._Id == null)
								_BasePath._Id = new dsMB.PathClass.PathToField(_BasePath, Schema.T.WorkOrderStateHistory.F.Id);
							return _BasePath._Id;
						}
					}
					/// <summary>
					/// Returns a PathToWorkOrderLink so a history path can go on to its work
					/// order's columns.
					/// </summary>
					public dsMB.PathClass.PathToWorkOrderLink WorkOrderID {
						get {
							if (_BasePath._WorkOrderID == null)
								_BasePath._WorkOrderID = new dsMB.PathClass.PathToWorkOrderLink(_BasePath, Schema.T.WorkOrderStateHistory.F.WorkOrderID);
							return _BasePath._WorkOrderID;
						}
					}
					public dsMB.PathClass.PathToField EffectiveDate {
						get {
							if (_BasePath._EffectiveDate == null)
								_BasePath._EffectiveDate = new dsMB.PathClass.PathToField(_BasePath, Schema.T.WorkOrderStateHistory.F.EffectiveDate);
							return _BasePath._EffectiveDate;
						}
					}
					public dsMB.PathClass.PathToField EntryDate {
						get {
							if (_BasePath._EntryDate == null)
								_BasePath._EntryDate = new dsMB.PathClass.PathToField(_BasePath, Schema.T.WorkOrderStateHistory.F.EntryDate);
							return _BasePath._EntryDate;
						}
					}
					/// <summary>
					/// The user reference, as a link path cached in _UserID.
					/// </summary>
					public dsMB.PathClass.PathToUserLink UserID {
						get {
							if (_BasePath._UserID == null)
								_BasePath._UserID = new dsMB.PathClass.PathToUserLink(_BasePath, Schema.T.WorkOrderStateHistory.F.UserID);
							return _BasePath._UserID;
						}
					}
					public dsMB.PathClass.PathToField EffectiveDateReadonly {
						get {
							if (_BasePath._EffectiveDateReadonly == null)
								_BasePath._EffectiveDateReadonly = new dsMB.PathClass.PathToField(_BasePath, Schema.T.WorkOrderStateHistory.F.EffectiveDateReadonly);
							return _BasePath._EffectiveDateReadonly;
						}
					}
					/// <summary>
					/// Links to WorkOrderState, whose accessor is defined below. A chain
					/// history.F.WorkOrderStateID.F.Code builds this link once, then builds Code
					/// once on the link's referenced row path; repeating the chain creates nothing
					/// new.
					/// </summary>
					public dsMB.PathClass.PathToWorkOrderStateLink WorkOrderStateID {
						get {
							if (_BasePath._WorkOrderStateID == null)
								_BasePath._WorkOrderStateID = new dsMB.PathClass.PathToWorkOrderStateLink(_BasePath, Schema.T.WorkOrderStateHistory.F.WorkOrderStateID);
							return _BasePath._WorkOrderStateID;
						}
					}
					/// <summary>
					/// Link to the history status table, cached in the matching field.
					/// </summary>
					public dsMB.PathClass.PathToWorkOrderStateHistoryStatusLink WorkOrderStateHistoryStatusID {
						get {
							if (_BasePath._WorkOrderStateHistoryStatusID == null)
								_BasePath._WorkOrderStateHistoryStatusID = new dsMB.PathClass.PathToWorkOrderStateHistoryStatusLink(_BasePath, Schema.T.WorkOrderStateHistory.F.WorkOrderStateHistoryStatusID);
							return _BasePath._WorkOrderStateHistoryStatusID;
						}
					}
					public dsMB.PathClass.PathToField Comment {
						get {
							if (_BasePath._Comment == null)
								_BasePath._Comment = new dsMB.PathClass.PathToField(_BasePath, Schema.T.WorkOrderStateHistory.F.Comment);
							return _BasePath._Comment;
						}
					}
				}
				/// <summary>
				/// Cache for F; null until F is first read.
				/// </summary>
				FAccessor _F;
				/// <summary>
				/// One cache field per accessor property, each typed as the path that property
				/// returns. They start null and are filled on first read by FAccessor; nothing in
				/// this class resets them, so a row path keeps its column paths for its lifetime.
				/// </summary>
				PathToField _Id;
				PathToWorkOrderLink _WorkOrderID;
				PathToField _EffectiveDate;
				PathToField _EntryDate;
				PathToUserLink _UserID;
				PathToField _EffectiveDateReadonly;
				PathToWorkOrderStateLink _WorkOrderStateID;
				PathToWorkOrderStateHistoryStatusLink _WorkOrderStateHistoryStatusID;
				PathToField _Comment;
				/// <summary>
				/// Builds the accessor over this row path on first read. Because the accessor
				/// caches into the fields above, even a second FAccessor created directly would
				/// share those paths.
				/// </summary>
				public dsMB.PathClass.PathToWorkOrderStateHistoryRow.FAccessor F {
					get {
						if (_F == null)
							_F = new dsMB.PathClass.PathToWorkOrderStateHistoryRow.FAccessor(this);
						return _F;
					}
				}
			}
			/// <summary>
			/// Link path into WorkOrderStateHistory, built the same way as
			/// PathToRequestAssignmentLink.
			/// </summary>
			[Dalsavik.Libraries.Translation.Invariant]
			public class PathToWorkOrderStateHistoryLink : Dalsavik.Libraries.DBILibrary.DBI_Path {
				LAccessor _L;
				public dsMB.PathClass.LAccessor L {
					get {
						if (_L == null)
							_L = new LAccessor(this);
						return _L;
					}
				}
				/// <summary>
				/// F goes through the referenced row path, so it shares that row path's cached
				/// accessor and column paths.
				/// </summary>
				public dsMB.PathClass.PathToWorkOrderStateHistoryRow.FAccessor F => PathToReferencedRow.F;
				/// <summary>
				/// The cast relies on NewPathToRow returning a PathToWorkOrderStateHistoryRow.
				/// </summary>
				public dsMB.PathClass.PathToWorkOrderStateHistoryRow PathToReferencedRow {
					get {
						return (dsMB.PathClass.PathToWorkOrderStateHistoryRow)base.PathToReferencedRow;
					}
				}
				internal PathToWorkOrderStateHistoryLink(Dalsavik.Libraries.DBILibrary.DBI_PathToRow rootPath, Dalsavik.Libraries.DBILibrary.DBI_Column c) : base(rootPath, c) { }
				/// <summary>
				/// Supplies the typed row path for the referenced side of this link.
				/// </summary>
				protected override Dalsavik.Libraries.DBILibrary.DBI_PathToRow NewPathToRow(Dalsavik.Libraries.DBILibrary.DBI_Table rootTableSchema, Dalsavik.Libraries.DBILibrary.DBI_Column[] columns) {
					return new dsMB.PathClass.PathToWorkOrderStateHistoryRow(rootTableSchema, columns);
				}
			}
			public class LinkToWorkOrderStateHistory {
				public readonly dsMB.PathClass.PathToWorkOrderStateHistoryRow Id;
				/// <summary>
				/// Carries referencing_path through to the WorkOrderStateHistory Id column and
				/// wraps the result as a typed row path.
				/// </summary>
				public LinkToWorkOrderStateHistory(Dalsavik.Libraries.DBILibrary.DBI_Path referencing_path) {
					Id = new dsMB.PathClass.PathToWorkOrderStateHistoryRow(referencing_path.PathThroughLinkage(Schema.T.WorkOrderStateHistory.F.Id));
				}
			}
			/// <summary>
			/// Typed row path over WorkOrderState; all its columns are plain fields, so navigation
			/// through F stops at this table.
			/// </summary>
			[Dalsavik.Libraries.Translation.Invariant]
			public class PathToWorkOrderStateRow : Dalsavik.Libraries.DBILibrary.DBI_PathToRow {
				internal PathToWorkOrderStateRow(Dalsavik.Libraries.DBILibrary.DBI_Table t, Dalsavik.Libraries.DBILibrary.DBI_Column[] cols) : base(t, cols) { }
				internal PathToWorkOrderStateRow(Dalsavik.Libraries.DBILibrary.DBI_Table t) : base(t) { }
				internal PathToWorkOrderStateRow(Dalsavik.Libraries.DBILibrary.DBI_PathToRow p) : base(p) { }
				/// <summary>
				/// Accessor for the nineteen WorkOrderState columns; every property returns a
				/// PathToField and none returns a link.
				/// </summary>
				[Dalsavik.Libraries.Translation.Invariant]
				public class FAccessor {
					readonly dsMB.PathClass.PathToWorkOrderStateRow _BasePath;
					public FAccessor(dsMB.PathClass.PathToWorkOrderStateRow basePath) {
						_BasePath = basePath;
					}
					/// <summary>
					/// Same lazy pattern: check the cache field, build from this row path and the
					/// schema column if it is null, then return the cached value.
					/// </summary>
					public dsMB.PathClass.PathToField Id {
						get {
							if (_BasePath._Id == null)
								_BasePath._Id = new dsMB.PathClass.PathToField(_BasePath, Schema.T.WorkOrderState.F.Id);
							return _BasePath._Id;
						}
					}
					public dsMB.PathClass.PathToField Code {
						get {
							if (_BasePath._Code == null)
								_BasePath._Code = new dsMB.PathClass.PathToField(_BasePath, Schema.T.WorkOrderState.F.Code);
							return _BasePath._Code;
						}
					}
					public dsMB.PathClass.PathToField FilterAsDraft {
						get {
							if (_BasePath._FilterAsDraft == null)
								_BasePath._FilterAsDraft = new dsMB.PathClass.PathToField(_BasePath, Schema.T.WorkOrderState.F.FilterAsDraft);
							return _BasePath._FilterAsDraft;
						}
					}
					public dsMB.PathClass.PathToField FilterAsClosed {
						get {
							if (_BasePath._FilterAsClosed == null)
								_BasePath._FilterAsClosed = new dsMB.PathClass.PathToField(_BasePath, Schema.T.WorkOrderState.F.FilterAsClosed);
							return _BasePath._FilterAsClosed;
						}
					}
					public dsMB.PathClass.PathToField FilterAsVoid {
						get {
							if (_BasePath._FilterAsVoid == null)
								_BasePath._FilterAsVoid = new dsMB.PathClass.PathToField(_BasePath, Schema.T.WorkOrderState.F.FilterAsVoid);
							return _BasePath._FilterAsVoid;
						}
					}
					public dsMB.PathClass.PathToField Hidden {
						get {
							if (_BasePath._Hidden == null)
								_BasePath._Hidden = new dsMB.PathClass.PathToField(_BasePath, Schema.T.WorkOrderState.F.Hidden);
							return _BasePath._Hidden;
						}
					}
					public dsMB.PathClass.PathToField Desc {
						get {
							if (_BasePath._Desc == null)
								_BasePath._Desc = new dsMB.PathClass.PathToField(_BasePath, Schema.T.WorkOrderState.F.Desc);
							return _BasePath._Desc;
						}
					}
					public dsMB.PathClass.PathToField Comment {
						get {
							if (_BasePath._Comment == null)
								_BasePath._Comment = new dsMB.PathClass.PathToField(_BasePath, Schema.T.WorkOrderState.F.Comment);
							return _BasePath._Comment;
						}
					}
					public dsMB.PathClass.PathToField DemandCountsActive {
						get {
							if (_BasePath._DemandCountsActive == null)
								_BasePath._DemandCountsActive = new dsMB.PathClass.PathToField(_BasePath, Schema.T.WorkOrderState.F.DemandCountsActive);
							return _BasePath._DemandCountsActive;
						}
					}
					public dsMB.PathClass.PathToField TemporaryStorageActive {
						get {
							if (_BasePath._TemporaryStorageActive == null)
								_BasePath._TemporaryStorageActive = new dsMB.PathClass.PathToField(_BasePath, Schema.T.WorkOrderState.F.TemporaryStorageActive);
							return _BasePath._TemporaryStorageActive;
						}
					}
					public dsMB.PathClass.PathToField CanModifyDemands {
						get {
							if (_BasePath._CanModifyDemands == null)
								_BasePath._CanModifyDemands = new dsMB.PathClass.PathToField(_BasePath, Schema.T.WorkOrderState.F.CanModifyDemands);
							return _BasePath._CanModifyDemands;
						}
					}
					public dsMB.PathClass.PathToField CanModifyActuals {
						get {
							if (_BasePath._CanModifyActuals == null)
								_BasePath._CanModifyActuals = new dsMB.PathClass.PathToField(_BasePath, Schema.T.WorkOrderState.F.CanModifyActuals);
							return _BasePath._CanModifyActuals;
						}
					}
					public dsMB.PathClass.PathToField CanModifyPOLines {
						get {
							if (_BasePath._CanModifyPOLines == null)
								_BasePath._CanModifyPOLines = new dsMB.PathClass.PathToField(_BasePath, Schema.T.WorkOrderState.F.CanModifyPOLines);
							return _BasePath._CanModifyPOLines;
						}
					}
					public dsMB.PathClass.PathToField CanModifyChargebacks {
						get {
							if (_BasePath._CanModifyChargebacks == null)
								_BasePath._CanModifyChargebacks = new dsMB.PathClass.PathToField(_BasePath, Schema.T.WorkOrderState.F.CanModifyChargebacks);
							return _BasePath._CanModifyChargebacks;
						}
					}
					public dsMB.PathClass.PathToField CanModifyChargebackLines {
						get {
							if (_BasePath._CanModifyChargebackLines == null)
								_BasePath._CanModifyChargebackLines = new dsMB.PathClass.PathToField(_BasePath, Schema.T.WorkOrderState.F.CanModifyChargebackLines);
							return _BasePath._CanModifyChargebackLines;
						}
					}
					public dsMB.PathClass.PathToField CanModifyDefinitionFields {
						get {
							if (_BasePath._CanModifyDefinitionFields == null)
								_BasePath._CanModifyDefinitionFields = new dsMB.PathClass.PathToField(_BasePath, Schema.T.WorkOrderState.F.CanModifyDefinitionFields);
							return _BasePath._CanModifyDefinitionFields;
						}
					}
					public dsMB.PathClass.PathToField CanModifyOperationalFields {
						get {
							if (_BasePath._CanModifyOperationalFields == null)
								_BasePath._CanModifyOperationalFields = new dsMB.PathClass.PathToField(_BasePath, Schema.T.WorkOrderState.F.CanModifyOperationalFields);
							return _BasePath._CanModifyOperationalFields;
						}
					}
					public dsMB.PathClass.PathToField AffectsFuturePMGeneration {
						get {
							if (_BasePath._AffectsFuturePMGeneration == null)
								_BasePath._AffectsFuturePMGeneration = new dsMB.PathClass.PathToField(_BasePath, Schema.T.WorkOrderState.F.AffectsFuturePMGeneration);
							return _BasePath._AffectsFuturePMGeneration;
						}
					}
					public dsMB.PathClass.PathToField FilterAsOpen {
						get {
							if (_BasePath._FilterAsOpen == null)
								_BasePath._FilterAsOpen = new dsMB.PathClass.PathToField(_BasePath, Schema.T.WorkOrderState.F.FilterAsOpen);
							return _BasePath._FilterAsOpen;
						}
					}
				}
				/// <summary>
				/// Cache for F.
				/// </summary>
				FAccessor _F;
				/// <summary>
				/// Nineteen PathToField caches, one per accessor property, each filled on first
				/// read.
				/// </summary>
				PathToField _Id;
				PathToField _Code;
				PathToField _FilterAsDraft;
				PathToField _FilterAsClosed;
				PathToField _FilterAsVoid;
				PathToField _Hidden;
				PathToField _Desc;
				PathToField _Comment;
				PathToField _DemandCountsActive;
				PathToField _TemporaryStorageActive;
				PathToField _CanModifyDemands;
				PathToField _CanModifyActuals;
				PathToField _CanModifyPOLines;
				PathToField _CanModifyChargebacks;
				PathToField _CanModifyChargebackLines;
				PathToField _CanModifyDefinitionFields;
				PathToField _CanModifyOperationalFields;
				PathToField _AffectsFuturePMGeneration;
				PathToField _FilterAsOpen;
				/// <summary>
				/// Lazily creates the WorkOrderState accessor bound to this row path.
				/// </summary>
				public dsMB.PathClass.PathToWorkOrderStateRow.FAccessor F {
					get {
						if (_F == null)
							_F = new dsMB.PathClass.PathToWorkOrderStateRow.FAccessor(this);
						return _F;
					}
				}
			}
			/// <summary>
			/// Link path into WorkOrderState; PathToWorkOrderStateHistoryRow.F.WorkOrderStateID
			/// returns this type.
			/// </summary>
			[Dalsavik.Libraries.Translation.Invariant]
			public class PathToWorkOrderStateLink : Dalsavik.Libraries.DBILibrary.DBI_Path {
				LAccessor _L;
				public dsMB.PathClass.LAccessor L {
					get {
						if (_L == null)
							_L = new LAccessor(this);
						return _L;
					}
				}
				/// <summary>
				/// Forwards to the referenced row path's accessor, sharing its caches.
				/// </summary>
				public dsMB.PathClass.PathToWorkOrderStateRow.FAccessor F => PathToReferencedRow.F;
				public dsMB.PathClass.PathToWorkOrderStateRow PathToReferencedRow {
					get {
						return (dsMB.PathClass.PathToWorkOrderStateRow)base.PathToReferencedRow;
					}
				}
				internal PathToWorkOrderStateLink(Dalsavik.Libraries.DBILibrary.DBI_PathToRow rootPath, Dalsavik.Libraries.DBILibrary.DBI_Column c) : base(rootPath, c) { }
				/// <summary>
				/// Returns the WorkOrderState row path that the cast in PathToReferencedRow
				/// expects.
				/// </summary>
				protected override Dalsavik.Libraries.DBILibrary.DBI_PathToRow NewPathToRow(Dalsavik.Libraries.DBILibrary.DBI_Table rootTableSchema, Dalsavik.Libraries.DBILibrary.DBI_Column[] columns) {
					return new dsMB.PathClass.PathToWorkOrderStateRow(rootTableSchema, columns);
				}
			}
			/// <summary>
			/// Reverse step into WorkOrderState from a referencing path.
			/// </summary>
			public class LinkToWorkOrderState {
				public readonly dsMB.PathClass.PathToWorkOrderStateRow Id;
				public LinkToWorkOrderState(Dalsavik.Libraries.DBILibrary.DBI_Path referencing_path) {
					// Passes the WorkOrderState Id column to PathThroughLinkage and wraps the
					// result.
					Id = new dsMB.PathClass.PathToWorkOrderStateRow(referencing_path.PathThroughLinkage(Schema.T.WorkOrderState.F.Id));
				}
			}
			/// <summary>
			/// Typed row path over WorkOrderAssignmentNotification, shaped like the
			/// RequestAssignment row path: an Id, two references and a LastNotificationDate.
			/// </summary>
			[Dalsavik.Libraries.Translation.Invariant]
			public class PathToWorkOrderAssignmentNotificationRow : Dalsavik.Libraries.DBILibrary.DBI_PathToRow {
				internal PathToWorkOrderAssignmentNotificationRow(Dalsavik.Libraries.DBILibrary.DBI_Table t, Dalsavik.Libraries.DBILibrary.DBI_Column[] cols) : base(t, cols) { }
				internal PathToWorkOrderAssignmentNotificationRow(Dalsavik.Libraries.DBILibrary.DBI_Table t) : base(t) { }
				internal PathToWorkOrderAssignmentNotificationRow(Dalsavik.Libraries.DBILibrary.DBI_PathToRow p) : base(p) { }
				/// <summary>
				/// Column accessor; the two references return link paths into the work order
				/// assignee and work order tables.
				/// </summary>
				[Dalsavik.Libraries.Translation.Invariant]
				public class FAccessor {
					readonly dsMB.PathClass.PathToWorkOrderAssignmentNotificationRow _BasePath;
					public FAccessor(dsMB.PathClass.PathToWorkOrderAssignmentNotificationRow basePath) {
						_BasePath = basePath;
					}
					public dsMB.PathClass.PathToField Id {
						get {
							if (_BasePath._Id == null)
								_BasePath._Id = new dsMB.PathClass.PathToField(_BasePath, Schema.T.WorkOrderAssignmentNotification.F.Id);
							return _BasePath._Id;
						}
					}
					/// <summary>
					/// Link path toward the WorkOrderAssignee row, cached in _WorkOrderAssigneeID.
					/// </summary>
					public dsMB.PathClass.PathToWorkOrderAssigneeLink WorkOrderAssigneeID {
						get {
							if (_BasePath._WorkOrderAssigneeID == null)
								_BasePath._WorkOrderAssigneeID = new dsMB.PathClass.PathToWorkOrderAssigneeLink(_BasePath, Schema.T.WorkOrderAssignmentNotification.F.WorkOrderAssigneeID);
							return _BasePath._WorkOrderAssigneeID;
						}
					}
					/// <summary>
					/// Same PathToWorkOrderLink type as on the history row, but cached on this row
					/// path, so the two never share an instance.
					/// </summary>
					public dsMB.PathClass.PathToWorkOrderLink WorkOrderID {
						get {
							if (_BasePath._WorkOrderID == null)
								_BasePath._WorkOrderID = new dsMB.PathClass.PathToWorkOrderLink(_BasePath, Schema.T.WorkOrderAssignmentNotification.F.WorkOrderID);
							return _BasePath._WorkOrderID;
						}
					}
					public dsMB.PathClass.PathToField LastNotificationDate {
						get {
							if (_BasePath._LastNotificationDate == null)
								_BasePath._LastNotificationDate = new dsMB.PathClass.PathToField(_BasePath, Schema.T.WorkOrderAssignmentNotification.F.LastNotificationDate);
							return _BasePath._LastNotificationDate;
						}
					}
				}
				/// <summary>
				/// Cache for F.
				/// </summary>
				FAccessor _F;
				/// <summary>
				/// Four caches, one per accessor property, each typed as that property's return
				/// value.
				/// </summary>
				PathToField _Id;
				PathToWorkOrderAssigneeLink _WorkOrderAssigneeID;
				PathToWorkOrderLink _WorkOrderID;
				PathToField _LastNotificationDate;
				/// <summary>
				/// Creates the accessor over this row path on first read and reuses it.
				/// </summary>
				public dsMB.PathClass.PathToWorkOrderAssignmentNotificationRow.FAccessor F {
					get {
						if (_F == null)
							_F = new dsMB.PathClass.PathToWorkOrderAssignmentNotificationRow.FAccessor(this);
						return _F;
					}
				}
			}
			#endregion // Helper classes
		}
	}
}
