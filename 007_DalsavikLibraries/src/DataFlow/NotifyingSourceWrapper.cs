/*
 * Wraps a Source and caches its last value or the exception its read threw, so readers see a fixed
 * snapshot until CheckForUnderlyingValueChange re-reads the source. Notify is raised only when
 * that re-read differs from the snapshot. GetValue returns the cached value or rethrows the cached
 * exception. NotifyingValueWrapper adds writing through to a wrapped Value.
 */
using Dalsavik.Libraries.TypeInfo;

namespace Dalsavik.Libraries.DataFlow {
    public class NotifyingSourceWrapper : NotifyingSource {
        protected Source UnderlyingSource;

        protected object ValueAtLastNotify = null;
        private System.Exception ValueStatusAtLastNotify = null;

        public NotifyingSourceWrapper(Source underlying) {
            UnderlyingSource = underlying;
            try {
                ValueAtLastNotify = UnderlyingSource.GetValue();
                ValueStatusAtLastNotify = null;
            }
            catch (System.Exception e) {
                ValueStatusAtLastNotify = e;
            }
        }

        // We use a function because we can't be sure when the UnderlyingSource
        // changes its value versus when it reports its changes.
        public void CheckForUnderlyingValueChange() {
            System.Exception NewValueStatus = null;
            object NewValue = null;
            try {
                NewValue = UnderlyingSource.GetValue();
            }
            catch (System.Exception e) {
                NewValueStatus = e;
            }
            // A change is a successful read after a failure, or a value that is not GenericEquals
            // to the cached one; or a failure after success, or an exception of another type or
            // message. For example, two failures of the same type and message in a row raise no
            // Notify.
            if (NewValueStatus == null && (ValueStatusAtLastNotify != null || !TypeInfo.GenericEquals(NewValue, ValueAtLastNotify))
                || NewValueStatus != null && (ValueStatusAtLastNotify == null || NewValueStatus.GetType() != ValueStatusAtLastNotify.GetType() || NewValueStatus.Message != ValueStatusAtLastNotify.Message)) {
                ValueAtLastNotify = NewValue;
                ValueStatusAtLastNotify = NewValueStatus;
                if (null != Notify)
                    Notify();
            }
        }
        public event Notification Notify;

        public object GetValue() {
            if (null != ValueStatusAtLastNotify)
                throw ValueStatusAtLastNotify;
            return ValueAtLastNotify;
        }
        public Dalsavik.Libraries.TypeInfo.TypeInfo TypeInfo {
            get {
                return UnderlyingSource.TypeInfo;
            }
        }
    }

    public class NotifyingValueWrapper : NotifyingSourceWrapper, NotifyingValue {
        public NotifyingValueWrapper(Value underlying)
            : base(underlying) {
        }

        /// <summary>
        /// The write goes straight to the underlying Value, so GetValue still returns the old
        /// cached value until CheckForUnderlyingValueChange runs.
        /// </summary>
        public void SetValue(object val) {
            ((Value)UnderlyingSource).SetValue(val);
        }
    }
}
