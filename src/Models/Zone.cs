/*
 * Zone of a commonhold, linked by CommonholdId and a navigation property.
 */
namespace VELTADEX.PortalCondomino.AdminClient.Models
{
    public class Zone
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string CommonholdId { get; set; }
        public Commonhold Commonhold { get; set; }
    }
}
