using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Dalsavik.Libraries;
using Dalsavik.Libraries.Collections;
using Dalsavik.Libraries.MSWindows;
using Dalsavik.Libraries.Style;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.XAF.UI;
using Dalsavik.Libraries.XAF.UI.Arranger;

namespace Dalsavik.Libraries.XAF.UI.MSWindows {
	[DesignerCategory("Code")]
	internal partial class Chart : System.Windows.Forms.DataVisualization.Charting.Chart, IRawUIObject, IContainable, IFilledControl, IListComboControl, UIChart {
		/// <summary>
		/// One Column instance exists for each column passed to AddColumn(), EXCEPT the Column of variable 'AbscissaColumn'.
		/// For all columns in this list we manipulate a Series. At most one of these columns can be time-based.
		/// </summary>
		private readonly List<Column> Columns = new List<Column>();
		/// <summary>
		/// One Column instance exists for the column passed to the first call to AddColumn().
		/// We do not manipulate a Series for this column, and at most one of these columns can be numeric.
		/// </summary>
		private Column AbscissaColumn;
		private readonly FastArrayList RowDictionaryByIndex = new FastArrayList();
		private readonly Dictionary<object, Row> RowDictionaryById;
		private Row CurrentRow;
		private Row NullIdRow;
		private readonly SeriesChartType ChartType;
		/// <summary>
		/// Create an Chart with the given rowIdType as its type for Ids that are passed to Insert(), Append(), Remove() and Update()
		/// as well as being the return element of Contents.
		/// </summary>
		/// <param name="rowIdType"></param>
		/// <param name="disabler">the disabler for this control</param>
		/// <param name="hasLegend">set if wanting the legend</param>
		/// <param name="chartType">type of chart to display</param>
		public Chart(TypeInfo.TypeInfo rowIdType, IDisablerProperties disabler, bool hasLegend, SeriesChartType chartType) {
			pDisablerProperties = disabler;
			// ChartArea is the primary plottable area of the chart (could have more than one).
			ChartAreas.Add(new ChartArea());

			RowDictionaryById = new Dictionary<object, Row>(rowIdType);
			ChartType = chartType;
			if (hasLegend) {
				Legends.Add(new Legend());
			}
		}

		public Arrangeable Arranger => arranger ?? (arranger = new ChartArranger(this));

		#region Unimplemented style members
		string ITopLevelControl.StyleFacet => throw new NotImplementedException();
		IStyle ITopLevelControl.NetStyle => throw new NotImplementedException();
		IStyle IStyledObject.Style {
			get => throw new NotImplementedException();
			set => throw new NotImplementedException();
		}
		void IControl.OnParentStyleChanged() {
			throw new NotImplementedException();
		}
		#endregion

		#region IContainable et alia
		/// <summary>
		/// The disabler for all GUI elements within this form. Unify it with the main EnableImpact structure
		/// that drives enabling/disabling forms etc
		/// </summary>
		private readonly IDisablerProperties pDisablerProperties;
		private Arrangeable arranger;

		/// <summary>
		/// Implement member of IControl
		/// </summary>
		public IDisablerProperties DisablerProperties => pDisablerProperties;

		/// <summary>
		/// Implements IContainable.Container.
		/// </summary>

		public IContainer Parent => base.Parent as IContainer;

		/// <summary>
		/// Implements IContainable.Peers
		/// </summary>
		public IRawUIObject RawUIObject => this;

		/// <summary>
		/// Implements IContainable.ContainingForm
		/// </summary>
		public UIForm ContainingForm => (UIForm)FindForm();
		#endregion

		#region IList implementation
		public IListColumn AddColumn(TypeFormatter tf, Dalsavik.Libraries.Translation.Key caption = null, bool sortable = false) {
			// Column index -1 marks the abscissa; later columns take 0, 1, 2... so each index
			// equals the position of that column's Series in the chart's Series collection.
			var rval = new Column(this, AbscissaColumn == null ? -1 : Columns.Count, tf.GetTypeInfo(), caption);

			// Only the first time, set AbscissaColumn. Every other time, add the column to the Columns list to create series for them
			if (AbscissaColumn == null) {
				AbscissaColumn = rval;
			}
			else {
				Columns.Add(rval);
			}
			return rval;
		}

		public IListColumn AddDroppedColumn(TypeFormatter tf, Dalsavik.Libraries.Translation.Key caption = null, bool sortable = false) {
			return AddColumn(tf, caption, sortable);
		}
		public IListColumn AddClosedColumn(TypeFormatter tf) {
			throw new NotImplementedException(Translation.GeneralKeyBuilder.I("Charts do not have a Closed state"));
		}

