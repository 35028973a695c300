/*
 * One stored version of an imported document, with its repository path and version number.
 */
using System;

namespace VELTADEX.PortalCondomino.AdminClient.Models
{
    public class ImportedDocumentVersion
    {
        public int Id { get; set; }
        /// <summary>
        /// By EF Core convention, DocumentId is the foreign key behind Document.
        /// </summary>
        public int DocumentId { get; set; }
        public ImportedDocument Document { get; set; }
        public string PathInRepository { get; set; }
        public int Version { get; set; }
        public DateTime CreatedOn { get; set; }
    }
}
