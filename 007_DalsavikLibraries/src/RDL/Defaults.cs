/*
 * Shared default font names, each passed through T.I, and a default size of 8.
 */
using T = Dalsavik.Libraries.Translation.GeneralKeyBuilder;

namespace Dalsavik.Libraries.RDL
{
    public static class Defaults
    {
        public static readonly string Font = T.I("Verdana");
        public static readonly string FontFixedWidth = T.I("Courier New");
        public static readonly int FontSize = 8;
    }
}
