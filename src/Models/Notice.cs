/*
 * Notice record for a holder's unit within a commonhold, carrying a value, an in-debt amount and a
 * payment deadline.
 */
using System;

namespace VELTADEX.PortalCondomino.AdminClient.Models
{
    public class Notice
    {
        public int Id { get; set; }
        public string CommonholdId { get; set; }
        public int HolderId { get; set; }
        public string UnitId { get; set; }
        /// <summary>
        /// A plain int, with no navigation property in this class.
        /// </summary>
        public int DetailId { get; set; }
        public int Reference { get; set; }
        public string Description { get; set; }
        public decimal InDebt { get; set; }
        public decimal Value { get; set; }
        public DateTime PaymentLimit { get; set; }
        public DateTime CreatedOn { get; set; }
    }
}
