using System;

using Dalsavik.Libraries.Permissions;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.DBILibrary {
	/// <summary>
	/// This Rights group defines each of the standard operations a user can perform on a table
	/// </summary>
	public class TableOperationRightsGroup : NamedRightsGroup {
		/// <summary>
		/// Report is an alias of View, so switching on Report returns the View right.
		/// </summary>
		public enum TableOperation {
			View,
			Edit,
			Create,
			Delete,
			EditDefault,
			Browse,
			Report = View,
			Modify = Edit,
		}

		public Right View;
		public Right Edit;
		public Right Create;
		public Right Delete;
		public Right EditDefault;
		public Right Browse;

		public TableOperationRightsGroup(RightsGroup owner, [Invariant]string groupName)
			: base(owner, groupName) {
		}

		public Right GetTableOperationRight(TableOperation op) {
			switch (op) {
			case TableOperation.View:
				return View;
			case TableOperation.Edit:
				return Edit;
			case TableOperation.Create:
				return Create;
			case TableOperation.Delete:
				return Delete;
			case TableOperation.EditDefault:
				return EditDefault;
			case TableOperation.Browse:
				return Browse;
			default:
				// Reached only for values outside the declared enum members.
				throw new ArgumentOutOfRangeException();
			}
		}
	}

	/// <summary>
	/// This rights group is used to test specific permissions on tables.
	/// The groups are organized around each table, which
	/// correspond to table-level operations that can be permitted. 
	/// </summary>
	public class TableRightsGroup : LookupRightsGroup<TableOperationRightsGroup> {
		public TableRightsGroup(RightsGroup owner, [Invariant]string groupName)
			: base(owner, groupName) {
		}
	}
}
