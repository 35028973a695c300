/*
 * One attachment of a ScheduledMessage: its file name and raw content bytes.
 */
namespace VELTADEX.PortalCondomino.AdminClient.ViewModels
{
    public class ScheduledMessageAttachment
    {
        public string Name { get; set; }
        public byte[] Data { get; set; }
    }
}
