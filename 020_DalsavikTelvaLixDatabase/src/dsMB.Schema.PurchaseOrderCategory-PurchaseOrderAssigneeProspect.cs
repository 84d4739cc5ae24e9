/*
 * Describes the schema of several purchase-order, template, project and receipt tables as nested
 * DBI_Table subclasses of dsMB.SchemaClass. Each table class passes its base constructor a table
 * name and a lambda that builds the matching typed data table from a schema and an IServer. Its
 * SetupVariables override looks up every column by name in the inherited Columns collection,
 * caches each in a private field, and then builds the FAccessor struct stored in F. FAccessor
 * keeps only a reference to its table and reads the cached fields on each property get, so callers
 * see whatever SetupVariables last stored; before that call F is a default struct whose table
 * reference is null.
 */
using Dalsavik.Libraries;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.DBILibrary.MSSql;
using Dalsavik.Libraries.Translation;
using Dalsavik.TelvaLix.Database;

namespace Dalsavik.TelvaLix.Database {
	#region SchemaClass
	public partial class dsMB : XAFDataSet {
		public partial class SchemaClass : DBI_Database {
			public partial class DBI_PurchaseOrderCategory : DBI_Table {
				public partial struct FAccessor {
					/// <summary>
					/// Each getter dereferences this_table when it is called, so it returns the
					/// table's current __Desc value rather than one captured when the accessor was
					/// built; on a default FAccessor, whose this_table is null, it throws
					/// NullReferenceException.
					/// </summary>
					public DBI_Column Desc { get { return this_table.__Desc; } }
					public DBI_Column Comment { get { return this_table.__Comment; } }
				}
			}
			/// <summary>
			/// Schema entry for the Project table, with five columns: Id, Code, Hidden, Desc and
			/// Comment.
			/// </summary>
			public class DBI_Project : DBI_Table {
				#region constructors
				/// <summary>
				/// The constructor is internal, so only code in this assembly can create the
				/// descriptor. The lambda passed to the base creates a new ProjectDataTable each
				/// time it is invoked and forwards the schema and server it receives unchanged.
				/// </summary>
				internal DBI_Project() : base("Project", (DBI_Table tableSchema, IServer s) => { return new ProjectDataTable(tableSchema, s); }) {
				}
				#endregion
				#region columns
				/// <summary>
				/// Public so callers can write F.Code and the like. It holds a default value, whose
				/// getters throw NullReferenceException, until SetupVariables assigns it.
				/// </summary>
				public FAccessor F;
				/// <summary>
				/// Column fields cached by SetupVariables. They stay null until then and are read
				/// from outside only through FAccessor.
				/// </summary>
				private DBI_Column __Id;
				private DBI_Column __Code;
				private DBI_Column __Hidden;
				private DBI_Column __Desc;
				private DBI_Column __Comment;
				#endregion
				#region SetupVariables
				/// <summary>
				/// Fills the column cache from the inherited Columns collection. Each indexer key
				/// must match the column name the collection was built with, and each string is
				/// paired by hand with the field of the same name. Swapping two keys would compile
				/// and run, but F would then hand out the wrong column.
				/// </summary>
				public override void SetupVariables() {
					__Id = Columns["Id"];
					__Code = Columns["Code"];
					__Hidden = Columns["Hidden"];
					__Desc = Columns["Desc"];
					__Comment = Columns["Comment"];
					// Assigning a fresh FAccessor replaces the public struct value. Any copy a
					// caller took earlier still points to this same table object, so it still
					// reads the updated fields.
					F = new FAccessor(this);
				}
				[Dalsavik.Libraries.Translation.Invariant]
				public struct FAccessor {
					/// <summary>
					/// Stores the table reference as given. A null argument is not checked here and
					/// only surfaces when a getter runs.
					/// </summary>
					public FAccessor(DBI_Project this_table) { this.this_table = this_table; }
					private DBI_Project this_table;
					public DBI_Column Id { get { return this_table.__Id; } }
					public DBI_Column Code { get { return this_table.__Code; } }
					public DBI_Column Hidden { get { return this_table.__Hidden; } }
					public DBI_Column Desc { get { return this_table.__Desc; } }
					public DBI_Column Comment { get { return this_table.__Comment; } }
				}
				#endregion
			}
			/// <summary>
			/// Schema entry for PurchaseOrderTemplateReport. At thirteen columns it is the widest
			/// table in this file, with several ID columns such as UnitOfMeasureID,
			/// POLineTemplateID, PurchaseOrderTemplateID and ItemLocationID.
			/// </summary>
			public class DBI_PurchaseOrderTemplateReport : DBI_Table {
				#region constructors
				/// <summary>
				/// Same construction pattern as the other tables. The factory lambda returns a
				/// PurchaseOrderTemplateReportDataTable built from the schema and server it is
				/// handed.
				/// </summary>
				internal DBI_PurchaseOrderTemplateReport() : base("PurchaseOrderTemplateReport", (DBI_Table tableSchema, IServer s) => { return new PurchaseOrderTemplateReportDataTable(tableSchema, s); }) {
				}
				#endregion
				#region columns
				public FAccessor F;
				private DBI_Column __Id;
				private DBI_Column __Code;
				private DBI_Column __PurchaseOrderText;
				private DBI_Column __Quantity;
				private DBI_Column __Labor;
				private DBI_Column __UnitOfMeasureID;
				private DBI_Column __POLineTemplateID;
				private DBI_Column __PurchaseOrderTemplateID;
				private DBI_Column __ItemLocationID;
				private DBI_Column __Item;
				private DBI_Column __LaborOutsideID;
				private DBI_Column __OtherWorkOutsideID;
				private DBI_Column __MiscellaneousID;
				#endregion
				#region SetupVariables
				/// <summary>
				/// Looks up all thirteen columns. Because FAccessor reads the fields lazily, the
				/// point at which F is created does not change what the getters return once this
				/// method has finished. A new column needs a field, a lookup here and a getter
				/// below, and all three must be added together.
				/// </summary>
				public override void SetupVariables() {
					__Id = Columns["Id"];
					__Code = Columns["Code"];
					__PurchaseOrderText = Columns["PurchaseOrderText"];
					__Quantity = Columns["Quantity"];
					__Labor = Columns["Labor"];
					__UnitOfMeasureID = Columns["UnitOfMeasureID"];
					__POLineTemplateID = Columns["POLineTemplateID"];
					__PurchaseOrderTemplateID = Columns["PurchaseOrderTemplateID"];
					__ItemLocationID = Columns["ItemLocationID"];
					__Item = Columns["Item"];
					__LaborOutsideID = Columns["LaborOutsideID"];
					__OtherWorkOutsideID = Columns["OtherWorkOutsideID"];
					__MiscellaneousID = Columns["MiscellaneousID"];

					F = new FAccessor(this);
				}
				/// <summary>
				/// Exposes every cached column of the report table under its backing field's name
				/// without the double-underscore prefix.
				/// </summary>
				[Dalsavik.Libraries.Translation.Invariant]
				public struct FAccessor {
					public FAccessor(DBI_PurchaseOrderTemplateReport this_table) { this.this_table = this_table; }
					private DBI_PurchaseOrderTemplateReport this_table;
					public DBI_Column Id { get { return this_table.__Id; } }
					public DBI_Column Code { get { return this_table.__Code; } }
					public DBI_Column PurchaseOrderText { get { return this_table.__PurchaseOrderText; } }
					public DBI_Column Quantity { get { return this_table.__Quantity; } }
					public DBI_Column Labor { get { return this_table.__Labor; } }
					public DBI_Column UnitOfMeasureID { get { return this_table.__UnitOfMeasureID; } }
					public DBI_Column POLineTemplateID { get { return this_table.__POLineTemplateID; } }
					public DBI_Column PurchaseOrderTemplateID { get { return this_table.__PurchaseOrderTemplateID; } }
					public DBI_Column ItemLocationID { get { return this_table.__ItemLocationID; } }
					public DBI_Column Item { get { return this_table.__Item; } }
					public DBI_Column LaborOutsideID { get { return this_table.__LaborOutsideID; } }
					public DBI_Column OtherWorkOutsideID { get { return this_table.__OtherWorkOutsideID; } }
					public DBI_Column MiscellaneousID { get { return this_table.__MiscellaneousID; } }
				}
				#endregion
			}
			/// <summary>
			/// Schema entry for POLineTemplate. Besides Id it holds PurchaseOrderTemplateID,
			/// LineNumberRank and four ID columns, one each for the item, labor, miscellaneous and
			/// other-work line template tables declared below.
			/// </summary>
			public class DBI_POLineTemplate : DBI_Table {
				#region constructors
				internal DBI_POLineTemplate() : base("POLineTemplate", (DBI_Table tableSchema, IServer s) => { return new POLineTemplateDataTable(tableSchema, s); }) {
				}
				#endregion
				#region columns
				public FAccessor F;
				private DBI_Column __Id;
				private DBI_Column __PurchaseOrderTemplateID;
				private DBI_Column __LineNumberRank;
				private DBI_Column __POLineItemTemplateID;
				private DBI_Column __POLineLaborTemplateID;
				private DBI_Column __POLineMiscellaneousTemplateID;
				private DBI_Column __POLineOtherWorkTemplateID;
				#endregion
				#region SetupVariables
				/// <summary>
				/// Caches seven columns. The four POLine...TemplateID keys spell out the full
				/// column names, so a rename has to change the field, the key string and the getter
				/// together.
				/// </summary>
				public override void SetupVariables() {
					__Id = Columns["Id"];
					__PurchaseOrderTemplateID = Columns["PurchaseOrderTemplateID"];
					__LineNumberRank = Columns["LineNumberRank"];
					__POLineItemTemplateID = Columns["POLineItemTemplateID"];
					__POLineLaborTemplateID = Columns["POLineLaborTemplateID"];
					__POLineMiscellaneousTemplateID = Columns["POLineMiscellaneousTemplateID"];
					__POLineOtherWorkTemplateID = Columns["POLineOtherWorkTemplateID"];

					F = new FAccessor(this);
				}
				/// <summary>
				/// Getters read through this_table on each call, so a POLineTemplate accessor taken
				/// before SetupVariables ran returns columns once that method has finished.
				/// </summary>
				[Dalsavik.Libraries.Translation.Invariant]
				public struct FAccessor {
					public FAccessor(DBI_POLineTemplate this_table) { this.this_table = this_table; }
					private DBI_POLineTemplate this_table;
					public DBI_Column Id { get { return this_table.__Id; } }
					public DBI_Column PurchaseOrderTemplateID { get { return this_table.__PurchaseOrderTemplateID; } }
					public DBI_Column LineNumberRank { get { return this_table.__LineNumberRank; } }
					public DBI_Column POLineItemTemplateID { get { return this_table.__POLineItemTemplateID; } }
					public DBI_Column POLineLaborTemplateID { get { return this_table.__POLineLaborTemplateID; } }
					public DBI_Column POLineMiscellaneousTemplateID { get { return this_table.__POLineMiscellaneousTemplateID; } }
					public DBI_Column POLineOtherWorkTemplateID { get { return this_table.__POLineOtherWorkTemplateID; } }
				}
				#endregion
			}
			/// <summary>
			/// Schema entry for PurchaseOrderTemplateLine, a three-column table of Id, TableEnum
			/// and POLineTemplateID.
			/// </summary>
			public class DBI_PurchaseOrderTemplateLine : DBI_Table {
				#region constructors
				internal DBI_PurchaseOrderTemplateLine() : base("PurchaseOrderTemplateLine", (DBI_Table tableSchema, IServer s) => { return new PurchaseOrderTemplateLineDataTable(tableSchema, s); }) {
				}
				#endregion
				#region columns
				public FAccessor F;
				private DBI_Column __Id;
				private DBI_Column __TableEnum;
				private DBI_Column __POLineTemplateID;
				#endregion
				#region SetupVariables
				/// <summary>
				/// Caches the three columns and then builds F, in the same two steps as every other
				/// SetupVariables in this file.
				/// </summary>
				public override void SetupVariables() {
					__Id = Columns["Id"];
					__TableEnum = Columns["TableEnum"];
					__POLineTemplateID = Columns["POLineTemplateID"];

					F = new FAccessor(this);
				}
				[Dalsavik.Libraries.Translation.Invariant]
				public struct FAccessor {
					public FAccessor(DBI_PurchaseOrderTemplateLine this_table) { this.this_table = this_table; }
					private DBI_PurchaseOrderTemplateLine this_table;
					public DBI_Column Id { get { return this_table.__Id; } }
					public DBI_Column TableEnum { get { return this_table.__TableEnum; } }
					public DBI_Column POLineTemplateID { get { return this_table.__POLineTemplateID; } }
				}
				#endregion
			}
			/// <summary>
			/// Schema entry for POLineItemTemplate. It and the labor, miscellaneous and other-work
			/// line template tables below share one shape: Id, POLineTemplateID, one differing ID
			/// column, and Quantity.
			/// </summary>
			public class DBI_POLineItemTemplate : DBI_Table {
				#region constructors
				internal DBI_POLineItemTemplate() : base("POLineItemTemplate", (DBI_Table tableSchema, IServer s) => { return new POLineItemTemplateDataTable(tableSchema, s); }) {
				}
				#endregion
				#region columns
				public FAccessor F;
				private DBI_Column __Id;
				private DBI_Column __POLineTemplateID;
				private DBI_Column __ItemLocationID;
				private DBI_Column __Quantity;
				#endregion
				#region SetupVariables
				/// <summary>
				/// The differing column for this table is ItemLocationID. The other three lookups
				/// use the same keys as its three sibling tables.
				/// </summary>
				public override void SetupVariables() {
					__Id = Columns["Id"];
					__POLineTemplateID = Columns["POLineTemplateID"];
					__ItemLocationID = Columns["ItemLocationID"];
					__Quantity = Columns["Quantity"];

					F = new FAccessor(this);
				}
				[Dalsavik.Libraries.Translation.Invariant]
				public struct FAccessor {
					public FAccessor(DBI_POLineItemTemplate this_table) { this.this_table = this_table; }
					private DBI_POLineItemTemplate this_table;
					public DBI_Column Id { get { return this_table.__Id; } }
					public DBI_Column POLineTemplateID { get { return this_table.__POLineTemplateID; } }
					public DBI_Column ItemLocationID { get { return this_table.__ItemLocationID; } }
					public DBI_Column Quantity { get { return this_table.__Quantity; } }
				}
				#endregion
			}
			/// <summary>
			/// Same shape as POLineItemTemplate, with DemandLaborOutsideTemplateID as its differing
			/// column.
			/// </summary>
			public class DBI_POLineLaborTemplate : DBI_Table {
				#region constructors
				internal DBI_POLineLaborTemplate() : base("POLineLaborTemplate", (DBI_Table tableSchema, IServer s) => { return new POLineLaborTemplateDataTable(tableSchema, s); }) {
				}
				#endregion
				#region columns
				public FAccessor F;
				private DBI_Column __Id;
				private DBI_Column __POLineTemplateID;
				private DBI_Column __DemandLaborOutsideTemplateID;
				private DBI_Column __Quantity;
				#endregion
				#region SetupVariables
				/// <summary>
				/// Fills the four fields from the Columns collection by name. F is built
				/// afterwards, so its getters resolve to these cached columns.
				/// </summary>
				public override void SetupVariables() {
					__Id = Columns["Id"];
					__POLineTemplateID = Columns["POLineTemplateID"];
					__DemandLaborOutsideTemplateID = Columns["DemandLaborOutsideTemplateID"];
					__Quantity = Columns["Quantity"];

					F = new FAccessor(this);
				}
				[Dalsavik.Libraries.Translation.Invariant]
				public struct FAccessor {
					public FAccessor(DBI_POLineLaborTemplate this_table) { this.this_table = this_table; }
					private DBI_POLineLaborTemplate this_table;
					public DBI_Column Id { get { return this_table.__Id; } }
					public DBI_Column POLineTemplateID { get { return this_table.__POLineTemplateID; } }
					public DBI_Column DemandLaborOutsideTemplateID { get { return this_table.__DemandLaborOutsideTemplateID; } }
					public DBI_Column Quantity { get { return this_table.__Quantity; } }
				}
				#endregion
			}
			/// <summary>
			/// Same shape as POLineItemTemplate, with MiscellaneousID as its differing column.
			/// </summary>
			public class DBI_POLineMiscellaneousTemplate : DBI_Table {
				#region constructors
				internal DBI_POLineMiscellaneousTemplate() : base("POLineMiscellaneousTemplate", (DBI_Table tableSchema, IServer s) => { return new POLineMiscellaneousTemplateDataTable(tableSchema, s); }) {
				}
				#endregion
				#region columns
				public FAccessor F;
				private DBI_Column __Id;
				private DBI_Column __POLineTemplateID;
				private DBI_Column __MiscellaneousID;
				private DBI_Column __Quantity;
				#endregion
				#region SetupVariables
				/// <summary>
				/// Caches the four columns. The MiscellaneousID key matches the one used by
				/// PurchaseOrderTemplateReport, but each table looks it up in its own Columns
				/// collection and keeps its own field.
				/// </summary>
				public override void SetupVariables() {
					__Id = Columns["Id"];
					__POLineTemplateID = Columns["POLineTemplateID"];
					__MiscellaneousID = Columns["MiscellaneousID"];
					__Quantity = Columns["Quantity"];

					F = new FAccessor(this);
				}
				[Dalsavik.Libraries.Translation.Invariant]
				public struct FAccessor {
					public FAccessor(DBI_POLineMiscellaneousTemplate this_table) { this.this_table = this_table; }
					private DBI_POLineMiscellaneousTemplate this_table;
					public DBI_Column Id { get { return this_table.__Id; } }
					public DBI_Column POLineTemplateID { get { return this_table.__POLineTemplateID; } }
					public DBI_Column MiscellaneousID { get { return this_table.__MiscellaneousID; } }
					public DBI_Column Quantity { get { return this_table.__Quantity; } }
				}
				#endregion
			}
			/// <summary>
			/// Same shape as POLineItemTemplate, with DemandOtherWorkOutsideTemplateID as its
			/// differing column.
			/// </summary>
			public class DBI_POLineOtherWorkTemplate : DBI_Table {
				#region constructors
				internal DBI_POLineOtherWorkTemplate() : base("POLineOtherWorkTemplate", (DBI_Table tableSchema, IServer s) => { return new POLineOtherWorkTemplateDataTable(tableSchema, s); }) {
				}
				#endregion
				#region columns
				public FAccessor F;
				private DBI_Column __Id;
				private DBI_Column __POLineTemplateID;
				private DBI_Column __DemandOtherWorkOutsideTemplateID;
				private DBI_Column __Quantity;
				#endregion
				#region SetupVariables
				/// <summary>
				/// Same four-lookup sequence as the other line template tables, ending with the
				/// creation of F.
				/// </summary>
				public override void SetupVariables() {
					__Id = Columns["Id"];
					__POLineTemplateID = Columns["POLineTemplateID"];
					__DemandOtherWorkOutsideTemplateID = Columns["DemandOtherWorkOutsideTemplateID"];
					__Quantity = Columns["Quantity"];

					F = new FAccessor(this);
				}
				[Dalsavik.Libraries.Translation.Invariant]
				public struct FAccessor {
					public FAccessor(DBI_POLineOtherWorkTemplate this_table) { this.this_table = this_table; }
					private DBI_POLineOtherWorkTemplate this_table;
					public DBI_Column Id { get { return this_table.__Id; } }
					public DBI_Column POLineTemplateID { get { return this_table.__POLineTemplateID; } }
					public DBI_Column DemandOtherWorkOutsideTemplateID { get { return this_table.__DemandOtherWorkOutsideTemplateID; } }
					public DBI_Column Quantity { get { return this_table.__Quantity; } }
				}
				#endregion
			}
			/// <summary>
			/// Schema entry for DemandLaborOutsideTemplate. It and DemandOtherWorkOutsideTemplate
			/// below have five columns each, with Quantity and OrderQuantity kept as two separate
			/// columns next to DemandTemplateID.
			/// </summary>
			public class DBI_DemandLaborOutsideTemplate : DBI_Table {
				#region constructors
				internal DBI_DemandLaborOutsideTemplate() : base("DemandLaborOutsideTemplate", (DBI_Table tableSchema, IServer s) => { return new DemandLaborOutsideTemplateDataTable(tableSchema, s); }) {
				}
				#endregion
				#region columns
				public FAccessor F;
				private DBI_Column __Id;
				private DBI_Column __DemandTemplateID;
				private DBI_Column __LaborOutsideID;
				private DBI_Column __Quantity;
				private DBI_Column __OrderQuantity;
				#endregion
				#region SetupVariables
				/// <summary>
				/// Quantity and OrderQuantity are looked up under separate keys and cached in
				/// separate fields, so code must pick the accessor that matches the column it
				/// means.
				/// </summary>
				public override void SetupVariables() {
					__Id = Columns["Id"];
					__DemandTemplateID = Columns["DemandTemplateID"];
					__LaborOutsideID = Columns["LaborOutsideID"];
					__Quantity = Columns["Quantity"];
					__OrderQuantity = Columns["OrderQuantity"];

					F = new FAccessor(this);
				}
				[Dalsavik.Libraries.Translation.Invariant]
				public struct FAccessor {
					public FAccessor(DBI_DemandLaborOutsideTemplate this_table) { this.this_table = this_table; }
					private DBI_DemandLaborOutsideTemplate this_table;
					public DBI_Column Id { get { return this_table.__Id; } }
					public DBI_Column DemandTemplateID { get { return this_table.__DemandTemplateID; } }
					public DBI_Column LaborOutsideID { get { return this_table.__LaborOutsideID; } }
					public DBI_Column Quantity { get { return this_table.__Quantity; } }
					public DBI_Column OrderQuantity { get { return this_table.__OrderQuantity; } }
				}
				#endregion
			}
			/// <summary>
			/// Mirrors DemandLaborOutsideTemplate column for column, except that OtherWorkOutsideID
			/// replaces LaborOutsideID.
			/// </summary>
			public class DBI_DemandOtherWorkOutsideTemplate : DBI_Table {
				#region constructors
				internal DBI_DemandOtherWorkOutsideTemplate() : base("DemandOtherWorkOutsideTemplate", (DBI_Table tableSchema, IServer s) => { return new DemandOtherWorkOutsideTemplateDataTable(tableSchema, s); }) {
				}
				#endregion
				#region columns
				public FAccessor F;
				private DBI_Column __Id;
				private DBI_Column __DemandTemplateID;
				private DBI_Column __OtherWorkOutsideID;
				private DBI_Column __Quantity;
				private DBI_Column __OrderQuantity;
				#endregion
				#region SetupVariables
				/// <summary>
				/// Caches the five columns under the same keys as DemandLaborOutsideTemplate,
				/// except for OtherWorkOutsideID.
				/// </summary>
				public override void SetupVariables() {
					__Id = Columns["Id"];
					__DemandTemplateID = Columns["DemandTemplateID"];
					__OtherWorkOutsideID = Columns["OtherWorkOutsideID"];
					__Quantity = Columns["Quantity"];
					__OrderQuantity = Columns["OrderQuantity"];

					F = new FAccessor(this);
				}
				[Dalsavik.Libraries.Translation.Invariant]
				public struct FAccessor {
					public FAccessor(DBI_DemandOtherWorkOutsideTemplate this_table) { this.this_table = this_table; }
					private DBI_DemandOtherWorkOutsideTemplate this_table;
					public DBI_Column Id { get { return this_table.__Id; } }
					public DBI_Column DemandTemplateID { get { return this_table.__DemandTemplateID; } }
					public DBI_Column OtherWorkOutsideID { get { return this_table.__OtherWorkOutsideID; } }
					public DBI_Column Quantity { get { return this_table.__Quantity; } }
					public DBI_Column OrderQuantity { get { return this_table.__OrderQuantity; } }
				}
				#endregion
			}
			/// <summary>
			/// Schema entry for Receipt, with eight columns, including PurchaseOrderID,
			/// TotalReceive and EntryDate alongside Desc and Comment.
			/// </summary>
			public class DBI_Receipt : DBI_Table {
				#region constructors
				internal DBI_Receipt() : base("Receipt", (DBI_Table tableSchema, IServer s) => { return new ReceiptDataTable(tableSchema, s); }) {
				}
				#endregion
				#region columns
				public FAccessor F;
				private DBI_Column __Id;
				private DBI_Column __Waybill;
				private DBI_Column __Reference;
				private DBI_Column __PurchaseOrderID;
				private DBI_Column __TotalReceive;
				private DBI_Column __Desc;
				private DBI_Column __Comment;
				private DBI_Column __EntryDate;
				#endregion
				#region SetupVariables
				/// <summary>
				/// Caches the eight Receipt columns. The Desc and Comment field names repeat those
				/// in Project, but each class has its own private fields, so the two tables never
				/// share a cached column.
				/// </summary>
				public override void SetupVariables() {
					__Id = Columns["Id"];
					__Waybill = Columns["Waybill"];
					__Reference = Columns["Reference"];
					__PurchaseOrderID = Columns["PurchaseOrderID"];
					__TotalReceive = Columns["TotalReceive"];
					__Desc = Columns["Desc"];
					__Comment = Columns["Comment"];
					__EntryDate = Columns["EntryDate"];
					F = new FAccessor(this);
				}
				/// <summary>
				/// Receipt's accessor follows the same lazy pattern: each getter reads the matching
				/// private field of the table passed to the constructor.
				/// </summary>
				[Dalsavik.Libraries.Translation.Invariant]
				public struct FAccessor {
					public FAccessor(DBI_Receipt this_table) { this.this_table = this_table; }
					private DBI_Receipt this_table;
					public DBI_Column Id { get { return this_table.__Id; } }
					public DBI_Column Waybill { get { return this_table.__Waybill; } }
					public DBI_Column Reference { get { return this_table.__Reference; } }
					public DBI_Column PurchaseOrderID { get { return this_table.__PurchaseOrderID; } }
					public DBI_Column TotalReceive { get { return this_table.__TotalReceive; } }
					public DBI_Column Desc { get { return this_table.__Desc; } }
					public DBI_Column Comment { get { return this_table.__Comment; } }
					public DBI_Column EntryDate { get { return this_table.__EntryDate; } }
				}
				#endregion
			}
			public partial class DBI_PurchaseOrderAssigneeProspect : DBI_Table {
				#region constructors
				/// <summary>
				/// Builds PurchaseOrderAssigneeProspectDataTable instances through the same kind of
				/// factory lambda as the other tables.
				/// </summary>
				internal DBI_PurchaseOrderAssigneeProspect() : base("PurchaseOrderAssigneeProspect", (DBI_Table tableSchema, IServer s) => { return new PurchaseOrderAssigneeProspectDataTable(tableSchema, s); }) {
				}
				#endregion
				#region columns
				/// <summary>
				/// Same kind of column cache as the other tables, here for Id, TableEnum,
				/// PurchaseOrderID and ContactID. These fields stay null, and F stays a default
				/// struct, until something assigns them.
				/// </summary>
				public FAccessor F;
				private DBI_Column __Id;
				private DBI_Column __TableEnum;
				private DBI_Column __PurchaseOrderID;
				private DBI_Column __ContactID;
				#endregion
			}
		}
	}
	#endregion
}
