using Dalsavik.Libraries.XAF.UI;

namespace Dalsavik.Libraries.XAF.UI.MSWindows {
	/// <summary>
	/// A TreeViewManager which stores and displays a single string value in the control
	/// </summary>
	public partial class TextTreeViewManager : TreeViewManager {
		/// <summary>
		/// Construct an instance of the class
		/// </summary>
		/// <param name="list">The control to use to display the single value</param>
		public TextTreeViewManager(SingleSelectionListBox list)
			: base(list) {
			// The single column is created once, here, and every node writes its text into it.
			TextColumn = ((IListComboControl)ManagedControl).AddColumn(TypeInfo.StringTypeInfo.Universe.GetTypeFormatter(Application.UserCultureInfo));
		}
		/// <summary>
		/// The node containing the single value for this class
		/// </summary>
		public new partial class Node : TreeViewManager.Node {
			/// <summary>
			/// Set the value displayed at this node--propagate the value to the control on display
			/// </summary>
			public string Text {
				get { return pText; }
				set {
					pText = value;
					// The control column is written only when Update reports that this node is
					// currently shown; hidden nodes keep the text until OnShowNode.
					if (Update())
						DoDataTransfer();
				}
			}
			protected override void OnShowNode() {
				base.OnShowNode();
				// Pushing the stored text when the node becomes visible covers any text set while
				// it was hidden.
				DoDataTransfer();
			}
			private void DoDataTransfer() {
				// Under any other manager type the text is kept but not displayed.
				TextTreeViewManager tvm = Manager as TextTreeViewManager;
				if (tvm != null)
					tvm.TextColumn.SetValue(pText);
			}
		}
	}
}
