using VELTADEX.PortalCondomino.AdminClient.Repositories;
using VELTADEX.PortalCondomino.AdminClient.ViewModels;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;

namespace VELTADEX.PortalCondomino.AdminClient.Services
{
    /// <summary>
    /// Lists a commonhold's expenses whose due dates fall in a date range, projected into view
    /// models.
    /// </summary>
    public class ExpenseService : IExpenseService
    {
        private readonly ILogger<ExpenseService> _logger;
        private readonly IGCIContext _dbContext;
        public ExpenseService(ILogger<ExpenseService> logger, IGCIContext dbContextFactory)
        {
            _logger = logger;
            _dbContext = dbContextFactory;
        }

        #region GetOperations

        public async Task<IEnumerable<ExpenseViewModel>> GetByCommonholdIdAsync(string commonholdId, DateTime startDate, DateTime endDate)
        {
            // The range is inclusive at both ends and compares calendar dates only. If startDate
            // or endDate carry a time of day, rows on that boundary day can drop out.
            // Materialisation happens before the projection, so Commonhold and ExpenseGroup must
            // be included.
            return (await _dbContext.Expenses.Include(x => x.Commonhold).Include(x => x.ExpenseGroup).Where(x => x.ExpenseGroup.Commonhold.Commonhold1 == commonholdId && x.DueDate.Date >= startDate && x.DueDate.Date <= endDate).ToListAsync())
                .Select(x => new ExpenseViewModel()
                {
                    Id = x.Id,
                    CommonholdId = x.Commonhold.Commonhold1,
                    DueDate = x.DueDate,
                    ExpenseGroupId = x.ExpenseGroupId,
                    ExpenseId = x.ExpenseId,
                    IssueDate = x.IssueDate,
                    Reference = x.Reference,
                    ExpenseType = x.ExpenseGroup.TypeOfExpenseType
                }).ToList();
        }

        #endregion
    }
}
