/*
 * Disposable contract for holder records: lookup by fiscal number, by id, and notification of
 * updated data.
 */
using VELTADEX.Contracts;
using VELTADEX.PortalCondomino.AdminClient.Models;
using System;
using System.Collections.Generic;

namespace VELTADEX.PortalCondomino.AdminClient
{
    public interface IHolderService : IDisposable
    {
        /// <summary>
        /// Returns a collection, since one fiscal number can match several holders.
        /// </summary>
        ICollection<Holder> GetHolders(string fiscalNumber);
        Holder GetHolder(int id); 
        /// <summary>
        /// Receives the earlier VAT value beside the updated holder.
        /// </summary>
        IResult NotifyUpdatedData(string originalVAT, Holder holder);
    }
}
