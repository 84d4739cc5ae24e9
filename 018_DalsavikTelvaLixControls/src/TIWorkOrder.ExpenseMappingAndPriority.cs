/*
 * Builds the static table definitions that drive the browsers, editors and layouts for work order
 * expense mapping entries and for work order priorities. Each factory takes a schema table,
 * attaches browse columns, editor settings and a layout tree, and returns a Tbl. The
 * category-oriented expense mapping view does not lay out its own editor. Instead it borrows
 * whichever edit table is registered for the expense model entry schema.
 */
using System.Windows.Forms;
using Dalsavik.Libraries;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.XAF.UI;
using Dalsavik.Libraries.XAF.Database.Service;
using Dalsavik.TelvaLix.Database;

namespace Dalsavik.TelvaLix.Controls {
	/// <summary>
	/// Define all the information required to provide a named light list/table editor, query browser and detail view tabs
	/// </summary>
	public partial class TIWorkOrder : TIGeneralMB3 {
		/// <summary>
		/// Lists entries by model code, category code and cost center code. In the layout, the
		/// category's FilterAsItem, FilterAsLabor and FilterAsMiscellaneous flags are grouped under
		/// the category picker. Those flags are read-only in the editor (ECol.AllReadonly), so they
		/// can only be viewed. The cost center column carries the view and edit accounting
		/// permission attributes, so those permissions govern it.
		/// </summary>
		public static Tbl FExpenseMapping() {
			// The schema table object is passed as the Tbl's underlying table; the same pattern
			// appears in each factory below.
			Database.dsMB.SchemaClass.DBI_WorkOrderExpenseModelEntry temp = Database.dsMB.Schema.T.WorkOrderExpenseModelEntry;
			return new Tbl(
				temp, TId.ExpenseMapping, new Tbl.IAttr[]{
					xyzzy.AccountingGroup,
					new BTbl(
						BTbl.ListColumn(Database.dsMB.Path.T.WorkOrderExpenseModelEntry.F.WorkOrderExpenseModelID.F.Code),
						BTbl.ListColumn(Database.dsMB.Path.T.WorkOrderExpenseModelEntry.F.WorkOrderExpenseCategoryID.F.Code),
						BTbl.ListColumn(Database.dsMB.Path.T.WorkOrderExpenseModelEntry.F.CostCenterID.F.Code)
					),
					new ETbl(ETbl.EditorAccess(false, EdtMode.UnDelete))
				},
				new TblLayoutNodeArray(
					TblColumnNode.New(Database.dsMB.Path.T.WorkOrderExpenseModelEntry.F.WorkOrderExpenseModelID, new DCol(Fmt.SetDisplayPath(Database.dsMB.Path.T.WorkOrderExpenseModel.F.Code)), ECol.Normal),
					TblGroupNode.New(
						Database.dsMB.Path.T.WorkOrderExpenseModelEntry.F.WorkOrderExpenseCategoryID,
						new TblLayoutNode.ICtorArg[] { DCol.Normal, ECol.Normal },
						TblColumnNode.New(Database.dsMB.Path.T.WorkOrderExpenseModelEntry.F.WorkOrderExpenseCategoryID, new DCol(Fmt.SetDisplayPath(Database.dsMB.Path.T.WorkOrderExpenseCategory.F.Code)), ECol.Normal),
						TblColumnNode.New(Database.dsMB.Path.T.WorkOrderExpenseModelEntry.F.WorkOrderExpenseCategoryID.F.FilterAsItem, DCol.Normal, ECol.AllReadonly),
						TblColumnNode.New(Database.dsMB.Path.T.WorkOrderExpenseModelEntry.F.WorkOrderExpenseCategoryID.F.FilterAsLabor, DCol.Normal, ECol.AllReadonly),
						TblColumnNode.New(Database.dsMB.Path.T.WorkOrderExpenseModelEntry.F.WorkOrderExpenseCategoryID.F.FilterAsMiscellaneous, DCol.Normal, ECol.AllReadonly)
					),
					TblColumnNode.New(Database.dsMB.Path.T.WorkOrderExpenseModelEntry.F.CostCenterID,
						new DCol(Fmt.SetDisplayPath(Database.dsMB.Path.T.CostCenter.F.Code)),
						ECol.Normal,
						CommonNodeAttrs.PermissionToViewAccounting,
						CommonNodeAttrs.PermissionToEditAccounting
					)
				)
			);
		}
		/// <summary>
		/// Has the same editor access and the same three columns as FExpenseMapping. It has no
		/// BTbl, so it defines no list columns. Its layout is flat, with no category group and none
		/// of the read-only category flags.
		/// </summary>
		public static Tbl FExpenseMappingEdit() {
			Database.dsMB.SchemaClass.DBI_WorkOrderExpenseModelEntry temp = Database.dsMB.Schema.T.WorkOrderExpenseModelEntry;
			return new Tbl(
				temp, TId.ExpenseMapping, new Tbl.IAttr[]{
					xyzzy.AccountingGroup,
					new ETbl(ETbl.EditorAccess(false, EdtMode.UnDelete))
				},
				new TblLayoutNodeArray(
					TblColumnNode.New(Database.dsMB.Path.T.WorkOrderExpenseModelEntry.F.WorkOrderExpenseModelID, new DCol(Fmt.SetDisplayPath(Database.dsMB.Path.T.WorkOrderExpenseModel.F.Code)), ECol.Normal),
					TblColumnNode.New(Database.dsMB.Path.T.WorkOrderExpenseModelEntry.F.WorkOrderExpenseCategoryID, new DCol(Fmt.SetDisplayPath(Database.dsMB.Path.T.WorkOrderExpenseCategory.F.Code)), ECol.Normal),
					TblColumnNode.New(Database.dsMB.Path.T.WorkOrderExpenseModelEntry.F.CostCenterID,
						new DCol(Fmt.SetDisplayPath(Database.dsMB.Path.T.CostCenter.F.Code)),
						ECol.Normal,
						CommonNodeAttrs.PermissionToViewAccounting,
						CommonNodeAttrs.PermissionToEditAccounting
					)
				)
			);
		}
		/// <summary>
		/// A CompositeTbl that lists entries by category code and description, plus the cost center
		/// code. That last list column is tagged with AccountingGroup, separately from the
		/// table-level group attribute.
		/// </summary>
		public static Tbl FExpenseMappingCat() {
			Database.dsMB.SchemaClass.DBI_WorkOrderExpenseModelEntry temp = Database.dsMB.Schema.T.WorkOrderExpenseModelEntry;
			// The null path is cast to DBI_Path to give the literal a type. ChangeEditTbl replaces
			// editing with the table returned by FindDelayedEditTbl for
			// WorkOrderExpenseModelEntry, since this composite has no layout of its own.
			return new CompositeTbl(
				temp, TId.ExpenseMapping, new Tbl.IAttr[]{
					xyzzy.AccountingGroup,
					new BTbl(
						BTbl.ListColumn(Database.dsMB.Path.T.WorkOrderExpenseModelEntry.F.WorkOrderExpenseCategoryID.F.Code),
						BTbl.ListColumn(Database.dsMB.Path.T.WorkOrderExpenseModelEntry.F.WorkOrderExpenseCategoryID.F.Desc),
						BTbl.ListColumn(Database.dsMB.Path.T.WorkOrderExpenseModelEntry.F.CostCenterID.F.Code, xyzzy.AccountingGroup)
					)
				},
				(DBI_Path)null,
				CompositeView.ChangeEditTbl(FindDelayedEditTbl(Database.dsMB.Schema.T.WorkOrderExpenseModelEntry))
			);
		}
		/// <summary>
		/// Return the light-use list editor for WorkOrderPriority
		/// </summary>
		public static Tbl FWorkOrderPriority() {
			// Like the expense mapping factories, this one is keyed by a TId (WorkOrderPriority)
			// and places itself in the work orders group.
			Database.dsMB.SchemaClass.DBI_WorkOrderPriority temp = Database.dsMB.Schema.T.WorkOrderPriority;
			// The Rank list column sorts ascending initially, so priorities appear in rank order
			// rather than by code. NewCodeDescPTbl adds a report definition. The layout has a
			// details tab and two browsette tabs. One browsette lists work orders and the other
			// lists task templates (WorkOrderTemplate), each showing the rows whose
			// WorkOrderPriorityID points at the selected priority.
			return new Tbl(temp, TId.WorkOrderPriority, new Tbl.IAttr[] {
				xyzzy.WorkOrdersGroup,
				new BTbl(
					BTbl.ListColumn(Database.dsMB.Path.T.WorkOrderPriority.F.Code),
					BTbl.ListColumn(Database.dsMB.Path.T.WorkOrderPriority.F.Desc),
					BTbl.ListColumn(Database.dsMB.Path.T.WorkOrderPriority.F.Rank, BTbl.ListColumnArg.Contexts.SortInitialAscending | NonPerViewColumn)
				),
				new ETbl(),
				TIReports.NewCodeDescPTbl()
			},
				new TblLayoutNodeArray(
					DetailsTabNode.New(
						TblColumnNode.New(Database.dsMB.Path.T.WorkOrderPriority.F.Code, DCol.Normal, ECol.Normal),
						TblColumnNode.New(Database.dsMB.Path.T.WorkOrderPriority.F.Desc, DCol.Normal, ECol.Normal),
						TblColumnNode.New(Database.dsMB.Path.T.WorkOrderPriority.F.Rank, DCol.Normal, ECol.Normal),
						TblColumnNode.New(Database.dsMB.Path.T.WorkOrderPriority.F.Comment, DCol.Normal, ECol.Normal)
					),
					BrowsetteTabNode.New(
						TId.WorkOrder, TId.WorkOrderPriority,
						TblColumnNode.NewBrowsette(
							Database.dsMB.Path.T.WorkOrder.F.WorkOrderPriorityID,
							DCol.Normal,
							ECol.Normal
						)
					),
					BrowsetteTabNode.New(
						TId.Task, TId.WorkOrderPriority,
						TblColumnNode.NewBrowsette(
							Database.dsMB.Path.T.WorkOrderTemplate.F.WorkOrderPriorityID,
							DCol.Normal,
							ECol.Normal
						)
					)
				)
			);
		}
	}
}
