using System;

namespace Dalsavik.Libraries.DataFlow {
    // A CopyChannel is just that it takes data from an input and uses it to set an output.
    public class CopyChannel : Channel {
        // CopyChannel is public so that it can be prepared by a channel constructor and presented to
        // the invoker as a channel that no longer needs to be kept private, when Transfer has been
        // called. This typically halves the number of method dispatches etc compared to using the
        // originating channel

        public Source Input;
        public Sink Output;

        /// <summary>
        /// Both ends are stored as given; DoTransfer dereferences them without a null check, so a
        /// channel built with a null source or sink fails on the first transfer.
        /// </summary>
        public CopyChannel(Source src, Sink dest) {
            Input = src;
            Output = dest;
        }

        /// <summary>
        /// Only Transfer, Defer, Enable, Inhibit and ExecuteDeferred change the status, and only
        /// Enable leaves Inhibited.
        /// </summary>
        private enum Statuses {
            Normal,		// default: SetOutputValue(Input.GetValue()) is carried out in DoTransfer()
            Deferred,	// asked to be delayed; a call to Transfer is held back
            Pending,	// we've received Transfer while deferred
            Inhibited,	// then DoTransfer will never be called, we don't look at anything
        }

        private Statuses Status = Statuses.Normal;

        /// <summary>
        /// A Normal channel copies at once; a Deferred one becomes Pending, so any number of
        /// held-back calls collapse into one later copy; Pending and Inhibited ignore the call.
        /// </summary>
        public void Transfer() {
            switch (Status) {
            case Statuses.Normal:
                DoTransfer();
                break;
            case Statuses.Deferred:
                Status = Statuses.Pending;
                break;
            default:
                break;
            }
        }

        // Handle the exception without killing the transfer if appropriate. Can be overridden
        // by applications which need to do their own special handling. Handling that produces an
        // alternative value (such as null) is possible (access to this.Input and this.Output.SetValue(...) is sufficient.)
        public virtual void HandleTransferSourceException(Exception ex) {
            // Rethrowing with "throw ex" resets the stack trace to this method; an override that
            // returns normally makes DoTransfer skip the output update for this transfer.
            throw ex;
        }

        public void Inhibit() {
            Status = Statuses.Inhibited;
        }

        /// <summary>
        /// A Pending channel stays Pending so a transfer already held back is not lost by deferring
        /// again.
        /// </summary>
        public void Defer() {
            if (Status != Statuses.Pending)
                Status = Statuses.Deferred;
        }

        /// <summary>
        /// Going back to Normal before copying means a Transfer raised by the copy itself runs
        /// straight away instead of being held back.
        /// </summary>
        public void Enable() {
            var previousStatus = Status;
            Status = Statuses.Normal;
            if (previousStatus == Statuses.Pending)
                DoTransfer();
        }

        /// <summary>
        /// The status drops back to Deferred before the copy, so a transfer raised during the copy
        /// is held back again rather than lost or run recursively.
        /// </summary>
        public void ExecuteDeferred() {
            if (Status == Statuses.Pending) {
                Status = Statuses.Deferred;
                DoTransfer();
            }
        }

        private void DoTransfer() {
            object temp;

            // Only reading the source goes through the handler; an exception from SetOutputValue
            // reaches the caller of Transfer unchanged.
            try {
                temp = Input.GetValue();
            }
            catch (Exception ex) {
                HandleTransferSourceException(ex);
                return;
            }

            SetOutputValue(temp);
        }

        /// <summary>
        /// Overridden to filter or alter what reaches the sink; the base always writes.
        /// </summary>
        protected virtual void SetOutputValue(object o) {
            Output.SetValue(o);
        }
    }
}
