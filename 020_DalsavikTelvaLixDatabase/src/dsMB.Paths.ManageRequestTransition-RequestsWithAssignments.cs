/*
 * Defines typed query-path builders for five tables of the dsMB schema: ManageRequestTransition,
 * AccessCode, EmailRequest, RequestAssigneeProspect and RequestsWithAssignments. Each table gets a
 * row path class whose F accessor hands out one lazily built path object per column. Each table
 * also gets a link path class that follows a link column into that table and forwards F to the row
 * it reaches. Four of the tables also get a LinkTo class that builds row paths from a referencing
 * path through linkage on a column. Column paths are cached in private fields of the row path, and
 * link-typed columns return link paths, so a caller can chain F from one table to the next.
 */
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.DBAccess; // DataSet
using Dalsavik.Libraries.Translation; // for Invariant 
// Warning: This is Generated Source 

namespace Dalsavik.TelvaLix.Database {
	#region dsMB
	/// <summary>
	///		Represents a strong typed in-memory cache of data.
	/// </summary>
	public partial class dsMB {
		#region PathClass
		public partial class PathClass {
			#region PathToManageRequestTransitionRow
			/// <summary>
			/// Path that ends at a ManageRequestTransition row. Of its five columns, four come back
			/// from F as link paths rather than plain fields. RequestStateID and
			/// ChangeToRequestStateID both lead to RequestState rows, WorkOrderStateID leads to
			/// WorkOrderState, and CommentToRequestorUserMessageKeyID leads to UserMessageKey.
			/// </summary>
			[Invariant]
			public class PathToManageRequestTransitionRow : DBI_PathToRow {
				#region F
				/// <summary>
				/// Stays null until F is first read, then holds the single accessor for this path,
				/// so every later read of F returns that same object.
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
				/// Per-column caches written by FAccessor, not by this class. Each stays null until
				/// its property is first read, then holds the one path object for that column on
				/// this row path. They live on the row path, so they last as long as it does.
				/// </summary>
				private PathToField _Id;
				private PathToRequestStateLink _RequestStateID;
				private PathToWorkOrderStateLink _WorkOrderStateID;
				private PathToRequestStateLink _ChangeToRequestStateID;
				private PathToUserMessageKeyLink _CommentToRequestorUserMessageKeyID;
				#endregion
	
