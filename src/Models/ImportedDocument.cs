/*
 * Imported document entity with its list of versions, its type, owner fields and an optional
 * external id.
 */
using System;
using System.Collections.Generic;

namespace VELTADEX.PortalCondomino.AdminClient.Models
{
    public class ImportedDocument
    {
        public int Id { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// The virtual navigations to versions and type can be lazy-loaded by EF Core proxies when
        /// that feature is enabled.
        /// </summary>
        public virtual List<ImportedDocumentVersion> Versions { get; set; }
        public string OwnerTypeId { get; set; }
        public string OwnerId { get; set; }
        public string TypeId { get; set; }
        public virtual ImportedDocumentType Type { get; set; }
        public string CommonholdId { get; set; }
        /// <summary>
        /// HolderId and Date are nullable, so a document need not have a holder or a date.
        /// </summary>
        public int? HolderId { get; set; }
        public string ExternalId { get; set; }
        public DateTime? Date { get; set; }
    }
}
