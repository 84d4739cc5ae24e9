/*
 * Feeds data-flow values into the ShowHidden flag of the one control given at construction: any
 * non-null value turns it on and null turns it off.
 */
using Dalsavik.Libraries.DataFlow;
using Dalsavik.Libraries.XAF.UI;

namespace Dalsavik.Libraries.Presentation {
    public class ShowHiddenCapableSink : Sink {
        private IShowHiddenCapable Control;
        public ShowHiddenCapableSink(IShowHiddenCapable ctrl) {
            Control = ctrl;
        }
        public void SetValue(object val) {
            Control.ShowHidden = val != null;
        }

        public Dalsavik.Libraries.TypeInfo.TypeInfo TypeInfo {
            get {
                return Dalsavik.Libraries.TypeInfo.DateTimeTypeInfo.Universe;
            }
        }
    }
}
