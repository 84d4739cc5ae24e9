using System;

using Dalsavik.Libraries.TypeInfo;

namespace Dalsavik.Libraries.DataFlow {
	/// <summary>
	/// This class transforms all values being read from and written to
	/// a <see cref="Source">source</see> (and/or <see cref="NotifyingValue">value</see>.
	/// </summary>
	public class TransformingNotifyingValue : TransformingNotifyingSource, NotifyingValue {
		public delegate object SetTransform(object outerValue);
		readonly SetTransform SetTransformer;
		public TransformingNotifyingValue(TypeInfo.TypeInfo typeInfo, NotifyingValue underlyingValue, GetTransform getMapper, SetTransform setTransformer) : base(typeInfo, underlyingValue, getMapper) {
			SetTransformer=setTransformer;
		}
		#region Value methods
		public void SetValue(Object val) {
			((Value)(UnderlyingSource)).SetValue(SetTransformer(val));
		}
		#endregion
	}
}
