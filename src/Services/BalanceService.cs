using VELTADEX.PortalCondomino.AdminClient.Models;
using VELTADEX.PortalCondomino.AdminClient.Repositories;
using VELTADEX.PortalCondomino.AdminClient.ViewModels;
using VELTADEX.PortalCondomino.Entities;
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;
using System.Linq;

namespace VELTADEX.PortalCondomino.AdminClient.Services
{
    public class BalanceService : IBalanceService
    {
        private readonly ILogger<BalanceService> _logger;
        private readonly IGCIContext _dbContext;
        private bool disposedValue;

        public BalanceService(
            ILogger<BalanceService> logger,
            IGCIContext dbContextFactory
            )
        {
            _logger = logger;
            _dbContext = dbContextFactory;
        }

        /// <summary>
        /// Returns null for a blank id or on error, so callers must check for null as well as for
        /// an empty list.
        /// </summary>
        public IEnumerable<BalanceViewModel> GetBalance(string commonholdId, int holderId)
        {
            if (string.IsNullOrWhiteSpace(commonholdId)) return null;
         
            try
            {
                // Parameters bind by name to the procedure's arguments; the cutoff is the end of
                // today, so entries dated later today are included.
                return _dbContext.Balances
                    .FromSqlRaw("pr_CalculaContaCorrente @codPagador, @codCondominio, @data",
                        new SqlParameter("@codPagador", holderId),
                        new SqlParameter("@codCondominio", commonholdId),
                        new SqlParameter("@data", DateTime.Now.ToDayEnd()))
                    .ToList()
                    .Select(x => new BalanceViewModel
                    {
                        Document = x.CodigoDocumento + " " + x.TipoDocumento,
                        RelatedDocument = x.CodigoDocumentoRelacao + " " + x.TipoDocumentoRelacao,
                        Date = x.DataDocumento.Value,
                        Description = x.Descricao,
                        Unit = new UnitKey()
                        {
                            Id = x.CodFraccao,
                            Name = x.Nome
                        },
                        Balance = x.Saldo,
                        Value = x.Valor
                    });

            }
            catch (Exception ex)
            {
                _logger.LogError(ex, ex.Message);
                return null;
            }
        }

        /// <summary>
        /// No resources are released here; this only records that Dispose has run.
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
            Dispose(disposing: true);
            GC.SuppressFinalize(this);
        }
    }
}
