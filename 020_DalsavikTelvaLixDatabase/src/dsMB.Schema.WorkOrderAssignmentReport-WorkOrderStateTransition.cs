/*
 * Describes a group of database tables to the rest of the program, with one nested DBI_Table
 * subclass per table. The constructors pass the base class the table's name and a delegate that
 * builds the matching data-table object from a table schema and a server. The SetupVariables
 * overrides look up each column by its name in Columns, store the resulting DBI_Column in a
 * private field, and then build an FAccessor. That struct holds only a reference back to its
 * table, and its read-only properties return the stored fields. Callers must let SetupVariables
 * run before reading F, because until then F is a default struct with a null table reference.
 */
using System.Resources;

using Dalsavik.Libraries;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.TelvaLix.Database {
	public partial class dsMB : XAFDataSet {
		public partial class
		SchemaClass : DBI_Database {
#region WorkOrderAssignmentReport
			/*** UI and generated code access to the schema ***/
			public partial class DBI_WorkOrderAssignmentReport : DBI_Table {
				/// <summary>
				/// Binds three columns by exact name and then builds F. The accessor reads the
				/// fields through its table reference each time a property is read, so building F
				/// after the lookups rather than before them does not change what F returns once
				/// this method has finished.
				/// </summary>
				public override void SetupVariables() {
					__Id = Columns["Id"];
					__WorkOrderAssigneeID = Columns["WorkOrderAssigneeID"];
					__WorkOrderFormReportID = Columns["WorkOrderFormReportID"];

					// F holds only a reference to this table, not copies of the columns. Every
					// copy of F that a caller takes therefore sees the fields as they are at the
					// moment a property is read, not a snapshot.
					F = new FAccessor(this);
				}

				/// <summary>
				/// Gives callers named access to the columns as F.Id, F.WorkOrderAssigneeID and
				/// F.WorkOrderFormReportID. A default FAccessor, which is what F holds before
				/// SetupVariables assigns it, has a null this_table, so any of its properties
				/// throws NullReferenceException when read.
				/// </summary>
				[Invariant()]
				public struct FAccessor {
					/// <summary>
					/// Keeps the table it is given and does nothing else. If null is passed in, the
					/// accessor is created without error, but every property throws later when it
					/// is read.
					/// </summary>
					public FAccessor(DBI_WorkOrderAssignmentReport this_table) {
						this.this_table = this_table;
					}
					/// <summary>
					/// Dereferences this_table on every read. If SetupVariables runs again and
					/// rebinds __Id, an accessor built earlier returns the new column.
					/// </summary>
					public DBI_Column Id {
						get {
							return this_table.__Id;
						}
					}
					public DBI_Column WorkOrderAssigneeID {
						get {
							return this_table.__WorkOrderAssigneeID;
						}
					}
					public DBI_Column WorkOrderFormReportID {
						get {
							return this_table.__WorkOrderFormReportID;
						}
					}
					/// <summary>
					/// Readonly and set only by the constructor, so an accessor stays tied to one
					/// table for its whole lifetime.
					/// </summary>
					private readonly DBI_WorkOrderAssignmentReport this_table;
				}
			}
#endregion
#region WorkOrderFormReport
			/*** UI and generated code access to the schema ***/
			public class DBI_WorkOrderFormReport : DBI_Table {
				/// <summary>
				/// A public field of struct type, so each read of F gives the caller a copy. Each
				/// copy still points at this same table instance.
				/// </summary>
				public FAccessor F;
				/// <summary>
				/// Internal, so only code in this assembly can create the descriptor. The delegate
				/// passed to the base builds a WorkOrderFormReportDataTable from whatever table
				/// schema and server it is later called with.
				/// </summary>
				internal DBI_WorkOrderFormReport()
					: base("WorkOrderFormReport", delegate (DBI_Table tableSchema, IServer s) { return new WorkOrderFormReportDataTable(tableSchema, s); }) {
				}
				/// <summary>
				/// Binds eight columns. Each string must match a name that Columns holds, because
				/// these lookups are the only place the fields get their values.
				/// </summary>
				public override void SetupVariables() {
					__Id = Columns["Id"];
					__WorkOrderID = Columns["WorkOrderID"];
					__NoLabelWorkOrderID = Columns["NoLabelWorkOrderID"];
					__DemandID = Columns["DemandID"];
					__AccountingTransactionID = Columns["AccountingTransactionID"];
					__TradeID = Columns["TradeID"];
					__LaborInsideID = Columns["LaborInsideID"];
					__LaborOutsideID = Columns["LaborOutsideID"];
					F = new FAccessor(this);
				}
				[Invariant()]
				public struct FAccessor {
					public FAccessor(DBI_WorkOrderFormReport this_table) {
						this.this_table = this_table;
					}
					public DBI_Column Id {
						get {
							return this_table.__Id;
						}
					}
					public DBI_Column WorkOrderID {
						get {
							return this_table.__WorkOrderID;
						}
					}
					public DBI_Column NoLabelWorkOrderID {
						get {
							return this_table.__NoLabelWorkOrderID;
						}
					}
					public DBI_Column DemandID {
						get {
							return this_table.__DemandID;
						}
					}
					public DBI_Column AccountingTransactionID {
						get {
							return this_table.__AccountingTransactionID;
						}
					}
					public DBI_Column TradeID {
						get {
							return this_table.__TradeID;
						}
					}
					public DBI_Column LaborInsideID {
						get {
							return this_table.__LaborInsideID;
						}
					}
					public DBI_Column LaborOutsideID {
						get {
							return this_table.__LaborOutsideID;
						}
					}
					private readonly DBI_WorkOrderFormReport this_table;
				}

				/*** Schema-internal initialization and other code generation ***/
				private DBI_Column __Id;
				/// <summary>
				/// Like the other column fields here, this stays null until SetupVariables assigns
				/// it. The FAccessor properties return these fields unchanged.
				/// </summary>
				private DBI_Column __WorkOrderID;
				private DBI_Column __NoLabelWorkOrderID;
				private DBI_Column __DemandID;
				private DBI_Column __AccountingTransactionID;
				private DBI_Column __TradeID;
				private DBI_Column __LaborInsideID;
				private DBI_Column __LaborOutsideID;
			}
#endregion
#region WorkOrderAssignmentByAssignee
			/*** UI and generated code access to the schema ***/
			public class DBI_WorkOrderAssignmentByAssignee : DBI_Table {
				public FAccessor F;
				/// <summary>
				/// Follows the same construction pattern as the other tables: internal access, the
				/// table name, and a factory delegate, here one that creates a
				/// WorkOrderAssignmentByAssigneeDataTable.
				/// </summary>
				internal DBI_WorkOrderAssignmentByAssignee()
					: base("WorkOrderAssignmentByAssignee", delegate (DBI_Table tableSchema, IServer s) { return new WorkOrderAssignmentByAssigneeDataTable(tableSchema, s); }) {
				}
				/// <summary>
				/// Binds four columns. WorkOrderAssignmentID, WorkOrderID and ContactID sit side by
				/// side in this table, and each is handed out unchanged through F.
				/// </summary>
				public override void SetupVariables() {
					__Id = Columns["Id"];
					__WorkOrderAssignmentID = Columns["WorkOrderAssignmentID"];
					__WorkOrderID = Columns["WorkOrderID"];
					__ContactID = Columns["ContactID"];
					F = new FAccessor(this);
				}
				[Invariant()]
				public struct FAccessor {
					/// <summary>
					/// Stores the table reference. Each property below reaches through it to the
					/// matching private field.
					/// </summary>
					public FAccessor(DBI_WorkOrderAssignmentByAssignee this_table) {
						this.this_table = this_table;
					}
					public DBI_Column Id {
						get {
							return this_table.__Id;
						}
					}
					public DBI_Column WorkOrderAssignmentID {
						get {
							return this_table.__WorkOrderAssignmentID;
						}
					}
					public DBI_Column WorkOrderID {
						get {
							return this_table.__WorkOrderID;
						}
					}
					public DBI_Column ContactID {
						get {
							return this_table.__ContactID;
						}
					}
					private readonly DBI_WorkOrderAssignmentByAssignee this_table;
				}

				/*** Schema-internal initialization and other code generation ***/
				private DBI_Column __Id;
				private DBI_Column __WorkOrderAssignmentID;
				private DBI_Column __WorkOrderID;
				private DBI_Column __ContactID;
			}
#endregion
#region WorkOrderAssignmentAndUnassignedWorkOrder
			/*** UI and generated code access to the schema ***/
			public class DBI_WorkOrderAssignmentAndUnassignedWorkOrder : DBI_Table {
				public FAccessor F;
				/// <summary>
				/// Internal constructor. The delegate produces a
				/// WorkOrderAssignmentAndUnassignedWorkOrderDataTable for whatever schema and
				/// server the base passes to it.
				/// </summary>
				internal DBI_WorkOrderAssignmentAndUnassignedWorkOrder()
					: base("WorkOrderAssignmentAndUnassignedWorkOrder", delegate (DBI_Table tableSchema, IServer s) { return new WorkOrderAssignmentAndUnassignedWorkOrderDataTable(tableSchema, s); }) {
				}
				/// <summary>
				/// Binds Id, WorkOrderAssigneeID and WorkOrderID, then builds F over this table.
				/// </summary>
				public override void SetupVariables() {
					__Id = Columns["Id"];
					__WorkOrderAssigneeID = Columns["WorkOrderAssigneeID"];
					__WorkOrderID = Columns["WorkOrderID"];
					F = new FAccessor(this);
				}
				[Invariant()]
				public struct FAccessor {
					public FAccessor(DBI_WorkOrderAssignmentAndUnassignedWorkOrder this_table) {
						this.this_table = this_table;
					}
					public DBI_Column Id {
						get {
							return this_table.__Id;
						}
					}
					public DBI_Column WorkOrderAssigneeID {
						get {
							return this_table.__WorkOrderAssigneeID;
						}
					}
					public DBI_Column WorkOrderID {
						get {
							return this_table.__WorkOrderID;
						}
					}
					private readonly DBI_WorkOrderAssignmentAndUnassignedWorkOrder this_table;
				}

				/*** Schema-internal initialization and other code generation ***/
				private DBI_Column __Id;
				private DBI_Column __WorkOrderAssigneeID;
				private DBI_Column __WorkOrderID;
			}
#endregion
#region WorkOrderCountsByPriority
			/*** UI and generated code access to the schema ***/
			public class DBI_WorkOrderCountsByPriority : DBI_Table {
				public FAccessor F;
				/// <summary>
				/// Registers the name WorkOrderCountsByPriority with a factory for
				/// WorkOrderCountsByPriorityDataTable. Only code inside this assembly can construct
				/// it.
				/// </summary>
				internal DBI_WorkOrderCountsByPriority()
					: base("WorkOrderCountsByPriority", delegate (DBI_Table tableSchema, IServer s) { return new WorkOrderCountsByPriorityDataTable(tableSchema, s); }) {
				}
				/// <summary>
				/// Binds Id, WorkOrderPriorityID and WorkOrderCount. The count column is exposed as
				/// a plain DBI_Column, and no counting or arithmetic happens in this class.
				/// </summary>
				public override void SetupVariables() {
					__Id = Columns["Id"];
					__WorkOrderPriorityID = Columns["WorkOrderPriorityID"];
					__WorkOrderCount = Columns["WorkOrderCount"];
					F = new FAccessor(this);
				}
				[Invariant()]
				public struct FAccessor {
					public FAccessor(DBI_WorkOrderCountsByPriority this_table) {
						this.this_table = this_table;
					}
					public DBI_Column Id {
						get {
							return this_table.__Id;
						}
					}
					public DBI_Column WorkOrderPriorityID {
						get {
							return this_table.__WorkOrderPriorityID;
						}
					}
					public DBI_Column WorkOrderCount {
						get {
							return this_table.__WorkOrderCount;
						}
					}

					private readonly DBI_WorkOrderCountsByPriority this_table;
				}

				/*** Schema-internal initialization and other code generation ***/
				private DBI_Column __Id;
				private DBI_Column __WorkOrderPriorityID;
				private DBI_Column __WorkOrderCount;
			}
#endregion
#region WorkOrderCountsByStatus
			/*** UI and generated code access to the schema ***/
			public class DBI_WorkOrderCountsByStatus : DBI_Table {
				public FAccessor F;
				internal DBI_WorkOrderCountsByStatus()
					: base("WorkOrderCountsByStatus", delegate (DBI_Table tableSchema, IServer s) { return new WorkOrderCountsByStatusDataTable(tableSchema, s); }) {
				}
				/// <summary>
				/// Binds the same shape of columns as the priority counts, but keyed by
				/// WorkOrderStateHistoryStatusID instead of a priority ID.
				/// </summary>
				public override void SetupVariables() {
					__Id = Columns["Id"];
					__WorkOrderStateHistoryStatusID = Columns["WorkOrderStateHistoryStatusID"];
					__WorkOrderCount = Columns["WorkOrderCount"];
					F = new FAccessor(this);
				}
				[Invariant()]
				public struct FAccessor {
					public FAccessor(DBI_WorkOrderCountsByStatus this_table) {
						this.this_table = this_table;
					}
					public DBI_Column Id {
						get {
							return this_table.__Id;
						}
					}
					public DBI_Column WorkOrderStateHistoryStatusID {
						get {
							return this_table.__WorkOrderStateHistoryStatusID;
						}
					}
					public DBI_Column WorkOrderCount {
						get {
							return this_table.__WorkOrderCount;
						}
					}

					private readonly DBI_WorkOrderCountsByStatus this_table;
				}

				/*** Schema-internal initialization and other code generation ***/
				private DBI_Column __Id;
				private DBI_Column __WorkOrderStateHistoryStatusID;
				private DBI_Column __WorkOrderCount;
			}
#endregion
#region WorkOrderEndDateHistogram
			/*** UI and generated code access to the schema ***/
			public class DBI_WorkOrderEndDateHistogram : DBI_Table {
				public FAccessor F;
				/// <summary>
				/// Internal constructor. Its delegate creates a WorkOrderEndDateHistogramDataTable.
				/// </summary>
				internal DBI_WorkOrderEndDateHistogram()
					: base("WorkOrderEndDateHistogram", delegate (DBI_Table tableSchema, IServer s) { return new WorkOrderEndDateHistogramDataTable(tableSchema, s); }) {
				}
				/// <summary>
				/// Binds six columns: Id, WorkEndDate, and four separate count columns. Each count
				/// is looked up by its own exact name, so renaming one in the table definition
				/// requires changing the matching string here.
				/// </summary>
				public override void SetupVariables() {
					__Id = Columns["Id"];
					__WorkEndDate = Columns["WorkEndDate"];
					__PMWorkOrderCount = Columns["PMWorkOrderCount"];
					__CMWorkOrderCount = Columns["CMWorkOrderCount"];
					__RequestedPMWorkOrderCount = Columns["RequestedPMWorkOrderCount"];
					__RequestedCMWorkOrderCount = Columns["RequestedCMWorkOrderCount"];
					F = new FAccessor(this);
				}
				[Invariant()]
				public struct FAccessor {
					public FAccessor(DBI_WorkOrderEndDateHistogram this_table) {
						this.this_table = this_table;
					}
					public DBI_Column Id {
						get {
							return this_table.__Id;
						}
					}
					public DBI_Column WorkEndDate {
						get {
							return this_table.__WorkEndDate;
						}
					}
					public DBI_Column PMWorkOrderCount {
						get {
							return this_table.__PMWorkOrderCount;
						}
					}
					public DBI_Column CMWorkOrderCount {
						get {
							return this_table.__CMWorkOrderCount;
						}
					}
					public DBI_Column RequestedPMWorkOrderCount {
						get {
							return this_table.__RequestedPMWorkOrderCount;
						}
					}
					public DBI_Column RequestedCMWorkOrderCount {
						get {
							return this_table.__RequestedCMWorkOrderCount;
						}
					}

					private readonly DBI_WorkOrderEndDateHistogram this_table;
				}

				/*** Schema-internal initialization and other code generation ***/
				private DBI_Column __Id;
				private DBI_Column __WorkEndDate;
				private DBI_Column __PMWorkOrderCount;
				private DBI_Column __CMWorkOrderCount;
				private DBI_Column __RequestedPMWorkOrderCount;
				private DBI_Column __RequestedCMWorkOrderCount;
			}
#endregion
#region WorkOrderExtras
			/*** UI and generated code access to the schema ***/
			public class DBI_WorkOrderExtras : DBI_Table {
				public FAccessor F;
				/// <summary>
				/// Internal constructor. Its factory delegate creates a WorkOrderExtrasDataTable
				/// from the supplied schema and server.
				/// </summary>
				internal DBI_WorkOrderExtras()
					: base("WorkOrderExtras", delegate (DBI_Table tableSchema, IServer s) { return new WorkOrderExtrasDataTable(tableSchema, s); }) {
				}
				/// <summary>
				/// Binds ten columns, covering several date columns, two text columns and the
				/// template and work order IDs. They are all looked up independently, so the order
				/// of these lines has no effect on the result.
				/// </summary>
				public override void SetupVariables() {
					__Id = Columns["Id"];
					__WorkOrderID = Columns["WorkOrderID"];
					__CreatedDate = Columns["CreatedDate"];
					__FirstOpenedDate = Columns["FirstOpenedDate"];
					__EndedDateIfEnded = Columns["EndedDateIfEnded"];
					__EarliestOpenDate = Columns["EarliestOpenDate"];
					__EarliestEndDate = Columns["EarliestEndDate"];
					__WorkOrderAssigneesAsText = Columns["WorkOrderAssigneesAsText"];
					__WorkOrderTemplateID = Columns["WorkOrderTemplateID"];
					__StateHistoryAsText = Columns["StateHistoryAsText"];
					F = new FAccessor(this);
				}
				/// <summary>
				/// Exposes all ten columns of this table through the same table-reference pattern
				/// as the other accessors.
				/// </summary>
				[Invariant()]
				public struct FAccessor {
					public FAccessor(DBI_WorkOrderExtras this_table) {
						this.this_table = this_table;
					}
					public DBI_Column Id {
						get {
							return this_table.__Id;
						}
					}
					public DBI_Column WorkOrderID {
						get {
							return this_table.__WorkOrderID;
						}
					}
					public DBI_Column CreatedDate {
						get {
							return this_table.__CreatedDate;
						}
					}
					public DBI_Column FirstOpenedDate {
						get {
							return this_table.__FirstOpenedDate;
						}
					}
					public DBI_Column EndedDateIfEnded {
						get {
							return this_table.__EndedDateIfEnded;
						}
					}
					public DBI_Column EarliestOpenDate {
						get {
							return this_table.__EarliestOpenDate;
						}
					}
					public DBI_Column EarliestEndDate {
						get {
							return this_table.__EarliestEndDate;
						}
					}
					public DBI_Column WorkOrderAssigneesAsText {
						get {
							return this_table.__WorkOrderAssigneesAsText;
						}
					}
					public DBI_Column WorkOrderTemplateID {
						get {
							return this_table.__WorkOrderTemplateID;
						}
					}
					public DBI_Column StateHistoryAsText {
						get {
							return this_table.__StateHistoryAsText;
						}
					}

					private readonly DBI_WorkOrderExtras this_table;
				}

				/*** Schema-internal initialization and other code generation ***/
				private DBI_Column __Id;
				private DBI_Column __WorkOrderID;
				private DBI_Column __CreatedDate;
				private DBI_Column __FirstOpenedDate;
				private DBI_Column __EndedDateIfEnded;
				private DBI_Column __EarliestOpenDate;
				private DBI_Column __EarliestEndDate;
				private DBI_Column __WorkOrderAssigneesAsText;
				private DBI_Column __WorkOrderTemplateID;
				private DBI_Column __StateHistoryAsText;
			}
#endregion
#region PMGenerationDetail
			/*** UI and generated code access to the schema ***/
			public class DBI_PMGenerationDetail : DBI_Table {
				public FAccessor F;
				/// <summary>
				/// Internal constructor. Its delegate creates a PMGenerationDetailDataTable.
				/// </summary>
				internal DBI_PMGenerationDetail()
					: base("PMGenerationDetail", delegate (DBI_Table tableSchema, IServer s) { return new PMGenerationDetailDataTable(tableSchema, s); }) {
				}
				/// <summary>
				/// Binds fourteen columns, the most of any table in this group. Each lookup is
				/// independent, and F is assigned only after all of them.
				/// </summary>
				public override void SetupVariables() {
					__Id = Columns["Id"];
					__FirmScheduleData = Columns["FirmScheduleData"];
					__DetailType = Columns["DetailType"];
					__ScheduledWorkOrderID = Columns["ScheduledWorkOrderID"];
					__PMGenerationBatchID = Columns["PMGenerationBatchID"];
					__ScheduleDate = Columns["ScheduleDate"];
					__ScheduleReading = Columns["ScheduleReading"];
					__TriggeringMeterID = Columns["TriggeringMeterID"];
					__WorkOrderID = Columns["WorkOrderID"];
					__WorkStartDate = Columns["WorkStartDate"];
					__NextAvailableDate = Columns["NextAvailableDate"];
					__DetailContext = Columns["DetailContext"];
					__BasisDetails = Columns["BasisDetails"];
					__Sequence = Columns["Sequence"];
					F = new FAccessor(this);
				}
				/// <summary>
				/// Accessor over the fourteen column fields. Like the others, it returns whatever
				/// each field holds at the time of the read.
				/// </summary>
				[Invariant()]
				public struct FAccessor {
					public FAccessor(DBI_PMGenerationDetail this_table) {
						this.this_table = this_table;
					}
					public DBI_Column Id {
						get {
							return this_table.__Id;
						}
					}
					public DBI_Column FirmScheduleData {
						get {
							return this_table.__FirmScheduleData;
						}
					}
					public DBI_Column DetailType {
						get {
							return this_table.__DetailType;
						}
					}
					public DBI_Column ScheduledWorkOrderID {
						get {
							return this_table.__ScheduledWorkOrderID;
						}
					}
					public DBI_Column PMGenerationBatchID {
						get {
							return this_table.__PMGenerationBatchID;
						}
					}
					public DBI_Column ScheduleDate {
						get {
							return this_table.__ScheduleDate;
						}
					}
					public DBI_Column ScheduleReading {
						get {
							return this_table.__ScheduleReading;
						}
					}
					public DBI_Column TriggeringMeterID {
						get {
							return this_table.__TriggeringMeterID;
						}
					}
					public DBI_Column WorkOrderID {
						get {
							return this_table.__WorkOrderID;
						}
					}
					public DBI_Column WorkStartDate {
						get {
							return this_table.__WorkStartDate;
						}
					}
					public DBI_Column NextAvailableDate {
						get {
							return this_table.__NextAvailableDate;
						}
					}
					public DBI_Column DetailContext {
						get {
							return this_table.__DetailContext;
						}
					}
					public DBI_Column BasisDetails {
						get {
							return this_table.__BasisDetails;
						}
					}
					public DBI_Column Sequence {
						get {
							return this_table.__Sequence;
						}
					}
					private readonly DBI_PMGenerationDetail this_table;
				}

				/*** Schema-internal initialization and other code generation ***/
				private DBI_Column __Id;
				private DBI_Column __FirmScheduleData;
				private DBI_Column __DetailType;
				private DBI_Column __ScheduledWorkOrderID;
				private DBI_Column __PMGenerationBatchID;
				private DBI_Column __ScheduleDate;
				private DBI_Column __ScheduleReading;
				private DBI_Column __TriggeringMeterID;
				private DBI_Column __WorkOrderID;
				private DBI_Column __WorkStartDate;
				private DBI_Column __NextAvailableDate;
				private DBI_Column __DetailContext;
				private DBI_Column __BasisDetails;
				private DBI_Column __Sequence;
			}
#endregion
#region ScheduledWorkOrder
			/*** UI and generated code access to the schema ***/
			public class DBI_ScheduledWorkOrder : DBI_Table {
				public FAccessor F;
				/// <summary>
				/// Internal constructor. Its delegate creates a ScheduledWorkOrderDataTable.
				/// </summary>
				internal DBI_ScheduledWorkOrder()
					: base("ScheduledWorkOrder", delegate (DBI_Table tableSchema, IServer s) { return new ScheduledWorkOrderDataTable(tableSchema, s); }) {
				}
				/// <summary>
				/// Binds nine columns. WorkOrderTemplateID is looked up before Id here, but because
				/// the lookups do not depend on one another, the order makes no difference.
				/// </summary>
				public override void SetupVariables() {
					__WorkOrderTemplateID = Columns["WorkOrderTemplateID"];
					__Id = Columns["Id"];
					__UnitLocationID = Columns["UnitLocationID"];
					__Hidden = Columns["Hidden"];
					__ScheduleID = Columns["ScheduleID"];
					__SlackDays = Columns["SlackDays"];
					__Inhibit = Columns["Inhibit"];
					__RescheduleBasisAlgorithm = Columns["RescheduleBasisAlgorithm"];
					__CurrentPMGenerationDetailID = Columns["CurrentPMGenerationDetailID"];
					F = new FAccessor(this);
				}
				/// <summary>
				/// Accessor over the nine ScheduledWorkOrder columns, returning the live field
				/// values through the stored table reference.
				/// </summary>
				[Invariant()]
				public struct FAccessor {
					public FAccessor(DBI_ScheduledWorkOrder this_table) {
						this.this_table = this_table;
					}
					public DBI_Column WorkOrderTemplateID {
						get {
							return this_table.__WorkOrderTemplateID;
						}
					}
					public DBI_Column Id {
						get {
							return this_table.__Id;
						}
					}
					public DBI_Column UnitLocationID {
						get {
							return this_table.__UnitLocationID;
						}
					}
					public DBI_Column Hidden {
						get {
							return this_table.__Hidden;
						}
					}
					public DBI_Column ScheduleID {
						get {
							return this_table.__ScheduleID;
						}
					}
					public DBI_Column SlackDays {
						get {
							return this_table.__SlackDays;
						}
					}
					public DBI_Column Inhibit {
						get {
							return this_table.__Inhibit;
						}
					}
					public DBI_Column RescheduleBasisAlgorithm {
						get {
							return this_table.__RescheduleBasisAlgorithm;
						}
					}
					public DBI_Column CurrentPMGenerationDetailID {
						get {
							return this_table.__CurrentPMGenerationDetailID;
						}
					}
					private readonly DBI_ScheduledWorkOrder this_table;
				}

				/*** Schema-internal initialization and other code generation ***/
				private DBI_Column __WorkOrderTemplateID;
				private DBI_Column __Id;
				private DBI_Column __UnitLocationID;
				private DBI_Column __Hidden;
				private DBI_Column __ScheduleID;
				private DBI_Column __SlackDays;
				private DBI_Column __Inhibit;
				private DBI_Column __RescheduleBasisAlgorithm;
				private DBI_Column __CurrentPMGenerationDetailID;
			}
#endregion
#region WorkOrderStateTransition
			/*** UI and generated code access to the schema ***/
			public partial class DBI_WorkOrderStateTransition : DBI_Table {
				/// <summary>
				/// Holds the accessor for this table. Like every F in this group, it is a default
				/// struct with a null table reference until something assigns it.
				/// </summary>
				public FAccessor F;
				/// <summary>
				/// Internal constructor. It registers the name WorkOrderStateTransition and a
				/// delegate that creates a WorkOrderStateTransitionDataTable from the given schema
				/// and server.
				/// </summary>
				internal DBI_WorkOrderStateTransition()
					: base("WorkOrderStateTransition", delegate (DBI_Table tableSchema, IServer s) { return new WorkOrderStateTransitionDataTable(tableSchema, s); }) {
				}

				/*** Schema-internal initialization and other code generation ***/
				private DBI_Column __Id;
				private DBI_Column __Operation;
				private DBI_Column __OperationHint;
				private DBI_Column __CanTransitionWithoutUI;
				private DBI_Column __CopyStatusFromPrevious;
				private DBI_Column __FromStateID;
				private DBI_Column __ToStateID;
				private DBI_Column __Rank;
				private DBI_Column __RightName;
			}
#endregion
		}
	}
}
