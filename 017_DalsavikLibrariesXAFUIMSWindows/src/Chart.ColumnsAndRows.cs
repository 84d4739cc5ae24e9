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
	internal partial class Chart {

		#region IContainableControl Members
		#endregion
		#region ITopLevelControl Members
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

		#endregion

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
		/// <summary>
		/// Every series holds one point per row in the same order as RowDictionaryByIndex, so a row
		/// index is also a point index; inserting here keeps the two in step.
		/// </summary>
		private void PositionNewRowAt(Row row, int newRowIndex) {
			RowDictionaryByIndex.Insert(newRowIndex, row);
			foreach (Series s in Series)
				s.Points.Insert(newRowIndex, new DataPoint());
		}
		#endregion

		private partial class Column {

			#region IListColumn Members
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

			#endregion
		}
		private partial class Row {
		}
		public partial class ChartArranger {
		}
	}
}
