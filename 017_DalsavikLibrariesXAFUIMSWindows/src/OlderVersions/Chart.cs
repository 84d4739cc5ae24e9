using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Drawing;
using System.Windows;
using System.Windows.Forms;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.XAF.UI.Arranger;
using System.Windows.Forms.DataVisualization.Charting;
using Dalsavik.Libraries.Collections;

namespace Dalsavik.Libraries.XAF.UI.MSWindows {
	/// <summary>
	/// This is an adaptation of the Microsoft Chart control for use within a data list control.
	/// Eg. when a chart is the list control bound to a data selection (the only rows allowed to be loaded are the ones in the data selection).
	/// </summary>
	[DesignerCategory("Code")]
	public partial class Chart : System.Windows.Forms.DataVisualization.Charting.Chart, IListComboControl {
		/// <summary>
		/// The chart starts with one chart area; every series and the Visible setter of a column
		/// refer to ChartAreas[0].
		/// </summary>
		public Chart(Dalsavik.Libraries.TypeInfo.TypeInfo rowIdType, IDisablerProperties disabler, bool hasLegend, SeriesChartType chartType) {
			Columns = new List<Column>();
			RowDictionaryById = new Dictionary<object, Row>(rowIdType);
			RowDictionaryByIndex = new FastArrayList();
			pDisablerProperties = disabler;
			ChartAreas.Add(new ChartArea());
			ChartType = chartType;
			if (hasLegend) {
				Legends.Add(new Legend());
			}
		}

		#region IContainableControl Members
		public Arrangeable Arranger {
			get {
				if (arranger == null)
					arranger = new ChartArranger(this);
				return arranger;
			}
		}
		#endregion

		#region ITopLevelControl Members
		public IDisablerProperties DisablerProperties {
			get { return pDisablerProperties; }
		}
		#endregion

		#region IListComboControlHelper
		public IListColumn AddColumn(Dalsavik.Libraries.TypeFormatter tf) {
			return AddColumn(tf, null);
		}
		public IListColumn AddColumn(Dalsavik.Libraries.TypeFormatter tf, Dalsavik.Libraries.Translation.Key caption) {
			// The first column added becomes the abscissa with index -1 and gets no series; later
			// columns take the index of the series they create, so the column index equals the
			// position in Series.
			Column newColumn = new Column(this, (AbscissaColumn == null) ? -1 : Columns.Count, tf.GetTypeInfo(), caption);
			if (AbscissaColumn == null)
				AbscissaColumn = newColumn;
			else
				Columns.Add(newColumn);
			return newColumn;
		}
		public IListColumn AddColumn(Dalsavik.Libraries.TypeFormatter tf, Dalsavik.Libraries.Translation.Key caption, bool sortable) {
			return AddColumn(tf, caption);
		}
		public System.Windows.Forms.ImageList ImageList { set {} }
		public Font[] FontList { set {} }
		public int RowFontIndex { set {} }
		public Color RowForeColor { set {} }
		public Color RowBackColor { set {} }
		public IDisablerProperties RowEnabler { set {} }
		public IContextMenuContributor RowContextMenuContributor { set {} }

		public int RowImageIndex { set {} }
		#endregion

		/// <summary>
		/// Raised whenever a Series is added to the chart for a new column.
		/// </summary>
		public event SeriesAddedHandler SeriesAdded;

