using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using Dalsavik.Libraries;
using Dalsavik.Libraries.Collections;
using Dalsavik.Libraries.Drawing;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.UI.Arranger;

namespace Dalsavik.Libraries.XAF.UI.MSWindows {
	/// <summary>
	/// ListData contains all of the operations associated with manipulating the "rows", where a row comprises several columns.
	/// A simple list (i.e., ListBox's list items) can just treat the columns as part of a single string (and column coordinates are just for measuring and clicking purposes, etc.).
	/// A tree has first column treated as a heirarchical thing, and the additional columns just comprise extra data (e.g., useful for authorization where additional data for a tenant is not likely
	/// a part of the tenant name).
	/// Derived classes are expected to setup a ColumnCollection of Column objects, and to create Row derivatives.
	/// </summary>
	internal abstract class ListData {
		// if (Columns.Count==0) rows[r] = {"...a row..."}, where row index is 0, 1, 2, etc.
		// else rows[r,c] just like rows, but now the first "column" is special for the heirarchical column, and, for large lists,
		//   we can count on the Columns to access some extra data (e.g., authorization for tenants and the owning company name)
		public class Column : Arranger.Arrangeable, IListColumn, IListSortColumn {
			internal readonly ListData Owner;
			internal int Index;
			protected readonly StringFormat DrawStringFormat;
			protected TypeFormatter Formatter;
			/// <summary>
			/// Gets the type info for the data managed by the Formatter
			/// </summary>
			public TypeInfo.TypeInfo TypeInfo => Formatter.GetTypeInfo();
			/// <summary>
			/// Sets the value that is displayed in the current row.
			/// </summary>
			public void SetValue(object val) {
				Owner.CurrentRow.Cells[Index].iValue = val;
				InvalidateCurrentRowPart();
				Owner.RowReaderTextChanged(Owner.CurrentRow);
			}
			/// <summary>
			/// Sets the index of the font to use for the current row (and column).
			/// </summary>
			public int CellFontIndex {
				set {
					Owner.CurrentRow.Cells[Index].FontIndex = value;
					// For trees we need the chance to refresh the row height in case this column is the one with the chosen font
					Owner.CurrentRow.HeightValid = false;
					InvalidateCurrentRowPart();
				}
			}
			/// <summary>
			/// Sets the foreground color to use for the current cell.
			/// Setting the value to Color.Empty causes it to resort to the column's colors (and eventually, the the list's colors)
			/// </summary>
			public Color CellForeColor {
				set {
					Owner.CurrentRow.Cells[Index].ForeColor = value;
					InvalidateCurrentRowPart();
				}
			}
			/// <summary>
			/// Sets the background color to use for the current cell.
			/// Setting the value to Color.Empty causes it to resort to the column's colors (and eventually, the the list's colors)
			/// </summary>
			public Color CellBackColor {
				set {
					Owner.CurrentRow.Cells[Index].BackColor = value;
					InvalidateCurrentRowPart();
				}
			}
			/// <summary>
			/// The string to display for this cell
			/// </summary>
			/// <param name="cell">The cell we wish to display</param>
			/// <returns>The text to display in the cell</returns>
			public string DisplayText(ListData.Cell cell) {
				// Key values show their own text. Other values go through the formatter, falling
				// back to ToString if formatting throws.
				if (cell.Value is Key)
					return cell.Value.ToString();
				try {
					return Formatter.Format(cell.Value);
				}
				catch {
					return cell.Value.ToString();
				}
			}
			protected virtual Cell CreateCell() {
				return new Cell();
			}
			internal Cell DoCreateCell() {
				return CreateCell();
			}
			protected virtual void Draw(Cell cell, Font font, Color textColor, Brush textBrush, Rectangle bounds, Graphics gr, DrawItemState state) {
				gr.DrawString(DisplayText(cell), font, textBrush, bounds, DrawStringFormat);
			}
			internal void DoDraw(Cell cell, Font font, Color textColor, Brush textBrush, Rectangle bounds, Graphics gr, DrawItemState state) {
				Draw(cell, font, textColor, textBrush, bounds, gr, state);
			}
			protected Column(ListData rows, TypeFormatter tf) {
				Owner = rows;
				// A column's index is its position at construction, and the constructor adds it to
				// the owner's list.
				Index = Owner.Columns.Count;
				Formatter = tf;
				Owner.Columns.Add(this);
				DrawStringFormat = new StringFormat(StringFormat.GenericDefault);
				// Word wrapping is left on and only whole lines are drawn, with overflow trimmed
				// to an ellipsis.
				// Not on Mono: libgdiplus' line is taller than the font's Height the rows get, so with LineLimit no line is drawn.
				if (System.Type.GetType("Mono.Runtime") == null)
					DrawStringFormat.FormatFlags |= StringFormatFlags.LineLimit;  // Don't set NoWrap - then long words don't show tails
				DrawStringFormat.Trimming = StringTrimming.EllipsisCharacter;
				DrawStringFormat.Alignment = Formatter.PreferredAlignment;
			}
			internal static Column NewColumn(ListData rows, TypeFormatter tf) {
				return new Column(rows, tf);
			}
			private void Invalidate() {
				Owner.Invalidate(X, X + Width);
			}
			private void InvalidateCurrentRowPart() {
				Owner.CurrentRow.Invalidate(Index);
			}
			#region IListColumn Members

