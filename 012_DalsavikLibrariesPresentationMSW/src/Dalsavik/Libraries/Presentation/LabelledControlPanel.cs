/*
 * Lays out captioned controls in a grid whose first column holds row labels and whose remaining
 * columns, one per header, hold controls. The constructor builds the columns and an optional
 * header row. Callers then feed controls left to right through AddControl, which creates each row
 * lazily and wraps to a new row after the last column. FlushRow ends a partial row early.
 */
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.UI;
using static Dalsavik.Libraries.XAF.UI.PanelHelper;
using Dalsavik.Libraries.XAF.UI.Arranger;

namespace Dalsavik.Libraries.Presentation {
	public class LabelledControlPanel:PanelProxy {
		public LabelledControlPanel(Dalsavik.Libraries.XAF.UI.UIFactory uiFactory, bool rightAlignLabels, Key[] headers): base(uiFactory.CreatePanel(null)) {
			this.UIFactory=uiFactory;
			if (headers==null)
				headers=new Key[1];
			this.SetupMatrixPanel();
			ArrangerData=new MatrixPanelArrangerData(this);
			this.rightAlignLabels=rightAlignLabels;
			ArrangerData.Engine.CreateColumns(0, 1, new JustifyingOneDimensionalArranger(new VirtualArray<JustifyingOneDimensionalArranger.Justifications>(ArrangerData.Engine.RowCountProvider, rightAlignLabels ? JustifyingOneDimensionalArranger.Justifications.JustifyToEnd:JustifyingOneDimensionalArranger.Justifications.JustifyToStart
			)));
			ArrangerData.Engine.CreateColumns(1, headers.Length, new JustifyingOneDimensionalArranger(new VirtualArray<JustifyingOneDimensionalArranger.Justifications>(ArrangerData.Engine.RowCountProvider, JustifyingOneDimensionalArranger.Justifications.Center)));
			((VirtualArray<OneDimensionalArrangerInformation>)ArrangerData.Engine.RowArranger.Gutters).DefaultValue=new OneDimensionalArrangerInformation(3);
			((VirtualArray<uint>)ArrangerData.Engine.ApportioningColumnArranger.ChildPortions).DefaultValue=1;
			((VirtualArray<uint>)ArrangerData.Engine.ApportioningColumnArranger.ChildPortions).SetException(0, 0);
			((VirtualArray<uint>)ArrangerData.Engine.RowArranger.ChildPortions).DefaultValue=1;
			((VirtualArray<OneDimensionalArrangerInformation>)ArrangerData.Engine.ApportioningColumnArranger.Gutters).DefaultValue=new OneDimensionalArrangerInformation(3);
			// A header row is added only when at least one header is non-null; the inner loop
			// fills the whole row once, and the break stops any further passes.
			for (int i = headers.Length; --i >= 0; )
				if (headers[i]!=null) {
					for (int x = 0; x < headers.Length; x++) {
						if (headers[x] == null)
							this.AddControl(null, null);
						else
							this.AddControl(null, UIFactory.CreateLabel(headers[x]));
					}
					break;
				}
		}
		private int CurrentRowIndex {
			get {
				return this.ArrangerData.Engine.RowCount-1;
			}
		}
		/// <summary>
		/// Excludes the label column, so two headers give an engine count of 3 and a value of 2.
		/// </summary>
		private int ColumnCount {
			get {
				return this.ArrangerData.Engine.ColumnCount-1;
			}
		}
		public void AddControl(Key label, IContainable ctrl) {
			// Only the first non-null label given within a row is kept; later ones are ignored.
			if (this.RowLabel==null && label!=null) {
				this.RowLabel=label;
			}
			// A row is created only when a real control arrives, so a row made entirely of null
			// controls adds no grid row and drops its label.
			if (ctrl!=null || RowCreated) {
				if (!RowCreated) {
					int rowCount=this.CurrentRowIndex+1;
					// The first row needs CreateRows to set up the row arranger; later rows are
					// appended after the last index.
					if (rowCount==0)
						ArrangerData.Engine.CreateRows(0, 1, new JustifyingOneDimensionalArranger(new VirtualArray<JustifyingOneDimensionalArranger.Justifications>(ArrangerData.Engine.ColumnCountProvider, JustifyingOneDimensionalArranger.Justifications.JustifyToStart)));
					else
						ArrangerData.Engine.AppendRows(rowCount-1, 1);
					if (this.RowLabel!=null) {
						UILabel lbl=this.UIFactory.CreateLabel(this.RowLabel);
						if (rightAlignLabels)
							lbl.HorizontalAlignment=System.Drawing.StringAlignment.Far;
						Add(lbl);
						ArrangerData.Engine.Sites[rowCount, 0]=this.ArrangerData.Arranger.Children.Count-1;
					}
					RowCreated=true;
				}
				if (ctrl!=null) {
					ctrl.Arranger.HorizontalInfiniteGrowth=true;
					Add(ctrl);
					// The +1 skips the label column.
					this.ArrangerData.Engine.Sites[this.CurrentRowIndex, this.CurrentColumnIndex+1]=this.ArrangerData.Arranger.Children.Count-1;
				}
			}
			this.CurrentColumnIndex++;
			// With two columns, the second AddControl call wraps back to column 0 and clears the
			// row state.
			if (this.CurrentColumnIndex>=this.ColumnCount) {
				this.CurrentColumnIndex=0;
				this.RowLabel=null;
				this.RowCreated=false;
			}
		}
		/// <summary>
		/// Pads the rest of the current row with empty cells, so the next AddControl starts a fresh
		/// row; it does nothing at column 0.
		/// </summary>
		public void FlushRow() {
			while (this.CurrentColumnIndex>0)
				this.AddControl(null, null);
		}
		MatrixPanelArrangerData ArrangerData;
		int CurrentColumnIndex;
		bool RowCreated;
		Key RowLabel;
		bool rightAlignLabels;
		readonly UIFactory UIFactory;
	}
}
