/*
 * Holds shared static configuration for work order screens: value-to-text providers, identity
 * markers, label keys, delayed table creators and list column arguments. Many fields have no
 * initializer here, so they hold their default value until other code assigns them. Only the keys,
 * the marker objects and some table creators get values during type initialization. Two helpers
 * carry real logic. One turns a nullable date source into a fixed-width text source whose text
 * order matches time order. The other builds a three-way check that keeps a work start date, an
 * inclusive work duration and a work end date consistent.
 */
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
using Application = Dalsavik.Libraries.Application;

namespace Dalsavik.TelvaLix.Controls {
	public partial class TIWorkOrder : TIGeneralMB3 {
		private static object[] ChargebackActivityValues;
		private static Key[] ChargebackActivityLabels;
		public static EnumValueTextRepresentations ChargebackActivityProvider;
		public static EnumValueTextRepresentations WorkOrderTemplateItemsProvider;
		public static EnumValueTextRepresentations WorkOrderTemplateInsideProvider;
		public static EnumValueTextRepresentations WorkOrderTemplateOutsideProvider;
		public static EnumValueTextRepresentations WorkOrderTemplateMiscellaneousProvider;
		public static EnumValueTextRepresentations WorkOrderItemsProvider;
		public static EnumValueTextRepresentations WorkOrderInsideProvider;
		public static EnumValueTextRepresentations WorkOrderOutsideProvider;
		public static EnumValueTextRepresentations WorkOrderMiscellaneousProvider;
		public static EnumValueTextRepresentations WorkOrderGroupNameProvider;
		/// <summary>
		/// Built on the first call of the date wrapper below and reused after that, so every
		/// wrapped column formats with the same pattern.
		/// </summary>
		private static System.Globalization.CultureInfo sortableDateCultureInfo;
		public static EnumValueTextRepresentations WorkOrderPurchaseOrderLinkageProvider;
		public static EnumValueTextRepresentations WorkOrderPurchaseOrderViewProvider;
		public static EnumValueTextRepresentations WorkOrderTemplatePurchaseOrderTemplateLinkageProvider;
		public static EnumValueTextRepresentations WorkOrderTemplatePurchaseOrderTemplateViewProvider;
		public static EnumValueTextRepresentations WorkOrderAssigneeProspectProvider;
		/// <summary>
		/// Each marker is a distinct new object and carries no data. Reference comparison therefore
		/// tells any two apart, and no two can ever match.
		/// </summary>
		private static readonly object WorkOrderStartDateEstimateId = new object();
		private static readonly object WorkOrderEndDateEstimateId = new object();
		private static readonly object WorkOrderDurationEstimateId = new object();
		private static readonly object WorkOrderResourceTemplateCodeId = new object();
		private static readonly object WorkOrderMainFieldDisablerId = new object();
		private static readonly object WorkOrderWorkIntervalDisablerId = new object();
		private static readonly object DemandFromStoreroomQuantityId = new object();
		private static readonly object DemandFromStoreroomUnitCostId = new object();
		private static readonly object DemandFromStoreroomValueId = new object();
		private static readonly object DemandViaPurchaseQuantityId = new object();
		private static readonly object DemandViaPurchaseValueId = new object();
		private static readonly object DemandViaPurchaseUnitCostId = new object();
		private static readonly object NetQuantityAvailableId = new object();
		private static readonly object OriginalQuantityNotYetUsedId = new object();
		private static readonly object ExpenseClassItemId = new object();
		private static readonly object ExpenseClassLaborId = new object();
		private static readonly object ExpenseClassMiscellaneousId = new object();
		private static readonly object NetWorkDurationId = new object();
		private static readonly object NetGenerateLeadTimeId = new object();
		private static readonly object LocalWorkDurationId = new object();
		private static readonly object LocalGenerateLeadTimeId = new object();
		private static readonly object BasisWorkDurationId = new object();
		private static readonly object BasisGenerateLeadTimeId = new object();
		internal static readonly object SourceWorkOrderPickerId = new object();
		/// <summary>
		/// These four are readonly with no initializer, so they can only be assigned while this
		/// type initializes. Until then they hold their default value.
		/// </summary>
		internal static readonly Key costColumnId;
		internal static readonly Key quantityColumnId;
		internal static readonly Key correctedCostColumnId;
		internal static readonly Key correctedQuantityColumnId;
		internal static readonly Key EffectiveDateId = KB.K("Effective Date");
		private static readonly Key ExpenseCategory = KB.K("Expense Category");
		private static readonly Key ActualizeGroup = KB.K("What will be charged");
		private static readonly Key CorrectGroup = KB.K("Correction");
		private static readonly Key NewDemandGroup = KB.K("What to charge instead");
		private static readonly Key DemandedColumnKey = KB.K("Demanded");
		private static readonly Key OrderedQuantityColumnKey = KB.K("Ordered Quantity");
		private static readonly Key DemandedCostColumnKey = KB.K("Demanded Cost");
		private static readonly Key ActualColumnKey = KB.K("Actual");
		private static readonly Key ActualCostColumnKey = KB.K("Actual Cost");
		private static readonly object WorkOrderExpenseModelId = new object();
		/// <summary>
		/// These are neither readonly nor initialized, so they keep their default value until some
		/// code assigns them.
		/// </summary>
		private static SimpleKey UseUnitWorkOrderExpenseModel;
		private static SimpleKey BecauseUsingUnitWorkOrderExpenseModel;