				#region Constructor
				/// <summary>
				/// Three overloads forward to DBI_PathToRow: one from a table plus a column array
				/// (the form NewPathToRow in the link class uses), one from a table alone, and one
				/// from an existing row path.
				/// </summary>
				internal PathToManageRequestTransitionRow(DBI_Table t, DBI_Column[] cols) : base(t, cols) {
				}
				internal PathToManageRequestTransitionRow(DBI_Table t) : base(t) {
				}
				internal PathToManageRequestTransitionRow(DBI_PathToRow p) : base(p) {
				}
				#endregion			
				#region FAccessor
				/// <summary>
				/// Column lookup surface for one row path. It holds no caches of its own. Each
				/// built path is stored in the owning row's private field, which a nested class may
				/// read and write, so repeated reads of the same property return the same instance.
				/// </summary>
				[Invariant]
				public class FAccessor {
					public PathToField Id { 
						get {
							// Check, then build: the first read binds the Schema.T column
							// descriptor to _BasePath as parent, and later reads skip construction
							// and return the stored path.
							if (_BasePath._Id == null)
								_BasePath._Id = new PathToField(_BasePath, Schema.T.ManageRequestTransition.F.Id);
							return _BasePath._Id;
						}
					}
					/// <summary>
					/// Typed as a link rather than PathToField, so the caller can continue into the
					/// referenced RequestState row through its own F.
					/// </summary>
					public PathToRequestStateLink RequestStateID { 
						get {
							if (_BasePath._RequestStateID == null)
								_BasePath._RequestStateID = new PathToRequestStateLink(_BasePath, Schema.T.ManageRequestTransition.F.RequestStateID);
							return _BasePath._RequestStateID;
						}
					}
					public PathToWorkOrderStateLink WorkOrderStateID { 
						get {
							if (_BasePath._WorkOrderStateID == null)
								_BasePath._WorkOrderStateID = new PathToWorkOrderStateLink(_BasePath, Schema.T.ManageRequestTransition.F.WorkOrderStateID);
							return _BasePath._WorkOrderStateID;
						}
					}
					/// <summary>
					/// Targets the same table as RequestStateID but through a different column. It
					/// therefore gets its own cache field and its own link path, and the two are
					/// never interchangeable.
					/// </summary>
					public PathToRequestStateLink ChangeToRequestStateID { 
						get {
							if (_BasePath._ChangeToRequestStateID == null)
								_BasePath._ChangeToRequestStateID = new PathToRequestStateLink(_BasePath, Schema.T.ManageRequestTransition.F.ChangeToRequestStateID);
							return _BasePath._ChangeToRequestStateID;
						}
					}
					/// <summary>
					/// Link path into a UserMessageKey row, built and cached by the same null-check
					/// rule as the other columns.
					/// </summary>
					public PathToUserMessageKeyLink CommentToRequestorUserMessageKeyID { 
						get {
							if (_BasePath._CommentToRequestorUserMessageKeyID == null)
								_BasePath._CommentToRequestorUserMessageKeyID = new PathToUserMessageKeyLink(_BasePath, Schema.T.ManageRequestTransition.F.CommentToRequestorUserMessageKeyID);
							return _BasePath._CommentToRequestorUserMessageKeyID;
						}
					}

					/// <summary>
					/// Assigned once in the constructor; every property reads and fills caches on
					/// this row path, so an accessor always serves exactly one row.
					/// </summary>
					private readonly PathToManageRequestTransitionRow _BasePath;
					public FAccessor(PathToManageRequestTransitionRow basePath) {
						this._BasePath = basePath;
					}
				}
				#endregion
			}
			#endregion
			#region PathToManageRequestTransitionLink
			/// <summary>
			/// Path that follows one link column into a ManageRequestTransition row; the root path
			/// and column are given to the DBI_Path base at construction.
			/// </summary>
			[Invariant]
			public class PathToManageRequestTransitionLink : DBI_Path {				
				#region L
				/// <summary>
				/// Lazily created and cached on first read of L, following the same rule as F on
				/// the row classes.
				/// </summary>
				private LAccessor _L;
				public LAccessor L {
					get {
						if (_L == null)
							_L = new LAccessor(this); 
						return _L;
					}
				}
				#endregion
	
				/// <summary>
				/// Shortcut, so link.F.Id means the same as link.PathToReferencedRow.F.Id; each
				/// call goes through the cast below.
				/// </summary>
				public PathToManageRequestTransitionRow.FAccessor F { get {return PathToReferencedRow.F;}}
				/// <summary>
				/// Narrows the base class's referenced row to this table's row type. The explicit
				/// cast throws InvalidCastException if the base holds any other DBI_PathToRow
				/// subtype.
				/// </summary>
				public PathToManageRequestTransitionRow PathToReferencedRow { get { return (PathToManageRequestTransitionRow)base.PathToReferencedRow; } }
#region Constructor
				internal PathToManageRequestTransitionLink(DBI_PathToRow rootPath, DBI_Column c) : base(rootPath, c) {
				}

