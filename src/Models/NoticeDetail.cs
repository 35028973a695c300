/*
 * Row holding an id and a description for notice details.
 */
namespace VELTADEX.PortalCondomino.AdminClient.Models
{
    public class NoticeDetail
    {
        public int Id { get; set; }
        public string Description { get; set; }
    }
}
