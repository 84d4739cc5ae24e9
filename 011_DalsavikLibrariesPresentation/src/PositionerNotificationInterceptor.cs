using Dalsavik.Libraries.DataFlow;

namespace Dalsavik.Libraries.Presentation {
	/// <summary>
	/// This class is used to send notifications FIRST to some people/things, before sending them to the
	/// members of the <see cref="Positioner.Changed"/> list. That allows code which is watching Changed
	/// to try and fix things first.
	/// </summary>
	public class PositionerNotificationInterceptor : Positioner {
		/// <summary>
		/// Wraps another positioner: position queries pass straight through, and its change events
		/// are re-raised here.
		/// </summary>
		public PositionerNotificationInterceptor(Positioner underlyingPositioner) {
			UnderlyingPositioner = underlyingPositioner;
			// The early handlers always run before this object's own Changed subscribers, so they
			// can adjust state before ordinary listeners see the change.
			UnderlyingPositioner.Changed += (DataFlow.DataChangedEvent whatHappened, Position whatChanged) => { if(EarlyNotification != null)EarlyNotification(whatHappened, whatChanged); SendChange(whatHappened, whatChanged); };
		}
		public DataChanged EarlyNotification;
		/// <summary>
		/// Public, so callers can raise Changed directly, without going through EarlyNotification.
		/// </summary>
		public void SendChange(DataChangedEvent whatHappened, Position whatChanged) {
			if(Changed != null)
				Changed(whatHappened, whatChanged);
		}
		readonly Positioner UnderlyingPositioner;

		public TypeInfo.TypeInfo IdType {
			get {
				return UnderlyingPositioner.IdType;
			}
		}
		public Position CurrentPosition {
			get {
				return UnderlyingPositioner.CurrentPosition;
			}
			set {
				UnderlyingPositioner.CurrentPosition = value;
			}
		}
		public Position StartPosition {
			get {
				return UnderlyingPositioner.StartPosition;
			}
		}
		public Position EndPosition {
			get {
				return UnderlyingPositioner.EndPosition;
			}
		}
		public Position PositionOfId(object Id) {
			return UnderlyingPositioner.PositionOfId(Id);
		}
		public event DataChanged Changed;
		public PositionClientDataAccessor<T> CreateClientData<T>() {
			return UnderlyingPositioner.CreateClientData<T>();
		}
	}
}
