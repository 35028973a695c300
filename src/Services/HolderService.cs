/*
 * Looks up holders by VAT number or id, and forwards a holder's requested personal-data change as
 * an HTML email to the service mailbox. Reads go straight to the shared context. The change
 * request does not touch the database: it is handed to NotificationService, and that service's
 * result is returned unchanged. Query failures are logged and come back as null rather than being
 * thrown.
 */
using VELTADEX.Contracts;
using VELTADEX.PortalCondomino.AdminClient.Models;
using VELTADEX.PortalCondomino.AdminClient.Repositories;
using VELTADEX.PortalCondomino.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using System.Net;

namespace VELTADEX.PortalCondomino.AdminClient.Services
{
    public class HolderService : IHolderService, IDisposable
    {
        private readonly ILogger<HolderService> _logger;
        private readonly IGCIContext _dbContext;
        private readonly NotificationService _notificationService;
        public HolderService(ILogger<HolderService> logger, IGCIContext dbContext, NotificationService notificationService)
        {
            _logger = logger;
            _dbContext = dbContext;
            _notificationService = notificationService;
        }

        /// <summary>
        /// A holder matches when the number is either its own or its spouse's, so one person gets
        /// both their own records and those where they are listed as spouse. A null or empty number
        /// gives an empty array without querying. A query error gives null, so callers can tell "no
        /// holders" from "failed".
        /// </summary>
        public ICollection<Holder> GetHolders(string vatNumber)
        {
            if (string.IsNullOrEmpty(vatNumber))
                return Array.Empty<Holder>();
            try
            {
                return _dbContext.Holders.Where(x => x.VATNumber == vatNumber || x.SpouseVATNumber == vatNumber).ToList();
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, ex.Message);
                return null;
            }
        }

        public Holder GetHolder(int id)
        {
            try
            {
                // Returns null both when no holder has this id and when the query throws.
                var holder = _dbContext.Holders.FirstOrDefault(x => x.Id == id);
                if (holder != null)
                {
                    // The trims change the loaded entity itself rather than a copy, and only these
                    // six fields are trimmed; Name and Address come back as stored.
                    holder.Email = holder.Email?.Trim();
                    holder.IdNumber = holder.IdNumber?.Trim();
                    holder.PhoneNumber = holder.PhoneNumber?.Trim();
                    holder.SpouseEmail = holder.SpouseEmail?.Trim();
                    holder.SpouseVATNumber = holder.SpouseVATNumber?.Trim();
                    holder.VATNumber = holder.VATNumber?.Trim();
                }
                return holder;
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, ex.Message);
                return null;
            }
        }

        /// <summary>
        /// The body names the holder by originalVAT and lists the new values in a table. Each value
        /// is HTML-encoded, and a null becomes an empty cell. Spouse fields are not included.
        /// Nothing is saved; the returned result is the one from queuing the message.
        /// </summary>
        public IResult NotifyUpdatedData(string originalVAT, Holder holder)
        {
            return _notificationService.SendMessageToServico("Portal do Condóminio - Pedido de alteração de dados pessoais", $@"
O utilizador com o NIF {WebUtility.HtmlEncode(originalVAT ?? string.Empty)} pretende alterar os dados pessoais para:
<br>
<br>
<table>
<tr>
    <td><b>Nome:</b></td><td>{WebUtility.HtmlEncode(holder.Name ?? string.Empty)}</td>
</tr>
<tr>
    <td><b>Email:</b></td><td>{WebUtility.HtmlEncode(holder.Email ?? string.Empty)}</td>
</tr>
<tr>
    <td><b>Morada:</b></td><td>{WebUtility.HtmlEncode(holder.Address ?? string.Empty)}</td>
</tr>
<tr>
    <td><b>Telefones:</b></td><td>{WebUtility.HtmlEncode(holder.PhoneNumber ?? string.Empty)}</td>
</tr>
<tr>
    <td><b>BI:</b></td><td>{WebUtility.HtmlEncode(holder.IdNumber ?? string.Empty)}</td>
</tr>
<tr>
    <td><b>NIF:</b></td><td>{WebUtility.HtmlEncode(holder.VATNumber ?? string.Empty)}</td>
</tr>
</table>", isHtml: true);
        }

        #region IDisposable
        private bool disposedValue;

        /// <summary>
        /// Only records that disposal happened; repeated calls do nothing further.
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