		#region Delayed Table Creators. 

		/// <summary>
		/// Fields given a TelvaLixViewInfo member or a new DelayedCreateTbl receive it during type
		/// initialization. The rest stay null until assigned, so code reading them cannot count on
		/// a value.
		/// </summary>
		public static
		DelayedCreateTbl
			AssigneeBrowsetteFromWorkOrderTblCreator,
			WorkOrderBrowsetteFromAssigneeTblCreator,
			WorkOrderBrowsetteFromUnitTblCreator,
			WorkOrderAllBrowseTbl = TelvaLixViewInfo.NewWorkOrderAllBrowseTbl,
			WorkOrderInProgressAssignedToBrowseTbl = TelvaLixViewInfo.NewWorkOrderInProgressAssignedToBrowseTbl,
			UnassignedWorkOrderBrowseTbl = TelvaLixViewInfo.NewUnassignedWorkOrderBrowseTbl,
			WorkOrderAssignmentByAssigneeTblCreator,
			WorkOrderEditTblCreator = TelvaLixViewInfo.NewWorkOrderEditTblCreator,
			WorkOrderTemplateSpecializationEditTbl = new DelayedCreateTbl(WorkOrderTemplateSpecialization),
			WorkOrderTemplateEditTbl = new DelayedCreateTbl(WorkOrderTemplate),
			WorkOrderTemplateFromWorkOrderEditTbl = TelvaLixViewInfo.NewWorkOrderTemplateFromWorkOrderEditTbl,
			WorkOrderEditorFromRequestTbl,
			WorkOrderDraftBrowseTbl = TelvaLixViewInfo.NewWorkOrderDraftBrowseTbl,
			WorkOrderOpenBrowseTbl = TelvaLixViewInfo.NewWorkOrderOpenBrowseTbl,
			AllWorkOrderTemporaryStoragePickerTblCreator,
			AllWorkOrderChargebackBrowsePickerTblCreator = TelvaLixViewInfo.NewAllWorkOrderChargebackBrowsePickerTblCreator,
			WorkOrderClosedBrowseTbl = TelvaLixViewInfo.NewWorkOrderClosedBrowseTbl,
			WorkOrderVoidBrowseTbl = TelvaLixViewInfo.NewWorkOrderVoidBrowseTbl,
			WorkOrderOverdueBrowseTbl = TelvaLixViewInfo.NewWorkOrderOverdueBrowseTbl;
		/// <summary>
		/// Readonly with no initializer, so this can only be set during type initialization.
		/// </summary>
		private static readonly
		DelayedCreateTbl
			CloseWorkOrderEditTblCreator;
		/// <summary>
		/// Like the private readonly creator above, each of these can only be set during type
		/// initialization, yet any code may read them.
		/// </summary>
		public static readonly
		DelayedCreateTbl
			DemandLaborOutsideForPOLinePickerTblCreator,
			DemandOtherWorkOutsideForPOLinePickerTblCreator,
			DemandLaborOutsideTemplateForPOLineTemplatePickerTblCreator,
			DemandOtherWorkOutsideTemplateForPOLineTemplatePickerTblCreator,
			ActualItemBrowseTblCreator,
			ActualItemCorrectionTblCreator,
			ActualLaborInsideBrowseTblCreator,
			ActualLaborInsideCorrectionTblCreator,
			ActualLaborOutsideNonPOCorrectionTblCreator,
			ActualLaborOutsidePOCorrectionTblCreator,
			ActualOtherWorkInsideBrowseTblCreator,
			ActualOtherWorkInsideCorrectionTblCreator,
			ActualOtherWorkOutsideNonPOCorrectionTblCreator,
			ActualOtherWorkOutsidePOCorrectionTblCreator,
			ActualMiscellaneousWorkOrderCostBrowseTblCreator,
			ActualMiscellaneousWorkOrderCostCorrectionTblCreator,
			ChargebackLineCorrectionTblCreator;
		private static
		DelayedCreateTbl
			ChargebackLineEditTblCreator,
			DemandItemDefaultEditorTblCreator,
			DemandLaborInsideDefaultEditorTblCreator,
			DemandLaborOutsideDefaultEditorTblCreator,
			DemandOtherWorkInsideDefaultEditorTblCreator,
			DemandOtherWorkOutsideDefaultEditorTblCreator,
			DemandMiscellaneousWorkOrderCostDefaultEditorTblCreator;
		private static readonly
		DelayedCreateTbl
			AssociatedPurchaseOrdersTbl,
			AssociatedPurchaseOrderTemplatesTbl;
		public static readonly
		DelayedCreateTbl
			AllChargebackTbl;
		public static
		DelayedCreateTbl
			FilteredWorkOrderExpenseCategoryTbl,
			WorkOrderExpenseModelEntryAsCategoryPickerTbl;
		public static readonly
		DelayedCreateTbl
			TaskPickerTblCreator;


