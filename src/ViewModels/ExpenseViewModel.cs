/*
 * One expense for display: an Id and a separate DisplayCode, its name, document reference,
 * category and supplier as text, and its amount and creation date. PaymentDate is nullable, so it
 * can be absent.
 */
namespace VELTADEX.PortalCondomino.AdminClient.ViewModels
{
    public class ExpenseViewModel
    {
        public int      Id                  { get; set; }
        public int      DisplayCode         { get; set; }
        public string   Name                { get; set; }
        public string   DocumentReference   { get; set; }
        public string   Category            { get; set; }
        public string   Supplier            { get; set; }
        public decimal  Value               { get; set; }
        public DateTime?  PaymentDate       { get; set; }
        public DateTime CreationDate        { get; set; }
    }
}
