using System.Collections.Generic;
using System.Drawing;
using Dalsavik.Libraries;
using Dalsavik.Libraries.Drawing;

namespace Dalsavik.Libraries.XAF.UI.Arranger {
	/// <summary>
	/// This class arranges its contents in a matrix format. The purpose is to manage the common pattern
	/// of mutual constraint of sizes of a matrix of entries where the sizes of objects in one dimension
	/// has a relationship to the sizes of objects in other dimensions.
	/// Matrices can be defined by a fixed number of rows or columns, with the total number of columns (rows)
	/// determined by the desired number of slots within the (row/column). The individual rows and columns
	/// can be changed to be have a greater or lesser degree of independence by linking sizes of individual
	/// objects within a row (column) and turning off linking of some portions of a row (column) would allow
	/// some sort of full-justification behaviour in the row (column).
	/// Before considering enhancements, consider making a separate MatrixLayout panel and have it use this
	/// class to do its dirty work.
	/// </summary>
	public class MatrixLayoutArranger : IContainerArrangerEngine {
		#region Matrices defining the constraints within the matrix structure.
		public readonly ICountProvider RowCountProvider, ColumnCountProvider;

		/// <summary>
		/// This property contains the mapping of the two-dimensional arrangement of the Items. Getting or Setting
		/// the indexer causes the containing arranger to know that sizing constraints have changed because a new
		/// sizing constraint can arise by having multiple sites (in different rows and/or columns) come to refer
		/// to the same Item, or by changing the item referenced by a site to one that has differing sizing information
		/// (as queried through the IArranger interface). If no item is mapped to a site, the value is defined to be -1.
		/// </summary>
		public readonly SitesMonitor Sites;

		public class SitesMonitor {
			/// <param name='row'>Gets/Sets the index of the Item located in that row and column.</param>
			public int this[int row, int column] {
				get {
					return Owner.NonNotifyingSites[row, column];
				}
				set {
					if (Owner.NonNotifyingSites[row, column] != value) {
						Owner.NonNotifyingSites[row, column] = value;
						Owner.OnInfoChanged();
					}
				}
			}
			private MatrixLayoutArranger Owner;
			public SitesMonitor(MatrixLayoutArranger owner) {
				Owner = owner;
			}
		}
		private int[,] NonNotifyingSites;
		#endregion

		#region Arrangers
		/// <summary>
		/// This is the OneDimensionalArranger used to allocate space vertically among rows.
		/// The ChildPortions is used to evenly apportion the total vertical space between the rows, which then determines
		/// the vertical size of all objects within the rows (and columns).
		/// </summary>
		public readonly ApportioningOneDimensionalArranger RowArranger;

		/// <summary>
		/// This is the OneDimensionalArranger is basically declared as one of two things:
		/// 1) a standard ApportioningOneDimensionalArranger OR
		/// 2) a SplitterPanelOneDimensionalArranger
		/// </summary>
		public readonly ApportioningOneDimensionalArranger ApportioningColumnArranger;
		public readonly SplitterPanelOneDimensionalArranger SplitterColumnArranger;
		private IOneDimensionalArrangerEngine ColumnArranger;

		/// <summary>
		/// For each row, we have a vertically-arranging arranger.
		/// </summary>
		public JustifyingOneDimensionalArranger[] WithinRowVerticalArrangers;
		public Dictionary<JustifyingOneDimensionalArranger,int> DistinctWithinRowVerticalArrangers;
		/// <summary>
		/// For each column, we have a horizontally-arranging arranger.
		/// </summary>
		public JustifyingOneDimensionalArranger[] WithinColumnHorizontalArrangers;
		public Dictionary<JustifyingOneDimensionalArranger, int> DistinctWithinColumnHorizontalArrangers;

		/// <summary>
		/// This is our best guess about how much space is needed to take the place of an
		/// empty cell.
		/// </summary>
		public ArrangerInformation EmptySiteInfo;
		#endregion

