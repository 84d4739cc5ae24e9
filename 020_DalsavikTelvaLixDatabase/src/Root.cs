using Dalsavik.Libraries.Permissions;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.TelvaLix.Database {
	/// <summary>
	/// The root of the TelvaLix rights tree. Rights.Table holds the table operation rights (Table.[table].[operation]);
	/// Rights.ViewCost holds one right per kind of cost (named by the tables' costrights);
	/// a user without it sees no costs of that kind.
	/// </summary>
	public static class Root {
		public class RightsRoot : NamedRightsGroup {
			public DBILibrary.TableRightsGroup Table;
			public ViewCostRights ViewCost;
		}
		/// <summary>
		/// The view-cost rights; a right asked for by name is made on first use.
		/// </summary>
		public class ViewCostRights : LookupRightsGroup<Right> {
			public readonly Right Chargeback;
			public ViewCostRights(RightsGroup owner, [Invariant] string groupName) : base(owner, groupName) {
				Chargeback = (Right)FindDirectChild("Chargeback");
			}
		}
		public static readonly RightsRoot Rights = new RightsRoot();
	}
}
