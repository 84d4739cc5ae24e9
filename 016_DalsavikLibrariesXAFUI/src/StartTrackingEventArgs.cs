/*
 * Carries the read-only column index for the event raised when tracking starts.
 */
using System;

namespace Dalsavik.Libraries.XAF.UI {
	public class StartTrackingEventArgs : EventArgs {
		public readonly Int32 ColumnIndex;

		public StartTrackingEventArgs(Int32 columnIndex) {
			this.ColumnIndex = columnIndex;
		}
	}
}
