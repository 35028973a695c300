/*
 * Unit entity within a commonhold, linked by id and by navigation to its commonhold, landlord,
 * tenant and zone.
 */
namespace VELTADEX.PortalCondomino.AdminClient.Models
{
    public class Unit
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string CommonholdId { get; set; }
        public int LandlordId { get; set; }
        /// <summary>
        /// TenantId and LandlordId are non-nullable ints, so each one always holds a value.
        /// </summary>
        public int TenantId { get; set; }
        public int ZoneId { get; set; }
        public Commonhold Commonhold { get; set; }
        public Holder Landlord { get; set; }
        public Holder Tenant { get; set; }
        public Zone Zone { get; set; }
    }
}
