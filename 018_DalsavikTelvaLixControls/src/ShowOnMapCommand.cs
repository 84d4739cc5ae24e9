using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.GIS;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.XAF.UI;
using Dalsavik.TelvaLix.Database;

namespace Dalsavik.TelvaLix.Controls {
	/// <summary>
	/// Shows the postal address an editor holds on a map: at its location's GIS point when it has one, else by its address.
	/// </summary>
	public class ShowOnMapCommand : CallDelegateCommand {
		public ShowOnMapCommand(EditLogic editorLogic)
			: base(KB.K("Show this address on a map"), delegate() {
				T V<T>(DBI_Path p) => (T)p.ReferencedColumn.EffectiveType.GenericAsNativeType(editorLogic.RecordManager.GetPathSource(p, 0).GetValue(), typeof(T));
				var a = dsMB.Path.T.PostalAddress.F;
				new GISMap(V<string>(a.Code), V<GeoGeography>(a.LocationID.F.GISLocation), null, V<string>(a.Address1), V<string>(a.Address2), V<string>(a.City), V<string>(a.Territory), V<string>(a.Country), V<string>(a.PostalCode)).Show();
			}) {
		}
	}
}
