/*
 * Declares the contract for asynchronously fetching the latest approval date of a commonhold by
 * its id.
 */
using VELTADEX.PortalCondomino.AdminClient.ViewModels;
using System;
using System.Threading.Tasks;

namespace VELTADEX.PortalCondomino.AdminClient
{
    public interface IAssemblyService
    {
        Task<DateTime> GetLastApprovalDateAsync(string commonholdId);
    }
}
