using System;
using System.Collections.Generic;
using System.Linq;
using Dalsavik.Libraries;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.Database.Layout;
using Dalsavik.Libraries.XAF.UI;
using Dalsavik.TelvaLix.Database;

namespace Dalsavik.TelvaLix.Controls {
	// Left out of the build for good: TIWorkOrder.DemandTemplateEditors.cs's older text from ChargebackEditTbl on, written on another UI framework version (TCol, TblAttr,
	// StringsArea*, BlockTbl, Browsette, ObjectTranslations) and on schema fields the schema lacks; the first commit's text, moved aside.
	public partial class TIWorkOrder : TIGeneralMB3 {

		/// <summary>
		/// The chargeback table is built inside a DelayedCreateTbl delegate, so none of this work
		/// happens until the table is first needed.
		/// </summary>
		static private DelayedCreateTbl ChargebackEditTbl() {
			return new DelayedCreateTbl(delegate {
				var path = dsMB.Path.T;

				DCol.ICtorArg[] descriptionArgs = new DCol.ICtorArg[] { Fmt.SetDisplayPath(path.DemandLaborInsideTemplate.F.Description) };
				DCol.ICtorArg[] narrowCostArgs = new DCol.ICtorArg[] { Fmt.SetDisplayPath(path.DemandLaborInsideTemplate.F.AccountingCost), TCol.Right };

				var costPanelots = new ObjectTranslations();

				Namespaces.XAF.AddTranslations(Namespaces.XAF.Package.TIWorkOrder.Chargeback, costPanelots);

				// Column 0 holds the local side and column 1 the distribution side. The
				// RowStrings.Add calls below rely on that indexing.
				var costPanelStringColumns = new[] {
					new StringsAreaSide(Captions.LocalCaptionSide, costPanelots.FindTranslation(s_costPanelLocalSideCaption)),
					new StringsAreaSide(Captions.DistributionCaptionSide, costPanelots.FindTranslation(s_costPanelDistributionSideCaption))
				};

				// The cost block is treated as local when either of the two captions is non-empty.
				// It is non-local only when both are empty.
				Func<bool> isLocal = delegate { return LocallyOwnedCaption.Length > 0 || DistributionUseOnlyDatabase.Length > 0; };
				{
					DCol.ICtorArg[] laborLocalArgs = new DCol.ICtorArg[] { Fmt.SetDisplayPath(path.DemandLaborInsideTemplate.F.LaborCostFormula) };
					DCol.ICtorArg[] materialLocalArgs = new DCol.ICtorArg[] { Fmt.SetDisplayPath(path.DemandLaborInsideTemplate.F.MaterialCostFormula) };
					DCol.ICtorArg[] expenseLocalArgs = new DCol.ICtorArg[] { Fmt.SetDisplayPath(path.DemandLaborInsideTemplate.F.ExpenseCostFormula) };
					DCol.ICtorArg[] totalLocalArgs = new DCol.ICtorArg[] { Fmt.SetDisplayPath(path.DemandLaborInsideTemplate.F.TotalCostFormula) };
					// Each distribution cell is tied to its matching local cell through
					// TCol.SameValues. If a local argument array changes, the corresponding
					// distribution row changes with it.
					DCol.ICtorArg[] laborDistributionArgs = new DCol.ICtorArg[] { Fmt.SetDisplayPath(path.DemandLaborInsideTemplate.F.LaborCostFormulaDistribution), TCol.SameValues(laborLocalArgs) };
					DCol.ICtorArg[] materialDistributionArgs = new DCol.ICtorArg[] { Fmt.SetDisplayPath(path.DemandLaborInsideTemplate.F.MaterialCostFormulaDistribution), TCol.SameValues(materialLocalArgs) };
					DCol.ICtorArg[] expenseDistributionArgs = new DCol.ICtorArg[] { Fmt.SetDisplayPath(path.DemandLaborInsideTemplate.F.ExpenseCostFormulaDistribution), TCol.SameValues(expenseLocalArgs) };
					DCol.ICtorArg[] totalDistributionArgs = new DCol.ICtorArg[] { Fmt.SetDisplayPath(path.DemandLaborInsideTemplate.F.TotalCostFormulaDistribution), TCol.SameValues(totalLocalArgs) };

					// The local column shows labour, material and expense, then a separator, then
					// the total, then another separator, and finally two computed rows. The 0.1
					// factor applies to the material formula.
					costPanelStringColumns[0].RowStrings.Add(new[] {
						new StringsAreaRow(Captions.LaborRowCaption, new StringsAreaCell(laborLocalArgs)),
						new StringsAreaRow(Captions.MaterialRowCaption, new StringsAreaCell(materialLocalArgs)),
						new StringsAreaRow(Captions.ExpenseRowCaption, new StringsAreaCell(expenseLocalArgs)),
						new StringsAreaRow(TblAttr.NoCaption, new StringsAreaCell(), TblAttr.Separator),
						new StringsAreaRow(Captions.TotalRowCaption, new StringsAreaCell(totalLocalArgs)),
						new StringsAreaRow(TblAttr.NoCaption, new StringsAreaCell(), TblAttr.Separator),
						new StringsAreaRow(Captions.LaborRowCaption, new StringsAreaCell(TIAmount.BaseCaption, laborLocalArgs), new StringsAreaCell()),
						new StringsAreaRow(Captions.MaterialRowCaption, new StringsAreaCell(TIAmount.BaseCaption, materialLocalArgs, 0.1M), new StringsAreaCell())
					});

					// The distribution rows have to stay in the same order as the local rows
					// above, so that the rows on the two sides line up.
					costPanelStringColumns[1].RowStrings.Add(new[] {
						new StringsAreaRow(Captions.LaborRowCaption, new StringsAreaCell(laborDistributionArgs)),
						new StringsAreaRow(Captions.MaterialRowCaption, new StringsAreaCell(materialDistributionArgs)),
						new StringsAreaRow(Captions.ExpenseRowCaption, new StringsAreaCell(expenseDistributionArgs)),
						new StringsAreaRow(TblAttr.NoCaption, new StringsAreaCell(TblAttr.Separator)),
						new StringsAreaRow(Captions.TotalRowCaption, new StringsAreaCell(totalDistributionArgs)),
						new StringsAreaRow(TblAttr.NoCaption, new StringsAreaCell(TblAttr.Separator)),
						new StringsAreaRow(Captions.LaborRowCaption, new StringsAreaCell(new Computed(TIAmount.BaseCaption, laborDistributionArgs), new Computed(0.1, laborDistributionArgs)), new StringsAreaCell()),
						new StringsAreaRow(Captions.MaterialRowCaption, new StringsAreaCell(new Computed(TIAmount.BaseCaption, materialDistributionArgs), new Computed(0.1, materialDistributionArgs)), new StringsAreaCell())
					});
				}
				// Both rowsets read from DemandLaborInsideTemplate. The first supplies the
				// description and narrow cost fields, the second the two-sided formula panel.
				// isLocal is passed in to pick between them.
				DeferredMBEditBlock costBlock = new DeferredMBEditBlock(
					new DeferredMBEditBlock.Rowset[] {
						new DeferredMBEditBlock.Rowset(dsMB.Schema.T.DemandLaborInsideTemplate, new[] {
							descriptionArgs,
							narrowCostArgs
						}),
						new DeferredMBEditBlock.Rowset(dsMB.Schema.T.DemandLaborInsideTemplate, costPanelStringColumns)
					},
					null, isLocal, "TM:Cost"
				);

				// The dotted aliases, such as Local.Formulas.Labor, form the type hierarchy that
				// the report translations below look up. Renaming an alias will break the
				// TypeTranslations lookups that use it.
				Query.ResultBuilder.ColumnsBlock cols = new Query.ResultBuilder.ColumnsBlock(dsMB.Path.T, dsMB.Schema.T.DemandLaborInsideTemplate);
				cols.AddColumn(path.DemandLaborInsideTemplate.F.Description, "Description");
				cols.AddColumn(path.DemandLaborInsideTemplate.F.AccountingCost, "Cost");
				cols.AddColumn(path.DemandLaborInsideTemplate.F.LaborCostFormula, "Local.Formulas.Labor");
				cols.AddColumn(path.DemandLaborInsideTemplate.F.MaterialCostFormula, "Local.Formulas.Material");
				cols.AddColumn(path.DemandLaborInsideTemplate.F.ExpenseCostFormula, "Local.Formulas.Expenses");
				cols.AddColumn(path.DemandLaborInsideTemplate.F.TotalCostFormula, "Local.Formulas.Total");
				cols.AddColumn(path.DemandLaborInsideTemplate.F.LaborCostFormulaDistribution, "Dist.Formulas.Labor");
				cols.AddColumn(path.DemandLaborInsideTemplate.F.MaterialCostFormulaDistribution, "Dist.Formulas.Material");
				cols.AddColumn(path.DemandLaborInsideTemplate.F.ExpenseCostFormulaDistribution, "Dist.Formulas.Expenses");
				cols.AddColumn(path.DemandLaborInsideTemplate.F.TotalCostFormulaDistribution, "Dist.Formulas.Total");
				cols.AddColumn(path.DemandLaborInsideTemplate.F.LaborHours, "LaborHours");
				cols.AddColumn(path.DemandLaborInsideTemplate.F.OtherWorkHours, "OtherWorkHours");
				cols.AddColumn(path.DemandLaborInsideTemplate.F.TotalHours, "TotalHours");
				cols.AddColumn(path.DemandLaborInsideTemplate.F.MaterialIssuesPrice, "MaterialIssuesPrice");
				cols.AddColumn(path.DemandLaborInsideTemplate.F.ExpenseCategoryID.F.Code, "ExpenseAccount.Code");
				cols.AddColumn(path.DemandLaborInsideTemplate.F.ExpenseCategoryID.F.Description, "ExpenseAccount.Description");
				cols.AddColumn(path.DemandLaborInsideTemplate.F.ExpenseCategoryID.F.Distribution, "ExpenseAccount.Distribution");
				cols.AddColumn(path.DemandLaborInsideTemplate.F.LaborInsideID.F.Code, "LaborInside.Code");
				cols.AddColumn(path.DemandLaborInsideTemplate.F.LaborInsideID.F.Cost, "LaborInside.Cost");
				cols.AddColumn(path.DemandLaborInsideTemplate.F.LaborInsideID.F.EmployeeID.F.ContactID.F.Code, "EmployeeContactCode");
				cols.AddColumn(path.DemandLaborInsideTemplate.F.LaborInsideID.F.TradeID.F.Code, "TradeCode");

				var parameterTranslations = new ObjectTranslations();

				Namespaces.XAF.AddTranslations(Namespaces.XAF.Package.TIWorkOrder.Chargeback.CostPanel, parameterTranslations);
				var laborInsidePath = dsMB.Path.T.DemandLaborInsideTemplate.F.LaborInsideID;
				{
					// When TimeSpanParams is empty, the template time parameter definitions are
					// used as a fallback. Otherwise the configured parameters are used.
					var timeParameters = TimeSpanParams.Length == 0 ? GreenbitDefinitionsMB.GetTemplateTimeParametersDefinitions() : TimeSpanParams;
					// Each rate column names its parameter, for example Emp.RegHourlyRate. It
					// translates that name and takes its source from the link path to the rate
					// record.
					cols.AddColumn(CostSummary.EmployeeReg, "Emp.RegHourlyRate", TCol.Right, true, ColArg.Translated(parameterTranslations, Captions.HourlyRateForEmployee, NumParam0, Fmt.Arg("Emp.RegHourlyRate")), ColArg.FindParamTranslation(timeParameters, "Emp.RegHourlyRate"), ColArg.Source(laborInsidePath.F.EmployeeID.F.TimeGroupID.F.RegHourlyRateID.LinkPath.TargetType, laborInsidePath.F.EmployeeID.F.TimeGroupID.F.RegHourlyRateID.LinkPath));
					cols.AddColumn(CostSummary.EmployeeOvt, "Emp.OvtHourlyRate", TCol.Right, true, ColArg.Translated(parameterTranslations, Captions.HourlyRateForEmployee, NumParam0, Fmt.Arg("Emp.OvtHourlyRate")), ColArg.FindParamTranslation(timeParameters, "Emp.OvtHourlyRate"), ColArg.Source(laborInsidePath.F.EmployeeID.F.TimeGroupID.F.OvtHourlyRateID.LinkPath.TargetType, laborInsidePath.F.EmployeeID.F.TimeGroupID.F.OvtHourlyRateID.LinkPath));
				}
				{
					// The labour-level rates follow the same fallback. They read the time group on
					// the labour record itself, rather than the one on the employee.
					var timeParameters = TimeSpanParams.Length == 0 ? GreenbitDefinitionsMB.GetTemplateTimeParametersDefinitions() : TimeSpanParams;
					cols.AddColumn(CostSummary.LabourReg, "LaborInside.RegHourlyRate", TCol.Right, true, ColArg.Translated(parameterTranslations, Captions.HourlyRateForEmployee, NumParam0, Fmt.Arg("LaborInside.RegHourlyRate")), ColArg.FindParamTranslation(timeParameters, "LaborInside.RegHourlyRate"), ColArg.Source(laborInsidePath.F.TimeGroupID.F.RegHourlyRateID.LinkPath.TargetType, laborInsidePath.F.TimeGroupID.F.RegHourlyRateID.LinkPath));
					cols.AddColumn(CostSummary.LabourOvt, "LaborInside.OvtHourlyRate", TCol.Right, true, ColArg.Translated(parameterTranslations, Captions.HourlyRateForEmployee, NumParam0, Fmt.Arg("LaborInside.OvtHourlyRate")), ColArg.FindParamTranslation(timeParameters, "LaborInside.OvtHourlyRate"), ColArg.Source(laborInsidePath.F.TimeGroupID.F.OvtHourlyRateID.LinkPath.TargetType, laborInsidePath.F.TimeGroupID.F.OvtHourlyRateID.LinkPath));
				}
				QueryCustomization localizationReport = new QueryCustomization(cols, true);

				ObjectTranslations reportTranslations = new ObjectTranslations();

				Namespaces.XAF.AddTranslations(Namespaces.XAF.Package.TIWorkOrder.Chargeback.Report, reportTranslations);
				// These assignments come after AddTranslations, so their AlphaFirst captions
				// replace any that the package supplied for these formula columns.
				reportTranslations.TypeTranslations["Local"].TypeTranslations["Formulas"].TypeTranslations["Labor"].PropertyTranslations["AlphaFirst"] = Captions.FormulaRow(Captions.LaborRowCaption, Captions.FormulaText);
				reportTranslations.TypeTranslations["Local"].TypeTranslations["Formulas"].TypeTranslations["Material"].PropertyTranslations["AlphaFirst"] = Captions.FormulaRow(Captions.MaterialRowCaption, Captions.FormulaText);
				reportTranslations.TypeTranslations["Local"].TypeTranslations["Formulas"].TypeTranslations["Expenses"].PropertyTranslations["AlphaFirst"] = Captions.FormulaRow(Captions.ExpenseRowCaption, Captions.FormulaText);
				reportTranslations.TypeTranslations["Local"].TypeTranslations["Formulas"].TypeTranslations["Total"].PropertyTranslations["AlphaFirst"] = Captions.FormulaRow(Captions.TotalRowCaption, Captions.FormulaText);
				reportTranslations.TypeTranslations["Dist"].TypeTranslations["Formulas"].TypeTranslations["Labor"].PropertyTranslations["AlphaFirst"] = Captions.FormulaRow(Captions.LaborRowCaption, Captions.FormulaText);
				reportTranslations.TypeTranslations["Dist"].TypeTranslations["Formulas"].TypeTranslations["Material"].PropertyTranslations["AlphaFirst"] = Captions.FormulaRow(Captions.MaterialRowCaption, Captions.FormulaText);
				reportTranslations.TypeTranslations["Dist"].TypeTranslations["Formulas"].TypeTranslations["Expenses"].PropertyTranslations["AlphaFirst"] = Captions.FormulaRow(Captions.ExpenseRowCaption, Captions.FormulaText);
				reportTranslations.TypeTranslations["Dist"].TypeTranslations["Formulas"].TypeTranslations["Total"].PropertyTranslations["AlphaFirst"] = Captions.FormulaRow(Captions.TotalRowCaption, Captions.FormulaText);
				localizationReport.Translations = reportTranslations;

				// The edit attributes keep custom notification and automatic initial focus turned
				// on, by masking out their Off flags. Refocusing on aggregate updates is switched
				// off.
				TblLayoutNode costTabs = TblColumnNode.TopLevel(dsMB.Path.T.DemandLaborInsideTemplate, new DCol(Fmt.SetDisplayPath(dsMB.Path.T.DemandLaborInsideTemplate.F.Description)),
					new ECol(true, TabTableDisplayCaption, costBlock.Expansion.ColumnAttributes(), new TCol.Box(new Pad(1), (BlockTbl.EditAttributes & ~(TblAttr.CustomNotificationOff | TblAttr.AutoInitFocusOff)) | TblAttr.ReFocusOnAggregateUpdateOff, new CommonTransformations.RowOrientationTransform(false, true, false, false), trim: TCol.TrimForEdit.Instance), 4)
				);
				// The cost group shows AccountingCost in three roll-up forms, one for each
				// verbosity level. The cost is suppressed when the all-caption profile database
				// list is non-empty.
				costTabs.Children.Add(TblColumnNode.Group(Captions.Cost, new ECol(false, Captions.Captions.VerticalDisplayAttr, Captions.Captions.SameSizeAsParentPaneAttr, new TCol.Table(new Pad(1), BlockTbl.NoEditAttributes), new TCol.Stack(0, new TCol.Stack(1, TCol.Prompt), new TCol.Stack(0.1,
						TCol.RollUp(Verbosity.Summary,
							new TCol.FreeCellsBox(Verbosity.Exploded,
								Pathed.Computed(AvailableQueriesHelper.SuppressCostCol(dsMB.Path.T, dsMB.Path.T.DemandLaborInsideTemplate.F.AccountingCost), null, TIAmount.BaseCaption),
								TCol.FreeCellsBox.Cell.Right,
								Pathed.Default(dsMB.Path.T.DemandLaborInsideTemplate.F.AccountingCost)),
								TCol.FreeCellsBox.CellNHFill.Right,
								Pathed.Computed(AvailableQueriesHelper.SuppressCostCol(dsMB.Path.T, dsMB.Path.T.DemandLaborInsideTemplate.F.AccountingCost), new TCol.IfUsing(TCol.Suppressed, AllCaptionProfileUseOnlyDatabase.Length > 0), TIAmount.BaseCaption)
							)
						),
						TCol.RollUp(Verbosity.ExplodedAndEmptyRows,
							TCol.FreeCellsBox.JustCommas.Right,
							Pathed.Computed(AvailableQueriesHelper.SuppressCostCol(dsMB.Path.T, dsMB.Path.T.DemandLaborInsideTemplate.F.AccountingCost), null, TIAmount.BaseCaption, new CommonTransformations.RollUpCellsFrame(2, 0, 1, true, false, ContentCaption)),
							Pathed.Computed(AvailableQueriesHelper.SuppressCostCol(dsMB.Path.T, dsMB.Path.T.DemandLaborInsideTemplate.F.AccountingCost), new TCol.IfUsing(TCol.Suppressed, AllCaptionProfileUseOnlyDatabase.Length > 0), TIAmount.BaseCaption, new CommonTransformations.RollUpCellsFrame(2, 0, 1, true, false, ContentCaption))
						),
						TCol.RollUp(Verbosity.ExplodedAndEmptyRows,
							TCol.FreeCellsBox.Right,
							Pathed.Computed(AvailableQueriesHelper.SuppressCostCol(dsMB.Path.T, dsMB.Path.T.DemandLaborInsideTemplate.F.AccountingCost), null, TIAmount.BaseCaption, new CommonTransformations.RollUpCellsFrame(2, 0, 1, false, true, ContentCaption))
						)), new TCol.Box(new Fill(Fill.Directions.Vertical, true))),
						new ECol(Captions.DPanelLabel, new BlockTbl(costBlock.MainFrame[0].EditControls(), TblAttr.AbsorbHeight)),
						TCol.Prompt, TCol.Data.HFill
					)
				);

				SpecialStringsAttribute reportDesc = new SpecialStringsAttribute(SpecialStringId.ReportDescription);
				// The base translations for OReport are added before the report description is
				// translated against that type's full name.
				new ObjectTranslations(typeof(Query.DemandLaborInsideTemplate.OReport)).AddAllBaseTranslations();
				reportDesc.Custom = reportDesc.Custom.Translate(typeof(Query.DemandLaborInsideTemplate.OReport).FullName);

				TblLayoutNode templateTabs = TblColumnNode.TopLevel(dsMB.Path.T.DemandLaborInsideTemplate, new DCol(Fmt.SetDisplayPath(dsMB.Path.T.DemandLaborInsideTemplate.F.Description)),
					new ECol(false, costBlock.MainFrame[0].EditControls()),
					new ECol(TemplateTabPage, Captions.ChargebackTemplateCaption, new TblAttr(BlockTbl.ChangeOnLeaveData), CustomNotificationOffAttributes, new TCol.Table(new Pad(1), new[] { reportDesc })),
						null,
						new ECol(AllCaptionProfileTabPage, Captions.AltProjectChargebackTemplateCaption, RequireAllEmployeeCostProfile, AllCaptionProfileUseOnlyDatabase, new TblAttr(BlockTbl.ChangeOnLeaveData), CustomNotificationOffAttributes)
				);

				subQuery subQ = new subQuery();
				// Paths[0] is Description, because Description is the first column added to cols.
				subQ.DisplayColumnPath = localizationReport.ResultColumns.Paths[0];
				subQ.AddReferenceFilter(dsMB.Path.T.DemandLaborInsideTemplate.F.ReferenceID);
				subQ.QueryCustomization = localizationReport;

				subQuery expansionSearcherBase = new subQuery();
				// The expansion searcher shows the first default list column. Like the report
				// query, it is filtered on ReferenceID.
				expansionSearcherBase.DisplayColumnPath = QueryCustomization.UnsortedDefaultListColumns(dsMB.Schema.T.DemandLaborInsideTemplate).Paths[0];
				expansionSearcherBase.AddReferenceFilter(dsMB.Path.T.DemandLaborInsideTemplate.F.ReferenceID);

				const string shortName = "ChargeBack";
				const string longName = "ChargeBack";

				// The attributes are grouped in order: expansion, browsette, auto-numbering
				// defaults, narrow edit, and then tabs, panel and menus.
				return new Tbl(longName, shortName, dsMB.Path.T.DemandLaborInsideTemplate,
					new TblAttr(UIExpansion.Instance),
					new TblAttr(AssociatedValuesVisitor.Instance),
					new TblAttr(AssociatedValuesVisitor.ColumnValueCopierAttrInstance),
					CommonTblAttrs.ViewCostsSuppressedBySchema,

					BrowsetteTbl,
					new TblAttr(AssociatedValuesVisitor.Instance),
					new TblAttr(AssociatedValuesVisitor.ColumnValueCopierAttrInstance),
					new TblAttr(FinderExpansion.Instance),
					CommonTblAttrs.ViewCostsSuppressedBySchema,
					new TblAttr(TIUtil.Description.Top(new string[] { Captions.ChargebackBrowsetteDesc })),

					new TblAttr(AutoNumberNew<DefaultKeyAttribute>.Instance),
					new TblAttr(AutoNumberDefault<ExpandDefaultsAttribute>.Instance),
					new TblAttr(AssociatedValueAutoDefaultVisitor.Instance),
					new TblAttr(CopyPromptBox.Instance),

					BlockTbl.NoEditAttributes,
					new TblAttr(DialogDescription(Captions.ChargebackEditDesc)),
					new TblAttr(Description(Captions.ChargebackNarrowEditDesc)),
					new TblAttr(BlockTbl.ChangeOnKeystrokes),

					new TblAttr(Description(Captions.ChargebackTabsDesc)),
					new TblAttr(Node(costTabs)),
					new TblAttr(DefaultPanel(templateTabs)),
					new TblAttr(WideTbl),
					BlockTbl.MenuPlacement(BlockTbl.MenuPlacementEnum.Tabs),
					new TblAttr(AddReportsMenus(subQ, expansionSearcherBase)),
					new TblAttr(NewHelpTopicId(Dalsavik.TelvaLix.ControllerPresentation.TIHelp.DesktopComponentEntityHelpID))
				);
			});
		}

