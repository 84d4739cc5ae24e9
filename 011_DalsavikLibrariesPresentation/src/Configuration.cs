/*
 * Holds the process-wide display font families and builds fonts from them: GetFont keeps a base
 * font's size, style, unit and GDI character set but swaps its family. Assigning null to either
 * family property restores its generic default, monospace or sans serif, so the getters never
 * return null.
 */
using System.Drawing;
using System.Drawing.Text;

namespace Dalsavik.Libraries.Presentation {
    public static class Configuration {
        public static Font GetFont(FontFamily family, Font baseFont) {
            // Only the family changes; e.g. a 9-point bold font measured in points comes back
            // 9-point bold in points in the new family.
            return new Font(family, baseFont.Size, baseFont.Style, baseFont.Unit, baseFont.GdiCharSet);
        }

        public static FontFamily MonospaceFontFamilyForDisplay {
            get {
                return pMonospaceFontFamilyForDisplay;
            }
            set {
                if (value == null) {
                    pMonospaceFontFamilyForDisplay = new FontFamily(GenericFontFamilies.Monospace);
                } else {
                    pMonospaceFontFamilyForDisplay = value;
                }
            }
        }

        public static FontFamily RegularFontFamilyForDisplay {
            get {
                return pRegularFontFamilyForDisplay;
            }
            set {
                if (value == null) {
                    pRegularFontFamilyForDisplay = new FontFamily(GenericFontFamilies.SansSerif);
                } else {
                    pRegularFontFamilyForDisplay = value;
                }
            }
        }

        private static FontFamily pMonospaceFontFamilyForDisplay = new FontFamily(GenericFontFamilies.Monospace);
        private static FontFamily pRegularFontFamilyForDisplay = new FontFamily(GenericFontFamilies.SansSerif);

    }
}
