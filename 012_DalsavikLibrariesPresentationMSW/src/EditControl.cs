using Dalsavik.Libraries.XAF.UI;

namespace Dalsavik.Libraries.Presentation.MSWindows {
	/// <summary>
	/// This class manages the nastiness of exception processing, marking the controls that have validation problems and doing something with the exception that cannot be processed.
	/// This is a CommonControl because there are functions declared in the latter's "winnow-out" role of concrete classes which need implementations.
	/// </summary>
	public class EditControl : CommonControl , IEditUI {
		/// <summary>
		/// The main content of this editor
		/// </summary>
		UIPanel mainEditPanel;
		/// <summary>
		/// Reports whether this editor is editing the record with this id in the given table.
		/// </summary>
		internal bool IsEditing(object id, DBILibrary.DBI_Table inTable) {
			return EditorLogic.IsEditing(id, inTable);
		}
		public EditLogic EditorLogic {
			get { return (EditLogic)LogicObject; }
		}
		public EditControl(UIFactory uiFactory, DBAccess.XAFClient db, Tbl tbl, Settings.Container settingsContainer, EdtMode initialEditMode, object[][] initRowIDs, bool[] subsequentModeRestrictions, System.Collections.Generic.List<TblActionNode>[] initLists) : base(uiFactory, null) {
			// The logic object must exist before the title, panels and controls are set up,
			// because each of them reads EditorLogic.
			LogicObject = EditLogic.Create(this, db, tbl, settingsContainer, initialEditMode, initRowIDs, subsequentModeRestrictions, initLists);
			EditorLogic.SetupTitle();
			SetupPanels();
			CreateControlContent();
			EditorLogic.EndSetup();
		}

		private void SetupPanels() {
			SetupLeftColumnPanel();
			SetColumnPanelGaps(4, 4);
			SetColumnPanelMargins(4, 4);
			mainEditPanel = PanelHelper.NewCenterOverlayPanel(UIFactory, null);
			Add(mainEditPanel);
			// The buttons are created after the main panel is added, so the button panel comes
			// after the edit content.
			CreateButtons();
			AddButtonPanelToSelf();
		}

		private void CreateButtons() {
			foreach (EditLogic.ICommandSetEntry abstractcommandset in EditorLogic.CommandGroupDeclarationsInOrder) {
				EditLogic.CommandSetDeclaration thisCommandSet = (EditLogic.CommandSetDeclaration)abstractcommandset;
				EditLogic.MutuallyExclusiveCommandSetDeclaration mutualCommandSetDeclaration = abstractcommandset as EditLogic.MutuallyExclusiveCommandSetDeclaration;
				EditLogic.MultiplyValidCommandSetDeclaration multipleCommandSetDeclaration = abstractcommandset as EditLogic.MultiplyValidCommandSetDeclaration;
				// A mutually exclusive set becomes one multi-rendering button, and a
				// multiply-valid set becomes a drop-down. The button is created only when at least
				// one command survives, so a fully filtered set adds no button.
				if (mutualCommandSetDeclaration != null) {
					XAF.UI.UIMultiRenderingButton mb = null;
					// Add buttons for those commands which actually have values - can be filtered due to rights, blocked, etc.
					foreach (EditLogic.ICommandSetEntry abstractcommand in thisCommandSet) {
						EditLogic.CommandDeclaration thisCommand = (EditLogic.CommandDeclaration)abstractcommand;
						ICommand wrappedCommand = EditorLogic.GetWrappedCommand(thisCommand);
						if (wrappedCommand != null) {
							if (mb == null) {
								mb = UIFactory.CreateMultiRenderingButton();
								AddButton(mb);
							}
							mb.AddRendition(thisCommand.Caption, wrappedCommand);
						}
					}
				}
				else {
					if (multipleCommandSetDeclaration != null) {
						XAF.UI.UIDropDownButton mb = null;
						// Add buttons for those commands which actually have values - can be filtered due to rights, blocked, etc.
						foreach (EditLogic.ICommandSetEntry abstractcommand in thisCommandSet) {
							EditLogic.CommandDeclaration thisCommand = (EditLogic.CommandDeclaration)abstractcommand;
							ICommand wrappedCommand = EditorLogic.GetWrappedCommand(thisCommand);
							if (wrappedCommand != null) {
								if (mb == null) {
									mb = UIFactory.CreateDropDownButton(true);
									AddButton(mb);
								}
								mb.AddCommand(thisCommand.Caption, wrappedCommand, null);
							}
						}
					}
				}
			}
		}

		protected override void CreateCommands() {
		}
		protected override void CreateControlContent() {
			CommonLogicBase.ContainerNodeContent containerContent = EditorLogic.SetupControls();
			if (containerContent.HasUI)
				mainEditPanel.Add(CreateGroupContent(containerContent));
			CreateIndividualCommandButtonsWithParameters();
		}

