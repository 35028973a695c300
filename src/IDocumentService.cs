/*
 * Contract for reading documents as view models, either one by integer id or many filtered by
 * commonhold, context property, context type and a list of subjects.
 */
using VELTADEX.PortalCondomino.AdminClient.Models;
using VELTADEX.PortalCondomino.AdminClient.ViewModels;
using System.Collections.Generic;

namespace VELTADEX.PortalCondomino.AdminClient
{
    public interface IDocumentService
    {
        DocumentViewModel GetDocument(int id);
        IEnumerable<DocumentViewModel> GetDocuments(string commonholdId, string contextProperty, string contextType, List<string> subjects, HolderKey holder = null);
    }
}
