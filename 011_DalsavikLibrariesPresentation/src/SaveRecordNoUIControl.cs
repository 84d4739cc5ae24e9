/*
 * Edits and saves records without a visible form: the constructor builds an EditLogic bound to
 * this object, sets up its controls and ends setup, after which Save asks that logic to save every
 * record. Hidden fields get layout info that reports no UI and uses the NoWrapper validation type,
 * and each readonly request gets a new enabler sink.
 */
using System;
using System.Collections.Generic;

using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.XAF.UI;

namespace Dalsavik.Libraries.Presentation {
	public class SaveRecordNoUIControl : NoUICommonControl, IEditUI {
		public SaveRecordNoUIControl(Dalsavik.Libraries.DBAccess.XAFClient db, Tbl tbl, EdtMode initialEditMode, object[][] initRowIDs, bool[] subsequentModeRestrictions, ICommonUI uiProxyTo, List<TblActionNode>[] initLists) : base(uiProxyTo) {
			LogicObject = EditLogic.Create(this, db, tbl, null, initialEditMode, initRowIDs, subsequentModeRestrictions, initLists);
			EditorLogic.SetupControls();
			EditorLogic.EndSetup();
		}
		/// <summary>
		/// Casts the LogicObject set in the constructor, so it yields the EditLogic made by
		/// EditLogic.Create.
		/// </summary>
		public EditLogic EditorLogic => (EditLogic)LogicObject;
		public void MarkControlWarnings(Exception ex) {
		}
		/// <summary>
		/// Saves all records before the close action.
		/// </summary>
		public void Save() {
			EditorLogic.SaveAllBeforeCloseAction();
		}
		public void SetInitialFocus() {
		}
		public void Print() {
			throw new NotImplementedException();
		}
		public void PrintNow() {
			throw new NotImplementedException();
		}
		public bool CloseEditor() {
			throw new NotImplementedException();
		}
		sealed class EditControlInfo : EditLogic.TblLayoutNodeInfo {
			public EditControlInfo(TblLeafNode node) : base(node) {
			}
			public override bool HasUI => false;
			public override ECol.ValidationTypes ValidationType => ECol.ValidationTypes.NoWrapper;
		}
		/// <summary>
		/// Attaches the given dummy control to the hidden leaf node's info as its UncheckedControl.
		/// </summary>
		public override CommonLogicBase.TblLayoutNodeInfoBase CreateInfoForHiddenControl(TblLeafNode leafNode, IBasicDataControl dummyControl) {
			return new EditControlInfo(leafNode) {
				UncheckedControl = dummyControl,
			};
		}
		public DataFlow.Sink GetControlReadonlySink(object id, Translation.Key readonlyMessage) {
			return new DataFlow.ControlReadonlyEnablerSink(readonlyMessage, false);
		}
		public void ProcessDelayedControlNotifications() {
		}
	}
}
