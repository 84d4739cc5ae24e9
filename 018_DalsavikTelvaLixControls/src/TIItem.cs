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
	}
}
