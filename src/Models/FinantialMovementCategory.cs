/*
 * Named category that expenses reference through CategoryId.
 */
namespace VELTADEX.PortalCondomino.AdminClient.Models
{
    public class FinantialMovementCategory
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }
}
