namespace Dalsavik.TelvaLix.Database {
	/// <remarks>This class is the place for you to add any modifications to the 'normal' layout of dsMB data.</remarks>
	public partial class dsMB : Dalsavik.Libraries.DBAccess.XAFDataSet {
		/// <summary>This class describes the structure of tabular data for the connection.</summary>
		public partial class SchemaClass : Dalsavik.Libraries.DBILibrary.DBI_Database {
			/// <summary>This class describes the structure of tabular data for the view source that shows the request counts by priority.</summary>
			public partial class DBI_RequestCountsByPriority : Dalsavik.Libraries.DBILibrary.DBI_Table {
				/// <summary>
				/// A 'struct' class to implement dataset.table.field.Name access (and sharing), e.g. dsMB.schema.table.field.Name.
				/// </summary>
				public partial struct FAccessor {
					///<summary>A structure to access the name of the column containing the request count.</summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column RequestCount {
						// This partial accessor reads a field that is not declared in this part of
						// the class. It depends on the other part of the class declaring and
						// setting __RequestCount.
						get {return this_table.__RequestCount;}
					}
				}
			}
			/// <summary>This class describes the structure of tabular data for the view source that shows the request counts by status.</summary>
			public partial class DBI_RequestCountsByStatus : Dalsavik.Libraries.DBILibrary.DBI_Table {
				/// <summary>
				/// A 'struct' class to implement dataset.table.field.Name access (and sharing), e.g. dsMB.schema.table.field.Name.
				/// </summary>
				public FAccessor F;
				/// <summary>
				/// The base constructor gets the view name and a factory delegate that builds the
				/// typed data table for a given server. The name string must match the view name in
				/// the database.
				/// </summary>
				internal DBI_RequestCountsByStatus() : base("RequestCountsByStatus", delegate (Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s) {return new RequestCountsByStatusDataTable(tableSchema, s);}) { }
				public override void SetupVariables() {
					// Columns are looked up by their exact name string, so each literal here must
					// match the view's column name. Renaming a column in the view means renaming
					// it here too.
					__Id = Columns["Id"];
					__RequestStateHistoryStatusID = Columns["RequestStateHistoryStatusID"];
					__RequestCount = Columns["RequestCount"];
					// F is built last so the accessor wraps a table whose column fields are
					// already set. Until SetupVariables has run, F is the default struct with a
					// null table reference, so any property read through it throws
					// NullReferenceException.
					F = new FAccessor(this);
				}
				///<summary>A structure to access the names of columns containing the information.</summary>
				[Dalsavik.Libraries.Translation.Invariant]
				public struct FAccessor {
					/// <summary>Creates an instance of the class.</summary>
					public FAccessor(DBI_RequestCountsByStatus this_table) {
						// Only the owning table reference is stored, not the columns. Copies of F
						// all read the table's current fields, so they stay in step if
						// SetupVariables assigns them again.
						this.this_table = this_table;
					}
					///<summary>A structure to access the name of the Id column.</summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column Id {
						get {return this_table.__Id;}
					}
					///<summary>A structure to access the name of the column containing the FK reference to the RequestStateHistoryStatus table.</summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column RequestStateHistoryStatusID {
						get {return this_table.__RequestStateHistoryStatusID;}
					}
					///<summary>A structure to access the name of the column containing the request count.</summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column RequestCount {
						get {return this_table.__RequestCount;}
					}
					/// <summary>
					/// This is the only state in the struct. Each property reads the matching
					/// private field of this table on every access.
					/// </summary>
					private DBI_RequestCountsByStatus this_table;
				}
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Id;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __RequestStateHistoryStatusID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __RequestCount;
			}
			///<summary>This class describes the structure of tabular information for the RequestExtras table.</summary>
			public partial class DBI_RequestExtras : Dalsavik.Libraries.DBILibrary.DBI_Table {
				///<summary>A 'struct' class to implement dataset.table.field.Name access (and sharing), e.g. dsMB.schema.table.field.Name.</summary>
				public FAccessor F;
				///<summary>Creates an instance of the class.</summary>
				internal DBI_RequestExtras() : base("RequestExtras", delegate (Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s) {return new RequestExtrasDataTable(tableSchema, s);}) { }
				public override void SetupVariables() {
					// Each literal must match a column of the RequestExtras source exactly,
					// because the lookup is by name.
					__Id = Columns["Id"];
					__RequestID = Columns["RequestID"];
					__CreatedDate = Columns["CreatedDate"];
					__InProgressDate = Columns["InProgressDate"];
					__EndedDateIfEnded = Columns["EndedDateIfEnded"];
					__EarliestInProgressDate = Columns["EarliestInProgressDate"];
					__EarliestEndDate = Columns["EarliestEndDate"];
					// The summaries describe three durations. InNewDuration covers creation to
					// InProgress, or to Ended when there was no InProgress state.
					// InProgressDuration covers InProgress to Ended. Lifetime covers creation to
					// Ended. For example, a request created at 09:00, in progress at 10:00 and
					// ended at 13:00 has durations of 1 h, 3 h and 4 h. In that case Lifetime
					// equals the sum of the other two.
					__InNewDuration = Columns["InNewDuration"];
					__InProgressDuration = Columns["InProgressDuration"];
					__Lifetime = Columns["Lifetime"];
					// Per the summary, this counts the work orders opened by this request. A
					// request that opened no work orders gives zero here.
					__CountOfLinkedWorkOrders = Columns["CountOfLinkedWorkOrders"];
					__RequestAssigneesAsText = Columns["RequestAssigneesAsText"];
					// Create the accessor after all twelve column fields are assigned. Creating it
					// earlier would still work, because it holds only the table reference, but
					// this order keeps the same pattern as the other tables.
					F = new FAccessor(this);
				}
				///<summary>A structure to help access the names of columns containing the information.</summary>
				[Dalsavik.Libraries.Translation.Invariant]
				public struct FAccessor {
					/// <summary>Creates an instance of the class.</summary>
					public FAccessor(DBI_RequestExtras this_table) {
						this.this_table = this_table;
					}
					///<summary>A structure to access the name of the Id column.</summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column Id {
						get {return this_table.__Id;}
					}
					///<summary>A structure to access the name of the column containing the FK reference to the Request table.</summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column RequestID {
						get {return this_table.__RequestID;}
					}
					///<summary>A structure to access the name of the column containing the creation date.</summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column CreatedDate {
						get {return this_table.__CreatedDate;}
					}
					///<summary>A structure to access the name of the column containing the InProgress status date.</summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column InProgressDate {
						get {return this_table.__InProgressDate;}
					}
					///<summary>A structure to access the name of the column containing the End date this request entered that state.</summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column EndedDateIfEnded {
						get {return this_table.__EndedDateIfEnded;}
					}
					///<summary>A structure to access the name of the column containing the start date this request entered the InProgress state.</summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column EarliestInProgressDate {
						get {return this_table.__EarliestInProgressDate;}
					}
					///<summary>A structure to access the name of the column containing the start date this request entered the Ended state.</summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column EarliestEndDate {
						get {return this_table.__EarliestEndDate;}
					}
					///<summary>A structure to access the name of the column containing the time this
					///request spent in a new state, that is from creation to InProgress
					///or to Ended if no InProgress state intervened.</summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column InNewDuration {
						get {return this_table.__InNewDuration;}
					}
					///<summary>A structure to access the name of the column containing the time this
					///request spent in an InProgress state (if so) before entering
					///its Ended state.</summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column InProgressDuration {
						get {return this_table.__InProgressDuration;}
					}
					///<summary>A structure to access the name of the column containing the total time
					///for this request - from creation to Ended.</summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column Lifetime {
						get {return this_table.__Lifetime;}
					}
					///<summary>A structure to access the name of the column containing the
					///number WorkOrders opened by this request.</summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column CountOfLinkedWorkOrders {
						get {return this_table.__CountOfLinkedWorkOrders;}
					}
					///<summary>A structure to access the name of the
					///column containing a string representation of this recuest's assignees.</summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column RequestAssigneesAsText {
						get {return this_table.__RequestAssigneesAsText;}
					}
					/// <summary>
					/// The accessor holds only this reference. Its twelve properties read the
					/// table's fields live on each access.
					/// </summary>
					private DBI_RequestExtras this_table;
				}
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Id;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __RequestID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __CreatedDate;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __InProgressDate;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __EndedDateIfEnded;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __EarliestInProgressDate;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __EarliestEndDate;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __InNewDuration;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __InProgressDuration;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Lifetime;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __CountOfLinkedWorkOrders;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __RequestAssigneesAsText;
			}
			/// <summary>This class describes the structure of tabular information for the transitions table.</summary>
			public partial class DBI_RequestStateTransition : Dalsavik.Libraries.DBILibrary.DBI_Table {
				/// <summary>
				/// A 'struct' class to implement dataset.table.field.Name access (and sharing), e.g. dsMB.schema.table.field.Name.
				/// </summary>
				public FAccessor F;
				/// <summary>
				/// The "RequestStateTransition" string and the factory's
				/// RequestStateTransitionDataTable must refer to the same table, or rows will be
				/// typed against the wrong schema.
				/// </summary>
				internal DBI_RequestStateTransition() : base("RequestStateTransition", delegate (Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s) {return new RequestStateTransitionDataTable(tableSchema, s);}) { }
				public override void SetupVariables() {
					__Id = Columns["Id"];
					__Operation = Columns["Operation"];
					__OperationHint = Columns["OperationHint"];
					__CanTransitionWithoutUI = Columns["CanTransitionWithoutUI"];
					// Per the accessor summary, this must be False for a creation transition. It
					// is also False when the previous state is stored as part of the transition
					// itself.
					__CopyStatusFromPrevious = Columns["CopyStatusFromPrevious"];
					__FromStateID = Columns["FromStateID"];
					__ToStateID = Columns["ToStateID"];
					// Per the accessor summary, commands are offered in order of this value, with
					// lower ranks first.
					__Rank = Columns["Rank"];
					// Per the accessor summary, this holds the name of the right that permits the
					// transition.
					__RightName = Columns["RightName"];
					// The private column fields for this table are declared before the FAccessor
					// struct rather than after it. Field order inside the class has no effect on
					// initialization, since every field is assigned here before F is built.
					F = new FAccessor(this);
				}
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Id;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Operation;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __OperationHint;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __CanTransitionWithoutUI;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __CopyStatusFromPrevious;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __FromStateID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __ToStateID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Rank;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __RightName;
				///<summary>A structure to access the names of columns containing the information.</summary>
				[Dalsavik.Libraries.Translation.Invariant]
				public struct FAccessor {
					/// <summary>Creates an instance of the class.</summary>
					public FAccessor(DBI_RequestStateTransition this_table) {
						// The struct keeps only the table reference, so copies of F share the same
						// columns.
						this.this_table = this_table;
					}
					///<summary>A structure to access the name of the Id column.</summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column Id {
						get {return this_table.__Id;}
					}
					///<summary>A structure to access the name of the column containing the
					///system (localized) value for the transition event type.</summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column Operation {
						get {return this_table.__Operation;}
					}
					///<summary>A structure to access the name of the column containing the UI button name.</summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column OperationHint {
						get {return this_table.__OperationHint;}
					}
					///<summary>A structure to access the name of the column indicating
					///whether the transition can be initiated without a dialog operating with explicit user intervention.</summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column CanTransitionWithoutUI {
						get {return this_table.__CanTransitionWithoutUI;}
					}
					/// <summary>A structure to access the name of the column indicating
					/// whether the destination status will be initialized as a copy of the previous status.
					/// When the transition is a creation event this must always be False.
					/// If the previous state being stored as part of this transition, this field is set to False.</summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column CopyStatusFromPrevious {
						get {return this_table.__CopyStatusFromPrevious;}
					}
					///<summary>A structure to access the name of the column containing the FK reference to the source state.</summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column FromStateID {
						get {return this_table.__FromStateID;}
					}
					///<summary>A structure to access the name of the column containing the FK reference to the destination state.</summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column ToStateID {
						get {return this_table.__ToStateID;}
					}
					///<summary>A structure to access the name of the column containing the position in which to offer/rank the command, lower ranks before higher ranks.</summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column Rank {
						get {return this_table.__Rank;}
					}
					///<summary>A structure to access the name of the column containing the RightsOf Name permitting this transition.</summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column RightName {
						get {return this_table.__RightName;}
					}
					private DBI_RequestStateTransition this_table;
				}
			}
			///<summary>This class describes the structure of tabular information for the RequestStateHistoryReport table.</summary>
			public partial class DBI_RequestStateHistoryReport : Dalsavik.Libraries.DBILibrary.DBI_Table {
				/// <summary>
				/// A 'struct' class to implement dataset.table.field.Name access (and sharing), e.g. dsMB.schema.table.field.Name.
				/// </summary>
				public FAccessor F;
				/// <summary>
				/// The constructor registers the view name and a factory that builds the typed data
				/// table.
				/// </summary>
				internal DBI_RequestStateHistoryReport() : base("RequestStateHistoryReport", delegate (Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s) {return new RequestStateHistoryReportDataTable(tableSchema, s);}) { }
				public override void SetupVariables() {
					__Id = Columns["Id"];
					__RequestStateHistoryID = Columns["RequestStateHistoryID"];
					// This row pairs a history record with the record before it. The first history
					// entry of a request has no predecessor, so code reading this column should
					// allow for an empty value.
					__PreviousRequestStateHistoryID = Columns["PreviousRequestStateHistoryID"];
					F = new FAccessor(this);
				}
				///<summary>A structure to access the names of columns containing the information.</summary>
				[Dalsavik.Libraries.Translation.Invariant]
				public struct FAccessor {
					/// <summary>Creates an instance of the class.</summary>
					public FAccessor(DBI_RequestStateHistoryReport this_table) {
						this.this_table = this_table;
					}
					///<summary>A structure to access the name of the  column.</summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column Id {
						get {return this_table.__Id;}
					}
					///<summary>A structure to access the name of the  column.</summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column RequestStateHistoryID {
						get {return this_table.__RequestStateHistoryID;}
					}
					///<summary>A structure to access the name of the  column.</summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column PreviousRequestStateHistoryID {
						get {return this_table.__PreviousRequestStateHistoryID;}
					}
					private DBI_RequestStateHistoryReport this_table;
				}
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Id;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __RequestStateHistoryID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __PreviousRequestStateHistoryID;
			}
			///<summary>This class describes the structure of tabular information for the RequestSequenceCounter table.</summary>
			public partial class DBI_RequestSequenceCounter : Dalsavik.Libraries.DBILibrary.DBI_Table {
				/// <summary>
				/// A 'struct' class to implement dataset.table.field.Name access (and sharing), e.g. dsMB.schema.table.field.Name.
				/// </summary>
				public FAccessor F;
				/// <summary>
				/// The constructor registers the RequestSequenceCounter name and a factory that
				/// builds its typed data table.
				/// </summary>
				internal DBI_RequestSequenceCounter() : base("RequestSequenceCounter", delegate (Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s) {return new RequestSequenceCounterDataTable(tableSchema, s);}) { }
				public override void SetupVariables() {
					__Id = Columns["Id"];
					// SpoiledValue and FormattedValue are mapped by name, like every other column.
					// These literals must match the table's column names exactly.
					__SpoiledValue = Columns["SpoiledValue"];
					__FormattedValue = Columns["FormattedValue"];
					F = new FAccessor(this);
				}
				///<summary>A structure to access the names of columns containing the information.</summary>
				[Dalsavik.Libraries.Translation.Invariant]
				public struct FAccessor {
					/// <summary>Creates an instance of the class.</summary>
					public FAccessor(DBI_RequestSequenceCounter this_table) {
						this.this_table = this_table;
					}
					///<summary>A structure to access the name of the  column.</summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column Id {
						get {return this_table.__Id;}
					}
					///<summary>A structure to access the name of the  column.</summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column SpoiledValue {
						get {return this_table.__SpoiledValue;}
					}
					///<summary>A structure to access the name of the  column.</summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column FormattedValue {
						get {return this_table.__FormattedValue;}
					}
					private DBI_RequestSequenceCounter this_table;
				}
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Id;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __SpoiledValue;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __FormattedValue;
			}
			///<summary>This class describes the structure of tabular information for the EmailPart table.</summary>
			public partial class DBI_EmailPart : Dalsavik.Libraries.DBILibrary.DBI_Table {
				/// <summary>
				/// A 'struct' class to implement dataset.table.field.Name access (and sharing), e.g. dsMB.schema.table.field.Name.
				/// </summary>
				public FAccessor F;
				/// <summary>
				/// The constructor registers the EmailPart name and a factory that builds its typed
				/// data table.
				/// </summary>
				internal DBI_EmailPart() : base("EmailPart", delegate (Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s) {return new EmailPartDataTable(tableSchema, s);}) { }
				public override void SetupVariables() {
					__Id = Columns["Id"];
					// ParentID refers to another part, so parts can nest in a tree, and
					// EmailRequestID ties them to their e-mail. A top-level part would have no
					// parent to refer to.
					__ParentID = Columns["ParentID"];
					__EmailRequestID = Columns["EmailRequestID"];
					__ContentType = Columns["ContentType"];
					__ContentTypeDisposition = Columns["ContentTypeDisposition"];
					__ContentEncoding = Columns["ContentEncoding"];
					__Header = Columns["Header"];
					__ContentLength = Columns["ContentLength"];
					__Name = Columns["Name"];
					__FileName = Columns["FileName"];
					// Order and Desc (in WorkOrderStateHistoryStatus) are SQL reserved words. Any
					// SQL written by hand against these columns has to quote them.
					__Order = Columns["Order"];
					// The mapping is by name only, so it says nothing about how large Content may
					// be. ContentLength is a separate column and is not computed here.
					__Content = Columns["Content"];
					F = new FAccessor(this);
				}
				///<summary>A structure to access the names of columns containing the information.</summary>
				[Dalsavik.Libraries.Translation.Invariant]
				public struct FAccessor {
					/// <summary>Creates an instance of the class.</summary>
					public FAccessor(DBI_EmailPart this_table) {
						this.this_table = this_table;
					}
					///<summary>A structure to access the name of the  column.</summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column Id {
						get {return this_table.__Id;}
					}
					///<summary>A structure to access the name of the  column.</summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column ParentID {
						get {return this_table.__ParentID;}
					}
					///<summary>A structure to access the name of the  column.</summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column EmailRequestID {
						get {return this_table.__EmailRequestID;}
					}
					///<summary>A structure to access the name of the  column.</summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column ContentType {
						get {return this_table.__ContentType;}
					}
					///<summary>A structure to access the name of the  column.</summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column ContentTypeDisposition {
						get {return this_table.__ContentTypeDisposition;}
					}
					///<summary>A structure to access the name of the  column.</summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column ContentEncoding {
						get {return this_table.__ContentEncoding;}
					}
					///<summary>A structure to access the name of the  column.</summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column Header {
						get {return this_table.__Header;}
					}
					///<summary>A structure to access the name of the  column.</summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column ContentLength {
						get {return this_table.__ContentLength;}
					}
					///<summary>A structure to access the name of the  column.</summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column Name {
						get {return this_table.__Name;}
					}
					///<summary>A structure to access the name of the  column.</summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column FileName {
						get {return this_table.__FileName;}
					}
					///<summary>A structure to access the name of the  column.</summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column Order {
						get {return this_table.__Order;}
					}
					///<summary>A structure to access the name of the  column.</summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column Content {
						get {return this_table.__Content;}
					}
					private DBI_EmailPart this_table;
				}
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Id;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __ParentID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __EmailRequestID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __ContentType;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __ContentTypeDisposition;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __ContentEncoding;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Header;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __ContentLength;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Name;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __FileName;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Order;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Content;
			}
			///<summary>This class describes the structure of tabular information for the ServiceLog table.</summary>
			public partial class DBI_ServiceLog : Dalsavik.Libraries.DBILibrary.DBI_Table {
				/// <summary>
				/// A 'struct' class to implement dataset.table.field.Name access (and sharing), e.g. dsMB.schema.table.field.Name.
				/// </summary>
				public FAccessor F;
				/// <summary>
				/// The constructor registers the ServiceLog name and a factory that builds its
				/// typed data table.
				/// </summary>
				internal DBI_ServiceLog() : base("ServiceLog", delegate (Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s) {return new ServiceLogDataTable(tableSchema, s);}) { }
				public override void SetupVariables() {
					// Six columns are mapped here. FAccessor must expose the same set, or a
					// property will return a field that is never assigned.
					__Id = Columns["Id"];
					__EntryDate = Columns["EntryDate"];
					__EntryVersion = Columns["EntryVersion"];
					__EntryType = Columns["EntryType"];
					__Source = Columns["Source"];
					__Message = Columns["Message"];
					F = new FAccessor(this);
				}
				///<summary>A structure to access the names of columns containing the information.</summary>
				[Dalsavik.Libraries.Translation.Invariant]
				public struct FAccessor {
					/// <summary>Creates an instance of the class.</summary>
					public FAccessor(DBI_ServiceLog this_table) {
						this.this_table = this_table;
					}
					///<summary>A structure to access the name of the  column.</summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column Id {
						get {return this_table.__Id;}
					}
					///<summary>A structure to access the name of the  column.</summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column EntryDate {
						get {return this_table.__EntryDate;}
					}
					///<summary>A structure to access the name of the  column.</summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column EntryVersion {
						get {return this_table.__EntryVersion;}
					}
					///<summary>A structure to access the name of the  column.</summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column EntryType {
						get {return this_table.__EntryType;}
					}
					///<summary>A structure to access the name of the  column.</summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column Source {
						get {return this_table.__Source;}
					}
					///<summary>A structure to access the name of the  column.</summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column Message {
						get {return this_table.__Message;}
					}
					private DBI_ServiceLog this_table;
				}
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Id;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __EntryDate;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __EntryVersion;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __EntryType;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Source;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Message;
			}
			///<summary>This class describes the structure of tabular information for the RequestAcknowledgement table.</summary>
			public partial class DBI_RequestAcknowledgement : Dalsavik.Libraries.DBILibrary.DBI_Table {
				/// <summary>
				/// A 'struct' class to implement dataset.table.field.Name access (and sharing), e.g. dsMB.schema.table.field.Name.
				/// </summary>
				public FAccessor F;
				/// <summary>
				/// The constructor registers the RequestAcknowledgement name and a factory that
				/// builds its typed data table.
				/// </summary>
				internal DBI_RequestAcknowledgement() : base("RequestAcknowledgement", delegate (Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s) {return new RequestAcknowledgementDataTable(tableSchema, s);}) { }
				public override void SetupVariables() {
					__Id = Columns["Id"];
					// An acknowledgement row links a history entry, its request and the requestor.
					// All three are taken by name from the source.
					__RequestStateHistoryID = Columns["RequestStateHistoryID"];
					__RequestID = Columns["RequestID"];
					__RequestorID = Columns["RequestorID"];
					F = new FAccessor(this);
				}
				///<summary>A structure to access the names of columns containing the information.</summary>
				[Dalsavik.Libraries.Translation.Invariant]
				public struct FAccessor {
					/// <summary>Creates an instance of the class.</summary>
					public FAccessor(DBI_RequestAcknowledgement this_table) {
						this.this_table = this_table;
					}
					///<summary>A structure to access the name of the  column.</summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column Id {
						get {return this_table.__Id;}
					}
					///<summary>A structure to access the name of the  column.</summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column RequestStateHistoryID {
						get {return this_table.__RequestStateHistoryID;}
					}
					///<summary>A structure to access the name of the  column.</summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column RequestID {
						get {return this_table.__RequestID;}
					}
					///<summary>A structure to access the name of the  column.</summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column RequestorID {
						get {return this_table.__RequestorID;}
					}
					private DBI_RequestAcknowledgement this_table;
				}
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Id;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __RequestStateHistoryID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __RequestID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __RequestorID;
			}
			///<summary>This class describes the structure of tabular information for the view source that shows the assigned work orders counts by workorder status.</summary>
			public partial class DBI_AssignedWorkOrderCountsByStatus : Dalsavik.Libraries.DBILibrary.DBI_Table {
				/// <summary>
				/// A 'struct' class to implement dataset.table.field.Name access (and sharing), e.g. dsMB.schema.table.field.Name.
				/// </summary>
				public FAccessor F;
				/// <summary>
				/// The constructor registers the view name and a factory that builds the typed data
				/// table for this count view.
				/// </summary>
				internal DBI_AssignedWorkOrderCountsByStatus() : base("AssignedWorkOrderCountsByStatus", delegate (Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s) {return new AssignedWorkOrderCountsByStatusDataTable(tableSchema, s);}) { }
				public override void SetupVariables() {
					// Each row is one count for a pair of assignee and work order status.
					// WorkOrderCount holds the number of work orders for that pair.
					__Id = Columns["Id"];
					__WorkOrderAssigneeID = Columns["WorkOrderAssigneeID"];
					__WorkOrderStateHistoryStatusID = Columns["WorkOrderStateHistoryStatusID"];
					__WorkOrderCount = Columns["WorkOrderCount"];
					F = new FAccessor(this);
				}
				///<summary>A structure to access the names of columns containing the information.</summary>
				[Dalsavik.Libraries.Translation.Invariant]
				public struct FAccessor {
					/// <summary>Creates an instance of the class.</summary>
					public FAccessor(DBI_AssignedWorkOrderCountsByStatus this_table) {
						this.this_table = this_table;
					}
					///<summary>A structure to access the name of the Id column.</summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column Id {
						get {return this_table.__Id;}
					}
					///<summary>A structure to access the name of the column containing the  column.</summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column WorkOrderAssigneeID {
						get {return this_table.__WorkOrderAssigneeID;}
					}
					///<summary>A structure to access the name of the column containing the FK reference to the WorkOrderStatus table.</summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column WorkOrderStateHistoryStatusID {
						get {return this_table.__WorkOrderStateHistoryStatusID;}
					}
					///<summary>A structure to access the name of the column containing the workorder count.</summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column WorkOrderCount {
						get {return this_table.__WorkOrderCount;}
					}
					private DBI_AssignedWorkOrderCountsByStatus this_table;
				}
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Id;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __WorkOrderAssigneeID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __WorkOrderStateHistoryStatusID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __WorkOrderCount;
			}
			///<summary>This class describes the structure of tabular information for the WorkOrderAssignment table.</summary>
			public partial class DBI_WorkOrderAssignment : Dalsavik.Libraries.DBILibrary.DBI_Table {
				/// <summary>
				/// A 'struct' class to implement dataset.table.field.Name access (and sharing), e.g. dsMB.schema.table.field.Name.
				/// </summary>
				public FAccessor F;
				/// <summary>
				/// The constructor registers the WorkOrderAssignment name and a factory that builds
				/// its typed data table.
				/// </summary>
				internal DBI_WorkOrderAssignment() : base("WorkOrderAssignment", delegate (Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s) {return new WorkOrderAssignmentDataTable(tableSchema, s);}) { }
				public override void SetupVariables() {
					__Id = Columns["Id"];
					// Each row pairs one assignee with one work order. A work order with several
					// assignees has one row per assignee.
					__WorkOrderAssigneeID = Columns["WorkOrderAssigneeID"];
					__WorkOrderID = Columns["WorkOrderID"];
					F = new FAccessor(this);
				}
				///<summary>A structure to access the names of columns containing the information.</summary>
				[Dalsavik.Libraries.Translation.Invariant]
				public struct FAccessor {
					/// <summary>Creates an instance of the class.</summary>
					public FAccessor(DBI_WorkOrderAssignment this_table) {
						this.this_table = this_table;
					}
					///<summary>A structure to access the name of the  column.</summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column Id {
						get {return this_table.__Id;}
					}
					///<summary>A structure to access the name of the  column.</summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column WorkOrderAssigneeID {
						get {return this_table.__WorkOrderAssigneeID;}
					}
					///<summary>A structure to access the name of the column containing the WorkOrderID Field.</summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column WorkOrderID {
						get {return this_table.__WorkOrderID;}
					}
					private DBI_WorkOrderAssignment this_table;
				}
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Id;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __WorkOrderAssigneeID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __WorkOrderID;
			}
			///<summary>This class describes the structure of tabular information for the WorkOrderStateHistoryStatus table.</summary>
			public partial class DBI_WorkOrderStateHistoryStatus : Dalsavik.Libraries.DBILibrary.DBI_Table {
				/// <summary>
				/// A 'struct' class to implement dataset.table.field.Name access (and sharing), e.g. dsMB.schema.table.field.Name.
				/// </summary>
				public FAccessor F;
				/// <summary>
				/// The constructor registers the WorkOrderStateHistoryStatus name and a factory
				/// that builds its typed data table.
				/// </summary>
				internal DBI_WorkOrderStateHistoryStatus() : base("WorkOrderStateHistoryStatus", delegate (Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s) {return new WorkOrderStateHistoryStatusDataTable(tableSchema, s);}) { }
				public override void SetupVariables() {
					__Id = Columns["Id"];
					__Code = Columns["Code"];
					// Hidden is mapped like any other column. This class applies no filtering
					// based on it.
					__Hidden = Columns["Hidden"];
					__Desc = Columns["Desc"];
					__Comment = Columns["Comment"];
					// As in the other tables, F must come after every column field is assigned.
					F = new FAccessor(this);
				}
				///<summary>A structure to access the names of columns containing the information.</summary>
				[Dalsavik.Libraries.Translation.Invariant]
				public struct FAccessor {
					/// <summary>Creates an instance of the class.</summary>
					public FAccessor(DBI_WorkOrderStateHistoryStatus this_table) {
						this.this_table = this_table;
					}
					///<summary>A structure to access the name of the  column.</summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column Id {
						get {return this_table.__Id;}
					}
					///<summary>A structure to access the name of the  column.</summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column Code {
						get {return this_table.__Code;}
					}
					///<summary>A structure to access the name of the  column.</summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column Hidden {
						get {return this_table.__Hidden;}
					}
					///<summary>A structure to access the name of the  column.</summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column Desc {
						get {return this_table.__Desc;}
					}
					///<summary>A structure to access the name of the  column.</summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column Comment {
						get {return this_table.__Comment;}
					}
					private DBI_WorkOrderStateHistoryStatus this_table;
				}
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Id;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Code;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Hidden;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Desc;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Comment;
			}
			///<summary>This class describes the structure of tabular information for the view source that shows the assigned work orders counts by priority.</summary>
			public partial class DBI_AssignedWorkOrderCountsByPriority : Dalsavik.Libraries.DBILibrary.DBI_Table {
				/// <summary>
				/// A 'struct' class to implement dataset.table.field.Name access (and sharing), e.g. dsMB.schema.table.field.Name.
				/// </summary>
				public FAccessor F;
				/// <summary>
				/// The constructor registers the AssignedWorkOrderCountsByPriority name and a
				/// factory that builds its typed data table.
				/// </summary>
				internal DBI_AssignedWorkOrderCountsByPriority() : base("AssignedWorkOrderCountsByPriority", delegate (Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s) {return new AssignedWorkOrderCountsByPriorityDataTable(tableSchema, s);}) { }
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Id;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __WorkOrderAssigneeID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __WorkOrderPriorityID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __WorkOrderCount;
			}
		}
	}
}