		#region WorkOrder and PO/PO Template
		/// <summary>
		/// Builds the list of PO lines linked to a work order. With showPurchaseOrders set it shows
		/// the full linkage with PO columns. Otherwise it shows the per-demand component costs.
		/// </summary>
		public static DelayedCreateTbl WorkOrderPurchaseOrderLinkageTbl(bool showPurchaseOrders) {
			return new DelayedCreateTbl(delegate {
				DelayedCreateTbl tbl;
				var tableTranslations = new ObjectTranslations();

				// The plural POLine translation gets a material cost caption before the package
				// translations are added.
				tableTranslations.TypeTranslations[Tables.Schema.T.POLine.PluralAlphaFirstKey()].AddProperty(POLine.aMaterialCost, Dalsavik.Libraries.Translation.Invariant.Format(Captions.MaterialCostCaption));
				Namespaces.XAF.AddTranslations(Namespaces.XAF.Package.TIWorkOrder.TemplateToPO, tableTranslations);

				var tableListColumns = new List<BTbl.ICtorArg>();
				// The purchase order number, vendor and date columns come first, and only in the
				// full view.
				if (showPurchaseOrders) {
					tableListColumns.AddRange(new[] {
						BTbl.ListColumn(dsMB.Path.T.WorkOrder.F.PurchaseOrderLines.F.PurchaseOrderID.F.Number),
						BTbl.ListColumn(dsMB.Path.T.WorkOrder.F.PurchaseOrderLines.F.PurchaseOrderID.F.VendorID.F.Code),
						BTbl.ListColumn(dsMB.Path.T.WorkOrder.F.PurchaseOrderLines.F.PurchaseOrderID.F.Date),
					});
				}
				tableListColumns.AddRange(new[] {
					BTbl.ListColumn(dsMB.Path.T.WorkOrder.F.PurchaseOrderLines.DisplayPath),
					BTbl.ListColumn(dsMB.Path.T.WorkOrder.F.PurchaseOrderLines.F.MaterialCost),
					BTbl.ListColumn(dsMB.Path.T.WorkOrder.F.PurchaseOrderLines.F.TaxAmount)
				});
				// The predicate receives !showPurchaseOrders, so the demand-only view is the one
				// that gets the restricting flag. The layout description and object type name are
				// set only in that view.
				tbl = new DelayedCreateTbl(BlockTbl.TblConstructor(WorkOrder.Table.WorkOrderPurchaseOrders, showPurchaseOrders ? Tables_TIGeneralMB3.WorkOrder.Table.WorkOrderPurchaseOrdersFull : Tables_TIGeneralMB3.WorkOrder.Table.WorkOrderPurchaseOrdersForDemands,
																		tableTranslations,
																		showPurchaseOrders ? Captions.POLinksWOCaption : @Invariant.FormatN(Captions.ComponentCostsCaption),
																		showPurchaseOrders ? Captions.POLinksWOShortCaption : TId.PoLinesBrowsette.Translate().TargetLanguageText,
																		new BTbl.ICtorArg[] { dsMB.Path.T.WorkOrder },
																		new TblAttr[] { WorkOrderPO_Preds(!showPurchaseOrders), ReadOnlyListBlockProfile, CommonTblAttrs.ViewCostsDefinedBySchema },
																		browsetteAttrs: new Browsette.ICtorArg[] {
																			new Browsette.TblDescription(TId.BrowsetteTitleTemplateComponents.Translate(BrowsetteUsage))
																		}.Concat(LayoutPOBrowsette()),
																		configuredLayoutDescription: showPurchaseOrders ? null : TId.PoLinesBrowsette.Translate().TargetLanguageText,
																		layoutObjectTypeName: showPurchaseOrders ? null : POLine.Type.Name,
																		listColumns: tableListColumns.ToArray()
																		));
				return tbl;
			});
		}

