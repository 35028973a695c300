/*
 * Property type lookup row with a string id and a description.
 */
namespace VELTADEX.PortalCondomino.AdminClient.Models
{
    public class ImportedDocumentPropertyType
    {
        public string Id { get; set; }
        public string Description { get; set; }
    }
}
