/*
 * Seeds one business area with two document types and four documents, and clears the tracker
 * before building the service. The tests then check that a single document carries its newest
 * version and that document lists filter by commonhold, owner type, type, subjects and holder.
 */
using Microsoft.Extensions.Logging.Abstractions;
using VELTADEX.PortalCondomino.AdminClient.Models;
using VELTADEX.PortalCondomino.AdminClient.Services;

namespace VELTADEX.PortalCondomino.AdminClient.Tests
{
    public class DocumentServiceTests
    {
        /// <summary>
        /// The context is handed to the returned service, so it is not disposed here.
        /// </summary>
        private static DocumentService CreateService()
        {
            var context = TestDb.Create();
            context.ImportedDocumentBusinessAreas.Add(new ImportedDocumentBusinessArea { Id = "G", Description = "Gestao" });
            context.ImportedDocumentTypes.AddRange(
                new ImportedDocumentType { Id = "ATA", BusinessAreaId = "G", Description = "Ata" },
                new ImportedDocumentType { Id = "ORC", BusinessAreaId = "G", Description = "Orcamento" });
            // Each document starts with version 1 dated 2026-01-<id> and an ExternalId of "X" plus
            // the id.
            ImportedDocument Document(int id, string commonholdId, string property, string ownerId, string type, int? holderId) => new ImportedDocument
            {
                Id = id, Name = "Doc " + id, CommonholdId = commonholdId, OwnerTypeId = property, OwnerId = ownerId, TypeId = type, HolderId = holderId, ExternalId = "X" + id,
                Versions = new List<ImportedDocumentVersion> { new ImportedDocumentVersion { Version = 1, PathInRepository = $"/{id}/v1", CreatedOn = new DateTime(2026, 1, id) } }
            };
            context.ImportedDocuments.AddRange(
                Document(1, "A", "F", "a1", "ATA", 1),
                Document(2, "A", "F", "a2", "ORC", 2),
                Document(3, "A", "C", "a1", "ATA", 1),
                Document(4, "B", "F", "a1", "ATA", 1));
            // Document 1 gains versions 3 and 2, added in that order, so the newest has to be
            // chosen by version rather than by insertion order.
            context.ImportedDocumentVersions.AddRange(
                new ImportedDocumentVersion { DocumentId = 1, Version = 3, PathInRepository = "/1/v3", CreatedOn = new DateTime(2026, 5, 3) },
                new ImportedDocumentVersion { DocumentId = 1, Version = 2, PathInRepository = "/1/v2", CreatedOn = new DateTime(2026, 5, 2) });
            context.SaveChanges();
            // Clearing the tracker makes the service load documents and versions from the
            // database, not from objects already in memory.
            context.ChangeTracker.Clear();
            return new DocumentService(NullLogger<DocumentService>.Instance, context);
        }

        [Fact]
        public void GetDocumentCarriesItsNewestVersion()
        {
            var document = CreateService().GetDocument(1);

            // Path, version number and date come from version 3, while ExternalID comes from the
            // document.
            Assert.Equal(("/1/v3", 3, new DateTime(2026, 5, 3), "X1"), (document.Path, document.Version, document.DateEntry, document.ExternalID));
        }

        [Fact]
        public void GetDocumentsFiltersByPropertyTypeSubjectsAndHolder()
        {
            var service = CreateService();
            // The owner type is fixed to "F", so document 3 (type "C") and document 4 (commonhold
            // B) never match.
            int[] Ids(string commonholdId, string type, List<string> subjects, HolderKey holder = null) =>
                service.GetDocuments(commonholdId, "F", type, subjects, holder).Select(x => x.ID).OrderBy(x => x).ToArray();

            Assert.Equal(new[] { 1, 2 }, Ids("A", null, null));
            Assert.Equal(new[] { 1 }, Ids("A", "ATA", null));
            Assert.Equal(new[] { 2 }, Ids("A", null, new List<string> { "a2" }));
            // A null subject list means no filter, but an empty list matches nothing.
            Assert.Empty(Ids("A", null, new List<string>()));
            // A holder key keeps only that holder's documents, so holder 1 gets document 1 and not
            // document 2.
            Assert.Equal(new[] { 1 }, Ids("A", null, null, new HolderKey { Id = 1 }));
            Assert.Empty(Ids("", null, null));
        }
    }
}