		#region Row management
		/// <summary>
		/// A null id is kept apart from the dictionary in NullIdRow, so only one row with a null id
		/// can exist at a time; a duplicate non-null id makes the dictionary Add throw.
		/// </summary>
		private Row MakeNewRow(object rowId) {
			Row newRow = new Row(rowId);
			if (rowId == null)
				NullIdRow = newRow;
			else
				RowDictionaryById.Add(rowId, newRow);
			return newRow;
		}
		private Row FindRowById(object rowId) {
			if (rowId == null)
				return NullIdRow;
			Row row;
			RowDictionaryById.TryGetValue(rowId, out row);
			return row;
		}
		/// <summary>
		/// Every series holds one point per row in the same order as RowDictionaryByIndex, so a row
		/// index is also a point index; inserting here keeps the two in step.
		/// </summary>
		private void PositionNewRowAt(Row row, int newRowIndex) {
			RowDictionaryByIndex.Insert(newRowIndex, row);
			foreach (Series s in Series)
				s.Points.Insert(newRowIndex, new DataPoint());
		}
		/// <summary>
		/// Also resets CurrentRow, so a column SetValue after Clear needs a new Insert, Append or
		/// Update first.
		/// </summary>
		public void Clear() {
			foreach (Series s in Series)
				s.Points.Clear();
			RowDictionaryById.Clear();
			NullIdRow = null;
			RowDictionaryByIndex.Clear();
			CurrentRow = null;
		}
		/// <summary>
		/// A null id is ignored here, so the null-id row is only removed by Clear.
		/// </summary>
		public void Remove(object idToBeRemoved) {
			if (idToBeRemoved == null)
				return;
			Row row = FindRowById(idToBeRemoved);
			if (row == null)
				return;
			// Points are removed before the row leaves the index list, while row.Index still names
			// its position.
			int rowIndex = row.Index;
			foreach (Series s in Series)
				s.Points.RemoveAt(rowIndex);
			RowDictionaryByIndex.RemoveAt(rowIndex);
			RowDictionaryById.Remove(row.Id);
		}
		public void Update(object id) {
			if (id == null)
				return;
			// Unlike FindRowById, the indexer throws for an id that was never added.
			CurrentRow = RowDictionaryById[id];
		}
		public void Insert(object idToInsert, object idBefore) {
			CurrentRow = MakeNewRow(idToInsert);
			// The new row takes the position of idBefore, pushing that row one place down; an
			// unknown idBefore makes FindRowById return null and the Index access throw.
			PositionNewRowAt(CurrentRow, FindRowById(idBefore).Index);
		}
		public void Insert(object idToInsert) {
			CurrentRow = MakeNewRow(idToInsert);
			PositionNewRowAt(CurrentRow, 0);
		}
		public void Append(object idToAppend, object idAfter) {
			CurrentRow = MakeNewRow(idToAppend);
			// Inserts just after idAfter, e.g. after the row at index 2 the new row gets index 3.
			PositionNewRowAt(CurrentRow, FindRowById(idAfter).Index + 1);
		}
		public void Append(object idToAppend) {
			CurrentRow = MakeNewRow(idToAppend);
			PositionNewRowAt(CurrentRow, RowDictionaryByIndex.Count);
		}
		#endregion

		private partial class Column : IListColumn {
			/// <summary>
			/// Only date, integral and, for the abscissa only, string types are plottable; any
			/// other type throws before a series is created.
			/// </summary>
			public Column(Chart owner, int columnIndex, Dalsavik.Libraries.TypeInfo.TypeInfo tf, Dalsavik.Libraries.Translation.Key caption) {
				Owner = owner;
				ColumnIndex = columnIndex;
				pTypeInfo = tf;
				DateTimeTypeInfo asDate = TypeInfo as DateTimeTypeInfo;
				IntegralTypeInfo asInt = TypeInfo as IntegralTypeInfo;
				if (asDate != null) {
					// For dates the chart expects the value to be the date
					if (ToChartDateTime == null)
						ToChartDateTime = ChartDateTime;
					ValueMapper = ToChartDateTime;
				}
				else if (asInt != null) {
					if (ToChartInt == null)
						ToChartInt = ChartLong;
					ValueMapper = ToChartInt;
				}
				else if (columnIndex < 0 && TypeInfo is StringTypeInfo) {
					ValueMapper = null;
				}
				else
					throw new NotSupportedException(Dalsavik.Libraries.Strings.IFormat("Chart column type not (yet) implemented: {0}", TypeInfo.ToTypeSpecification()));
				// Needs AbscissaColumn to be set already for the X value type, which AddColumn
				// ensures by making the first column the abscissa.
				if (ColumnIndex >= 0) {
					// add a Series to the chart to hold it.
					Series s = new Series();
					if (Owner.Legends.Count > 0)
						s.Legend = Owner.Legends[0].Name;
					if (caption != null)
						s.LegendText = caption.Translate();
					s.ChartType = Owner.ChartType;
					s.YValueType = GetChartValueType();
					s.XValueType = Owner.AbscissaColumn.GetChartValueType();

					owner.Series.Add(s);
					if (Owner.SeriesAdded != null)
						Owner.SeriesAdded();
					// Add the columns for existing rows
					for (int rowIndex = 0; rowIndex < Owner.RowDictionaryByIndex.Count; ++rowIndex) {
						// Back-fills one point per existing row so the new series has as many
						// points as there are rows; Y starts at 0.0. The X value is the row's
						// abscissa value, mapped as the abscissa column maps it; a string abscissa
						// (no mapper) becomes the point's axis label, as in SetValue.
						object xValue = ((Row)Owner.RowDictionaryByIndex[rowIndex]).XValue;
						if (Owner.AbscissaColumn.ValueMapper == null)
							s.Points[s.Points.AddXY(0.0, 0.0)].AxisLabel = (string)xValue;
						else
							s.Points.AddXY(Owner.AbscissaColumn.ValueMapper(xValue), 0.0);
					}
				}
			}
			/// <summary>
			/// Day-resolution dates must be tested before the general case, as they are also
			/// date/time types.
			/// </summary>
			private ChartValueType GetChartValueType() {
				if (TypeInfo is DateTimeTypeInfo) {
					// Careful: typedata is a subtype of charttime so check for contained first.
					if (TypeInfo.SubtypeOf(DayResolutionType))
						return ChartValueType.Date;
					return ChartValueType.DateTime;
				}
				else if (TypeInfo is IntegralTypeInfo)
					return ChartValueType.Int64;
				else if (TypeInfo is StringTypeInfo)
					return ChartValueType.String;
				else
					return ChartValueType.Auto;
			}
			#region IListColumn Members

