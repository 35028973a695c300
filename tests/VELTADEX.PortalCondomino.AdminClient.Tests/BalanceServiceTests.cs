/*
 * Uses the office seed of TestDb.CreateOffice to check detailed debt and balance lookups. Debt
 * lines are expected only for notices still owing and credits not fully used, each joined to its
 * holder, commonhold, zone and unit.
 */
using Microsoft.Extensions.Logging.Abstractions;
using VELTADEX.PortalCondomino.AdminClient.Models;
using VELTADEX.PortalCondomino.AdminClient.Services;
using VELTADEX.PortalCondomino.Entities.FinantialRecords;

namespace VELTADEX.PortalCondomino.AdminClient.Tests
{
    public class BalanceServiceTests
    {
        [Fact]
        public void DetailedDebtHoldsOpenNoticesAndUnusedCredits()
        {
            using var context = TestDb.CreateOffice();
            // Reference is 100 plus the id, and every notice has Value 50 while InDebt varies.
            Notice Notice(int id, string commonholdId, string unitId, int holderId, decimal inDebt) => new Notice
            {
                Id = id, CommonholdId = commonholdId, HolderId = holderId, UnitId = unitId, Reference = 100 + id,
                Description = "Quota " + id, InDebt = inDebt, Value = 50m, PaymentLimit = new DateTime(2026, 2, 8), CreatedOn = new DateTime(2026, 1, 1)
            };
            // Credits use reference 200 plus the id and all sit on Ana's unit a2 in A.
            Credit Credit(int id, decimal unused) => new Credit
            {
                Id = id, CommonholdId = "A", HolderId = 1, UnitId = "a2", Reference = 200 + id,
                Description = "Credito " + id, Unused = unused, Value = 30m, PaymentLimit = new DateTime(2026, 3, 1), CreatedOn = new DateTime(2026, 1, 5)
            };
            // Notice 2 owes nothing and notice 3 belongs to B, so only notice 1 should appear for
            // A. Credit 2, with nothing unused, should also be dropped.
            context.Notices.AddRange(Notice(1, "A", "a1", 1, 20m), Notice(2, "A", "a1", 1, 0m), Notice(3, "B", "b1", 2, 50m));
            context.Credits.AddRange(Credit(1, 12m), Credit(2, 0m));
            context.SaveChanges();
            var service = new BalanceService(NullLogger<BalanceService>.Instance, context);

            // Sorting by Type puts Notice, the first enum member, ahead of Credit.
            var debt = service.GetDetailedDebt("A").OrderBy(x => x.Type).ToList();

            // Value is expected to be the open amount (InDebt 20, Unused 12), not the document
            // value of 50 or 30.
            Assert.Equal(new[] { (RecordType.Notice, 101, 20m), (RecordType.Credit, 201, 12m) }, debt.Select(x => (x.Type, x.DocumentReference, x.Value)));
            Assert.All(debt, x => Assert.Equal(("Ana", "Edificio A", "Norte"), (x.Holder.Name, x.Commonhold.Name, x.Zone.Name)));
            Assert.Equal(new[] { "Fraccao a1", "Fraccao a2" }, debt.Select(x => x.Unit.Name));
            // A whitespace-only id gives null rather than an empty list.
            Assert.Null(service.GetDetailedDebt(" "));
        }

        [Fact]
        public void BalanceIsNullForABlankIdAndWhenTheProcedureFails()
        {
            using var context = TestDb.Create();
            var service = new BalanceService(NullLogger<BalanceService>.Instance, context);

            Assert.Null(service.GetBalance("", 1));
            // Even a non-blank id on an empty database is expected to give null.
            Assert.Null(service.GetBalance("A", 1));
        }
    }
}