			public virtual bool Visible {
				get {
					return pVisible;
				}
				set {
					if (pVisible != value) {
						// Change layout and then redraw
						pVisible = value;
						// It would be more efficient to be sure all changes were accompanied by a GuiThread.RedoLayout
						// but this gets the job done.
						InvalidateArrangerInformation();
					}
				}
			}
			bool pVisible = true;
			public int FontIndex {
				get { return pFontIndex; }
				set { pFontIndex = value; Invalidate(); }
			}
			int pFontIndex = 0;
			public Color ForeColor {
				get { return pForeColor; }
				set { pForeColor = value; Invalidate(); }
			}
			Color pForeColor = Color.Empty;
			public Color BackColor {
				get { return pBackColor; }
				set { pBackColor = value; Invalidate(); }
			}
			public Color pBackColor = Color.Empty;	// We need it to allow default row selected shadings
			static readonly Distance ExtraWidth = new Distance(0);
			static readonly Distance ExtraHeight = new Distance(0);
			Distance pWidth;
			Distance pHeight;
			Position pX;
			/// <summary>
			/// The number of characters to use for width, in the absence of better information.
			/// </summary>
			public uint DefaultWidthInCharacters = 72;
			protected override ArrangerInformation CalculateArrangerInformation() {
				Distance maxWidth = (Distance)0u;
				Distance prefWidth = (Distance)0u;
				Distance minWidth = (Distance)0u;

				// Character widths come from the column's font, and columns get a height from the
				// average character height.
				FontMeasurement fm = DrawingHelper.GetFontMeasurement(Formatter.SizingInformation, Owner.GetFontByIndex(FontIndex), Owner.MeasureString);

				Distance extraHeight;
				if (Formatter.SizingInformation.FormattingCollection != null) {
					FontMeasurement fm2 = new FontMeasurement();
					Font f = Owner.GetFontByIndex(FontIndex);
					minWidth = Distance.Infinity;
					// When a fixed set of possible values is given, min and max widths come from
					// the shortest and longest values, and the preferred width is their midpoint.
					foreach (string v in Formatter.SizingInformation.FormattingCollection) {
						fm2 = FontMeasurement.New(v, f, Owner.MeasureString);
						var numCharactersInPossibleValue = (uint)v.Length;
						minWidth.SetMin(DrawingHelper.TextWidthToCharWidth((Distance)numCharactersInPossibleValue, fm2.MaximumCharacterSize.Width, ExtraWidth, 0));
						maxWidth.SetMax(DrawingHelper.TextWidthToCharWidth((Distance)numCharactersInPossibleValue, fm2.MaximumCharacterSize.Width, ExtraWidth, 0));
					}
					prefWidth = (minWidth + maxWidth) / 2;
				}
				else {
					maxWidth = Formatter.SizingInformation.MaxWidth;
					prefWidth = Formatter.SizingInformation.PreferredWidth;
					minWidth = Formatter.SizingInformation.MinWidth;
					// An unbounded maximum falls back to DefaultWidthInCharacters, which is 72
					// unless changed. Preferred and minimum widths are capped at that same count.
					if (maxWidth == Distance.Infinity)
						maxWidth = new Distance(DefaultWidthInCharacters);
					maxWidth = DrawingHelper.TextWidthToCharWidth(maxWidth, fm.MaximumCharacterSize.Width, ExtraWidth);
					if (prefWidth > (Distance)DefaultWidthInCharacters)
						prefWidth = new Distance(DefaultWidthInCharacters);
					prefWidth = DrawingHelper.TextWidthToCharWidth(prefWidth, fm.AverageCharacterSize.Width, ExtraWidth);
					if (minWidth > (Distance)DefaultWidthInCharacters)
						minWidth = new Distance(DefaultWidthInCharacters);
					minWidth = DrawingHelper.TextWidthToCharWidth(minWidth, fm.AverageCharacterSize.Width, ExtraWidth);
					// A minimum at or above the preferred width is cut to a tenth of the preferred
					// width.
					if (minWidth >= prefWidth)
						minWidth = prefWidth / 10;
				}

				extraHeight = (Distance)(uint)Math.Floor(fm.AverageCharacterSize.Height) + ExtraHeight;
				if (Index == 0) {
					if (Owner.pImageList != null) {
						Size sz = Owner.pImageList.ImageSize;
						Distance imageWidth = new Distance((uint)sz.Width);
						minWidth += imageWidth;
						prefWidth += imageWidth;
						maxWidth += imageWidth;
						extraHeight.SetMax(new Distance((uint)sz.Height));
					}
					if (Owner.pShowChecks != ShowChecksStyle.Never) {
						Distance checkWidth = new Distance((uint)CheckedGlyph.Width);
						minWidth += checkWidth;
						prefWidth += checkWidth;
						maxWidth += checkWidth;
						extraHeight.SetMax(new Distance((uint)CheckedGlyph.Height));
					}
					// The first column reserves 20 pixels per tree level, plus the image and
					// checkbox widths. The values are then clamped so that min ≤ pref ≤ max.
					maxWidth += new Distance(20) * Owner.pMaximumDepth;
					prefWidth += new Distance(20) * Owner.pPreferredDepth;
					minWidth += new Distance(20) * Owner.pMinimumDepth;
					if (minWidth > maxWidth)
						minWidth = maxWidth;
					if (prefWidth > maxWidth)
						prefWidth = maxWidth;
					if (prefWidth < minWidth)
						prefWidth = minWidth;
				}
				// BUT, in the end, Tree Columns can have width constrained so that the Tree itself has a
				// pre-determined optimal size!
				if (!Visible) {
					prefWidth = (Distance)0;
					minWidth = (Distance)0;
					maxWidth = (Distance)0;
				}
				OneDimensionalArrangerInformation widthInformation = new OneDimensionalArrangerInformation(prefWidth, minWidth, maxWidth, false, false);
				return new ArrangerInformation(
					widthInformation,
					new OneDimensionalArrangerInformation(extraHeight, extraHeight, extraHeight, false, false, new Distance((uint)Math.Ceiling(fm.AverageCharacterSize.Height)))
				);

			}
			/// <summary>
			/// Set the arrangement information associated with this column. Normally, this is not used by callers as the CalculateArrangerInformation actually
			/// sketches the required picture, EXCEPT that it ensures that the sum of all the column widths contributes toward the columns totaling the width of
			/// their containing parent.
			/// </summary>
			/// <param name="left">The left edge of the column (measured relative to the containing object)</param>
			/// <param name="top">The top edge of the column </param>
			/// <param name="right">The right edge</param>
			/// <param name="bottom">The bottom edge</param>
			public override void SetBounds(Position left, Position top, Position right, Position bottom) {
				Position oldLeft = X;
				if (oldLeft > left)
					oldLeft = left;
				Position oldRight = X + Width;
				// The last column's old extent is taken to reach the parent's right edge, so the
				// repaint covers the stretched area.
				if (Index == Owner.Columns.Count - 1) {
					// The last column always goes to the right edge of the arranged group (which
					// may be wider than the columns themselves!)
					oldRight = Position.Zero + Parent.Width;
				}
				if (oldRight < right)
					oldRight = right;
				// The repaint spans the union of the old and new extents, so the vacated pixels
				// are redrawn.
				pWidth = (Distance)(right-left);
				pX = left;
				pHeight = (Distance)(bottom-top);
				Owner.Invalidate(oldLeft, oldRight);
			}
			public override Distance Width {
				get {
					return pWidth;
				}
			}
			public override Distance Height { get { return pHeight; } }
			public Position X { get { return pX; } }
			#endregion
		}

