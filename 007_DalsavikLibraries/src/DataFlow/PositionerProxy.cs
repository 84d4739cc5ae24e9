namespace Dalsavik.Libraries.DataFlow {
	/// <summary>
	/// A Positioner that passes everything on to a Target positioner, and passes on the Target's change notifications
	/// as its own, so that its clients are told after those of the Target.
	/// </summary>
	public class PositionerProxy : Positioner {
		protected readonly Positioner Target;
		public PositionerProxy(Positioner target) {
			Target = target;
			Target.Changed += TargetDataChanged;
		}
		protected void TargetDataChanged(DataChangedEvent whatHappened, Position positionOfAffectedRecord) {
			if (Changed != null)
				Changed(whatHappened, positionOfAffectedRecord);
		}
		#region Positioner
		public TypeInfo.TypeInfo IdType { get { return Target.IdType; } }
		public Position CurrentPosition { get { return Target.CurrentPosition; } set { Target.CurrentPosition = value; } }
		public Position StartPosition { get { return Target.StartPosition; } }
		public Position EndPosition { get { return Target.EndPosition; } }
		public Position PositionOfId(object Id) {
			return Target.PositionOfId(Id);
		}
		public event DataChanged Changed;
		public PositionClientDataAccessor<T> CreateClientData<T>() {
			return Target.CreateClientData<T>();
		}
		#endregion
	}
}
