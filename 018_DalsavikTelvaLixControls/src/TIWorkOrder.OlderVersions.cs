using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using Dalsavik.Libraries;
using Dalsavik.Libraries.XAF.Database.Layout;
using Dalsavik.Libraries.Collections;
using Dalsavik.Libraries.DataFlow;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.Presentation;
using static Dalsavik.Libraries.Presentation.BTbl;
using static Dalsavik.Libraries.Presentation.BTbl.ListColumnArg;
using static Dalsavik.Libraries.Presentation.EditLogic;
using Dalsavik.Libraries.Presentation.MSWindows;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.TelvaLix.Database;
using Dalsavik.TelvaLix.Controls.Resources;

namespace Dalsavik.TelvaLix.Controls {
	/// <summary>
	/// The older version of TIWorkOrder's creators and list columns: field initializers through the TelvaLixViewInfo screen
	/// factory and the older list column API (ListColumnLabeller, ListColumnSource...). TIWorkOrder's static constructor
	/// (TIWorkOrder.Initialization.cs) assigns the same fields with the current API; this text is kept, left out of the build.
	/// </summary>
	public partial class TIWorkOrder : TIGeneralMB3 {
		public static
		DelayedCreateTbl
			AssigneeBrowsetteFromWorkOrderTblCreator = TelvaLixViewInfo.NewAssigneeBrowsetteFromWorkOrderTblCreator,
			WorkOrderBrowsetteFromAssigneeTblCreator = TelvaLixViewInfo.NewWorkOrderBrowsetteFromAssigneeTblCreator,
			WorkOrderBrowsetteFromUnitTblCreator = TelvaLixViewInfo.NewWorkOrderBrowsetteFromUnitTblCreator,
			WorkOrderAllBrowseTbl = TelvaLixViewInfo.NewWorkOrderAllBrowseTbl,
			WorkOrderInProgressAssignedToBrowseTbl = TelvaLixViewInfo.NewWorkOrderInProgressAssignedToBrowseTbl,
			UnassignedWorkOrderBrowseTbl = TelvaLixViewInfo.NewUnassignedWorkOrderBrowseTbl,
			WorkOrderAssignmentByAssigneeTblCreator = TelvaLixViewInfo.NewWorkOrderAssignmentByAssigneeTblCreator,
			WorkOrderEditTblCreator = TelvaLixViewInfo.NewWorkOrderEditTblCreator,
			WorkOrderTemplateSpecializationEditTbl = TelvaLixViewInfo.NewWorkOrderTemplateSpecializationEditTbl,
			WorkOrderTemplateEditTbl = TelvaLixViewInfo.NewWorkOrderTemplateEditTbl,
			WorkOrderTemplateFromWorkOrderEditTbl = TelvaLixViewInfo.NewWorkOrderTemplateFromWorkOrderEditTbl,
			WorkOrderEditorFromRequestTbl = TelvaLixViewInfo.NewWorkOrderEditorFromRequestTbl,
			WorkOrderDraftBrowseTbl = TelvaLixViewInfo.NewWorkOrderDraftBrowseTbl,
			WorkOrderOpenBrowseTbl = TelvaLixViewInfo.NewWorkOrderOpenBrowseTbl,
			AllWorkOrderTemporaryStoragePickerTblCreator = TelvaLixViewInfo.NewAllWorkOrderTemporaryStoragePickerTblCreator,
			AllWorkOrderChargebackBrowsePickerTblCreator = TelvaLixViewInfo.NewAllWorkOrderChargebackBrowsePickerTblCreator,
			WorkOrderClosedBrowseTbl = TelvaLixViewInfo.NewWorkOrderClosedBrowseTbl,
			WorkOrderVoidBrowseTbl = TelvaLixViewInfo.NewWorkOrderVoidBrowseTbl,
			WorkOrderOverdueBrowseTbl = TelvaLixViewInfo.NewWorkOrderOverdueBrowseTbl;
		private static readonly
		DelayedCreateTbl
			CloseWorkOrderEditTblCreator = TelvaLixViewInfo.NewCloseWorkOrderEditTblCreator;
		public static readonly
		DelayedCreateTbl
			DemandLaborOutsideForPOLinePickerTblCreator = TelvaLixViewInfo.NewDemandLaborOutsideForPOLinePickerTblCreator,
			DemandOtherWorkOutsideForPOLinePickerTblCreator = TelvaLixViewInfo.NewDemandOtherWorkOutsideForPOLinePickerTblCreator,
			DemandLaborOutsideTemplateForPOLineTemplatePickerTblCreator = TelvaLixViewInfo.NewDemandLaborOutsideTemplateForPOLineTemplatePickerTblCreator,
			DemandOtherWorkOutsideTemplateForPOLineTemplatePickerTblCreator = TelvaLixViewInfo.NewDemandOtherWorkOutsideTemplateForPOLineTemplatePickerTblCreator,
			ActualItemBrowseTblCreator = TelvaLixViewInfo.NewActualItemBrowseTblCreator,
			ActualItemCorrectionTblCreator = TelvaLixViewInfo.NewActualItemCorrectionTblCreator,
			ActualLaborInsideBrowseTblCreator = TelvaLixViewInfo.NewActualLaborInsideBrowseTblCreator,
			ActualLaborInsideCorrectionTblCreator = TelvaLixViewInfo.NewActualLaborInsideCorrectionTblCreator,
			ActualLaborOutsideNonPOCorrectionTblCreator = TelvaLixViewInfo.NewActualLaborOutsideNonPOCorrectionTblCreator,
			ActualLaborOutsidePOCorrectionTblCreator = TelvaLixViewInfo.NewActualLaborOutsidePOCorrectionTblCreator,
			ActualOtherWorkInsideBrowseTblCreator = TelvaLixViewInfo.NewActualOtherWorkInsideBrowseTblCreator,
			ActualOtherWorkInsideCorrectionTblCreator = TelvaLixViewInfo.NewActualOtherWorkInsideCorrectionTblCreator,
			ActualOtherWorkOutsideNonPOCorrectionTblCreator = TelvaLixViewInfo.NewActualOtherWorkOutsideNonPOCorrectionTblCreator,
			ActualOtherWorkOutsidePOCorrectionTblCreator = TelvaLixViewInfo.NewActualOtherWorkOutsidePOCorrectionTblCreator,
			ActualMiscellaneousWorkOrderCostBrowseTblCreator = TelvaLixViewInfo.NewActualMiscellaneousWorkOrderCostBrowseTblCreator,
			ActualMiscellaneousWorkOrderCostCorrectionTblCreator = TelvaLixViewInfo.NewActualMiscellaneousWorkOrderCostCorrectionTblCreator,
			ChargebackLineCorrectionTblCreator = TelvaLixViewInfo.NewChargebackLineCorrectionTblCreator;
		private static
		DelayedCreateTbl
			ChargebackLineEditTblCreator = TelvaLixViewInfo.NewChargebackLineEditTblCreator,
			DemandItemDefaultEditorTblCreator = TelvaLixViewInfo.NewDemandItemDefaultEditorTblCreator,
			DemandLaborInsideDefaultEditorTblCreator = TelvaLixViewInfo.NewDemandLaborInsideDefaultEditorTblCreator,
			DemandLaborOutsideDefaultEditorTblCreator = TelvaLixViewInfo.NewDemandLaborOutsideDefaultEditorTblCreator,
			DemandOtherWorkInsideDefaultEditorTblCreator = TelvaLixViewInfo.NewDemandOtherWorkInsideDefaultEditorTblCreator,
			DemandOtherWorkOutsideDefaultEditorTblCreator = TelvaLixViewInfo.NewDemandOtherWorkOutsideDefaultEditorTblCreator,
			DemandMiscellaneousWorkOrderCostDefaultEditorTblCreator = TelvaLixViewInfo.NewDemandMiscellaneousWorkOrderCostDefaultEditorTblCreator;
		private static readonly
		DelayedCreateTbl
			AssociatedPurchaseOrdersTbl = TelvaLixViewInfo.NewAssociatedPurchaseOrdersTbl,
			AssociatedPurchaseOrderTemplatesTbl = TelvaLixViewInfo.NewAssociatedPurchaseOrderTemplatesTbl;
		public static readonly
		DelayedCreateTbl
			AllChargebackTbl = TelvaLixViewInfo.NewAllChargebackTbl;
		public static
		DelayedCreateTbl
			FilteredWorkOrderExpenseCategoryTbl = TelvaLixViewInfo.NewFilteredWorkOrderExpenseCategoryTbl,
			WorkOrderExpenseModelEntryAsCategoryPickerTbl = TelvaLixViewInfo.NewWorkOrderExpenseModelEntryAsCategoryPickerTbl;
		public static readonly
		DelayedCreateTbl
			TaskPickerTblCreator = TelvaLixViewInfo.NewTaskPickerTblCreator;