		// Internal data for rows:
		//	Data used by the ListData implementation
		//	 	Row information
		//		Sort 	- by Id
		//		Find	- to see if there is existing data
		//		Position (based on position of sibling)
		private Dictionary<object, Row> IdToRow;
		private Row NullIdRow;
		private FastArrayList Contents;

		internal Row this[int index] { get { return (Row)Contents[index]; } }
		internal Row this[object id] {
			get {
				Row r;
				if (id == null)
					r = NullIdRow;
				else
					// TryGetValue returns -null- to r if object not found
					IdToRow.TryGetValue(id, out r);
				return r;
			}
		}
		internal int Count { get { return Contents.Count; } }
		internal Row Start { get { return (Row)Contents.Start; } }
		internal Row End { get { return (Row)Contents.End; } }

		// The row currently being created or updated
		public Row CurrentRow;
		/// <summary>
		/// Remove all the rows in the rows object.
		/// </summary>
		public virtual void Clear() {
			// Drop any images held in any of the rows
			for (int i = Contents.Count; --i >= 0; )
				this[i].CleanupRowBeforeRemoval();
			// Each row's cleanup runs before the containers are emptied, so enablers are unhooked
			// and disposable rows are released.
			Contents.Clear();
			IdToRow.Clear();
			NullIdRow = null;
			CurrentRow = null; // No rows selected
		}

		/// <summary>
		/// Put the row with the given id at the top of the list and make it the current row.
		/// </summary>
		public void Insert(object idToInsert) {
			// Indicate we are in "insert" mode and the current position to put the row is top of list
			CurrentRow = GetRow(idToInsert, 0);
		}
		/// <summary>
		/// Put the row with the given id just before the row idBefore and make it the current row.
		/// </summary>
		public void Insert(object idToInsert, object idBefore) {
			CurrentRow = GetRow(idToInsert, FindRowIndex(idBefore));
		}
		public void Append(object idToAppend) { CurrentRow = GetRow(idToAppend, Count); }
		public void Append(object idToAppend, object idAfter) {
			// Append after an id places the row one past that row's index. The row for idAfter
			// must exist, or FindRowIndex fails on a null row.
			CurrentRow = GetRow(idToAppend, FindRowIndex(idAfter) + 1);
		}
		public void Remove(object idToBeRemoved) {
			// The id must belong to an existing row. The current row is cleared afterwards because
			// its position no longer applies.
			int i = FindRowIndex(idToBeRemoved);
			// From Microsoft's doc: SelectedIndex in ListBox Collection is not reset in response to removal of an item - we'll use another means to
			// reset the current position.
			RemoveAt(this[i], i);
			CurrentRow = null;  // Indicate no longer on a row or doing an insert anywhere
		}
		/// <summary>
		/// Make the row with the given id the current row.
		/// </summary>
		public void Update(object idToUpdate) {
			// Remains in "edit" mode
			CurrentRow = this[idToUpdate];
		}
		public Set<object> ContentsAsSet {
			get {
				return new Set<object>(IdToRow.Keys);
			}
		}
		protected ListData(TypeInfo.TypeInfo tinfo, System.Windows.Forms.Control ownerControl, bool mixedRowHeights=false) {
			Contents = new FastArrayList();
			// Keys are compared using the comparer supplied through the type info, so ids that
			// compare equal map to the same row.
			IdToRow = new Dictionary<object, Row>(tinfo); // hashed on "Id", comparison is between objects of type tinfo (Equals for reference objects, character comparison for CharStrings).
			Columns = new ColumnCollection(this);
			pMixedRowHeights = mixedRowHeights;
			OwnerControl = ownerControl;
			// A change to the control's font invalidates every cached row height.
			OwnerControl.FontChanged += new EventHandler(OwnerControl_FontChanged);
		}
		public Column AddColumn(TypeFormatter tf) {
			return Column.NewColumn(this, tf);
		}
		protected class ColumnCollection : List<Column> {
			public ColumnCollection(ListData owner) {
				Owner = owner;
			}
			internal new void Add(Column column) {
				// Do the normal add 
				base.Add(column);
				// All existing rows (for large lists empty rows that don't already have the columns in them - this allows them to rbe cached) need to be
				// given another column.
				for (Row i = Owner.Start; i != null; i = i.Next) {
					i.AddColumn();
				}
			}
			private ListData Owner;
		}
		protected abstract Row CreateRow(object id);
		protected abstract void Invalidate(Position left, Position right);
		protected ColumnCollection Columns;

		protected virtual void AddNewRowAtPosition(Row r, int newIndex) {
			Contents.Insert(newIndex, r);
			if (r.Id == null)
				NullIdRow = r;
			else
				IdToRow.Add(r.Id, r);
		}
		protected virtual void RemoveAt(Row removed, int indexToRemove) {
			removed.CleanupRowBeforeRemoval();
			Contents.RemoveAt(indexToRemove);
			if (removed.Id == null)
				NullIdRow = null;
			else
				IdToRow.Remove(removed.Id); // Also remove from Id to row map
		}

		/// <summary>
		/// Indexes refer to positions before the move. Moving a row down shifts the target back by
		/// one after the row is removed, so moving from 2 to 5 places the row at index 4.
		/// </summary>
		protected virtual void Reposition(Row row, int newIndex) {
			int oldIndex = row.Index;
			// The index is the original coordinate system, so moving above/below the old one is handled asymmetically
			if (newIndex > oldIndex) {
				Contents.RemoveAt(oldIndex);
				Contents.Insert(newIndex - 1, row);
			}
			else {
				Contents.RemoveAt(oldIndex);
				Contents.Insert(newIndex, row);
			}
		}

