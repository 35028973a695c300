/*
 * Receipt record for a holder within a commonhold, with bank data, a value and a creation time.
 */
using System;

namespace VELTADEX.PortalCondomino.AdminClient.Models
{
    public class Receipt
    {
        public int Id { get; set; }
        public string CommonholdId { get; set; }
        public int HolderId { get; set; }
        public int Reference { get; set; }
        /// <summary>
        /// A single char code, as is ReceiptDetail.Type.
        /// </summary>
        public char Type { get; set; }
        public string BankAccount { get; set; }
        public string Bank { get; set; }
        public string Description{ get; set; }
        public decimal Value { get; set; }
        public DateTime CreatedOn { get; set; }
    }
}