		public static
			DelayedCreateTbl EmployeeTbl = TelvaLixViewInfo.Employee.EmployeeTbl;
		#region Record Self-Description block
		/// <summary>
		/// Work order numbers are ordered descending by default.
		/// </summary>
		private static ICtorArg WorkOrderNumberListColumn =
				ListColumnLabeller(
					TelvaLixViewInfo.WorkOrder.F(TelvaLixViewInfo.WorkOrder.WONumber, ListColumnOrderable(SortOrder.Descending))
				);
		#endregion

		#region Lists
		#region Columns
		// List columns - these identify a list of predefined columns that may be used in a
		// Column descriptor for a field list/grid display.
		private static ICtorArg WorkOrderSubjectListColumn =
				ListColumnLabeller(TelvaLixViewInfo.WorkOrder.F(TelvaLixViewInfo.WorkOrder.Subject));
		/// <summary>
		/// A row with no unit shows blank rather than a null marker.
		/// </summary>
		private static ICtorArg WorkOrderUnitListColumn =
				ListColumnLabeller(
					TelvaLixViewInfo.WorkOrder.F(TelvaLixViewInfo.WorkOrder.Unit, WorkOrder.SearchModeForBrowsette, ListColumnBlankForNull(), ListColumnMinimumWidth(20))
				);
		private static ICtorArg WorkOrderStatusListColumn =
				ListColumnLabeller (
					ListColumnSource (
						TelvaLixViewInfo.WorkOrder.F(TelvaLixViewInfo.WorkOrder.StatusForTreeShape)
					)
				);
		private static ICtorArg WorkOrderStateListColumn =
				ListColumnLabeller (
					ListColumnSource (
						TelvaLixViewInfo.WorkOrder.F(TelvaLixViewInfo.WorkOrder.State)
					)
				);

