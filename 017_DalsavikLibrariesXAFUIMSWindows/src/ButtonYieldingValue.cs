/*
 * Adds an image rendition to this value-yielding button, passing its command through MergeEnabler
 * before handing both to the base AddRendition.
 */
using System;
using System.Drawing;

using Dalsavik.Libraries.Style;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.XAF.UI;

namespace Dalsavik.Libraries.XAF.UI.MSWindows {
	internal abstract partial class ButtonYieldingValue {
		protected void AddRendition(Image glyph, XAF.UI.ICommand handler) {
			base.AddRendition(glyph, MergeEnabler(handler));
		}

		#region IBasicInputControl members
		#endregion
	}
}
