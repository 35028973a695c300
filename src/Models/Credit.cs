/*
 * Credit record tied to a commonhold, a holder and a unit, with a reference, amounts and dates.
 */
using System;

namespace VELTADEX.PortalCondomino.AdminClient.Models
{
    public class Credit
    {
        public int Id { get; set; }
        public string CommonholdId { get; set; }
        public int HolderId { get; set; }
        public string UnitId { get; set; }
        public int Reference { get; set; }
        public string Description{ get; set; }
        /// <summary>
        /// Unused is stored alongside the full Value rather than computed in this class.
        /// </summary>
        public decimal Unused { get; set; }
        public decimal Value { get; set; }
        public DateTime PaymentLimit { get; set; }
        public DateTime CreatedOn { get; set; }
    }
}
