/*
 * Legal representative contact record. Like Holder, it has VAT, spouse email and spare email
 * fields, but it has no billing address, id number or spouse name.
 */
namespace VELTADEX.PortalCondomino.AdminClient.Models
{
    public class LegalRepresentative
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Address { get; set; }
        public string Email { get; set; }
        public string PhoneNumber { get; set; }
        public string VATNumber { get; set; }
        public string SpouseEmail { get; set; }
        public string SpareEmail { get; set; }
    }
}
