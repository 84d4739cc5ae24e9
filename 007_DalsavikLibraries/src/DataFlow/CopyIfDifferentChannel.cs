using Dalsavik.Libraries.TypeInfo;

namespace Dalsavik.Libraries.DataFlow {
    // This channel silently drops updates that don't differ from the current value of the output.
    public class CopyIfDifferentChannel : CopyChannel {
        /// <summary>
        /// Set only by the Value constructor; when it is null every value is written, because the
        /// current output cannot be read.
        /// </summary>
        public Value OutputValue;

        public CopyIfDifferentChannel(Source src, Value dest)
            : base(src, dest) {
            this.OutputValue = dest;
        }

        public CopyIfDifferentChannel(Source src, Sink dest)
            : base(src, dest) {
        }

        protected override void SetOutputValue(object o) {
            // Any exception while reading or comparing the current value is swallowed and the
            // value is written anyway, so a failed comparison never drops an update.
            if (null != OutputValue) {
                try {
                    if (Output.TypeInfo.GenericEquals(OutputValue.GetValue(), o))
                        // No change, so just return.
                        return;
                }
                catch { }
            }
            Output.SetValue(o);
        }
    }
}
