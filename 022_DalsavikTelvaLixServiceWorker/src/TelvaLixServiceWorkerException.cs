/*
 * Exception type for this service worker carrying a translatable key message, optionally wrapping
 * the exception that caused it.
 */
using System;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.TelvaLix.ServiceWorker {
    public class TelvaLixServiceWorkerException : Dalsavik.Libraries.GeneralException {
        public TelvaLixServiceWorkerException(Key msg) : base(msg) {
        }
        public TelvaLixServiceWorkerException(Exception inner, Key msg)
            : base(inner, msg) {
        }
    }
}
