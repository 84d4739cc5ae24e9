namespace Dalsavik.Libraries.XAF.UI {
	/// <summary>
	/// Wrapper class for anything that has as its main feature a value property of a specific data type.
	/// </summary>
	/// <typeparam name="T">The type of date expected from the underlying control</typeparam>
	public class TypedValueWrapper<T, IT> where IT : IDataControl {
		/// <summary>
		/// The underlying data control object
		/// </summary>
		public readonly IT Target;
		/// <summary>
		/// Initialize a wrapping layer using the provided control
		/// </summary>
		/// <param name="underlyingControl">The control to wrap</param>
		public TypedValueWrapper(IT underlyingControl) {
			Target = underlyingControl;
		}
		/// <summary>
		/// The value of the control as the type it is to represent.
		/// </summary>
		public T Value {
			get {
				// The control's type information converts its stored value to T before the cast.
				return (T)Target.TypeInfo.GenericAsNativeType(Target.Value, typeof(T));
			}
			set {
				// The value is stored as given, with no conversion on the way in.
				Target.Value = value;
			}
		}
	}
}
