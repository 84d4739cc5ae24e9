using Dalsavik.Libraries.Translation;
namespace Dalsavik.Libraries.Presentation.MSWindows {
	/// <summary>
	/// Add a reference to a Report Table to the regular MenuDef structure.
	/// </summary>
	public class ReportMenuDef : MenuDef {
		/// <summary>
		/// References the Print Report Table.
		/// </summary>
		public readonly Tbl Tbl;
		/// <summary>
		/// Tbl may be null; the key and submenus pass straight to MenuDef.
		/// </summary>
		public ReportMenuDef(Key nKey, Tbl tbl, params MenuDef[] sub)
			: base(nKey, sub) {
			Tbl = tbl;
		}
	} // class ReportMenuDef
} // namespace
