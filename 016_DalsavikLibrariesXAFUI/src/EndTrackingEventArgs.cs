/*
 * Carries the column index and a cancelled flag as read-only event data for when tracking ends.
 */
using System;

namespace Dalsavik.Libraries.XAF.UI {
	public class EndTrackingEventArgs : EventArgs {
		public readonly Boolean Cancelled;
		public readonly Int32 ColumnIndex;

		public EndTrackingEventArgs(Int32 columnIndex, Boolean cancelled) {
			this.Cancelled = cancelled;
			this.ColumnIndex = columnIndex;
		}
	}
}