		#region Initialization, creation of rows and columns
		protected ArrangingContainer ArrangedContainer;
		/// <summary>
		/// This constructor initializes us to no rows, no columns.
		/// </summary>
		public MatrixLayoutArranger(ArrangingContainer arrangedContainer)
			: this(arrangedContainer, false) {
		}
		public MatrixLayoutArranger(ArrangingContainer arrangedContainer, bool useSplittableColumns) {
			ArrangedContainer = arrangedContainer;
			// Keeps site indexes in step with the container's child list when children are removed
			// or cleared.
			ArrangedContainer.ChildCountChanged += AdjustSites;
			NonNotifyingSites = new int[0, 0];
			Sites = new SitesMonitor(this);
			WithinRowVerticalArrangers = new JustifyingOneDimensionalArranger[0];
			// Keys compare by reference so distinct arranger instances are counted separately even
			// if they compare equal.
			DistinctWithinRowVerticalArrangers = new Dictionary<JustifyingOneDimensionalArranger, int>(ObjectByReferenceEqualityComparer<JustifyingOneDimensionalArranger>.Instance);
			WithinColumnHorizontalArrangers = new JustifyingOneDimensionalArranger[0];
			DistinctWithinColumnHorizontalArrangers = new Dictionary<JustifyingOneDimensionalArranger, int>(ObjectByReferenceEqualityComparer<JustifyingOneDimensionalArranger>.Instance);
			EmptySiteInfo = new ArrangerInformation(new Size(0, 0));
			// When there are no sites we want to be infinitely stretchable in each dimension.
			EmptySiteInfo.GrowBeyondMaximumHeight = true;
			EmptySiteInfo.GrowBeyondMaximumWidth = true;
			RowCountProvider = new RowCountProviderClass(this);
			RowArranger = new ApportioningOneDimensionalArranger();
			// Make an array 0,0,0,...,0
			RowArranger.ChildPortions = new VirtualArray<uint>(RowCountProvider, 0, 0);
			RowArranger.GapPortions = new VirtualArray<uint>(RowCountProvider, 0, 1);
			RowArranger.ChildPortionOrders = new VirtualArray<uint>(RowCountProvider, 2, 0);
			RowArranger.GapPortionOrders = new VirtualArray<uint>(RowCountProvider, 1, 1);
			RowArranger.Gutters = new VirtualArray<OneDimensionalArrangerInformation>(RowCountProvider, new OneDimensionalArrangerInformation(0), 1);
			RowArranger.InfoChanged += OnInfoChanged;

			ColumnCountProvider = new ColumnCountProviderClass(this);
			if (useSplittableColumns) {
				// In splitter mode column widths come back from HColumnEdges through
				// ColumnWidthProviderClass, so the layout depends on the previous ArrangeChildren.
				SplitterColumnArranger = new SplitterPanelOneDimensionalArranger(ColumnCountProvider, new ColumnAIProviderClass(this), new ColumnWidthProviderClass(this), new ColumnRoomProviderClass(this), false);
				ColumnArranger = SplitterColumnArranger;
			} else {
				ApportioningColumnArranger = new ApportioningOneDimensionalArranger();
				ApportioningColumnArranger.Gutters = new VirtualArray<OneDimensionalArrangerInformation>(ColumnCountProvider, new OneDimensionalArrangerInformation(0), 1);
				// Make an array 0,0,0,...,0
				ApportioningColumnArranger.ChildPortions = new VirtualArray<uint>(ColumnCountProvider, 0, 0);
				ApportioningColumnArranger.GapPortions = new VirtualArray<uint>(ColumnCountProvider, 0, 1);
				ApportioningColumnArranger.ChildPortionOrders = new VirtualArray<uint>(ColumnCountProvider, 2, 0);
				ApportioningColumnArranger.GapPortionOrders = new VirtualArray<uint>(ColumnCountProvider, 1, 1);
				ColumnArranger = ApportioningColumnArranger;
			}
			ColumnArranger.InfoChanged += OnInfoChanged;
		}
		#region RowCountProvider
		private class RowCountProviderClass : ICountProvider {
			private MatrixLayoutArranger Obj;
			public RowCountProviderClass(MatrixLayoutArranger obj) {
				Obj = obj;
			}
			public uint Count {
				get {
					// RowCount is never negative, so the cast to uint keeps its value.
					return (uint)Obj.RowCount;
				}
			}
			public event ArrangerInformationChangedEvent InfoChanged {
				add {
					Obj.RowCountChanged += value;
				}
				remove {
					Obj.RowCountChanged -= value;
				}
			}
		}
		#endregion
		#region ColumnCountProvider
		private class ColumnCountProviderClass : ICountProvider {
			private MatrixLayoutArranger Obj;
			public ColumnCountProviderClass(MatrixLayoutArranger obj) {
				Obj = obj;
			}
			public uint Count {
				get {
					return (uint)Obj.ColumnCount;
				}
			}
			public event ArrangerInformationChangedEvent InfoChanged {
				add {
					Obj.ColumnCountChanged += value;
				}
				remove {
					Obj.ColumnCountChanged -= value;
				}
			}
		}
		#endregion
		/// <summary>
		/// The row count is defined by the per-row arranger array; Sites must always have the same
		/// number of rows.
		/// </summary>
		public int RowCount {
			get {
				return WithinRowVerticalArrangers.Length;
			}
		}
		public event ArrangerInformationChangedEvent RowCountChanged;
		public int ColumnCount {
			get {
				return WithinColumnHorizontalArrangers.Length;
			}
		}
		public event ArrangerInformationChangedEvent ColumnCountChanged;
		/// <summary>
		/// The given count of rows is created at the selected location.
		/// The new rows are sized with the given arrangement of cells by copying the external layout
		/// structure that can be obtained from the selected row.
		/// A count of 0 is permissible, but has no effect at all.
		/// </summary>
		/// <param name='before'>The number of rows before which we are inserting.</param>
		/// <param name='count'>The number of additional rows.</param>
		public void InsertRows(int before, int count) {
			// Uses the arranger of the row currently at before, so before must index an existing
			// row.
			CreateRows(before, count, WithinRowVerticalArrangers[before]);
		}
		/// <summary>
		/// The given count of rows is created at the selected location.
		/// The new rows are sized with the given arrangement of cells.
		/// A count of 0 is permissible, but has no effect at all.
		/// </summary>
		/// <param name='after'>The number of rows we are appending after.</param>
		/// <param name='count'>The number of additional rows.</param>
		public void AppendRows(int after, int count) {
			// The new rows copy the arranger of row after; after must be an existing row.
			CreateRows(after + 1, count, WithinRowVerticalArrangers[after]);
		}
		/// <summary>
		/// The given count of rows is created at the selected location.
		/// The new rows are sized with the given external layout structure.
		/// A count of 0 is permissible, but has no effect at all.
		/// </summary>
		/// <param name='before'>The number of rows before which we are inserting.</param>
		/// <param name='count'>The number of additional rows.</param>
		public void CreateRows(int before, int count, JustifyingOneDimensionalArranger withinRowVerticalArranger) {
			JustifyingOneDimensionalArranger[] NewWithin = new JustifyingOneDimensionalArranger[RowCount + count];
			System.Array.Copy(WithinRowVerticalArrangers, 0, NewWithin, 0, before);
			for (int i = count - 1; i >= 0; i--)
				NewWithin[before + i] = withinRowVerticalArranger;
			System.Array.Copy(WithinRowVerticalArrangers, before, NewWithin, before + count, RowCount - before);
			int n;
			// Counts references per arranger by identity, so a shared arranger is subscribed to
			// InfoChanged only once however many rows use it.
			if (DistinctWithinRowVerticalArrangers.TryGetValue(withinRowVerticalArranger, out n))
				DistinctWithinRowVerticalArrangers[withinRowVerticalArranger] = n + count;
			else {
				DistinctWithinRowVerticalArrangers[withinRowVerticalArranger] = count;
				withinRowVerticalArranger.InfoChanged += OnInfoChanged;
			}
			int[,] NewSites = new int[RowCount + count, ColumnCount];
			// The rows before the insertion point are copied as one block of before*ColumnCount
			// elements.
			System.Array.Copy(NonNotifyingSites, 0, NewSites, 0, before * ColumnCount);
			int m = ColumnCount;
			while (--m >= 0)
				for (int i = count - 1; i >= 0; i--)
					NewSites[before + i, m] = -1;
			// The old rows from before onward move down by count rows; RowCount still reads the
			// old array here, because WithinRowVerticalArrangers is replaced only afterwards.
			System.Array.Copy(NonNotifyingSites, before * ColumnCount, NewSites, (before + count) * ColumnCount, (RowCount - before) * ColumnCount);
			// Both arrays are replaced together before RowCountChanged so listeners see a
			// consistent row count and site matrix.
			WithinRowVerticalArrangers = NewWithin;
			NonNotifyingSites = NewSites;
			if (RowCountChanged != null)
				RowCountChanged();
		}
		/// <summary>
		/// The given count of rows is removed starting at the selected location.
		/// A count of 0 is permissible, but has no effect at all.
		/// </summary>
		/// <param name='start'>The 0-based number of the first row we are removing.</param>
		/// <param name='count'>The number of rows to remove.</param>
		public void RemoveRows(int start, int count) {
			// Walks the removed rows from last to first, dropping one reference per row and
			// detaching the handler when an arranger's count reaches zero.
			int i = start + count;
			while (--i >= start) {
				int n = DistinctWithinRowVerticalArrangers[WithinRowVerticalArrangers[i]];
				if (n == 1) {
					DistinctWithinRowVerticalArrangers.Remove(WithinRowVerticalArrangers[i]);
					WithinRowVerticalArrangers[i].InfoChanged -= OnInfoChanged;
				} else
					DistinctWithinRowVerticalArrangers[WithinRowVerticalArrangers[i]] = n - 1;
			}
			JustifyingOneDimensionalArranger[] NewWithin = new JustifyingOneDimensionalArranger[RowCount - count];
			System.Array.Copy(WithinRowVerticalArrangers, 0, NewWithin, 0, start);
			System.Array.Copy(WithinRowVerticalArrangers, start + count, NewWithin, start, RowCount - count - start);
			int[,] NewSites = new int[RowCount - count, ColumnCount];
			System.Array.Copy(NonNotifyingSites, 0, NewSites, 0, start * ColumnCount);
			// Rows are contiguous in the row-major array, so the rows after the removed block move
			// as one span of whole rows.
			System.Array.Copy(NonNotifyingSites, (start + count) * ColumnCount, NewSites, start * ColumnCount, (RowCount - count - start) * ColumnCount);
			WithinRowVerticalArrangers = NewWithin;
			NonNotifyingSites = NewSites;
			if (RowCountChanged != null)
				RowCountChanged();
		}
		/// <summary>
		/// The given count of columns is created at the selected location.
		/// The new columns are sized with the given arrangement of cells by copying the external layout
		/// structure that can be obtained from the selected column.
		/// A count of 0 is permissible, but has no effect at all.
		/// </summary>
		/// <param name='before'>The number of columns before which we are inserting.</param>
		/// <param name='count'>The number of additional columns.</param>
		public void InsertColumns(int before, int count) {
			CreateColumns(before, count, WithinColumnHorizontalArrangers[before]);
		}
		/// <summary>
		/// The given count of columns is created at the selected location.
		/// The new columns are sized with the given arrangement of cells.
		/// A count of 0 is permissible, but has no effect at all.
		/// </summary>
		/// <param name='after'>The number of columns we are appending after.</param>
		/// <param name='count'>The number of additional columns.</param>
		public void AppendColumns(int after, int count) {
			CreateColumns(after + 1, count, WithinColumnHorizontalArrangers[after]);
		}
		/// <summary>
		/// The given count of columns is created at the selected location.
		/// The new columns are sized with the given external layout structure.
		/// A count of 0 is permissible, but has no effect at all.
		/// </summary>
		/// <param name='before'>The number of columns before which we are inserting.</param>
		/// <param name='count'>The number of additional columns.</param>
		public void CreateColumns(int before, int count, JustifyingOneDimensionalArranger withinColumnHorizontalArranger) {
			JustifyingOneDimensionalArranger[] NewWithin = new JustifyingOneDimensionalArranger[ColumnCount + count];
			System.Array.Copy(WithinColumnHorizontalArrangers, 0, NewWithin, 0, before);
			for (int i = count - 1; i >= 0; i--)
				NewWithin[before + i] = withinColumnHorizontalArranger;
			System.Array.Copy(WithinColumnHorizontalArrangers, before, NewWithin, before + count, ColumnCount - before);
			int n;
			// The dictionary counts how many columns share each arranger by reference, so
			// InfoChanged is subscribed once per distinct arranger.
			if (DistinctWithinColumnHorizontalArrangers.TryGetValue(withinColumnHorizontalArranger, out n))
				DistinctWithinColumnHorizontalArrangers[withinColumnHorizontalArranger] = n + count;
			else {
				DistinctWithinColumnHorizontalArrangers[withinColumnHorizontalArranger] = count;
				withinColumnHorizontalArranger.InfoChanged += OnInfoChanged;
			}
			int[,] NewSites = new int[RowCount, ColumnCount + count];
			int m = RowCount;
			while (--m >= 0) {
				// Sites is row-major, so each row is copied separately into the wider array, with
				// the new columns filled with -1 between the two spans.
				System.Array.Copy(NonNotifyingSites, m * ColumnCount, NewSites, m * (ColumnCount + count), before);
				int i = count;
				while (--i >= 0)
					NewSites[m, before + i] = -1;
				System.Array.Copy(NonNotifyingSites, m * ColumnCount + before, NewSites, m * (ColumnCount + count) + before + count, ColumnCount - before);
			}
			WithinColumnHorizontalArrangers = NewWithin;
			NonNotifyingSites = NewSites;
			// Raised after the new arrays are in place, since the count providers read ColumnCount
			// from WithinColumnHorizontalArrangers.
			if (ColumnCountChanged != null)
				ColumnCountChanged();
		}
		/// <summary>
		/// The given count of columns is removed starting at the selected location.
		/// A count of 0 is permissible, but has no effect at all.
		/// </summary>
		/// <param name='start'>The 0-based number of the first column we are removing.</param>
		/// <param name='count'>The number of columns to remove.</param>
		public void RemoveColumns(int start, int count) {
			// The reference count for a shared arranger is decremented per removed column; the
			// handler is detached only when its last column goes, so shared arrangers stay
			// subscribed while still in use.
			int i = start + count;
			while (--i >= start) {
				int n = DistinctWithinColumnHorizontalArrangers[WithinColumnHorizontalArrangers[i]];
				if (n == 1) {
					DistinctWithinColumnHorizontalArrangers.Remove(WithinColumnHorizontalArrangers[i]);
					WithinColumnHorizontalArrangers[i].InfoChanged -= OnInfoChanged;
				} else
					DistinctWithinColumnHorizontalArrangers[WithinColumnHorizontalArrangers[i]] = n - 1;
			}
			JustifyingOneDimensionalArranger[] NewWithin = new JustifyingOneDimensionalArranger[ColumnCount - count];
			System.Array.Copy(WithinColumnHorizontalArrangers, 0, NewWithin, 0, start);
			System.Array.Copy(WithinColumnHorizontalArrangers, start + count, NewWithin, start, ColumnCount - count - start);
			int[,] NewSites = new int[RowCount, ColumnCount - count];
			int m = RowCount;
			while (--m >= 0) {
				// Each row is copied in two spans, skipping the removed columns, since the row
				// length changes and a single block copy would misalign rows.
				System.Array.Copy(NonNotifyingSites, m * ColumnCount, NewSites, m * (ColumnCount - count), start);
				System.Array.Copy(NonNotifyingSites, m * ColumnCount + start + count, NewSites, m * (ColumnCount - count) + start, ColumnCount - start - count);
			}
			WithinColumnHorizontalArrangers = NewWithin;
			NonNotifyingSites = NewSites;
			if (ColumnCountChanged != null)
				ColumnCountChanged();
		}
		/// <summary>
		/// Sites are edited without raising InfoChanged; only insert and clear are not handled, so
		/// an inserted child does not shift existing indexes.
		/// </summary>
		private void AdjustSites(ArrangingContainer.ChangeType t, int index) {
			switch (t) {
			case ArrangingContainer.ChangeType.Remove:
				int r = NonNotifyingSites.GetLength(0);
				while (--r >= 0) {
					int c = NonNotifyingSites.GetLength(1);
					while (--c >= 0) {
						// When a child is removed, sites pointing at it become empty and higher
						// indexes shift down by one, matching the shrunken child list. For
						// example, with child 2 removed, a site holding 5 becomes 4.
						if (NonNotifyingSites[r, c] == index)
							NonNotifyingSites[r, c] = -1;
						else if (NonNotifyingSites[r, c] > index)
							NonNotifyingSites[r, c]--;
					}
				}
				break;
			// Clearing the children empties every site but keeps the matrix dimensions.
			case ArrangingContainer.ChangeType.Clear:
				r = NonNotifyingSites.GetLength(0);
				while (--r >= 0) {
					int c = NonNotifyingSites.GetLength(1);
					while (--c >= 0)
						NonNotifyingSites[r, c] = -1;
				}
				break;
			}
		}
		#endregion
		#region IArranger methods
		public event ArrangerInformationChangedEvent InfoChanged;
		/// <summary>
		/// This function provides a singularly called point for calling our InfoChanged event.
		/// </summary>
		protected void OnInfoChanged() {
			if (InfoChanged != null)
				InfoChanged();
		}
		protected class MatrixArrangerInformation : ArrangerInformation {
			public MatrixArrangerInformation() : base(new Size(0, 0)) {
			}
			public OneDimensionalArrangerInformation[] RowVerticalInfo;
			public OneDimensionalArrangerInformation[] ColumnHorizontalInfo;
		}
		class ColumnAIProviderClass : IArrayElementProvider<OneDimensionalArrangerInformation> {
			private MatrixLayoutArranger PanelArranger;
			public ColumnAIProviderClass(MatrixLayoutArranger panelArranger) {
				PanelArranger = panelArranger;
			}

