/*
 * A Source whose value is always null, keeping the TypeInfo it was built with so consumers still
 * see a declared type.
 */
using Dalsavik.Libraries.TypeInfo;

namespace Dalsavik.Libraries.DataFlow {
    public class NullSource : Source {
        Dalsavik.Libraries.TypeInfo.TypeInfo pTypeInfo;
        public NullSource(Dalsavik.Libraries.TypeInfo.TypeInfo dt) {
            pTypeInfo = dt;
        }
        public object GetValue() {
            return null;
        }
        public Dalsavik.Libraries.TypeInfo.TypeInfo TypeInfo {
            get {
                return pTypeInfo;
            }
        }
    }
}
