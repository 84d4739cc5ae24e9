using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Presentation;
using Dalsavik.TelvaLix.Database;

namespace Dalsavik.TelvaLix.Controls {
	public partial class TILocations : TIGeneralMB3 {
		/// <summary>
		/// The locations items can be kept at (permanent storage, work order and task temporary storage), by code, as a picker.
		/// </summary>
		public static readonly DelayedCreateTbl AllStorageBrowseTblCreator = new DelayedCreateTbl(delegate () {
			var L = dsMB.Path.T.Location.F;
			return new Tbl(dsMB.Schema.T.Location, TId.Storeroom, new Tbl.IAttr[] {
					xyzzy.ItemsGroup,
					new BTbl(BTbl.ListColumn(L.Code), BTbl.ListColumn(L.Desc),
						BTbl.ExpressionFilter(new SqlExpression(L.RelativeLocationID.F.PermanentStorageID).IsNotNull()
							.Or(new SqlExpression(L.TemporaryStorageID).IsNotNull()).Or(new SqlExpression(L.TemplateTemporaryStorageID).IsNotNull())))
				},
				new TblLayoutNodeArray(TblColumnNode.New(L.Code, DCol.Normal), TblColumnNode.New(L.Desc, DCol.Normal), TblColumnNode.New(L.Comment, DCol.Normal)));
		});
		/// <summary>
		/// Every location (postal addresses, sub locations, units, storerooms, temporary storage) not deleted, by code: the browser a location link picks from.
		/// </summary>
		public static readonly DelayedCreateTbl AllLocationBrowseTblCreator = new DelayedCreateTbl(delegate () {
			var L = dsMB.Path.T.Location.F;
			return new Tbl(dsMB.Schema.T.Location, TId.Location, new Tbl.IAttr[] { xyzzy.LocationGroup, new BTbl(BTbl.ListColumn(L.Code), BTbl.ListColumn(L.Desc),
					BTbl.ExpressionFilter(new SqlExpression(L.PostalAddressID.F.Hidden).IsNull().And(new SqlExpression(L.RelativeLocationID.F.Hidden).IsNull()))) },
				new TblLayoutNodeArray(TblColumnNode.New(L.Code, DCol.Normal), TblColumnNode.New(L.Desc, DCol.Normal), TblColumnNode.New(L.Comment, DCol.Normal)));
		});
		/// <summary>
		/// The units, by code, with their location's description.
		/// </summary>
		public static readonly DelayedCreateTbl UnitBrowseTblCreator = new DelayedCreateTbl(delegate () {
			var R = dsMB.Path.T.Unit.F.RelativeLocationID.F;
			return new Tbl(dsMB.Schema.T.Unit, TId.Unit, new Tbl.IAttr[] { xyzzy.UnitsDependentGroup, new BTbl(BTbl.ListColumn(R.Code), BTbl.ListColumn(R.LocationID.F.Desc)) },
				new TblLayoutNodeArray(TblColumnNode.New(R.Code, DCol.Normal), TblColumnNode.New(R.LocationID.F.Desc, DCol.Normal), TblColumnNode.New(R.ContainingLocationID.F.Code, DCol.Normal)));
		});
		/// <summary>
		/// The storerooms (permanent storage), by code, with their location's description.
		/// </summary>
		public static readonly DelayedCreateTbl PermanentStorageBrowseTblCreator = new DelayedCreateTbl(delegate () {
			var R = dsMB.Path.T.PermanentStorage.F.RelativeLocationID.F;
			return new Tbl(dsMB.Schema.T.PermanentStorage, TId.Storeroom, new Tbl.IAttr[] { xyzzy.StoreroomGroup, new BTbl(BTbl.ListColumn(R.Code), BTbl.ListColumn(R.LocationID.F.Desc)) },
				new TblLayoutNodeArray(TblColumnNode.New(R.Code, DCol.Normal), TblColumnNode.New(R.LocationID.F.Desc, DCol.Normal), TblColumnNode.New(R.ContainingLocationID.F.Code, DCol.Normal)));
		});
		/// <summary>
		/// The active work orders' temporary storage and the items assigned to it.
		/// </summary>
		public static readonly DelayedCreateTbl ActiveTemporaryStorageWithItemAssignmentsBrowseTblCreator = new DelayedCreateTbl(delegate () {
			var A = dsMB.Path.T.ActiveTemporaryStorageWithItemAssignments.F;
			return new Tbl(dsMB.Schema.T.ActiveTemporaryStorageWithItemAssignments, TId.TemporaryStorageAndItem, new Tbl.IAttr[] { xyzzy.InventoryGroup, new BTbl(BTbl.ListColumn(A.LocationID.F.Code), BTbl.ListColumn(A.ItemLocationID.F.Code)) },
				new TblLayoutNodeArray(TblColumnNode.New(A.LocationID.F.Code, DCol.Normal), TblColumnNode.New(A.ItemLocationID.F.Code, DCol.Normal), TblColumnNode.New(A.ContainingLocationID.F.Code, DCol.Normal)));
		});
	}
}