		public static
			DelayedCreateTbl EmployeeTbl;
		#endregion
		/// <summary>
		/// Stays null until assigned, since it has no initializer.
		/// </summary>
		public static
		DelayedConstruction<StateHistoryUITable>
		WorkOrderHistoryTable;
		/// <summary>
		/// Returns a list-column attribute that swaps a date column's source for a text source. The
		/// text is zero-padded from year down to milliseconds, so sorting the strings gives the
		/// same order as sorting the dates.
		/// </summary>
		internal static
		ListColumnArg.IAttr
		WorkOrderResourceActivityDateAsCodeWrapper() {
			return WrapSource(
				delegate(Source originalSource) {
					// The first call builds the shared culture. It is a copy of the application's
					// format culture, with date formats copied from the invariant ones, so neither
					// original object is changed.
					if (sortableDateCultureInfo == null) {
						sortableDateCultureInfo = (System.Globalization.CultureInfo)Application.InstanceFormatCultureInfo.Clone();
						System.Globalization.DateTimeFormatInfo dfi = (System.Globalization.DateTimeFormatInfo)System.Globalization.DateTimeFormatInfo.InvariantInfo.Clone();
						// The pattern is 23 characters: ten for the date, one space and twelve for
						// the time. This is the same 23 passed to the StringTypeInfo below.
						dfi.FullDateTimePattern = GeneralKeyBuilder.I("yyyy/MM/dd HH:mm:ss.fff");
						sortableDateCultureInfo.DateTimeFormat = dfi;
					}
					// The cast expects a date/time column; any other type info throws
					// InvalidCastException when the wrapper runs.
					DateTimeTypeInfo originalTypeInfo = (DateTimeTypeInfo)originalSource.TypeInfo;
					TypeFormatter fmtr = originalTypeInfo.GetTypeFormatter(sortableDateCultureInfo, false, false);
					return new ConvertingSource<DateTime?, string>(originalSource, new StringTypeInfo(0, 23, 0, false, false, false),
						delegate(DateTime? val) {
							// A missing date stays null rather than becoming text.
							if (val == null)
								return null;
							return fmtr.Format(val.Value);
						}
						);
				}
			);
		}

