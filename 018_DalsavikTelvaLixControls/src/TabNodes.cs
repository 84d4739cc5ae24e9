using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Presentation;

namespace Dalsavik.TelvaLix.Controls {
	/// <summary>
	/// The Details tab of a record's editor and browser panel.
	/// </summary>
	public static class DetailsTabNode {
		public static TblTabNode New(params TblLayoutNode[] columns) {
			return TblTabNode.New(KB.K("Details"), KB.K("Display the details of this record"), new TblLayoutNode.ICtorArg[] { DCol.Normal, ECol.Normal }, columns);
		}
	}
	/// <summary>
	/// A tab named by a table, holding a browsette of that table's records that refer to the record of the containing table.
	/// </summary>
	public static class BrowsetteTabNode {
		public static TblTabNode New(Tbl.TblIdentification tabIdentification, Tbl.TblIdentification containingIdentification, params TblLayoutNode[] columns) {
			return TblTabNode.New(tabIdentification.TranslationKey, containingIdentification.Compose(KB.K("Display the records that refer to this")), new TblLayoutNode.ICtorArg[] { DCol.Normal, ECol.Normal }, columns);
		}
	}
	/// <summary>
	/// Shorthands for a path's list column and layout node.
	/// </summary>
	public static class PathNodeExtensions {
		public static BTbl.ICtorArg ListColumn(this DBI_Path path, params BTbl.ListColumnArg.IAttr[] attrs) {
			return BTbl.ListColumn(path, attrs);
		}
		public static BTbl.ICtorArg ListColumn(this DBI_Path path, BTbl.ListColumnArg.Contexts context, params BTbl.ListColumnArg.IAttr[] attrs) {
			return BTbl.ListColumn(path, context, attrs);
		}
		public static TblColumnNode New(this DBI_Path path, params TblLayoutNode.ICtorArg[] attrs) {
			return TblColumnNode.New(path, attrs);
		}
	}
}
