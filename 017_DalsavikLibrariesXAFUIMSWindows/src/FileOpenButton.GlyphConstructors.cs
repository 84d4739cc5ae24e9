using CD=System.Drawing;
using System.Windows.Forms;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.UI;
using Dalsavik.Libraries.TypeInfo;

namespace Dalsavik.Libraries.XAF.UI.MSWindows {
	/// <summary>
	/// A special button that presents a navigation window to obtain a full pathname to an existing file.
	/// </summary>
	internal partial class FileOpenButton {
		///<summary>Construct an instance of the class to produce a file pathname with all files matching in that directory.</summary>
		///<param name="glyph">The image to use.</param>
		///<param name="generalEnabler">An object which determines whether the control is enabled (if not, controls
		///are displayed in a disabled state)</param>
		public FileOpenButton(CD.Image glyph, IDisablerProperties generalEnabler)
			: base(StringTypeInfo.Universe, generalEnabler) {
			AddRendition(glyph, CallFileOpenCommand(KB.K("All files (*.*)|*.*"), null, null));
		}

		///<summary>Construct an instance of the class to produce a file pathname with all files matching in that directory.</summary>
		///<param name="glyph">The image to use.</param>
		///<param name="generalEnabler">An object which determines whether the control is enabled (if not, controls
		///are displayed in a disabled state)</param>
		///<param name="filter">The string describing the filter to use, in the MSWindows filter format.</param>
		///<param name="tip">The tip to use in addition to the generic filter info provided by the given filter.</param>
		///<param name="additionalDisabler">An IDisablerProperties that is enabled if the button is allowed to be clicked (in addition to the generalEnabler).</param>
		public FileOpenButton(CD.Image glyph, IDisablerProperties generalEnabler, Key filter, Key tip, IDisablerProperties additionalDisabler)
			: base(StringTypeInfo.Universe, generalEnabler) {
			AddRendition(glyph, CallFileOpenCommand(filter, tip, additionalDisabler));
		}
	}
}
