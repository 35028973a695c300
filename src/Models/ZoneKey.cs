/*
 * Lightweight zone reference with an integer id and a name, used by Debt.
 */
namespace VELTADEX.PortalCondomino.AdminClient.Models
{
    public class ZoneKey
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }
}
