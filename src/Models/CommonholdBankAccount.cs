/*
 * Link row joining a commonhold to a bank account, with a main-account flag for each link.
 */
namespace VELTADEX.PortalCondomino.AdminClient.Models
{
    public class CommonholdBankAccount
    {
        public int Id { get; set; }
        public int BankAccountId { get; set; }
        public string CommonholdId { get; set; }
        public bool IsMainAccount { get; set; }
    }

}
