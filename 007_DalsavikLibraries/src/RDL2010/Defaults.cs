/*
 * Fixed default font names, each passed through GeneralKeyBuilder.I, and a default font size of 8.
 */
using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.RDL2010 {
	public static class Defaults {
		public static readonly string Font = GeneralKeyBuilder.I("Verdana");
		public static readonly string FontFixedWidth = GeneralKeyBuilder.I("Courier New");
		public static readonly int FontSize = 8;
	}
}
