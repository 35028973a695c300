using VELTADEX.PortalCondomino.AdminClient.Repositories;
using VELTADEX.PortalCondomino.AdminClient.ViewModels;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;

namespace VELTADEX.PortalCondomino.AdminClient.Services
{
    /// <summary>
    /// Lists a commonhold's expenses whose dates fall in a date range, projected into view
    /// models.
    /// </summary>
    public class ExpenseService : IExpenseService
    {
        private readonly ILogger<ExpenseService> _logger;
        private readonly IGCIContext _dbContext;
        public ExpenseService(ILogger<ExpenseService> logger, IGCIContext dbContext)
        {
            _logger = logger;
            _dbContext = dbContext;
        }

        #region GetOperations

        public async Task<IEnumerable<ExpenseViewModel>> GetByCommonholdIdAsync(string commonholdId, DateTime startDate, DateTime endDate)
        {
            // The range is inclusive at both ends and compares calendar dates only. If startDate
            // or endDate carry a time of day, rows on that boundary day can drop out.
            // Materialisation happens before the projection, so Category and Supplier must be
            // included.
            return (await _dbContext.Expenses.Include(x => x.Category).Include(x => x.Supplier).Where(x => x.CommonholdId == commonholdId && x.CreationDate.Date >= startDate && x.CreationDate.Date <= endDate).ToListAsync())
                .Select(x => new ExpenseViewModel()
                {
                    Id = x.Id,
                    DisplayCode = x.DisplayCode,
                    Name = x.Description,
                    DocumentReference = x.DocumentReference,
                    Category = x.Category.Name,
                    Supplier = x.Supplier.Name,
                    Value = x.Value,
                    PaymentDate = x.PaymentDate,
                    CreationDate = x.CreationDate
                }).ToList();
        }

        #endregion
    }
}