			public OneDimensionalArrangerInformation this[int childNo] {
				get {
					// Assumes the container's Info was computed by this class; the cast fails
					// otherwise.
					var a = (MatrixArrangerInformation)PanelArranger.ArrangedContainer.Info;
					return a.ColumnHorizontalInfo[childNo];
				}
			}

			public event ArrangerInformationChangedEvent InfoChanged {
				// We never change
				add {
				}
				remove {
				}
			}
		}
		class ColumnWidthProviderClass : IChildSizeProvider {
			private MatrixLayoutArranger PanelArranger;
			public ColumnWidthProviderClass(MatrixLayoutArranger panelArranger) {
				PanelArranger = panelArranger;
			}

			public Distance this[int index] {
				get {
					// Column index gives start edge 2*index and end edge 2*index+1, so the width
					// is end minus start; HColumnEdges is null until ArrangeChildren has run.
					return PanelArranger.HColumnEdges[index * 2 + 1] - PanelArranger.HColumnEdges[index * 2];
				}
			}
		}
		class ColumnRoomProviderClass : IDistanceProvider {
			private MatrixLayoutArranger PanelArranger;
			public ColumnRoomProviderClass(MatrixLayoutArranger panelArranger) {
				PanelArranger = panelArranger;
			}

			public Distance Distance {
				get {
					var r = PanelArranger.ArrangedContainer.GetChildAreaSize();
					return Distance.FromHorizontal(r);
				}
			}
		}
		public virtual ArrangerInformation CalculateArrangerInformation() {
			int n = ArrangedContainer.Children.Count;
			MatrixArrangerInformation ai = new MatrixArrangerInformation();
			ai.RowVerticalInfo = new OneDimensionalArrangerInformation[RowCount];
			OneDimensionalArrangerInformation[] ColInfo = new OneDimensionalArrangerInformation[ColumnCount];
			// Reused across rows; every entry is overwritten for each row before it is read.
			OneDimensionalArrangerInformation[] RowInfo = new OneDimensionalArrangerInformation[ColumnCount];

			// Collect up all the sizing information from the children
			for (int row = RowCount - 1; row >= 0; row--) {
				for (int col = ColumnCount - 1; col >= 0; col--)
					if (NonNotifyingSites[row, col] >= 0) {
						ColInfo[col] = ArrangedContainer.Children[NonNotifyingSites[row, col]].Info.Vertical;
						RowInfo[col] = ArrangedContainer.Children[NonNotifyingSites[row, col]].Info.Horizontal;
					} else {
						ColInfo[col] = EmptySiteInfo.Vertical;
						RowInfo[col] = EmptySiteInfo.Horizontal;
					}
				// The row's vertical arranger gets the vertical information of each cell in the
				// row, with the cells' horizontal information as the cross axis.
				ai.RowVerticalInfo[row] = WithinRowVerticalArrangers[row].CalculateArrangerInformation(ColInfo, RowInfo);
			}
			ai.ColumnHorizontalInfo = new OneDimensionalArrangerInformation[ColumnCount];
			OneDimensionalArrangerInformation[] RowHorizontalInfo = new OneDimensionalArrangerInformation[RowCount];
			OneDimensionalArrangerInformation[] ColVerticalInfo = new OneDimensionalArrangerInformation[RowCount];
			for (int col = ColumnCount - 1; col >= 0; col--) {
				for (int row = RowCount - 1; row >= 0; row--)
					if (NonNotifyingSites[row, col] >= 0) {
						RowHorizontalInfo[row] = ArrangedContainer.Children[NonNotifyingSites[row, col]].Info.Horizontal;
						ColVerticalInfo[row] = ArrangedContainer.Children[NonNotifyingSites[row, col]].Info.Vertical;
					} else {
						RowHorizontalInfo[row] = EmptySiteInfo.Horizontal;
						ColVerticalInfo[row] = EmptySiteInfo.Vertical;
					}
				ai.ColumnHorizontalInfo[col] = WithinColumnHorizontalArrangers[col].CalculateArrangerInformation(RowHorizontalInfo, ColVerticalInfo);
			}
			// The second list is null because the column and row arrangers only see the combined
			// per-column or per-row information, not the cross axis.
			ai.Horizontal = ColumnArranger.CalculateArrangerInformation(ai.ColumnHorizontalInfo, null);
			ai.Vertical = RowArranger.CalculateArrangerInformation(ai.RowVerticalInfo, null);
			return ai;
		}
		internal Position[] HColumnEdges;

