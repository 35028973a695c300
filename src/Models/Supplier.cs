/*
 * Supplier with an id and a name, referenced by expenses through SupplierId.
 */
namespace VELTADEX.PortalCondomino.AdminClient.Models
{
    public class Supplier
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }
}
