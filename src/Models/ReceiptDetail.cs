/*
 * Detail line of a receipt with no Id of its own; by EF Core convention, ReceiptId is the foreign
 * key for Receipt.
 */
using System;

namespace VELTADEX.PortalCondomino.AdminClient.Models
{
    public class ReceiptDetail
    {
        public int ReceiptId { get; set; }
        public int DocumentId { get; set; }
        public decimal Value { get; set; }
        public char Type { get; set; }
        public Receipt Receipt { get; set; }
    }
}
