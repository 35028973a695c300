/*
 * Lightweight unit reference with a string id and a name, used by Debt.
 */
namespace VELTADEX.PortalCondomino.AdminClient.Models
{
    public class UnitKey
    {
        public string Id { get; set; }
        public string Name { get; set; }
    }
}