				/// <summary>
				/// Builds the typed row path for a table and column list; the cast in
				/// PathToReferencedRow succeeds only when the referenced row has this type.
				/// </summary>
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
					return new PathToManageRequestTransitionRow(rootTableSchema, columns);
				}
#endregion
			}
			#endregion		
			#region LinkToManageRequestTransition
			/// <summary>
			/// Holds a row path built from a path that references ManageRequestTransition, reached
			/// through linkage on this table's Id column. It is fixed at construction and exposed
			/// as a readonly field.
			/// </summary>
			public class LinkToManageRequestTransition {
				public readonly PathToManageRequestTransitionRow Id;
				public LinkToManageRequestTransition(DBI_Path referencing_path) {
					Id = new PathToManageRequestTransitionRow(referencing_path.PathThroughLinkage(Schema.T.ManageRequestTransition.F.Id));
				}
			}
			#endregion
			#region PathToAccessCodeRow
			/// <summary>
			/// Row path for AccessCode. All five of its columns are plain PathToField values, so
			/// none of its F properties lead into another table.
			/// </summary>
			[Invariant]
			public class PathToAccessCodeRow : DBI_PathToRow {
				#region F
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
				/// Lazily filled by FAccessor, one per column, under the same null-until-first-read
				/// rule as the other row paths here.
				/// </summary>
				private PathToField _Id;
				private PathToField _Code;
				private PathToField _Hidden;
				private PathToField _Desc;
				private PathToField _Comment;
				#endregion
	
				#region Constructor
				/// <summary>
				/// Same three base-forwarding overloads as the other row paths: table plus columns,
				/// table alone, or an existing row path.
				/// </summary>
				internal PathToAccessCodeRow(DBI_Table t, DBI_Column[] cols) : base(t, cols) {
				}
				internal PathToAccessCodeRow(DBI_Table t) : base(t) {
				}
				internal PathToAccessCodeRow(DBI_PathToRow p) : base(p) {
				}
				#endregion			
				#region FAccessor
				/// <summary>
				/// Same pattern as the other accessors: build on first read with _BasePath as
				/// parent, then reuse the stored path on every later read.
				/// </summary>
				[Invariant]
				public class FAccessor {
					public PathToField Id { 
						get {
							if (_BasePath._Id == null)
								_BasePath._Id = new PathToField(_BasePath, Schema.T.AccessCode.F.Id);
							return _BasePath._Id;
						}
					}
					public PathToField Code { 
						get {
							if (_BasePath._Code == null)
								_BasePath._Code = new PathToField(_BasePath, Schema.T.AccessCode.F.Code);
							return _BasePath._Code;
						}
					}
					public PathToField Hidden { 
						get {
							if (_BasePath._Hidden == null)
								_BasePath._Hidden = new PathToField(_BasePath, Schema.T.AccessCode.F.Hidden);
							return _BasePath._Hidden;
						}
					}
					public PathToField Desc { 
						get {
							if (_BasePath._Desc == null)
								_BasePath._Desc = new PathToField(_BasePath, Schema.T.AccessCode.F.Desc);
							return _BasePath._Desc;
						}
					}
					public PathToField Comment { 
						get {
							if (_BasePath._Comment == null)
								_BasePath._Comment = new PathToField(_BasePath, Schema.T.AccessCode.F.Comment);
							return _BasePath._Comment;
						}
					}

					private readonly PathToAccessCodeRow _BasePath;
					public FAccessor(PathToAccessCodeRow basePath) {
						this._BasePath = basePath;
					}
				}
				#endregion
			}
			#endregion
			#region PathToAccessCodeLink
			/// <summary>
			/// Path that follows a link column into an AccessCode row; F and PathToReferencedRow
			/// expose that row with its typed accessor.
			/// </summary>
			[Invariant]
			public class PathToAccessCodeLink : DBI_Path {				
				#region L
				private LAccessor _L;
				public LAccessor L {
					get {
						if (_L == null)
							_L = new LAccessor(this); 
						return _L;
					}
				}
				#endregion
	
