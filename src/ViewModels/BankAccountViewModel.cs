/*
 * Main bank account of a commonhold; GetMainBankAccount builds IBAN by prefixing the stored
 * account.
 */
namespace VELTADEX.PortalCondomino.AdminClient.ViewModels
{
    public class BankAccountViewModel
    {
        public int     Id       { get; set; }
        public string  IBAN     { get; set; }
        public string  BankName { get; set; }
    }
}