		/// <summary>
		/// Builds a check on three columns where the duration counts both the start day and the end
		/// day, so end = start + duration - 1 day. For a start on day 10 and an end on day 12, the
		/// duration is 12 - 10 + 1 = 3 days. A start and end on the same day give a duration of 1
		/// day.
		/// </summary>
		private static Check StartEndDurationCalculator(object startCol, object durationCol, object endCol) {
			return new Check3<DateTime, TimeSpan, DateTime>(
				delegate(DateTime start, TimeSpan span, DateTime end) {
					// Any row whose three values break that formula gets an error status;
					// returning null means the values agree.
					if (start + span - Dalsavik.Libraries.Extensions.TimeSpan.OneDay != end)
						return ValidatorAndCorrector.ValidatorStatus.NewErrorAll(new GeneralException(KB.K("Work Duration is inconsistent with work start and end dates")));
					return null;
				})
				.Operand1(startCol,
					delegate(TimeSpan span, DateTime end) {
						// Derives the start from the other two: an end on day 12 with a 3-day
						// duration gives day 12 + 1 - 3 = day 10.
						return end + Dalsavik.Libraries.Extensions.TimeSpan.OneDay - span;
					})
				.Operand2(durationCol,
					delegate(DateTime start, DateTime end) {
						// Rejects an end before the start, which would otherwise yield a duration
						// shorter than one day.
						if (end < start)
							throw new GeneralException(KB.K("Work Start date cannot be after Work End date"));
						return end - start + Dalsavik.Libraries.Extensions.TimeSpan.OneDay;
					})
				.Operand3(endCol,
					delegate(DateTime start, TimeSpan span) {
						// Derives the end from the other two: day 10 plus 3 days minus 1 day gives
						// day 12.
						return start + span - Dalsavik.Libraries.Extensions.TimeSpan.OneDay;
					});
		}

		#region Record Self-Description block
		/// <summary>
		/// Has no initializer, so it is null until assigned.
		/// </summary>
		private static ICtorArg WorkOrderNumberListColumn;
		#endregion

		#region Lists
		#region Columns
		// List columns - these identify a list of predefined columns that may be used in a
		// Column descriptor for a field list/grid display.
		private static ICtorArg WorkOrderSubjectListColumn;
		/// <summary>
		/// Like the subject column above, these column arguments have no initializer and are null
		/// until assigned.
		/// </summary>
		private static ICtorArg WorkOrderUnitListColumn;
		private static ICtorArg WorkOrderStatusListColumn;
		private static ICtorArg WorkOrderStateListColumn;

		private static ICtorArg WorkOrderClosingCodeListColumn;
		private static ICtorArg WorkOrderStateAuthorListColumn;
		private static ICtorArg WorkOrderCurrentStateHistoryEffectiveDateListColumn;
		private static ICtorArg WorkOrderOverdueListColumn;
		/// <summary>
		/// The sort-value column is kept as a separate field beside the displayed priority column.
		/// </summary>
		private static ICtorArg WorkOrderPriorityListColumnSortValue;
		private static ICtorArg WorkOrderPriorityListColumn;
		#endregion

		/// <summary>
		/// Created during type initialization but not readonly, so other code can replace the
		/// command label or its tip.
		/// </summary>
		private static Key SelfAssignCommand = KB.K("Assign to Me");
		private static Key SelfAssignTip = KB.K("On the selected Work Orders, make one of the current assignees to the one you select, and then assign yourself to the work order");
		#endregion
	}
}