				public PathToAccessCodeRow.FAccessor F { get {return PathToReferencedRow.F;}}
				/// <summary>
				/// The cast throws if the base's referenced row is not a PathToAccessCodeRow, which
				/// the NewPathToRow override below produces.
				/// </summary>
				public PathToAccessCodeRow PathToReferencedRow { get { return (PathToAccessCodeRow)base.PathToReferencedRow; } }
#region Constructor
				internal PathToAccessCodeLink(DBI_PathToRow rootPath, DBI_Column c) : base(rootPath, c) {
				}

				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
					return new PathToAccessCodeRow(rootTableSchema, columns);
				}
#endregion
			}
			#endregion		
			#region LinkToAccessCode
			/// <summary>
			/// Wraps the result of linkage on AccessCode.Id in a typed row path, created once in
			/// the constructor.
			/// </summary>
			public class LinkToAccessCode {
				public readonly PathToAccessCodeRow Id;
				public LinkToAccessCode(DBI_Path referencing_path) {
					Id = new PathToAccessCodeRow(referencing_path.PathThroughLinkage(Schema.T.AccessCode.F.Id));
				}
			}
			#endregion
			#region PathToEmailRequestRow
			/// <summary>
			/// Row path for EmailRequest with twelve columns. Only RequestID is a link column,
			/// leading into a Request row; the other eleven are plain fields.
			/// </summary>
			[Invariant]
			public class PathToEmailRequestRow : DBI_PathToRow {
				#region F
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
				/// One cache per column, each null until the matching FAccessor property is first
				/// read.
				/// </summary>
				private PathToField _Id;
				private PathToField _RequestorEmailAddress;
				private PathToField _RequestorEmailDisplayName;
				private PathToField _ProcessingState;
				private PathToField _Comment;
				private PathToField _ReceiveDate;
				private PathToField _ProcessedDate;
				private PathToField _MailHeader;
				private PathToField _MailMessage;
				private PathToRequestLink _RequestID;
				private PathToField _PreferredLanguage;
				private PathToField _Subject;
				#endregion
	
				#region Constructor
				internal PathToEmailRequestRow(DBI_Table t, DBI_Column[] cols) : base(t, cols) {
				}
				internal PathToEmailRequestRow(DBI_Table t) : base(t) {
				}
				internal PathToEmailRequestRow(DBI_PathToRow p) : base(p) {
				}
				#endregion			
				#region FAccessor
				[Invariant]
				public class FAccessor {
					public PathToField Id { 
						get {
							if (_BasePath._Id == null)
								_BasePath._Id = new PathToField(_BasePath, Schema.T.EmailRequest.F.Id);
							return _BasePath._Id;
						}
					}
					public PathToField RequestorEmailAddress { 
						get {
							if (_BasePath._RequestorEmailAddress == null)
								_BasePath._RequestorEmailAddress = new PathToField(_BasePath, Schema.T.EmailRequest.F.RequestorEmailAddress);
							return _BasePath._RequestorEmailAddress;
						}
					}
					public PathToField RequestorEmailDisplayName { 
						get {
							if (_BasePath._RequestorEmailDisplayName == null)
								_BasePath._RequestorEmailDisplayName = new PathToField(_BasePath, Schema.T.EmailRequest.F.RequestorEmailDisplayName);
							return _BasePath._RequestorEmailDisplayName;
						}
					}
					public PathToField ProcessingState { 
						get {
							if (_BasePath._ProcessingState == null)
								_BasePath._ProcessingState = new PathToField(_BasePath, Schema.T.EmailRequest.F.ProcessingState);
							return _BasePath._ProcessingState;
						}
					}
					public PathToField Comment { 
						get {
							if (_BasePath._Comment == null)
								_BasePath._Comment = new PathToField(_BasePath, Schema.T.EmailRequest.F.Comment);
							return _BasePath._Comment;
						}
					}
					public PathToField ReceiveDate { 
						get {
							if (_BasePath._ReceiveDate == null)
								_BasePath._ReceiveDate = new PathToField(_BasePath, Schema.T.EmailRequest.F.ReceiveDate);
							return _BasePath._ReceiveDate;
						}
					}
					public PathToField ProcessedDate { 
						get {
							if (_BasePath._ProcessedDate == null)
								_BasePath._ProcessedDate = new PathToField(_BasePath, Schema.T.EmailRequest.F.ProcessedDate);
							return _BasePath._ProcessedDate;
						}
					}
					public PathToField MailHeader { 
						get {
							if (_BasePath._MailHeader == null)
								_BasePath._MailHeader = new PathToField(_BasePath, Schema.T.EmailRequest.F.MailHeader);
							return _BasePath._MailHeader;
						}
					}
					public PathToField MailMessage { 
						get {
							if (_BasePath._MailMessage == null)
								_BasePath._MailMessage = new PathToField(_BasePath, Schema.T.EmailRequest.F.MailMessage);
							return _BasePath._MailMessage;
						}
					}
					/// <summary>
					/// Link-typed, so F on the result reaches Request columns from an email request
					/// row.
					/// </summary>
					public PathToRequestLink RequestID { 
						get {
							if (_BasePath._RequestID == null)
								_BasePath._RequestID = new PathToRequestLink(_BasePath, Schema.T.EmailRequest.F.RequestID);
							return _BasePath._RequestID;
						}
					}
					public PathToField PreferredLanguage { 
						get {
							if (_BasePath._PreferredLanguage == null)
								_BasePath._PreferredLanguage = new PathToField(_BasePath, Schema.T.EmailRequest.F.PreferredLanguage);
							return _BasePath._PreferredLanguage;
						}
					}
					public PathToField Subject { 
						get {
							if (_BasePath._Subject == null)
								_BasePath._Subject = new PathToField(_BasePath, Schema.T.EmailRequest.F.Subject);
							return _BasePath._Subject;
						}
					}

