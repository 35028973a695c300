/*
 * Reads a holder's current-account lines and a commonhold's open debts and credits from the shared
 * database context, and turns them into view models. GetBalance reshapes the rows of a stored
 * procedure. GetDetailedDebt merges notices and credits into one query and joins the names of the
 * holder, commonhold, unit and zone. Both return null for a blank commonhold id or after logging
 * an exception, so callers must tell null apart from an empty result.
 */
using VELTADEX.PortalCondomino.AdminClient.Models;
using VELTADEX.PortalCondomino.AdminClient.Repositories;
using VELTADEX.PortalCondomino.AdminClient.ViewModels;
using VELTADEX.PortalCondomino.Entities;
using VELTADEX.PortalCondomino.Entities.FinantialRecords;
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;
using System.Linq;

namespace VELTADEX.PortalCondomino.AdminClient.Services
{
    public class BalanceService : IBalanceService
    {
        private readonly ILogger<BalanceService> _logger;
        private readonly IGCIContext _dbContext;
        /// <summary>
        /// Set by Dispose(bool) and read only there.
        /// </summary>
        private bool disposedValue;

        public BalanceService(
            ILogger<BalanceService> logger,
            IGCIContext dbContext
            )
        {
            _logger = logger;
            _dbContext = dbContext;
        }

        /// <summary>
        /// holderId is passed on as given; only commonholdId is checked. The procedure is asked for
        /// the state at the end of today via ToDayEnd.
        /// </summary>
        public IEnumerable<BalanceViewModel> GetBalance(string commonholdId, int holderId)
        {
            if (string.IsNullOrWhiteSpace(commonholdId)) return null;
         
            try
            {
                // The procedure runs at ToList, inside the try. The Select after it runs only when
                // the caller enumerates, so a failing row, such as one whose DataDocumento has no
                // value, throws to the caller. Document and RelatedDocument join code and type
                // with one space: 123 and FT give "123 FT", and two nulls give " ".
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
                // Null marks a failure; a procedure that returns no rows gives an empty sequence
                // instead.
                return null;
            }
        }

        /// <summary>
        /// Open notices (InDebt above 0) and unused credits (Unused above 0) of the commonhold, in
        /// one list. Null for a blank id or on error.
        /// </summary>
        public IEnumerable<Debt> GetDetailedDebt(string commonholdId)
        {
            if (string.IsNullOrWhiteSpace(commonholdId)) return null;

            try
            {
                // Both branches project the same anonymous shape so Concat can merge them in one
                // query. Value takes InDebt for notices and Unused for credits, with no sign
                // change: InDebt 30 and Unused 10 become Value 30 (Notice) and Value 10 (Credit),
                // so callers must read Type.
                var lines = _dbContext.Notices
                    .Where(x => x.CommonholdId == commonholdId && x.InDebt > 0)
                    .Select(x => new { x.CommonholdId, x.HolderId, x.UnitId, x.Reference, x.Description, x.PaymentLimit, x.CreatedOn, Value = x.InDebt, Type = RecordType.Notice })
                    .Concat(_dbContext.Credits
                        .Where(x => x.CommonholdId == commonholdId && x.Unused > 0)
                        .Select(x => new { x.CommonholdId, x.HolderId, x.UnitId, x.Reference, x.Description, x.PaymentLimit, x.CreatedOn, Value = x.Unused, Type = RecordType.Credit }));

                // Inner joins drop any line whose holder, commonhold, unit or the unit's zone has
                // no match. The whole union runs once at ToList.
                return (from x in lines
                        join h in _dbContext.Holders on x.HolderId equals h.Id
                        join c in _dbContext.Commonholds on x.CommonholdId equals c.Id
                        join u in _dbContext.Units on x.UnitId equals u.Id
                        join z in _dbContext.Zones on u.ZoneId equals z.Id
                        select new Debt
                        {
                            Holder = new HolderKey { Id = h.Id, Name = h.Name },
                            Commonhold = new CommonholdKey { Id = c.Id, Name = c.Name },
                            Unit = new UnitKey { Id = u.Id, Name = u.Name },
                            Zone = new ZoneKey { Id = z.Id, Name = z.Name },
                            Value = x.Value,
                            DocumentReference = x.Reference,
                            Type = x.Type,
                            CreatedAt = x.CreatedOn,
                            PaymentLimit = x.PaymentLimit,
                            Description = x.Description
                        })
                    .ToList();
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Releases nothing and leaves the injected context alone; it only records the first call.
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
