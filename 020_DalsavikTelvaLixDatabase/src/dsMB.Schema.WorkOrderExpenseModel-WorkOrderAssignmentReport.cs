/*
 * Declares schema descriptors for a set of work-order, work-category and PM-generation-batch
 * tables inside the dsMB dataset's SchemaClass. Each descriptor hands its table name and a factory
 * delegate to the DBI_Table base; the delegate builds the matching dsMB data table for a given
 * schema and server. SetupVariables then looks up every column by name in Columns, caches it in a
 * private field, and finally builds the F accessor. F is a small struct holding a reference back
 * to the table, and its properties read those cached fields, so F is only usable after
 * SetupVariables has run.
 */
using Dalsavik.Libraries;
using Dalsavik.Libraries.DataFlow;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.XAF.Database.Layout;
using Dalsavik.Libraries.Translation;

// Schema classes.

namespace Dalsavik.TelvaLix.Database {
	public partial class dsMB : XAFDataSet {

		public partial class SchemaClass : DBI_Database {
			public partial class DBI_WorkOrderExpenseModel : DBI_Table {
				public partial struct FAccessor {
					/// <summary>
					/// Extends the expense model's accessor with one more column; like every
					/// accessor property here it reads the cached field through this_table each
					/// time it is called, so it sees whatever SetupVariables stored.
					/// </summary>
					public DBI_Column DefaultMiscellaneousExpenseModelEntryID { get { return this_table.__DefaultMiscellaneousExpenseModelEntryID; } }
				}
			}

			/// <summary>
			/// Five-column descriptor; F exposes the same five columns in the same order as
			/// SetupVariables caches them.
			/// </summary>
			public class DBI_WorkOrderItems : DBI_Table {
				/// <summary>
				/// Holds a default FAccessor with a null this_table until SetupVariables assigns
				/// it, so reading any F property before then throws NullReferenceException.
				/// </summary>
				public FAccessor F;
				private DBI_Column __Id;
				private DBI_Column __TableEnum;
				private DBI_Column __ItemID;
				private DBI_Column __DemandID;
				private DBI_Column __WorkOrderExpenseModelEntryID;

				/// <summary>
				/// The delegate is stored by the base rather than run here; it receives the schema
				/// and server later and returns a new WorkOrderItemsDataTable bound to them.
				/// </summary>
				internal DBI_WorkOrderItems() :
					base("WorkOrderItems", delegate (DBI_Table tableSchema, IServer s) { return new dsMB.WorkOrderItemsDataTable(tableSchema, s); }) {
				}

				/// <summary>
				/// Each lookup uses the column's name string, which must match the name registered
				/// in Columns exactly; a mismatch cannot be caught at compile time because the key
				/// is a plain string.
				/// </summary>
				public override void SetupVariables() {
					this.__Id = this.Columns[@"Id"];
					this.__TableEnum = this.Columns[@"TableEnum"];
					this.__ItemID = this.Columns[@"ItemID"];
					this.__DemandID = this.Columns[@"DemandID"];
					this.__WorkOrderExpenseModelEntryID = this.Columns[@"WorkOrderExpenseModelEntryID"];
					// F is built last so that, by the time callers can reach it, every cached
					// column field is already filled in.
					this.F = new FAccessor(this);
				}

				[Invariant]
				public struct FAccessor {
					/// <summary>
					/// Keeps only the table reference; the struct copies cheaply, and every copy
					/// still reads the same table's fields.
					/// </summary>
					public FAccessor(DBI_WorkOrderItems this_table) {
						this.this_table = this_table;
					}

					private DBI_WorkOrderItems this_table;
					/// <summary>
					/// Reads the field on each access rather than copying it at construction, so a
					/// later SetupVariables call is reflected through existing copies of F.
					/// </summary>
					public DBI_Column Id { get { return this_table.__Id; } }
					public DBI_Column TableEnum { get { return this_table.__TableEnum; } }
					public DBI_Column ItemID { get { return this_table.__ItemID; } }
					public DBI_Column DemandID { get { return this_table.__DemandID; } }
					public DBI_Column WorkOrderExpenseModelEntryID { get { return this_table.__WorkOrderExpenseModelEntryID; } }
				}
			}

