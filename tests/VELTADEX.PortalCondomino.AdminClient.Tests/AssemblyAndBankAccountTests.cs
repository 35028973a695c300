/*
 * Checks two lookups over an in-memory context. The first is the end date of a commonhold's latest
 * approved exercise. The second is a commonhold's main bank account, found only when exactly one
 * link is marked main.
 */
using Microsoft.Extensions.Logging.Abstractions;
using VELTADEX.PortalCondomino.AdminClient.Models;
using VELTADEX.PortalCondomino.AdminClient.Services;

namespace VELTADEX.PortalCondomino.AdminClient.Tests
{
    public class AssemblyAndBankAccountTests
    {
        [Fact]
        public async Task LastApprovalIsTheLatestApprovedExerciseEnd()
        {
            using var context = TestDb.Create();
            // Builds a calendar-year exercise running from 1 January to 31 December of the given
            // year.
            Assembly Exercise(string commonholdId, int year, bool approval) => new Assembly
            {
                CommonholdId = commonholdId, ExerciseStart = new DateTime(year, 1, 1), ExerciseEnd = new DateTime(year, 12, 31), Approval = approval
            };
            // Commonhold A has approved 2024 and 2025 and an unapproved 2026. B has only an
            // approved exercise. C has none approved.
            context.Assemblies.AddRange(Exercise("A", 2024, true), Exercise("A", 2025, true), Exercise("A", 2026, false), Exercise("B", 2027, true), Exercise("C", 2025, false));
            context.SaveChanges();
            var service = new AssemblyService(NullLogger<AssemblyService>.Instance, context);

            // 2026 is newer but unapproved, so 2025-12-31 is expected. C and a blank id both give
            // DateTime.MinValue, not null or an exception.
            Assert.Equal(new DateTime(2025, 12, 31), await service.GetLastApprovalDateAsync("A"));
            Assert.Equal(DateTime.MinValue, await service.GetLastApprovalDateAsync("C"));
            Assert.Equal(DateTime.MinValue, await service.GetLastApprovalDateAsync(""));
        }

        [Fact]
        public void MainBankAccountOnlyWhenExactlyOne()
        {
            using var context = TestDb.Create();
            BankAccount Account(int id, string nib) => new BankAccount { Id = id, Account = nib, Description = "", BankName = "Banco " + id, OwnerType = "" };
            // Only account 1 carries a full 21-digit number, the one whose IBAN is checked.
            context.BankAccounts.AddRange(Account(1, "000700001234567890123"), Account(2, "0033"), Account(3, "0035"), Account(4, "0036"));
            // A has one main link and one other, B has only a non-main link, and C has two main
            // links.
            context.CommonholdBankAccounts.AddRange(
                new CommonholdBankAccount { BankAccountId = 1, CommonholdId = "A", IsMainAccount = true },
                new CommonholdBankAccount { BankAccountId = 2, CommonholdId = "A", IsMainAccount = false },
                new CommonholdBankAccount { BankAccountId = 2, CommonholdId = "B", IsMainAccount = false },
                new CommonholdBankAccount { BankAccountId = 3, CommonholdId = "C", IsMainAccount = true },
                new CommonholdBankAccount { BankAccountId = 4, CommonholdId = "C", IsMainAccount = true });
            context.SaveChanges();
            var service = new BankAccountService(NullLogger<BankAccountService>.Instance, context);

            var account = service.GetMainBankAccount("A");

            // The IBAN is expected as "PT50" followed by the stored number: 000700001234567890123
            // becomes PT50000700001234567890123.
            Assert.Equal((1, "PT50000700001234567890123", "Banco 1"), (account.Id, account.IBAN, account.BankName));
            Assert.Null(service.GetMainBankAccount("B"));
            // Both B, with no main account, and C, with two main accounts, give null.
            Assert.Null(service.GetMainBankAccount("C"));
        }
    }
}