					private readonly PathToEmailRequestRow _BasePath;
					public FAccessor(PathToEmailRequestRow basePath) {
						this._BasePath = basePath;
					}
				}
				#endregion
			}
			#endregion
			#region PathToEmailRequestLink
			[Invariant]
			public class PathToEmailRequestLink : DBI_Path {				
				#region L
				private LAccessor _L;
				public LAccessor L {
					get {
						if (_L == null)
							_L = new LAccessor(this); 
						return _L;
					}
				}
				#endregion
	
				/// <summary>
				/// Forwards to the referenced row's accessor, so the same column caches are shared
				/// whether reached through the link or the row path.
				/// </summary>
				public PathToEmailRequestRow.FAccessor F { get {return PathToReferencedRow.F;}}
				public PathToEmailRequestRow PathToReferencedRow { get { return (PathToEmailRequestRow)base.PathToReferencedRow; } }
#region Constructor
				internal PathToEmailRequestLink(DBI_PathToRow rootPath, DBI_Column c) : base(rootPath, c) {
				}

				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
					return new PathToEmailRequestRow(rootTableSchema, columns);
				}
#endregion
			}
			#endregion		
			#region LinkToEmailRequest
			/// <summary>
			/// Unlike the other LinkTo classes here, this one exposes two row paths: one through
			/// linkage on Id and one through linkage on RequestID. Both are built in the
			/// constructor, so each instance makes two PathThroughLinkage calls even if only one
			/// result is read.
			/// </summary>
			public class LinkToEmailRequest {
				public readonly PathToEmailRequestRow Id;
				public readonly PathToEmailRequestRow RequestID;
				public LinkToEmailRequest(DBI_Path referencing_path) {
					Id = new PathToEmailRequestRow(referencing_path.PathThroughLinkage(Schema.T.EmailRequest.F.Id));
					RequestID = new PathToEmailRequestRow(referencing_path.PathThroughLinkage(Schema.T.EmailRequest.F.RequestID));
				}
			}
			#endregion
			#region PathToRequestAssigneeProspectRow
			/// <summary>
			/// Row path for RequestAssigneeProspect. RequestID and ContactID are link columns into
			/// Request and Contact rows, while Id and TableEnum are plain fields.
			/// </summary>
			[Invariant]
			public class PathToRequestAssigneeProspectRow : DBI_PathToRow {
				#region F
				private FAccessor _F;
				public FAccessor F {
					get {
						if (_F == null) {
							_F = new FAccessor(this); 
						}
						return _F;
					}
				}
				private PathToField _Id;
				private PathToField _TableEnum;
				private PathToRequestLink _RequestID;
				private PathToContactLink _ContactID;
				#endregion
	
				#region Constructor
				internal PathToRequestAssigneeProspectRow(DBI_Table t, DBI_Column[] cols) : base(t, cols) {
				}
				internal PathToRequestAssigneeProspectRow(DBI_Table t) : base(t) {
				}
				internal PathToRequestAssigneeProspectRow(DBI_PathToRow p) : base(p) {
				}
				#endregion			
				#region FAccessor
				[Invariant]
				public class FAccessor {
					public PathToField Id { 
						get {
							if (_BasePath._Id == null)
								_BasePath._Id = new PathToField(_BasePath, Schema.T.RequestAssigneeProspect.F.Id);
							return _BasePath._Id;
						}
					}
					public PathToField TableEnum { 
						get {
							if (_BasePath._TableEnum == null)
								_BasePath._TableEnum = new PathToField(_BasePath, Schema.T.RequestAssigneeProspect.F.TableEnum);
							return _BasePath._TableEnum;
						}
					}
					public PathToRequestLink RequestID { 
						get {
							if (_BasePath._RequestID == null)
								_BasePath._RequestID = new PathToRequestLink(_BasePath, Schema.T.RequestAssigneeProspect.F.RequestID);
							return _BasePath._RequestID;
						}
					}
					/// <summary>
					/// Link path into a Contact row, cached on first read like every other column
					/// here.
					/// </summary>
					public PathToContactLink ContactID { 
						get {
							if (_BasePath._ContactID == null)
								_BasePath._ContactID = new PathToContactLink(_BasePath, Schema.T.RequestAssigneeProspect.F.ContactID);
							return _BasePath._ContactID;
						}
					}

					private readonly PathToRequestAssigneeProspectRow _BasePath;
					public FAccessor(PathToRequestAssigneeProspectRow basePath) {
						this._BasePath = basePath;
					}
				}
				#endregion
			}
			#endregion
			#region PathToRequestAssigneeProspectLink
			/// <summary>
			/// Path that follows a link column into a RequestAssigneeProspect row, with L and F as
			/// on the other link classes.
			/// </summary>
			[Invariant]
			public class PathToRequestAssigneeProspectLink : DBI_Path {				
				#region L
				private LAccessor _L;
				public LAccessor L {
					get {
						if (_L == null)
							_L = new LAccessor(this); 
						return _L;
					}
				}
				#endregion
	
				public PathToRequestAssigneeProspectRow.FAccessor F { get {return PathToReferencedRow.F;}}
				public PathToRequestAssigneeProspectRow PathToReferencedRow { get { return (PathToRequestAssigneeProspectRow)base.PathToReferencedRow; } }
#region Constructor
				internal PathToRequestAssigneeProspectLink(DBI_PathToRow rootPath, DBI_Column c) : base(rootPath, c) {
				}

				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
					return new PathToRequestAssigneeProspectRow(rootTableSchema, columns);
				}