		/// <summary>
		/// Find the Row object which matches this id. If not found, create a new row object and add that.
		/// </summary>
		/// <param name="id">The id we are looking for</param>
		/// <param name="newIndex">The index we should insert it at</param>
		/// <returns></returns>
		protected Row GetRow(object id, int newIndex) {
			// A null id is allowed and is kept apart from the dictionary. Only one row can have a
			// null id.
			Row r;
			if (id == null)
				r = NullIdRow;
			else
				// sets r=null if ID was not found in the view.
				IdToRow.TryGetValue(id, out r);
			// If we didn't find a Row, it must be new so allocate a new Item in the view.
			if (r == null) {
				// A new row is added at newIndex. An existing row is moved there instead, so
				// inserting a duplicate id never creates a second row.
				r = CreateRow(id);
				AddNewRowAtPosition(r, newIndex);
			}
			else // We rearrange the order to move the one we found to the right place
				Reposition(r, newIndex);
			return r;
		}
		private int FindRowIndex(object id) { return this[id].Index; }

		internal void DrawRow(Rectangle bounds, Graphics gr, int index, DrawItemState state) {
			this[index].DrawRow(bounds, gr, state);
		}
		static Image CheckedGlyph = Control.GetSystemBitmap(32759, Control.TrimStyle.Transparency, 4, 3, 1, 0);
		static Image UnCheckedGlyph = Control.GetSystemBitmap(32759, Control.TrimStyle.Transparency, 4, 3, 0, 0);
		static Image IndeterminateGlyph = Control.GetSystemBitmap(32759, Control.TrimStyle.Transparency, 4, 3, 2, 2);
		internal int MeasureRow(int index, Graphics gr) {
			if (!MixedRowHeights)
				return MeasureAnyRow(gr);
			return this[index].MeasureRow(gr);
		}
		internal int MeasureAnyRow(Graphics gr) {
			// Without mixed row heights, one height is shared by every row. It is recomputed only
			// after FontChanged clears AnyRowHeightValid.
			if (!AnyRowHeightValid) {
				AnyRowHeightValid = true; // All rows are the same height so we only need to calculate one
				// This is the minimum size per row - noting we add space between the left and right wing of the bars so we end up looking
				// nice - depending on the user's display
				AnyRowHeight = Distance.Zero;
				if (pImageList != null)
					AnyRowHeight = Distance.FromVertical(pImageList.ImageSize);
				if (pShowChecks != ShowChecksStyle.Never) {
					var h = new Distance((uint)CheckedGlyph.Height);
					if (h > AnyRowHeight)
						AnyRowHeight = h;
				}
				for (int j = Columns.Count; --j >= 0; ) {
					// The shared height considers only column font indexes, never row or cell
					// ones.
					var h=(Distance)(uint)GetFontByIndex(Columns[j].FontIndex).Height;
					if (h > AnyRowHeight)
						AnyRowHeight = h;
				}
			}
			return (int)AnyRowHeight;
		}

		public int RowFontIndex {
			// Font used for each field in the row if the field does not override - if FontIndex is -1 on rows or column, use the parent Font, else offset from parent Font.
			set { CurrentRow.FontIndex = value; }
		}
		public Color RowForeColor {
			// Row foreground color for fields which have the value 'Empty'
			set { CurrentRow.ForeColor = value; }
		}
		public Color RowBackColor {
			// Row background color for fields which have the value 'Empty'
			set { CurrentRow.BackColor = value; }
		}
		public int RowExtraDepth {
			set { CurrentRow.ExtraDepth = value; }
		}
		// Bars to be drawn at the current row's depth
		public BitArray RowBars {
			set { CurrentRow.Bars = value; }
		}
		public TreeChildVisibility RowGlyph {
			set { CurrentRow.Glyph = value; }
		}
		public int RowImageIndex {
			set { CurrentRow.ImageIndex = value; }
		}
		public bool RowVisible {
			set { CurrentRow.RowVisible = value; }
		}

		/// <summary>Called when the text a screen reader would use for the row has changed.</summary>
		protected virtual void RowReaderTextChanged(Row row) {}
		bool pTidyFirstLevelNodes;
		ImageList pImageList;
		ShowChecksStyle pShowChecks;
		uint pPreferredDepth;
		uint pMaximumDepth;
		uint pMinimumDepth;
		public bool AnyRowHeightValid;
		Distance AnyRowHeight;
		/// <summary>
		/// Indicate if any rows are justified differently. If not, all row have the same height, and we can avoid querying for it, and setting it (which, setting causes serious time/memory problems!).
		/// </summary>
		readonly bool pMixedRowHeights;
		protected virtual bool MixedRowHeights { get { return pMixedRowHeights; } }
		protected System.Windows.Forms.Control OwnerControl;
		Font[] pFontList;
		/// <summary>
		/// Gets or sets a list of fonts that are to be used for the columns of the rows. The fonts must be owned by the programmer. The list is copied.
		/// </summary>
		public Font[] FontList { set { pFontList = (Font[])value.Clone(); FontChanged(); } }
		/// <summary>
		/// An index out of range, or a null entry, falls back to the owner control's font.
		/// </summary>
		protected Font GetFontByIndex(int index) { return (pFontList != null && index >= 0 && index < pFontList.Length && pFontList[index] != null) ? pFontList[index] : OwnerControl.Font; }
		protected void FontChanged() {
			AnyRowHeightValid = false;
			for (Row r = Start; r != null; r = r.Next)
				r.HeightValid = false;
		}
		void OwnerControl_FontChanged(object sender, EventArgs ea) {
			FontChanged();
		}
		public virtual Color ForeColor { get { return OwnerControl.ForeColor; } set { OwnerControl.ForeColor = value; } }
		public virtual Color BackColor { get { return OwnerControl.BackColor; } set { OwnerControl.BackColor = value; } }
		/// <summary>
		/// Override this to create a suitable Graphics object for MeasureString use. Unless you need to "fix bugs", the default implementation should suffice.
		/// </summary>
		protected virtual Graphics CreateGraphics() {
			return Control.CreateGraphicsForMetrics(OwnerControl);
		}
		/// <summary>
		/// This method handles construction and disposal of the Graphics object used to measure string sizes.
		/// </summary>
		/// <param name="toMeasure">The string whose size is to be measured</param>
		/// <param name="font">The font the string is to be displayed in</param>
		/// <returns>The size</returns>
		protected SizeF MeasureString([Invariant] string toMeasure, Font font) {
			using (Graphics gr = CreateGraphics()) {
				return gr.MeasureString(toMeasure, font);
			}
		}
		/// <summary>
		/// Call to put special preference on first level nodes's in a heirarchy and have them stand alone at the level they are displayed at.
		/// </summary>
		/// <remarks>This would be a less confusing interface IF it were done in the opposite sense - tidying up a tree (i.e., making all nodes appear
		/// nice and tidy) seems like a reasonable mechanism for the programmer to select! BUT, it would then be a possible that we would be changing
		/// the programming interface needlessly.
		/// The only thing the program does based on this is to struggle valiantly to draw the tree's first level nodes with a "tidy" look - nodes which
		/// have NO siblings are drawn with the special 8.3 look. Everything is tidy anyway when there are 2 or more nodes at the first level.
		/// </remarks>
		public bool TidyFirstLevelNodes { set { pTidyFirstLevelNodes = value; } }

