using System;
using System.Collections.Generic;
using Dalsavik.Libraries;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.Translation;
using Dalsavik.TelvaLix.Database;
using Presentation = Dalsavik.Libraries.Presentation;
using Translation = Dalsavik.Libraries.Translation;
using Licensing = Dalsavik.Libraries.Licensing;

namespace Dalsavik.TelvaLix.Controls {
	/// <summary>
	/// This class holds application-wide UI dependent code, including table and view node building, fetchers and assorted validators.
	/// </summary>
	public partial class TIGeneralMB3 {
		/// <summary>
		/// Text representations used for Yes/No values of boolean columns in reports.
		/// </summary>
		static public Dalsavik.Libraries.EnumValueTextRepresentations YesOrNoForBoolColumnReportText = EnumValueTextRepresentations.NewForBool(KB.K("No"), null, KB.K("Yes"), null);
		/// <summary>
		/// Layout argument indicating the accounting functionality offered by the system.
		/// </summary>
		static public Dalsavik.Libraries.Presentation.TblLayoutNode.ICtorArg AccountingFeatureArg = new Presentation.FeatureGroupArg(xyzzy.AccountingGroup);
		/// <summary>
		/// Key for email address
		/// </summary>
		internal static readonly object EmailAddressId = new object();
		/// <summary>
		/// This controls the standard validation Caused for email addresses
		/// </summary>
		static public Dalsavik.Libraries.Presentation.Check1<string> EmailAddressValidator;
		/// <summary>
		/// Key for web url address
		/// </summary>
		internal static readonly object WebUrlAddressId = new object();

		/// <summary>
		/// This controls the standard validation caused for website/URL values
		/// </summary>
		static public Dalsavik.Libraries.Presentation.Check1<string> WebUrlAddressValidator;

		/// <summary>
		/// Key for Label for an overdue display
		/// </summary>
		internal static readonly SimpleKey OverdueLabelKey = KB.K("Overdue");

		/// <summary>
		/// This key is used in views which show StateHistory elements. It is tagged to the EffectiveDate.
		/// </summary>
		internal static readonly object StateHistoryEffectiveDateId = new object();
		/// <summary>
		/// This key is used in views which show StateHistory elements. It is tagged to the PreviousEffectiveDate.
		/// </summary>
		internal static readonly object StateHistoryPreviousEffectiveDateId = new object();
		/// <summary>
		/// This key is used in views which show StateHistory elements. It is tagged to the NextEffectiveDate.
		/// </summary>
		internal static readonly object StateHistoryNextEffectiveDateId = new object();
		/// <summary>
		/// This key is used in views which show StateHistory elements. It is tagged to the value of the state history id at the time the StateHistory group was called.
		/// </summary>
		internal static readonly object CurrentStateHistoryIdWhenCalledId = new object();
		/// <summary>
		/// This key is used in views which show StateHistory elements. It is tagged to the Code whose value is used to determine validity of the StateHistory rows.
		/// </summary>
		internal static readonly object CurrentStateHistoryCodeWhenLoadedId = new object();


		/// <summary>
		/// This key is used in views for various bits of information, including the inventory value of an ItemLocation.
		/// </summary>
		internal static readonly object ItemLocationMinimumId = new object();
		/// <summary>
		/// This key is used in views for various bits of information, including the inventory value of an ItemLocation.
		/// </summary>
		internal static readonly object ItemLocationMaximumId = new object();
		/// <summary>
		/// This key is used in views for various bits of information, including the inventory value of an ItemLocation.
		/// </summary>
		internal static readonly object ItemLocationAvailableId = new object();
		/// <summary>
		/// This key is used in views for various bits of information, including the inventory value of an ItemLocation.
		/// </summary>
		internal static readonly object POLineDemandedId = new object();
		/// <summary>
		/// This key is used in views for various bits of information, including the inventory value of an ItemLocation.
		/// </summary>
		internal static readonly object POLineOrderedId = new object();

		/// <summary>
		/// This key is used to label controls that permit the user to mandate using the Demanded value rather than the Calculated cost.
		/// </summary>
		protected static readonly SimpleKey UsingDemandedCost = KB.K("Using Demanded Cost");
		/// <summary>
		/// This key is used to label controls that currently are using the calculated cost but do permit the user to mandate using the Demanded value.
		/// </summary>
		protected static readonly SimpleKey UseDemandedCost = KB.K("Use Demanded Cost");
		/// <summary>
		/// This key is used as the basis for an edit control for the value of the DemandedCost field.
		/// </summary>
		static readonly SimpleKey DemandedCost = KB.K("Demanded Cost");
		/// <summary>
		/// This key is used to label tabualr column with the code value of an enum table.
		/// </summary>
		protected static readonly Key CommonCodeColumnKey = KB.K("Code");
		/// <summary>
		/// This key is used to label tabualr column with the description value of an enum table.
		/// </summary>
		protected static readonly Key CommonDescColumnKey = KB.K("Description");

