using Dalsavik.Libraries.Presentation.CommonUI;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.TypeInfo;

namespace Dalsavik.Libraries.Presentation {
	/// <summary>
	/// This class provides the logic necessary to configure a form based on a <see cref="Tbl">Table Layout</see>.
	/// </summary>
	public class EditFormCustomizationLogic : CommonFormCustomizationLogic {

		/// <summary>
		/// True: nodes are kept only if they have a DCol (panels). False: nodes are kept only if
		/// they have an ECol.
		/// </summary>
		readonly bool DColsOnly;

		protected EditFormCustomizationLogic(ICommonUI browseUI, Tbl tbl, bool forPanels)
			: base(browseUI, null, false, tbl, null, true) {
			DColsOnly = forPanels;
		}

		/// <summary>
		/// Create an EditFormCustomizationLogic instance bound to <paramref name="tbl"/>; call <see cref="SetupControls"/> to create the controls.
		/// </summary>
		/// <param name="forPanels">If true, only layout nodes with a DCol are used; if false, only layout nodes with an ECol.</param>
		public static EditFormCustomizationLogic Create(ICommonUI browseUI, Tbl tbl, bool forPanels) {
			return new EditFormCustomizationLogic(browseUI, tbl, forPanels);
		}

		/// <summary>
		/// Create the controls implied by the TInfo property.
		/// Nodes without the required ECol or DCol are omitted; nodes that are not normally visible are created hidden.
		/// </summary>
		public ContainerNodeContent SetupControls() {
			// The first delegate picks each node's visibility. The second creates and binds a
			// control for each leaf that is kept.
			var result = TraverseLayoutNodesCreatingControls(null, TInfo.Columns, delegate (TblLayoutNode node, TraversalVisibility visibility) {
				ECol ecol = TblLayoutNode.GetECol(node);
				DCol dcol = TblLayoutNode.GetDCol(node);
				// A node missing the column kind required by DColsOnly is dropped entirely, not
				// hidden.
				if ((DColsOnly && dcol == null) || (!DColsOnly && ecol == null))
					return TraversalVisibility.Omit;
				// A hidden parent or a node that is not normally visible yields Hide, so hidden
				// state carries down to children.
				if (visibility != TraversalVisibility.Normal || node.Visibility != Tbl.Visibilities.Visible)
					return TraversalVisibility.Hide;
				else
					return TraversalVisibility.Normal;
			},
			delegate (TblLeafNode leafNode, TraversalVisibility nodeVisibility, Key labelContext) {
				return CreateAndBindControl(leafNode, nodeVisibility, labelContext);
			}, TraversalVisibility.Normal, null);
			// Runs after traversal, because the controls must exist before their visibility can be
			// loaded.
			LoadLeafNodeVisibility();
			return result;
		}
	}
}