			/// <summary>
			/// Four-column descriptor with Id, FilterID, DisplayID and IsPrimary; the other three
			/// tree-view descriptors below use the same four column names.
			/// </summary>
			public class DBI_WorkOrderItemsTreeView : DBI_Table {
				public FAccessor F;
				private DBI_Column __Id;
				private DBI_Column __FilterID;
				private DBI_Column __DisplayID;
				private DBI_Column __IsPrimary;

				/// <summary>
				/// Factory delegate yields a WorkOrderItemsTreeViewDataTable, paired by name with
				/// the WorkOrderItems descriptor above.
				/// </summary>
				internal DBI_WorkOrderItemsTreeView() :
					base("WorkOrderItemsTreeView", delegate (DBI_Table tableSchema, IServer s) { return new dsMB.WorkOrderItemsTreeViewDataTable(tableSchema, s); }) {
				}

				/// <summary>
				/// Same lookup-then-build order as the other descriptors: the four column fields
				/// first, F last.
				/// </summary>
				public override void SetupVariables() {
					this.__Id = this.Columns[@"Id"];
					this.__FilterID = this.Columns[@"FilterID"];
					this.__DisplayID = this.Columns[@"DisplayID"];
					this.__IsPrimary = this.Columns[@"IsPrimary"];
					this.F = new FAccessor(this);
				}

				[Invariant]
				public struct FAccessor {
					public FAccessor(DBI_WorkOrderItemsTreeView this_table) {
						this.this_table = this_table;
					}

					private DBI_WorkOrderItemsTreeView this_table;
					public DBI_Column Id { get { return this_table.__Id; } }
					public DBI_Column FilterID { get { return this_table.__FilterID; } }
					public DBI_Column DisplayID { get { return this_table.__DisplayID; } }
					public DBI_Column IsPrimary { get { return this_table.__IsPrimary; } }
				}
			}

			/// <summary>
			/// Six-column descriptor that, unlike the items table, carries WorkOrderID and ParentID
			/// alongside the location columns.
			/// </summary>
			public class DBI_WorkOrderTemporaryStorage : DBI_Table {
				public FAccessor F;
				private DBI_Column __Id;
				private DBI_Column __TableEnum;
				private DBI_Column __LocationID;
				private DBI_Column __ItemLocationID;
				private DBI_Column __WorkOrderID;
				private DBI_Column __ParentID;

				/// <summary>
				/// The name "WorkOrderTemporaryStorage" passed to the base must agree with the data
				/// table class the delegate constructs.
				/// </summary>
				internal DBI_WorkOrderTemporaryStorage() :
					base("WorkOrderTemporaryStorage", delegate (DBI_Table tableSchema, IServer s) { return new dsMB.WorkOrderTemporaryStorageDataTable(tableSchema, s); }) {
				}

				/// <summary>
				/// Caches LocationID and ItemLocationID as separate columns, so callers pick the
				/// one they need through F rather than by string.
				/// </summary>
				public override void SetupVariables() {
					this.__Id = this.Columns[@"Id"];
					this.__TableEnum = this.Columns[@"TableEnum"];
					this.__LocationID = this.Columns[@"LocationID"];
					this.__ItemLocationID = this.Columns[@"ItemLocationID"];
					this.__WorkOrderID = this.Columns[@"WorkOrderID"];
					this.__ParentID = this.Columns[@"ParentID"];
					// Assigning F here replaces any earlier accessor; since the struct only wraps
					// this, a rebuilt F behaves identically to the old one.
					this.F = new FAccessor(this);
				}

				[Invariant]
				public struct FAccessor {
					public FAccessor(DBI_WorkOrderTemporaryStorage this_table) {
						this.this_table = this_table;
					}

