/*
 * Builds two table definitions for the WorkOrderExpenseModel table as static members of the
 * TIWorkOrder partial class, and creates a new Tbl on every call. Both definitions name the table
 * and TId.ExpenseModel and carry the xyzzy.AccountingGroup attribute. The first is the full
 * definition: a browse list, an editor, a remote report, a details tab and four browsette tabs of
 * records that refer to the model. The second has no browse list or browsette tabs. It lays out
 * four plain columns and gives its editor an explicit access setting. Neither method reads or
 * keeps any state, so callers may call them in any order.
 */
using System.Windows.Forms;
using Dalsavik.Libraries;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.XAF.Database.Service;
using Dalsavik.Libraries.XAF.Database.Layout;
using Dalsavik.Libraries.XAF.UI;
using Dalsavik.Libraries.XAF.UI.MSWindows;
using Dalsavik.TelvaLix.Database;
using Dalsavik.TelvaLix.Controls.Resources;
using Dalsavik.Libraries.Collections;

namespace Dalsavik.TelvaLix.Controls {
	public partial class TIWorkOrder : TIGeneralMB3 {
		/// <summary>
		/// Return a Tbl corresponding to all the WorkOrderExpenseModel table.
		/// </summary>
		public static Tbl/*!*/ WorkOrderExpenseModelUsedTablTableDef() {
			// The details tab holds Code, Desc and Comment, then six default-entry pickers and the
			// holding cost center. Each picker is filtered with BTbl.EqFilter on one category flag
			// of the entry's WorkOrderExpenseCategory. The item default uses FilterAsItem, the
			// four hourly and per-job inside and outside defaults use FilterAsLabor, and the
			// miscellaneous default uses FilterAsMiscellaneous. Each picker also carries
			// ECol.DisabledInNewAccess, shows the category Code and is marked NonDefaultCol. The
			// browsettes list entries by WorkOrderExpenseModelID, units through
			// LocationDerivations and RelativeLocationID, and work orders and task templates by
			// their WorkOrderExpenseModelID.
			return new Tbl(Database.dsMB.Schema.T.WorkOrderExpenseModel, TId.ExpenseModel, new Tbl.IAttr[]{
				xyzzy.AccountingGroup,
				new BTbl(
					BTbl.ListColumn(Database.dsMB.Path.T.WorkOrderExpenseModel.F.Code),
					BTbl.ListColumn(Database.dsMB.Path.T.WorkOrderExpenseModel.F.Desc)
				),
				new ETbl(),
				TIReports.NewRemotePTbl(TIReports.ExpenseModelReport)
			}, new TblLayoutNodeArray(
				DetailsTabNode.New(
					TblColumnNode.New(Database.dsMB.Path.T.WorkOrderExpenseModel.F.Code, DCol.Normal, ECol.Normal),
					TblColumnNode.New(Database.dsMB.Path.T.WorkOrderExpenseModel.F.Desc, DCol.Normal, ECol.Normal),
					TblColumnNode.New(Database.dsMB.Path.T.WorkOrderExpenseModel.F.Comment, DCol.Normal, ECol.Normal),
					TblColumnNode.New(Database.dsMB.Path.T.WorkOrderExpenseModel.F.DefaultItemExpenseModelEntryID, 
						new TblLayoutNode.ICtorArg[] {
							new ECol(
								ECol.DisabledInNewAccess,
								Dalsavik.Libraries.Presentation.Fmt.SetBrowserFilter(
									BTbl.EqFilter(Database.dsMB.Path.T.WorkOrderExpenseModelEntry.F.WorkOrderExpenseCategoryID.F.FilterAsItem, true
										, false
									)
								)
							),
							new DCol(
								Fmt.SetDisplayPath(dsMB.Path.T.WorkOrderExpenseModelEntry.F.WorkOrderExpenseCategoryID.F.Code)
							),
							new NonDefaultCol()
						}
					),
					TblColumnNode.New(Database.dsMB.Path.T.WorkOrderExpenseModel.F.DefaultHourlyInsideExpenseModelEntryID,
						new TblLayoutNode.ICtorArg[] {
							new ECol(
								ECol.DisabledInNewAccess,
								Dalsavik.Libraries.Presentation.Fmt.SetBrowserFilter(
									BTbl.EqFilter(Database.dsMB.Path.T.WorkOrderExpenseModelEntry.F.WorkOrderExpenseCategoryID.F.FilterAsLabor, true
										, false
									)
								)
							),
							new DCol(
								Fmt.SetDisplayPath(dsMB.Path.T.WorkOrderExpenseModelEntry.F.WorkOrderExpenseCategoryID.F.Code)
							),
							new NonDefaultCol()
						}
					),
					TblColumnNode.New(Database.dsMB.Path.T.WorkOrderExpenseModel.F.DefaultHourlyOutsideExpenseModelEntryID, 
						new TblLayoutNode.ICtorArg[] {
							new ECol(
								ECol.DisabledInNewAccess,
								Dalsavik.Libraries.Presentation.Fmt.SetBrowserFilter(
									BTbl.EqFilter(Database.dsMB.Path.T.WorkOrderExpenseModelEntry.F.WorkOrderExpenseCategoryID.F.FilterAsLabor, true
										, false
									)
								)
							),
							new DCol(
								Fmt.SetDisplayPath(dsMB.Path.T.WorkOrderExpenseModelEntry.F.WorkOrderExpenseCategoryID.F.Code)
							),
							new NonDefaultCol()
						}
					),
					TblColumnNode.New(Database.dsMB.Path.T.WorkOrderExpenseModel.F.DefaultPerJobInsideExpenseModelEntryID, 
						new TblLayoutNode.ICtorArg[] {
							new ECol(
								ECol.DisabledInNewAccess,
								Dalsavik.Libraries.Presentation.Fmt.SetBrowserFilter(
									BTbl.EqFilter(Database.dsMB.Path.T.WorkOrderExpenseModelEntry.F.WorkOrderExpenseCategoryID.F.FilterAsLabor, true
										, false
									)
								)
							),
							new DCol(
								Fmt.SetDisplayPath(dsMB.Path.T.WorkOrderExpenseModelEntry.F.WorkOrderExpenseCategoryID.F.Code)
							),
							new NonDefaultCol()
						}
					),
					TblColumnNode.New(Database.dsMB.Path.T.WorkOrderExpenseModel.F.DefaultPerJobOutsideExpenseModelEntryID, 
						new TblLayoutNode.ICtorArg[] {
							new ECol(
								ECol.DisabledInNewAccess,
								Dalsavik.Libraries.Presentation.Fmt.SetBrowserFilter(
									BTbl.EqFilter(Database.dsMB.Path.T.WorkOrderExpenseModelEntry.F.WorkOrderExpenseCategoryID.F.FilterAsLabor, true
										, false
									)
								)
							),
							new DCol(
								Fmt.SetDisplayPath(dsMB.Path.T.WorkOrderExpenseModelEntry.F.WorkOrderExpenseCategoryID.F.Code)
							),
							new NonDefaultCol()
						}
					),
					TblColumnNode.New(Database.dsMB.Path.T.WorkOrderExpenseModel.F.DefaultMiscellaneousExpenseModelEntryID, 
						new TblLayoutNode.ICtorArg[] {
							new ECol(
								ECol.DisabledInNewAccess,
								Dalsavik.Libraries.Presentation.Fmt.SetBrowserFilter(
									BTbl.EqFilter(Database.dsMB.Path.T.WorkOrderExpenseModelEntry.F.WorkOrderExpenseCategoryID.F.FilterAsMiscellaneous, true
										, false
									)
								)
							),
							new DCol(
								Fmt.SetDisplayPath(dsMB.Path.T.WorkOrderExpenseModelEntry.F.WorkOrderExpenseCategoryID.F.Code)
							),
							new NonDefaultCol()
						}
					),
					TblColumnNode.New(Database.dsMB.Path.T.WorkOrderExpenseModel.F.NonStockItemHoldingCostCenterID,
						new DCol(
								Fmt.SetDisplayPath(dsMB.Path.T.CostCenter.F.Code)
						),
						ECol.Normal
					)
				),
				BrowsetteTabNode.New(
					TId.ExpenseMapping,
					TId.ExpenseModel,
					TblColumnNode.NewBrowsette(
						Database.dsMB.Path.T.WorkOrderExpenseModelEntry.F.WorkOrderExpenseModelID,
						DCol.Normal, ECol.Normal
					)
				),
				BrowsetteTabNode.New(
					TId.Unit,
					TId.ExpenseModel,
					TblColumnNode.NewBrowsette(
						TILocations.UnitBrowseTblCreator,
						Database.dsMB.Path.T.LocationDerivations.F.LocationID.F.RelativeLocationID.F.UnitID.F.WorkOrderExpenseModelID,
						DCol.Normal, ECol.Normal
					)
				),
				BrowsetteTabNode.New(
					TId.WorkOrder,
					TId.ExpenseModel,
					TblColumnNode.NewBrowsette(Database.dsMB.Path.T.WorkOrder.F.WorkOrderExpenseModelID,
						DCol.Normal, ECol.Normal)
				),
				BrowsetteTabNode.New(
					TId.Task,
					TId.ExpenseModel,
					TblColumnNode.NewBrowsette(Database.dsMB.Path.T.WorkOrderTemplate.F.WorkOrderExpenseModelID,
						DCol.Normal, ECol.Normal)
				)
			)
			);
		}

