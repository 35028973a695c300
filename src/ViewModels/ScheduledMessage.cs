using VELTADEX.Contracts.Email;

namespace VELTADEX.PortalCondomino.AdminClient.ViewModels
{
    /// <summary>
    /// Outgoing message to send later: sender from MailSenders, recipient, subject and body, with
    /// IsBodyHtml giving the body format.
    /// </summary>
    public class ScheduledMessage
    {
        public enum Types
        {
            Email = 0
        }
        public MailSenders From { get; set; }
        public string To { get; set; }
        public string Subject { get; set; }
        public string Body { get; set; }
        public bool IsBodyHtml { get; set; }
        /// <summary>
        /// Starts as an empty list, so a message without attachments holds no null unless a caller
        /// assigns one.
        /// </summary>
        public IEnumerable<ScheduledMessageAttachment> Attachments { get; set; } = new List<ScheduledMessageAttachment>();
        public Types Type { get; set; }

    }
}