					/// <summary>
					/// Back-reference set once by the constructor; nothing in the struct reassigns
					/// it.
					/// </summary>
					private DBI_WorkOrderTemporaryStorage this_table;
					public DBI_Column Id { get { return this_table.__Id; } }
					public DBI_Column TableEnum { get { return this_table.__TableEnum; } }
					public DBI_Column LocationID { get { return this_table.__LocationID; } }
					public DBI_Column ItemLocationID { get { return this_table.__ItemLocationID; } }
					public DBI_Column WorkOrderID { get { return this_table.__WorkOrderID; } }
					public DBI_Column ParentID { get { return this_table.__ParentID; } }
				}
			}

			/// <summary>
			/// Tree-view descriptor for temporary storage; its column set is identical to the items
			/// tree view, so code written against one F shape reads the same names here.
			/// </summary>
			public class DBI_WorkOrderTemporaryStorageTreeView : DBI_Table {
				public FAccessor F;
				private DBI_Column __Id;
				private DBI_Column __FilterID;
				private DBI_Column __DisplayID;
				private DBI_Column __IsPrimary;

				internal DBI_WorkOrderTemporaryStorageTreeView() :
					base("WorkOrderTemporaryStorageTreeView", delegate (DBI_Table tableSchema, IServer s) { return new dsMB.WorkOrderTemporaryStorageTreeViewDataTable(tableSchema, s); }) {
				}

				/// <summary>
				/// Four name lookups, then F; dropping the final assignment would leave F at its
				/// default and every property access would fail.
				/// </summary>
				public override void SetupVariables() {
					this.__Id = this.Columns[@"Id"];
					this.__FilterID = this.Columns[@"FilterID"];
					this.__DisplayID = this.Columns[@"DisplayID"];
					this.__IsPrimary = this.Columns[@"IsPrimary"];
					this.F = new FAccessor(this);
				}

				[Invariant]
				public struct FAccessor {
					public FAccessor(DBI_WorkOrderTemporaryStorageTreeView this_table) {
						this.this_table = this_table;
					}

					private DBI_WorkOrderTemporaryStorageTreeView this_table;
					public DBI_Column Id { get { return this_table.__Id; } }
					public DBI_Column FilterID { get { return this_table.__FilterID; } }
					public DBI_Column DisplayID { get { return this_table.__DisplayID; } }
					public DBI_Column IsPrimary { get { return this_table.__IsPrimary; } }
				}
			}

			/// <summary>
			/// Seven-column descriptor: TableEnum, DemandID, MiscellaneousWorkOrderCostID,
			/// WorkOrderExpenseModelEntryID, WorkOrderID and ParentID besides Id.
			/// </summary>
			public class DBI_WorkOrderMiscellaneous : DBI_Table {
				public FAccessor F;
				private DBI_Column __Id;
				private DBI_Column __TableEnum;
				private DBI_Column __DemandID;
				private DBI_Column __MiscellaneousWorkOrderCostID;
				private DBI_Column __WorkOrderExpenseModelEntryID;
				private DBI_Column __WorkOrderID;
				private DBI_Column __ParentID;

				/// <summary>
				/// Delegate constructs a WorkOrderMiscellaneousDataTable from the schema object and
				/// server it is given.
				/// </summary>
				internal DBI_WorkOrderMiscellaneous() :
					base("WorkOrderMiscellaneous", delegate (DBI_Table tableSchema, IServer s) { return new dsMB.WorkOrderMiscellaneousDataTable(tableSchema, s); }) {
				}

				/// <summary>
				/// For example, F.WorkOrderID returns the column found under "WorkOrderID" here; if
				/// this line were removed, that property would return null.
				/// </summary>
				public override void SetupVariables() {
					this.__Id = this.Columns[@"Id"];
					this.__TableEnum = this.Columns[@"TableEnum"];
					this.__DemandID = this.Columns[@"DemandID"];
					this.__MiscellaneousWorkOrderCostID = this.Columns[@"MiscellaneousWorkOrderCostID"];
					this.__WorkOrderExpenseModelEntryID = this.Columns[@"WorkOrderExpenseModelEntryID"];
					this.__WorkOrderID = this.Columns[@"WorkOrderID"];
					this.__ParentID = this.Columns[@"ParentID"];
					// Built after all seven fields so no accessor property observes a partially
					// filled table.
					this.F = new FAccessor(this);
				}

