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
		/// The items assigned to the work orders' temporary storage, by item and storage.
		/// </summary>
		public static readonly DelayedCreateTbl AllTemporaryItemLocationTblCreator = new DelayedCreateTbl(delegate () {
			var I = dsMB.Path.T.TemporaryItemLocation.F.ActualItemLocationID.F.ItemLocationID.F;
			return new Tbl(dsMB.Schema.T.TemporaryItemLocation, TId.TemporaryItemLocation, new Tbl.IAttr[] { xyzzy.InventoryGroup, new BTbl(BTbl.ListColumn(I.ItemID.F.Code), BTbl.ListColumn(I.LocationID.F.Code)), new ETbl() },
				new TblLayoutNodeArray(TblColumnNode.New(dsMB.Path.T.TemporaryItemLocation.F.WorkOrderID, DCol.Normal, ECol.Normal), TblColumnNode.New(I.ItemID, DCol.Normal, ECol.Normal),
					TblColumnNode.New(I.LocationID, DCol.Normal, ECol.Normal)));
		});
		/// <summary>
		/// The items, by code: the item rows of a work order's item list (TIWorkOrder.MakeTbl) open it.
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
