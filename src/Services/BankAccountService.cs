using VELTADEX.PortalCondomino.AdminClient.Models;
using VELTADEX.PortalCondomino.AdminClient.Repositories;
using VELTADEX.PortalCondomino.AdminClient.ViewModels;

namespace VELTADEX.PortalCondomino.AdminClient.Services
{
    public class BankAccountService : IBankAccountService, IDisposable
    {
        private readonly ILogger<BankAccountService> _logger;
        private readonly IGCIContext _dbContext;
        private bool disposedValue;

        public BankAccountService(
            ILogger<BankAccountService> logger,
            IGCIContext dbContext)
        {
            _logger = logger;
            _dbContext = dbContext;
        }

        /// <summary>
        /// Retrieves the main bank account associated with the specified commonhold ID.
        /// </summary>
        /// <remarks>Exactly one bank account must be marked as the main account for the specified commonhold.
        /// If none or more than one match, or an error occurs, the method returns <see
        /// langword="null"/>.</remarks>
        /// <param name="commonholdId">The unique identifier of the commonhold for which to retrieve the main bank account. Cannot be null, empty, or
        /// consist only of whitespace.</param>
        /// <returns>A <see cref="BankAccountViewModel"/> representing the main bank account for the specified commonhold, or <see
        /// langword="null"/> if none is found or if an error occurs during retrieval.</returns>
        public BankAccountViewModel GetMainBankAccount(string commonholdId)
        {
            // A null, empty or whitespace id short-circuits to null without touching the database.
            if (string.IsNullOrWhiteSpace(commonholdId)) return null;

            try
            {
                // Join on account id filtered to the main flag; Single throws on zero or several
                // matches, and the catch maps both cases to null.
                return _dbContext.BankAccounts
                    .Join(_dbContext.CommonholdBankAccounts,
                          tc => tc.Id,
                          tcc => tcc.BankAccountId,
                          (tc, tcc) => new { tc, tcc })
                    .Where(x => x.tcc.CommonholdId == commonholdId && x.tcc.IsMainAccount)
                    .Select(x => new BankAccountViewModel
                    {
                        Id = x.tc.Id,
                        IBAN = "PT" + "50" + x.tc.Account,
                        BankName = x.tc.BankName
                    })
                   .Single();

            }
            catch (Exception ex)
            {
                _logger.LogError(ex, ex.Message);
                return null;
            }
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                disposedValue = true;
            }
        }

        public void Dispose()
        {
            Dispose(disposing: true);
            GC.SuppressFinalize(this);
        }
    }
}