		/// <summary>
		/// Text representations of the application identifiers.
		/// </summary>
		static public readonly EnumValueTextRepresentations ApplicationIdProvider;
		/// <summary>
		/// Unit costs are edited and calculated to four decimals; the totals they give are rounded to the cent of the Currency columns.
		/// </summary>
		static readonly TypeInfo UnitCostTypeInfo = new CurrencyTypeInfo(0.0001m, -922337203685477.5808m, 922337203685477.5807m, true);
		/// <summary>
		/// This type is used to edit ItemLocation.CertifiedUnitCost
		/// </summary>
		static public readonly TypeInfo ItemUnitCostTypeOnClient = UnitCostTypeInfo;
		/// <summary>
		/// This type is used to edit LaborUsage.CertifiedUnitCost
		/// </summary>
		static public readonly TypeInfo HourlyUnitCostTypeOnClient = UnitCostTypeInfo;
		/// <summary>
		/// This type is used to edit JobMiscellaneousCost.CertifiedUnitCost
		/// </summary>
		static public readonly TypeInfo PerJobUnitCostTypeOnClient = UnitCostTypeInfo;
		/// <summary>
		/// This type is used to edit POMiscellaneous.CertifiedUnitCost
		/// </summary>
		static public readonly TypeInfo POMiscellaneousUnitCostTypeOnClient = UnitCostTypeInfo;
		/// <summary>
		/// This type is used to edit ItemLocation.CertifiedUnitCOst
		/// </summary>
		static public readonly TypeInfo ItemUnitCostTypeOnServer = UnitCostTypeInfo;
		/// <summary>
		/// This type is used to edit LaborUsage.CertifiedUnitCost
		/// </summary>
		static public readonly TypeInfo HourlyCostTypeOnServer = UnitCostTypeInfo;
		/// <summary>
		/// This key, together with QuantityId, ValueId and UnitCostId, are used to label the controls in the usage, return and job custom material panels
		/// that are used to display values whose units are determined by the type of usage/return; it is unknown until after the row is loaded. 
		/// </summary>
		protected static readonly object AvailableQuantityId = new object();
		/// <summary>
		/// This key is used in all custom usage, return, job costing and PO Receipt panels to indicate the the value of the doc row being edited. In PO Receipt panels it is
		/// applied in the right-hand column (in the space led by the Demanded column header), and the Quantity Ordered colum (which is hidden) shows the value that goes there in the other panels.
		/// </summary>
		protected static readonly object ThisEntryQuantityId = new object();
		/// <summary>
		/// Used in all custom usage, return, job costing and PO Receipt panels to indicate the predicted unit value of the doc row being edited.
		/// </summary>
		protected static readonly object ThisEntryUnitCostId = new object();
		/// <summary>
		/// Used in all custom usage, return, job costing and PO Receipt panels to indicate the estimated total cost of the doc row being edited. This node is expensed if/and/because a sibling node
		/// is marked as visible (generally job costing only).
		/// </summary>
		protected static readonly object ThisEntryCostId = new object();
		/// <summary>
		/// Provides tag for the 'source' value (which is the original quantity in the case of a correction, and zero in the case of a new usage/return or receipt detail) of the doc row being edited in the 
		/// custom entry panels.
		/// </summary>
		protected static readonly object BeforeCorrectionQuantityId = new object();
		/// <summary>
		/// Provides tag for the quantity on hand in the custom usage panel, for use with ItemLogic controls.
		/// </summary>
		protected static readonly object OnHandQuantityId = new object();
		/// <summary>
		/// Provides tag for the value on hand in the custom usage panel, for use with ItemLogic controls.
		/// </summary>
		protected static readonly object OnHandValueId = new object();
		/// <summary>
		/// Provides tag for the unit cost on hand in the custom usage panel, for use with ItemLogic controls.
		/// </summary>
		protected static readonly object OnHandUnitCostId = new object();
		/// <summary>
		/// For use in job costing panels only, the modelled quantity on hand for the entry being edited.
		/// </summary>
		protected static readonly object PricingQuantityId = new object();
		protected static readonly object PricingCostId = new object();
		protected static readonly object PricingUnitCostId = new object();
		/// <summary>
		/// In the panels applying to usage, return and job costing, this label is placed on the line showing the estimate of the new balance after the entry is made. If the
		/// editing is not correcting, the value being recalculated (leading to the balance amount) arrives via the Available... set of UIToken ID numbers. It is tagged with the label used
		/// for tabular display of the calcualted amounts.
		/// </summary>
		protected static readonly Key Remaining = KB.K("Remaining");
		/// <summary>
		/// In the panels applying to usage and return, this provides the tag for the recalculated amount of Available after the entry is made.
		/// </summary>
		protected static readonly object RemainingQuantityId = new object();
		/// <summary>
		/// In the panels applying to usage, return and job costing, this label is placed on the first line showing the estimate of the net change to be made by the entry. It is tagged with the label
		/// used for tabular display of the calcualted amounts.
		/// </summary>
		protected static readonly Key AlreadyUsed = KB.K("Already Used");
		/// <summary>
		/// In the panels applying to usage, return and job costing, this UIToken ID provides the tag for the recalculated net change amount.
		/// </summary>
		protected static readonly object AlreadyUsedQuantityId = new object();
		/// <summary>
		/// In the panels applying to usage, return and job costing, this is the UIToken ID which provides the tag for the recalculated unit cost of the net change task being performed by the entry being edited.
		/// </summary>
		protected static readonly object AlreadyUsedValueId = new object();
		/// <summary>
		/// In the panels applying to usage, return and job costing, this is the UIToken ID which provides the tag for the recalculated total cost amount of the net change task being performed by the entry being edited.
		/// </summary>
		protected static readonly object AlreadyUsedUnitCostId = new object();
		/// <summary>
		/// Text for the value of the column indicating the base price of a job or PO Line.
		/// </summary>
		protected static readonly Key SuggestedCost = KB.K("Suggested Cost");
		/// <summary>
		/// Text for the value of the column indicating the calculated price of a job or PO Line.
		/// </summary>
		protected static readonly Key CalculatedCost = KB.K("Calculated Cost");
		/// <summary>
		/// The UIToken ID used in job and PO line entry panels that permit the user to invoke the use of the computed cost.
		/// </summary>
		protected static readonly object CalculatedUnitCostId = new object();
		/// <summary>
		/// The UIToken ID used in job and PO line entry panels that permit the user to invoke the use of the computed cost.
		/// </summary>
		protected static readonly object CalculatedQuantityId = new object();
		/// <summary>
		/// The UIToken ID used in item location receipt panels to announce the PO Line minimum quantity to the ItemLocation inventory view.
		/// </summary>
		protected static readonly object MinimumId = new object();
		/// <summary>
		/// The UIToken ID used in item location receipt panels to announce the PO Line maximum quantity to the ItemLocation inventory view.
		/// </summary>
		protected static readonly object MaximumId = new object();
		/// <summary>
		/// The UIToken ID used in item location receipt panels to announce the PO Line quantity to the ItemLocation inventory view.
		/// </summary>
		protected static readonly object RequiredQuantityId = new object();
		/// <summary>
		/// The UIToken ID used in item location receipt panels to announce the PO Line unit cost to the ItemLocation inventory view.
		/// </summary>
		protected static readonly object RequiredUnitCostId = new object();
		/// <summary>
		/// Provides row label for the total column of transactions entry panels that provide tabular transaction sources for use with ItemLogic.
		/// </summary>
		protected static readonly Key TotalCostLabel = KB.K("Total Cost");
		/// <summary>
		/// Provides tag for the Unit Access Code shown in the Use Cost dialogs in job and PO line editing panels
		/// </summary>
		protected static readonly object AccessCodeId = new object();
		/// <summary>
		/// Used to prompt the user to invoke the use of the indicated cost basis in Job Cost Estimation panel rows 
		/// </summary>
		protected static readonly Key UseCalculatedCost = KB.K("Use Calculated Cost");
		/// <summary>
		/// Used to prompt the user to invoke the use of the indicated cost basis in Job Cost Estimation panel rows.
		/// </summary>
		protected static readonly Key UseSuggestedCost = KB.K("Use Suggested Cost");
		/// <summary>
		/// Used to prompt the user to invoke the use of the indicated cost basis in Job Cost Estimation panel rows 
		/// </summary>
		protected static readonly Key UseUnitAccessCode = KB.K("Use Access Code");
		/// <summary>
		/// Used to announce to the user that the indicated cost basis is being used in Job Cost Estimation panel rows
		/// </summary>
		protected static readonly Key UsingSuggestedCost = KB.K("Using Suggested Cost");
		/// <summary>
		/// Used to announce to the user that the indicated cost basis is being used in Job Cost Estimation panel rows
		/// </summary>
		protected static readonly Key UsingCalculatedCost = KB.K("Using Calculated Cost");
		/// <summary>
		/// Used to announce to the user that the indicated cost basis is being used in Job Cost Estimation panel rows
		/// </summary>
		protected static readonly Key BecauseUsingUnitAccessCode = KB.K("because of your access code for this kind of job cost");
		/// <summary>
		/// Used to announce to the user that the indicated cost basis is being used in Job Cost Estimation panel rows
		/// </summary>
		protected static readonly Key BecauseUsingCalculatedCost = KB.K("because you chose to use the Calculated Cost");
		/// <summary>
		/// Used to announce to the user that the indicated cost basis is being used in Job Cost Estimation panel rows
		/// </summary>
		protected static readonly Key BecauseUsingSuggestedCost = KB.K("because you chose to use the Suggested Cost");
		/// <summary>
		/// Used to announce to the user that the Quantity is being used in Job Cost Estimation panel rows
		/// </summary>
		protected static readonly Key BecauseUsingCalculatedQuantity = KB.K("because you chose to use the Calculated Cost Quantity");
		/// <summary>
		/// Used to announce to the user that the calculated quantity and cost basis are being used in Job Cost Estimation panel rows
		/// </summary>
		protected static readonly Key BecauseUsingCalculatedCostQuantity;
		/// <summary>
		/// Used to announce to the user that the calculated PO line description is being used in Job Cost Estimation panel rows
		/// </summary>
		protected static readonly Key BecauseUsingCalculatedPOLineDescription;
		/// <summary>
		/// Used to tag the basis quantity in the Custom Transactions panels used to estimated job costs.
		/// </summary>
		protected static readonly object CostEstimateBasisValueId = new object();
		/// <summary>
		/// Used to tab informational display fields in the Custom Transactions panels used to estimated job costs.
		/// </summary>
		protected static readonly object CostEstimateBasisQuantityId = new object();
		/// <summary>
		/// Used to tab informational display fields in the Custom Transactions panels used to estimated job costs.
		/// </summary>
		protected static readonly object CostEstimateBasisUnitCostId = new object();
		/// <summary>
		/// Used to tab informational display fields in the Custom Transactions panels used to estimated job costs.
		/// </summary>
		protected static readonly object CostCalculationValueSuggestedSourceId = new object();
		/// <summary>
		/// Used to tab informational display fields in the Custom Transactions panels used to estimated job costs.
		/// </summary>
		protected static readonly object CostEstimationValueId = new object();
		/// <summary>
		/// Used to key indirections to per-use-type labels for logic used to provide batches of values to ItemLogic controls, from dialogs providing the
		/// Quantity, UnitCost and ExtendedPrice in the columns under the 3-column header painted over the Demanded and Ordered columns.
		/// </summary>
		static protected Translation.Key[] MulticolumnQuantityUnitCostTotalLabels = new Key[] { KB.K("Quantity"), KB.K("Unit Cost"), TotalCostLabel };
		/// <summary>
		/// Used to key indirections to per-use-type labels for logic used to provide batches of values to ItemLogic controls, from dialogs providing the
		/// Quantity, UnitCost and ExtendedPrice in the columns under the 3-column header painted over the Demanded and Ordered columns.
		/// </summary>
		static protected Translation.Key[] MulticolumnHoursHourlyRateTotalLabels = new Key[] { KB.K("Hours"), KB.K("Hourly Rate"), TotalCostLabel };
		/// <summary>
		/// Used to key indirections to per-use-type labels for logic used to provide batches of values to ItemLogic controls, from dialogs providing the
		/// Demand and Actual columns in the columns under the 3-column header painted over the Demanded and Ordered columns.
		/// </summary>
		static protected Translation.Key[] MulticolumnDemandActualLabels = null;
		/// <summary>
		/// The column name reference by the POLine custom panel that is hidden and controls its default value.
		/// </summary>
		const string QuantityColumnName = "Quantity";
		/// <summary>
		/// The column name reference by the POLine custom panel that is hidden and controls its default value.
		/// </summary>
		const string ActualQuantityColumnName = "ActualQuantity";
		/// <summary>
		/// Controls floating point display in panels, table views and reports.
		/// </summary>
		protected static Presentation.BTbl.ListColumnArg.IAttr IntervalFormat;
		/// <summary>
		/// Controls integer display in panels, table views and reports.
		/// </summary>
		protected static Presentation.BTbl.ListColumnArg.IAttr IntegralFormat;
		/// <summary>
		/// Controls tabular format ing for Sequence fields
		/// </summary>
		protected static Presentation.BTbl.ListColumnArg.IAttr SequenceFormat;
		/// <summary>
		/// Controls DateTime display in panels, table views and reports.
		/// </summary>
		protected static Presentation.BTbl.ListColumnArg.IAttr DateTimeFormat;
		/// <summary>
		/// Controls money display in panels, table views and reports.
		/// </summary>
		protected static Presentation.BTbl.ListColumnArg.IAttr CurrencyFormat;
		/// <summary>
		/// Used by each panel to announce to the PO Line panel that it is applying to a hidden field and can thus take responsibility for its size.
		/// </summary>
		protected static Presentation.BTbl.ListColumnArg.Contexts NonPerViewColumn = Presentation.BTbl.ListColumnArg.Contexts.DisplayMask & ~Presentation.BTbl.ListColumnArg.Contexts.TaggedValueProvider;
		/// <summary>
		/// Prevents performing improper operations on read-only fields in the Job Costing panels.
		/// </summary>
		protected static Presentation.EdtMode[] NewAndCloneOnly = new[] { Presentation.EdtMode.New, Presentation.EdtMode.Clone };
		/// <summary>
		/// Panel tools to control new-field context free editing in Return Custom panels.
		/// </summary>
		readonly protected static Presentation.CompositeView.ICtorArg NoContextFreeNew = Presentation.PanelContextFreeNewOption.CustomPanelOnlyArgs(Presentation.EdtMode.New);
		/// <summary>
		/// Panel tools to disable the New adding-a-new-row compositeview editing mode for Custom Panel types with a few items entered by the user separately.
		/// </summary>
		readonly protected static Presentation.CompositeView.ICtorArg NoNewMode = Presentation.PanelHandler.DisallowedEditorModes(Presentation.EdtMode.New);
		/// <summary>
		/// Panel tools to disable any editing mode in a Custom Panel type that contains controls not visible in a table view. Interacts
		/// with table views by causing some childrens' buttons to be labelled with 'inspect'.
		/// </summary>
		readonly protected static Presentation.CompositeView.ICtorArg ReadonlyView = Presentation.PanelHandler.AllowedEditorModes();
		/// <summary>
		/// Panel tools to disable any editing mode (except for deleting, if you have privilege) in a Custom Panel type that contains controls not visible in a table view. Interacts
		/// with table views by causing some childrens' buttons to be labelled with 'inspect'.
		/// </summary>
		readonly protected static Presentation.CompositeView.ICtorArg ReadonlyWithDeleteView = Presentation.PanelHandler.AllowedEditorModes(Presentation.EdtMode.Delete);
		/// <summary>
		/// Panel tools permitting only the View editor mode.
		/// </summary>
		readonly protected static Presentation.CompositeView.ICtorArg OnlyViewEdit = Presentation.PanelHandler.AllowedEditorModes(Presentation.EdtMode.View);
		/// <summary>
		/// Panel tools disallowing the View editor mode.
		/// </summary>
		readonly protected static Presentation.CompositeView.ICtorArg NoViewEdit = Presentation.PanelHandler.DisallowedEditorModes(Presentation.EdtMode.View);
		/// <summary>
		/// Panel tools for a panel-only presentation that permits no editing mode.
		/// </summary>
		readonly protected static Presentation.CompositeView.ICtorArg PanelOnly;
		/// <summary>
		/// Panel tools for a panel-only presentation that permits only deleting.
		/// </summary>
		readonly protected static Presentation.CompositeView.ICtorArg PanelOnlyWithDelete;

