/*
 * Provides a form-customization panel whose buttons save or reload leaf-node visibility through a
 * CommonFormCustomizationLogic. Apply and Apply && Close are gated by the logic's
 * NothingToApplyDisabler. A drop-down offers Close, gated by YouHaveChangesToApplyDisabler, and
 * Cancel, which reloads the stored visibility. OnControlClosing offers to save pending changes,
 * and the close stops when the user cancels or the save throws. No browsettes are created, and
 * control sources are read directly from the registered layout-node infos.
 */
using System;
using Dalsavik.Libraries;
using Dalsavik.Libraries.XAF.UI;
using DBILibrary = Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Presentation.CommonUI;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.Presentation.MSWindows {
	public abstract class CommonFormCustomizationControl : CommonControl {
		/// <summary>
		/// Centralizes how we generate this particular title string for Tables.
		/// </summary>
		public static new Key CustomizeReportForm(Tbl t) {
			// Composes the title from the table's identification and this pattern.
			return t.Identification.Compose("Customize {0} Report Form");
		}

		public new CommonFormCustomizationLogic LogicObject {
			get {
				return (CommonFormCustomizationLogic)base.LogicObject;
			}
			set {
				base.LogicObject = value;
			}
		}

		public CommonFormCustomizationControl(UIFactory uiFactory, IDisablerProperties enabler = null)
			: base(uiFactory, enabler) {
		}

		/// <summary>
		/// LogicObject must already be set, because its disablers are read while the buttons are
		/// built. The buttons appear only after the button row is added to the panel.
		/// </summary>
		protected void SetupButtons() {
			AddButton(UIFactory.CreateButton(CommandContext.K("Apply"), new MultiCommandIfAllEnabled(new CallDelegateCommand(delegate () { LogicObject.SaveLeafNodeVisibility(); }),
				LogicObject.NothingToApplyDisabler)));
			AddButton(UIFactory.CreateButton(CommandContext.K("Apply && Close"), new MultiCommandIfAllEnabled(new CallDelegateCommand(delegate () { LogicObject.SaveLeafNodeVisibility(); CloseForm(); }),
				LogicObject.NothingToApplyDisabler)));
			UIDropDownButton ddb = UIFactory.CreateDropDownButton(true);
			ddb.AddCommand(CommandContext.K("Close"), new MultiCommandIfAllEnabled(new CallDelegateCommand(delegate () { CloseForm(); }),
				LogicObject.YouHaveChangesToApplyDisabler));
			// template edit cancel menu
			ddb.AddCommand(CommandContext.K("Cancel"), new MultiCommandIfAllEnabled(new CallDelegateCommand(delegate () { LogicObject.LoadLeafNodeVisibility(); }),
				LogicObject.NothingToApplyDisabler));
			AddButton(ddb);
		}

		#region ICommonUI Members

		/// <summary>
		/// When the control is not yet placed on a form, this does nothing.
		/// </summary>
		protected void CloseForm() {
			UIForm f = ContainingForm;
			if (f != null) {
				f.CloseForm(UIDialogResult.OK);
			}
		}

		/// <summary>
		/// Nothing is asked when there are no changes. Yes saves; if the save fails, the error is
		/// shown and the form stays open. No closes without saving, and Cancel keeps the form open.
		/// </summary>
		public void OnControlClosing(Libraries.XAF.UI.FormClosingEventArgs e) {
			if (LogicObject.ChangesExist) {
				switch (Ask.QuestionWithCancel(KB.K("Do you want to apply your changes before closing?").Translate())) {
					case Ask.Result.Yes:
						try {
							LogicObject.SaveLeafNodeVisibility();
						}
						catch (Exception ex) {
							Application.Instance.DisplayError(ex);
							e.Cancel = true;
						}
						break;
					case Ask.Result.Cancel:
						e.Cancel = true;
						break;
				}
			}
		}
		#endregion
		#region CommonControl Members
		public override bool HandleConcurrencyError(DBAccess.XAFClient db, System.Data.DBConcurrencyException e) {
			throw new NotImplementedException();
		}
		/// <summary>
		/// needsContext is always false here. The source is the checked-control value of the info
		/// registered under Id.
		/// </summary>
		public override DataFlow.NotifyingSource GetControlNotifyingSource(object Id, out bool needsContext) {
			needsContext = false;
			return ((CommonLogicBase.TblLayoutNodeInfo)LogicObject.TblLeafNodeInfoCollection.FindById(Id)).CheckedControlNotifyingValue;
		}
		public override DataFlow.NotifyingSource GetControlUncheckedNotifyingSource(object Id, out bool needsContext) {
			needsContext = false;
			return ((CommonLogicBase.TblLayoutNodeInfo)LogicObject.TblLeafNodeInfoCollection.FindById(Id)).UncheckedControlNotifyingSource;
		}
		/// <summary>
		/// The customized form shows no browsettes; null leaves the node without a control.
		/// </summary>
		protected override IControl CreateBrowsette(TblLeafNode leafNode, Fmt.ShowReferencesArg browsetteArg, ref Key label, Tbl tbl, Settings.Container settingsContainer, DBAccess.XAFClient db, bool takeDBCustody, IDisablerProperties disabler, bool doExport) {
			return null;
		}
		#endregion

		// Properties.
		protected Tbl TInfo {
			get {
				return LogicObject.TInfo;
			}
		}
		public Tbl.TblIdentification TblIdentification {
			get {
				return TInfo.Identification;
			}
		}
	}
}
