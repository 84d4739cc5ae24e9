using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.TypeInfo;

namespace Dalsavik.Libraries.DataFlow {
	/// <summary>
	/// This class forwards (only) change notification to a downstream NotifyingValue interface.
	/// Since the underlying value would notify us with its own object of what the possible-changed value is, this
	/// class simple maps the notifications to itself.
	/// </summary>
	public class TransformingNotifyingSource : TransformingSource, NotifyingSource {
		public TransformingNotifyingSource(TypeInfo.TypeInfo typeInfo, NotifyingSource underlyingSource, GetTransform getTransformer) : base(typeInfo, underlyingSource, getTransformer) {
		}
		/// <summary>
		/// Handlers go straight to the underlying source, so subscribers get its notifications
		/// untransformed and must unsubscribe with the same delegate.
		/// </summary>
		public event Notification Notify { add { ((NotifyingSource)UnderlyingSource).Notify+=value; } remove { ((NotifyingSource)UnderlyingSource).Notify-=value; } }
	}
}
