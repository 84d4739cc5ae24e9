using Dalsavik.Libraries.XAF.UI;
using Dalsavik.Libraries.Permissions;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.DataFlow;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries;
using Dalsavik.Libraries.Collections;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.Presentation {
	/// <summary>
	/// The one-dimensional barcode symbologies that can be used to render a string.
	/// </summary>
	public enum BarCodeSymbology {
		/// <summary>
		/// None means no bar code is rendered.
		/// </summary>
		None,
		Code_128,
		Code_39,
		Code_93,
		GS1_128
	}
}