			public Dalsavik.Libraries.TypeInfo.TypeInfo TypeInfo {
				get { return pTypeInfo; }
			}
			private static DateTimeTypeInfo DayResolutionType = new DateTimeTypeInfo(new TimeSpan(1, 0, 0, 0), null, null, true);

			/// <summary>
			/// The "Value" of the column to plot must be a DateTime in all cases? Since it will be transformed to decimal value (double) via ToOADate().
			/// </summary>
			private static double ChartDateTime(object value) {
				// OLE Automation date: whole days since 30 Dec 1899 plus a fraction of a day, e.g.
				// noon is .5.
				return ((DateTime)value).ToOADate();
			}
			private static double ChartLong(object value) {
				return (long)IntegralTypeInfo.AsNativeType(value, typeof(long));
			}

			/// <summary>
			/// Needs CurrentRow to be set by a prior Insert, Append or Update.
			/// </summary>
			public void SetValue(object val) {
				// A string abscissa becomes an axis label on every series' point for the row; a
				// mapped abscissa is written as XValue on each point.
				int r = Owner.CurrentRow.Index;
				if (ColumnIndex < 0) {
					Owner.CurrentRow.XValue = val;
					if (ValueMapper == null) {
						// No value mapper means only handle the abscissa as a type = AxisLabel
						foreach (Series s in Owner.Series)
							s.Points[r].AxisLabel = (string)val;
					}
					else {
						double mapped = ValueMapper(val);
						// With a value mapper we use XValue (e.g. other values have XValue assigned) and let the chart control do the categorization
						foreach (Series s in Owner.Series) {
							s.Points[r].XValue = mapped;
						}
					}
				}
				else {
					// Set the column value
					Owner.Series[ColumnIndex].Points[r].YValues[0] = ValueMapper(val);
				}
			}

			public int CellFontIndex {	set {} }
			public bool Visible {
				set {
					// A null chart area hides the series; showing it again puts it back in the
					// first area.
					Owner.Series[ColumnIndex].ChartArea = value ? Owner.ChartAreas[0].Name : null;
				}
			}

			#endregion
		}
		private partial class Row : FastArrayList.Node {
			public Row(object id) {
				Id = id;
			}
		}
		public class ChartArranger : MSWindowsHelper {
			public ChartArranger(Chart c)
				: base(c) {
			}
			protected override ArrangerInformation CalculateArrangerInformation() {
				// Sizes are minimum, preferred and maximum; the chart may grow without bound in
				// both directions.
				return new ArrangerInformation(new Size(100, 50), new Size(200, 100), new Size(int.MaxValue, int.MaxValue)) { GrowBeyondMaximumHeight = true, GrowBeyondMaximumWidth = true };
			}
		}
	}
}
