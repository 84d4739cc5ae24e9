namespace Dalsavik.Libraries.DataFlow {
	/// <summary>
	/// A <see cref="Value"/> that simply holds the last value given to it.
	/// </summary>
	public class StoredValue : Value {
		readonly TypeInfo.TypeInfo pTypeInfo;
		object pValue;
		public StoredValue(TypeInfo.TypeInfo typeInfo) : this(typeInfo, null) {
		}
		public StoredValue(TypeInfo.TypeInfo typeInfo, object initialValue) {
			pTypeInfo = typeInfo;
			pValue = initialValue;
		}
		public object GetValue() {
			return pValue;
		}
		public virtual void SetValue(object val) {
			pValue = val;
		}
		public TypeInfo.TypeInfo TypeInfo { get { return pTypeInfo; } }
	}
	/// <summary>
	/// A <see cref="StoredValue"/> that notifies each time a value is stored.
	/// </summary>
	public class NotifyingStoredValue : StoredValue, NotifyingValue {
		public NotifyingStoredValue(TypeInfo.TypeInfo typeInfo) : base(typeInfo) {
		}
		public override void SetValue(object val) {
			base.SetValue(val);
			DoNotify();
		}
		protected virtual void DoNotify() {
			if (Notify != null)
				Notify();
		}
		public event Notification Notify;
	}
}
