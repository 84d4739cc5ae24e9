/*
 * Holds the details for a reply to a received message: recipient address, subject, whether the
 * reply is a rejection, the received body and date, the preferred culture and the text to convey.
 */
using System;
using System.Globalization;
using System.Security;
using System.Net.Mail;
using System.Net.Mime;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries;

namespace Dalsavik.TelvaLix.Database.Service {
    public struct ReplytoSender {
        public readonly MailAddress To;
        public readonly string Subject;
        public readonly bool Rejection;
        public readonly string OriginalBody;
        public readonly string MessageToConvey;
        /// <summary>
        /// Unlike the readonly fields above, PreferredLanguage and ReceivedDate can still be
        /// reassigned after construction.
        /// </summary>
        public CultureInfo PreferredLanguage;
        public DateTime ReceivedDate;
        public ReplytoSender(MailAddress to, string subject, DateTime recievedDate, bool rejection, string originalBody, CultureInfo preferredLanguage, String messageToConvey ) {
            To = to;
            Subject = subject;
            ReceivedDate = recievedDate;
            Rejection = rejection;
            OriginalBody = originalBody;
            PreferredLanguage = preferredLanguage;
            MessageToConvey = messageToConvey;
        }
    }
}
