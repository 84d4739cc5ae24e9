using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Dalsavik.Libraries.DBAccess {
    using global::System;
    using STS = global::System.Type;
    /// <summary>
    /// Class to enumerate installed cultures on the host machine. Enumerates distinct instances of CultureInfo based on
    /// comparison of values in LCID (duplicates are discarded); right-to-left cultures are excluded
    /// </summary>
    class CultureInfoEnumerator {
        public static IEnumerable<CultureInfo> GetEnumerable() {
            // Duplicates are judged by LCID only, so of several cultures sharing one LCID,
            // Distinct keeps only the first it meets, in GetCultures order.
            return CultureInfo.GetCultures(CultureTypes.AllCultures).Where(p => !p.TextInfo.IsRightToLeft ).Distinct(new CultureInfoComparer());
        }
        /// <summary>
        /// The hash is the LCID itself, which agrees with Equals comparing LCIDs.
        /// </summary>
        private class CultureInfoComparer : IEqualityComparer<CultureInfo> {
            public bool Equals(CultureInfo x, CultureInfo y) {
                return x.LCID == y.LCID;
            }
            public int GetHashCode(CultureInfo obj) {
                return obj.LCID;
            }
        }
    }
}
