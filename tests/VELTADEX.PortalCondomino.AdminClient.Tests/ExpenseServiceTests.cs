/*
 * Checks that a commonhold's expenses come back only within the date range, carrying their
 * category and supplier names.
 */
using Microsoft.Extensions.Logging.Abstractions;
using VELTADEX.PortalCondomino.AdminClient.Models;
using VELTADEX.PortalCondomino.AdminClient.Services;

namespace VELTADEX.PortalCondomino.AdminClient.Tests
{
    public class ExpenseServiceTests
    {
        [Fact]
        public async Task ReturnsTheCommonholdsExpensesDatedInTheRange()
        {
            using var context = TestDb.Create();
            context.FinantialMovementCategories.Add(new FinantialMovementCategory { Id = 1, Name = "Limpeza" });
            context.Suppliers.Add(new Supplier { Id = 1, Name = "Limpa Tudo" });
            Expense Expense(int id, string commonholdId, DateTime date) => new Expense
            {
                Id = id, CommonholdId = commonholdId, DisplayCode = id, Description = "Despesa " + id, DocumentReference = "F" + id,
                Value = 10m * id, CreationDate = date, CategoryId = 1, SupplierId = 1
            };
            // Expense 2 at 18:00 on the end date is expected, so the whole last day counts.
            // Expense 3 at midnight on 1 February is expected outside, and expense 4 belongs to B.
            context.Expenses.AddRange(
                Expense(1, "A", new DateTime(2026, 1, 1, 9, 0, 0)),
                Expense(2, "A", new DateTime(2026, 1, 31, 18, 0, 0)),
                Expense(3, "A", new DateTime(2026, 2, 1, 0, 0, 0)),
                Expense(4, "B", new DateTime(2026, 1, 15)));
            context.SaveChanges();

            var expenses = await new ExpenseService(NullLogger<ExpenseService>.Instance, context)
                .GetByCommonholdIdAsync("A", new DateTime(2026, 1, 1), new DateTime(2026, 1, 31));

            Assert.Equal(new[] { 1, 2 }, expenses.Select(x => x.Id).OrderBy(x => x));
            Assert.All(expenses, x => Assert.Equal(("Limpeza", "Limpa Tudo"), (x.Category, x.Supplier)));
            // Name is expected from Description, and Value is 10 times the id, giving 20 for
            // expense 2.
            Assert.Equal(("Despesa 2", "F2", 20m), expenses.Where(x => x.Id == 2).Select(x => (x.Name, x.DocumentReference, x.Value)).Single());
        }
    }
}
