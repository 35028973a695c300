/*
 * Contract for reading a holder's receipts within a commonhold and the detail lines of one
 * receipt.
 */
using VELTADEX.PortalCondomino.AdminClient.Models;
using VELTADEX.PortalCondomino.Entities.FinantialRecords;
using System;
using System.Collections.Generic;

namespace VELTADEX.PortalCondomino.AdminClient
{
    public interface IReceiptService
    {
        /// <summary>
        /// Both date bounds are nullable, so callers may pass null for either.
        /// </summary>
        IEnumerable<Receipt> GetReceipts(string commonholdId, int holderId, DateTime? from, DateTime? to);
        IEnumerable<ReceiptDetail> GetReceiptDetails(int receiptId);
    }
}