		public void MarkControlWarnings(Exception ex) {
			// Only contexts that carry a layout node list are marked; every node in the list that
			// has a feedback provider gets the exception message as an error.
			foreach (IExceptionContext ec in Exception.GetContexts(ex)) {
				var r = ec as EditLogic.TblLayoutNodeListExceptionContext;
				if (r != null) {
					foreach (TblLayoutNodeInfo tli in r.NodeList) {
						if (tli.FeedbackProvider != null)
							tli.FeedbackProvider.SetFeedback(XAF.UI.FeedbackProviderClassifications.Error, Translation.GeneralKeyBuilder.T(ex.Message));
					}
				}
			}
		}
		public bool CloseEditor() {
			UIForm form = ContainingForm;
			if (form != null) {
				form.CloseForm(XAF.UI.UIDialogResult.OK);
				// CloseForm can be vetoed by the closing handlers, so success is judged from the
				// resulting DialogResult.
				return form.DialogResult == XAF.UI.UIDialogResult.OK
				;
			}
			return false;
		}
		/// <summary>
		/// Implement that part of "closing" the UI that deals with the ETbl.CloseHandlerClassArg and deals with user changes which we don't want to lose when closing.
		/// </summary>
		/// <param name="e"></param>
		public virtual void OnEditControlClosing(XAF.UI.FormClosingEventArgs e) {
			// A table-specific close handler takes precedence. DoNotClose and Close return at
			// once and skip the save prompt, while YouDecide falls through to it.
			var closeHandler = ETbl.CloseHandler(EditorLogic.ETbl);
			if (closeHandler != null) {
				var result = closeHandler(EditorLogic);
				switch (result) {
				case ETbl.CloseHandlerClassArg.CloseHandlerDecision.YouDecide:
					break;
				case ETbl.CloseHandlerClassArg.CloseHandlerDecision.DoNotClose:
					e.Cancel = true;
					return;
				case ETbl.CloseHandlerClassArg.CloseHandlerDecision.Close:
					return;
				}
			}
			if (EditorLogic.userChanges) {
				// Cancel cancels the close and No closes without saving. Yes saves, and a failed
				// save shows the error and keeps the form open.
				switch (Ask.QuestionWithCancel(KB.K("Do you want to save your changes before closing?").Translate())) {
				case Ask.Result.Cancel:
					e.Cancel = true;
					break;
				case Ask.Result.Yes:
					try {
						EditorLogic.SaveBeforeCloseAction();
					}
					catch (System.Exception exception) {
						Application.Instance.DisplayError(exception);
						e.Cancel = true;
					}
					break;
				}
			}
		}
		/// <summary>
		/// This gets called after the form has got far enough through removing itself from the UIfactory's forms collection that the children can begin being Torn Down.
		/// </summary>
		public void Teardown() {
			EditorLogic.Teardown();
		}
#region Print
		public void Print() {
			DBILibrary.SqlExpression filterExpression;
			Tbl reportTbl = GetReportTbl(out filterExpression);
			ReportForm form = ReportForm.NewReportForm(UIFactory, DB, reportTbl, filterExpression);
			form.PositionNearOtherForm(ContainingForm);
			form.ShowModal(ContainingForm);
		}
		public void PrintNow() {
			try {
				DBILibrary.SqlExpression filterExpression;
				Tbl reportTbl = GetReportTbl(out filterExpression);
				ReportViewControlManagement.PrintNow(UIFactory, reportTbl, filterExpression, DB);
			}
			catch (System.IO.FileNotFoundException fileException) {
				var genException = ReportViewControlManagement.TestForMissingReportViewer(fileException);
				if (genException != null)
					throw genException;
				throw;
			}
		}
		private Tbl GetReportTbl(out DBILibrary.SqlExpression filterExpression) {
			var reportTbl = ETbl.ReportTbl(EditorLogic.ETbl);
			var initRowIds = EditorLogic.RootRowIDs;
			// We check if there is something in the RootRowIDs[0], this means we are current in edit mode then we filter the report tbl by the root tbl or else no filtering needed
			var reportTblId = ETbl.ReportIdPath(EditorLogic.ETbl);
			// In edit mode the first root row id filters the report to that record; otherwise the
			// report is unfiltered.
			if (initRowIds.Length > 0 && initRowIds[0] != null){
				filterExpression = new DBILibrary.SqlExpression(reportTblId).Eq(DBILibrary.SqlExpression.Constant(initRowIds[0]));
			}
			else{
				filterExpression = null;
			}
			return reportTbl;
		}
#endregion
		public void SetInitialFocus() {
			// WinForms allows a temporarily enabled but operationally disabled control
			// to be the target of Control.Focus(). When the control is enabled the focus
			// moves there. This code relies on that.
			XAF.UI.IFocusControl first=null;
			// A control whose change enabler is enabled gets the focus first; failing that, the
			// first focusable control does.
			for (int i = 0; i < EditorLogic.TblLeafNodeInfoCollection.Count; i++) {
				TblLayoutNodeInfo tln = (TblLayoutNodeInfo)EditorLogic.TblLeafNodeInfoCollection[i];
				if (tln.BareControl is XAF.UI.IFocusControl fc && fc.CanSetFocus) {
					if (tln.controlChangeEnabler != null && tln.controlChangeEnabler.Enabled) {
						fc.SetFocus();
						return;
					}
					if (first == null)
						first = fc;
				}
			}
			if (first != null)
				first.SetFocus();
		}
		public DataFlow.Sink GetControlReadonlySink(object id, Translation.Key readonlyMessage) {
			// FindById must find a leaf node with this id, because the result is dereferenced
			// without a null check.
			var unit = (TblLayoutNodeInfo)EditorLogic.TblLeafNodeInfoCollection.FindById(id);
			var sink = new DataFlow.ControlReadonlyEnablerSink(readonlyMessage, false);
			if (unit.controlChangeEnabler != null) {
				// We don't allow new values to be set 
				unit.controlChangeEnabler.Add(sink);
			}
			return sink;
		}
		public override bool HandleConcurrencyError(DBAccess.XAFClient db, System.Data.DBConcurrencyException e) {
			// The db argument is ignored and the control's own DB is used; only a Yes answer
			// counts as handled.
			return ConcurrencyError.Show(DB, e, EditorLogic) == XAF.UI.UIDialogResult.Yes;
		}
		public override DataFlow.NotifyingSource GetControlNotifyingSource(object Id, out bool needContext) {
			needContext = false;
			TblLayoutNodeInfo tli = (TblLayoutNodeInfo)EditorLogic.TblLeafNodeInfoCollection.FindById(Id);
			return tli.CheckedControlNotifyingValue;
		}
		public override DataFlow.NotifyingSource GetControlUncheckedNotifyingSource(object Id, out bool needContext) {
			needContext = false;
			TblLayoutNodeInfo tli = (TblLayoutNodeInfo)EditorLogic.TblLeafNodeInfoCollection.FindById(Id);
			return tli.UncheckedControlNotifyingSource;
		}
		protected override XAF.UI.IControl CreateBrowsette(TblLeafNode leafNode, Fmt.ShowReferencesArg browsetteArg, ref Translation.Key label, Tbl tbl, Settings.Container settingsContainer, DBAccess.XAFClient db, bool takeDBCustody, XAF.UI.IDisablerProperties disabler, bool doExport) {
			// The editor logic is passed only when exporting is requested.
			return BrowseControl.NewEditorBrowsette(UIFactory, tbl, settingsContainer, db, takeDBCustody, disabler, doExport ? EditorLogic : null);
		}
		protected override CommonLogicBase.TblLayoutNodeInfoBase CreateTblLayoutNodeInfo(TblLayoutNode leafNode, Fmt fmt, XAF.UI.IControl geometricControl, XAF.UI.MultiDisablerIfAllEnabled writeableDisabler, XAF.UI.MultiDisablerIfAllEnabled enabledDisabler) {
			TblLayoutNodeInfo tln = new TblLayoutNodeInfo(leafNode);
			// The writeable disabler is the control change enabler, which SetInitialFocus and
			// GetControlReadonlySink consult.
			tln.controlChangeEnabler = writeableDisabler;
			tln.controlEnabler = enabledDisabler;
			return tln;
		}
		protected override CommonLogicBase.TblLayoutNodeInfoBase CreateRowTblLayoutNodeInfo(CommonLogicBase.ContainerNodeContent contents) {
			return new TblLayoutNodeInfo(contents);
		}
		public void ProcessDelayedControlNotifications() {
			Application.Instance.GetInterface<IIdleCallback>()
				.ProcessCallbacks();
		}
		public class TblLayoutNodeInfo : EditLogic.TblLayoutNodeInfo {
			public XAF.UI.MultiDisablerIfAllEnabled controlChangeEnabler;
			public XAF.UI.MultiDisablerIfAllEnabled controlEnabler;
			public TblLayoutNodeInfo(TblLayoutNode definingLayoutNode) : base(definingLayoutNode) {
			}
			/// <summary>
			/// Construct an TblLayoutNodeInfo for a leaf BrowseTable row based on an ContainerNodeContent for the group of columns in each row.
			/// </summary>
			public TblLayoutNodeInfo(CommonLogicBase.ContainerNodeContent contents) : base (contents) {
			}
		}
	}
}
