/*
 * Document type keyed by a string, linked to its business area by BusinessAreaId and a virtual
 * navigation.
 */
namespace VELTADEX.PortalCondomino.AdminClient.Models
{
    public class ImportedDocumentType
    {
        public string Id { get; set; }
        public string BusinessAreaId { get; set; }
        public virtual ImportedDocumentBusinessArea BusinessArea { get; set; }
        public string Description { get; set; }
    }
}
