/*
 * Checks receipt lookups for one holder in one commonhold, with optional date bounds, and the
 * lines that belong to a single receipt.
 */
using Microsoft.Extensions.Logging.Abstractions;
using VELTADEX.PortalCondomino.AdminClient.Models;
using VELTADEX.PortalCondomino.AdminClient.Services;

namespace VELTADEX.PortalCondomino.AdminClient.Tests
{
    public class ReceiptServiceTests
    {
        /// <summary>
        /// Every receipt has type 'R', value 10 and a reference equal to its id.
        /// </summary>
        private static Receipt Receipt(int id, string commonholdId, int holderId, DateTime createdOn) => new Receipt
        {
            Id = id, CommonholdId = commonholdId, HolderId = holderId, Reference = id, Type = 'R',
            BankAccount = "", Bank = "", Description = "Recibo " + id, Value = 10m, CreatedOn = createdOn
        };

        [Fact]
        public void ReceiptsOfTheHolderInTheRange()
        {
            using var context = TestDb.Create();
            context.Receipts.AddRange(
                Receipt(1, "A", 1, new DateTime(2026, 1, 10)),
                Receipt(2, "A", 1, new DateTime(2026, 2, 10)),
                Receipt(3, "A", 1, new DateTime(2026, 3, 10)),
                Receipt(4, "A", 2, new DateTime(2026, 2, 10)),
                Receipt(5, "B", 1, new DateTime(2026, 2, 10)));
            context.SaveChanges();
            var service = new ReceiptService(NullLogger<ReceiptService>.Instance, context);

            // Receipt 4 belongs to another holder and receipt 5 to another commonhold, so only
            // receipt 2 falls in February.
            Assert.Equal(new[] { 2 }, service.GetReceipts("A", 1, new DateTime(2026, 2, 1), new DateTime(2026, 2, 28)).Select(x => x.Id));
            // A null start removes the lower bound. Receipt 2, created at midnight on the end
            // date, is included.
            Assert.Equal(new[] { 1, 2 }, service.GetReceipts("A", 1, null, new DateTime(2026, 2, 10)).Select(x => x.Id).OrderBy(x => x));
            Assert.Equal(new[] { 1, 2, 3 }, service.GetReceipts("A", 1, null, null).Select(x => x.Id).OrderBy(x => x));
            // A blank commonhold id gives an empty list.
            Assert.Empty(service.GetReceipts("", 1, null, null));
        }

        [Fact]
        public void DetailsAreTheLinesOfThatReceipt()
        {
            using var context = TestDb.Create();
            context.Receipts.AddRange(Receipt(1, "A", 1, DateTime.Today), Receipt(2, "A", 1, DateTime.Today));
            // Document 7 appears on both receipts, but only receipt 1's lines, worth 4 and 6, are
            // expected.
            context.ReceiptDetails.AddRange(
                new ReceiptDetail { ReceiptId = 1, DocumentId = 7, Value = 4m, Type = 'A' },
                new ReceiptDetail { ReceiptId = 1, DocumentId = 8, Value = 6m, Type = 'A' },
                new ReceiptDetail { ReceiptId = 2, DocumentId = 7, Value = 9m, Type = 'A' });
            context.SaveChanges();

            var lines = new ReceiptService(NullLogger<ReceiptService>.Instance, context).GetReceiptDetails(1);

            Assert.Equal(new[] { (7, 4m), (8, 6m) }, lines.Select(x => (x.DocumentId, x.Value)).OrderBy(x => x));
        }
    }
}
