/*
 * Holder entity with contact, tax and identity data, including spouse fields and a spare email.
 */
namespace VELTADEX.PortalCondomino.AdminClient.Models
{
    public class Holder
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Address { get; set; }
        /// <summary>
        /// Kept apart from Address. Units point to holders in two roles, as Landlord and as Tenant.
        /// </summary>
        public string BillingAddress { get; set; }
        public string Email { get; set; }
        public string PhoneNumber { get; set; }
        public string VATNumber { get; set; }
        public string IdNumber { get; set; }
        public string SpouseName { get; set; }
        public string SpouseVATNumber { get; set; }
        public string SpouseEmail { get; set; }
        public string SpareEmail { get; set; }
    }
}
