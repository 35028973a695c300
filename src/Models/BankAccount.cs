/*
 * Bank account record with a nullable integer Type, bank data and an owner type string.
 */
using System;

namespace VELTADEX.PortalCondomino.AdminClient.Models
{
    public class BankAccount
    {
        public int Id { get; set; }
        public int? Type { get; set; }
        public string Account { get; set; }
        public string Description { get; set; }
        public string BankName { get; set; }
        /// <summary>
        /// IsMain is stored on the account itself, apart from the per-commonhold flag on
        /// CommonholdBankAccount.
        /// </summary>
        public bool IsMain { get; set; }
        public string OwnerType { get; set; }
    }
}
