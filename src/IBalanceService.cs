/*
 * Declares two synchronous balance queries: balance rows for one holder within a commonhold, and
 * detailed debt records for a whole commonhold.
 */
using VELTADEX.PortalCondomino.AdminClient.Models;
using VELTADEX.PortalCondomino.AdminClient.ViewModels;
using System.Collections.Generic;

namespace VELTADEX.PortalCondomino.AdminClient
{
    public interface IBalanceService
    {
        IEnumerable<BalanceViewModel> GetBalance(string commonholdId, int holderId);
        IEnumerable<Debt> GetDetailedDebt(string commonholdId);
    }
}
