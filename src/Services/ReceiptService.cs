/*
 * Reads receipts and receipt lines straight from the shared context. Each query is materialised
 * with ToList, so any error surfaces inside the method's own try block. Both lookups log a failure
 * and return null instead of throwing.
 */
using VELTADEX.Contracts;
using VELTADEX.PortalCondomino.AdminClient.Models;
using VELTADEX.PortalCondomino.AdminClient.Repositories;
using VELTADEX.PortalCondomino.AdminClient.ViewModels;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;

namespace VELTADEX.PortalCondomino.AdminClient.Services
{
    /// <summary>
    /// Lists a holder's receipts in a commonhold and the lines of one receipt.
    /// </summary>
    public class ReceiptService : IReceiptService
    {
        private readonly ILogger<ReceiptService> _logger;
        private readonly IGCIContext _dbContext;
        public ReceiptService(ILogger<ReceiptService> logger, IGCIContext dbContext)
        {
            _logger = logger;
            _dbContext = dbContext;
        }

        /// <summary>
        /// An empty list for a blank commonhold id; null on a query error.
        /// </summary>
        public IEnumerable<Receipt> GetReceipts(string commonholdId, int holderId, DateTime? from, DateTime? to)
        {
            // Checked before querying, so a null or empty id makes no database call. The holder id
            // is not checked: an id with no receipts just gives an empty list.
            if (string.IsNullOrEmpty(commonholdId))
            {
                return Array.Empty<Receipt>();
            }

            try
            {
                // Each date bound is optional and inclusive, and a null bound drops its condition.
                // The comparison uses the full CreatedOn timestamp, so a to value at midnight
                // leaves out receipts created later that same day.
                return _dbContext.Receipts
                    .Where(x => x.CommonholdId == commonholdId && x.HolderId == holderId
                        && (from == null || x.CreatedOn >= from)
                        && (to == null || x.CreatedOn <= to))
                    .ToList();
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, ex.Message);
                return null;
            }
        }

        public IEnumerable<ReceiptDetail> GetReceiptDetails(int receiptId)
        {
            try
            {
                // An unknown receiptId gives an empty list, not null; null means the query failed.
                return _dbContext.ReceiptDetails.Where(x => x.ReceiptId == receiptId).ToList();
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, ex.Message);
                return null;
            }
        }

        #region IDisposable
        private bool disposedValue;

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
            GC.SuppressFinalize(this);
        }
        #endregion

    }
}
