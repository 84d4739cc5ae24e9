using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.UI;
using Dalsavik.Libraries.XAF.UI.Arranger;

namespace Dalsavik.Libraries.Presentation.MSWindows {
	/// <summary>
	///  Provides a helper to display controls in a grid with labels in the first column.
	/// </summary>
	public class LabelledControlPanel : XAF.UI.MSWindows.Panel {
		public LabelledControlPanel(bool rightAlignLabels, Key[] headers)
				: base() {
			// With no headers given there is one control column and no header row.
			if (headers == null)
				headers = new Key[1] { null };

			SetupMatrixPanel();
			ArrangerData = new XAF.UI.MSWindows.Panel.MatrixPanelArrangerData(this);
			BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.rightAlignLabels = rightAlignLabels;
			// The labels in the first column are left or right aligned depending on rightAlignLabels.
			ArrangerData.Engine.CreateColumns(0, 1, new XAF.UI.Arranger.JustifyingOneDimensionalArranger(new VirtualArrayJustificationsProvider(ArrangerData.Engine.ColumnCountProvider, rightAlignLabels ? XAF.UI.Arranger.JustifyingOneDimensionalArranger.Justifications.JustifyToEnd : XAF.UI.Arranger.JustifyingOneDimensionalArranger.Justifications.JustifyToStart)));
			ArrangerData.Engine.CreateColumns(1, headers.Length, new XAF.UI.Arranger.JustifyingOneDimensionalArranger(new VirtualArrayJustificationsProvider(ArrangerData.Engine.ColumnCountProvider, XAF.UI.Arranger.JustifyingOneDimensionalArranger.Justifications.Center)));
			((VirtualArray<OneDimensionalArrangerInformation>)ArrangerData.Engine.RowArranger.Gutters).DefaultValue = new OneDimensionalArrangerInformation(3);
			((VirtualArray<uint>)ArrangerData.Engine.ApportioningColumnArranger.ChildPortions).DefaultValue = 1;
			// The label column gets no share of extra width; each control column gets an equal
			// share.
			((VirtualArray<uint>)ArrangerData.Engine.ApportioningColumnArranger.ChildPortions).SetException(0, 0);
			((VirtualArray<uint>)ArrangerData.Engine.RowArranger.ChildPortions).DefaultValue = 1;
			((VirtualArray<OneDimensionalArrangerInformation>)ArrangerData.Engine.ApportioningColumnArranger.Gutters).DefaultValue = new OneDimensionalArrangerInformation(3);

			// The header row is added only when at least one header is non-null; the loop finds
			// any such header and then stops.
			for (int i = headers.Length; --i >= 0; )
				if (headers[i] != null) {
					for (int j = 0; j < headers.Length; j++)
						if (headers[j] == null)
							AddControl(null, null);
						else
							AddControl(null, XAF.UI.MSWindows.Label.NewLeft(headers[j]));
					break;
				}
		}
		/// <summary>
		/// Returns the zero-origin index of the last row in the grid
		/// </summary>
		int CurrentRowIndex => ArrangerData.Engine.RowCount - 1;
		/// <summary>
		/// Returns the number of data-containing columns in each row of the grid, <em>not</em> counting the label column.
		/// </summary>
		int ColumnCount => ArrangerData.Engine.ColumnCount - 1;
		/// <summary>
		/// Adds a control to the current row, which consists of 1 label and N control columns.
		/// </summary>
		/// <param name="label">The label for the row; the first non-null label given for a row is used</param>
		/// <param name="ctrl">The control to place in the next column, or null for an empty cell</param>
		public void AddControl(Key label, XAF.UI.IContainable ctrl) {
			if (RowLabel == null && label != null)
				RowLabel = label;
			// An empty cell creates no row by itself; the row is created by its first control, or
			// already exists from an earlier cell.
			if (ctrl != null || RowCreated) {
				if (!RowCreated) {
					// This is the first of N controls in this row, and so we have to create the vector of N+1 cells to hold the labels and controls
					// This algorithm handles the degenerate case where the table isn't empty even though this is the first row to be added.
					int i = CurrentRowIndex + 1;
					// The first row creates the row arranger; later rows are appended after the
					// last one.
					if (i == 0) {
						ArrangerData.Engine.CreateRows(0, 1, new JustifyingOneDimensionalArranger(new VirtualArrayJustificationsProvider(ArrangerData.Engine.RowCountProvider, XAF.UI.Arranger.JustifyingOneDimensionalArranger.Justifications.JustifyToStart)));
					}
					else
						ArrangerData.Engine.AppendRows(i - 1, 1);
					if (RowLabel != null) {
						Add(rightAlignLabels ? XAF.UI.MSWindows.Label.NewRight(RowLabel) : XAF.UI.MSWindows.Label.NewLeft(RowLabel));
						// Sites maps a grid cell to the index of the child just added, so the add
						// has to come first.
						ArrangerData.Engine.Sites[i, 0] = ArrangerData.Arranger.Children.Count - 1;
					}
					RowCreated = true;
				}
				if (ctrl != null) {
					ctrl.Arranger.HorizontalInfiniteGrowth = true;
					Add(ctrl);
					// The column offset of one skips the label column.
					ArrangerData.Engine.Sites[CurrentRowIndex, CurrentColumnIndex + 1] = ArrangerData.Arranger.Children.Count - 1;
				}
			}
			CurrentColumnIndex++;
			// Once every control column has been used, the next call starts a new row with a new
			// label.
			if (CurrentColumnIndex >= ColumnCount) {
				CurrentColumnIndex = 0;
				RowLabel = null;
				RowCreated = false;
			}
		}

		/// <summary>
		/// Complete the current row by adding empty cells until the next control would start a new row.
		/// </summary>
		public void FlushRow() {
			// A partly filled row is padded with empty cells; nothing happens when at the start of
			// a row.
			while (CurrentColumnIndex > 0)
				AddControl(null, null);
		}
		#region Internal state
		readonly bool rightAlignLabels = false;

		XAF.UI.MSWindows.Panel.MatrixPanelArrangerData ArrangerData;
		int CurrentColumnIndex;
		bool RowCreated;
		Key RowLabel;
		#endregion
	}
}
