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
	}
}
