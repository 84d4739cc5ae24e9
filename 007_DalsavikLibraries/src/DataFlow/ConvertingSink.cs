using System;

using Dalsavik.Libraries.TypeInfo;

namespace Dalsavik.Libraries.DataFlow {
	/// <summary>
	/// This class transforms the value being passed to an outer <see cref="Sink"/>
	/// before being passed to an underlying <see cref="Sink"/>.
	/// </summary>
	/// <example>
	/// <see cref="ConvertingSource">ConvertingSource</see>
	/// </example>
	/// <remarks>
	/// <para>
	/// A number of predefined IxxxSink objects already exist. (You will need to provide the Converter argument.)
	/// </para>
	/// <para>
	/// You could write a special/specific Converter method that wraps one native type to another, but that is
	/// special code. These classes <strong>only</strong> exist to move data around the abstract TypeInfo types
	/// described by the <see cref="TypeInfo.TypeInfo">TypeInfo objects</see> you provide - they will do
	/// substantial work to ensure that the target is type compatible with the Sink.
	/// </para>
	/// </remarks>
	public class ConvertingSink<FromT, ToT> : Sink {
		public delegate ToT ConverterDelegate(FromT fromValue);
		ConverterDelegate Converter;
		TypeInfo.TypeInfo pTypeInfo;
		Sink UnderlyingSink;
		public ConvertingSink(Sink underlyingSink, TypeInfo.TypeInfo fromTypeInfo, ConverterDelegate converter) {
			UnderlyingSink = underlyingSink;
			pTypeInfo = fromTypeInfo;
			Converter= converter;
		}
		#region Sink
		public void SetValue(object val) {
			// The incoming value is first converted to FromT using the from-type info, then passed
			// to Converter, and the result goes to the underlying sink.
			UnderlyingSink.SetValue(Converter((FromT)pTypeInfo.GenericAsNativeType(val, typeof(FromT))));
		}
		/// <summary>
		/// Reports the from-type info, because callers write values described by that type into
		/// this sink.
		/// </summary>
		public TypeInfo.TypeInfo TypeInfo { get { return pTypeInfo; } }
		#endregion
	}
}
