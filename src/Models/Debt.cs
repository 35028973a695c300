/*
 * Debt entry that points to its holder, commonhold, unit and zone through lightweight key objects
 * rather than full entities, and adds amount, record type and dates.
 */
using VELTADEX.PortalCondomino.Entities.FinantialRecords;
using System;

namespace VELTADEX.PortalCondomino.AdminClient.Models
{
    public class Debt
    {
        public HolderKey Holder { get; set; }
        public CommonholdKey Commonhold { get; set; }
        public UnitKey Unit { get; set; }
        public ZoneKey Zone { get; set; }
        public decimal Value { get; set; }
        /// <summary>
        /// An int here, whereas Expense stores its DocumentReference as a string.
        /// </summary>
        public int DocumentReference { get; set; }
        public RecordType Type { get; set; }
        public DateTime CreatedAt { get; set; }
        public DateTime PaymentLimit { get; set; }
        public string Description{ get; set; }
    }
}
