using System.Collections.Generic;

namespace Briderix.Mail
{
    public class SmtpResult
    {
        long length_;
        List<Recipient> recipients_;

        /// <summary>
        /// The recipient list is stored as passed, so later changes by the caller show through
        /// Recipients.
        /// </summary>
        internal SmtpResult(List<Recipient> recipients, long sentLength)
        {
            Recipients = recipients;
            SentLength = sentLength;
        }

        /// <summary>
        /// Only the library can change this; callers read it after sending.
        /// </summary>
        public long SentLength
        {
            get { return length_; }
            internal set { length_ = value; }
        }

        public List<Recipient> Recipients
        {
            get { return recipients_; }
            private set { recipients_ = value; }
        }
    }

    /// <summary>
    /// Pairs one address with the server's reply to it, so each recipient's acceptance can be
    /// checked separately.
    /// </summary>
    public class Recipient
    {
        internal Recipient(System.Net.Mail.MailAddress address, Response response)
        {
            MailAddress = address;
            ServerResponse = response;
        }

        public System.Net.Mail.MailAddress MailAddress { get; private set; }
        public Response ServerResponse { get; private set; }
    }
}
