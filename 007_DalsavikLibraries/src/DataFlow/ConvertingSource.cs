using System;

using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.DataFlow {
	/// <summary>
	/// This class consists of general-purpose transformation classes for <see cref="Source"/> objects.
	/// The transformations provided include <c>Converting*</c> objects based on arbitrary conversion methods
	/// provided by the caller and AnObject.IntoString() returns.
	/// In the case of <see cref="ConvertingSource{FromT, ToT}">ConvertingSource</see> the resulting
	/// object is the composition of the type transformation method with the type conversion method given as an argument.
	/// In the <see cref="FormattingSource{T}">FormattingSource</see> object the transformation is this class'
	/// own type-conversion method. Note that <see cref="ConvertingSource{FromT, ToT}">ConvertingSource</see> can be used for type conversion as well.
	/// </summary>
	/// <example>
	/// <para>
	/// <see cref="Source">Source</see>
	/// </para>
	/// </example>
	/// <remarks>
	/// <para>
	/// A number of predefined Xxxx objects are already ready for use. (You might still want to write a class of your
	/// own if it provides a transformation that is worth standardizing.)
	/// </para>
	/// </remarks>
	public class ConvertingSource<FromT, ToT> : Source {
		public delegate ToT ConverterDelegate(FromT fromValue);
		readonly ConverterDelegate Converter;
		readonly TypeInfo.TypeInfo pTypeInfo;
		readonly Source UnderlyingSource;
		public ConvertingSource(Source underlyingSource, TypeInfo.TypeInfo toTypeInfo, ConverterDelegate converter) {
			UnderlyingSource = underlyingSource;
			pTypeInfo = toTypeInfo;
			Converter= converter;
		}
		#region Source
		public object GetValue() {
			// The underlying value is coerced to FromT using the underlying source's own TypeInfo
			// before Converter runs, so Converter only ever sees FromT.
			return Converter((FromT)UnderlyingSource.TypeInfo.GenericAsNativeType(UnderlyingSource.GetValue(), typeof(FromT)));
		}
		/// <summary>
		/// Reports the to-type info given at construction, not the underlying source's type.
		/// </summary>
		public TypeInfo.TypeInfo TypeInfo { get { return pTypeInfo; } }
		#endregion
	}

	/// <summary>
	/// This class produces a <see cref="ConvertingSource{FromT, ToT}">ConvertingSource</see> object with the method
	/// always passed to the TypeInfo objects' <see cref="TypeInfo.TypeInfo.FormatCultureInfo">application or client-session-specific AnObjectFormatter</see>.
	/// For the best visual presentation consider if a BufferingSource would be better placed between this source and
	/// other wrapping source-manipulation classes/objects.
	/// </summary>
	public class FormattingSource<T> : ConvertingSource<T, string> {
		public FormattingSource(Source source, ulong maxLen, bool padLeft = false)
			: base(source, new TypeInfo.StringTypeInfo(0, maxLen, 0, true, false, false), MakeConverter(source,maxLen, padLeft)) {
		}
		private static ConvertingSource<T, string>.ConverterDelegate MakeConverter(Source source, ulong maxLen, bool padLeft) {
			// The formatter is chosen once at construction, so a later change to
			// Application.InstanceFormatCultureInfo does not affect this source.
			TypeFormatter formatter = source.TypeInfo.GetTypeFormatter(Application.InstanceFormatCultureInfo);
			if (padLeft)
				return delegate(T toConvert) {
					// The cast to int wraps for maxLen above int.MaxValue and PadLeft then throws;
					// text already maxLen long or longer is returned unpadded.
					return formatter.Format(toConvert).PadLeft((int)maxLen);
				};
			else
				return delegate(T toConvert) {
					return formatter.Format(toConvert);
				};
		}
	}
}