		public ICommand DoubleClick { private get; set; }

		public ImageList ImageList { set { } }
		public System.Drawing.Font DefaultFont => Font;
		public System.Drawing.Font[] FontList { set { } }

		public int RowFontIndex { set { } }

		public Color RowForeColor { set { } }

		public Color RowBackColor { set { } }

		public IDisablerProperties RowEnabler { set { } }

		public IContextMenuContributor RowContextMenuContributor { set { } }

		public int RowImageIndex { set { } }

		public bool RowVisible { set { } }

		public uint MinLineCount { set { } }

		public uint PreferredLineCount { set { } }

		public uint MaxLineCount { set { } }
		public event AddContextMenuCommandsHandler AddContextMenuCommands {
			add {
			}
			remove {
			}
		}

		#endregion

		#region Customizations on IList implementation
		public delegate void SeriesAddedHandler();
		public event SeriesAddedHandler SeriesAdded;
		#endregion

		#region Row management routines
		/// <summary>
		/// Find a Row in the RowDictionaryById by its id.
		/// </summary>
		private Row FindRowById(object rowId) {
			// A null id cannot be a dictionary key, so at most one row with a null id is tracked
			// separately.
			if (rowId == null) {
				return NullIdRow;
			}
			RowDictionaryById.TryGetValue(rowId, out var rval);
			return rval;
		}

		/// <summary>
		/// Find the Row with the given rowId (inserting a new row in CurrentRow if not found by lookup) and set it to CurrentRow.
		/// Then position the Row to the position given by newRowIndex.
		/// Because the Rows are held in the same order as the Point entries in the Series, we make the same modifications to both places.
		/// </summary>
		private void SetAndPositionCurrentRowAt(object rowId, int newRowIndex) {
			CurrentRow = FindRowById(rowId);
			if (CurrentRow == null) {
				CurrentRow = new Row(rowId);
				if (rowId == null) {
					NullIdRow = CurrentRow;
				}
				else {
					RowDictionaryById.Add(rowId, CurrentRow);
				}
				RowDictionaryByIndex.Insert(newRowIndex, CurrentRow);
				// We add one point per Series. This point is placed at the right count down to newRowIndex
				foreach (var series in Series) {
					// Each series gets a blank point at the same index as the new row, keeping
					// rows and points in step.
					series.Points.Insert(newRowIndex, new DataPoint());
				}
			}
			else {
				int oldRowIndex = CurrentRow.Index;
				if (newRowIndex == oldRowIndex) {
					// Nothing needs to be done, already in the right position
					return;
				}

				// If positioning a row to a later spot we have to compensate for the fact that when
				// it is at the later spot it will appear already to be after the one the caller
				// intended
				if (newRowIndex > oldRowIndex) {
					--newRowIndex;
				}
				CurrentRow.Remove();
				RowDictionaryByIndex.Insert(newRowIndex, CurrentRow);

				// With Clear or Insert, we are positioning a Row in the middle. Take the point in each series that's at the
				// current point and move it into place to the new position.
				foreach (var series in Series) {
					// Points move from the old index and are reinserted at the adjusted index,
					// mirroring the move of the row in RowDictionaryByIndex.
					var dataPoint = series.Points[oldRowIndex];
					series.Points.RemoveAt(oldRowIndex);
					series.Points.Insert(newRowIndex, dataPoint);
				}
			}
		}

		public void Clear() {
			// Match RowDictionaryByIndex by removing all points from all series
			foreach (var series in Series) {
				series.Points.Clear();
			}

			// Series points go first, then both row lookups and the null-id row, so the point
			// counts match an empty row list.
			RowDictionaryById.Clear();
			NullIdRow = null;

			RowDictionaryByIndex.Clear();
			CurrentRow = null;
		}
		public void Remove(object idToBeRemoved) {
			// If the Id presented is null there is nothing to remove.
			// Otherwise look for the Row to remove.
			if (idToBeRemoved == null) {
				return;
			}
			var row = FindRowById(idToBeRemoved);

			// The Row presented does not exist, ignore
			if (row == null) {
				return;
			}

			// Match RowDictionaryByIndex by deleting this point from the Series in this Chart
			var index = row.Index;
			// Points are removed at the row's index before the row leaves the list, while that
			// index is still valid.
			foreach (var series in Series) {
				series.Points.RemoveAt(index);
			}
			row.Remove();
			RowDictionaryById.Remove(row.Id);
		}
		public void Update(object id) {
			if (id == null) {
				// A null id is tracked separately from the dictionary
				CurrentRow = NullIdRow;
				return;
			}
			// The indexer throws if the id was never inserted or appended.
			CurrentRow = RowDictionaryById[id];
		}

