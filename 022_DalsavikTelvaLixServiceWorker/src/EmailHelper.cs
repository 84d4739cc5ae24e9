/*
 * Turns a contact row into a mail address or a translated reason why not, and sorts SMTP failures
 * into retryable and final ones.
 */
using System;
using System.Net.Mail;
using Dalsavik.Libraries;
using Dalsavik.Libraries.Translation;
using Dalsavik.TelvaLix.Database;

namespace Dalsavik.TelvaLix.ServiceWorker {
    internal static class EmailHelper {
        public static MailAddress NewMailAddress(dsMB.ContactRow contactRow, out string reason) {
            reason = null;
            // Checks run in order: a contact lacking an address is reported so even if also
            // hidden; any non-null Hidden value means deleted.
            if (contactRow.IsEmailNull() || string.IsNullOrEmpty(contactRow.F.Email))
                reason = Strings.Format(KB.K("Contact '{0}' does not have an E-mail address"), contactRow.F.Code);
            else if (!contactRow.IsHiddenNull())
                reason = Strings.Format(KB.K("Contact '{0}' has been deleted"), contactRow.F.Code);
            else {
                try {
                    return new MailAddress(contactRow.F.Email);
                }
                catch (System.Exception e) {
                    // Malformed text makes the constructor throw; its message becomes the reason
                    // rather than propagating.
                    reason = Strings.Format(KB.K("Contact '{0}' has an invalid E-mail address; '{1}'"), contactRow.F.Code, Libraries.Exception.FullMessage(e, false));
                }
            }
            return null;
        }
        public static bool RetrySmtpException(SmtpException e) {
            if (e==null)
                return false;
            // Only these four codes are treated as transient; any other status returns false.
            switch (e.StatusCode) {
            case SmtpStatusCode.GeneralFailure:
            case SmtpStatusCode.ServiceNotAvailable:
            case SmtpStatusCode.MailboxBusy:
            case SmtpStatusCode.InsufficientStorage:
                return true;
            default:
                return false;
            }
        }
    }
}
