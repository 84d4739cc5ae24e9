/*
 * Static properties supply fixed colors, each built anew from ARGB components on every read.
 */
using System.Drawing;
using Dalsavik.Libraries.XAF.UI;

namespace Dalsavik.Libraries.Presentation.MSWindows {
	internal class StylesAndColors {
		public static Color DalsavikTan => Color.FromArgb(193, 182, 125);
		public static Color DalsavikDarkGreen => Color.FromArgb(56, 88, 21);
		/// <summary>
		/// Dark green with alpha 128 of 255, so drawn about half transparent.
		/// </summary>
		public static Color DalsavikHalfToneGreen => Color.FromArgb(128, StylesAndColors.DalsavikDarkGreen);
		public static Color DalsavikLightYellow => Color.FromArgb(255, 235, 160);
	}
}