		/// <summary>
		/// Used by MB at startup to describe a producer of a view that the invoking MB provider may call in place of the system supplier.
		/// </summary>
		static public readonly Presentation.DelayedCreateTbl AccountingTransactionDerivationsTblCreator = new Presentation.DelayedCreateTbl(AccountingTransactionDerivationsTbl);
		/// <summary>
		/// Used by MB at startup to describe a producer of a view that the invoking MB provider may call in place of the system supplier.
		/// </summary>
		static public readonly Presentation.DelayedCreateTbl CompanyInformationTblCreator = new Presentation.DelayedCreateTbl(CompanyInformationTbl);
		/// <summary>
		/// Used by MB at startup to describe a producer of a view that the invoking MB provider may call in place of the system supplier.
		/// </summary>
		static public readonly Presentation.DelayedCreateTbl NewsPanelTblCreator = new Presentation.DelayedCreateTbl(NewsPanelTbl);

		/// <summary>
		/// Used by MB at startup to describe a producer of a view that the invoking MB provider may call in place of the system supplier.
		/// </summary>
		static public readonly Presentation.DelayedCreateTbl AdministrationTblCreator = new Presentation.DelayedCreateTbl(AdministrationTbl);
		/// <summary>
		/// Used by MB at startup to describe a producer of a view that the invoking MB provider may call in place of the system supplier.
		/// </summary>
		static public readonly Presentation.DelayedCreateTbl SettingsTblCreator = new Presentation.DelayedCreateTbl(SettingsTbl);
		/// <summary>
		/// Used by MB at startup to describe a producer of a view that the invoking MB provider may call in place of the system supplier.
		/// </summary>
		static public readonly Presentation.DelayedCreateTbl AssignmentStatusTblCreator = new Presentation.DelayedCreateTbl(AssignmentStatusTbl);
		/// <summary>
		/// Used by MB at startup to describe a producer of a view that the invoking MB provider may call in place of the system supplier. 
		/// </summary>
		static public readonly Presentation.DelayedCreateTbl UserMessageKeyWithEditAbilityTblCreator = new Presentation.DelayedCreateTbl(UserMessageKeyWithEditAbilityTbl);
		/// <summary>
		/// Used by MB at startup to describe a producer of a view that the invoking MB provider may call in place of the system supplier. 
		/// </summary>
		static public readonly Presentation.DelayedCreateTbl UserMessageKeyPickerTblCreator = new Presentation.DelayedCreateTbl(UserMessageKeyPickerTbl);
		/// <summary>
		/// Used by MB at startup to describe a producer of a panel that the invoking MB provider may call in place of the system supplier.
		/// </summary>
		static public readonly Presentation.DelayedCreateTbl DatabaseManagementTblCreator = new Presentation.DelayedCreateTbl(DatabaseManagementTbl);