				[Invariant]
				public struct FAccessor {
					public FAccessor(DBI_WorkOrderMiscellaneous this_table) {
						this.this_table = this_table;
					}

					private DBI_WorkOrderMiscellaneous this_table;
					public DBI_Column Id { get { return this_table.__Id; } }
					public DBI_Column TableEnum { get { return this_table.__TableEnum; } }
					public DBI_Column DemandID { get { return this_table.__DemandID; } }
					public DBI_Column MiscellaneousWorkOrderCostID { get { return this_table.__MiscellaneousWorkOrderCostID; } }
					public DBI_Column WorkOrderExpenseModelEntryID { get { return this_table.__WorkOrderExpenseModelEntryID; } }
					public DBI_Column WorkOrderID { get { return this_table.__WorkOrderID; } }
					public DBI_Column ParentID { get { return this_table.__ParentID; } }
				}
			}

			/// <summary>
			/// Tree-view descriptor paired with WorkOrderMiscellaneous, again limited to Id,
			/// FilterID, DisplayID and IsPrimary.
			/// </summary>
			public class DBI_WorkOrderMiscellaneousTreeView : DBI_Table {
				public FAccessor F;
				private DBI_Column __Id;
				private DBI_Column __FilterID;
				private DBI_Column __DisplayID;
				private DBI_Column __IsPrimary;

				internal DBI_WorkOrderMiscellaneousTreeView() :
					base("WorkOrderMiscellaneousTreeView", delegate (DBI_Table tableSchema, IServer s) { return new dsMB.WorkOrderMiscellaneousTreeViewDataTable(tableSchema, s); }) {
				}

				/// <summary>
				/// Same four lookups as the other tree views; keep the strings in step with the
				/// field names when adding or renaming a column.
				/// </summary>
				public override void SetupVariables() {
					this.__Id = this.Columns[@"Id"];
					this.__FilterID = this.Columns[@"FilterID"];
					this.__DisplayID = this.Columns[@"DisplayID"];
					this.__IsPrimary = this.Columns[@"IsPrimary"];
					this.F = new FAccessor(this);
				}

				[Invariant]
				public struct FAccessor {
					public FAccessor(DBI_WorkOrderMiscellaneousTreeView this_table) {
						this.this_table = this_table;
					}

					private DBI_WorkOrderMiscellaneousTreeView this_table;
					public DBI_Column Id { get { return this_table.__Id; } }
					public DBI_Column FilterID { get { return this_table.__FilterID; } }
					public DBI_Column DisplayID { get { return this_table.__DisplayID; } }
					public DBI_Column IsPrimary { get { return this_table.__IsPrimary; } }
				}
			}

			/// <summary>
			/// Seven-column descriptor; compared with the miscellaneous table it has TradeID and
			/// POLineID in place of MiscellaneousWorkOrderCostID and WorkOrderID.
			/// </summary>
			public class DBI_WorkOrderOutside : DBI_Table {
				public FAccessor F;
				private DBI_Column __Id;
				private DBI_Column __TableEnum;
				private DBI_Column __TradeID;
				private DBI_Column __DemandID;
				private DBI_Column __POLineID;
				private DBI_Column __WorkOrderExpenseModelEntryID;
				private DBI_Column __ParentID;

				/// <summary>
				/// Factory delegate returns a WorkOrderOutsideDataTable for the given schema and
				/// server.
				/// </summary>
				internal DBI_WorkOrderOutside() :
					base("WorkOrderOutside", delegate (DBI_Table tableSchema, IServer s) { return new dsMB.WorkOrderOutsideDataTable(tableSchema, s); }) {
				}

