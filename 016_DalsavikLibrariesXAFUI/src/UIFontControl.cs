/*
 * Adds a caption Key, font style and point size to the foreground-colour contract for controls
 * that show text.
 */
using System.Drawing;

using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.XAF.UI {
	public interface UIFontControl : UIForegroundColour {
		Key Caption {
			get;
			set;
		}

		FontStyle FontStyle {
			get;
			set;
		}

		float FontSizePoints {
			get;
			set;
		}
	}
}
