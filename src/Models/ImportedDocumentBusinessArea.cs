/*
 * Business area keyed by a string id and referenced by document types.
 */
namespace VELTADEX.PortalCondomino.AdminClient.Models
{
    public class ImportedDocumentBusinessArea
    {
        public string Id { get; set; }
        public string Description { get; set; }
    }
}