		/// <summary>
		/// Mirrors the work order linkage for work order templates and PO templates, with PO
		/// template code and vendor in place of number, vendor and date.
		/// </summary>
		public static DelayedCreateTbl WorkOrderTemplatePurchaseOrderTemplateLinkageTbl(bool showPurchaseOrderTemplates) {
			return new DelayedCreateTbl(delegate {
				DelayedCreateTbl tbl;
				var tableTranslations = new ObjectTranslations();

				tableTranslations.TypeTranslations[Tables.Schema.T.POLineTemplate.PluralAlphaFirstKey()].AddProperty(POLineTemplate.aMaterialCost, Dalsavik.Libraries.Translation.Invariant.Format(Captions.MaterialCostCaption));
				Namespaces.XAF.AddTranslations(Namespaces.XAF.Package.TIWorkOrder.TemplateToPO, tableTranslations);

				var tableListColumns = new List<BTbl.ICtorArg>();
				// The template code and vendor columns appear only when showPurchaseOrderTemplates
				// is true.
				if (showPurchaseOrderTemplates) {
					tableListColumns.AddRange(new[] {
						BTbl.ListColumn(dsMB.Path.T.WorkOrderTemplate.F.PurchaseOrderTemplateLines.F.PurchaseOrderTemplateID.F.PurchaseOrderTemplateCode),
						BTbl.ListColumn(dsMB.Path.T.WorkOrderTemplate.F.PurchaseOrderTemplateLines.F.PurchaseOrderTemplateID.F.VendorID.F.Code),
					});
				}
				tableListColumns.AddRange(new[] {
					BTbl.ListColumn(dsMB.Path.T.WorkOrderTemplate.F.PurchaseOrderTemplateLines.DisplayPath),
					BTbl.ListColumn(dsMB.Path.T.WorkOrderTemplate.F.PurchaseOrderTemplateLines.F.MaterialCost),
					BTbl.ListColumn(dsMB.Path.T.WorkOrderTemplate.F.PurchaseOrderTemplateLines.F.TaxAmount)
				});

				// The full view uses the WorkOrderTemplate table and the demand view uses the
				// TIGeneralMB3 one. This list also includes CCTVPremisesPopupsAbsent.
				tbl = new DelayedCreateTbl(BlockTbl.TblConstructor(WorkOrder.Table.WorkOrderTemplatePurchaseOrderTemplates, showPurchaseOrderTemplates ? Tables.WorkOrderTemplate.Table.WorkOrderTemplatePurchaseOrderTemplatesFull : Tables_TIGeneralMB3.WorkOrderTemplate.Table.WorkOrderTemplatePurchaseOrderTemplatesForDemands,
																		tableTranslations,
																		showPurchaseOrderTemplates ? Captions.POTemplateLinksWOCaption : @Invariant.FormatN(Captions.ComponentCostsCaption),
																		showPurchaseOrderTemplates ? Captions.POTemplateLinksWOShortCaption : TId.POLinesWOTemplateLinkageBrowsetteShort.Translate().TargetLanguageText,
																		new BTbl.ICtorArg[] { dsMB.Path.T.WorkOrderTemplate },
																		new TblAttr[] { WorkOrderTemplatePurchaseOrderTemplatePreds(!showPurchaseOrderTemplates), ReadOnlyListBlockProfile, CCTVPremisesPopupsAbsent, CommonTblAttrs.ViewCostsDefinedBySchema },
																		browsetteAttrs: new Browsette.ICtorArg[] {
																			new Browsette.TblDescription(TId.BrowsetteTitleTemplateComponents.Translate(BrowsetteUsage))
																		}.Concat(LayoutPOBrowsette())
																		, listColumns: tableListColumns.ToArray()
																		));
				return tbl;
			});
		}
		#endregion WorkOrder and PO/PO Template
	}
}