#endregion
			}
			#endregion		
			#region LinkToRequestAssigneeProspect
			/// <summary>
			/// Builds, once, a row path reached through linkage on RequestAssigneeProspect.Id from
			/// the given referencing path.
			/// </summary>
			public class LinkToRequestAssigneeProspect {
				public readonly PathToRequestAssigneeProspectRow Id;
				public LinkToRequestAssigneeProspect(DBI_Path referencing_path) {
					Id = new PathToRequestAssigneeProspectRow(referencing_path.PathThroughLinkage(Schema.T.RequestAssigneeProspect.F.Id));
				}
			}
			#endregion
			#region PathToRequestsWithAssignmentsRow
			/// <summary>
			/// Row path for RequestsWithAssignments. Both of its columns other than Id are link
			/// columns, one into Request and one into RequestAssignment, so through F this row
			/// mainly serves as a bridge between those two tables.
			/// </summary>
			[Invariant]
			public class PathToRequestsWithAssignmentsRow : DBI_PathToRow {
				#region F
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
				/// Column caches filled by FAccessor on first read; each holds one path bound to
				/// this row path.
				/// </summary>
				private PathToField _Id;
				private PathToRequestLink _RequestID;
				private PathToRequestAssignmentLink _RequestAssignmentID;
				#endregion
	
				#region Constructor
				internal PathToRequestsWithAssignmentsRow(DBI_Table t, DBI_Column[] cols) : base(t, cols) {
				}
				internal PathToRequestsWithAssignmentsRow(DBI_Table t) : base(t) {
				}
				internal PathToRequestsWithAssignmentsRow(DBI_PathToRow p) : base(p) {
				}
				#endregion			
				#region FAccessor
				[Invariant]
				public class FAccessor {
					public PathToField Id { 
						get {
							if (_BasePath._Id == null)
								_BasePath._Id = new PathToField(_BasePath, Schema.T.RequestsWithAssignments.F.Id);
							return _BasePath._Id;
						}
					}
					public PathToRequestLink RequestID { 
						get {
							if (_BasePath._RequestID == null)
								_BasePath._RequestID = new PathToRequestLink(_BasePath, Schema.T.RequestsWithAssignments.F.RequestID);
							return _BasePath._RequestID;
						}
					}
					/// <summary>
					/// Link path into a RequestAssignment row; reading F on it continues the join
					/// from the request side to the assignment side.
					/// </summary>
					public PathToRequestAssignmentLink RequestAssignmentID { 
						get {
							if (_BasePath._RequestAssignmentID == null)
								_BasePath._RequestAssignmentID = new PathToRequestAssignmentLink(_BasePath, Schema.T.RequestsWithAssignments.F.RequestAssignmentID);
							return _BasePath._RequestAssignmentID;
						}
					}

					private readonly PathToRequestsWithAssignmentsRow _BasePath;
					public FAccessor(PathToRequestsWithAssignmentsRow basePath) {
						this._BasePath = basePath;
					}
				}
				#endregion
			}
			#endregion
			#region PathToRequestsWithAssignmentsLink
			/// <summary>
			/// Path that follows a link column into a RequestsWithAssignments row.
			/// PathToReferencedRow and F expose that row with its typed accessor.
			/// </summary>
			[Invariant]
			public class PathToRequestsWithAssignmentsLink : DBI_Path {				
				#region L
				private LAccessor _L;
				public LAccessor L {
					get {
						if (_L == null)
							_L = new LAccessor(this); 
						return _L;
					}
				}
				#endregion
	
				public PathToRequestsWithAssignmentsRow.FAccessor F { get {return PathToReferencedRow.F;}}
				/// <summary>
				/// The cast holds only when the base's referenced row was built as a
				/// PathToRequestsWithAssignmentsRow, which the override below returns.
				/// </summary>
				public PathToRequestsWithAssignmentsRow PathToReferencedRow { get { return (PathToRequestsWithAssignmentsRow)base.PathToReferencedRow; } }
#region Constructor
				internal PathToRequestsWithAssignmentsLink(DBI_PathToRow rootPath, DBI_Column c) : base(rootPath, c) {
				}

				/// <summary>
				/// Returns the typed row path for the given table schema and columns, matching the
				/// type the cast above expects.
				/// </summary>
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
					return new PathToRequestsWithAssignmentsRow(rootTableSchema, columns);
				}
#endregion
			}
			#endregion		
		}
		#endregion
	}
	#endregion
}