		public void Insert(object idToInsert, object idBefore) {
			// idBefore must name an existing row; an unknown id makes FindRowById return null and
			// this throws.
			SetAndPositionCurrentRowAt(idToInsert, FindRowById(idBefore).Index);
		}
		public void Insert(object idToInsert) {
			SetAndPositionCurrentRowAt(idToInsert, 0);
		}
		public void Append(object idToAppend, object idAfter) {
			// The new row lands right after idAfter; as with Insert, an unknown idAfter throws.
			SetAndPositionCurrentRowAt(idToAppend, FindRowById(idAfter).Index + 1); // Insert after idAfter

		}
		public void Append(object idToAppend) {
			SetAndPositionCurrentRowAt(idToAppend, RowDictionaryByIndex.Count); // Append after last row
		}
		public void BeginBatchUpdate() {
		}
		public void EndBatchUpdate() {
		}

		/// <summary>
		/// The null-id row is not in the dictionary, so it never appears in Contents.
		/// </summary>
		public Set<object> Contents => new Set<object>(RowDictionaryById.Keys);
		#endregion

		public event FilledControlValueChange ValueChange {
			add { }
			remove { }
		}

		void UIChart.SetAxisXCrossing(int chartArea, double v) {
			ChartAreas[chartArea].AxisX.Crossing = v;
		}

		#region Column definition helper
		/// <summary>
		/// The routines that are required by the UI framework for generic Columns in ILists
		/// (and no others at this time).
		/// Every time we define a column we get a new Column instance that is attached to the
		/// list. This instance remembers what column index it is to present in each Row.
		/// 
		/// In the current Chart implementation we only support the first column being constant (and of
		/// Type Integer, DateTime or String), and all others being a common numeric type.
		/// We look at the configured type of the column to create a compatible Chart column.
		/// </summary>
		private partial class Column : IListColumn, IListSortColumn {
			private readonly Chart Owner;
			/// <summary>
			/// -1 if this is the column that is not manipulated in the Point.XValue, otherwise the column being manipulated in Point.YValues[ColumnIndex]
			/// </summary>
			private readonly int ColumnIndex;
			private readonly TypeInfo.TypeInfo pTypeInfo;
			/// <summary>
			/// Converts the 'object' to the type needed for Point.XValue or Point.YValues[0]
			/// Only what goes in the YValues depends on the Series which is null when ColumnIndex is -1.
			/// </summary>
			public readonly ValueMapperDelegate ValueMapper;
			public delegate double ValueMapperDelegate(object value);
			public Column(Chart owner, int columnIndex, TypeInfo.TypeInfo tf, Translation.Key caption) {
				Owner = owner;
				ColumnIndex = columnIndex;
				pTypeInfo = tf;
				if (TypeInfo is DateTimeTypeInfo) {
					ValueMapper = value => ((DateTime)value).ToOADate();
				}

                    else if (TypeInfo is IntegralTypeInfo) {
					ValueMapper = value => (Int64)IntegralTypeInfo.AsNativeType(value, typeof(Int64));
				}
				else if (columnIndex < 0 && TypeInfo is StringTypeInfo) {
					// If this is the abscissa column, we can work with a string (and we use that as the label in Point.AxisLabel).
					ValueMapper = null;
				}
				// Chart.XValue requires double so make numeric columns into that type and subsequently provide any column of number types instead.
				// We assume that the Type of the column passed to AddColumn matches the type of the expressions passed to SetValue.
				// Fancy expressions may return values that do not match that type, but both types are still numeric so it works out.
				else {
					throw new NotSupportedException(Strings.IFormat("Chart column type not (yet) implemented: {0}", TypeInfo.ToTypeSpecification()));
				}
				if (ColumnIndex >= 0) {
					var series = new Series();

					// Legends exist only if the constructor created one, so this is the only place
					// a series gets tied to a legend.
					if (Owner.Legends.Count > 0) {	// We must make chart Legend before calling this
						series.Legend = Owner.Legends[0].Name;
					}
					if (caption != null) {
						series.LegendText = caption.Translate();
					}
					series.ChartType = owner.ChartType;
					series.YValueType = GetChartValueType();
					// The abscissa must already exist, so the first AddColumn call fixes the X
					// type for every later series; a series column added first would fail here.
					series.XValueType = Owner.AbscissaColumn.GetChartValueType();
					owner.Series.Add(series);
					Owner.SeriesAdded?.Invoke();

					// Initialize all the previous rows with 0 values, so when we call AddXY with 0 for the column, it will work already
					for (int i = 0; i < Owner.RowDictionaryByIndex.Count; i++) {
						// The X value of a row that was never set is null, and the DateTime and
						// integral mappers cast it; a string abscissa has no mapper, so its text
						// becomes the point's axis label, as SetValue does.
						var xValue = ((Row)Owner.RowDictionaryByIndex[i]).XValue;
						if (Owner.AbscissaColumn.ValueMapper == null)
							series.Points[series.Points.AddXY(0D, 0D)].AxisLabel = (string)xValue;
						else
							series.Points.AddXY(Owner.AbscissaColumn.ValueMapper(xValue), 0D);
					}
				}
			}
			private ChartValueType GetChartValueType() {
				if (TypeInfo is DateTimeTypeInfo) {
					if (TypeInfo.SubtypeOf(DateTimeTypeInfo.NullableOneDayEpsilon)) {
						return ChartValueType.Date;
					}
					else {
						return ChartValueType.DateTime;
					}
				}
				else if (TypeInfo is IntegralTypeInfo) {
					return ChartValueType.Int64;
				}
				else if (TypeInfo is StringTypeInfo) {
					return ChartValueType.String;
				}
				else {
					return ChartValueType.Auto;
				}
			}
			public TypeInfo.TypeInfo TypeInfo => pTypeInfo;

