/*
 * Attaches cost-view permissions to a table's currency nodes and currency list columns. Nodes are
 * matched by the same test AddCostCol uses, and columns by a path whose referenced type is a
 * currency type. The subclass builds its permissions from the table schema's cost rights when
 * AssignToTbl runs, and a shared static instance exposes it.
 */
using System.Collections.Generic;
using System.Linq;
using Dalsavik.Libraries;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.Permissions;
using SAPermissionToView = Dalsavik.Libraries.Presentation.PermissionToView;
using ICtorArg = Dalsavik.Libraries.Presentation.TblLayoutNode.ICtorArg;
using Dalsavik.Libraries.DBILibrary;

namespace Dalsavik.Libraries.Presentation {
	/// <summary>
	/// Adds its attributes (permissions to view costs) to the currency nodes and currency list columns of the Tbl, as AddCostCol does in a container.
	/// </summary>
	public class AddCostTblLayoutNodeAttributesTbl : AddTblLayoutNodeAttributesTbl {
		public AddCostTblLayoutNodeAttributesTbl(params TblLayoutNode.ICtorArg[] attributes) : base(attributes) { }
		public override bool ShouldAdd(TblLayoutNode n) => new AddCostCol().ShouldAdd(n);
		/// <summary>
		/// Only path-based columns can match; a column of any other argument type is never given
		/// the attributes.
		/// </summary>
		public override bool ShouldAdd(BTbl.ListColumnArg c) => c is BTbl.PathListColumnArg p && p.Path.ReferencedType is Dalsavik.Libraries.TypeInfo.CurrencyTypeInfo;
	}
}
namespace Dalsavik.TelvaLix.Controls {
	public class AddSchemaCostTblLayoutNodeAttributesTbl : Dalsavik.Libraries.Presentation.AddCostTblLayoutNodeAttributesTbl {
		ICtorArg[] pAttributes;
		public override ICtorArg[] Attributes => pAttributes;

		/// <summary>
		/// The empty array goes to the base, but Attributes returns pAttributes, which stays null
		/// until AssignToTbl runs.
		/// </summary>
		public AddSchemaCostTblLayoutNodeAttributesTbl() : base(new ICtorArg[0]){ }
		public override void AssignToTbl(Tbl tbl) {
			base.AssignToTbl(tbl);
			// Each call rebuilds the attributes from this table's schema, replacing those of any
			// earlier table.
			pAttributes = PermissionAttributesFromSchema(tbl.Schema).ToArray();
		}
		public static IEnumerable<ICtorArg> PermissionAttributesFromSchema(DBI_Table schema) {
			// A null schema or a schema with no cost rights yields no attributes.
			if (schema == null || schema.CostRights.Count == 0)
				return new ICtorArg[0];
			var attrs = new List<SAPermissionToView>();
			foreach (string right in schema.CostRights) {
				// The explicit casts throw if ViewCost is not a RightsGroup or the child found is
				// not a Right.
				attrs.Add(new SAPermissionToView((Right)((RightsGroup)Database.Root.Rights.ViewCost).FindDirectChild(right)));
			}
			return attrs;
		}
	}
	public static class CommonTblAttrs {
		/// <summary>
		/// Every table using this attribute shares one instance, so it holds the attributes of
		/// whichever table was assigned last.
		/// </summary>
		public static Tbl.IAttr ViewCostsDefinedBySchema = new AddSchemaCostTblLayoutNodeAttributesTbl();
	}
}