		public virtual void ArrangeChildren() {
			Size nRoomIs = ArrangedContainer.GetChildAreaSize();
			// Relies on the container's Info being the MatrixArrangerInformation produced by
			// CalculateArrangerInformation, which carries the per-row and per-column information.
			MatrixArrangerInformation ai = (MatrixArrangerInformation)ArrangedContainer.Info;
			Position[] NewRowEdges = RowArranger.CalculateChildArrangement(Distance.FromVertical(nRoomIs), ai.RowVerticalInfo);

			// For each row, arrange the children in the row
			Position[][] RowPositions = new Position[RowCount][];
			OneDimensionalArrangerInformation[] ColInfo = new OneDimensionalArrangerInformation[ColumnCount];
			for (int row = RowCount - 1; row >= 0; row--) {
				for (int col = ColumnCount - 1; col >= 0; col--)
					if (NonNotifyingSites[row, col] >= 0)
						ColInfo[col] = ArrangedContainer.Children[NonNotifyingSites[row, col]].Info.Vertical;
					else
						ColInfo[col] = EmptySiteInfo.Vertical;
				// A row's height is its end edge minus its start edge, entries 2*row+1 and 2*row
				// of NewRowEdges.
				RowPositions[row] = WithinRowVerticalArrangers[row].CalculateChildArrangement(NewRowEdges[2 * row + 1] - NewRowEdges[2 * row], ColInfo);
			}

			// Stored in a field because ColumnWidthProviderClass reads these edges later, so
			// column widths reported to the splitter arranger reflect the most recent arrangement.
			HColumnEdges = ColumnArranger.CalculateChildArrangement(Distance.FromHorizontal(nRoomIs), ai.ColumnHorizontalInfo);

			// For each column, arrange the children in the column
			Position[][] ColPositions = new Position[ColumnCount][];
			OneDimensionalArrangerInformation[] RowInfo = new OneDimensionalArrangerInformation[RowCount];
			for (int col = ColumnCount - 1; col >= 0; col--) {
				for (int row = RowCount - 1; row >= 0; row--)
					if (NonNotifyingSites[row, col] >= 0)
						RowInfo[row] = ArrangedContainer.Children[NonNotifyingSites[row, col]].Info.Horizontal;
					else
						RowInfo[row] = EmptySiteInfo.Horizontal;
				ColPositions[col] = WithinColumnHorizontalArrangers[col].CalculateChildArrangement(HColumnEdges[2 * col + 1] - HColumnEdges[2 * col], RowInfo);
			}

			// Now set the bounds of the site's children
			// for each site, copy the bounds from the X/YPositions into the corresponding child's bounds.
			for (int col = ColumnCount - 1; col >= 0; col--)
				for (int row = RowCount - 1; row >= 0; row--)
					if (NonNotifyingSites[row, col] >= 0)
						ArrangedContainer.SetChildPosition(NonNotifyingSites[row, col],
							HColumnEdges[2 * col] + (ColPositions[col][row * 2] - Position.Zero),
							NewRowEdges[2 * row] + (RowPositions[row][col * 2] - Position.Zero),
							HColumnEdges[2 * col] + (ColPositions[col][row * 2 + 1] - Position.Zero),
							NewRowEdges[2 * row] + (RowPositions[row][col * 2 + 1] - Position.Zero)
												);
		}
		#endregion
	}
}
