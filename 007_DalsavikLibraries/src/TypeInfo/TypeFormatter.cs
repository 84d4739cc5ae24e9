using System.Drawing;
using System.Globalization;
using Dalsavik.Libraries.Style;

namespace Dalsavik.Libraries {
	/// <summary>
	/// Turns values of a TypeInfo into display text; callers also read its sizing and alignment.
	/// </summary>
	public interface TypeFormatter : TypeInfo.FormatterProperties {
		TypeInfo.TypeInfo GetTypeInfo();
		string Format(object val);
	}
}

namespace Dalsavik.Libraries.TypeInfo {
	/// <summary>
	/// How much room and which alignment formatted values want in a control or report column.
	/// </summary>
	public interface FormatterProperties {
		SizingInformation SizingInformation { get; }
		StringAlignment PreferredAlignment { get; }
	}
	/// <summary>
	/// A formatter that also produces edit text and parses it back (ParseEditText throws on text it cannot read).
	/// </summary>
	public interface TypeEditTextHandler : TypeFormatter {
		string FormatForEdit(object val);
		object ParseEditText(string str);
	}
	/// <summary>
	/// A formatter that can describe its format as a .NET-style picture string.
	/// </summary>
	public interface TypePictureProvider {
		string Picture { get; }
	}
	/// <summary>
	/// Supplies the formatter and edit-text handler for a type, from a culture or a style.
	/// </summary>
	public interface TypeTextConversionProvider {
		TypeFormatter GetTypeFormatter(CultureInfo ci);
		TypeFormatter GetTypeFormatter(IStyle options);
		TypeEditTextHandler GetTypeEditTextHandler(CultureInfo ci);
		TypeEditTextHandler GetTypeEditTextHandler(IStyle options);
	}
}
