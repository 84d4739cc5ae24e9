using System;

namespace Dalsavik.Libraries.DataFlow {
	/// <summary>
	/// Anything that reads or writes values of a known type.
	/// </summary>
	public interface Handler {
		Dalsavik.Libraries.TypeInfo.TypeInfo TypeInfo { get; }
	}
	/// <summary>
	/// Provides the current value of something (typically a column of the current row of a Positioner).
	/// </summary>
	public interface Source : Handler {
		object GetValue();
	}
	/// <summary>
	/// Accepts new values for something.
	/// </summary>
	public interface Sink : Handler {
		void SetValue(object val);
	}
	public interface Value : Source, Sink {
	}
	/// <summary>
	/// Raised when a value might have changed; the receiver asks the source for the new value.
	/// </summary>
	public delegate void Notification();
	public interface NotifyingSource : Source {
		event Notification Notify;
	}
	public interface NotifyingValue : NotifyingSource, Value {
	}
	/// <summary>
	/// Moves a value from somewhere to somewhere else.
	/// </summary>
	public interface Channel {
		void Transfer();
	}

	/// <summary>
	/// What happened to the record at the Position passed along with a <see cref="DataChanged"/> notification.
	/// Moved means only the record's place in the order changed, MovedAndChanged that its values changed as well;
	/// Reset comes with a null Position and means every position may have changed.
	/// </summary>
	public enum DataChangedEvent {
		Added,
		Deleted,
		Changed,
		Moved,
		MovedAndChanged,
		Reset
	}
	public delegate void DataChanged(DataChangedEvent whatHappened, Position affectedPosition);

	/// <summary>
	/// A place in the ordered list of records of a <see cref="Positioner"/>. The list is bracketed by the start
	/// and end sentinels, which hold no record.
	/// </summary>
	public interface Position : IComparable<Position> {
		object Id { get; }
		Position Next { get; }
		Position Previous { get; }
		bool IsStart { get; }
		bool IsEnd { get; }
	}
	/// <summary>
	/// A cursor over an ordered list of records: Sources obtained from it read the record at CurrentPosition.
	/// </summary>
	public interface Positioner {
		Dalsavik.Libraries.TypeInfo.TypeInfo IdType { get; }
		Position CurrentPosition { get; set; }
		Position StartPosition { get; }
		Position EndPosition { get; }
		/// <summary>
		/// The position of the record with the given Id, or null if there is none.
		/// </summary>
		Position PositionOfId(object Id);
		event DataChanged Changed;
		/// <summary>
		/// Reserves a slot in which clients can keep their own data on each Position of this Positioner.
		/// </summary>
		PositionClientDataAccessor<T> CreateClientData<T>();
	}
	public interface PositionClientDataAccessor<T> {
		T GetValue(Position p);
		void SetValue(Position p, T value);
	}
	/// <summary>
	/// Implemented by Positions to hold the slots handed out by <see cref="PositionClientDataAccessorImpl{T}"/>.
	/// </summary>
	public interface ClientDataAccessorImplTarget {
		object[] ClientData { get; set; }
	}
}