		private static ICtorArg WorkOrderClosingCodeListColumn =
				ListColumnLabeller(
					TelvaLixViewInfo.WorkOrder.R<StateClosingCode.StateClosingCodeTbl>(TelvaLixViewInfo.WorkOrder.StateClosingCode,
						TelvaLixViewInfo.StateClosingCode.F<TI.LogicalName>(0, TelvaLixViewInfo.StateClosingCode.Name, ListColumnSource(), ListColumnMinimumWidth(20))
					)
				);
		private static ICtorArg WorkOrderStateAuthorListColumn =
				ListColumnLabeller(
					TelvaLixViewInfo.WorkOrder.R<Employee.EmployeeTbl>(TelvaLixViewInfo.WorkOrder.CurrentStateAuthor, TelvaLixViewInfo.Employee.F(TelvaLixViewInfo.Employee.EmployeeName))
				);
		/// <summary>
		/// The effective date is passed through the sortable-date wrapper, so it shows in the
		/// year-first format rather than the user's culture format.
		/// </summary>
		private static ICtorArg WorkOrderCurrentStateHistoryEffectiveDateListColumn =
				ListColumnLabeller(
						WorkOrderResourceActivityDateAsCodeWrapper(),
							TelvaLixViewInfo.WorkOrder.F(TelvaLixViewInfo.WorkOrder.CurrentStateHistoryEffectiveDate, ListColumnSource(), ListColumnMinimumWidth(18))
					);
		/// <summary>
		/// Rows whose DateTimeOf is older than the desired current time are highlighted red. That
		/// time is evaluated once, when this static field is initialized, and is not re-read
		/// afterwards.
		/// </summary>
		private static ICtorArg WorkOrderOverdueListColumn =
				ListColumnLabeller(
					TelvaLixViewInfo.WorkOrder.F(TelvaLixViewInfo.WorkOrder.DateTimeOf, ListColumnFormatter(FormatterNamedId.Laundry<DateTime>(FormatterAutoRange.StringSuffix.Null))),
					ListColumnSource(
						TelvaLixViewInfo.WorkOrder.F(TelvaLixViewInfo.WorkOrder.DateTimeOf, ListColumnRedHighlighter(DateTimeCompare.Older, (System.DateTime)Application.CurrentDesiredDateTime.Evaluate()))
					)
				);
		/// <summary>
		/// Supplies a string sort value for priority so that the list orders by the rank in
		/// PriorityClass.SortedValues instead of by the priority text.
		/// </summary>
		private static ICtorArg WorkOrderPriorityListColumnSortValue =
				ListColumnLabeller(
					TelvaLixViewInfo.WorkOrder.F(TelvaLixViewInfo.WorkOrder.WorkPriority, 
						ListColumnLocalViewWrapper(delegate(Source wrappedField) {
							StringTypeInfo listTypeInfo = new StringTypeInfo(StringTypeInfo.UnlimitedLength, 5, 5, true, true, true);
							RelationalOperator.ComparisonConversion directionConverter;
							System.Collections.Specialized.OrderedDictionary dct = new System.Collections.Specialized.OrderedDictionary(PriorityClass.SortedValues.Count);
							int count;
							// Works out whether priorities are currently sorted in descending
							// order. The padding lengths then run from SortedValues.Count down to
							// 1 for descending, or from 0 up to Count minus 1 for ascending.
							if (((CompoundCondition)RelationalOperator.ComparisonConversion.Descending.CompareLE(PriorityClass.CurrentDBDescendingSort.Evaluate(), PropertyOwner.True)).RequiredNonNullResult) {
								directionConverter = RelationalOperator.ComparisonConversion.Descending;
								count = PriorityClass.SortedValues.Count;
							}
							else {
								directionConverter = RelationalOperator.ComparisonConversion.Ascending;
								count = 0;
							}
							foreach (object y in PriorityClass.SortedValues) {
								// Each priority maps to a string of '0' characters whose length
								// gives its rank. Example: with three priorities in ascending
								// order the strings are "", "0" and "00". A key that is already
								// present is overwritten by the later priority.
								dct[directionConverter.GetKey(y)] = new string('0', count);
								if (directionConverter == RelationalOperator.ComparisonConversion.Ascending)
									count++;
								else
									count--;
							}

							return new LocalViewSource(wrappedField,
								listTypeInfo,
								new LocalViewSource.ConverterDelegate(
									delegate(object val) {
										// The value's normalized key must match a key added by
										// GetKey above. Otherwise the dictionary lookup returns
										// null and the row has no sort value.
										return dct[PriorityClass.ComparableTypedString.Comparer.GetNormalizedKey((PriorityClass.CompTyped)val)];
									}
								)
							);
						})
					)
				);
		/// <summary>
		/// Priority shows as its own value, while ordering uses the current database sort direction
		/// together with the rank strings above.
		/// </summary>
		private static ICtorArg WorkOrderPriorityListColumn =
				ListColumnLabeller(
					TelvaLixViewInfo.WorkOrder.F(TelvaLixViewInfo.WorkOrder.WorkPriority, ListColumnOrderable(WorkOrder.PriorityClass.CurrentDBDescendingSort), WorkOrderPriorityListColumnSortValue)
				);
		#endregion
	}
}
