namespace Briderix.Mail
{
    /// <summary>
    /// Progress report for one message being sent; length, position and completion come from
    /// ProgressEventArgs.
    /// </summary>
    public class SmtpProgressEventArgs : ProgressEventArgs
    {
        MailMessage message_;

        internal SmtpProgressEventArgs(MailMessage message, long length, long position, bool complete)
            : base(length, position, complete)
        {
            // The message is fixed at construction because the setter is private.
            Message = message;
        }

        public MailMessage Message
        {
            get { return message_; }
            private set { message_ = value; }
        }
    }
}
