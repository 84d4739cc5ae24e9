/*
 * Defines static table layouts for work order screens, each built inside a delegate handed to
 * DelayedCreateTbl, plus two functions that combine a row's duration with an optional basis
 * duration. Each tree layout pairs a CompositeTbl over one schema table with a list of
 * CompositeView entries, one per kind of row it can show. The list columns declared in BTbl are
 * filled per view: a key object made in the delegate links each PerViewListColumn to the
 * PerViewColumnValue that every view supplies for it. Parent/child nesting comes from the
 * FilteredTreeStructuredTbl path and its tree-view table.
 */
using System;

using Dalsavik.Libraries;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.XAF.Database.Layout;
using Dalsavik.Libraries.XAF.UI;
using Dalsavik.TelvaLix.Database;
using static Dalsavik.TelvaLix.Database.dsMB;

namespace Dalsavik.TelvaLix.Controls {
	public partial class TIWorkOrder : TIGeneralMB3 {
		#region WorkOrderTemporaryStorageTreeView
		/// <summary>
		/// Everything below, including the column key, is created inside the delegate rather than
		/// directly in the field initializer, so each build gets its own key object.
		/// </summary>
		public static DelayedCreateTbl WorkOrderTemporaryStorageTreeView = new DelayedCreateTbl(delegate () {
			// This key ties the shared Code list column to each view's own value: postal address
			// code, temporary storage location code, unit, permanent storage or plain relative
			// location code, or item code, depending on the row type.
			object CodeColumnKey = GeneralKeyBuilder.I("WO temp storage Code column id");
			// The postal address, unit, permanent storage and plain relative location views are
			// ReadonlyView and ForceNotPrimary. The temporary storage and temporary item location
			// views instead use TIItem creators, and their PathAlias entries map this row's
			// WorkOrderID onto the target's work order path. The ContextualInit entries copy the
			// selected row's LocationID or ItemLocationID.LocationID into the new record's
			// containing location.
			return new CompositeTbl(
				Schema.T.WorkOrderTemporaryStorage,
				TId.WorkOrderTemporaryStorage,
				new Tbl.IAttr[] {
					xyzzy.ItemResourcesGroup,
					new BTbl(
						BTbl.PerViewListColumn(TIGeneralMB3.CommonCodeColumnKey, CodeColumnKey),
						BTbl.ListColumn(Path.T.WorkOrderTemporaryStorage.F.ItemLocationID.F.ActualItemLocationID.F.OnHand),
						BTbl.ListColumn(Path.T.WorkOrderTemporaryStorage.F.ItemLocationID.F.ActualItemLocationID.F.Available)
					),
					new FilteredTreeStructuredTbl(Path.T.WorkOrderTemporaryStorage.F.ParentID, Schema.T.WorkOrderTemporaryStorageTreeView, 4, 4, true),
				},
				Path.T.WorkOrderTemporaryStorage.F.TableEnum,
				new CompositeView(Path.T.WorkOrderTemporaryStorage.F.LocationID.F.PostalAddressID,
					TIGeneralMB3.ReadonlyView,
					CompositeView.ForceNotPrimary(),
					BTbl.PerViewColumnValue(CodeColumnKey, Path.T.PostalAddress.F.Code)),
				new CompositeView(TIItem.AllTemporaryStorageTblCreator, Path.T.WorkOrderTemporaryStorage.F.LocationID.F.TemporaryStorageID,
					BTbl.PerViewColumnValue(CodeColumnKey, Path.T.TemporaryStorage.F.LocationID.F.Code),
					CompositeView.PathAlias(Path.T.WorkOrderTemporaryStorage.F.WorkOrderID, Path.T.TemporaryStorage.F.WorkOrderID),
					CompositeView.ContextualInit(new int[] { 3, 4, 2, 0 },
					new CompositeView.Init[] {
						new CompositeView.Init(Path.T.TemporaryStorage.F.ContainingLocationID, Path.T.WorkOrderTemporaryStorage.F.LocationID)
					}),
					CompositeView.ContextualInit(new int[] { 6 },
					new CompositeView.Init[] {
						new CompositeView.Init(Path.T.TemporaryStorage.F.ContainingLocationID, Path.T.WorkOrderTemporaryStorage.F.ItemLocationID.F.LocationID)
					})
				),
				new CompositeView(Path.T.WorkOrderTemporaryStorage.F.LocationID.F.RelativeLocationID.F.UnitID,
					TIGeneralMB3.ReadonlyView,
					CompositeView.ForceNotPrimary(),
					BTbl.PerViewColumnValue(CodeColumnKey, Path.T.Unit.F.RelativeLocationID.F.Code)),
				new CompositeView(Path.T.WorkOrderTemporaryStorage.F.LocationID.F.RelativeLocationID.F.PermanentStorageID,
					TIGeneralMB3.ReadonlyView,
					CompositeView.ForceNotPrimary(),
					BTbl.PerViewColumnValue(CodeColumnKey, Path.T.PermanentStorage.F.RelativeLocationID.F.Code)),
				new CompositeView(Path.T.WorkOrderTemporaryStorage.F.LocationID.F.RelativeLocationID.F.PlainRelativeLocationID,
					TIGeneralMB3.ReadonlyView,
					CompositeView.ForceNotPrimary(),
					BTbl.PerViewColumnValue(CodeColumnKey, Path.T.PlainRelativeLocation.F.RelativeLocationID.F.Code)),
				null,
				new CompositeView(TIItem.AllTemporaryItemLocationTblCreator, Path.T.WorkOrderTemporaryStorage.F.ItemLocationID.F.ActualItemLocationID.F.TemporaryItemLocationID,
					BTbl.PerViewColumnValue(CodeColumnKey, Path.T.TemporaryItemLocation.F.ActualItemLocationID.F.ItemLocationID.F.ItemID.F.Code),
					CompositeView.PathAlias(Path.T.WorkOrderTemporaryStorage.F.WorkOrderID, Path.T.TemporaryItemLocation.F.ActualItemLocationID.F.ItemLocationID.F.LocationID.F.TemporaryStorageID.F.WorkOrderID),
					CompositeView.PathAlias(Path.T.WorkOrderTemporaryStorage.F.WorkOrderID, Path.T.TemporaryItemLocation.F.WorkOrderID),
					TIGeneralMB3.NoContextFreeNew,
					CompositeView.ContextualInit(6,
					new CompositeView.Init[] {
						new CompositeView.Init(Path.T.TemporaryItemLocation.F.ActualItemLocationID.F.ItemLocationID.F.LocationID, Path.T.WorkOrderTemporaryStorage.F.ItemLocationID.F.LocationID)
					}),
					CompositeView.ContextualInit(1,
					new CompositeView.Init[] {
						new CompositeView.Init(Path.T.TemporaryItemLocation.F.ActualItemLocationID.F.ItemLocationID.F.LocationID, Path.T.WorkOrderTemporaryStorage.F.LocationID)
					})
				),
				CompositeView.ExtraNewVerb(TIGeneralMB3.FindDelayedEditTbl(Schema.T.DemandItem),
					TIGeneralMB3.NoContextFreeNew,
					CompositeView.ContextualInit(6,
					new CompositeView.Init[] {
						new CompositeView.Init(Path.T.DemandItem.F.ItemLocationID, Path.T.WorkOrderTemporaryStorage.F.ItemLocationID),
						new CompositeView.Init(new PathOrFilterTarget(Path.T.DemandItem.F.DemandID.F.WorkOrderID), Path.T.WorkOrderTemporaryStorage.F.WorkOrderID)
					}))
			);
		});
		#endregion WorkOrderTemporaryStorageTreeView
		#region Durations
		/// <summary>
		/// A missing basis counts as zero, so 2h with null gives 2h, and 2h with 3h gives 5h.
		/// </summary>
		public static readonly Func<TimeSpan, TimeSpan?, TimeSpan> SumDurations = delegate (TimeSpan thisDuration, TimeSpan? basisDuration) {
			return thisDuration + (basisDuration ?? TimeSpan.Zero);
		};
		/// <summary>
		/// Returns the larger of the two values, with a null basis yielding thisDuration. Ties
		/// return the basis: 2h against 3h gives 3h, 4h against 3h gives 4h, and 3h against 3h
		/// gives the basis 3h.
		/// </summary>
		public static readonly Func<TimeSpan, TimeSpan?, TimeSpan> LongerDuration = delegate (TimeSpan thisDuration, TimeSpan? basisDuration) {
			// The test is "not greater" rather than "less", so equal values take this branch.
			if (basisDuration.HasValue && !(thisDuration > basisDuration.Value))
				return basisDuration.Value;
			return thisDuration;
		};
		#endregion Durations
		#region TaskBrowserTbl
		/// <summary>
		/// Passes true for both TaskBrowserTbl arguments, with construction deferred to the
		/// DelayedCreateTbl wrapper.
		/// </summary>
		public static DelayedCreateTbl TaskBrowseTblCreator = new DelayedCreateTbl(delegate () {
			return TIWorkOrder.TaskBrowserTbl(true, true);
		});
		#endregion TaskBrowserTbl
		/// <summary>
		/// Tree of a work order template's items, nested under the item reached through each demand
		/// item template's ItemLocationID.
		/// </summary>
		private static DelayedCreateTbl WorkOrderTemplateItemsTreeView = new DelayedCreateTbl(delegate () {
			// This key lets the demand item template view put its Quantity into the column
			// registered under DemandedColumnKey. The item view supplies no value for it.
			object QuantityColumnKey = GeneralKeyBuilder.I("WorkOrderTemplateResourceDemandQuantityId");
			// This key fills the common Code column with Item.Code for item rows and with the
			// location code for demand item template rows.
			object ItemCodeColumnKey = GeneralKeyBuilder.I("WorkOrderTemplateItemCodeId");
			// Both views use RecognizeByValidEditLinkage. A new demand item template created in
			// context gets its ItemLocationID copied from the selected row's
			// DemandItemTemplate.ItemLocationID.
			return new CompositeTbl(Schema.T.WorkOrderTemplateItems, TId.TaskItem,
				new Tbl.IAttr[] {
					xyzzy.SchedulingAndItemResourcesGroup,
					new BTbl(
						BTbl.PerViewListColumn(TIGeneralMB3.CommonCodeColumnKey, ItemCodeColumnKey),
						BTbl.PerViewListColumn(TIWorkOrder.DemandedColumnKey, QuantityColumnKey)
					),
					new FilteredTreeStructuredTbl(Path.T.WorkOrderTemplateItems.F.DemandTemplateID.F.DemandItemTemplateID.F.ItemLocationID.F.ItemID,
						Schema.T.WorkOrderTemplateItemsTreeView, 2, 2, true)
				},
				Path.T.WorkOrderTemplateItems.F.TableEnum,
				new CompositeView(Path.T.WorkOrderTemplateItems.F.ItemID,
					BTbl.PerViewColumnValue(ItemCodeColumnKey, Path.T.Item.F.Code),
					CompositeView.RecognizeByValidEditLinkage(),
					CompositeView.ForceNotPrimary(),
					TIGeneralMB3.ReadonlyView),
				new CompositeView(Path.T.WorkOrderTemplateItems.F.DemandTemplateID.F.DemandItemTemplateID,
					BTbl.PerViewColumnValue(ItemCodeColumnKey, Path.T.DemandItemTemplate.F.ItemLocationID.F.LocationID.F.Code),
					BTbl.PerViewColumnValue(QuantityColumnKey, Path.T.DemandItemTemplate.F.Quantity),
					CompositeView.ContextualInit(1,
					new CompositeView.Init[] {
						new CompositeView.Init(Path.T.DemandItemTemplate.F.ItemLocationID, Path.T.WorkOrderTemplateItems.F.DemandTemplateID.F.DemandItemTemplateID.F.ItemLocationID)
					}),
					CompositeView.RecognizeByValidEditLinkage()
				)
			);
		});
	}
}
