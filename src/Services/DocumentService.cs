/*
 * Reads imported documents from the database context and maps each one, together with its
 * highest-numbered version, into a DocumentViewModel. Both queries build the same projection:
 * every document is paired with the version row that has the largest Version value, and the
 * document fields and version fields are copied together into one view model. GetDocument looks up
 * a single document by Id. GetDocuments filters by commonhold, owner type and, optionally, holder,
 * subjects and type. Disposal only records that it happened.
 */
using VELTADEX.PortalCondomino.AdminClient.Models;
using VELTADEX.PortalCondomino.AdminClient.Repositories;
using VELTADEX.PortalCondomino.AdminClient.ViewModels;
using Microsoft.Extensions.Logging;

namespace VELTADEX.PortalCondomino.AdminClient.Services
{
    public class DocumentService : IDocumentService
    {
        private readonly ILogger<DocumentService> _logger;
        private readonly IGCIContext _dbContext;
        /// <summary>
        /// Set once by Dispose(bool), so that repeated Dispose calls skip the body.
        /// </summary>
        private bool disposedValue;

        public DocumentService(ILogger<DocumentService> logger, IGCIContext dbContext)
        {
            this._logger = logger;
            this._dbContext = dbContext;
        }

        /// <summary>
        /// Returns the first document whose Id matches, or null when there is none. Version, Path
        /// and DateEntry come from the row with the largest Version for that document.
        /// </summary>
        public DocumentViewModel GetDocument(int id)
        {
            return _dbContext.ImportedDocuments
                          .Select(doc => new
                          {
                              doc = doc,
                              version = _dbContext.ImportedDocumentVersions
                                        .Where(x => x.DocumentId == doc.Id)
                                        .OrderByDescending(x => x.Version)
                                        .FirstOrDefault()
                          })
                          .Where(h => h.doc.Id == id)
                          .Select(h => new DocumentViewModel
                          {
                              ID = h.doc.Id,
                              ExternalID = h.doc.ExternalId,
                              OwnerID = h.doc.OwnerId,
                              DateEntry = h.version.CreatedOn,
                              DateCreation = h.doc.Date,
                              Path = h.version.PathInRepository,
                              Context = h.doc.TypeId,
                              Owner = h.doc.OwnerTypeId,
                              Version = h.version.Version,
                              CommonholdId = h.doc.CommonholdId,
                              HolderId = h.doc.HolderId
                          })
                          .FirstOrDefault();
        }

        /// <summary>
        /// Returns an empty array when commonholdId is missing and null when the query throws, so
        /// callers need to handle both results.
        /// </summary>
        public IEnumerable<DocumentViewModel> GetDocuments(string commonholdId, string contextProperty, string contextType, List<string> subjects, HolderKey holder = null)
        {
            // Null and empty are treated alike, and no query is sent.
            if (string.IsNullOrEmpty(commonholdId))
            {
                return Array.Empty<DocumentViewModel>();
            }

            try
            {
                // A missing holder, or one with Id 0, turns off the holder filter; a holder with
                // Id 7 keeps only documents whose HolderId is 7.
                int holderId = holder?.Id ?? 0;

                // Nothing runs yet: this only builds a deferred query that the Where calls below
                // extend.
                var query = _dbContext.ImportedDocuments
                              .Select(doc => new
                              {
                                  doc = doc,
                                  version = _dbContext.ImportedDocumentVersions
                                            .Where(x => x.DocumentId == doc.Id)
                                            .OrderByDescending(x => x.Version)
                                            .FirstOrDefault()
                              })
                              .Where(h => h.doc.CommonholdId == commonholdId
                                  && h.doc.OwnerTypeId == contextProperty
                                  && (holderId == 0 || h.doc.HolderId == holderId))
                              .Select(h => new DocumentViewModel
                              {
                                  ID = h.doc.Id,
                                  ExternalID = h.doc.ExternalId,
                                  OwnerID = h.doc.OwnerId,
                                  DateEntry = h.version.CreatedOn,
                                  DateCreation = h.doc.Date,
                                  Path = h.version.PathInRepository,
                                  Context = h.doc.TypeId,
                                  Owner = h.doc.OwnerTypeId,
                                  Version = h.version.Version,
                                  CommonholdId = h.doc.CommonholdId,
                                  HolderId = h.doc.HolderId
                              });

                // A null list skips this filter, while an empty list matches no documents because
                // Contains is then always false.
                if (subjects != null)
                {
                    query = query.Where(sel => subjects.Contains(sel.OwnerID));
                }

                // A null contextType keeps documents of every TypeId.
                if (contextType != null)
                {
                    query = query.Where(sel => sel.Context == contextType);
                }

                // ToList runs the query here, inside the try, so database failures reach the catch
                // below.
                return query.ToList();
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, ex.Message);
                // Null here marks a failure and is distinct from the empty array returned for a
                // missing commonholdId.
                return null; //error
            }
        }

        /// <summary>
        /// Only sets the flag; it releases nothing, including the injected context.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                disposedValue = true;
            }
        }

        public void Dispose()
        {
            // Do not change this code. Put cleanup code in 'Dispose(bool disposing)' method
            Dispose(disposing: true);
            // Tells the runtime not to run a finalizer for this object.
            GC.SuppressFinalize(this);
        }
    }
}
