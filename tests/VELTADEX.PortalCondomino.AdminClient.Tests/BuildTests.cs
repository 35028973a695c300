/*
 * Checks the day-end helper, the numeric JSON form of CommonholdStatus, and the context helpers
 * that mark entities created, updated, modified and deleted.
 */
using System.Text.Json;
using Microsoft.EntityFrameworkCore;
using VELTADEX.PortalCondomino.AdminClient.Models;
using VELTADEX.PortalCondomino.Entities;

namespace VELTADEX.PortalCondomino.AdminClient.Tests
{
    public class BuildTests
    {
        [Fact]
        public void ToDayEndIsTheLastTickOfThatDay()
        {
            // 2026 is not a leap year, so the end of 28 February is one tick before 1 March. The
            // 09:30 time of day is dropped.
            Assert.Equal(new DateTime(2026, 3, 1).AddTicks(-1), new DateTime(2026, 2, 28, 9, 30, 0).ToDayEnd());
        }

        [Fact]
        public void CommonholdStatusTravelsInJsonAsItsNumber()
        {
            Assert.Equal("2", JsonSerializer.Serialize(Commonhold.CommonholdStatus.Active));
            // Assert.Same shows that reading "3" returns the existing static instance, not a copy.
            Assert.Same(Commonhold.CommonholdStatus.Inactive, JsonSerializer.Deserialize<Commonhold.CommonholdStatus>("3"));
        }

        [Fact]
        public async Task ContextWritesAreReadBack()
        {
            using var context = TestDb.Create();
            // AsNoTracking makes each check read the stored row instead of the tracked object.
            string NameInDb(int id) => context.Suppliers.AsNoTracking().SingleOrDefault(x => x.Id == id)?.Name;

            var supplier = new Supplier { Name = "Agua" };
            context.MarkAsCreated(supplier);
            context.SaveChanges();
            Assert.Equal("Agua", NameInDb(supplier.Id));

            context.UpdateProperties(supplier, new Supplier { Id = supplier.Id, Name = "Luz" });
            await context.SaveChangesAsync();
            Assert.Equal("Luz", NameInDb(supplier.Id));

            // The tracker still holds the first supplier with this key. Clearing it lets a fresh
            // instance with the same Id be attached.
            context.ChangeTracker.Clear();
            context.MarkAsModified(new Supplier { Id = supplier.Id, Name = "Gas" });
            context.SaveChanges();
            Assert.Equal("Gas", NameInDb(supplier.Id));

            context.ChangeTracker.Clear();
            // Only the key is set, which is all the delete needs.
            context.MarkAsDeleted(new Supplier { Id = supplier.Id });
            await context.SaveChangesAsync();
            Assert.Null(NameInDb(supplier.Id));
        }
    }
}
