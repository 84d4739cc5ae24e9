/*
 * Describes several database tables as schema descriptors, each a DBI_Table nested in the
 * dataset's SchemaClass. A descriptor's constructor passes its base class the table name and a
 * factory lambda that, given a table schema and an IServer, returns the matching typed DataTable.
 * SetupVariables then looks up each column by name in Columns, stores it in a private field, and
 * sets F to a new FAccessor holding a reference back to the descriptor. F's properties read those
 * fields at call time through that reference. SetupVariables must therefore run before the first F
 * read: the default F holds a null reference, and any property read on it throws a
 * NullReferenceException.
 */
using System.Data.SqlTypes;
using System.ComponentModel.Design;
using Dalsavik.TelvaLix.Database;
using Dalsavik.Libraries;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.DBILibrary.MSSql;
using Dalsavik.Libraries.XAF.Database.Layout;
using Dalsavik.Libraries.XAF.Database.Service;
using Dalsavik.Libraries.XAF.Database.Service.MSSql;
using Dalsavik.Libraries.Translation;
namespace Dalsavik.TelvaLix.Database {
	public partial class dsMB : XAFDataSet {
		public partial class SchemaClass : Dalsavik.Libraries.DBILibrary.DBI_Database {
			public partial class DBI_AssignedWorkOrderCountsByPriority:Dalsavik.Libraries.DBILibrary.DBI_Table {
				/// <summary>
				/// Caches the four columns of this table by name, so code using F reads a field
				/// instead of repeating a string lookup in Columns. FAccessor reads the fields only
				/// when a property is called, so the order of these assignments relative to F does
				/// not change any result. What matters is that this whole method runs before F is
				/// first read.
				/// </summary>
				public override void SetupVariables() {
					__Id = Columns["Id"];
					__WorkOrderAssigneeID = Columns["WorkOrderAssigneeID"];
					__WorkOrderPriorityID = Columns["WorkOrderPriorityID"];
					__WorkOrderCount = Columns["WorkOrderCount"];
					// Until this assignment F is the default struct with a null table reference,
					// so this is the step that makes F usable. Calling SetupVariables again
					// replaces F with an equivalent accessor. Any FAccessor copy taken earlier
					// keeps working, because it points at the same descriptor object.
					F = new FAccessor(this);
				}
				/// <summary>
				/// A value type whose only state is the table reference, so copying F is cheap and
				/// every copy reads the same cached fields of the same descriptor.
				/// </summary>
				[Invariant]
				public struct FAccessor {
					/// <summary>
					/// Every property below dereferences this field; in a default-constructed
					/// FAccessor it is null and any property read throws.
					/// </summary>
					private DBI_AssignedWorkOrderCountsByPriority this_table;
					public FAccessor(DBI_AssignedWorkOrderCountsByPriority this_table) {
						this.this_table = this_table;
					}
					#region Accessor definitions
					/// <summary>
					/// Reads the field at call time instead of capturing it in the constructor, so
					/// the result reflects the latest SetupVariables run. For example, an accessor
					/// copied before a second SetupVariables call returns the column resolved by
					/// that second call, not the first.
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
					#endregion
				}
			}
			/// <summary>
			/// Descriptor for WorkOrderPriority. Its Code, Hidden, Desc and Comment columns have
			/// the same shape that CloseCode and WorkOrderExpenseModel use, plus a Rank column that
			/// neither of those has. The shapes match only by column name; the classes share no
			/// code, so a change to one is not picked up by the others.
			/// </summary>
			public class DBI_WorkOrderPriority:Dalsavik.Libraries.DBILibrary.DBI_Table {
				/// <summary>
				/// A public field rather than a property, so callers read the struct stored here
				/// directly. It holds its default value, with a null table reference, until
				/// SetupVariables assigns it.
				/// </summary>
				public FAccessor F;
				#region Data Member definitions and Database initialization
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Id;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Code;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Hidden;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Desc;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Comment;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Rank;
				/// <summary>
				/// Internal, so only code in this assembly can create the descriptor. The first
				/// base argument is the table name. The second is a factory that takes the schema
				/// descriptor and an IServer and returns a new WorkOrderPriorityDataTable built
				/// from them.
				/// </summary>
				internal DBI_WorkOrderPriority():base("WorkOrderPriority", (Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s) => {return new WorkOrderPriorityDataTable(tableSchema, s);}) {
				}
				#endregion
				/// <summary>
				/// The string keys are the only link between these fields and the schema's column
				/// names. Renaming a column means changing the key here along with the field and
				/// its accessor; changing only the accessor name leaves the lookup untouched.
				/// </summary>
				public override void SetupVariables() {
					__Id = Columns["Id"];
					__Code = Columns["Code"];
					__Hidden = Columns["Hidden"];
					__Desc = Columns["Desc"];
					__Comment = Columns["Comment"];
					// F.Rank later returns exactly the object this lookup produced, with no
					// further lookup.
					__Rank = Columns["Rank"];
					F = new FAccessor(this);
				}
				[Invariant]
				public struct FAccessor {
					private DBI_WorkOrderPriority this_table;
					public FAccessor(DBI_WorkOrderPriority this_table) {
						this.this_table = this_table;
					}
					#region Accessor definitions
					public DBI_Column Id {
						get {
						return this_table.__Id;
						}
					}
					public DBI_Column Code {
						get {
						return this_table.__Code;
						}
					}
					public DBI_Column Hidden {
						get {
						return this_table.__Hidden;
						}
					}
					public DBI_Column Desc {
						get {
						return this_table.__Desc;
						}
					}
					public DBI_Column Comment {
						get {
						return this_table.__Comment;
						}
					}
					/// <summary>
					/// Rank is the one accessor this table has beyond the Code, Hidden, Desc and
					/// Comment group it shares with CloseCode.
					/// </summary>
					public DBI_Column Rank {
						get {
						return this_table.__Rank;
						}
					}
					#endregion
				}
			}
			/// <summary>
			/// Descriptor for AssignedWorkOrderEndDateHistogram. Per Id it carries an assignee and
			/// a WorkEndDate, plus four counts: PM and CM, each with a Requested counterpart. A
			/// read such as F.RequestedCMWorkOrderCount goes from F to this_table to
			/// __RequestedCMWorkOrderCount, which holds what SetupVariables got from
			/// Columns["RequestedCMWorkOrderCount"].
			/// </summary>
			public class DBI_AssignedWorkOrderEndDateHistogram:Dalsavik.Libraries.DBILibrary.DBI_Table {
				public FAccessor F;
				#region Data Member definitions and Database initialization
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Id;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __WorkOrderAssigneeID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __WorkEndDate;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __PMWorkOrderCount;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __CMWorkOrderCount;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __RequestedPMWorkOrderCount;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __RequestedCMWorkOrderCount;
				/// <summary>
				/// Same construction pattern as the other descriptors; the factory returns an
				/// AssignedWorkOrderEndDateHistogramDataTable for the given schema and server.
				/// </summary>
				internal DBI_AssignedWorkOrderEndDateHistogram():base("AssignedWorkOrderEndDateHistogram", (Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s) => {return new AssignedWorkOrderEndDateHistogramDataTable(tableSchema, s);}) {
				}
				#endregion
				/// <summary>
				/// Seven independent lookups. None reads another field, so they can be reordered
				/// freely, but each key must stay spelled exactly as the column is named.
				/// </summary>
				public override void SetupVariables() {
					__Id = Columns["Id"];
					__WorkOrderAssigneeID = Columns["WorkOrderAssigneeID"];
					__WorkEndDate = Columns["WorkEndDate"];
					__PMWorkOrderCount = Columns["PMWorkOrderCount"];
					__CMWorkOrderCount = Columns["CMWorkOrderCount"];
					__RequestedPMWorkOrderCount = Columns["RequestedPMWorkOrderCount"];
					__RequestedCMWorkOrderCount = Columns["RequestedCMWorkOrderCount"];
					// Built from this descriptor, so F.WorkEndDate and the other accessors read
					// back through the same object whose fields were just set.
					F = new FAccessor(this);
				}
				[Invariant]
				public struct FAccessor {
					private DBI_AssignedWorkOrderEndDateHistogram this_table;
					public FAccessor(DBI_AssignedWorkOrderEndDateHistogram this_table) {
						this.this_table = this_table;
					}
					#region Accessor definitions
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
					#endregion
				}
			}
			/// <summary>
			/// Descriptor for ChargebackFormReport, whose rows link a ChargebackID and a
			/// ChargebackLineID under their own Id.
			/// </summary>
			public class DBI_ChargebackFormReport:Dalsavik.Libraries.DBILibrary.DBI_Table {
				public FAccessor F;
				#region Data Member definitions and Database initialization
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Id;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __ChargebackID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __ChargebackLineID;
				internal DBI_ChargebackFormReport():base("ChargebackFormReport", (Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s) => {return new ChargebackFormReportDataTable(tableSchema, s);}) {
				}
				#endregion
				/// <summary>
				/// Three lookups and the accessor; the same rule applies as for every descriptor
				/// here, that this runs before the first F read.
				/// </summary>
				public override void SetupVariables() {
					__Id = Columns["Id"];
					__ChargebackID = Columns["ChargebackID"];
					__ChargebackLineID = Columns["ChargebackLineID"];
					F = new FAccessor(this);
				}
				[Invariant]
				public struct FAccessor {
					private DBI_ChargebackFormReport this_table;
					public FAccessor(DBI_ChargebackFormReport this_table) {
						this.this_table = this_table;
					}
					#region Accessor definitions
					public DBI_Column Id {
						get {
						return this_table.__Id;
						}
					}
					public DBI_Column ChargebackID {
						get {
						return this_table.__ChargebackID;
						}
					}
					public DBI_Column ChargebackLineID {
						get {
						return this_table.__ChargebackLineID;
						}
					}
					#endregion
				}
			}
			/// <summary>
			/// Descriptor for ChargebackActivity, holding a TableEnum, an AccountingTransactionID,
			/// a ParentID and a ChargebackID alongside its Id.
			/// </summary>
			public class DBI_ChargebackActivity:Dalsavik.Libraries.DBILibrary.DBI_Table {
				public FAccessor F;
				#region Data Member definitions and Database initialization
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Id;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __TableEnum;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __AccountingTransactionID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __ParentID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __ChargebackID;
				internal DBI_ChargebackActivity():base("ChargebackActivity", (Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s) => {return new ChargebackActivityDataTable(tableSchema, s);}) {
				}
				#endregion
				public override void SetupVariables() {
					__Id = Columns["Id"];
					__TableEnum = Columns["TableEnum"];
					__AccountingTransactionID = Columns["AccountingTransactionID"];
					__ParentID = Columns["ParentID"];
					__ChargebackID = Columns["ChargebackID"];
					F = new FAccessor(this);
				}
				[Invariant]
				public struct FAccessor {
					private DBI_ChargebackActivity this_table;
					public FAccessor(DBI_ChargebackActivity this_table) {
						this.this_table = this_table;
					}
					#region Accessor definitions
					public DBI_Column Id {
						get {
						return this_table.__Id;
						}
					}
					public DBI_Column TableEnum {
						get {
						return this_table.__TableEnum;
						}
					}
					public DBI_Column AccountingTransactionID {
						get {
						return this_table.__AccountingTransactionID;
						}
					}
					public DBI_Column ParentID {
						get {
						return this_table.__ParentID;
						}
					}
					public DBI_Column ChargebackID {
						get {
						return this_table.__ChargebackID;
						}
					}
					#endregion
				}
			}
			/// <summary>
			/// Descriptor for CloseCode. It matches WorkOrderPriority column for column except that
			/// it has no Rank, so code that reads F.Rank from one cannot be pointed at the other.
			/// </summary>
			public class DBI_CloseCode:Dalsavik.Libraries.DBILibrary.DBI_Table {
				public FAccessor F;
				#region Data Member definitions and Database initialization
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Id;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Code;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Hidden;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Desc;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Comment;
				internal DBI_CloseCode():base("CloseCode", (Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s) => {return new CloseCodeDataTable(tableSchema, s);}) {
				}
				#endregion
				/// <summary>
				/// Five lookups: the same names WorkOrderPriority resolves, minus Rank.
				/// </summary>
				public override void SetupVariables() {
					__Id = Columns["Id"];
					__Code = Columns["Code"];
					__Hidden = Columns["Hidden"];
					__Desc = Columns["Desc"];
					__Comment = Columns["Comment"];
					F = new FAccessor(this);
				}
				[Invariant]
				public struct FAccessor {
					private DBI_CloseCode this_table;
					public FAccessor(DBI_CloseCode this_table) {
						this.this_table = this_table;
					}
					#region Accessor definitions
					public DBI_Column Id {
						get {
						return this_table.__Id;
						}
					}
					public DBI_Column Code {
						get {
						return this_table.__Code;
						}
					}
					public DBI_Column Hidden {
						get {
						return this_table.__Hidden;
						}
					}
					public DBI_Column Desc {
						get {
						return this_table.__Desc;
						}
					}
					public DBI_Column Comment {
						get {
						return this_table.__Comment;
						}
					}
					#endregion
				}
			}
			/// <summary>
			/// Descriptor for DemandWorkOrderExpenseModelEntry, whose rows pair a DerivedDemandID
			/// with a WorkOrderExpenseModelEntryID.
			/// </summary>
			public class DBI_DemandWorkOrderExpenseModelEntry:Dalsavik.Libraries.DBILibrary.DBI_Table {
				public FAccessor F;
				#region Data Member definitions and Database initialization
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Id;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __DerivedDemandID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __WorkOrderExpenseModelEntryID;
				internal DBI_DemandWorkOrderExpenseModelEntry():base("DemandWorkOrderExpenseModelEntry", (Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s) => {return new DemandWorkOrderExpenseModelEntryDataTable(tableSchema, s);}) {
				}
				#endregion
				public override void SetupVariables() {
					__Id = Columns["Id"];
					__DerivedDemandID = Columns["DerivedDemandID"];
					__WorkOrderExpenseModelEntryID = Columns["WorkOrderExpenseModelEntryID"];
					F = new FAccessor(this);
				}
				[Invariant]
				public struct FAccessor {
					private DBI_DemandWorkOrderExpenseModelEntry this_table;
					public FAccessor(DBI_DemandWorkOrderExpenseModelEntry this_table) {
						this.this_table = this_table;
					}
					#region Accessor definitions
					public DBI_Column Id {
						get {
						return this_table.__Id;
						}
					}
					public DBI_Column DerivedDemandID {
						get {
						return this_table.__DerivedDemandID;
						}
					}
					public DBI_Column WorkOrderExpenseModelEntryID {
						get {
						return this_table.__WorkOrderExpenseModelEntryID;
						}
					}
					#endregion
				}
			}
			/// <summary>
			/// Descriptor for DemandLaborOutsideActivity. Its layout matches
			/// DBI_DemandOtherWorkOutsideActivity except for the last column, DemandLaborOutsideID
			/// instead of DemandOtherWorkOutsideID. The two classes share no code, so a change to
			/// one does not reach the other.
			/// </summary>
			public class DBI_DemandLaborOutsideActivity:Dalsavik.Libraries.DBILibrary.DBI_Table {
				public FAccessor F;
				#region Data Member definitions and Database initialization
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Id;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __AccountingTransactionID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __POLineID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __DemandLaborOutsideID;
				internal DBI_DemandLaborOutsideActivity():base("DemandLaborOutsideActivity", (Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s) => {return new DemandLaborOutsideActivityDataTable(tableSchema, s);}) {
				}
				#endregion
				public override void SetupVariables() {
					__Id = Columns["Id"];
					__AccountingTransactionID = Columns["AccountingTransactionID"];
					__POLineID = Columns["POLineID"];
					__DemandLaborOutsideID = Columns["DemandLaborOutsideID"];
					F = new FAccessor(this);
				}
				[Invariant]
				public struct FAccessor {
					private DBI_DemandLaborOutsideActivity this_table;
					public FAccessor(DBI_DemandLaborOutsideActivity this_table) {
						this.this_table = this_table;
					}
					#region Accessor definitions
					public DBI_Column Id {
						get {
						return this_table.__Id;
						}
					}
					public DBI_Column AccountingTransactionID {
						get {
						return this_table.__AccountingTransactionID;
						}
					}
					public DBI_Column POLineID {
						get {
						return this_table.__POLineID;
						}
					}
					public DBI_Column DemandLaborOutsideID {
						get {
						return this_table.__DemandLaborOutsideID;
						}
					}
					#endregion
				}
			}
			/// <summary>
			/// Descriptor for DemandOtherWorkOutsideActivity. It has the same Id,
			/// AccountingTransactionID and POLineID columns as DBI_DemandLaborOutsideActivity, with
			/// DemandOtherWorkOutsideID last.
			/// </summary>
			public class DBI_DemandOtherWorkOutsideActivity:Dalsavik.Libraries.DBILibrary.DBI_Table {
				public FAccessor F;
				#region Data Member definitions and Database initialization
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Id;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __AccountingTransactionID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __POLineID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __DemandOtherWorkOutsideID;
				internal DBI_DemandOtherWorkOutsideActivity():base("DemandOtherWorkOutsideActivity", (Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s) => {return new DemandOtherWorkOutsideActivityDataTable(tableSchema, s);}) {
				}
				#endregion
				public override void SetupVariables() {
					__Id = Columns["Id"];
					__AccountingTransactionID = Columns["AccountingTransactionID"];
					__POLineID = Columns["POLineID"];
					__DemandOtherWorkOutsideID = Columns["DemandOtherWorkOutsideID"];
					F = new FAccessor(this);
				}
				[Invariant]
				public struct FAccessor {
					private DBI_DemandOtherWorkOutsideActivity this_table;
					public FAccessor(DBI_DemandOtherWorkOutsideActivity this_table) {
						this.this_table = this_table;
					}
					#region Accessor definitions
					public DBI_Column Id {
						get {
						return this_table.__Id;
						}
					}
					public DBI_Column AccountingTransactionID {
						get {
						return this_table.__AccountingTransactionID;
						}
					}
					public DBI_Column POLineID {
						get {
						return this_table.__POLineID;
						}
					}
					public DBI_Column DemandOtherWorkOutsideID {
						get {
						return this_table.__DemandOtherWorkOutsideID;
						}
					}
					#endregion
				}
			}
			/// <summary>
			/// Descriptor for WorkOrderInside, with TableEnum, TradeID, DemandID,
			/// WorkOrderExpenseModelEntryID and ParentID columns besides Id.
			/// </summary>
			public class DBI_WorkOrderInside:Dalsavik.Libraries.DBILibrary.DBI_Table {
				public FAccessor F;
				#region Data Member definitions and Database initialization
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Id;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __TableEnum;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __TradeID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __DemandID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __WorkOrderExpenseModelEntryID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __ParentID;
				internal DBI_WorkOrderInside():base("WorkOrderInside", (Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s) => {return new WorkOrderInsideDataTable(tableSchema, s);}) {
				}
				#endregion
				/// <summary>
				/// Six lookups, each stored once; F reads them later without touching Columns
				/// again.
				/// </summary>
				public override void SetupVariables() {
					__Id = Columns["Id"];
					__TableEnum = Columns["TableEnum"];
					__TradeID = Columns["TradeID"];
					__DemandID = Columns["DemandID"];
					__WorkOrderExpenseModelEntryID = Columns["WorkOrderExpenseModelEntryID"];
					__ParentID = Columns["ParentID"];
					F = new FAccessor(this);
				}
				[Invariant]
				public struct FAccessor {
					private DBI_WorkOrderInside this_table;
					public FAccessor(DBI_WorkOrderInside this_table) {
						this.this_table = this_table;
					}
					#region Accessor definitions
					public DBI_Column Id {
						get {
						return this_table.__Id;
						}
					}
					public DBI_Column TableEnum {
						get {
						return this_table.__TableEnum;
						}
					}
					public DBI_Column TradeID {
						get {
						return this_table.__TradeID;
						}
					}
					public DBI_Column DemandID {
						get {
						return this_table.__DemandID;
						}
					}
					public DBI_Column WorkOrderExpenseModelEntryID {
						get {
						return this_table.__WorkOrderExpenseModelEntryID;
						}
					}
					public DBI_Column ParentID {
						get {
						return this_table.__ParentID;
						}
					}
					#endregion
				}
			}
			/// <summary>
			/// Descriptor for WorkOrderInsideTreeView, whose rows carry a FilterID, a DisplayID and
			/// an IsPrimary column next to the Id.
			/// </summary>
			public class DBI_WorkOrderInsideTreeView:Dalsavik.Libraries.DBILibrary.DBI_Table {
				public FAccessor F;
				#region Data Member definitions and Database initialization
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Id;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __FilterID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __DisplayID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __IsPrimary;
				internal DBI_WorkOrderInsideTreeView():base("WorkOrderInsideTreeView", (Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s) => {return new WorkOrderInsideTreeViewDataTable(tableSchema, s);}) {
				}
				#endregion
				public override void SetupVariables() {
					__Id = Columns["Id"];
					__FilterID = Columns["FilterID"];
					__DisplayID = Columns["DisplayID"];
					__IsPrimary = Columns["IsPrimary"];
					F = new FAccessor(this);
				}
				[Invariant]
				public struct FAccessor {
					private DBI_WorkOrderInsideTreeView this_table;
					public FAccessor(DBI_WorkOrderInsideTreeView this_table) {
						this.this_table = this_table;
					}
					#region Accessor definitions
					public DBI_Column Id {
						get {
						return this_table.__Id;
						}
					}
					public DBI_Column FilterID {
						get {
						return this_table.__FilterID;
						}
					}
					public DBI_Column DisplayID {
						get {
						return this_table.__DisplayID;
						}
					}
					public DBI_Column IsPrimary {
						get {
						return this_table.__IsPrimary;
						}
					}
					#endregion
				}
			}
			public partial class DBI_WorkOrderExpenseModel:Dalsavik.Libraries.DBILibrary.DBI_Table {
				/// <summary>
				/// Descriptor for WorkOrderExpenseModel. Besides the Code, Hidden, Desc and Comment
				/// group, it has a NonStockItemHoldingCostCenterID and a set of
				/// Default…ExpenseModelEntryID columns: Item, HourlyInside, HourlyOutside,
				/// PerJobInside, PerJobOutside and Miscellaneous.
				/// </summary>
				public FAccessor F;
				#region Data Member definitions and Database initialization
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Id;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Code;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Hidden;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Desc;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Comment;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __NonStockItemHoldingCostCenterID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __DefaultItemExpenseModelEntryID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __DefaultHourlyInsideExpenseModelEntryID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __DefaultHourlyOutsideExpenseModelEntryID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __DefaultPerJobInsideExpenseModelEntryID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __DefaultPerJobOutsideExpenseModelEntryID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __DefaultMiscellaneousExpenseModelEntryID;
				/// <summary>
				/// Same construction pattern as the other descriptors; the factory returns a
				/// WorkOrderExpenseModelDataTable for the given schema and server.
				/// </summary>
				internal DBI_WorkOrderExpenseModel():base("WorkOrderExpenseModel", (Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s) => {return new WorkOrderExpenseModelDataTable(tableSchema, s);}) {
				}
				#endregion
				/// <summary>
				/// Twelve lookups, the largest set in this document; each key has to match its
				/// column name exactly, because nothing else ties the field to the column.
				/// </summary>
				public override void SetupVariables() {
					__Id = Columns["Id"];
					__Code = Columns["Code"];
					__Hidden = Columns["Hidden"];
					__Desc = Columns["Desc"];
					__Comment = Columns["Comment"];
					__NonStockItemHoldingCostCenterID = Columns["NonStockItemHoldingCostCenterID"];
					__DefaultItemExpenseModelEntryID = Columns["DefaultItemExpenseModelEntryID"];
					__DefaultHourlyInsideExpenseModelEntryID = Columns["DefaultHourlyInsideExpenseModelEntryID"];
					__DefaultHourlyOutsideExpenseModelEntryID = Columns["DefaultHourlyOutsideExpenseModelEntryID"];
					__DefaultPerJobInsideExpenseModelEntryID = Columns["DefaultPerJobInsideExpenseModelEntryID"];
					__DefaultPerJobOutsideExpenseModelEntryID = Columns["DefaultPerJobOutsideExpenseModelEntryID"];
					__DefaultMiscellaneousExpenseModelEntryID = Columns["DefaultMiscellaneousExpenseModelEntryID"];
					// Once F is assigned, every accessor on this descriptor returns the column
					// stored above. Before this method runs, reading any of them throws a
					// NullReferenceException.
					F = new FAccessor(this);
				}
				[Invariant]
				public partial struct FAccessor {
					/// <summary>
					/// The same single-reference state as the other accessors; in this struct every
					/// property from Id through DefaultPerJobOutsideExpenseModelEntryID reads
					/// through it.
					/// </summary>
					private DBI_WorkOrderExpenseModel this_table;
					public FAccessor(DBI_WorkOrderExpenseModel this_table) {
						this.this_table = this_table;
					}
					#region Accessor definitions
					public DBI_Column Id {
						get {
						return this_table.__Id;
						}
					}
					public DBI_Column Code {
						get {
						return this_table.__Code;
						}
					}
					public DBI_Column Hidden {
						get {
						return this_table.__Hidden;
						}
					}
					public DBI_Column Desc {
						get {
						return this_table.__Desc;
						}
					}
					public DBI_Column Comment {
						get {
						return this_table.__Comment;
						}
					}
					public DBI_Column NonStockItemHoldingCostCenterID {
						get {
						return this_table.__NonStockItemHoldingCostCenterID;
						}
					}
					public DBI_Column DefaultItemExpenseModelEntryID {
						get {
						return this_table.__DefaultItemExpenseModelEntryID;
						}
					}
					public DBI_Column DefaultHourlyInsideExpenseModelEntryID {
						get {
						return this_table.__DefaultHourlyInsideExpenseModelEntryID;
						}
					}
					public DBI_Column DefaultHourlyOutsideExpenseModelEntryID {
						get {
						return this_table.__DefaultHourlyOutsideExpenseModelEntryID;
						}
					}
					public DBI_Column DefaultPerJobInsideExpenseModelEntryID {
						get {
						return this_table.__DefaultPerJobInsideExpenseModelEntryID;
						}
					}
					/// <summary>
					/// Last accessor in this struct; like the others, it returns the cached field
					/// and needs SetupVariables to have run on this descriptor first.
					/// </summary>
					public DBI_Column DefaultPerJobOutsideExpenseModelEntryID {
						get {
						return this_table.__DefaultPerJobOutsideExpenseModelEntryID;
						}
					}
					#endregion
				}
			}
		}
	}
}
