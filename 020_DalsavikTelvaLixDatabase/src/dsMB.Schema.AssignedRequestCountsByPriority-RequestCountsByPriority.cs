using System;
using Dalsavik.Libraries;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.TelvaLix.Database;


namespace Dalsavik.TelvaLix.Database {
	/// <summary>
	/// This represents the strongly named DataSet class.
	///</summary>
	[Translation.InvariantAttribute]
	public partial class dsMB : XAFDataSet {
		/// <summary>
		///This holds the metadata for the tables in the Client (ie: application) space; that is, the DataTable subclasses of the Template.
		/// </summary>
		[Dalsavik.Libraries.Translation.Invariant]
		public partial class SchemaClass : Dalsavik.Libraries.DBILibrary.DBI_Database {
			#region
			/// <summary>
			///This is a DBI_Table that represents the table of the same name, which may be used directly.
			/// </summary>
			public partial class DBI_AssignedRequestCountsByPriority : DBI_Table {
				/// <summary>
				/// Internal constructor, so only the enclosing schema creates this table
				/// descriptor. The lambda passed to the base is a factory that builds a typed
				/// AssignedRequestCountsByPriorityDataTable for a given server when one is needed.
				/// </summary>
				internal DBI_AssignedRequestCountsByPriority()
					: base(@"AssignedRequestCountsByPriority", (DBI_Table tableSchema, IServer s) => {
						return new AssignedRequestCountsByPriorityDataTable(tableSchema, s);
					}
					) {
				}
				/// <summary>
				/// Resolves each column by name once and caches it. The string keys must match the
				/// column names of the underlying view exactly. Renaming a column in the schema
				/// means changing its key here as well as the matching accessor below.
				/// </summary>
				public override void SetupVariables() {
					__Id = Columns["Id"];
					__RequestAssigneeID = Columns["RequestAssigneeID"];
					__RequestPriorityID = Columns["RequestPriorityID"];
					__RequestCount = Columns["RequestCount"];
					// F is built last, after every cached column is set. FAccessor keeps only a
					// reference to this table and reads the cached fields each time a property is
					// used. Until this runs, F holds its default value, whose table reference is
					// null, so reading any F property before SetupVariables throws a
					// NullReferenceException.
					F = new FAccessor(this);
				}
				/// <summary>
				/// Provides access to the DBI_Column corresponding to each DataColumn of the DataTable from which this Schema was derived.
				/// In addition to serving as more convenient synonyms for Columns["ColumnName"], also ensures errors are reported if the columns referenced by application
				/// code have been removed or renamed so that the type of error that was previously discovered at runtime is instead discovered when the application is built.
				/// </summary>
				[Translation.Invariant]
				public struct FAccessor {
					/// <summary>
					/// This is the only state in the struct. Copies of F share the same table, so
					/// they always see the columns as most recently set by SetupVariables.
					/// </summary>
					private DBI_AssignedRequestCountsByPriority this_table;
					public FAccessor(DBI_AssignedRequestCountsByPriority this_table) {
						this.this_table = this_table;
					}
					/// <summary>
					/// Each property returns the cached column rather than looking it up by name
					/// again. This is what lets a removed or renamed column surface as a build
					/// error in calling code.
					/// </summary>
					[Translation.Invariant]public DBI_Column Id { get { return this_table.__Id; } }
					[Translation.Invariant]public DBI_Column RequestAssigneeID { get { return this_table.__RequestAssigneeID; } }
					[Translation.Invariant]public DBI_Column RequestPriorityID { get { return this_table.__RequestPriorityID; } }
					[Translation.Invariant]public DBI_Column RequestCount { get { return this_table.__RequestCount; } }
				}
			}
			#endregion
			#region
			/// <summary>
			///This is a DBI_Table that represents the table of the same name, which may be used directly.
			/// </summary>
			public partial class DBI_RequestPriority : DBI_Table {
				/// <summary>
				/// A DBI_Column reference for each column in the DataTable from which this Schema was derived.
				/// </summary>
				public FAccessor F;
				private DBI_Column __Id;
				private DBI_Column __Code;
				private DBI_Column __Hidden;
				private DBI_Column __Desc;
				private DBI_Column __Comment;
				private DBI_Column __Rank;
				/// <summary>
				/// Internal constructor paired with a factory that creates RequestPriorityDataTable
				/// instances. The table name string must match the database table name.
				/// </summary>
				internal DBI_RequestPriority()
					: base(@"RequestPriority", (DBI_Table tableSchema, IServer s) => {
						return new RequestPriorityDataTable(tableSchema, s);
					}
					) {
				}
				/// <summary>
				/// Caches the six RequestPriority columns by name. The key strings are checked only
				/// when this runs, not when the program is built.
				/// </summary>
				public override void SetupVariables() {
					__Id = Columns["Id"];
					__Code = Columns["Code"];
					__Hidden = Columns["Hidden"];
					__Desc = Columns["Desc"];
					__Comment = Columns["Comment"];
					// Rank is cached here along with the other columns. Any column added to the
					// table needs a private field, a lookup here and an accessor property, or it
					// can be reached only through Columns["..."].
					__Rank = Columns["Rank"];
					// Assigned after the column fields so that F never exposes the table before
					// its columns are cached.
					F = new FAccessor(this);
				}
				/// <summary>
				/// Provides access to the DBI_Column corresponding to each DataColumn of the DataTable from which this Schema was derived.
				/// In addition to serving as more convenient synonyms for Columns["ColumnName"], also ensures errors are reported if the columns referenced by application
				/// code have been removed or renamed so that the type of error that was previously discovered at runtime is instead discovered when the application is built.
				/// </summary>
				[Translation.Invariant]
				public struct FAccessor {
					/// <summary>
					/// Holds the owning table rather than copies of its columns, so the accessor
					/// stays current if SetupVariables runs again.
					/// </summary>
					private DBI_RequestPriority this_table;
					public FAccessor(DBI_RequestPriority this_table) {
						this.this_table = this_table;
					}
					[Translation.Invariant]public DBI_Column Id { get { return this_table.__Id; } }
					[Translation.Invariant]public DBI_Column Code { get { return this_table.__Code; } }
					[Translation.Invariant]public DBI_Column Hidden { get { return this_table.__Hidden; } }
					[Translation.Invariant]public DBI_Column Desc { get { return this_table.__Desc; } }
					[Translation.Invariant]public DBI_Column Comment { get { return this_table.__Comment; } }
					[Translation.Invariant]public DBI_Column Rank { get { return this_table.__Rank; } }
				}
			}
			#endregion
			#region
			/// <summary>
			///This is a DBI_Table that represents the table of the same name, which may be used directly.
			/// </summary>
			public partial class DBI_AssignedRequestCountsByStatus : DBI_Table {
				/// <summary>
				/// A DBI_Column reference for each column in the DataTable from which this Schema was derived.
				/// </summary>
				public FAccessor F;
				private DBI_Column __Id;
				private DBI_Column __RequestAssigneeID;
				private DBI_Column __RequestStateHistoryStatusID;
				private DBI_Column __RequestCount;
				/// <summary>
				/// Internal constructor; the factory lambda builds an
				/// AssignedRequestCountsByStatusDataTable for the server it is given.
				/// </summary>
				internal DBI_AssignedRequestCountsByStatus()
					: base(@"AssignedRequestCountsByStatus", (DBI_Table tableSchema, IServer s) => {
						return new AssignedRequestCountsByStatusDataTable(tableSchema, s);
					}
					) {
				}
				/// <summary>
				/// The status column is named RequestStateHistoryStatusID, not RequestStatusID. Its
				/// key must match that spelling.
				/// </summary>
				public override void SetupVariables() {
					__Id = Columns["Id"];
					__RequestAssigneeID = Columns["RequestAssigneeID"];
					__RequestStateHistoryStatusID = Columns["RequestStateHistoryStatusID"];
					__RequestCount = Columns["RequestCount"];
					// Built once all four columns are cached. Reading F before this call fails
					// because its table reference is still null.
					F = new FAccessor(this);
				}
				/// <summary>
				/// Provides access to the DBI_Column corresponding to each DataColumn of the DataTable from which this Schema was derived.
				/// In addition to serving as more convenient synonyms for Columns["ColumnName"], also ensures errors are reported if the columns referenced by application
				/// code have been removed or renamed so that the type of error that was previously discovered at runtime is instead discovered when the application is built.
				/// </summary>
				[Translation.Invariant]
				public struct FAccessor {
					/// <summary>
					/// One reference per accessor; its properties dereference it on every read.
					/// </summary>
					private DBI_AssignedRequestCountsByStatus this_table;
					public FAccessor(DBI_AssignedRequestCountsByStatus this_table) {
						this.this_table = this_table;
					}
					[Translation.Invariant]public DBI_Column Id { get { return this_table.__Id; } }
					[Translation.Invariant]public DBI_Column RequestAssigneeID { get { return this_table.__RequestAssigneeID; } }
					[Translation.Invariant]public DBI_Column RequestStateHistoryStatusID { get { return this_table.__RequestStateHistoryStatusID; } }
					[Translation.Invariant]public DBI_Column RequestCount { get { return this_table.__RequestCount; } }
				}
			}
			#endregion
			#region
			/// <summary>
			///This is a DBI_Table that represents the table of the same name, which may be used directly.
			/// </summary>
			public partial class DBI_RequestStateHistoryStatus : DBI_Table {
				/// <summary>
				/// A DBI_Column reference for each column in the DataTable from which this Schema was derived.
				/// </summary>
				public FAccessor F;
				private DBI_Column __Id;
				private DBI_Column __Code;
				private DBI_Column __Hidden;
				private DBI_Column __Desc;
				private DBI_Column __Comment;
				/// <summary>
				/// Internal constructor for the RequestStateHistoryStatus descriptor, with a
				/// factory for its typed DataTable.
				/// </summary>
				internal DBI_RequestStateHistoryStatus()
					: base(@"RequestStateHistoryStatus", (DBI_Table tableSchema, IServer s) => {
						return new RequestStateHistoryStatusDataTable(tableSchema, s);
					}
					) {
				}
				/// <summary>
				/// Caches the same five columns used by AccessCode: Id, Code, Hidden, Desc and
				/// Comment. Unlike RequestPriority, this table has no Rank column.
				/// </summary>
				public override void SetupVariables() {
					__Id = Columns["Id"];
					__Code = Columns["Code"];
					__Hidden = Columns["Hidden"];
					__Desc = Columns["Desc"];
					__Comment = Columns["Comment"];
					// Must stay after the column assignments so the accessor reads initialized
					// fields.
					F = new FAccessor(this);
				}
				/// <summary>
				/// Provides access to the DBI_Column corresponding to each DataColumn of the DataTable from which this Schema was derived.
				/// In addition to serving as more convenient synonyms for Columns["ColumnName"], also ensures errors are reported if the columns referenced by application
				/// code have been removed or renamed so that the type of error that was previously discovered at runtime is instead discovered when the application is built.
				/// </summary>
				[Translation.Invariant]
				public struct FAccessor {
					/// <summary>
					/// Reference to the owning table; null until SetupVariables assigns F.
					/// </summary>
					private DBI_RequestStateHistoryStatus this_table;
					public FAccessor(DBI_RequestStateHistoryStatus this_table) {
						this.this_table = this_table;
					}
					[Translation.Invariant]public DBI_Column Id { get { return this_table.__Id; } }
					[Translation.Invariant]public DBI_Column Code { get { return this_table.__Code; } }
					[Translation.Invariant]public DBI_Column Hidden { get { return this_table.__Hidden; } }
					[Translation.Invariant]public DBI_Column Desc { get { return this_table.__Desc; } }
					[Translation.Invariant]public DBI_Column Comment { get { return this_table.__Comment; } }
				}
			}
			#endregion
			#region
			/// <summary>
			///This is a DBI_Table that represents the table of the same name, which may be used directly.
			/// </summary>
			public partial class DBI_ManageRequestTransition : DBI_Table {
				/// <summary>
				/// A DBI_Column reference for each column in the DataTable from which this Schema was derived.
				/// </summary>
				public FAccessor F;
				private DBI_Column __Id;
				private DBI_Column __RequestStateID;
				private DBI_Column __WorkOrderStateID;
				private DBI_Column __ChangeToRequestStateID;
				private DBI_Column __CommentToRequestorUserMessageKeyID;
				/// <summary>
				/// Internal constructor; the factory builds ManageRequestTransitionDataTable
				/// instances.
				/// </summary>
				internal DBI_ManageRequestTransition()
					: base(@"ManageRequestTransition", (DBI_Table tableSchema, IServer s) => {
						return new ManageRequestTransitionDataTable(tableSchema, s);
					}
					) {
				}
				/// <summary>
				/// Each row links a request state and a work order state to a target request state
				/// and a user message key. All four are foreign-key columns cached here by exact
				/// name.
				/// </summary>
				public override void SetupVariables() {
					__Id = Columns["Id"];
					__RequestStateID = Columns["RequestStateID"];
					__WorkOrderStateID = Columns["WorkOrderStateID"];
					__ChangeToRequestStateID = Columns["ChangeToRequestStateID"];
					__CommentToRequestorUserMessageKeyID = Columns["CommentToRequestorUserMessageKeyID"];
					// F is set after every column so no accessor returns an unset column.
					F = new FAccessor(this);
				}
				/// <summary>
				/// Provides access to the DBI_Column corresponding to each DataColumn of the DataTable from which this Schema was derived.
				/// In addition to serving as more convenient synonyms for Columns["ColumnName"], also ensures errors are reported if the columns referenced by application
				/// code have been removed or renamed so that the type of error that was previously discovered at runtime is instead discovered when the application is built.
				/// </summary>
				[Translation.Invariant]
				public struct FAccessor {
					/// <summary>
					/// Struct field pointing back at the owning table; the accessor itself caches
					/// nothing.
					/// </summary>
					private DBI_ManageRequestTransition this_table;
					public FAccessor(DBI_ManageRequestTransition this_table) {
						this.this_table = this_table;
					}
					[Translation.Invariant]public DBI_Column Id { get { return this_table.__Id; } }
					[Translation.Invariant]public DBI_Column RequestStateID { get { return this_table.__RequestStateID; } }
					[Translation.Invariant]public DBI_Column WorkOrderStateID { get { return this_table.__WorkOrderStateID; } }
					[Translation.Invariant]public DBI_Column ChangeToRequestStateID { get { return this_table.__ChangeToRequestStateID; } }
					/// <summary>
					/// The name refers to a user message key record, not to comment text, so
					/// callers get an ID column here.
					/// </summary>
					[Translation.Invariant]public DBI_Column CommentToRequestorUserMessageKeyID { get { return this_table.__CommentToRequestorUserMessageKeyID; } }
				}
			}
			#endregion
			#region
			/// <summary>
			///This is a DBI_Table that represents the table of the same name, which may be used directly.
			/// </summary>
			public partial class DBI_AccessCode : DBI_Table {
				/// <summary>
				/// A DBI_Column reference for each column in the DataTable from which this Schema was derived.
				/// </summary>
				public FAccessor F;
				private DBI_Column __Id;
				private DBI_Column __Code;
				private DBI_Column __Hidden;
				private DBI_Column __Desc;
				private DBI_Column __Comment;
				/// <summary>
				/// Internal constructor; the factory lambda builds AccessCodeDataTable instances
				/// for a server.
				/// </summary>
				internal DBI_AccessCode()
					: base(@"AccessCode", (DBI_Table tableSchema, IServer s) => {
						return new AccessCodeDataTable(tableSchema, s);
					}
					) {
				}
				/// <summary>
				/// Same column set as RequestStateHistoryStatus. The two tables are kept as
				/// separate descriptors, so a change to one does not affect the other.
				/// </summary>
				public override void SetupVariables() {
					__Id = Columns["Id"];
					__Code = Columns["Code"];
					__Hidden = Columns["Hidden"];
					__Desc = Columns["Desc"];
					__Comment = Columns["Comment"];
					// Built after the five lookups, in line with every other table here.
					F = new FAccessor(this);
				}
				/// <summary>
				/// Provides access to the DBI_Column corresponding to each DataColumn of the DataTable from which this Schema was derived.
				/// In addition to serving as more convenient synonyms for Columns["ColumnName"], also ensures errors are reported if the columns referenced by application
				/// code have been removed or renamed so that the type of error that was previously discovered at runtime is instead discovered when the application is built.
				/// </summary>
				[Translation.Invariant]
				public struct FAccessor {
					/// <summary>
					/// Reference to the owning AccessCode table; the properties read its fields on
					/// demand.
					/// </summary>
					private DBI_AccessCode this_table;
					public FAccessor(DBI_AccessCode this_table) {
						this.this_table = this_table;
					}
					[Translation.Invariant]public DBI_Column Id { get { return this_table.__Id; } }
					[Translation.Invariant]public DBI_Column Code { get { return this_table.__Code; } }
					[Translation.Invariant]public DBI_Column Hidden { get { return this_table.__Hidden; } }
					[Translation.Invariant]public DBI_Column Desc { get { return this_table.__Desc; } }
					[Translation.Invariant]public DBI_Column Comment { get { return this_table.__Comment; } }
				}
			}
			#endregion
			#region
			/// <summary>
			///This is a DBI_Table that represents the table of the same name, which may be used directly.
			/// </summary>
			public partial class DBI_EmailRequest : DBI_Table {
				/// <summary>
				/// A DBI_Column reference for each column in the DataTable from which this Schema was derived.
				/// </summary>
				public FAccessor F;
				private DBI_Column __Id;
				private DBI_Column __RequestorEmailAddress;
				private DBI_Column __RequestorEmailDisplayName;
				private DBI_Column __ProcessingState;
				private DBI_Column __Comment;
				private DBI_Column __ReceiveDate;
				private DBI_Column __ProcessedDate;
				private DBI_Column __MailHeader;
				private DBI_Column __MailMessage;
				private DBI_Column __RequestID;
				private DBI_Column __PreferredLanguage;
				private DBI_Column __Subject;
				/// <summary>
				/// Internal constructor; the factory builds EmailRequestDataTable instances.
				/// </summary>
				internal DBI_EmailRequest()
					: base(@"EmailRequest", (DBI_Table tableSchema, IServer s) => {
						return new EmailRequestDataTable(tableSchema, s);
					}
					) {
				}
				/// <summary>
				/// Caches twelve columns. This is the widest table in this file, so a mismatched
				/// key here is the most likely to go unnoticed until this method runs.
				/// </summary>
				public override void SetupVariables() {
					__Id = Columns["Id"];
					__RequestorEmailAddress = Columns["RequestorEmailAddress"];
					__RequestorEmailDisplayName = Columns["RequestorEmailDisplayName"];
					__ProcessingState = Columns["ProcessingState"];
					__Comment = Columns["Comment"];
					__ReceiveDate = Columns["ReceiveDate"];
					__ProcessedDate = Columns["ProcessedDate"];
					__MailHeader = Columns["MailHeader"];
					__MailMessage = Columns["MailMessage"];
					// RequestID ties an e-mailed request to the request record it relates to. It
					// is cached like any other column, and nothing here checks whether a row's
					// value is set.
					__RequestID = Columns["RequestID"];
					__PreferredLanguage = Columns["PreferredLanguage"];
					__Subject = Columns["Subject"];
					// Assigned only after all twelve columns, so a partly set-up accessor is never
					// exposed.
					F = new FAccessor(this);
				}
				/// <summary>
				/// Provides access to the DBI_Column corresponding to each DataColumn of the DataTable from which this Schema was derived.
				/// In addition to serving as more convenient synonyms for Columns["ColumnName"], also ensures errors are reported if the columns referenced by application
				/// code have been removed or renamed so that the type of error that was previously discovered at runtime is instead discovered when the application is built.
				/// </summary>
				[Translation.Invariant]
				public struct FAccessor {
					/// <summary>
					/// Only a table reference; adding a column does not change the size of the
					/// struct.
					/// </summary>
					private DBI_EmailRequest this_table;
					public FAccessor(DBI_EmailRequest this_table) {
						this.this_table = this_table;
					}
					[Translation.Invariant]public DBI_Column Id { get { return this_table.__Id; } }
					[Translation.Invariant]public DBI_Column RequestorEmailAddress { get { return this_table.__RequestorEmailAddress; } }
					[Translation.Invariant]public DBI_Column RequestorEmailDisplayName { get { return this_table.__RequestorEmailDisplayName; } }
					[Translation.Invariant]public DBI_Column ProcessingState { get { return this_table.__ProcessingState; } }
					[Translation.Invariant]public DBI_Column Comment { get { return this_table.__Comment; } }
					[Translation.Invariant]public DBI_Column ReceiveDate { get { return this_table.__ReceiveDate; } }
					[Translation.Invariant]public DBI_Column ProcessedDate { get { return this_table.__ProcessedDate; } }
					[Translation.Invariant]public DBI_Column MailHeader { get { return this_table.__MailHeader; } }
					[Translation.Invariant]public DBI_Column MailMessage { get { return this_table.__MailMessage; } }
					[Translation.Invariant]public DBI_Column RequestID { get { return this_table.__RequestID; } }
					[Translation.Invariant]public DBI_Column PreferredLanguage { get { return this_table.__PreferredLanguage; } }
					[Translation.Invariant]public DBI_Column Subject { get { return this_table.__Subject; } }
				}
			}
			#endregion
			#region
			/// <summary>
			///This is a DBI_Table that represents the table of the same name, which may be used directly.
			/// </summary>
			public partial class DBI_RequestAssigneeProspect : DBI_Table {
				/// <summary>
				/// A DBI_Column reference for each column in the DataTable from which this Schema was derived.
				/// </summary>
				public FAccessor F;
				private DBI_Column __Id;
				private DBI_Column __TableEnum;
				private DBI_Column __RequestID;
				private DBI_Column __ContactID;
				/// <summary>
				/// Internal constructor; the factory builds RequestAssigneeProspectDataTable
				/// instances.
				/// </summary>
				internal DBI_RequestAssigneeProspect()
					: base(@"RequestAssigneeProspect", (DBI_Table tableSchema, IServer s) => {
						return new RequestAssigneeProspectDataTable(tableSchema, s);
					}
					) {
				}
				/// <summary>
				/// TableEnum is cached like any other column. This descriptor does not interpret
				/// its values.
				/// </summary>
				public override void SetupVariables() {
					__Id = Columns["Id"];
					__TableEnum = Columns["TableEnum"];
					__RequestID = Columns["RequestID"];
					__ContactID = Columns["ContactID"];
					// Set last, after the four column lookups.
					F = new FAccessor(this);
				}
				/// <summary>
				/// Provides access to the DBI_Column corresponding to each DataColumn of the DataTable from which this Schema was derived.
				/// In addition to serving as more convenient synonyms for Columns["ColumnName"], also ensures errors are reported if the columns referenced by application
				/// code have been removed or renamed so that the type of error that was previously discovered at runtime is instead discovered when the application is built.
				/// </summary>
				[Translation.Invariant]
				public struct FAccessor {
					/// <summary>
					/// Back-reference to the owning table, used by every property.
					/// </summary>
					private DBI_RequestAssigneeProspect this_table;
					public FAccessor(DBI_RequestAssigneeProspect this_table) {
						this.this_table = this_table;
					}
					[Translation.Invariant]public DBI_Column Id { get { return this_table.__Id; } }
					[Translation.Invariant]public DBI_Column TableEnum { get { return this_table.__TableEnum; } }
					[Translation.Invariant]public DBI_Column RequestID { get { return this_table.__RequestID; } }
					[Translation.Invariant]public DBI_Column ContactID { get { return this_table.__ContactID; } }
				}
			}
			#endregion
			#region
			/// <summary>
			///This is a DBI_Table that represents the table of the same name, which may be used directly.
			/// </summary>
			public partial class DBI_RequestsWithAssignments : DBI_Table {
				/// <summary>
				/// A DBI_Column reference for each column in the DataTable from which this Schema was derived.
				/// </summary>
				public FAccessor F;
				private DBI_Column __Id;
				private DBI_Column __RequestID;
				private DBI_Column __RequestAssignmentID;
				/// <summary>
				/// Internal constructor; the factory builds RequestsWithAssignmentsDataTable
				/// instances.
				/// </summary>
				internal DBI_RequestsWithAssignments()
					: base(@"RequestsWithAssignments", (DBI_Table tableSchema, IServer s) => {
						return new RequestsWithAssignmentsDataTable(tableSchema, s);
					}
					) {
				}
				/// <summary>
				/// Has only three columns: its own Id and the two IDs it relates.
				/// </summary>
				public override void SetupVariables() {
					__Id = Columns["Id"];
					__RequestID = Columns["RequestID"];
					__RequestAssignmentID = Columns["RequestAssignmentID"];
					// Set after the lookups, like every table in this schema.
					F = new FAccessor(this);
				}
				/// <summary>
				/// Provides access to the DBI_Column corresponding to each DataColumn of the DataTable from which this Schema was derived.
				/// In addition to serving as more convenient synonyms for Columns["ColumnName"], also ensures errors are reported if the columns referenced by application
				/// code have been removed or renamed so that the type of error that was previously discovered at runtime is instead discovered when the application is built.
				/// </summary>
				[Translation.Invariant]
				public struct FAccessor {
					/// <summary>
					/// Owning-table reference for the accessor properties.
					/// </summary>
					private DBI_RequestsWithAssignments this_table;
					public FAccessor(DBI_RequestsWithAssignments this_table) {
						this.this_table = this_table;
					}
					[Translation.Invariant]public DBI_Column Id { get { return this_table.__Id; } }
					[Translation.Invariant]public DBI_Column RequestID { get { return this_table.__RequestID; } }
					[Translation.Invariant]public DBI_Column RequestAssignmentID { get { return this_table.__RequestAssignmentID; } }
				}
			}
			#endregion
			#region
			/// <summary>
			///This is a DBI_Table that represents the table of the same name, which may be used directly.
			/// </summary>
			public partial class DBI_RequestAssignmentReport : DBI_Table {
				/// <summary>
				/// A DBI_Column reference for each column in the DataTable from which this Schema was derived.
				/// </summary>
				public FAccessor F;
				private DBI_Column __Id;
				private DBI_Column __RequestAssignmentID;
				private DBI_Column __RequestReportID;
				/// <summary>
				/// Internal constructor; the factory builds RequestAssignmentReportDataTable
				/// instances.
				/// </summary>
				internal DBI_RequestAssignmentReport()
					: base(@"RequestAssignmentReport", (DBI_Table tableSchema, IServer s) => {
						return new RequestAssignmentReportDataTable(tableSchema, s);
					}
					) {
				}
				/// <summary>
				/// Links an assignment to a request report row through two ID columns.
				/// </summary>
				public override void SetupVariables() {
					__Id = Columns["Id"];
					__RequestAssignmentID = Columns["RequestAssignmentID"];
					__RequestReportID = Columns["RequestReportID"];
					// Built only after both link columns are cached.
					F = new FAccessor(this);
				}
				/// <summary>
				/// Provides access to the DBI_Column corresponding to each DataColumn of the DataTable from which this Schema was derived.
				/// In addition to serving as more convenient synonyms for Columns["ColumnName"], also ensures errors are reported if the columns referenced by application
				/// code have been removed or renamed so that the type of error that was previously discovered at runtime is instead discovered when the application is built.
				/// </summary>
				[Translation.Invariant]
				public struct FAccessor {
					/// <summary>
					/// Reference through which the properties read the cached columns.
					/// </summary>
					private DBI_RequestAssignmentReport this_table;
					public FAccessor(DBI_RequestAssignmentReport this_table) {
						this.this_table = this_table;
					}
					[Translation.Invariant]public DBI_Column Id { get { return this_table.__Id; } }
					[Translation.Invariant]public DBI_Column RequestAssignmentID { get { return this_table.__RequestAssignmentID; } }
					[Translation.Invariant]public DBI_Column RequestReportID { get { return this_table.__RequestReportID; } }
				}
			}
			#endregion
			#region
			/// <summary>
			///This is a DBI_Table that represents the table of the same name, which may be used directly.
			/// </summary>
			public partial class DBI_RequestReport : DBI_Table {
				/// <summary>
				/// A DBI_Column reference for each column in the DataTable from which this Schema was derived.
				/// </summary>
				public FAccessor F;
				private DBI_Column __Id;
				private DBI_Column __RequestStateHistoryID;
				private DBI_Column __RequestID;
				private DBI_Column __StateStartDate;
				private DBI_Column __StateEndDate;
				private DBI_Column __StateDuration;
				/// <summary>
				/// Internal constructor; the factory builds RequestReportDataTable instances.
				/// </summary>
				internal DBI_RequestReport()
					: base(@"RequestReport", (DBI_Table tableSchema, IServer s) => {
						return new RequestReportDataTable(tableSchema, s);
					}
					) {
				}
				/// <summary>
				/// Caches the state start date, end date and duration columns alongside the history
				/// and request IDs. Each value is read as stored; nothing here derives one from
				/// another.
				/// </summary>
				public override void SetupVariables() {
					__Id = Columns["Id"];
					__RequestStateHistoryID = Columns["RequestStateHistoryID"];
					__RequestID = Columns["RequestID"];
					__StateStartDate = Columns["StateStartDate"];
					__StateEndDate = Columns["StateEndDate"];
					__StateDuration = Columns["StateDuration"];
					// Set after all six columns are assigned.
					F = new FAccessor(this);
				}
				/// <summary>
				/// Provides access to the DBI_Column corresponding to each DataColumn of the DataTable from which this Schema was derived.
				/// In addition to serving as more convenient synonyms for Columns["ColumnName"], also ensures errors are reported if the columns referenced by application
				/// code have been removed or renamed so that the type of error that was previously discovered at runtime is instead discovered when the application is built.
				/// </summary>
				[Translation.Invariant]
				public struct FAccessor {
					/// <summary>
					/// Back-reference used by the six properties.
					/// </summary>
					private DBI_RequestReport this_table;
					public FAccessor(DBI_RequestReport this_table) {
						this.this_table = this_table;
					}
					[Translation.Invariant]public DBI_Column Id { get { return this_table.__Id; } }
					[Translation.Invariant]public DBI_Column RequestStateHistoryID { get { return this_table.__RequestStateHistoryID; } }
					[Translation.Invariant]public DBI_Column RequestID { get { return this_table.__RequestID; } }
					[Translation.Invariant]public DBI_Column StateStartDate { get { return this_table.__StateStartDate; } }
					[Translation.Invariant]public DBI_Column StateEndDate { get { return this_table.__StateEndDate; } }
					[Translation.Invariant]public DBI_Column StateDuration { get { return this_table.__StateDuration; } }
				}
			}
			#endregion
			#region
			/// <summary>
			///This is a DBI_Table that represents the table of the same name, which may be used directly.
			/// </summary>
			public partial class DBI_RequestAssignmentByAssignee : DBI_Table {
				/// <summary>
				/// A DBI_Column reference for each column in the DataTable from which this Schema was derived.
				/// </summary>
				public FAccessor F;
				private DBI_Column __Id;
				private DBI_Column __RequestAssignmentID;
				private DBI_Column __RequestID;
				private DBI_Column __ContactID;
				/// <summary>
				/// Internal constructor; the factory builds RequestAssignmentByAssigneeDataTable
				/// instances.
				/// </summary>
				internal DBI_RequestAssignmentByAssignee()
					: base(@"RequestAssignmentByAssignee", (DBI_Table tableSchema, IServer s) => {
						return new RequestAssignmentByAssigneeDataTable(tableSchema, s);
					}
					) {
				}
				/// <summary>
				/// Same columns as RequestAssigneeProspect except that RequestAssignmentID takes
				/// the place of TableEnum.
				/// </summary>
				public override void SetupVariables() {
					__Id = Columns["Id"];
					__RequestAssignmentID = Columns["RequestAssignmentID"];
					__RequestID = Columns["RequestID"];
					__ContactID = Columns["ContactID"];
					// Created last so that every property reads a column that has been set.
					F = new FAccessor(this);
				}
				/// <summary>
				/// Provides access to the DBI_Column corresponding to each DataColumn of the DataTable from which this Schema was derived.
				/// In addition to serving as more convenient synonyms for Columns["ColumnName"], also ensures errors are reported if the columns referenced by application
				/// code have been removed or renamed so that the type of error that was previously discovered at runtime is instead discovered when the application is built.
				/// </summary>
				[Translation.Invariant]
				public struct FAccessor {
					/// <summary>
					/// Reference to the owning table, read on each property access.
					/// </summary>
					private DBI_RequestAssignmentByAssignee this_table;
					public FAccessor(DBI_RequestAssignmentByAssignee this_table) {
						this.this_table = this_table;
					}
					[Translation.Invariant]public DBI_Column Id { get { return this_table.__Id; } }
					[Translation.Invariant]public DBI_Column RequestAssignmentID { get { return this_table.__RequestAssignmentID; } }
					[Translation.Invariant]public DBI_Column RequestID { get { return this_table.__RequestID; } }
					[Translation.Invariant]public DBI_Column ContactID { get { return this_table.__ContactID; } }
				}
			}
			#endregion
			#region
			/// <summary>
			///This is a DBI_Table that represents the table of the same name, which may be used directly.
			/// </summary>
			public partial class DBI_RequestCountsByPriority : DBI_Table {
				/// <summary>
				/// A DBI_Column reference for each column in the DataTable from which this Schema was derived.
				/// </summary>
				public FAccessor F;
				private DBI_Column __Id;
				private DBI_Column __RequestPriorityID;
				private DBI_Column __RequestCount;
				/// <summary>
				/// Internal constructor; the factory builds RequestCountsByPriorityDataTable
				/// instances.
				/// </summary>
				internal DBI_RequestCountsByPriority()
					: base(@"RequestCountsByPriority", (DBI_Table tableSchema, IServer s) => {
						return new RequestCountsByPriorityDataTable(tableSchema, s);
					}
					) {
				}
				/// <summary>
				/// RequestCount is cached here with the other columns. This accessor is declared
				/// partial, so other members may be defined in another part of the struct.
				/// </summary>
				public override void SetupVariables() {
					__Id = Columns["Id"];
					__RequestPriorityID = Columns["RequestPriorityID"];
					__RequestCount = Columns["RequestCount"];
					// Built after the three lookups, following the same ordering rule as the other
					// tables.
					F = new FAccessor(this);
				}
				/// <summary>
				/// Provides access to the DBI_Column corresponding to each DataColumn of the DataTable from which this Schema was derived.
				/// In addition to serving as more convenient synonyms for Columns["ColumnName"], also ensures errors are reported if the columns referenced by application
				/// code have been removed or renamed so that the type of error that was previously discovered at runtime is instead discovered when the application is built.
				/// </summary>
				[Translation.Invariant]
				public partial struct FAccessor {
					/// <summary>
					/// Shared by every part of this partial struct; set once by the constructor.
					/// </summary>
					private DBI_RequestCountsByPriority this_table;
					public FAccessor(DBI_RequestCountsByPriority this_table) {
						this.this_table = this_table;
					}
					[Translation.Invariant]public DBI_Column Id { get { return this_table.__Id; } }
					[Translation.Invariant]public DBI_Column RequestPriorityID { get { return this_table.__RequestPriorityID; } }
				}
			}
			#endregion
		}
	}
}

#pragma warning restore 1591
