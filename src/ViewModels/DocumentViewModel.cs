/*
 * Holds a stored document's identifiers, path, entry date and optional creation date, version,
 * owner and context, plus optional links to a commonhold and a holder. Nothing here checks these
 * values.
 */
namespace VELTADEX.PortalCondomino.AdminClient.ViewModels
{

    public class DocumentViewModel
    {
        public int ID { get; set; }
        public string? ExternalID { get; set; }
        public string? OwnerID { get; set; }

        public string? Path { get; set; }
        public DateTime DateEntry { get; set; }
        public DateTime? DateCreation { get; set; }
        public int Version { get; set; }
        public string? Owner { get; set; }
        public string? Context { get; set; }
        public string? CommonholdId { get; set; }
        public int? HolderId { get; set; }
    }
}
