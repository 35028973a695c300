using VELTADEX.Contracts;
using VELTADEX.PortalCondomino.AdminClient.Repositories;
using VELTADEX.PortalCondomino.AdminClient.ViewModels.Requests;
using VELTADEX.PortalCondomino.AdminClient.ViewModels;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;

namespace VELTADEX.PortalCondomino.AdminClient.Services
{
    /// <summary>
    /// Holds a logger and the shared context, but has no operations of its own yet.
    /// </summary>
    public class ReceiptService : IReceiptService
    {
        private readonly ILogger<ReceiptService> _logger;
        private readonly IGCIContext _dbContext;
        public ReceiptService(ILogger<ReceiptService> logger, IGCIContext dbContextFactory)
        {
            _logger = logger;
            _dbContext = dbContextFactory;
        }

        #region IDisposable
        private bool disposedValue;

        /// <summary>
        /// Only sets the flag, since the injected context is not owned and is not disposed here.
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
            GC.SuppressFinalize(this);
        }
        #endregion

    }
}
