/*
 * Describes database tables of the dsMB schema for the DBI library and gives each one typed access
 * to its columns. Each table class passes its table name and a factory for its typed DataTable to
 * the DBI_Table base. The SetupVariables override then looks up each column by name in the base
 * Columns collection and stores the result in a private field. Last, it builds F, a small struct
 * that keeps a reference to the table and reads those fields on every property access.
 * SetupVariables must run before any F property is read, because until then F's table reference is
 * null.
 */
namespace Dalsavik.TelvaLix.Database {
	public partial class dsMB : Dalsavik.Libraries.DBAccess.XAFDataSet {
		public partial class SchemaClass : Dalsavik.Libraries.DBILibrary.DBI_Database {
			public partial class DBI_Attachment : Dalsavik.Libraries.DBILibrary.DBI_Table {
				public partial struct FAccessor {
					/// <summary>
					/// Reads the owning Attachment table's private field on each call instead of
					/// keeping its own copy, so it returns whatever that field holds at that
					/// moment.
					/// </summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column Desc {
						get {
							return this_table.__Desc;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column Comment {
						get {
							return this_table.__Comment;
						}
					}
					/// <summary>
					/// Returns the column descriptor, not the value of any row; the same holds for
					/// every property in these accessor structs.
					/// </summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column Path {
						get {
							return this_table.__Path;
						}
					}
					/// <summary>
					/// The same column name appears in SparePart, Specification and
					/// UnitServiceContract. Each accessor returns the field of its own table,
					/// looked up from that table's own Columns.
					/// </summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column UnitLocationID {
						get {
							return this_table.__UnitLocationID;
						}
					}
				} // end of struct FAccessor
			} // end of DBI_Attachment 
			/// <summary>
			/// Descriptor for the SparePart table with five columns, which are read through F once
			/// SetupVariables has run.
			/// </summary>
			public class DBI_SparePart : Dalsavik.Libraries.DBILibrary.DBI_Table {
				/// <summary>
				/// Starts as the default struct, whose table reference is null, so reading any F
				/// property before SetupVariables assigns it throws NullReferenceException.
				/// </summary>
				public FAccessor F;
				/// <summary>
				/// These fields are set only in SetupVariables and stay null until then; FAccessor
				/// reads them directly rather than going through Columns.
				/// </summary>
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Id;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __ItemID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __UnitLocationID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Quantity;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Comment;
				/// <summary>
				/// Internal, so only code in this assembly can create the descriptor. The lambda
				/// goes to the base table, which decides when to call it, and each call builds a
				/// new SparePartDataTable from the schema and the second argument it is given.
				/// </summary>
				internal DBI_SparePart()
					: base("SparePart", (tableSchema, s) => new SparePartDataTable(tableSchema, s)) {
				}
				/// <summary>
				/// Gets each column by its string name from the base Columns collection. A string
				/// here must match the schema's column name, so renaming a column in the schema
				/// means changing the matching string.
				/// </summary>
				public override void SetupVariables() {
					__Id = Columns["Id"];
					__ItemID = Columns["ItemID"];
					__UnitLocationID = Columns["UnitLocationID"];
					__Quantity = Columns["Quantity"];
					__Comment = Columns["Comment"];
					// F is built after every field is set. FAccessor keeps only a reference to
					// this table, so copies of F that callers hold still see any later
					// reassignment of these fields.
					this.F = new FAccessor(this);
				}
				[Dalsavik.Libraries.Translation.Invariant]
				public struct FAccessor {
					/// <summary>
					/// Stores the owning table without a null check, so a null argument shows up
					/// only when a property is read.
					/// </summary>
					public FAccessor(DBI_SparePart this_table) {
						this.this_table = this_table;
					}
					/// <summary>
					/// Readonly, so a given FAccessor value stays bound to one table for its whole
					/// life.
					/// </summary>
					private readonly DBI_SparePart this_table;
					public Dalsavik.Libraries.DBILibrary.DBI_Column Id {
						get {
							return this_table.__Id;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column ItemID {
						get {
							return this_table.__ItemID;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column UnitLocationID {
						get {
							return this_table.__UnitLocationID;
						}
					}
					/// <summary>
					/// Like the other getters, this only dereferences the table, so it costs one
					/// field read and never searches Columns again.
					/// </summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column Quantity {
						get {
							return this_table.__Quantity;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column Comment {
						get {
							return this_table.__Comment;
						}
					}
				} // end of struct FAccessor
			} // end of DBI_SparePart 
			/// <summary>
			/// Descriptor for the Specification table, built on the same pattern as DBI_SparePart
			/// but with seven columns, including SpecificationFormID and ReportText.
			/// </summary>
			public class DBI_Specification : Dalsavik.Libraries.DBILibrary.DBI_Table {
				public FAccessor F;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Id;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Code;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Desc;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Comment;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __UnitLocationID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __SpecificationFormID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __ReportText;
				/// <summary>
				/// The factory lambda builds a SpecificationDataTable; changing the typed table
				/// class means changing only this lambda.
				/// </summary>
				internal DBI_Specification()
					: base("Specification", (tableSchema, s) => new SpecificationDataTable(tableSchema, s)) {
				}
				/// <summary>
				/// Each of the seven assignments stands alone, so their order does not matter. F
				/// stays the default struct until the last line, so nothing should read F while
				/// this method is still running.
				/// </summary>
				public override void SetupVariables() {
					__Id = Columns["Id"];
					__Code = Columns["Code"];
					__Desc = Columns["Desc"];
					__Comment = Columns["Comment"];
					__UnitLocationID = Columns["UnitLocationID"];
					__SpecificationFormID = Columns["SpecificationFormID"];
					__ReportText = Columns["ReportText"];
					this.F = new FAccessor(this);
				}
				[Dalsavik.Libraries.Translation.Invariant]
				public struct FAccessor {
					/// <summary>
					/// Same binding as in the other accessors: the struct keeps the table
					/// reference, not copies of the column fields.
					/// </summary>
					public FAccessor(DBI_Specification this_table) {
						this.this_table = this_table;
					}
					private readonly DBI_Specification this_table;
					public Dalsavik.Libraries.DBILibrary.DBI_Column Id {
						get {
							return this_table.__Id;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column Code {
						get {
							return this_table.__Code;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column Desc {
						get {
							return this_table.__Desc;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column Comment {
						get {
							return this_table.__Comment;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column UnitLocationID {
						get {
							return this_table.__UnitLocationID;
						}
					}
					/// <summary>
					/// Returns the descriptor looked up under "SpecificationFormID". A column with
					/// the same name is also exposed by DBI_SpecificationFormField, and each
					/// belongs to its own table.
					/// </summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column SpecificationFormID {
						get {
							return this_table.__SpecificationFormID;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column ReportText {
						get {
							return this_table.__ReportText;
						}
					}
				} // end of struct FAccessor
			} // end of DBI_Specification 
			/// <summary>
			/// Descriptor for the SpecificationForm table with eight columns, including the two
			/// report layout columns and EditAllowed.
			/// </summary>
			public class DBI_SpecificationForm : Dalsavik.Libraries.DBILibrary.DBI_Table {
				public FAccessor F;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Id;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Code;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Hidden;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Desc;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Comment;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __DefaultReportLayout;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __CustomizedReportLayout;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __EditAllowed;
				internal DBI_SpecificationForm()
					: base("SpecificationForm", (tableSchema, s) => new SpecificationFormDataTable(tableSchema, s)) {
				}
				/// <summary>
				/// After this runs, F.Code returns exactly the object that Columns["Code"] returned
				/// during this call. Later changes to Columns are not seen until SetupVariables
				/// runs again.
				/// </summary>
				public override void SetupVariables() {
					__Id = Columns["Id"];
					__Code = Columns["Code"];
					__Hidden = Columns["Hidden"];
					__Desc = Columns["Desc"];
					__Comment = Columns["Comment"];
					__DefaultReportLayout = Columns["DefaultReportLayout"];
					__CustomizedReportLayout = Columns["CustomizedReportLayout"];
					__EditAllowed = Columns["EditAllowed"];
					this.F = new FAccessor(this);
				}
				[Dalsavik.Libraries.Translation.Invariant]
				public struct FAccessor {
					/// <summary>
					/// Called only from SetupVariables here; building one elsewhere with the same
					/// table gives an equal view, because every getter goes back to the table's
					/// fields.
					/// </summary>
					public FAccessor(DBI_SpecificationForm this_table) {
						this.this_table = this_table;
					}
					private readonly DBI_SpecificationForm this_table;
					public Dalsavik.Libraries.DBILibrary.DBI_Column Id {
						get {
							return this_table.__Id;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column Code {
						get {
							return this_table.__Code;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column Hidden {
						get {
							return this_table.__Hidden;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column Desc {
						get {
							return this_table.__Desc;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column Comment {
						get {
							return this_table.__Comment;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column DefaultReportLayout {
						get {
							return this_table.__DefaultReportLayout;
						}
					}
					/// <summary>
					/// Returns the descriptor for CustomizedReportLayout, a separate column from
					/// DefaultReportLayout; each has its own field and its own lookup.
					/// </summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column CustomizedReportLayout {
						get {
							return this_table.__CustomizedReportLayout;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column EditAllowed {
						get {
							return this_table.__EditAllowed;
						}
					}
				} // end of struct FAccessor
			} // end of DBI_SpecificationForm 
			/// <summary>
			/// Descriptor for the SpecificationFormField table with six columns.
			/// </summary>
			public class DBI_SpecificationFormField : Dalsavik.Libraries.DBILibrary.DBI_Table {
				public FAccessor F;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Id;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __SpecificationFormID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __FieldName;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __FieldSize;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __EditLabel;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __FieldOrder;
				/// <summary>
				/// The factory builds a SpecificationFormFieldDataTable each time the base calls
				/// it.
				/// </summary>
				internal DBI_SpecificationFormField()
					: base("SpecificationFormField", (tableSchema, s) => new SpecificationFormFieldDataTable(tableSchema, s)) {
				}
				/// <summary>
				/// Six lookups, one for each private field. A missing or misspelled name affects
				/// only the field it is assigned to, and only when that accessor property is used.
				/// </summary>
				public override void SetupVariables() {
					__Id = Columns["Id"];
					__SpecificationFormID = Columns["SpecificationFormID"];
					__FieldName = Columns["FieldName"];
					__FieldSize = Columns["FieldSize"];
					__EditLabel = Columns["EditLabel"];
					__FieldOrder = Columns["FieldOrder"];
					this.F = new FAccessor(this);
				}
				[Dalsavik.Libraries.Translation.Invariant]
				public struct FAccessor {
					public FAccessor(DBI_SpecificationFormField this_table) {
						this.this_table = this_table;
					}
					private readonly DBI_SpecificationFormField this_table;
					public Dalsavik.Libraries.DBILibrary.DBI_Column Id {
						get {
							return this_table.__Id;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column SpecificationFormID {
						get {
							return this_table.__SpecificationFormID;
						}
					}
					/// <summary>
					/// FieldName is the name of a schema column on this table. It has no link to
					/// the FieldName, FieldSize and FieldOrder properties of this struct beyond
					/// sharing their naming.
					/// </summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column FieldName {
						get {
							return this_table.__FieldName;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column FieldSize {
						get {
							return this_table.__FieldSize;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column EditLabel {
						get {
							return this_table.__EditLabel;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column FieldOrder {
						get {
							return this_table.__FieldOrder;
						}
					}
				} // end of struct FAccessor
			} // end of DBI_SpecificationFormField 
			/// <summary>
			/// Descriptor for the SpecificationData table with four columns: its key, two ID
			/// columns and FieldValue.
			/// </summary>
			public class DBI_SpecificationData : Dalsavik.Libraries.DBILibrary.DBI_Table {
				public FAccessor F;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Id;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __SpecificationID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __SpecificationFormFieldID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __FieldValue;
				internal DBI_SpecificationData()
					: base("SpecificationData", (tableSchema, s) => new SpecificationDataDataTable(tableSchema, s)) {
				}
				/// <summary>
				/// Uses the same lookup pattern with four names, and F is again assigned last.
				/// </summary>
				public override void SetupVariables() {
					__Id = Columns["Id"];
					__SpecificationID = Columns["SpecificationID"];
					__SpecificationFormFieldID = Columns["SpecificationFormFieldID"];
					__FieldValue = Columns["FieldValue"];
					this.F = new FAccessor(this);
				}
				[Dalsavik.Libraries.Translation.Invariant]
				public struct FAccessor {
					public FAccessor(DBI_SpecificationData this_table) {
						this.this_table = this_table;
					}
					private readonly DBI_SpecificationData this_table;
					public Dalsavik.Libraries.DBILibrary.DBI_Column Id {
						get {
							return this_table.__Id;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column SpecificationID {
						get {
							return this_table.__SpecificationID;
						}
					}
					/// <summary>
					/// Returns the descriptor looked up under "SpecificationFormFieldID". Its value
					/// column is separate from SpecificationID, although both are plain DBI_Column
					/// references here.
					/// </summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column SpecificationFormFieldID {
						get {
							return this_table.__SpecificationFormFieldID;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column FieldValue {
						get {
							return this_table.__FieldValue;
						}
					}
				} // end of struct FAccessor
			} // end of DBI_SpecificationData 
			/// <summary>
			/// Descriptor for the UnitReport table. At fifteen columns it is the largest in this
			/// file.
			/// </summary>
			public class DBI_UnitReport : Dalsavik.Libraries.DBILibrary.DBI_Table {
				public FAccessor F;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Id;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __UnitID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __UnitPostalAddressID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __UnitPostalAddress;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __UnitSpecification;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __UnitAttachment;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __UnitRelationship;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __CostDate;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __CostBasis;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Lifetime;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __EndOfLife;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __WorkingEndOfLife;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __TimeSinceCostBasis;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __LifetimeAfterCostBasis;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __RemainingLifetime;
				/// <summary>
				/// The factory passed to the base builds a UnitReportDataTable.
				/// </summary>
				internal DBI_UnitReport()
					: base("UnitReport", (tableSchema, s) => new UnitReportDataTable(tableSchema, s)) {
				}
				/// <summary>
				/// Fifteen lookups. A column added to the UnitReport schema gets no F accessor
				/// until three things are added here: a private field, a lookup in this method and
				/// a property in FAccessor.
				/// </summary>
				public override void SetupVariables() {
					__Id = Columns["Id"];
					__UnitID = Columns["UnitID"];
					__UnitPostalAddressID = Columns["UnitPostalAddressID"];
					__UnitPostalAddress = Columns["UnitPostalAddress"];
					__UnitSpecification = Columns["UnitSpecification"];
					__UnitAttachment = Columns["UnitAttachment"];
					__UnitRelationship = Columns["UnitRelationship"];
					__CostDate = Columns["CostDate"];
					__CostBasis = Columns["CostBasis"];
					__Lifetime = Columns["Lifetime"];
					__EndOfLife = Columns["EndOfLife"];
					__WorkingEndOfLife = Columns["WorkingEndOfLife"];
					__TimeSinceCostBasis = Columns["TimeSinceCostBasis"];
					__LifetimeAfterCostBasis = Columns["LifetimeAfterCostBasis"];
					__RemainingLifetime = Columns["RemainingLifetime"];
					// Assigned after all fifteen fields, so the accessor never sees a half-filled
					// table once this method has returned.
					this.F = new FAccessor(this);
				}
				[Dalsavik.Libraries.Translation.Invariant]
				public struct FAccessor {
					public FAccessor(DBI_UnitReport this_table) {
						this.this_table = this_table;
					}
					private readonly DBI_UnitReport this_table;
					public Dalsavik.Libraries.DBILibrary.DBI_Column Id {
						get {
							return this_table.__Id;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column UnitID {
						get {
							return this_table.__UnitID;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column UnitPostalAddressID {
						get {
							return this_table.__UnitPostalAddressID;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column UnitPostalAddress {
						get {
							return this_table.__UnitPostalAddress;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column UnitSpecification {
						get {
							return this_table.__UnitSpecification;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column UnitAttachment {
						get {
							return this_table.__UnitAttachment;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column UnitRelationship {
						get {
							return this_table.__UnitRelationship;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column CostDate {
						get {
							return this_table.__CostDate;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column CostBasis {
						get {
							return this_table.__CostBasis;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column Lifetime {
						get {
							return this_table.__Lifetime;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column EndOfLife {
						get {
							return this_table.__EndOfLife;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column WorkingEndOfLife {
						get {
							return this_table.__WorkingEndOfLife;
						}
					}
					/// <summary>
					/// Like the other getters here, this returns only the column descriptor;
					/// nothing in this file computes TimeSinceCostBasis or any other value.
					/// </summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column TimeSinceCostBasis {
						get {
							return this_table.__TimeSinceCostBasis;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column LifetimeAfterCostBasis {
						get {
							return this_table.__LifetimeAfterCostBasis;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column RemainingLifetime {
						get {
							return this_table.__RemainingLifetime;
						}
					}
				} // end of struct FAccessor
			} // end of DBI_UnitReport 
			/// <summary>
			/// Descriptor for the UnitServiceContract table, the smallest here with three columns:
			/// Id, ServiceContractID and UnitLocationID.
			/// </summary>
			public class DBI_UnitServiceContract : Dalsavik.Libraries.DBILibrary.DBI_Table {
				public FAccessor F;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Id;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __ServiceContractID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __UnitLocationID;
				internal DBI_UnitServiceContract()
					: base("UnitServiceContract", (tableSchema, s) => new UnitServiceContractDataTable(tableSchema, s)) {
				}
				/// <summary>
				/// Three lookups, after which F is built.
				/// </summary>
				public override void SetupVariables() {
					__Id = Columns["Id"];
					__ServiceContractID = Columns["ServiceContractID"];
					__UnitLocationID = Columns["UnitLocationID"];
					this.F = new FAccessor(this);
				}
				[Dalsavik.Libraries.Translation.Invariant]
				public struct FAccessor {
					public FAccessor(DBI_UnitServiceContract this_table) {
						this.this_table = this_table;
					}
					private readonly DBI_UnitServiceContract this_table;
					public Dalsavik.Libraries.DBILibrary.DBI_Column Id {
						get {
							return this_table.__Id;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column ServiceContractID {
						get {
							return this_table.__ServiceContractID;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column UnitLocationID {
						get {
							return this_table.__UnitLocationID;
						}
					}
				} // end of struct FAccessor
			} // end of DBI_UnitServiceContract 
			/// <summary>
			/// Descriptor for the ServiceContract table with twelve columns, including VendorID,
			/// the StartDate and EndDate pair, and Parts, Labor and Cost.
			/// </summary>
			public class DBI_ServiceContract : Dalsavik.Libraries.DBILibrary.DBI_Table {
				public FAccessor F;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Id;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Code;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Hidden;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Desc;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Comment;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __VendorID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __ContractNumber;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __StartDate;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __EndDate;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Parts;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Labor;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Cost;
				internal DBI_ServiceContract()
					: base("ServiceContract", (tableSchema, s) => new ServiceContractDataTable(tableSchema, s)) {
				}
				/// <summary>
				/// Twelve independent lookups. The Code, Hidden, Desc and Comment names also appear
				/// in other tables, but each lookup reads this table's own Columns.
				/// </summary>
				public override void SetupVariables() {
					__Id = Columns["Id"];
					__Code = Columns["Code"];
					__Hidden = Columns["Hidden"];
					__Desc = Columns["Desc"];
					__Comment = Columns["Comment"];
					__VendorID = Columns["VendorID"];
					__ContractNumber = Columns["ContractNumber"];
					__StartDate = Columns["StartDate"];
					__EndDate = Columns["EndDate"];
					__Parts = Columns["Parts"];
					__Labor = Columns["Labor"];
					__Cost = Columns["Cost"];
					this.F = new FAccessor(this);
				}
				[Dalsavik.Libraries.Translation.Invariant]
				public struct FAccessor {
					/// <summary>
					/// Keeps the ServiceContract table reference; each of the twelve getters below
					/// reads one field through it.
					/// </summary>
					public FAccessor(DBI_ServiceContract this_table) {
						this.this_table = this_table;
					}
					private readonly DBI_ServiceContract this_table;
					public Dalsavik.Libraries.DBILibrary.DBI_Column Id {
						get {
							return this_table.__Id;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column Code {
						get {
							return this_table.__Code;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column Hidden {
						get {
							return this_table.__Hidden;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column Desc {
						get {
							return this_table.__Desc;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column Comment {
						get {
							return this_table.__Comment;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column VendorID {
						get {
							return this_table.__VendorID;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column ContractNumber {
						get {
							return this_table.__ContractNumber;
						}
					}
					/// <summary>
					/// StartDate and EndDate are separate descriptors. Nothing in this file relates
					/// their values.
					/// </summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column StartDate {
						get {
							return this_table.__StartDate;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column EndDate {
						get {
							return this_table.__EndDate;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column Parts {
						get {
							return this_table.__Parts;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column Labor {
						get {
							return this_table.__Labor;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column Cost {
						get {
							return this_table.__Cost;
						}
					}
				} // end of struct FAccessor
			} // end of DBI_ServiceContract 
			/// <summary>
			/// Descriptor for the MeterReading table with eight columns, including two date
			/// columns, two reading columns, MeterID and WorkOrderID.
			/// </summary>
			public class DBI_MeterReading : Dalsavik.Libraries.DBILibrary.DBI_Table {
				public FAccessor F;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Id;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Hidden;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __EntryDate;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __EffectiveDate;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __MeterID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __WorkOrderID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Reading;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __EffectiveReading;
				internal DBI_MeterReading()
					: base("MeterReading", (tableSchema, s) => new MeterReadingDataTable(tableSchema, s)) {
				}
				/// <summary>
				/// Eight lookups by name, then F is built.
				/// </summary>
				public override void SetupVariables() {
					__Id = Columns["Id"];
					__Hidden = Columns["Hidden"];
					__EntryDate = Columns["EntryDate"];
					__EffectiveDate = Columns["EffectiveDate"];
					__MeterID = Columns["MeterID"];
					__WorkOrderID = Columns["WorkOrderID"];
					__Reading = Columns["Reading"];
					__EffectiveReading = Columns["EffectiveReading"];
					this.F = new FAccessor(this);
				}
				[Dalsavik.Libraries.Translation.Invariant]
				public struct FAccessor {
					/// <summary>
					/// Binds the accessor to the MeterReading descriptor; the struct is a value
					/// type, so each copy holds the same reference.
					/// </summary>
					public FAccessor(DBI_MeterReading this_table) {
						this.this_table = this_table;
					}
					private readonly DBI_MeterReading this_table;
					public Dalsavik.Libraries.DBILibrary.DBI_Column Id {
						get {
							return this_table.__Id;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column Hidden {
						get {
							return this_table.__Hidden;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column EntryDate {
						get {
							return this_table.__EntryDate;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column EffectiveDate {
						get {
							return this_table.__EffectiveDate;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column MeterID {
						get {
							return this_table.__MeterID;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column WorkOrderID {
						get {
							return this_table.__WorkOrderID;
						}
					}
					/// <summary>
					/// Reading and EffectiveReading are looked up separately and held in separate
					/// fields, so each returns its own descriptor.
					/// </summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column Reading {
						get {
							return this_table.__Reading;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column EffectiveReading {
						get {
							return this_table.__EffectiveReading;
						}
					}
				} // end of struct FAccessor
			} // end of DBI_MeterReading 
			public partial class DBI_MeterAndReadingVariants : Dalsavik.Libraries.DBILibrary.DBI_Table {
				/// <summary>
				/// Like F in the other tables, this stays the default struct with a null table
				/// reference until SetupVariables assigns it.
				/// </summary>
				public FAccessor F;
				/// <summary>
				/// Six private fields, all filled by SetupVariables from the names below.
				/// </summary>
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Id;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __TableEnum;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Code;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __ParentID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __MeterID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __MeterReadingID;
				/// <summary>
				/// The factory builds a MeterAndReadingVariantsDataTable when the base calls it.
				/// </summary>
				internal DBI_MeterAndReadingVariants()
					: base("MeterAndReadingVariants", (tableSchema, s) => new MeterAndReadingVariantsDataTable(tableSchema, s)) {
				}
				/// <summary>
				/// Looks up six columns, including MeterID and MeterReadingID, and only then builds
				/// F, so all six fields are set before any accessor can be used.
				/// </summary>
				public override void SetupVariables() {
					__Id = Columns["Id"];
					__TableEnum = Columns["TableEnum"];
					__Code = Columns["Code"];
					__ParentID = Columns["ParentID"];
					__MeterID = Columns["MeterID"];
					__MeterReadingID = Columns["MeterReadingID"];
					this.F = new FAccessor(this);
				}
				[Dalsavik.Libraries.Translation.Invariant]
				public partial struct FAccessor {
					/// <summary>
					/// Stores the owning table; every property of this partial struct reads from
					/// it.
					/// </summary>
					public FAccessor(DBI_MeterAndReadingVariants this_table) {
						this.this_table = this_table;
					}
					private readonly DBI_MeterAndReadingVariants this_table;
					public Dalsavik.Libraries.DBILibrary.DBI_Column Id {
						get {
							return this_table.__Id;
						}
					}
					/// <summary>
					/// Returns the descriptor for the TableEnum column. This file does not give
					/// meaning to its values.
					/// </summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column TableEnum {
						get {
							return this_table.__TableEnum;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column Code {
						get {
							return this_table.__Code;
						}
					}
					/// <summary>
					/// Returns the descriptor for ParentID, which is read, like the other
					/// properties, from the field set in SetupVariables.
					/// </summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column ParentID {
						get {
							return this_table.__ParentID;
						}
					}
				} // end of struct FAccessor
			} // end of DBI_MeterAndReadingVariants 
		} // end of SchemaClass
	} // end of dsMB
} // end of namespace Dalsavik.TelvaLix.Database
