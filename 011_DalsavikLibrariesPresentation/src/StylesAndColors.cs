/*
 * Static color properties for the presentation layer; each read builds a new Color.
 */
using System.Drawing;

namespace Dalsavik.Libraries.Presentation {
	internal class StylesAndColors {
		public static Color DalsavikTan {
			get { return Color.FromArgb(193, 182, 125); }
		}
		public static Color DalsavikDarkGreen {
			get { return Color.FromArgb(56, 88, 21); }
		}
		public static Color DalsavikHalfToneGreen {
			// Same RGB as DalsavikDarkGreen, with alpha set to 128 of 255, about half opaque.
			get { return Color.FromArgb(128, DalsavikDarkGreen); }
		}
		public static Color DalsavikLightYellow {
			get { return Color.FromArgb(255, 235, 160); }
		}
	}
}
