using Dalsavik.Libraries.XAF.UI;

namespace Dalsavik.Libraries.Presentation.MSWindows {
	/// <summary>
	/// Extends the functionality of the common user interface control for reports to include report-customization-specific features.
	/// This interface will be chosen by the forest.
	/// </summary>
	public class ReportFormCustomizationControl : CommonFormCustomizationControl {
		public ReportFormCustomizationControl(UIFactory uiFactory, Tbl tbl, IDisablerProperties enabler = null)
			: base(uiFactory, enabler) {
			base.LogicObject = ReportFormCustomizationLogic.Create(this, tbl);
			CreateControlContent();
		}
		protected ReportFormCustomizationLogic LogicObject {
			get {
				return (ReportFormCustomizationLogic)base.LogicObject;
			}
		}
		/// <summary>
		/// The contents panel is built only when the table has columns.
		/// </summary>
		private void SetupPanels() {
			// Create the LeftColumnPanel
			SetupLeftColumnPanel();
			SetColumnPanelGaps(4, 4);
			SetColumnPanelMargins(4, 4);
			if (TInfo.Columns != null && TInfo.Columns.Count > 0)
				SetupContentsControls();
			AddButtonPanelToSelf();
		}
		private void SetupContentsControls() {
			var contents = LogicObject.SetupControls();
			// A group box is added only when the logic produced real UI.
			if (contents.HasUI)
				// Real UI of some kind, enclose it in a simple group box.
				Add(UIFactory.CreateGroupBox(KB.K("Fields"), CreateGroupContent(contents)));
		}

		protected override void CreateCommands() {
		}
		protected override void CreateControlContent() {
			SetupButtons();
			SetupPanels();
		}

		///<summary>
		/// The ReportLogic standard classes for objects not "accessed" directly as nodes for ReportUI (those held within a .Target) are annotated
		/// with instances of this structure so that the ReportLogic code can associate extra information with the target objects
		/// for when nodes holding the HistoryLogic.TblLayoutNodeInfo's are presented.
		/// </summary>
		public class TblLayoutNodeInfo : ReportFormCustomizationLogic.TblLayoutNodeInfo {
			public override ECol.ValidationTypes ValidationType {
				get {
					return ECol.ValidationTypes.NoValidation;
				}
			}
			public TblLayoutNodeInfo(TblLayoutNode definingLayoutNode)
				: base(definingLayoutNode) {
			}
			public TblLayoutNodeInfo(CommonLogicBase.ContainerNodeContent contents)
				: base(contents) {
			}
		}
		protected override CommonLogicBase.TblLayoutNodeInfoBase CreateTblLayoutNodeInfo(TblLayoutNode leafNode, Fmt fmt, IControl geometricControl, MultiDisablerIfAllEnabled writeableDisabler, MultiDisablerIfAllEnabled enabledDisabler) {
			TblLayoutNodeInfo oInfo = new TblLayoutNodeInfo(leafNode);
			// Keeps the control so the logic can reach it from the node info.
			oInfo.BareControl = geometricControl;
			return oInfo;
		}

		protected override CommonLogicBase.TblLayoutNodeInfoBase CreateRowTblLayoutNodeInfo(CommonLogicBase.ContainerNodeContent contents) {
			return new TblLayoutNodeInfo(contents);
		}
	}
}
