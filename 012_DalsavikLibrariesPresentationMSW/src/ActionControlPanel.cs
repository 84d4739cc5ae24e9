using System.Drawing;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.XAF.UI;
using Dalsavik.Libraries.XAF.UI.Arranger;
using Dalsavik.Libraries.DataFlow;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.Presentation.MSWindows {
	public class ActionControlPanel : PanelProxy {
		/// <summary>
		/// Creates an ActionControlPanel, normally this is used as the Contents of an LabelledControlPanel; if rightAlignActions is true, then every action button is
		/// placed immediately after the control and each row growth doesn't move previously added controls. If it is false, then the previously added buttons are
		/// displaced by the new controls.
		/// </summary>
		/// <param name="uiFactory"></param>
		/// <param name="rightAlignActions"></param>
		public ActionControlPanel(UIFactory uiFactory, bool rightAlignActions=false) : base(uiFactory.CreatePanel()) {
			UIFactory = uiFactory;
			SetupMatrixPanel();
			ArrangerData = new PanelHelper.MatrixPanelArrangerData(this);
			// The columns for the original Arranger are
			// 0 - our controls, 1 - our labels.
			this.rightAlignActions = rightAlignActions;
			// Column 0 holds the controls and column 1 holds the labels. With rightAlignActions
			// the controls are pushed to the right edge of their column.
			ArrangerData.Engine.CreateColumns(0, 1, new JustifyingOneDimensionalArranger(new VirtualArray<JustifyingOneDimensionalArranger.Justifications>(ArrangerData.Engine.RowCountProvider, rightAlignActions?JustifyingOneDimensionalArranger.Justifications.JustifyToEnd:JustifyingOneDimensionalArranger.Justifications.JustifyToStart)));
			ArrangerData.Engine.CreateColumns(1, 1, new JustifyingOneDimensionalArranger(new VirtualArray<JustifyingOneDimensionalArranger.Justifications>(ArrangerData.Engine.RowCountProvider, JustifyingOneDimensionalArranger.Justifications.JustifyToStart)));
			((VirtualArray<OneDimensionalArrangerInformation>)ArrangerData.Engine.RowArranger.Gutters).DefaultValue = new OneDimensionalArrangerInformation(3);
			// Column 0 gets a portion of zero, so spare width goes to the label column and the
			// controls keep their own width.
			((VirtualArray<uint>)ArrangerData.Engine.ApportioningColumnArranger.ChildPortions).DefaultValue = 1;
			((VirtualArray<uint>)ArrangerData.Engine.ApportioningColumnArranger.ChildPortions).SetException(0, 0);
			((VirtualArray<uint>)ArrangerData.Engine.RowArranger.ChildPortions).DefaultValue = 1;
			((VirtualArray<OneDimensionalArrangerInformation>)ArrangerData.Engine.ApportioningColumnArranger.Gutters).DefaultValue = new OneDimensionalArrangerInformation(3);
		}

		// Use the current end of the rows as the index of the last row used for this purpose in ArrangerData.Engine and ArrangerData.Arranger.
		int CurrentRowIndex {
			// Stays -1 until the first AddControl, which is what tells AddControl to create rather
			// than append rows.
			get { return ArrangerData.Engine.RowCount - 1; }																// If we have one row, its index is 0
		}
		/// <summary>
		/// If this is the first control added, sets it up in column 0/row 0; otherwise a new row is appended for it.
		/// displayText may be null if you don't need a label beside the control.
		/// </summary>
		/// <param name="ctrl"></param>
		/// <param name="displayText"></param>
		public void AddControl(IContainable ctrl, Key displayText) {
			// The first call creates row 0 together with its arranger; later calls append a row
			// after the current last one, so each control gets its own row.
			if (CurrentRowIndex < 0)
				ArrangerData.Engine.CreateRows(0, 1, new JustifyingOneDimensionalArranger(new VirtualArray<JustifyingOneDimensionalArranger.Justifications>(ArrangerData.Engine.ColumnCountProvider, JustifyingOneDimensionalArranger.Justifications.JustifyToStart)));
			else
				ArrangerData.Engine.AppendRows(CurrentRowIndex, 1);
			ctrl.Arranger.HorizontalInfiniteGrowth = true;
			Add(ctrl);
			// Add the control and remember its index in the rows of the Sites array.
			ArrangerData.Engine.Sites[CurrentRowIndex, 0] = ArrangerData.Arranger.Children.Count-1;
			if (displayText != null) {
				UILabel label = UIFactory.CreateLabel(displayText);
				if (rightAlignActions)
					label.VerticalAlignment = StringAlignment.Far;
				Add(label);
				ArrangerData.Engine.Sites[CurrentRowIndex, 1] = ArrangerData.Arranger.Children.Count-1;
			}
		}
		readonly bool rightAlignActions;
		readonly UIFactory UIFactory;
		PanelHelper.MatrixPanelArrangerData ArrangerData;
	}
}