		static public Dalsavik.Libraries.EnumValueTextRepresentations UnassignedNameProvider;
		static public Dalsavik.Libraries.EnumValueTextRepresentations GlobalSettingsNameProvider;
		private static object RecordTypeColumnTagID;

		///<summary>
		///This key is used as the Tablular View column header for the New Contact Name exception column.
		///</summary>		
		internal static readonly object ContactNameId = new object();

		/// <summary>
		/// The constructor is protected, so only derived types can create instances; the members
		/// here are static.
		/// </summary>
		protected TIGeneralMB3() {
		}
		/// <summary>
		/// Registers the browse Tbls of linked tables.
		/// </summary>
		static TIGeneralMB3() {
			// The browser that a link to each table picks from, and that a browsette on it falls back to (011 Fmt).
			DefineBrowseTbl(dsMB.Schema.T.Contact, ContactBrowseTblCreator);
			DefineBrowseTbl(dsMB.Schema.T.Location, TILocations.AllLocationBrowseTblCreator);
			DefineBrowseTbl(dsMB.Schema.T.Unit, TILocations.UnitBrowseTblCreator);
			DefineBrowseTbl(dsMB.Schema.T.PermanentStorage, TILocations.PermanentStorageBrowseTblCreator);
			DefineBrowseTbl(dsMB.Schema.T.ActiveTemporaryStorageWithItemAssignments, TILocations.ActiveTemporaryStorageWithItemAssignmentsBrowseTblCreator);
			DefineBrowseTbl(dsMB.Schema.T.ItemLocation, TIItem.ItemLocationPickerTblCreator);
			DefineTbl(dsMB.Schema.T.Item, TIItem.ItemTblCreator);
			DefineBrowseTbl(dsMB.Schema.T.UserMessageKey, UserMessageKeyPickerTblCreator);
			DefineBrowseTbl(dsMB.Schema.T.Vendor, VendorBrowseTblCreator);
			DefineTbl(dsMB.Schema.T.Trade, TradeBrowseTblCreator);
			DefineBrowseTbl(dsMB.Schema.T.POLineOtherWorkTemplate, POLineOtherWorkTemplateBrowseTblCreator);
			DefineBrowseTbl(dsMB.Schema.T.POLineLaborTemplate, POLineLaborTemplateBrowseTblCreator);
			// The editor that a view of a record of each table opens (TIWorkOrder's temporary storage tree, a work order's item list).
			DefineEditTbl(dsMB.Schema.T.PostalAddress, new Presentation.DelayedCreateTbl(new TIGeneralMB3().EditablePostalAddressTable));
			DefineEditTbl(dsMB.Schema.T.PlainRelativeLocation, new Presentation.DelayedCreateTbl(new TIGeneralMB3().GetLocationTbl));
			DefineEditTbl(dsMB.Schema.T.Unit, TILocations.UnitBrowseTblCreator);
			DefineEditTbl(dsMB.Schema.T.PermanentStorage, TILocations.PermanentStorageBrowseTblCreator);
			DefineEditTbl(dsMB.Schema.T.PermanentItemLocation, TIItem.PermanentItemLocationTblCreator);
		}

