using Dalsavik.Libraries.DataFlow;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.XAF.UI {
	/// <summary>
	/// This class implements a Sink that controls the cell rendering properties of a IListColumn
	/// </summary>
	/// <className>HiddenFontSink</className>
	[SuppressViewModelReplacement]
	public class HiddenFontSink : Dalsavik.Libraries.DataFlow.Sink {
		/// <summary>
		/// Switches a column's cell font according to whether the incoming value is null.
		/// </summary>
		private readonly IListColumn/*!*/ Column;
		private readonly int ActiveFontIndex, HiddenFontIndex;

		/// <summary>
		/// The constructor for the HiddenFontSink
		/// </summary>
		/// <methodName>Constructor</methodName>
		/// <param name="col">The IListColumn to control the cell rendering properties for</param>
		/// <param name="activeFontIndex">The font to use for cells whose value is null</param>
		/// <param name="hiddenFontIndex">The font to use for cells whose value is not null</param>
		public HiddenFontSink(IListColumn/*!*/ col, int activeFontIndex, int hiddenFontIndex) {
			Column = col;
			ActiveFontIndex = activeFontIndex;
			HiddenFontIndex = hiddenFontIndex;
		}
		#region Handler Members

		/// <summary>
		/// The implementation of the SetValue method from Sink
		/// </summary>
		/// <methodName>SetValue</methodName>
		/// <param name="val">The value to set</param>
		public void SetValue(object val) {
			// A null value selects the active font and any non-null value selects the hidden font,
			// whatever the value actually is.
			Column.CellFontIndex = val == null ? ActiveFontIndex : HiddenFontIndex;
		}

		/// <summary>
		/// The TypeInfo to be handled by this sink
		/// </summary>
		/// <propertyName>TypeInfo</propertyName>
		public TypeInfo.TypeInfo/*!*/ TypeInfo {
			// The sink declares the date-time type, so it is expected to be bound to a date-time
			// source.
			get { return DateTimeTypeInfo.Universe; }
		}
		#endregion
	}
}
