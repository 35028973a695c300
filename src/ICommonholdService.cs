/*
 * Disposable contract for reading commonholds: keys of those linked to a holder id, a full
 * commonhold by string id, and a holder's unit roles.
 */
using VELTADEX.PortalCondomino.AdminClient.Models;
using VELTADEX.PortalCondomino.AdminClient.ViewModels;
using System;
using System.Collections.Generic;


namespace VELTADEX.PortalCondomino.AdminClient
{
    public interface ICommonholdService : IDisposable
    {
        /// <summary>
        /// searchByTenant is optional and is false when omitted.
        /// </summary>
        ICollection<CommonholdKey> FindCommonholdsByHolderId(int holderId, bool searchByTenant = false);
        Commonhold GetCommonhold(string id);
        IEnumerable<UserUnitRoleViewModel> FindUserRoles(int holderId);
    }
}
