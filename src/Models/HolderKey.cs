/*
 * Lightweight holder reference with an id and a name, used by Debt and by document queries.
 */
namespace VELTADEX.PortalCondomino.AdminClient.Models
{
    public class HolderKey
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }
}
