using Dalsavik.Libraries.Presentation;
using Dalsavik.TelvaLix.Database;

namespace Dalsavik.TelvaLix.Controls {
	public partial class TIItem : TIGeneralMB3 {
		/// <summary>
		/// The work orders' temporary storage, by its location's code, with the location it is in and its work order.
		/// </summary>
		public static readonly DelayedCreateTbl AllTemporaryStorageTblCreator = new DelayedCreateTbl(delegate () {
			var T = dsMB.Path.T.TemporaryStorage.F;
			return new Tbl(dsMB.Schema.T.TemporaryStorage, TId.TemporaryStorage, new Tbl.IAttr[] { xyzzy.InventoryGroup, new BTbl(BTbl.ListColumn(T.LocationID.F.Code), BTbl.ListColumn(T.WorkOrderID.F.Number)), new ETbl() },
				new TblLayoutNodeArray(TblColumnNode.New(T.WorkOrderID, DCol.Normal, ECol.Normal), TblColumnNode.New(T.ContainingLocationID, DCol.Normal, ECol.Normal),
					TblColumnNode.New(T.LocationID.F.Code, DCol.Normal), TblColumnNode.New(T.LocationID.F.Desc, DCol.Normal, ECol.Normal), TblColumnNode.New(T.LocationID.F.Comment, DCol.Normal, ECol.Normal)));
		});
		/// <summary>
		/// The items assigned to the work orders' temporary storage, by item and storage. A new one is coded as its item in its storage
		/// and holds nothing yet, in the cost center its work order's expense model holds non-stock items in.
		/// </summary>
		public static readonly DelayedCreateTbl AllTemporaryItemLocationTblCreator = new DelayedCreateTbl(delegate () {
			var I = dsMB.Path.T.TemporaryItemLocation.F.ActualItemLocationID.F.ItemLocationID.F;
			var A = dsMB.Path.T.TemporaryItemLocation.F.ActualItemLocationID.F;
			return new Tbl(dsMB.Schema.T.TemporaryItemLocation, TId.TemporaryItemLocation, new Tbl.IAttr[] { xyzzy.InventoryGroup, new BTbl(BTbl.ListColumn(I.ItemID.F.Code), BTbl.ListColumn(I.LocationID.F.Code)), new ETbl() },
				new TblLayoutNodeArray(TblColumnNode.New(dsMB.Path.T.TemporaryItemLocation.F.WorkOrderID, DCol.Normal, ECol.Normal), TblColumnNode.New(I.ItemID, DCol.Normal, ECol.Normal),
					TblColumnNode.New(I.LocationID, DCol.Normal, ECol.Normal)),
				Init.ContinuousNew(I.Code, new EditorCalculatedInitValue(I.Code.ReferencedColumn.EffectiveType, v => v[0] + " in " + v[1], new EditorPathValue(I.ItemID.F.Code), new EditorPathValue(I.LocationID.F.Code))),
				Init.ContinuousNew(A.CostCenterID, new EditorPathValue(dsMB.Path.T.TemporaryItemLocation.F.WorkOrderID.F.WorkOrderExpenseModelID.F.NonStockItemHoldingCostCenterID)),
				Init.OnLoadNew(A.OnHand, new ConstantValue(0L)), Init.OnLoadNew(A.TotalCost, new ConstantValue(0m)));
		});
		/// <summary>
		/// A storeroom's assignment of an item (its permanent item location) and what it holds, viewed only: a storeroom demand's View Storage
		/// Assignment in a work order's item list (TIWorkOrder.MakeTbl) opens it.
		/// </summary>
		public static readonly DelayedCreateTbl PermanentItemLocationTblCreator = new DelayedCreateTbl(delegate () {
			var A = dsMB.Path.T.PermanentItemLocation.F.ActualItemLocationID.F;
			return new Tbl(dsMB.Schema.T.PermanentItemLocation, TId.StorageAssignment, new Tbl.IAttr[] { xyzzy.InventoryGroup, new ETbl(ETbl.EditorDefaultAccess(false), ETbl.EditorAccess(true, EdtMode.View)) },
				new TblLayoutNodeArray(TblColumnNode.New(A.ItemLocationID.F.Code, DCol.Normal, ECol.Normal), TblColumnNode.New(A.ItemLocationID.F.ItemID.F.Code, DCol.Normal, ECol.Normal),
					TblColumnNode.New(A.ItemLocationID.F.LocationID.F.Code, DCol.Normal, ECol.Normal), TblColumnNode.New(A.OnHand, DCol.Normal, ECol.Normal), TblColumnNode.New(A.TotalCost, DCol.Normal, ECol.Normal)));
		});
		/// <summary>
		/// The items, by code: the item rows of a work order's item list (TIWorkOrder.MakeTbl) are of its view (shown only to give context, so not opened).
		/// </summary>
		public static readonly DelayedCreateTbl ItemTblCreator = new DelayedCreateTbl(delegate () {
			var I = dsMB.Path.T.Item.F;
			return new Tbl(dsMB.Schema.T.Item, TId.Item, new Tbl.IAttr[] { xyzzy.InventoryGroup, new BTbl(BTbl.ListColumn(I.Code), BTbl.ListColumn(I.Desc)), new ETbl() },
				new TblLayoutNodeArray(TblColumnNode.New(I.Code, DCol.Normal, ECol.Normal), TblColumnNode.New(I.Desc, DCol.Normal, ECol.Normal), TblColumnNode.New(I.Comment, DCol.Normal, ECol.Normal)));
		});
		/// <summary>
		/// The storage assignments (an item in a storeroom or temporary storage), by code, with their item and location.
		/// </summary>
		public static readonly DelayedCreateTbl ItemLocationPickerTblCreator = new DelayedCreateTbl(delegate () {
			var I = dsMB.Path.T.ItemLocation.F;
			return new Tbl(dsMB.Schema.T.ItemLocation, TId.StorageAssignment, new Tbl.IAttr[] { xyzzy.InventoryGroup, new BTbl(BTbl.ListColumn(I.Code), BTbl.ListColumn(I.ItemID.F.Code), BTbl.ListColumn(I.LocationID.F.Code)) },
				new TblLayoutNodeArray(TblColumnNode.New(I.Code, DCol.Normal), TblColumnNode.New(I.ItemID.F.Code, DCol.Normal), TblColumnNode.New(I.LocationID.F.Code, DCol.Normal)));
		});
	}
}