		/// <summary>
		/// Call to establish which images will appear and where they will come from for this view.
		/// </summary>
		/// <remarks>You can think of the Image part of a Row as being between the Glyph and the Data items in that
		/// order.</remarks>
		public ImageList ImageList { set { pImageList = value; } }
		/// <summary>
		/// Call to indicate whether this object maintains check information for rows.
		/// </summary>
		/// <remarks>If YES, this object will allow the user to manipulate a Checkbox which changes row visuals
		/// appropriately AND calls the notification mechanism "ItemCheck". As well, the manipulation sets the RowState
		/// undesirability flag on which is the way the state manager notices this event.
		/// </remarks>
		protected ShowChecksStyle ShowChecks { set { pShowChecks = value; } }
		public uint PreferredDepth { set { pPreferredDepth = value; } }
		public uint MaximumDepth { set { pMaximumDepth = value; } }
		public uint MinimumDepth { set { pMinimumDepth = value; } }
		protected enum ShowChecksStyle { Never, EnabledRows, AllRows }
		public class Cell {
			internal Color ForeColor = Color.Empty;  // Cell colors, if any
			internal Color BackColor = Color.Empty;
			internal object iValue;
			public object Value { get { return iValue; } }
			internal int FontIndex;
			public Cell() { }
		}
		public abstract class Row : FastArrayList.Node {
			private static readonly string VisibleChildrenReaderPrefix = KB.K("Children visible").Translate() + KB.I(" ");
			private static readonly string HiddenChildrenReaderPrefix = KB.K("Children hidden").Translate() + KB.I(" ");
			protected abstract void Invalidate(uint left, uint right);
			#region Row colors, fonts, etc
			Font pFont = null;
			internal Font Font {
				get { return pFont; }
				set {
					pFont = value;
					Invalidate(RedrawPart.Entire);
				}
			}
			int pFontIndex = 0;
			internal int FontIndex {
				get { return pFontIndex; }
				set {
					pFontIndex = value;
					Invalidate(RedrawPart.Entire);
				}
			}
			internal Color pForeColor = Color.Empty;
			internal virtual Color ForeColor {
				get {
					return pForeColor;
				}
				set {
					pForeColor = value;
					Invalidate(RedrawPart.Entire);
				}
			}
			Color pBackColor = Color.Empty;
			internal Color BackColor {
				get {
					return pBackColor;
				}
				set {
					pBackColor = value;
					Invalidate(RedrawPart.Entire);
				}
			}
			int pExtraDepth;
			internal int ExtraDepth {
				get {
					return pExtraDepth;
				}
				set {
					pExtraDepth = value;
					Invalidate(0);
				}
			}
			BitArray pBars;
			internal BitArray Bars {
				get {
					return pBars;
				}
				set {
					pBars = value;
					Invalidate(0);
				}
			}
			TreeChildVisibility pGlyph;
			internal TreeChildVisibility Glyph {
				get {
					return pGlyph;
				}
				set {
					pGlyph = value;
					Invalidate(RedrawPart.Tree);
					Rows.RowReaderTextChanged(this);
				}
			}
			int pImageIndex = -1;
			internal int ImageIndex {
				get {
					return pImageIndex;
				}
				set {
					pImageIndex = value;
					Invalidate(RedrawPart.Image);
					Rows.RowReaderTextChanged(this);
				}
			}
			bool pRowVisible = true;
			internal virtual bool RowVisible {
				get {
					return pRowVisible;
				}
				set {
					pRowVisible = value;
				}
			}
			internal enum CheckStateValue { None, Checked, Unchecked, Indeterminate }
			CheckStateValue pCheckState = CheckStateValue.None;
			internal CheckStateValue CheckState {
				get {
					return pCheckState;
				}
				set {
					if (pCheckState == value)
						return;
					// When checks follow enabled rows, a disabled row keeps its current state and
					// can only be cleared to None.
					if (Rows.pShowChecks == ShowChecksStyle.EnabledRows && Enabler != null && !Enabler.Enabled && value != CheckStateValue.None)
						return;
					pCheckState = value;
					Invalidate(RedrawPart.Checkbox);
					OnCheckStateChanged();
				}
			}
			#endregion
			protected virtual void OnCheckStateChanged() { }
			public IDisablerProperties Enabler {
				get {
					return pEnabler;
				}
				set {
					// The old enabler is unsubscribed before replacing it. Because the handler is
					// cached, the same delegate is removed that was added.
					if (pEnabler != null)
						pEnabler.EnabledChanged -= EnabledChangedHandler;
					pEnabler = value;
					if (pEnabler != null)
						pEnabler.EnabledChanged += EnabledChangedHandler;
					// The handler runs right away, so assigning a disabled enabler clears the
					// check and repaints the row.
					EnabledChangedHandler();
				}
			}
			// Used to hold information used to control the behaviour of a given row
			IDisablerProperties pEnabler;
			// Handler for event when the enabler is enabled or disabled. Subscribes to it when we are given an enabler, and unsubscribes if we switch to none or some other enabler
			IEnabledChangedEvent pEnabledChangedHandler=null;
			private IEnabledChangedEvent EnabledChangedHandler {
				get {
					if (pEnabledChangedHandler == null)
						pEnabledChangedHandler = () => {
							if (Rows.pShowChecks == ShowChecksStyle.EnabledRows && Enabler != null &&!Enabler.Enabled)
								CheckState = CheckStateValue.None;
							Invalidate(uint.MinValue, uint.MaxValue);
						};
					return pEnabledChangedHandler;
				}
			}
			public Key ImageTip { get { return pImageIndex < 0 ? null : Rows.pImageList[pImageIndex].Tip; } }
			public String TranslatedImageTip {
				[return: Translated]
				get { return pImageIndex < 0 ? null : Rows.pImageList[pImageIndex].TranslatedTip; }
			}
			public Row Next { get { return (Row)base.Next; } }
			public Row Previous { get { return (Row)base.Previous; } }
			internal ListData Rows;	// Must be internal because derived of Row is non-generic
			internal object Id;						// interned, immutable, comparable, may not be unique
			internal Cell[] Cells;
			internal Distance Height;
			internal bool HeightValid;
			internal enum HitTestResult { Nowhere=-6, Image=-5, Check=-4, Glyph=-3, Background=-2, ColumnData=-1};
			internal enum RedrawPart {Entire = -4, Tree = -3, Image = -2, Checkbox = -1};
			const int halfBarWidth = 10;
			const int halfGlyphSize = 4;
			const int halfGlyphHitSize = 5;

