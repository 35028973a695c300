/*
 * Answers which active commonholds a holder owns or rents and which unit roles they hold today,
 * and fetches one active commonhold, all through the shared database context. Ids that fail the
 * first check return an empty array or null without a query. On an exception,
 * FindCommonholdsByHolderId and GetCommonhold return null and FindUserRoles returns an empty
 * array, so each caller checks differently. Dispose only sets a flag.
 */
using VELTADEX.PortalCondomino.AdminClient.Models;
using VELTADEX.PortalCondomino.AdminClient.Repositories;
using VELTADEX.PortalCondomino.AdminClient.ViewModels;
using VELTADEX.PortalCondomino.Entities;
using Microsoft.EntityFrameworkCore;

namespace VELTADEX.PortalCondomino.AdminClient.Services
{
    public class CommonholdService : ICommonholdService, IDisposable
    {
        private readonly ILogger<CommonholdService> _logger;
        private readonly IGCIContext _dbContext;
        private bool disposedValue;

        public CommonholdService(
            ILogger<CommonholdService> logger,
            IGCIContext dbContext
            )
        {
            _logger = logger;
            _dbContext = dbContext;
        }       

        public ICollection<CommonholdKey> FindCommonholdsByHolderId(int holderId, bool searchByTenant = false)
        {
            // Zero or negative ids give an empty array here, but a database error below gives
            // null.
            if (holderId <= 0)
                return Array.Empty<CommonholdKey>();

            try
            {
                // Landlord units always match; tenant units match only with searchByTenant.
                // Distinct collapses several units in one commonhold into one key. A holder owning
                // A1 and A2 in X and renting B1 in Y gets [X], or [X, Y] with searchByTenant.
                return _dbContext.Units
                    .Where(x => x.LandlordId == holderId || (searchByTenant && x.TenantId == holderId))
                    .Where(x => x.Commonhold.Status == Commonhold.CommonholdStatus.Active)
                    .Select(x => new CommonholdKey
                    {
                        Id = x.Commonhold.Id,
                        Name = x.Commonhold.Name
                    })
                    .Distinct()
                    .ToList();

            }
            catch (Exception ex)
            {
                _logger.LogError(ex, ex.Message);
                return null;
            }
        }

        public IEnumerable<UserUnitRoleViewModel> FindUserRoles(int holderId)
        {
            if (holderId <= 0)
                return Array.Empty<UserUnitRoleViewModel>();

            try
            {
                // A role counts only if it covers all of today. It must start by midnight and end
                // no earlier than today's end, so a role starting at noon today appears from
                // tomorrow.
                var todayStart = DateTime.Now.Date;
                var todayEnd = todayStart.ToDayEnd();
                // Limits stored Role values to defined enum members, so the cast in the projection
                // meets no unknown numbers.
                var roles = Enum.GetValues<UserUnitRoles>().Select(x => (int)x).ToList();

                return _dbContext.UserUnitRoles
                    .Where(x =>
                        x.UserId == holderId &&
                        roles.Contains(x.Role) &&
                        (x.Start == null || x.Start <= todayStart) &&
                        (x.End == null || x.End >= todayEnd))
                    .Select(x => new UserUnitRoleViewModel
                    {
                        UserId = x.UserId,
                        CommonholdId = x.CommonholdId,
                        UnitId = x.UnitId,
                        Role = (UserUnitRoles)x.Role
                    })
                    .ToList();

            }
            catch (Exception ex)
            {
                _logger.LogError(ex, ex.Message);
                return Array.Empty<UserUnitRoleViewModel>();
            }
        }

        public Commonhold GetCommonhold(string id)
        {
            if (String.IsNullOrEmpty(id))
                return null;
            try
            {
                // An inactive commonhold returns null, the same as an unknown id.
                return _dbContext.Commonholds
                    .Where(x => x.Status == Commonhold.CommonholdStatus.Active)
                .FirstOrDefault(x => x.Id == id);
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