				/// <summary>
				/// Caches POLineID and WorkOrderExpenseModelEntryID among the seven columns; F
				/// exposes each under the same name.
				/// </summary>
				public override void SetupVariables() {
					this.__Id = this.Columns[@"Id"];
					this.__TableEnum = this.Columns[@"TableEnum"];
					this.__TradeID = this.Columns[@"TradeID"];
					this.__DemandID = this.Columns[@"DemandID"];
					this.__POLineID = this.Columns[@"POLineID"];
					this.__WorkOrderExpenseModelEntryID = this.Columns[@"WorkOrderExpenseModelEntryID"];
					this.__ParentID = this.Columns[@"ParentID"];
					this.F = new FAccessor(this);
				}

				[Invariant]
				public struct FAccessor {
					public FAccessor(DBI_WorkOrderOutside this_table) {
						this.this_table = this_table;
					}

					private DBI_WorkOrderOutside this_table;
					public DBI_Column Id { get { return this_table.__Id; } }
					public DBI_Column TableEnum { get { return this_table.__TableEnum; } }
					public DBI_Column TradeID { get { return this_table.__TradeID; } }
					public DBI_Column DemandID { get { return this_table.__DemandID; } }
					public DBI_Column POLineID { get { return this_table.__POLineID; } }
					public DBI_Column WorkOrderExpenseModelEntryID { get { return this_table.__WorkOrderExpenseModelEntryID; } }
					public DBI_Column ParentID { get { return this_table.__ParentID; } }
				}
			}

			/// <summary>
			/// Fourth tree-view descriptor with the shared Id, FilterID, DisplayID and IsPrimary
			/// column set.
			/// </summary>
			public class DBI_WorkOrderOutsideTreeView : DBI_Table {
				public FAccessor F;
				private DBI_Column __Id;
				private DBI_Column __FilterID;
				private DBI_Column __DisplayID;
				private DBI_Column __IsPrimary;

				internal DBI_WorkOrderOutsideTreeView() :
					base("WorkOrderOutsideTreeView", delegate (DBI_Table tableSchema, IServer s) { return new dsMB.WorkOrderOutsideTreeViewDataTable(tableSchema, s); }) {
				}

				/// <summary>
				/// Lookups run in declaration order; the order does not change the result because
				/// each field is set independently by name.
				/// </summary>
				public override void SetupVariables() {
					this.__Id = this.Columns[@"Id"];
					this.__FilterID = this.Columns[@"FilterID"];
					this.__DisplayID = this.Columns[@"DisplayID"];
					this.__IsPrimary = this.Columns[@"IsPrimary"];
					this.F = new FAccessor(this);
				}

				[Invariant]
				public struct FAccessor {
					public FAccessor(DBI_WorkOrderOutsideTreeView this_table) {
						this.this_table = this_table;
					}

					private DBI_WorkOrderOutsideTreeView this_table;
					public DBI_Column Id { get { return this_table.__Id; } }
					public DBI_Column FilterID { get { return this_table.__FilterID; } }
					public DBI_Column DisplayID { get { return this_table.__DisplayID; } }
					public DBI_Column IsPrimary { get { return this_table.__IsPrimary; } }
				}
			}

			/// <summary>
			/// Five-column descriptor whose columns are Id, Code, Hidden, Desc and Comment, with no
			/// link columns to other tables.
			/// </summary>
			public class DBI_WorkCategory : DBI_Table {
				public FAccessor F;
				private DBI_Column __Id;
				private DBI_Column __Code;
				private DBI_Column __Hidden;
				private DBI_Column __Desc;
				private DBI_Column __Comment;

				/// <summary>
				/// Delegate yields a WorkCategoryDataTable; the base stores it for later
				/// construction of the table.
				/// </summary>
				internal DBI_WorkCategory() :
					base("WorkCategory", delegate (DBI_Table tableSchema, IServer s) { return new dsMB.WorkCategoryDataTable(tableSchema, s); }) {
				}

