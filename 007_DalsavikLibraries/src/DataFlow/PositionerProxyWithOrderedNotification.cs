namespace Dalsavik.Libraries.DataFlow {
	/// <summary>
	/// This class provides a two-stage DataChanged notification chain to clients interested in subsequent status
	/// beyound just Positioner.Changed, so that they can obtain access to the rolled-back/undone Position value on an
	/// UndoablePositioner (well the .P of its DataSets[i].CurPosition). The case we noted was FormulaSourceManager, where
	/// the error checking was done right away in the constructor-registered <see cref="Positioner.Changed"/> but the
	/// updated display is done in the next <see cref="PositionClientData"/> proxy, which is stored as <c>DelayedProxy</c>.
	/// </summary>
	public class PositionerProxyWithOrderedNotification : PositionerProxy {
		readonly DelayedProxyClass SecondProxy;
		public PositionerProxyWithOrderedNotification(Positioner target) : base(target) {
			// The handler hooked by the base constructor is replaced, so base processing always
			// runs before the second proxy is told.
			Target.Changed-=base.TargetDataChanged;
			Target.Changed+=TargetDataChanged;
			// The second proxy unhooks itself from Target, so it hears of changes only through
			// this class, after this proxy's own processing.
			SecondProxy = new DelayedProxyClass(target);
		}

		/// <summary>
		/// This field gives access to clients of the storage container in order to let them chain their
		/// actions after the initial target storage container's chang notification.
		/// </summary>
		public Positioner DelayedProxy { get {return SecondProxy; } }

		#region Proxy methods
		/// <summary>
		/// In addition to reporting the DataChanged to selected interested parties, Also notify our interested parties.
		/// The "interesting party" is typically FormulaSourceManager's Positioner.Changed event handler, and the situation
		/// is that it needs to do work both before and after the positioner updates its derived client-data before logic for
		/// the Positioner's client data is ok.
		/// </summary>
		/// <param name="whatHappened">The original change notification.</param>
		/// <param name="positionOfAffectedRecord">The original new position</param>
		protected void TargetDataChanged(DataChangedEvent whatHappened, Position positionOfAffectedRecord) {
			base.TargetDataChanged(whatHappened, positionOfAffectedRecord);
			SecondProxy.TargetDataChanged(whatHappened, positionOfAffectedRecord);
		}
		#endregion
		private class DelayedProxyClass : PositionerProxy {
			public DelayedProxyClass(Positioner target) : base(target) {
				// Without this removal the delayed proxy would also be notified directly by
				// Target, possibly before the first proxy.
				this.Target.Changed-=base.TargetDataChanged;
			}
			public void TargetDataChanged(DataChangedEvent whatHappened, Position positionOfAffectedRecord) {
				base.TargetDataChanged(whatHappened, positionOfAffectedRecord);
			}
		}
	}
}
