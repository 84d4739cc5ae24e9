namespace Dalsavik.Libraries.DataFlow {
	/// <summary>
	/// This class transforms the values read from an underlying <see cref="Source"/>, and reports the given TypeInfo
	/// for the transformed values.
	/// </summary>
	public class TransformingSource : Source {
		public delegate object GetTransform(object underlyingValue);
		protected readonly Source UnderlyingSource;
		readonly GetTransform GetTransformer;
		readonly TypeInfo.TypeInfo pTypeInfo;
		public TransformingSource(TypeInfo.TypeInfo typeInfo, Source underlyingSource, GetTransform getTransformer) {
			pTypeInfo = typeInfo;
			UnderlyingSource = underlyingSource;
			GetTransformer = getTransformer;
		}
		#region Source
		public object GetValue() {
			return GetTransformer(UnderlyingSource.GetValue());
		}
		public TypeInfo.TypeInfo TypeInfo { get { return pTypeInfo; } }
		#endregion
	}
}