		/// <summary>
		/// Return a Tbl corresponding to the WorkOrderExpenseModel table with only the Code, Desc, Comment
		/// and NonStockItemHoldingCostCenterID columns, the NonStockItemHoldingCostCenterID column at the end.
		/// </summary>
		public static Tbl/*!*/ WorkOrderExpenseModelMaintainedTablTableDef() {
			// Unlike the full definition, this one has no BTbl, so it defines no browse list
			// columns. Its ETbl passes ETbl.EditorAccess(false, EdtMode.UnDelete) where the full
			// definition uses a default ETbl. Its layout is a flat node array rather than a
			// details tab, and it has no browsette tabs, so related entries, units, work orders
			// and tasks do not appear. It also leaves out all six default-entry pickers. The
			// holding cost center comes last and shows the cost center Code, which matches the
			// full definition's display path. Changes to the shared columns must be made in both
			// methods, since neither builds on the other.
			return new Tbl(Database.dsMB.Schema.T.WorkOrderExpenseModel, TId.ExpenseModel, new Tbl.IAttr[]{
				xyzzy.AccountingGroup,
				new ETbl(
					ETbl.EditorAccess(false, EdtMode.UnDelete)
				)
			}, new TblLayoutNodeArray(
				TblColumnNode.New(Database.dsMB.Path.T.WorkOrderExpenseModel.F.Code, DCol.Normal, ECol.Normal),
				TblColumnNode.New(Database.dsMB.Path.T.WorkOrderExpenseModel.F.Desc, DCol.Normal, ECol.Normal),
				TblColumnNode.New(Database.dsMB.Path.T.WorkOrderExpenseModel.F.Comment, DCol.Normal, ECol.Normal),
				TblColumnNode.New(Database.dsMB.Path.T.WorkOrderExpenseModel.F.NonStockItemHoldingCostCenterID,
					new TblLayoutNode.ICtorArg[] {
						new DCol(
							Fmt.SetDisplayPath(dsMB.Path.T.CostCenter.F.Code)
						),
						ECol.Normal
					}
				)
			)
			);
		}
	}
}
