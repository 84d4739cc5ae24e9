using System;
using System.Collections.Generic;
using System.Reflection;

using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Permissions;
using Dalsavik.Libraries.RDLReports;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.XAF.UI;
using Dalsavik.Libraries.XAF.UI.Arranger;

namespace Dalsavik.Libraries.Presentation.MSWindows {
	public class ApplicationTblDefaultsUsingWindows : ApplicationTblDefaults {
		public ApplicationTblDefaultsUsingWindows(GroupedInterface<IApplicationInterfaceGroup> attachTo, ETbl defaultETbl, IRightGrantor permissionsManager, TableRightsGroup rights, DBI_Database rightsSchema, Right changeGlobalSettingsRight) :
			base(attachTo, defaultETbl, permissionsManager, rights, rightsSchema, changeGlobalSettingsRight) {
		}

		/// <summary>
		/// A collection of EditControls that are presently editing records for the user.
		/// </summary>
		internal static List<EditControl> activeEditors = new List<EditControl>()
		;

		/// <summary>
		/// Returns the form of an editor, other than the excepted one, that is editing any non-null
		/// ID; IDs and inTables are indexed together, so inTables needs at least IDs.Length
		/// entries. When several editors match, the last one in the list wins.
		/// </summary>
		public override IUIModifyingRecord FindRecordModifier(Object[] IDs, DBI_Table[] inTables, EditLogic exceptionEditor = null) {
			EditControl modifyingEditor = null;
			foreach (EditControl ec in activeEditors) {
				if (exceptionEditor != ec.EditorLogic) {
					// The break leaves only this inner loop, so the scan moves on to the remaining
					// editors.
					for (int i = IDs.Length; --i >= 0; ) {
						if (IDs[i] != null && ec.IsEditing(IDs[i], inTables[i])) {
							modifyingEditor = ec;
							break;
						}
					}
				}
			}
			// Yields null when the matching editor's containing form is not an EditForm.
			return modifyingEditor == null ? null : modifyingEditor.ContainingForm as EditForm;
		}
		/// <summary>
		/// Create a new AlreadyBeingEditedDisabler for the given Table/Schema
		/// </summary>
		/// <param name="schema">The DBI_Table to use in the search</param>
		/// <param name="exceptionEditor">The EditLogic for the editor (if any) that is sure to fail or alter its view if records from the schema ar modified</param>
		/// <returns>A new AlreadyBeingEditedDisabler</returns>
		public override AlreadyBeingEditedDisabler CreateAlreadyBeingEditedDisabler(DBI_Table schema, EditLogic exceptionEditor = null) {
			return new AlreadyBeingEditedDisablerImplementation(schema, exceptionEditor);
		}

		/// <summary>
		/// Implement the abstract method in ApplicationTblDefaults.
		/// </summary>
		public override void PerformMultiEdit(UIFactory uiFactory, XAFClient db, Tbl tbl, EdtMode mode, object[][] IDs, bool[] subsequentModeRestrictions, List<TblActionNode>[] initLists, UIForm owner, bool callModally, EditLogic.SavedEventHandler savedHandler) {
			EditControl ec = null;
			// Reuse applies only to a single record in a mode that does not create records;
			// otherwise a new editor always opens.
			if (IDs.Length == 1 && (mode == EdtMode.Edit || mode == EdtMode.View)) {
				// Try to find an existing editor
				DBI_Table[] inTables = new DBI_Table[tbl.RecordSetCount];
				// Each record set of the table is searched in the same schema.
				for (int i = tbl.RecordSetCount; --i >= 0; )
					inTables[i] = tbl.Schema;
				IUIModifyingRecord modifier = this.FindRecordModifier(IDs[0], inTables);
				if (modifier != null) {
					// An editor already holding this record is brought forward instead of opening
					// a second one on it.
					modifier.Activate();
					return;
				}
			}
			SettingsControl settingsControl = new SettingsControl(uiFactory, Strings.IFormat("Edit {0}", tbl.Identification.VisibilityIdentification), null,
				new CallDelegateCommand(KB.K("Select which fields and columns are displayed"), delegate() { EditFormCustomizationForm.RunFormCustomizationForm(uiFactory, tbl, false); })
			);
			try {
				ec = new EditControl(uiFactory, db, tbl, settingsControl.Root, mode, IDs, subsequentModeRestrictions, initLists);
			}
			catch (TargetInvocationException ex) {
				// Rethrows the constructor's real failure rather than the reflection wrapper; this
				// resets the inner exception's stack trace.
				throw ex.InnerException;
			}
			try {
				if (savedHandler != null) {
					// Removing first keeps the handler from being attached twice.
					ec.EditorLogic.RecordSaved -= savedHandler;
					ec.EditorLogic.RecordSaved += savedHandler;
				}
				EditForm form = new EditForm(ec, settingsControl);
				form.PositionNearOtherForm(owner);
				// Registration happens before the form is shown, so a modal editor is registered
				// while its dialog is open.
				if (!activeEditors.Contains(ec)) {
					activeEditors.Add(ec);
					// Disablers are refreshed whenever the set of active editors changes.
					AlreadyBeingEditedDisabler.ReEvaluateAfterEditorsChange();
				}
				if (callModally)
					form.ShowModal(owner);
				else
					form.ShowForm();
			}
			catch (Exception) {
				// A failure while building or showing the form unregisters the editor and tears it
				// down, so it is never left registered in activeEditors.
				if (activeEditors.Remove(ec))
					AlreadyBeingEditedDisabler.ReEvaluateAfterEditorsChange();
				ec.Teardown();
				throw;
			}
		}

		public override void ReevaluateModifyingDisablers(DBI_Table schema) {
			AlreadyBeingEditedDisabler.ReEvaluateAllForSchema(schema);
		}

		/// <summary>
		/// Implementation of our ApplicationTblDefaults.AlreadyBeingEditedDisabler
		/// </summary>
		private class AlreadyBeingEditedDisablerImplementation : AlreadyBeingEditedDisabler {
			public AlreadyBeingEditedDisablerImplementation(DBI_Table schema, EditLogic exceptionEditor)
				:base(schema, exceptionEditor) {
			}
			/// <summary>
			/// This function definition implements the AlreadyBeingEditedDisabler member class ReEvaluate.
			/// See its definition for details.
			/// </summary>
			protected override void ReEvaluate() {
				// With no Id, nothing is being edited, so the action stays enabled; the Id is
				// assumed to be a Guid.
				if (Id != null)
					foreach (EditControl ec in activeEditors)
						if (ec.EditorLogic != ExceptionEditor && ec.IsEditing((Guid)Id, Schema)) {
							Enabled = false;
							return;
						}
				Enabled = true;
			}
		}
	}
}
