/*
 * Asynchronously lists a commonhold's expenses as view models for a from/to date window; this
 * contract is not disposable.
 */
using VELTADEX.PortalCondomino.AdminClient.ViewModels;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace VELTADEX.PortalCondomino.AdminClient
{
    public interface IExpenseService
    {
        Task<IEnumerable<ExpenseViewModel>> GetByCommonholdIdAsync(string commonholdId, DateTime from, DateTime to);
    }
}
