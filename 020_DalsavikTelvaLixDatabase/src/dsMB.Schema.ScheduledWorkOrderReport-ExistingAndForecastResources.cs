/*
 * Nine named tables are described here as DBI_Table subclasses nested in dsMB.SchemaClass, and
 * each one exposes its columns as properties of a struct called F. Each constructor passes the
 * base class a table name and a factory that builds the matching dsMB DataTable class from the
 * factory's two arguments. SetupVariables looks up each column by its exact name in Columns,
 * stores the result in a private field, and only then creates F. F holds nothing but a reference
 * back to its table, so its properties read the stored fields at the moment they are called.
 */
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;

namespace Dalsavik.TelvaLix.Database
{
	public partial class dsMB : XAFDataSet {

		//<GENERATED-CODE>
		public partial class SchemaClass : Dalsavik.Libraries.DBILibrary.DBI_Database {

			public partial class DBI_ScheduledWorkOrderReport : Dalsavik.Libraries.DBILibrary.DBI_Table {
				/// <summary>
				/// Looks up the three report columns by name and stores them, then replaces F. The
				/// strings must match the column names exactly, because each property of F later
				/// returns whatever this lookup found.
				/// </summary>
				public override void SetupVariables() {
					__Id = this.Columns["Id"];
					__ScheduledWorkOrderID = this.Columns["ScheduledWorkOrderID"];
					__DemandTemplateID = this.Columns["DemandTemplateID"];
		// F is passed this table so that its properties can reach the fields just assigned. For
		// example, F.DemandTemplateID then returns the object fetched by
		// Columns["DemandTemplateID"] above.
		F = new dsMB.SchemaClass.DBI_ScheduledWorkOrderReport.FAccessor(this);
				}
				/// <summary>
				/// This struct holds only a reference to its owning table. Copying F is therefore
				/// cheap, and every copy made after SetupVariables reads the same table's fields.
				/// </summary>
				[Dalsavik.Libraries.Translation.Invariant]
				public struct FAccessor {
					/// <summary>
					/// Every property reads through this back-reference. A C# nested type may
					/// access the private members of its enclosing class, which is how the private
					/// __ fields are reachable from here.
					/// </summary>
					private dsMB.SchemaClass.DBI_ScheduledWorkOrderReport this_table;
					/// <summary>
					/// Stores the given table as is. If null were passed, any later property call
					/// would throw NullReferenceException when it dereferences this_table.
					/// </summary>
					public FAccessor(dsMB.SchemaClass.DBI_ScheduledWorkOrderReport this_table) {
						this.this_table = this_table;
					}
					/// <summary>
					/// Reads __Id at call time rather than keeping a copy, so it always reflects
					/// the most recent SetupVariables run.
					/// </summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column Id {
						get {
							return this_table.__Id;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column ScheduledWorkOrderID {
						get {
							return this_table.__ScheduledWorkOrderID;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column DemandTemplateID {
						get {
							return this_table.__DemandTemplateID;
						}
					}
				}
			}

			/// <summary>
			/// Describes the Meter table with seven columns. Because the constructor is internal,
			/// only code with internal access to this assembly can create an instance.
			/// </summary>
			public class DBI_Meter : Dalsavik.Libraries.DBILibrary.DBI_Table {
				/// <summary>
				/// Until SetupVariables assigns it, F holds its default value, whose this_table is
				/// null. Reading F.Id or any other property before then throws
				/// NullReferenceException.
				/// </summary>
				public dsMB.SchemaClass.DBI_Meter.FAccessor F;
				/// <summary>
				/// These are cached column objects, one per column name, set by SetupVariables.
				/// They are private, so outside code reaches them only through F.
				/// </summary>
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Id;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __UnitLocationID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __MeterClassID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Hidden;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Comment;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __MeterReadingOffset;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __CurrentMeterReadingID;
		/// <summary>
		/// Passes "Meter" as the table name, together with a factory that hands both of its
		/// arguments straight to the MeterDataTable constructor and returns the new instance.
		/// </summary>
		internal DBI_Meter() : base("Meter", (tableSchema, s) => { return new Dalsavik.TelvaLix.Database.dsMB.MeterDataTable(tableSchema, s); }) {
		}
				/// <summary>
				/// Looks up the seven Meter columns by name and caches each one. For example,
				/// F.CurrentMeterReadingID later returns exactly the object fetched here by
				/// Columns["CurrentMeterReadingID"]. Renaming a column therefore means changing the
				/// string, the field and the property together.
				/// </summary>
				public override void SetupVariables() {
					__Id = this.Columns["Id"];
					__UnitLocationID = this.Columns["UnitLocationID"];
					__MeterClassID = this.Columns["MeterClassID"];
					__Hidden = this.Columns["Hidden"];
					__Comment = this.Columns["Comment"];
					__MeterReadingOffset = this.Columns["MeterReadingOffset"];
					__CurrentMeterReadingID = this.Columns["CurrentMeterReadingID"];
		// This line replaces F as a whole. A copy of F taken before this point keeps its old
		// value, so callers should read F after SetupVariables rather than hold an earlier copy.
		F = new dsMB.SchemaClass.DBI_Meter.FAccessor(this);
				}
				/// <summary>
				/// Each property is a plain pass-through to one private field of the table, with no
				/// lookup or check of its own.
				/// </summary>
				[Dalsavik.Libraries.Translation.Invariant]
				public struct FAccessor {
					private dsMB.SchemaClass.DBI_Meter this_table;
					public FAccessor(dsMB.SchemaClass.DBI_Meter this_table) {
						this.this_table = this_table;
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column Id {
						get {
							return this_table.__Id;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column UnitLocationID {
						get {
							return this_table.__UnitLocationID;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column MeterClassID {
						get {
							return this_table.__MeterClassID;
						}
					}
					/// <summary>
					/// Returns the DBI_Column object cached under "Hidden". It is the column object
					/// itself, not a value read from any row.
					/// </summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column Hidden {
						get {
							return this_table.__Hidden;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column Comment {
						get {
							return this_table.__Comment;
						}
					}
					/// <summary>
					/// Like every property here, this one is read from the table at call time. If
					/// SetupVariables runs again, the next call returns the newly fetched column.
					/// </summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column MeterReadingOffset {
						get {
							return this_table.__MeterReadingOffset;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column CurrentMeterReadingID {
						get {
							return this_table.__CurrentMeterReadingID;
						}
					}
				}
			}

			/// <summary>
			/// Describes PMInitializingGenerationDetail with four columns. It follows the same
			/// three steps as DBI_Meter: the constructor gives the base a name and a factory,
			/// SetupVariables does the lookups, and F provides access.
			/// </summary>
			public class DBI_PMInitializingGenerationDetail : Dalsavik.Libraries.DBILibrary.DBI_Table {
				public dsMB.SchemaClass.DBI_PMInitializingGenerationDetail.FAccessor F;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Id;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __ScheduledWorkOrderID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __PeriodicityID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __MeterID;
		/// <summary>
		/// The factory builds a PMInitializingGenerationDetailDataTable from the table schema and
		/// the second argument, passing both through unchanged.
		/// </summary>
		internal DBI_PMInitializingGenerationDetail() : base("PMInitializingGenerationDetail", (tableSchema, s) => { return new Dalsavik.TelvaLix.Database.dsMB.PMInitializingGenerationDetailDataTable(tableSchema, s); }) {
		}
				/// <summary>
				/// Performs four lookups and then assigns F. ScheduledWorkOrderID, PeriodicityID
				/// and MeterID are separate columns, each fetched with its own name string.
				/// </summary>
				public override void SetupVariables() {
					__Id = this.Columns["Id"];
					__ScheduledWorkOrderID = this.Columns["ScheduledWorkOrderID"];
					__PeriodicityID = this.Columns["PeriodicityID"];
					__MeterID = this.Columns["MeterID"];
		F = new dsMB.SchemaClass.DBI_PMInitializingGenerationDetail.FAccessor(this);
				}
				/// <summary>
				/// This accessor type belongs to this table alone. Its constructor accepts only a
				/// DBI_PMInitializingGenerationDetail, so it cannot be pointed at another table
				/// class.
				/// </summary>
				[Dalsavik.Libraries.Translation.Invariant]
				public struct FAccessor {
					private dsMB.SchemaClass.DBI_PMInitializingGenerationDetail this_table;
					public FAccessor(dsMB.SchemaClass.DBI_PMInitializingGenerationDetail this_table) {
						this.this_table = this_table;
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column Id {
						get {
							return this_table.__Id;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column ScheduledWorkOrderID {
						get {
							return this_table.__ScheduledWorkOrderID;
						}
					}
					/// <summary>
					/// Returns the column stored from Columns["PeriodicityID"] in SetupVariables.
					/// </summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column PeriodicityID {
						get {
							return this_table.__PeriodicityID;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column MeterID {
						get {
							return this_table.__MeterID;
						}
					}
				}
			}

			/// <summary>
			/// Describes PMGenerationDetailAndScheduledWorkOrderAndLocation with six columns,
			/// including TableEnum and ParentID alongside the ID columns.
			/// </summary>
			public class DBI_PMGenerationDetailAndScheduledWorkOrderAndLocation : Dalsavik.Libraries.DBILibrary.DBI_Table {
				public dsMB.SchemaClass.DBI_PMGenerationDetailAndScheduledWorkOrderAndLocation.FAccessor F;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Id;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __TableEnum;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __ParentID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __LocationID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __ScheduledWorkOrderID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __PMGenerationDetailID;
		/// <summary>
		/// The factory creates the DataTable class of the same name, so the table name string and
		/// the DataTable type stay paired in one place.
		/// </summary>
		internal DBI_PMGenerationDetailAndScheduledWorkOrderAndLocation() : base("PMGenerationDetailAndScheduledWorkOrderAndLocation", (tableSchema, s) => { return new Dalsavik.TelvaLix.Database.dsMB.PMGenerationDetailAndScheduledWorkOrderAndLocationDataTable(tableSchema, s); }) {
		}
				/// <summary>
				/// Performs six independent lookups. The order of the assignments does not affect
				/// the result, because each field depends only on its own name; F is assigned after
				/// all of them.
				/// </summary>
				public override void SetupVariables() {
					__Id = this.Columns["Id"];
					__TableEnum = this.Columns["TableEnum"];
					__ParentID = this.Columns["ParentID"];
					__LocationID = this.Columns["LocationID"];
					__ScheduledWorkOrderID = this.Columns["ScheduledWorkOrderID"];
					__PMGenerationDetailID = this.Columns["PMGenerationDetailID"];
		F = new dsMB.SchemaClass.DBI_PMGenerationDetailAndScheduledWorkOrderAndLocation.FAccessor(this);
				}
				[Dalsavik.Libraries.Translation.Invariant]
				public struct FAccessor {
					private dsMB.SchemaClass.DBI_PMGenerationDetailAndScheduledWorkOrderAndLocation this_table;
					public FAccessor(dsMB.SchemaClass.DBI_PMGenerationDetailAndScheduledWorkOrderAndLocation this_table) {
						this.this_table = this_table;
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column Id {
						get {
							return this_table.__Id;
						}
					}
					/// <summary>
					/// Returns the column cached under "TableEnum".
					/// DBI_CommittedPMGenerationDetailAndPMGenerationBatch caches a column with the
					/// same name, but each table keeps the DBI_Column fetched from its own Columns.
					/// </summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column TableEnum {
						get {
							return this_table.__TableEnum;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column ParentID {
						get {
							return this_table.__ParentID;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column LocationID {
						get {
							return this_table.__LocationID;
						}
					}
					/// <summary>
					/// ScheduledWorkOrderID also appears on DBI_ScheduledWorkOrderReport and
					/// DBI_PMInitializingGenerationDetail. This property returns only this table's
					/// column.
					/// </summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column ScheduledWorkOrderID {
						get {
							return this_table.__ScheduledWorkOrderID;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column PMGenerationDetailID {
						get {
							return this_table.__PMGenerationDetailID;
						}
					}
				}
			}

			/// <summary>
			/// Describes PMGenerationDetailAndContainers with three columns: Id, FilterID and
			/// DisplayID.
			/// </summary>
			public class DBI_PMGenerationDetailAndContainers : Dalsavik.Libraries.DBILibrary.DBI_Table {
				public dsMB.SchemaClass.DBI_PMGenerationDetailAndContainers.FAccessor F;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Id;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __FilterID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __DisplayID;
		/// <summary>
		/// Passes the table name and a factory that builds a
		/// PMGenerationDetailAndContainersDataTable from its two arguments.
		/// </summary>
		internal DBI_PMGenerationDetailAndContainers() : base("PMGenerationDetailAndContainers", (tableSchema, s) => { return new Dalsavik.TelvaLix.Database.dsMB.PMGenerationDetailAndContainersDataTable(tableSchema, s); }) {
		}
				/// <summary>
				/// Looks up the three columns, then builds F. After this, F.FilterID and
				/// F.DisplayID return the cached objects instead of throwing.
				/// </summary>
				public override void SetupVariables() {
					__Id = this.Columns["Id"];
					__FilterID = this.Columns["FilterID"];
					__DisplayID = this.Columns["DisplayID"];
		F = new dsMB.SchemaClass.DBI_PMGenerationDetailAndContainers.FAccessor(this);
				}
				[Dalsavik.Libraries.Translation.Invariant]
				public struct FAccessor {
					private dsMB.SchemaClass.DBI_PMGenerationDetailAndContainers this_table;
					public FAccessor(dsMB.SchemaClass.DBI_PMGenerationDetailAndContainers this_table) {
						this.this_table = this_table;
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column Id {
						get {
							return this_table.__Id;
						}
					}
					/// <summary>
					/// Hands back the column fetched as "FilterID". It does no work beyond reading
					/// the field.
					/// </summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column FilterID {
						get {
							return this_table.__FilterID;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column DisplayID {
						get {
							return this_table.__DisplayID;
						}
					}
				}
			}

			/// <summary>
			/// Describes CommittedPMGenerationDetailAndPMGenerationBatch with five columns: Id,
			/// TableEnum, ParentID, PMGenerationBatchID and PMGenerationDetailID.
			/// </summary>
			public class DBI_CommittedPMGenerationDetailAndPMGenerationBatch : Dalsavik.Libraries.DBILibrary.DBI_Table {
				public dsMB.SchemaClass.DBI_CommittedPMGenerationDetailAndPMGenerationBatch.FAccessor F;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Id;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __TableEnum;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __ParentID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __PMGenerationBatchID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __PMGenerationDetailID;
		/// <summary>
		/// The factory returns a new CommittedPMGenerationDetailAndPMGenerationBatchDataTable built
		/// from the schema and the second argument.
		/// </summary>
		internal DBI_CommittedPMGenerationDetailAndPMGenerationBatch() : base("CommittedPMGenerationDetailAndPMGenerationBatch", (tableSchema, s) => { return new Dalsavik.TelvaLix.Database.dsMB.CommittedPMGenerationDetailAndPMGenerationBatchDataTable(tableSchema, s); }) {
		}
				/// <summary>
				/// Caches the five columns by name, then assigns F last, after every field it reads
				/// has been set.
				/// </summary>
				public override void SetupVariables() {
					__Id = this.Columns["Id"];
					__TableEnum = this.Columns["TableEnum"];
					__ParentID = this.Columns["ParentID"];
					__PMGenerationBatchID = this.Columns["PMGenerationBatchID"];
					__PMGenerationDetailID = this.Columns["PMGenerationDetailID"];
		F = new dsMB.SchemaClass.DBI_CommittedPMGenerationDetailAndPMGenerationBatch.FAccessor(this);
				}
				[Dalsavik.Libraries.Translation.Invariant]
				public struct FAccessor {
					private dsMB.SchemaClass.DBI_CommittedPMGenerationDetailAndPMGenerationBatch this_table;
					public FAccessor(dsMB.SchemaClass.DBI_CommittedPMGenerationDetailAndPMGenerationBatch this_table) {
						this.this_table = this_table;
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column Id {
						get {
							return this_table.__Id;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column TableEnum {
						get {
							return this_table.__TableEnum;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column ParentID {
						get {
							return this_table.__ParentID;
						}
					}
					/// <summary>
					/// Returns the column looked up as "PMGenerationBatchID". The same name is
					/// cached separately by DBI_MaintenanceForecastReport.
					/// </summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column PMGenerationBatchID {
						get {
							return this_table.__PMGenerationBatchID;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column PMGenerationDetailID {
						get {
							return this_table.__PMGenerationDetailID;
						}
					}
				}
			}

			/// <summary>
			/// Uses the same three column names as DBI_PMGenerationDetailAndContainers but is a
			/// separate class, with its own factory and its own FAccessor type. F values of the two
			/// classes are therefore not interchangeable.
			/// </summary>
			public class DBI_CommittedPMGenerationDetailAndBatches : Dalsavik.Libraries.DBILibrary.DBI_Table {
				public dsMB.SchemaClass.DBI_CommittedPMGenerationDetailAndBatches.FAccessor F;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Id;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __FilterID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __DisplayID;
		/// <summary>
		/// Passes "CommittedPMGenerationDetailAndBatches" and a factory for the DataTable class of
		/// the same name.
		/// </summary>
		internal DBI_CommittedPMGenerationDetailAndBatches() : base("CommittedPMGenerationDetailAndBatches", (tableSchema, s) => { return new Dalsavik.TelvaLix.Database.dsMB.CommittedPMGenerationDetailAndBatchesDataTable(tableSchema, s); }) {
		}
				/// <summary>
				/// Performs three lookups and then replaces F. The steps match
				/// DBI_PMGenerationDetailAndContainers, but the fields filled here belong to this
				/// table.
				/// </summary>
				public override void SetupVariables() {
					__Id = this.Columns["Id"];
					__FilterID = this.Columns["FilterID"];
					__DisplayID = this.Columns["DisplayID"];
		F = new dsMB.SchemaClass.DBI_CommittedPMGenerationDetailAndBatches.FAccessor(this);
				}
				[Dalsavik.Libraries.Translation.Invariant]
				public struct FAccessor {
					private dsMB.SchemaClass.DBI_CommittedPMGenerationDetailAndBatches this_table;
					public FAccessor(dsMB.SchemaClass.DBI_CommittedPMGenerationDetailAndBatches this_table) {
						this.this_table = this_table;
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column Id {
						get {
							return this_table.__Id;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column FilterID {
						get {
							return this_table.__FilterID;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column DisplayID {
						get {
							return this_table.__DisplayID;
						}
					}
				}
			}

			/// <summary>
			/// Describes MaintenanceForecastReport with fifteen columns, one private field each,
			/// all filled in SetupVariables.
			/// </summary>
			public class DBI_MaintenanceForecastReport : Dalsavik.Libraries.DBILibrary.DBI_Table {
				public dsMB.SchemaClass.DBI_MaintenanceForecastReport.FAccessor F;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Id;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __PMGenerationDetailType;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __PMGenerationBatchID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __ScheduleID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __WorkOrderTemplateID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __WorkOrderID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Subject;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __WorkCategoryID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __AccessCodeID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __WorkOrderExpenseModelID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __ProjectID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __WorkOrderPriorityID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __WorkOrderCurrentStateID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __UnitLocationID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __WorkStartDate;
		/// <summary>
		/// The factory builds a MaintenanceForecastReportDataTable, passing both arguments through
		/// unchanged.
		/// </summary>
		internal DBI_MaintenanceForecastReport() : base("MaintenanceForecastReport", (tableSchema, s) => { return new Dalsavik.TelvaLix.Database.dsMB.MaintenanceForecastReportDataTable(tableSchema, s); }) {
		}
				/// <summary>
				/// Performs fifteen lookups, one per field, then assigns F. A field with no
				/// matching assignment here would leave its property returning the field's default
				/// value.
				/// </summary>
				public override void SetupVariables() {
					__Id = this.Columns["Id"];
					__PMGenerationDetailType = this.Columns["PMGenerationDetailType"];
					__PMGenerationBatchID = this.Columns["PMGenerationBatchID"];
					__ScheduleID = this.Columns["ScheduleID"];
					__WorkOrderTemplateID = this.Columns["WorkOrderTemplateID"];
					__WorkOrderID = this.Columns["WorkOrderID"];
					__Subject = this.Columns["Subject"];
					__WorkCategoryID = this.Columns["WorkCategoryID"];
					__AccessCodeID = this.Columns["AccessCodeID"];
					__WorkOrderExpenseModelID = this.Columns["WorkOrderExpenseModelID"];
					__ProjectID = this.Columns["ProjectID"];
					__WorkOrderPriorityID = this.Columns["WorkOrderPriorityID"];
					__WorkOrderCurrentStateID = this.Columns["WorkOrderCurrentStateID"];
					__UnitLocationID = this.Columns["UnitLocationID"];
					__WorkStartDate = this.Columns["WorkStartDate"];
		// F is created only after all fifteen fields are set, so it is ready for use as soon as
		// this method returns.
		F = new dsMB.SchemaClass.DBI_MaintenanceForecastReport.FAccessor(this);
				}
				[Dalsavik.Libraries.Translation.Invariant]
				public struct FAccessor {
					private dsMB.SchemaClass.DBI_MaintenanceForecastReport this_table;
					public FAccessor(dsMB.SchemaClass.DBI_MaintenanceForecastReport this_table) {
						this.this_table = this_table;
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column Id {
						get {
							return this_table.__Id;
						}
					}
					/// <summary>
					/// Returns the column cached under "PMGenerationDetailType". Only the column
					/// object is returned; no row value is read.
					/// </summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column PMGenerationDetailType {
						get {
							return this_table.__PMGenerationDetailType;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column PMGenerationBatchID {
						get {
							return this_table.__PMGenerationBatchID;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column ScheduleID {
						get {
							return this_table.__ScheduleID;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column WorkOrderTemplateID {
						get {
							return this_table.__WorkOrderTemplateID;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column WorkOrderID {
						get {
							return this_table.__WorkOrderID;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column Subject {
						get {
							return this_table.__Subject;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column WorkCategoryID {
						get {
							return this_table.__WorkCategoryID;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column AccessCodeID {
						get {
							return this_table.__AccessCodeID;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column WorkOrderExpenseModelID {
						get {
							return this_table.__WorkOrderExpenseModelID;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column ProjectID {
						get {
							return this_table.__ProjectID;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column WorkOrderPriorityID {
						get {
							return this_table.__WorkOrderPriorityID;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column WorkOrderCurrentStateID {
						get {
							return this_table.__WorkOrderCurrentStateID;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column UnitLocationID {
						get {
							return this_table.__UnitLocationID;
						}
					}
					/// <summary>
					/// This is the last pass-through of this table's accessor. It returns the
					/// object looked up as "WorkStartDate".
					/// </summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column WorkStartDate {
						get {
							return this_table.__WorkStartDate;
						}
					}
				}
			}

			/// <summary>
			/// Describes ExistingAndForecastResources, which has the most columns of these tables:
			/// twenty-six, each cached in its own private field.
			/// </summary>
			public class DBI_ExistingAndForecastResources : Dalsavik.Libraries.DBILibrary.DBI_Table {
				public dsMB.SchemaClass.DBI_ExistingAndForecastResources.FAccessor F;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Id;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __DemandID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __DemandTemplateID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __PMGenerationDetailID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Code;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __UnitLocationID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Subject;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Description;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __ClosingComment;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __WorkOrderExpenseModelID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __WorkCategoryID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __AccessCodeID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __ProjectID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __WorkOrderPriorityID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __CloseCodeID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __StartDateEstimate;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __EndDateEstimate;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Downtime;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __SelectPrintFlag;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __GenerateLeadTime;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __QuantityTime;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __QuantityCount;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __TradeID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __EmployeeID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __VendorID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __ItemLocationID;
		/// <summary>
		/// Passes "ExistingAndForecastResources" and a factory that returns an
		/// ExistingAndForecastResourcesDataTable built from the schema and the second argument.
		/// </summary>
		internal DBI_ExistingAndForecastResources() : base("ExistingAndForecastResources", (tableSchema, s) => { return new Dalsavik.TelvaLix.Database.dsMB.ExistingAndForecastResourcesDataTable(tableSchema, s); }) {
		}
				/// <summary>
				/// Performs twenty-six name lookups and then assigns F. Adding a column takes three
				/// matching edits: a field, a lookup line here, and a property in FAccessor.
				/// </summary>
				public override void SetupVariables() {
					__Id = this.Columns["Id"];
					__DemandID = this.Columns["DemandID"];
					__DemandTemplateID = this.Columns["DemandTemplateID"];
					__PMGenerationDetailID = this.Columns["PMGenerationDetailID"];
					__Code = this.Columns["Code"];
					__UnitLocationID = this.Columns["UnitLocationID"];
					__Subject = this.Columns["Subject"];
					__Description = this.Columns["Description"];
					__ClosingComment = this.Columns["ClosingComment"];
					__WorkOrderExpenseModelID = this.Columns["WorkOrderExpenseModelID"];
					__WorkCategoryID = this.Columns["WorkCategoryID"];
					__AccessCodeID = this.Columns["AccessCodeID"];
					__ProjectID = this.Columns["ProjectID"];
					__WorkOrderPriorityID = this.Columns["WorkOrderPriorityID"];
					__CloseCodeID = this.Columns["CloseCodeID"];
					__StartDateEstimate = this.Columns["StartDateEstimate"];
					__EndDateEstimate = this.Columns["EndDateEstimate"];
					__Downtime = this.Columns["Downtime"];
					__SelectPrintFlag = this.Columns["SelectPrintFlag"];
					__GenerateLeadTime = this.Columns["GenerateLeadTime"];
					__QuantityTime = this.Columns["QuantityTime"];
					__QuantityCount = this.Columns["QuantityCount"];
					__TradeID = this.Columns["TradeID"];
					__EmployeeID = this.Columns["EmployeeID"];
					__VendorID = this.Columns["VendorID"];
					__ItemLocationID = this.Columns["ItemLocationID"];
		// F is assigned last, so every one of the twenty-six properties has a field that has
		// already been set.
		F = new dsMB.SchemaClass.DBI_ExistingAndForecastResources.FAccessor(this);
				}
				/// <summary>
				/// This struct holds twenty-six read-only properties. Each one returns the field
				/// named after it with a "__" prefix.
				/// </summary>
				[Dalsavik.Libraries.Translation.Invariant]
				public struct FAccessor {
					private dsMB.SchemaClass.DBI_ExistingAndForecastResources this_table;
					public FAccessor(dsMB.SchemaClass.DBI_ExistingAndForecastResources this_table) {
						this.this_table = this_table;
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column Id {
						get {
							return this_table.__Id;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column DemandID {
						get {
							return this_table.__DemandID;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column DemandTemplateID {
						get {
							return this_table.__DemandTemplateID;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column PMGenerationDetailID {
						get {
							return this_table.__PMGenerationDetailID;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column Code {
						get {
							return this_table.__Code;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column UnitLocationID {
						get {
							return this_table.__UnitLocationID;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column Subject {
						get {
							return this_table.__Subject;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column Description {
						get {
							return this_table.__Description;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column ClosingComment {
						get {
							return this_table.__ClosingComment;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column WorkOrderExpenseModelID {
						get {
							return this_table.__WorkOrderExpenseModelID;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column WorkCategoryID {
						get {
							return this_table.__WorkCategoryID;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column AccessCodeID {
						get {
							return this_table.__AccessCodeID;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column ProjectID {
						get {
							return this_table.__ProjectID;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column WorkOrderPriorityID {
						get {
							return this_table.__WorkOrderPriorityID;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column CloseCodeID {
						get {
							return this_table.__CloseCodeID;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column StartDateEstimate {
						get {
							return this_table.__StartDateEstimate;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column EndDateEstimate {
						get {
							return this_table.__EndDateEstimate;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column Downtime {
						get {
							return this_table.__Downtime;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column SelectPrintFlag {
						get {
							return this_table.__SelectPrintFlag;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column GenerateLeadTime {
						get {
							return this_table.__GenerateLeadTime;
						}
					}
					/// <summary>
					/// Returns the column stored as "QuantityTime". QuantityCount below is a
					/// separate column with its own field.
					/// </summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column QuantityTime {
						get {
							return this_table.__QuantityTime;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column QuantityCount {
						get {
							return this_table.__QuantityCount;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column TradeID {
						get {
							return this_table.__TradeID;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column EmployeeID {
						get {
							return this_table.__EmployeeID;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column VendorID {
						get {
							return this_table.__VendorID;
						}
					}
					/// <summary>
					/// Like every property here, this returns the DBI_Column object fetched as
					/// "ItemLocationID", not a row value.
					/// </summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column ItemLocationID {
						get {
							return this_table.__ItemLocationID;
						}
					}
				}
			}
		}

	}
//<GENERATED-CODE>

}