		/// <summary>
		/// Returns a key built from the key of <paramref name="endPath"/> together with the label of its table and the key of the
		/// column referencing the row reached by <paramref name="startPath"/>. It is intended for labelling display columns
		/// that present values from a table other than the one being presented.
		/// </summary>
		/// <param name="startPath"></param>
		/// <param name="endPath"></param>
		/// <returns></returns>
		protected static Key VisibleReverseLinkagePathKey(DBI_PathToRow startPath, DBI_Path endPath) {
			// The resulting key combines the end column's key with the end table's label and the
			// key of the referencing column on the start path.
			return XKey.New(
				endPath.Key(),
				XKey.New(endPath.Table.LabelKey,startPath.PathToReferencingColumn.Key())
			);
		}
		/// <summary>
		/// Returns the Column object representing the quantity column of any form of the POLine type. We don't use Assert.Test() to insist on schema containment as
		/// each concrete panel really needs to know specifically if the schema is exact.
		/// </summary>
		/// <param name="schema"></param>
		/// <returns></returns>
		static public DBI_Column QuantityColumn(DBI_Table schema) {
			// Every form of the POLine type is looked up by the same column name, so each such
			// table is expected to name its quantity column Quantity.
			return schema.Columns[GeneralKeyBuilder.I(QuantityColumnName)];
		}
		/// <summary>
		/// Returns the Column object representing the actual quantity column of any form of the POLine type. We don't use Assert.Test() to insist on schema containment as
		/// each concrete panel really needs to know specifically if the schema is exact.
		/// </summary>
		/// <param name="schema"></param>
		/// <returns></returns>
		static public DBI_Column ActualQuantityColumn(DBI_Table schema) {
			// Looked up by the shared name ActualQuantity, in the same way as QuantityColumn.
			return schema.Columns[GeneralKeyBuilder.I(ActualQuantityColumnName)];
		}
		/// <summary>
		/// This function creates a StateHistory tabular section appropriate for a detail editing tabular presentation for the type name.
		/// pathToCurrentStateHistory is the path to the CurrentStateHistory id column in the row of the editing row that is to have this section appended.
		/// pathsFromStateHistoryToFields are the paths from the StateHistory row to the columns that are to be displayed in the StateHistory Section.
		/// </summary>
		/// <param name="pathToCurrentStateHistory"></param>
		/// <param name="pathsFromStateHistoryToFields"></param>
		/// <returns>A TblMultiColumn object that becomes part of a TblNodeGroup view used in the panel</returns>
		protected static Presentation.TblContainerNode CurrentStateHistoryGroup(DBI_Path pathToCurrentStateHistory, params DBI_Path[] pathsFromStateHistoryToFields) {
			//specifiy the fields to be read in the historical record directly from its referenced row
			var stateHistoryDetails = new List<Presentation.TblColumnNode>();
			var stateHistoryDetailLabels = new List<Key>();
			foreach (var f in pathsFromStateHistoryToFields) {
				// Columns holding translation keys also get dynamic sizing; all other columns are
				// read-only with default sizing.
				if (f.ReferencedColumn.EffectiveType is TranslationKeyTypeInfo) {
					// Each field path is prefixed with the row referenced by the current state
					// history column, so values come from that state history row, not from the
					// edited row.
					stateHistoryDetails.Add(Presentation.TblColumnNode.New(new DBI_Path(pathToCurrentStateHistory.PathToReferencedRow, f), new Presentation.NonDefaultCol(),
						Presentation.DCol.Normal, Presentation.ECol.AllReadonly, Presentation.Fmt.SetDynamicSizing()));
				} else {
					stateHistoryDetails.Add(Presentation.TblColumnNode.New(new DBI_Path(pathToCurrentStateHistory.PathToReferencedRow, f), new Presentation.NonDefaultCol(),
						Presentation.DCol.Normal, Presentation.ECol.AllReadonly));
				}
				// Labels are collected in the same order as the column nodes, so header i in the
				// result belongs to column i.
				stateHistoryDetailLabels.Add(f.Key());
			}

			//capture the table showing the label over the historical fields
			Presentation.TblLayoutNode.ICtorArg[] resultArgs = new Presentation.TblLayoutNode.ICtorArg[] { Presentation.DCol.Normal, Presentation.ECol.Normal };
			Key[] resultColHeaders = stateHistoryDetailLabels.ToArray();
			// The section holds a single row, labelled Current, that carries every requested state
			// history field.
			Presentation.TblRowNode[] HistoryFields = new Presentation.TblRowNode[] {
				Presentation.TblRowNode.New(KB.K("Current"), new Presentation.TblLayoutNode.ICtorArg[] { Presentation.DCol.Normal, Presentation.ECol.Normal }, stateHistoryDetails.ToArray())
			};
			return Presentation.TblMultiColumnNode.New(resultArgs, resultColHeaders, HistoryFields);

		}
		#region licensing
		/// <summary>
		/// Order matters in the valid-licence branch. An expiry of 42 days or fewer is reported
		/// first, even for a demonstration or uncounted licence. A DaysToExpiry of null skips that
		/// check.
		/// </summary>
		static string LicenseAnalysis(Licensing.AnalyzedLicense bestLicense) {
			// Analyze the strings and deliver the translated result
			if (bestLicense.IsValidLicense) {
				// For example, with DaysToExpiry at 42 the expiry message is shown; at 43 the
				// later branches decide.
				if (bestLicense.DaysToExpiry != null && bestLicense.DaysToExpiry <= 42) {
					return bestLicense.ExpiryMessage.FullMessage();
				} else if (bestLicense.License.ExpiryModel == Licensing.License.ExpiryModels.Never) {
					return ((Key)KB.K("Licensed for Demonstration mode")).Translate();
				} else if (!bestLicense.UsesCount) {
					// No limit on license or we aren't applying it
					return ((Key)KB.K("Licensed")).Translate();
				} else {
					// The count of existing items is shown only when it is known; otherwise the
					// shorter message without it is used.
					if (bestLicense.CountedItemsCount.HasValue) {
						return Strings.Format(Application.InstanceMessageCultureInfo,
							KB.K("Licensed for {0} {0.IsOne ? {1} : {2} } of which {3} currently exist"),
							bestLicense.License.LicenseCount, bestLicense.CountedItemName, bestLicense.CountedItemsName, bestLicense.CountedItemsCount.Value);
					} else {
						return Strings.Format(Application.InstanceMessageCultureInfo,
							KB.K("Licensed for {0} {0.IsOne ? {1} : {2} }"),
							bestLicense.License.LicenseCount, bestLicense.CountedItemName, bestLicense.CountedItemsName);
					}
				}
			} else {
				// Invalid-licence reasons are checked in a fixed order: licence id, then expiry,
				// then count limit. Only the first one that applies is reported.
				if (bestLicense.InvalidLicenseId == true) {
					return bestLicense.LicenseIdMessage.FullMessage();
				} else if (bestLicense.Expired == true) {
					return bestLicense.ExpiryMessage.FullMessage();
				} else if (bestLicense.CountLimitExceeded == true) {
					return bestLicense.CountLimitMessage.FullMessage();
				}
			}
			// This is reached when the licence is invalid but none of the three reasons is set, so
			// callers can receive null.
			return null;
		}
		#endregion licensing
		/// <summary>
		/// Return an object that validates a quantity, unit cost, total cost triple.
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="quantityCol"></param>
		/// <param name="unitCostCol"></param>
		/// <param name="totalCostCol"></param>
		/// <returns></returns>
		public static Presentation.Check QuantityUnitTotalTripleCalculator<T>(object quantityCol, object unitCostCol, object totalCostCol) where T : struct, IComparable<T> {
			
			// Each of the three operands has its own corrector, so any one field can be rebuilt
			// from the other two. For example, with quantity 4 and unit cost 2.50 the total
			// becomes 10.00; with total 10.00 and quantity 4 the unit cost becomes 2.50; with
			// total 10.00 and unit cost 2.50 the quantity becomes 4. A corrector that returns null
			// supplies no corrected value.
			return new Presentation.Check3<T?, decimal?, decimal?>().
				Operand1(quantityCol, (Presentation.EditLogic.ValidatorAndCorrector3<T?, decimal?, decimal?>.Corrector1)delegate (decimal? unit, decimal? total) {
					// A unit cost that is null or zero yields no quantity, because total divided
					// by unit would be undefined. A null total also yields null.
					if (unit.HasValue && !unit.IsZero() && total.HasValue)
						return Compute.Divide<T>(total, unit);
					else
						return null;
				}).
				Operand2(unitCostCol, (Presentation.EditLogic.ValidatorAndCorrector3<T?, decimal?, decimal?>.Corrector2)delegate (T? quantity, decimal? total) {
					// A null or zero quantity yields no unit cost, so a zero-quantity row never
					// causes a division by zero.
					if (quantity.HasValue && !quantity.IsZero() && total.HasValue)
						return Compute.Divide(total, quantity);
					else
						return null;
				}).
				Operand3(totalCostCol, (Presentation.EditLogic.ValidatorAndCorrector3<T?, decimal?, decimal?>.Corrector3)delegate (T? quantity, decimal? unit) {
					// Zero is accepted here because multiplication by zero is defined. Either
					// operand being null leaves the total without a computed value.
					if (quantity.HasValue && unit.HasValue)
						return Compute.Multiply(unit, quantity);
					else
						return null;
				});
		}
		/// <summary>
		/// Returns a validator that adjusts the remaining value when the net usage quantity changes.
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="originalCol"></param>
		/// <param name="usedCol"></param>
		/// <param name="remainingCol"></param>
		/// <returns></returns>
		public static Presentation.Check RemainingCalculator<T>(object originalCol, object usedCol, object remainingCol) where T : struct, IComparable<T> {
			// Only the remaining column has a corrector. Original and used are inputs only and are
			// never recalculated from the remaining value.
			return new Presentation.Check3<T?, T?, T?>().
				Operand1(originalCol).
				Operand2(usedCol).
				Operand3(remainingCol, (Presentation.EditLogic.ValidatorAndCorrector3<T?, T?, T?>.Corrector3)delegate (T? quantity, T? used) {
					// Nulls in either input are passed straight to Compute.Remaining, and its
					// result is cast back to the operand type T?.
					return (T?)Compute.Remaining(quantity, used);
				});
		}
		/// <summary>
		/// Return an object that maintains a total cost column from a quantity column and a unit cost column.
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="quantityCol"></param>
		/// <param name="unitCostCol"></param>
		/// <param name="totalCostCol"></param>
		/// <returns></returns>
		public static Presentation.Check TotalFromQuantityAndUnitCostCalculator<T>(object quantityCol, object unitCostCol, object totalCostCol) where T : struct {
			// Unlike QuantityUnitTotalTripleCalculator, this only derives the total. Quantity and
			// unit cost are never recalculated from it, and no division takes place. For example,
			// quantity 3 and unit cost 1.20 give a total of 3.60.
			return new Presentation.Check3<T?, decimal?, decimal?>().
				Operand1(quantityCol).
				Operand2(unitCostCol).
				Operand3(totalCostCol, (Presentation.EditLogic.ValidatorAndCorrector3<T?, decimal?, decimal?>.Corrector3)delegate (T? quantity, decimal? unit) {
					if (quantity.HasValue && unit.HasValue)
						return Compute.Multiply(unit, quantity);
					else
						return null;
				});
		}

