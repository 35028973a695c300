/*
 * Finds the latest exercise end date among a commonhold's approved assemblies. A blank id or any
 * exception gives DateTime.MinValue, so callers must read MinValue as "no date".
 */
using VELTADEX.PortalCondomino.AdminClient.Repositories;

namespace VELTADEX.PortalCondomino.AdminClient.Services
{
    public class AssemblyService : IAssemblyService
    {
        private readonly ILogger<AssemblyService> _logger;
        private readonly IGCIContext _dbContext;

        public AssemblyService(
            ILogger<AssemblyService> logger,
            IGCIContext dbContext
            )
        {
            _logger = logger;
            _dbContext = dbContext;
        }

        public async Task<DateTime> GetLastApprovalDateAsync(string commonholdId)
        {
            if (string.IsNullOrEmpty(commonholdId))
            {
                return DateTime.MinValue;
            }

            try
            {
                // Max over no rows throws, so a commonhold with no approved assemblies goes
                // through the catch: it logs an error and returns MinValue.
                return _dbContext.Assemblies
                    .Where(x => x.Approval && x.CommonholdId == commonholdId)
                    .Max(x => x.ExerciseEnd);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, ex.Message);
                return DateTime.MinValue;                
            }
        }
    }
}
