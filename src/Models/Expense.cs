/*
 * Expense entity of a commonhold, linked to a category and a supplier both by id and by navigation
 * property.
 */
using System;
using System.Linq.Expressions;

namespace VELTADEX.PortalCondomino.AdminClient.Models
{
    public class Expense
    {
        public int Id { get; set; }
        public string CommonholdId { get; set; }
        public int DisplayCode { get; set; }
        /// <summary>
        /// PaymentDate is nullable, while CreationDate is always set.
        /// </summary>
        public DateTime? PaymentDate { get; set; }
        public string Description { get; set; }
        public string DocumentReference { get; set; }
        public decimal Value { get; set; }
        public DateTime CreationDate{ get; set; }
        public int CategoryId { get; set; }
        public int SupplierId { get; set; }

        /// <summary>
        /// Virtual navigations let EF Core lazy-loading proxies fill them when that feature is
        /// enabled; otherwise they stay null unless loaded, for example with Include.
        /// </summary>
        public virtual FinantialMovementCategory Category { get; set; }
        public virtual Supplier Supplier { get; set; }
    }
}
