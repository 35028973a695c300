/*
 * One current-account line as built by BalanceService.GetBalance: document texts, date,
 * description and unit, with the line's Value beside the Balance the procedure reports.
 */
using VELTADEX.PortalCondomino.AdminClient.Models;

namespace VELTADEX.PortalCondomino.AdminClient.ViewModels
{
    public class BalanceViewModel
    {
        public UnitKey Unit { get; set; }
        public string Document { get; set; }
        public string RelatedDocument { get; set; }
        public DateTime Date { get; set; }
        public string Description { get; set; }
        public decimal Value { get; set; }
        public decimal Balance { get; set; }
    }
}