		/// <summary>
		/// Return an object that maintains a total cost column from a quantity column and estimation status columns
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="quantityCol"></param>
		/// <param name="pricingQuantityCol"></param>
		/// <param name="pricingCostCol"></param>
		/// <param name="totalCostCol"></param>
		/// <returns></returns>
		/// <summary>
		/// The calculators for whole-number (item) quantities.
		/// </summary>
		public static Presentation.Check TotalFromQuantityAndPricingCalculator(object quantityCol, object pricingQuantityCol, object pricingCostCol, object totalCostCol) {
			return TotalFromQuantityAndPricingCalculator<long>(quantityCol, pricingQuantityCol, pricingCostCol, totalCostCol);
		}
		public static Presentation.Check UnitCostFromQuantityAndTotalCalculator(object quantityCol, object totalCostCol, object unitCostCol) {
			return UnitCostFromQuantityAndTotalCalculator<long>(quantityCol, totalCostCol, unitCostCol);
		}
		public static Presentation.Check TotalFromQuantityAndPricingCalculator<T>(object quantityCol, object pricingQuantityCol, object pricingCostCol, object totalCostCol) where T : struct, IComparable<T> {
			// The total is the only derived operand. Quantity, pricing quantity and pricing cost
			// are inputs, and all three are passed to the corrector, including any nulls.
			return new Presentation.Check4<T?, T?, decimal?, decimal?>().
				Operand1(quantityCol).
				Operand2(pricingQuantityCol).
				Operand3(pricingCostCol).
				Operand4(totalCostCol, (Presentation.EditLogic.ValidatorAndCorrector4<T?, T?, decimal?, decimal?>.Corrector4)delegate (T? quantity, T? pricingQuantity, decimal? pricingCost) {
					return Compute.TotalFromQuantityAndBasisCost<T>(quantity, pricingQuantity, pricingCost);
				});
		}
	}
}