				/// <summary>
				/// "Desc" and "Comment" are plain names here; the verbatim-string prefix changes
				/// nothing because neither contains an escape.
				/// </summary>
				public override void SetupVariables() {
					this.__Id = this.Columns[@"Id"];
					this.__Code = this.Columns[@"Code"];
					this.__Hidden = this.Columns[@"Hidden"];
					this.__Desc = this.Columns[@"Desc"];
					this.__Comment = this.Columns[@"Comment"];
					this.F = new FAccessor(this);
				}

				[Invariant]
				public struct FAccessor {
					public FAccessor(DBI_WorkCategory this_table) {
						this.this_table = this_table;
					}

					private DBI_WorkCategory this_table;
					public DBI_Column Id { get { return this_table.__Id; } }
					public DBI_Column Code { get { return this_table.__Code; } }
					public DBI_Column Hidden { get { return this_table.__Hidden; } }
					public DBI_Column Desc { get { return this_table.__Desc; } }
					public DBI_Column Comment { get { return this_table.__Comment; } }
				}
			}

			/// <summary>
			/// Largest descriptor in the group, with twelve columns covering session, user, dates,
			/// filter, comment, creation-state references and two unit-task priority columns.
			/// </summary>
			public class DBI_PMGenerationBatch : DBI_Table {
				public FAccessor F;
				private DBI_Column __Id;
				private DBI_Column __SessionID;
				private DBI_Column __EntryDate;
				private DBI_Column __UserID;
				private DBI_Column __EndDate;
				private DBI_Column __FilterUsed;
				private DBI_Column __Comment;
				private DBI_Column __SinglePurchaseOrders;
				private DBI_Column __PurchaseOrderCreationStateID;
				private DBI_Column __WorkOrderCreationStateID;
				private DBI_Column __AccessCodeUnitTaskPriority;
				private DBI_Column __WorkOrderExpenseModelUnitTaskPriority;

				/// <summary>
				/// Delegate constructs a PMGenerationBatchDataTable bound to the supplied schema
				/// and server.
				/// </summary>
				internal DBI_PMGenerationBatch() :
					base("PMGenerationBatch", delegate (DBI_Table tableSchema, IServer s) { return new dsMB.PMGenerationBatchDataTable(tableSchema, s); }) {
				}

				/// <summary>
				/// Twelve lookups by name; each one feeds exactly one accessor property below, so
				/// adding a column needs a field, a lookup line and a property together.
				/// </summary>
				public override void SetupVariables() {
					this.__Id = this.Columns[@"Id"];
					this.__SessionID = this.Columns[@"SessionID"];
					this.__EntryDate = this.Columns[@"EntryDate"];
					this.__UserID = this.Columns[@"UserID"];
					this.__EndDate = this.Columns[@"EndDate"];
					this.__FilterUsed = this.Columns[@"FilterUsed"];
					this.__Comment = this.Columns[@"Comment"];
					this.__SinglePurchaseOrders = this.Columns[@"SinglePurchaseOrders"];
					this.__PurchaseOrderCreationStateID = this.Columns[@"PurchaseOrderCreationStateID"];
					this.__WorkOrderCreationStateID = this.Columns[@"WorkOrderCreationStateID"];
					this.__AccessCodeUnitTaskPriority = this.Columns[@"AccessCodeUnitTaskPriority"];
					this.__WorkOrderExpenseModelUnitTaskPriority = this.Columns[@"WorkOrderExpenseModelUnitTaskPriority"];
					// F is assigned only after all twelve columns are cached.
					this.F = new FAccessor(this);
				}

				[Invariant]
				public struct FAccessor {
					public FAccessor(DBI_PMGenerationBatch this_table) {
						this.this_table = this_table;
					}

