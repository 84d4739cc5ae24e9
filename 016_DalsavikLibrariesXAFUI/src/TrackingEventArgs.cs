/*
 * Carries read-only tracking data: the column index, the mouse X position and the split bar X
 * position.
 */
using System;

namespace Dalsavik.Libraries.XAF.UI {
	public class TrackingEventArgs : EventArgs {
		public readonly Int32 MouseX;
		public readonly Int32 SplitbarX;
		public readonly Int32 ColumnIndex;

		public TrackingEventArgs(Int32 columnIndex, Int32 mouseX, Int32 splitbarX) {
			this.MouseX = mouseX;
			this.SplitbarX = splitbarX;
			this.ColumnIndex = columnIndex;
		}
	}
}