			public Row(object id, ListData rows, int columnCount) {
				Id = id;
				Rows = rows; // Parent object the Row is contained in
				Cells = new Cell[columnCount];
				// Cells are created by each column so that derived columns can supply their own
				// cell type.
				while (--columnCount >= 0)
					Cells[columnCount] = Rows.Columns[columnCount].DoCreateCell();
			}
			public override string ToString() {
				return string.Empty;
			}
			public virtual void CleanupRowBeforeRemoval() {
				// If the rows are deleted, release any graphic object reference that might be in this row. To do that, we release the Enabled/Disabled object
				// AND feed this fact down to the derived classes by asking them to Dispose if they can
				Enabler = null;
				// Derived rows that implement IDisposable are disposed when removed or cleared.
				IDisposable d = this as IDisposable;
				if (d != null)
					d.Dispose();
			}
			internal void AddColumn() {
				// Add a column to track for this row - working down from the RowsManager through all rows it manages
				int i = Cells.Length;
				Cell[] old = Cells;
				// The Cells array grows by one, and the new cell is created by the column at the
				// same index. Columns must be added in order.
				Cells = new Cell[i + 1];
				old.CopyTo(Cells, 0);
				Cells[i] = Rows.Columns[i].DoCreateCell();
			}
			internal void DrawRow(Rectangle bounds, Graphics gr, DrawItemState state) {
				int widthForTree = (Rows.Columns.Count == 0) ? 0 : (int)Rows.Columns[0].Width;
				// If the Data is too wide, we respect TreeView's inability to accomodate... If we end up running out of room, we just have to fail gracefully by drawing as much as we can and letting the
				// flop over bit get ignored (normal behavior in other places where we run out of room too).
				if (Rows.Columns.Count <= 1 || widthForTree > bounds.Width)
					widthForTree = bounds.Width;
				bool isItemSelected = ((state & DrawItemState.Selected) != 0);
				int imageIndex = ImageIndex;
				// Colors to use for foreground text
				Color fore = Color.Empty;
				// Brushes to use for background and foreground text
				Brush foreBrush = null; // bashes to solid...
				Color back = Color.Empty; // Dots for the backing...
				int originalColumnOffset = 0;
				if (Bars != null)
					originalColumnOffset = Bars.Count;
				// Each tree level takes 20 pixels (twice halfBarWidth). For example, 3 bars and an
				// ExtraDepth of 1 put the checkbox or image at x = 80.
				int columnOffset = halfBarWidth * 2 * (originalColumnOffset + ExtraDepth);
				int architectureWidthLeftToDraw = columnOffset;
				// We draw a little bitmap into the tree to their immediate left - when the architecture is actually about to write on top of the bitmap - so we allow for the
				// bitmap when allocating/noting architecture is complete
				if (Rows.pShowChecks != ShowChecksStyle.Never)
					architectureWidthLeftToDraw += CheckedGlyph.Width;
				if (Rows.pImageList != null) {
					// If we can't fit at least the image in, we cancel it too
					int t = architectureWidthLeftToDraw + Rows.pImageList.ImageSize.Width;
					if (t > widthForTree)
						imageIndex = -1;
					else
						architectureWidthLeftToDraw = t;
				}
				// but this doesn't ALSO mean that the following can't do the right thing if we put an image there that uses the entire row, so we always cancel what the
				// glyph tried to put down as an indication that the row without bars (but not fitting either the bars or the position below) is trying to escape
				// Must be here because of the use below for constructing the "extra" rectangle of color to fill
				if (architectureWidthLeftToDraw > widthForTree)
					architectureWidthLeftToDraw = widthForTree;
				Rectangle boundsAfterWing = bounds;
				boundsAfterWing.X += architectureWidthLeftToDraw;
				boundsAfterWing.Width -= architectureWidthLeftToDraw;
				if (isItemSelected) {
					fore = SystemColors.HighlightText;
					foreBrush = new SolidBrush(fore);
					back = SystemColors.Highlight;
					using (Brush backBrush = new SolidBrush(back))
						gr.FillRectangle(backBrush, boundsAfterWing);
				}
				Rectangle nibble = new Rectangle(0, bounds.Top, 0, bounds.Height);
				// Go through batch-wise by column number - each column will be indented (or positioned by alignment etc.)
				// This means that we do a column at a time, which will also allow for a per-row position to extend x-ward and allow greater text presentation/left right positioning
				// within the column.
				int priorLeftEdge = bounds.Width;
				// Columns are drawn right to left. Each one is clipped from its own X up to the
				// left edge of the column drawn before it, so the rightmost visible column runs to
				// bounds.Width.
				for (int i = Rows.Columns.Count; --i >= 0; ) {
					Column c = Rows.Columns[i];
					if (!c.Visible)
						continue;
					Cell cell = Cells[i];
					nibble.X = (int)c.X;
					nibble.Width = priorLeftEdge - nibble.X;
					priorLeftEdge = nibble.X;
					// Allocate the widthForTree to the architecture of the column - this consumes round - until there is no room left for any other text/data.
					if ((i == 0 && architectureWidthLeftToDraw > 0) || !isItemSelected) {
						// Colours fall back from cell to row to column to the list. Color.Empty at
						// each level means the next level is used.
						back = cell.BackColor;
						if (back.IsEmpty)
							back = BackColor;
						if (back.IsEmpty)
							back = c.BackColor;
						if (back.IsEmpty)
							back = Rows.BackColor;
						if (isItemSelected) {
							// Fill the whole area would also extend the shading to what we normally think of as the background - so we adjust the
							// area we are coloring down to be the architectural space to the left of the heirarchy on the tree, if any.
							Rectangle r = nibble;
							// When selected, only the tree part to the left of the data is filled,
							// so the highlight starts after the bars, checkbox and image.
							r.Width = architectureWidthLeftToDraw;
							using (Brush backBrush = new SolidBrush(back))
								gr.FillRectangle(backBrush, r);
						}
						else {
							using (Brush backBrush = new SolidBrush(back))
								gr.FillRectangle(backBrush, nibble);
							// For a selected row, fore and foreBrush keep the highlight text
							// colour set above. For an unselected row they are set from the first
							// column drawn, so the next column starts with that value.
							fore = cell.ForeColor;
							if (fore.IsEmpty)
								fore = ForeColor;
							if (fore.IsEmpty)
								fore = c.ForeColor;
							if (fore.IsEmpty)
								fore = Rows.ForeColor;
							if (foreBrush != null)
								foreBrush.Dispose();
							foreBrush = new SolidBrush(fore);
						}
					}
					// The clip is restored in finally so that a failed column draw cannot leave
					// later columns or the focus rectangle clipped to this column.
					Region saveClip = gr.Clip;
					try {
						gr.SetClip(nibble);
						// if column 0 consume the architecture space with vertical lines and possible horizontal lines to last column.
						if (i == 0) {
							if (originalColumnOffset > 0) { // We are working in columns 1,2,3... which need bars drawn
								int d = nibble.Height;
								// Centre of the last bar's column
								Point centralPoint = nibble.Location + new Size(halfBarWidth * (2 * originalColumnOffset - 1), d / 2);
								Pen pen = Pens.Gray;
								Pen penBlack = Pens.Black;
								// With tidy first-level nodes on, a row at depth one draws no
								// vertical bars, and the loop below skips bar 0 at deeper levels.
								if (originalColumnOffset > 1 || !Rows.pTidyFirstLevelNodes) {
									for (int k = Rows.pTidyFirstLevelNodes ? 1 : 0; k < originalColumnOffset - 1; ++k)
										if (Bars[k])
											gr.DrawLine(pen, nibble.Location + new Size(halfBarWidth * (2 * k + 1), 0), nibble.Location + new Size(halfBarWidth * (2 * k + 1), d));
									if (Index > 0)
										gr.DrawLine(pen, centralPoint, new Point(centralPoint.X, nibble.Y));
									if (Bars[originalColumnOffset - 1])
										gr.DrawLine(pen, centralPoint, new Point(centralPoint.X, nibble.Y + d));
								}
								// The horizontal connector runs out to the checkbox or image. A
								// tidy first-level row with no glyph draws none.
								if (originalColumnOffset > 1 || !Rows.pTidyFirstLevelNodes || Glyph != TreeChildVisibility.None)
									gr.DrawLine(pen, centralPoint, new Point(nibble.X + columnOffset, centralPoint.Y));
								switch (Glyph) {
									case TreeChildVisibility.None:
										break;
									case TreeChildVisibility.Hidden: // Collapsed
										{
											Rectangle glyph = new Rectangle(centralPoint, Size.Empty);
											glyph.Inflate(new Size(halfGlyphSize, halfGlyphSize));
											using (Brush backBrush = new SolidBrush(back))
												gr.FillRectangle(backBrush, glyph);
											gr.DrawRectangle(pen, glyph);
											gr.DrawLine(penBlack, centralPoint.X, centralPoint.Y - (halfGlyphSize - 2), centralPoint.X, centralPoint.Y + (halfGlyphSize - 2));
											gr.DrawLine(penBlack, centralPoint.X - (halfGlyphSize - 2), centralPoint.Y, centralPoint.X + (halfGlyphSize - 2), centralPoint.Y);
											break;
										}
									case TreeChildVisibility.Visible: // Expanded
										{
											Rectangle glyph = new Rectangle(centralPoint, Size.Empty);
											glyph.Inflate(new Size(halfGlyphSize, halfGlyphSize));
											using (Brush backBrush = new SolidBrush(back))
												gr.FillRectangle(backBrush, glyph);
											gr.DrawRectangle(pen, glyph);
											gr.DrawLine(penBlack, centralPoint.X - (halfGlyphSize - 2), centralPoint.Y, centralPoint.X + (halfGlyphSize - 2), centralPoint.Y);
											break;
										}
									default:
										break;
								}
							}
							if (Rows.pShowChecks != ShowChecksStyle.Never) {
								// We truncate the glyph if it wouldn't fit
								Image glyph = null;
								switch (CheckState) {
									case CheckStateValue.Checked:
										glyph = CheckedGlyph;
										break;
									case CheckStateValue.Unchecked:
										glyph = UnCheckedGlyph;
										break;
									case CheckStateValue.Indeterminate:
										glyph = IndeterminateGlyph;
										break;
								}
								if (glyph != null)
									// Center vertically
									gr.DrawImage(glyph, nibble.X + columnOffset, nibble.Y + (nibble.Height - glyph.Height) / 2);
								// The checkbox width is reserved whenever checks are shown, even
								// when this row has no check state, so images and text stay
								// aligned across rows.
								columnOffset += CheckedGlyph.Width;
							}
							// Draw the image if exists
							if (Rows.pImageList != null && imageIndex >= 0 && imageIndex < Rows.pImageList.Count)
								gr.DrawImage(Rows.pImageList[imageIndex].Image, new Rectangle(new Point(nibble.X + columnOffset, nibble.Y + (nibble.Height - Rows.pImageList.ImageSize.Height) / 2), Rows.pImageList.ImageSize));
							nibble.X += architectureWidthLeftToDraw;
							nibble.Width -= architectureWidthLeftToDraw;
						}
						// The text keeps within its column, under its caption: the last column's nibble also spans the room kept for the scroll bar.
						nibble.Width = Math.Min(nibble.Width, (int)(c.X + c.Width) - nibble.X);
						// The font index is the sum of the column, row and cell indexes. A sum
						// outside the font list falls back to the control's font.
						c.DoDraw(cell, Rows.GetFontByIndex(c.FontIndex + FontIndex + cell.FontIndex), fore, foreBrush, nibble, gr, state);
					}
					finally {
						gr.Clip = saveClip;
						saveClip.Dispose();
					}
				}
				if (foreBrush != null)
					foreBrush.Dispose();
				// Draw the row's focus cue. Owner landing in this row being considered a "focus" cue
				if ((state & DrawItemState.Focus) != 0) {
					// We do this to get means used by the shell, which on reflection, contrasts nicely.
					boundsAfterWing.Inflate(-1, -1);
					ControlPaint.DrawFocusRectangle(gr, boundsAfterWing, fore, back);
				}
			}
			internal void Invalidate(RedrawPart part) {
				if (part == RedrawPart.Entire) // used to signal the entire row needs to be invalidated.
					Invalidate(uint.MinValue, uint.MaxValue);
				else
					Invalidate(0);
			}
			/// <summary>
			/// Any column change currently repaints the whole row.
			/// </summary>
			internal void Invalidate(int columnNumber) {
				Invalidate(RedrawPart.Entire);
			}
			internal int TreeHitTest(Point pt) {
				int bars = Bars == null ? 0 : Bars.Count;
				// LocationInClientControl arives relative to top of the client control we are painting ON (usually, but not always, the ListD*iew) - while pt
				// may be relative to the Rectangle location passed into DrawItem, which is winnowed to contain only the row much of the time
				if (pt.X < 0)
					return (int)HitTestResult.Nowhere;
				// Points inside the bar area are mapped to a 20-pixel slot and an offset within
				// it. For example, x = 47 is slot 2 at offset 7.
				if (pt.X < halfBarWidth * 2 * bars) {
					int columnNumber = pt.X / (halfBarWidth * 2);
					int whereInColumn = pt.X % (halfBarWidth * 2);
					// The glyph hit box spans offsets 5 through 15 in the last slot and ±5 pixels
					// around the vertical centre of the row.
					if (columnNumber == bars - 1 && Glyph != TreeChildVisibility.None && whereInColumn >= halfGlyphHitSize && whereInColumn <= halfBarWidth + halfGlyphHitSize) {
						// We are in the last column and are close enough to the glyph - we match against the row height. Since we
						// only support image glyphs - currently not available to clients - the height is 10 (2*halfGlyphHitSize) pixels.
						// This is intended to make it easier to click moving up or down the tree. 
						int rowcenter = MeasureRow(null) / 2;
						if (pt.Y >= rowcenter - halfGlyphHitSize && pt.Y <= rowcenter + halfGlyphHitSize)
							return (int)HitTestResult.Glyph;
						// Otherwise we fall out the bottom
					}
					// A bar hit needs the point within ±1 pixel of the slot centre, which is
					// offsets 9 to 11. The return value is then the slot index, which is never
					// negative, unlike the HitTestResult values.
					if (Bars[columnNumber] || columnNumber == bars - 1 ) {
						if (whereInColumn > halfBarWidth - 2 && whereInColumn < halfBarWidth + 2)
							return columnNumber;
					}
					// Otherwise we fall out the bottom (no more bars, but we are left of the end).
					return (int)HitTestResult.Background;
				}
				// In the data area - allow for guide wings, Reset origin of client area test to just after the end of all the bars...
				pt.X -= halfBarWidth * 2 * (bars + ExtraDepth);
				if (pt.X < 0)
					return (int)HitTestResult.Background;
				if (Rows.pShowChecks != ShowChecksStyle.Never) {
					if (pt.X < CheckedGlyph.Width) {
						int rowcenter = MeasureRow(null);
						// Avoid hits too low or two high (above either well or below)
						if (pt.Y < (rowcenter - CheckedGlyph.Height) / 2 || pt.Y >= CheckedGlyph.Height + (rowcenter - CheckedGlyph.Height) / 2)
							return (int)HitTestResult.Background;
						return (CheckState == CheckStateValue.None ? (int)HitTestResult.Background : (int)HitTestResult.Check);
					}
					pt.X -= CheckedGlyph.Width;
				}
				if (Rows.pImageList != null) {
					if (pt.X < Rows.pImageList.ImageSize.Width) {
						int rowcenter = MeasureRow(null);
						// Avoid hits too low or two high (above either well or below)
						if (pt.Y < (rowcenter - Rows.pImageList.ImageSize.Height) / 2 || pt.Y >= Rows.pImageList.ImageSize.Height + (rowcenter - Rows.pImageList.ImageSize.Height) / 2)
							return (int)HitTestResult.Background;
						return (int)HitTestResult.Image;
					}
				}
				return (int)HitTestResult.ColumnData;
			}
			// Handler for rows: 
			internal int MeasureRow(Graphics gr) {
				if (!HeightValid) {
					// The flag is set before computing so that later calls reuse the height until
					// a font or cell font change clears it.
					HeightValid = true;		// Assume we compute a correct height this time around
					// This is the minimum size per row - noting we add space between the left and right wing of the bars so we end up looking
					// nice - depending on the user's display
					Height = Distance.Zero;
					if (Rows.pImageList != null)
						Height = Distance.FromVertical(Rows.pImageList.ImageSize);
					if (Rows.pShowChecks != ShowChecksStyle.Never) {
						var h = new Distance((uint)CheckedGlyph.Height);
						if (h > Height)
							Height = h;
					}
					// Make sure we take the largest height of all cells
					for (int i = Rows.Columns.Count; --i >= 0; ) {
						// The row height is the tallest of the image height, the checkbox height
						// and each cell's effective font height, using the same font-index sum
						// that the drawing code uses.
						var h = (Distance)(uint)Rows.GetFontByIndex(Cells[i].FontIndex + Rows.Columns[i].FontIndex + FontIndex).Height;
						if (h > Height)
							Height = h;
					}
				}
				return (int)Height;
			}
			/// <summary>Provide the text an accessibility aid like a screen reader would use to say what the content of this Row is.</summary>
			public string ReaderText {
				[return: Translated]
				get {
					StringBuilder sb = new StringBuilder();
					// The expand or collapse prefix is spoken only for rows that have tree bars.
					if (Bars != null && Bars.Count > 0)
						switch (Glyph)
						{
						case TreeChildVisibility.Hidden: // Collapsed
							sb.Append(HiddenChildrenReaderPrefix);
							break;
						case TreeChildVisibility.Visible: // Expanded
							sb.Append(VisibleChildrenReaderPrefix);
							break;
						}
					if (TranslatedImageTip != null)
						sb.AppendFormat(KB.I("[{0}] "), TranslatedImageTip);
					// Only the first column's text is read, so Columns must not be empty.
					sb.Append(Rows.Columns[0].DisplayText(Cells[0]));
					return sb.ToString();
				}
			}
		}
	}
}
