using System.ComponentModel;

namespace Dalsavik.TelvaLix.Database
{
	/// <summary>
	///Represents a strongly typed in-memory cache of data.
	///</summary>
	public partial class dsMB : Dalsavik.Libraries.DBAccess.XAFDataSet
	{
		/// <summary>
		/// This class retains relative query string equivalents to avoid long join chains in the generated query.
		/// </summary>
		public new partial class SchemaClass : Dalsavik.Libraries.DBILibrary.DBI_Database
		{
			/// <summary>
			/// This class will create one instance for every table referenced in the foreign key graph starting with a PurchaseOrderState.  
			/// Instances will be created as needed, so not all of them may exist in any particular graph.
			/// </summary>
			public new partial class DBI_PurchaseOrderState : Dalsavik.Libraries.DBILibrary.DBI_Table
			{
				public partial struct FAccessor {
					/// <summary>
					/// This accessor lives in a separate part of the partial FAccessor struct. The
					/// __FilterAsDraft field it reads is declared and set in the other part of
					/// DBI_PurchaseOrderState, not here.
					/// </summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column FilterAsDraft {get {return this_table.__FilterAsDraft;}}
				}
			}
			/// <summary>
			/// This class will create one instance for every table referenced in the foreign key graph starting with a PurchaseOrderAssignment.  
			/// Instances will be created as needed, so not all of them may exist in any particular graph.
			/// </summary>
			public new partial class DBI_PurchaseOrderAssignment : Dalsavik.Libraries.DBILibrary.DBI_Table
			{
				/// <summary>
				/// F stays a default struct until SetupVariables runs. Until then its table
				/// reference is null, so any F.&lt;column&gt; getter throws a
				/// NullReferenceException.
				/// </summary>
				public FAccessor F;
				[Dalsavik.Libraries.Translation.Invariant()]
				public struct FAccessor {
					/// <summary>
					/// This is the owning table, captured once by the constructor below. Every
					/// property of the struct goes through it.
					/// </summary>
					DBI_PurchaseOrderAssignment this_table;
					public FAccessor(DBI_PurchaseOrderAssignment this_table) {this.this_table = this_table;}
					public Dalsavik.Libraries.DBILibrary.DBI_Column Id {get {return this_table.__Id;}}
					public Dalsavik.Libraries.DBILibrary.DBI_Column PurchaseOrderAssigneeID {get {return this_table.__PurchaseOrderAssigneeID;}}
					public Dalsavik.Libraries.DBILibrary.DBI_Column PurchaseOrderID {get {return this_table.__PurchaseOrderID;}}
					public Dalsavik.Libraries.DBILibrary.DBI_Column LastNotificationDate {get {return this_table.__LastNotificationDate;}}
				}
				/// <summary>
				/// These fields are set only by SetupVariables. Read them through F rather than
				/// directly, so callers see the same column objects the accessor hands out.
				/// </summary>
				private Dalsavik.Libraries.DBILibrary.DBI_Column                    __Id;
				private Dalsavik.Libraries.DBILibrary.DBI_Column                    __PurchaseOrderAssigneeID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column                    __PurchaseOrderID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column                    __LastNotificationDate;
				/// <summary>
				/// The constructor is internal, so tables are only built from inside this assembly.
				/// The delegate is the factory the base table uses to create its typed
				/// PurchaseOrderAssignmentDataTable for a given server. It must build the data
				/// table that matches this schema's name.
				/// </summary>
				internal DBI_PurchaseOrderAssignment() : base("PurchaseOrderAssignment", delegate(Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s) { return new dsMB.PurchaseOrderAssignmentDataTable(tableSchema, s); }) { }

				/// <summary>
				/// Each column is resolved by its schema name, given as a string literal. Renaming
				/// a column in the schema without changing the matching literal here breaks the
				/// lookup for that field only. The compiler cannot catch the mismatch.
				/// </summary>
				public override void SetupVariables() {
					__Id = Columns["Id"];
					__PurchaseOrderAssigneeID = Columns["PurchaseOrderAssigneeID"];
					__PurchaseOrderID = Columns["PurchaseOrderID"];
					__LastNotificationDate = Columns["LastNotificationDate"];
					// The accessor holds only the table reference, not copies of the columns. Each
					// getter reads the private field when it is called, so it sees whatever
					// SetupVariables last stored there. F is assigned last so that it is published
					// only after every column field has been looked up.
					F = new FAccessor(this);
				}
			}
			/// <summary>
			/// This class will create one instance for every table referenced in the foreign key graph starting with a AttentionStatus.  
			/// Instances will be created as needed, so not all of them may exist in any particular graph.
			/// </summary>
			public new partial class DBI_AttentionStatus : Dalsavik.Libraries.DBILibrary.DBI_Table
			{
				/// <summary>
				/// F is uninitialized until SetupVariables has run. Do not use it from the
				/// constructor.
				/// </summary>
				public FAccessor F;
				[Dalsavik.Libraries.Translation.Invariant()]
				public struct FAccessor {
					DBI_AttentionStatus this_table;
					public FAccessor(DBI_AttentionStatus this_table) {this.this_table = this_table;}
					public Dalsavik.Libraries.DBILibrary.DBI_Column Id {get {return this_table.__Id;}}
					public Dalsavik.Libraries.DBILibrary.DBI_Column UserID {get {return this_table.__UserID;}}
					public Dalsavik.Libraries.DBILibrary.DBI_Column NumNewRequests {get {return this_table.__NumNewRequests;}}
					public Dalsavik.Libraries.DBILibrary.DBI_Column NumInProgressRequests {get {return this_table.__NumInProgressRequests;}}
					public Dalsavik.Libraries.DBILibrary.DBI_Column NumNewWorkOrders {get {return this_table.__NumNewWorkOrders;}}
					public Dalsavik.Libraries.DBILibrary.DBI_Column NumInProgressWorkOrders {get {return this_table.__NumInProgressWorkOrders;}}
					public Dalsavik.Libraries.DBILibrary.DBI_Column NumNewPurchaseOrders {get {return this_table.__NumNewPurchaseOrders;}}
					public Dalsavik.Libraries.DBILibrary.DBI_Column NumInProgressPurchaseOrders {get {return this_table.__NumInProgressPurchaseOrders;}}
				}
				private Dalsavik.Libraries.DBILibrary.DBI_Column                    __Id;
				private Dalsavik.Libraries.DBILibrary.DBI_Column                    __UserID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column                    __NumNewRequests;
				private Dalsavik.Libraries.DBILibrary.DBI_Column                    __NumInProgressRequests;
				private Dalsavik.Libraries.DBILibrary.DBI_Column                    __NumNewWorkOrders;
				private Dalsavik.Libraries.DBILibrary.DBI_Column                    __NumInProgressWorkOrders;
				private Dalsavik.Libraries.DBILibrary.DBI_Column                    __NumNewPurchaseOrders;
				private Dalsavik.Libraries.DBILibrary.DBI_Column                    __NumInProgressPurchaseOrders;
				/// <summary>
				/// The factory creates an AttentionStatusDataTable for the schema and server passed
				/// in. The table name here must stay identical to the one the data table expects.
				/// </summary>
				internal DBI_AttentionStatus() : base("AttentionStatus", delegate(Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s) { return new dsMB.AttentionStatusDataTable(tableSchema, s); }) { }

				/// <summary>
				/// The lookups run in declaration order, but none depends on another. Only the
				/// final assignment of F has to come after them.
				/// </summary>
				public override void SetupVariables() {
					__Id = Columns["Id"];
					__UserID = Columns["UserID"];
					__NumNewRequests = Columns["NumNewRequests"];
					__NumInProgressRequests = Columns["NumInProgressRequests"];
					__NumNewWorkOrders = Columns["NumNewWorkOrders"];
					__NumInProgressWorkOrders = Columns["NumInProgressWorkOrders"];
					__NumNewPurchaseOrders = Columns["NumNewPurchaseOrders"];
					__NumInProgressPurchaseOrders = Columns["NumInProgressPurchaseOrders"];
					F = new FAccessor(this);
				}
			}
			/// <summary>
			/// This class will create one instance for every table referenced in the foreign key graph starting with a RequestAssignee.  
			/// Instances will be created as needed, so not all of them may exist in any particular graph.
			/// </summary>
			public new partial class DBI_RequestAssignee : Dalsavik.Libraries.DBILibrary.DBI_Table
			{
				/// <summary>
				/// The WorkOrderAssignee and PurchaseOrderAssignee tables have the same column set
				/// as this one: Id, ContactID, ReceiveNotification and Comment. Changes to one
				/// shape are likely needed in all three.
				/// </summary>
				public FAccessor F;
				[Dalsavik.Libraries.Translation.Invariant()]
				public struct FAccessor {
					DBI_RequestAssignee this_table;
					public FAccessor(DBI_RequestAssignee this_table) {this.this_table = this_table;}
					public Dalsavik.Libraries.DBILibrary.DBI_Column Id {get {return this_table.__Id;}}
					public Dalsavik.Libraries.DBILibrary.DBI_Column ContactID {get {return this_table.__ContactID;}}
					public Dalsavik.Libraries.DBILibrary.DBI_Column ReceiveNotification {get {return this_table.__ReceiveNotification;}}
					public Dalsavik.Libraries.DBILibrary.DBI_Column Comment {get {return this_table.__Comment;}}
				}
				private Dalsavik.Libraries.DBILibrary.DBI_Column                    __Id;
				private Dalsavik.Libraries.DBILibrary.DBI_Column                    __ContactID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column                    __ReceiveNotification;
				private Dalsavik.Libraries.DBILibrary.DBI_Column                    __Comment;
				/// <summary>
				/// This is the factory for the typed RequestAssigneeDataTable. The same pattern of
				/// table name plus factory repeats for every table in this file.
				/// </summary>
				internal DBI_RequestAssignee() : base("RequestAssignee", delegate(Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s) { return new dsMB.RequestAssigneeDataTable(tableSchema, s); }) { }

				/// <summary>
				/// Column lookups are by exact name, so a rename in the database schema must be
				/// repeated in the literals below.
				/// </summary>
				public override void SetupVariables() {
					__Id = Columns["Id"];
					__ContactID = Columns["ContactID"];
					__ReceiveNotification = Columns["ReceiveNotification"];
					__Comment = Columns["Comment"];
					F = new FAccessor(this);
				}
			}
			/// <summary>
			/// This class will create one instance for every table referenced in the foreign key graph starting with a RequestAssigneeStatistics.  
			/// Instances will be created as needed, so not all of them may exist in any particular graph.
			/// </summary>
			public new partial class DBI_RequestAssigneeStatistics : Dalsavik.Libraries.DBILibrary.DBI_Table
			{
				/// <summary>
				/// F is reassigned on every call to SetupVariables. Copies of the struct taken
				/// earlier still point at the same table, so they also see the refreshed column
				/// fields.
				/// </summary>
				public FAccessor F;
				[Dalsavik.Libraries.Translation.Invariant()]
				public struct FAccessor {
					DBI_RequestAssigneeStatistics this_table;
					public FAccessor(DBI_RequestAssigneeStatistics this_table) {this.this_table = this_table;}
					public Dalsavik.Libraries.DBILibrary.DBI_Column Id {get {return this_table.__Id;}}
					public Dalsavik.Libraries.DBILibrary.DBI_Column RequestAssigneeID {get {return this_table.__RequestAssigneeID;}}
					public Dalsavik.Libraries.DBILibrary.DBI_Column NumNew {get {return this_table.__NumNew;}}
					public Dalsavik.Libraries.DBILibrary.DBI_Column NumInProgress {get {return this_table.__NumInProgress;}}
				}
				private Dalsavik.Libraries.DBILibrary.DBI_Column                    __Id;
				private Dalsavik.Libraries.DBILibrary.DBI_Column                    __RequestAssigneeID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column                    __NumNew;
				private Dalsavik.Libraries.DBILibrary.DBI_Column                    __NumInProgress;
				/// <summary>
				/// This is the factory for RequestAssigneeStatisticsDataTable. It is invoked by the
				/// base table, not by callers of this class.
				/// </summary>
				internal DBI_RequestAssigneeStatistics() : base("RequestAssigneeStatistics", delegate(Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s) { return new dsMB.RequestAssigneeStatisticsDataTable(tableSchema, s); }) { }

				/// <summary>
				/// The statistics tables for requests, work orders and purchase orders each pair
				/// one assignee ID with NumNew and NumInProgress. Only the name of the foreign key
				/// column differs.
				/// </summary>
				public override void SetupVariables() {
					__Id = Columns["Id"];
					__RequestAssigneeID = Columns["RequestAssigneeID"];
					__NumNew = Columns["NumNew"];
					__NumInProgress = Columns["NumInProgress"];
					F = new FAccessor(this);
				}
			}
			/// <summary>
			/// This class will create one instance for every table referenced in the foreign key graph starting with a WorkOrderAssignee.  
			/// Instances will be created as needed, so not all of them may exist in any particular graph.
			/// </summary>
			public new partial class DBI_WorkOrderAssignee : Dalsavik.Libraries.DBILibrary.DBI_Table
			{
				public FAccessor F;
				[Dalsavik.Libraries.Translation.Invariant()]
				public struct FAccessor {
					DBI_WorkOrderAssignee this_table;
					public FAccessor(DBI_WorkOrderAssignee this_table) {this.this_table = this_table;}
					public Dalsavik.Libraries.DBILibrary.DBI_Column Id {get {return this_table.__Id;}}
					public Dalsavik.Libraries.DBILibrary.DBI_Column ContactID {get {return this_table.__ContactID;}}
					public Dalsavik.Libraries.DBILibrary.DBI_Column ReceiveNotification {get {return this_table.__ReceiveNotification;}}
					public Dalsavik.Libraries.DBILibrary.DBI_Column Comment {get {return this_table.__Comment;}}
				}
				private Dalsavik.Libraries.DBILibrary.DBI_Column                    __Id;
				private Dalsavik.Libraries.DBILibrary.DBI_Column                    __ContactID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column                    __ReceiveNotification;
				private Dalsavik.Libraries.DBILibrary.DBI_Column                    __Comment;
				internal DBI_WorkOrderAssignee() : base("WorkOrderAssignee", delegate(Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s) { return new dsMB.WorkOrderAssigneeDataTable(tableSchema, s); }) { }

				/// <summary>
				/// The names here must match the WorkOrderAssignee schema exactly.
				/// </summary>
				public override void SetupVariables() {
					__Id = Columns["Id"];
					__ContactID = Columns["ContactID"];
					__ReceiveNotification = Columns["ReceiveNotification"];
					__Comment = Columns["Comment"];
					F = new FAccessor(this);
				}
			}
			/// <summary>
			/// This class will create one instance for every table referenced in the foreign key graph starting with a WorkOrderAssigneeStatistics.  
			/// Instances will be created as needed, so not all of them may exist in any particular graph.
			/// </summary>
			public new partial class DBI_WorkOrderAssigneeStatistics : Dalsavik.Libraries.DBILibrary.DBI_Table
			{
				public FAccessor F;
				[Dalsavik.Libraries.Translation.Invariant()]
				public struct FAccessor {
					DBI_WorkOrderAssigneeStatistics this_table;
					public FAccessor(DBI_WorkOrderAssigneeStatistics this_table) {this.this_table = this_table;}
					public Dalsavik.Libraries.DBILibrary.DBI_Column Id {get {return this_table.__Id;}}
					public Dalsavik.Libraries.DBILibrary.DBI_Column WorkOrderAssigneeID {get {return this_table.__WorkOrderAssigneeID;}}
					public Dalsavik.Libraries.DBILibrary.DBI_Column NumNew {get {return this_table.__NumNew;}}
					public Dalsavik.Libraries.DBILibrary.DBI_Column NumInProgress {get {return this_table.__NumInProgress;}}
				}
				private Dalsavik.Libraries.DBILibrary.DBI_Column                    __Id;
				private Dalsavik.Libraries.DBILibrary.DBI_Column                    __WorkOrderAssigneeID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column                    __NumNew;
				private Dalsavik.Libraries.DBILibrary.DBI_Column                    __NumInProgress;
				internal DBI_WorkOrderAssigneeStatistics() : base("WorkOrderAssigneeStatistics", delegate(Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s) { return new dsMB.WorkOrderAssigneeStatisticsDataTable(tableSchema, s); }) { }

				/// <summary>
				/// The foreign key column here is WorkOrderAssigneeID. It is the only name that
				/// differs from the other statistics tables.
				/// </summary>
				public override void SetupVariables() {
					__Id = Columns["Id"];
					__WorkOrderAssigneeID = Columns["WorkOrderAssigneeID"];
					__NumNew = Columns["NumNew"];
					__NumInProgress = Columns["NumInProgress"];
					F = new FAccessor(this);
				}
			}
			/// <summary>
			/// This class will create one instance for every table referenced in the foreign key graph starting with a PurchaseOrderAssignee.  
			/// Instances will be created as needed, so not all of them may exist in any particular graph.
			/// </summary>
			public new partial class DBI_PurchaseOrderAssignee : Dalsavik.Libraries.DBILibrary.DBI_Table
			{
				public FAccessor F;
				[Dalsavik.Libraries.Translation.Invariant()]
				public struct FAccessor {
					DBI_PurchaseOrderAssignee this_table;
					public FAccessor(DBI_PurchaseOrderAssignee this_table) {this.this_table = this_table;}
					public Dalsavik.Libraries.DBILibrary.DBI_Column Id {get {return this_table.__Id;}}
					public Dalsavik.Libraries.DBILibrary.DBI_Column ContactID {get {return this_table.__ContactID;}}
					public Dalsavik.Libraries.DBILibrary.DBI_Column ReceiveNotification {get {return this_table.__ReceiveNotification;}}
					public Dalsavik.Libraries.DBILibrary.DBI_Column Comment {get {return this_table.__Comment;}}
				}
				private Dalsavik.Libraries.DBILibrary.DBI_Column                    __Id;
				private Dalsavik.Libraries.DBILibrary.DBI_Column                    __ContactID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column                    __ReceiveNotification;
				private Dalsavik.Libraries.DBILibrary.DBI_Column                    __Comment;
				internal DBI_PurchaseOrderAssignee() : base("PurchaseOrderAssignee", delegate(Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s) { return new dsMB.PurchaseOrderAssigneeDataTable(tableSchema, s); }) { }

				/// <summary>
				/// The names here must match the PurchaseOrderAssignee schema exactly.
				/// </summary>
				public override void SetupVariables() {
					__Id = Columns["Id"];
					__ContactID = Columns["ContactID"];
					__ReceiveNotification = Columns["ReceiveNotification"];
					__Comment = Columns["Comment"];
					F = new FAccessor(this);
				}
			}
			/// <summary>
			/// This class will create one instance for every table referenced in the foreign key graph starting with a PurchaseOrderAssigneeStatistics.  
			/// Instances will be created as needed, so not all of them may exist in any particular graph.
			/// </summary>
			public new partial class DBI_PurchaseOrderAssigneeStatistics : Dalsavik.Libraries.DBILibrary.DBI_Table
			{
				public FAccessor F;
				[Dalsavik.Libraries.Translation.Invariant()]
				public struct FAccessor {
					DBI_PurchaseOrderAssigneeStatistics this_table;
					public FAccessor(DBI_PurchaseOrderAssigneeStatistics this_table) {this.this_table = this_table;}
					public Dalsavik.Libraries.DBILibrary.DBI_Column Id {get {return this_table.__Id;}}
					public Dalsavik.Libraries.DBILibrary.DBI_Column PurchaseOrderAssigneeID {get {return this_table.__PurchaseOrderAssigneeID;}}
					public Dalsavik.Libraries.DBILibrary.DBI_Column NumNew {get {return this_table.__NumNew;}}
					public Dalsavik.Libraries.DBILibrary.DBI_Column NumInProgress {get {return this_table.__NumInProgress;}}
				}
				private Dalsavik.Libraries.DBILibrary.DBI_Column                    __Id;
				private Dalsavik.Libraries.DBILibrary.DBI_Column                    __PurchaseOrderAssigneeID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column                    __NumNew;
				private Dalsavik.Libraries.DBILibrary.DBI_Column                    __NumInProgress;
				internal DBI_PurchaseOrderAssigneeStatistics() : base("PurchaseOrderAssigneeStatistics", delegate(Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s) { return new dsMB.PurchaseOrderAssigneeStatisticsDataTable(tableSchema, s); }) { }

				/// <summary>
				/// The foreign key column here is PurchaseOrderAssigneeID. The count columns share
				/// their names with the other statistics tables.
				/// </summary>
				public override void SetupVariables() {
					__Id = Columns["Id"];
					__PurchaseOrderAssigneeID = Columns["PurchaseOrderAssigneeID"];
					__NumNew = Columns["NumNew"];
					__NumInProgress = Columns["NumInProgress"];
					F = new FAccessor(this);
				}
			}
			/// <summary>
			/// This class will create one instance for every table referenced in the foreign key graph starting with a ExternalTag.  
			/// Instances will be created as needed, so not all of them may exist in any particular graph.
			/// </summary>
			public new partial class DBI_ExternalTag : Dalsavik.Libraries.DBILibrary.DBI_Table
			{
				/// <summary>
				/// ExternalTag has one reference column for each kind of record it can tag:
				/// request, work order, purchase order, item location and location.
				/// </summary>
				public FAccessor F;
				[Dalsavik.Libraries.Translation.Invariant()]
				public struct FAccessor {
					DBI_ExternalTag this_table;
					public FAccessor(DBI_ExternalTag this_table) {this.this_table = this_table;}
					public Dalsavik.Libraries.DBILibrary.DBI_Column Id {get {return this_table.__Id;}}
					/// <summary>
					/// This property has the same name as the table class. It resolves the
					/// "ExternalTag" column, not the table.
					/// </summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column ExternalTag {get {return this_table.__ExternalTag;}}
					public Dalsavik.Libraries.DBILibrary.DBI_Column RequestID {get {return this_table.__RequestID;}}
					public Dalsavik.Libraries.DBILibrary.DBI_Column WorkOrderID {get {return this_table.__WorkOrderID;}}
					public Dalsavik.Libraries.DBILibrary.DBI_Column PurchaseOrderID {get {return this_table.__PurchaseOrderID;}}
					public Dalsavik.Libraries.DBILibrary.DBI_Column ItemLocationID {get {return this_table.__ItemLocationID;}}
					public Dalsavik.Libraries.DBILibrary.DBI_Column LocationID {get {return this_table.__LocationID;}}
				}
				private Dalsavik.Libraries.DBILibrary.DBI_Column                    __Id;
				private Dalsavik.Libraries.DBILibrary.DBI_Column                    __ExternalTag;
				private Dalsavik.Libraries.DBILibrary.DBI_Column                    __RequestID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column                    __WorkOrderID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column                    __PurchaseOrderID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column                    __ItemLocationID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column                    __LocationID;
				internal DBI_ExternalTag() : base("ExternalTag", delegate(Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s) { return new dsMB.ExternalTagDataTable(tableSchema, s); }) { }

				/// <summary>
				/// The "ExternalTag" literal below refers to the column, which shares its name with
				/// the table.
				/// </summary>
				public override void SetupVariables() {
					__Id = Columns["Id"];
					__ExternalTag = Columns["ExternalTag"];
					__RequestID = Columns["RequestID"];
					__WorkOrderID = Columns["WorkOrderID"];
					__PurchaseOrderID = Columns["PurchaseOrderID"];
					__ItemLocationID = Columns["ItemLocationID"];
					__LocationID = Columns["LocationID"];
					F = new FAccessor(this);
				}
			}
			/// <summary>
			/// This class will create one instance for every table referenced in the foreign key graph starting with a Request.  
			/// Instances will be created as needed, so not all of them may exist in any particular graph.
			/// </summary>
			public new partial class DBI_Request : Dalsavik.Libraries.DBILibrary.DBI_Table
			{
				/// <summary>
				/// The Request table has the widest accessor in this file. Each property must have
				/// a matching private field and a lookup in SetupVariables, or the getter returns
				/// an unset field.
				/// </summary>
				public FAccessor F;
				[Dalsavik.Libraries.Translation.Invariant()]
				public struct FAccessor {
					DBI_Request this_table;
					public FAccessor(DBI_Request this_table) {this.this_table = this_table;}
					public Dalsavik.Libraries.DBILibrary.DBI_Column Id {get {return this_table.__Id;}}
					public Dalsavik.Libraries.DBILibrary.DBI_Column Number {get {return this_table.__Number;}}
					public Dalsavik.Libraries.DBILibrary.DBI_Column Subject {get {return this_table.__Subject;}}
					public Dalsavik.Libraries.DBILibrary.DBI_Column Description {get {return this_table.__Description;}}
					public Dalsavik.Libraries.DBILibrary.DBI_Column Comment {get {return this_table.__Comment;}}
					public Dalsavik.Libraries.DBILibrary.DBI_Column CurrentRequestStateHistoryID {get {return this_table.__CurrentRequestStateHistoryID;}}
					public Dalsavik.Libraries.DBILibrary.DBI_Column RequestorID {get {return this_table.__RequestorID;}}
					public Dalsavik.Libraries.DBILibrary.DBI_Column UnitLocationID {get {return this_table.__UnitLocationID;}}
					public Dalsavik.Libraries.DBILibrary.DBI_Column AccessCodeID {get {return this_table.__AccessCodeID;}}
					public Dalsavik.Libraries.DBILibrary.DBI_Column RequestPriorityID {get {return this_table.__RequestPriorityID;}}
					public Dalsavik.Libraries.DBILibrary.DBI_Column SelectPrintFlag {get {return this_table.__SelectPrintFlag;}}
					public Dalsavik.Libraries.DBILibrary.DBI_Column LastRequestorAcknowledgementDate {get {return this_table.__LastRequestorAcknowledgementDate;}}
					public Dalsavik.Libraries.DBILibrary.DBI_Column LastRequestorAcknowledgementError {get {return this_table.__LastRequestorAcknowledgementError;}}
				}
				private Dalsavik.Libraries.DBILibrary.DBI_Column                    __Id;
				private Dalsavik.Libraries.DBILibrary.DBI_Column                    __Number;
				private Dalsavik.Libraries.DBILibrary.DBI_Column                    __Subject;
				private Dalsavik.Libraries.DBILibrary.DBI_Column                    __Description;
				private Dalsavik.Libraries.DBILibrary.DBI_Column                    __Comment;
				private Dalsavik.Libraries.DBILibrary.DBI_Column                    __CurrentRequestStateHistoryID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column                    __RequestorID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column                    __UnitLocationID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column                    __AccessCodeID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column                    __RequestPriorityID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column                    __SelectPrintFlag;
				private Dalsavik.Libraries.DBILibrary.DBI_Column                    __LastRequestorAcknowledgementDate;
				private Dalsavik.Libraries.DBILibrary.DBI_Column                    __LastRequestorAcknowledgementError;
				internal DBI_Request() : base("Request", delegate(Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s) { return new dsMB.RequestDataTable(tableSchema, s); }) { }

				/// <summary>
				/// All thirteen columns are looked up before F is created. Adding a column means
				/// adding it to the struct, to the field list and to this method.
				/// </summary>
				public override void SetupVariables() {
					__Id = Columns["Id"];
					__Number = Columns["Number"];
					__Subject = Columns["Subject"];
					__Description = Columns["Description"];
					__Comment = Columns["Comment"];
					__CurrentRequestStateHistoryID = Columns["CurrentRequestStateHistoryID"];
					__RequestorID = Columns["RequestorID"];
					__UnitLocationID = Columns["UnitLocationID"];
					__AccessCodeID = Columns["AccessCodeID"];
					__RequestPriorityID = Columns["RequestPriorityID"];
					__SelectPrintFlag = Columns["SelectPrintFlag"];
					__LastRequestorAcknowledgementDate = Columns["LastRequestorAcknowledgementDate"];
					__LastRequestorAcknowledgementError = Columns["LastRequestorAcknowledgementError"];
					F = new FAccessor(this);
				}
			}
			/// <summary>
			/// This class will create one instance for every table referenced in the foreign key graph starting with a PermanentItemLocation.  
			/// Instances will be created as needed, so not all of them may exist in any particular graph.
			/// </summary>
			public new partial class DBI_PermanentItemLocation : Dalsavik.Libraries.DBILibrary.DBI_Table
			{
				/// <summary>
				/// Maximum and Minimum are separate columns. Nothing in this class relates the two
				/// values to each other.
				/// </summary>
				public FAccessor F;
				[Dalsavik.Libraries.Translation.Invariant()]
				public struct FAccessor {
					DBI_PermanentItemLocation this_table;
					public FAccessor(DBI_PermanentItemLocation this_table) {this.this_table = this_table;}
					public Dalsavik.Libraries.DBILibrary.DBI_Column Id {get {return this_table.__Id;}}
					public Dalsavik.Libraries.DBILibrary.DBI_Column Maximum {get {return this_table.__Maximum;}}
					public Dalsavik.Libraries.DBILibrary.DBI_Column Minimum {get {return this_table.__Minimum;}}
					public Dalsavik.Libraries.DBILibrary.DBI_Column ActualItemLocationID {get {return this_table.__ActualItemLocationID;}}
					/// <summary>
					/// This column shares its name with the ExternalTag table but belongs to
					/// PermanentItemLocation.
					/// </summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column ExternalTag {get {return this_table.__ExternalTag;}}
					public Dalsavik.Libraries.DBILibrary.DBI_Column CurrentItemCountValueID {get {return this_table.__CurrentItemCountValueID;}}
				}
				private Dalsavik.Libraries.DBILibrary.DBI_Column                    __Id;
				private Dalsavik.Libraries.DBILibrary.DBI_Column                    __Maximum;
				private Dalsavik.Libraries.DBILibrary.DBI_Column                    __Minimum;
				private Dalsavik.Libraries.DBILibrary.DBI_Column                    __ActualItemLocationID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column                    __ExternalTag;
				private Dalsavik.Libraries.DBILibrary.DBI_Column                    __CurrentItemCountValueID;
				/// <summary>
				/// This is the factory for the typed PermanentItemLocationDataTable, bound to the
				/// schema and server supplied by the base table.
				/// </summary>
				internal DBI_PermanentItemLocation() : base("PermanentItemLocation", delegate(Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s) { return new dsMB.PermanentItemLocationDataTable(tableSchema, s); }) { }

				/// <summary>
				/// The lookups are by exact column name, and F is published last, as in the other
				/// tables.
				/// </summary>
				public override void SetupVariables() {
					__Id = Columns["Id"];
					__Maximum = Columns["Maximum"];
					__Minimum = Columns["Minimum"];
					__ActualItemLocationID = Columns["ActualItemLocationID"];
					__ExternalTag = Columns["ExternalTag"];
					__CurrentItemCountValueID = Columns["CurrentItemCountValueID"];
					F = new FAccessor(this);
				}
			}
		}
	}
}
