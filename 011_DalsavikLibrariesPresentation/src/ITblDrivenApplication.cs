using System.Collections.Generic;
using Dalsavik.Libraries.XAF.UI;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.Permissions;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.TypeInfo;

namespace Dalsavik.Libraries.Presentation {
	public interface ITblDrivenApplication : IApplicationInterfaceGroup {
		/// <summary>
		/// The ivar that corresponds to the permissions method returns the server-based table protections for the given tables. If there
		/// are no access restrictions on the table, this returns null. Other schemas are allowed, but need to also implement this query.
		/// </summary>
		IRightGrantor PermissionsManager { get; }
		/// <summary>
		/// Rights that apply to the tables of TableRightsDatabaseSchema.
		/// </summary>
		TableRightsGroup TableRights { get; }
		DBI_Database TableRightsDatabaseSchema { get; }
		ETbl DefaultETbl { get; }

		Right ChangeGlobalSettingsRight { get; }



		/// <summary>
		/// IDs are indexed by row and then column. subsequentModeRestrictions and initLists run
		/// parallel to the rows.
		/// </summary>
		void PerformMultiEdit(UIFactory uiFactory, XAFClient db, Tbl tbl, EdtMode mode, object[/*rowindex*/][/*columnindex*/] IDs, bool[] subsequentModeRestrictions, System.Collections.Generic.List<TblActionNode>[] initLists, UIForm owner, bool callModally, EditLogic.SavedEventHandler savedHandler);

		/// <summary>
		/// Returns the editor already modifying the given record, ignoring exceptionEditor.
		/// </summary>
		IUIModifyingRecord FindRecordModifier(object[] IDs, DBI_Table[] inTables, EditLogic exceptionEditor = null);
		/// <summary>
		/// Essential that this be an instance used continously for all such queries
		/// so the readonlyindicators are actually effective.
		/// </summary>
		/// <param name="schema"></param>
		/// <param name="exceptionEditor"></param>
		/// <returns></returns>
		ApplicationTblDefaults.AlreadyBeingEditedDisabler CreateAlreadyBeingEditedDisabler(DBI_Table schema, EditLogic exceptionEditor = null);
		/// <summary>
		/// Given the (new) schema of a Tbl being edited in a lock resource edit form or subeditor, pass the
		/// new schema to indicate that the Tbl has changed; this forces re-evaluation of the disabled state of
		/// AlreadyBeingEditedDisabler instances created from the Tbl's schema. The changed schema must match
		/// the original schema exactly but may have undergone a change in the modes and restrictions.
		/// </summary>
		/// <param name="schema"></param>
		void ReevaluateModifyingDisablers(DBI_Table schema);
	}

	public interface IUIModifyingRecord {
		/// <summary>
		/// Brings the editor that holds the record to the front.
		/// </summary>
		void Activate();
	}
}
