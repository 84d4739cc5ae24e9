using System.ComponentModel;
using System.Net.Mail;

namespace Briderix.Mail
{
    /// <summary>
    /// Shown in property grids as an expandable object, so its three settings can be edited in
    /// place under the owning property.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class DeliveryStatusNotification
    {
        DeliveryNotificationOptions options_;
        string envelopeID_;
        bool returnMessage_;

        /// <summary>
        /// Only the library creates instances; starting EnvelopeID as empty rather than null keeps
        /// it in line with its DefaultValue("").
        /// </summary>
        internal DeliveryStatusNotification()
        {
            Options = DeliveryNotificationOptions.None;
            EnvelopeID = string.Empty;
        }

        [DefaultValue(DeliveryNotificationOptions.None),
         Description("Specifies what Delivery Status Notification will be sent.")]
        public DeliveryNotificationOptions Options
        {
            get { return options_; }
            set { options_ = value; }
        }

        [Description("String used to identify the message."),
         DefaultValue("")]
        public string EnvelopeID
        {
            get { return envelopeID_; }
            set { envelopeID_ = value; }
        }

        [DefaultValue(false),
         Description("Specify whether the entire message should be returned.")]
        public bool ReturnMessage
        {
            get { return returnMessage_; }
            set { returnMessage_ = value; }
        }
    }
}