			public void SetValue(object val) {
				// Needs a CurrentRow, set by Insert, Append or Update; calling SetValue before any
				// of these throws.
				var curRow = Owner.CurrentRow.Index;
				if (ColumnIndex < 0) {
					// The operation to set a value is setting the Point.XValue
					Owner.CurrentRow.XValue = val;
					// A null mapper only happens for a string abscissa; the text becomes the axis
					// label of the point at this row in every series.
					if (ValueMapper == null) {
						// Chart.XValue allows string labels which we could set here.
						// Replacing the label for point i means changing the Series.points at i
						foreach (var series in Owner.Series) {
							series.Points[curRow].AxisLabel = (string)val;
						}
					}
					else {
						var newXValue = ValueMapper(val);
						foreach (var series in Owner.Series) {
							series.Points[curRow].XValue = newXValue;
						}
					}
					// BEWARE: chart does not detect these changes, so we would need to force a repaint.
					// The IList column code does not indicate that we would ever want a call to repaint the chart
				}
				else {
					// The operation to set a value is setting the Point.YValues at this index
					Owner.Series[ColumnIndex].Points[curRow].YValues[0] = ValueMapper(val);

					// BEWARE: chart does not detect these changes so we would need to force a repaint.
					// The IList column code does not indicate that we would ever want a call to repaint the chart
				}
			}

			public int CellFontIndex { set { } }

			public Color CellForeColor { set { throw new NotImplementedException(); } }

			public Color CellBackColor { set { throw new NotImplementedException(); } }

			public Color ForeColor { set { throw new NotImplementedException(); } }

			public Color BackColor { set { throw new NotImplementedException(); } }

			/// <summary>
			/// Hiding a series detaches it from the chart area instead of removing it, so its
			/// points stay aligned with the rows.
			/// </summary>
			public bool Visible { set { Owner.Series[ColumnIndex].ChartArea = value ? Owner.ChartAreas[0].Name : null; } }

			public int FontIndex { set { } }
		}
		#endregion

		private partial class Row : FastArrayList.Node {
			public readonly object Id;
			public object XValue;
			public Row(object id) {
				Id = id;
			}
		}

		#region Chart specific method
		/// <summary>
		/// The MSWindows-specific Arranger for a MSWindowsChart
		/// </summary>
		public partial class ChartArranger : MSWindowsHelper {
			public ChartArranger(Chart c) : base(c) {
			}
			protected override ArrangerInformation CalculateArrangerInformation() {
				//Chart needs 100x50 at minimum, prefers 200x100, and grows infinitely with no limits
				var rval = new ArrangerInformation(new Size(100, 50), new Size(200, 100), new Size(int.MaxValue, int.MaxValue)) {
					GrowBeyondMaximumHeight = true,
					GrowBeyondMaximumWidth = true
				};
				return rval;
			}
		}
	}
	#endregion
}
