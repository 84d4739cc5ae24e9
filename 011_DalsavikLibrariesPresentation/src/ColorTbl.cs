using System.Drawing;

namespace Dalsavik.Libraries.Presentation {
	/// <summary>
	/// <para>ColorTbl implements IAttr and is used to tag a Tbl with a Color that will be used when linking/spanning records in said table.</para>
	/// </summary>
	public class ColorTbl : Tbl.IAttr {
		/// <summary>
		/// Creates a ColorTbl with colour c
		/// </summary>
		/// <param name="c"></param>
		public ColorTbl(Color c) {
			// A System.Drawing.Color is a value type, so the stored colour cannot be changed
			// through the caller's variable afterwards.
			pColor = c;
		}
		/// <summary>
		/// Returns the colour set in the constructor
		/// </summary>
		public Color Color { get { return pColor; } }

		/// <summary>
		/// Returns the ColorTbl of the Tbl passed in.
		/// </summary>
		/// <param name="t"></param>
		/// <returns></returns>
		public static ColorTbl Find(Tbl t) {
			// Returns whichever ColorTbl the table carries; each table is expected to have at most
			// one.
			return t.GetAttr<ColorTbl>();
		}

		#region IAttr Members

		/// <summary>
		/// Do Nothing.  This is just to prevent unintentionally adding to multiple Tbls. Since the current requirement is that each Tbl can have only one ColorTbl layer.
		/// </summary>
		/// <param name="tbl"></param>
		public void AssignToTbl(Tbl tbl) { }
		#endregion
		private Color pColor;
	}
}