					/// <summary>
					/// Every property below dereferences this reference, so an F copied before
					/// SetupVariables ran keeps a null table and fails on access.
					/// </summary>
					private DBI_PMGenerationBatch this_table;
					public DBI_Column Id { get { return this_table.__Id; } }
					public DBI_Column SessionID { get { return this_table.__SessionID; } }
					public DBI_Column EntryDate { get { return this_table.__EntryDate; } }
					public DBI_Column UserID { get { return this_table.__UserID; } }
					public DBI_Column EndDate { get { return this_table.__EndDate; } }
					public DBI_Column FilterUsed { get { return this_table.__FilterUsed; } }
					public DBI_Column Comment { get { return this_table.__Comment; } }
					public DBI_Column SinglePurchaseOrders { get { return this_table.__SinglePurchaseOrders; } }
					public DBI_Column PurchaseOrderCreationStateID { get { return this_table.__PurchaseOrderCreationStateID; } }
					public DBI_Column WorkOrderCreationStateID { get { return this_table.__WorkOrderCreationStateID; } }
					public DBI_Column AccessCodeUnitTaskPriority { get { return this_table.__AccessCodeUnitTaskPriority; } }
					public DBI_Column WorkOrderExpenseModelUnitTaskPriority { get { return this_table.__WorkOrderExpenseModelUnitTaskPriority; } }
				}
			}

			/// <summary>
			/// Four-column descriptor holding Id, WorkOrderAssignmentID, WorkOrderAssigneeID and
			/// WorkOrderID.
			/// </summary>
			public class DBI_WorkOrderAssignmentAll : DBI_Table {
				public FAccessor F;
				private DBI_Column __Id;
				private DBI_Column __WorkOrderAssignmentID;
				private DBI_Column __WorkOrderAssigneeID;
				private DBI_Column __WorkOrderID;

				internal DBI_WorkOrderAssignmentAll() :
					base("WorkOrderAssignmentAll", delegate (DBI_Table tableSchema, IServer s) { return new dsMB.WorkOrderAssignmentAllDataTable(tableSchema, s); }) {
				}

				/// <summary>
				/// Caches both the assignment and the assignee columns, which F then exposes under
				/// separate names.
				/// </summary>
				public override void SetupVariables() {
					this.__Id = this.Columns[@"Id"];
					this.__WorkOrderAssignmentID = this.Columns[@"WorkOrderAssignmentID"];
					this.__WorkOrderAssigneeID = this.Columns[@"WorkOrderAssigneeID"];
					this.__WorkOrderID = this.Columns[@"WorkOrderID"];
					// Same final step as every descriptor here: build F once the column fields are
					// set.
					this.F = new FAccessor(this);
				}

				[Invariant]
				public struct FAccessor {
					public FAccessor(DBI_WorkOrderAssignmentAll this_table) {
						this.this_table = this_table;
					}

					/// <summary>
					/// Only the constructor writes this reference, so every F built by this
					/// descriptor points at the same table.
					/// </summary>
					private DBI_WorkOrderAssignmentAll this_table;
					public DBI_Column Id { get { return this_table.__Id; } }
					public DBI_Column WorkOrderAssignmentID { get { return this_table.__WorkOrderAssignmentID; } }
					public DBI_Column WorkOrderAssigneeID { get { return this_table.__WorkOrderAssigneeID; } }
					public DBI_Column WorkOrderID { get { return this_table.__WorkOrderID; } }
				}
			}

			public partial class DBI_WorkOrderAssignmentReport : DBI_Table {
				/// <summary>
				/// Accessor for this descriptor; it remains a default FAccessor until something
				/// assigns it.
				/// </summary>
				public FAccessor F;
				/// <summary>
				/// Declared column fields for Id, WorkOrderAssigneeID and WorkOrderFormReportID;
				/// they hold null until assigned.
				/// </summary>
				private DBI_Column __Id;
				private DBI_Column __WorkOrderAssigneeID;
				private DBI_Column __WorkOrderFormReportID;

				/// <summary>
				/// Passes the "WorkOrderAssignmentReport" name and a delegate that builds a
				/// WorkOrderAssignmentReportDataTable, following the same pattern as the other
				/// descriptors.
				/// </summary>
				internal DBI_WorkOrderAssignmentReport() :
					base("WorkOrderAssignmentReport", delegate (DBI_Table tableSchema, IServer s) { return new dsMB.WorkOrderAssignmentReportDataTable(tableSchema, s); }) {
				}
			}
		}
	}
}
