// SQLite stands in here for the office SQL Server database: the tables come from VELTADEXContext's own mapping.
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using VELTADEX.PortalCondomino.AdminClient.Models;
using VELTADEX.PortalCondomino.AdminClient.Repositories;
using Status = VELTADEX.PortalCondomino.AdminClient.Models.Commonhold.CommonholdStatus;

namespace VELTADEX.PortalCondomino.AdminClient.Tests
{
    public static class TestDb
    {
        public static VELTADEXContext Create()
        {
            var connection = new SqliteConnection("DataSource=:memory:");
            connection.Open();
            var context = new VELTADEXContext(new DbContextOptionsBuilder<VELTADEXContext>().UseSqlite(connection).Options);
            context.Database.EnsureCreated();
            return context;
        }

        public static Holder Holder(int id, string name, string vat = "", string spouseVat = "") => new Holder
        {
            Id = id, Name = name, Address = "", BillingAddress = "", Email = "", PhoneNumber = "", VATNumber = vat,
            IdNumber = "", SpouseName = "", SpouseVATNumber = spouseVat, SpouseEmail = "", SpareEmail = ""
        };

        /// <summary>
        /// Commonholds A and B (active) and C (inactive); zone 1 in A; holders 1 (Ana) and 2 (Bruno);
        /// Ana owns a1 and a2 in A and c1 in C, and rents b1 in B, which Bruno owns.
        /// </summary>
        public static VELTADEXContext CreateOffice()
        {
            var context = Create();
            context.Commonholds.AddRange(Commonhold("A", Status.Active), Commonhold("B", Status.Active), Commonhold("C", Status.Inactive));
            context.Holders.AddRange(Holder(1, "Ana"), Holder(2, "Bruno"));
            context.Zones.Add(new Zone { Id = 1, Name = "Norte", CommonholdId = "A" });
            context.Units.AddRange(Unit("a1", "A", 1, 1), Unit("a2", "A", 1, 1), Unit("b1", "B", 2, 1), Unit("c1", "C", 1, 1));
            context.SaveChanges();
            context.ChangeTracker.Clear();
            return context;
        }

        private static Commonhold Commonhold(string id, Status status) =>
            new Commonhold { Id = id, Name = "Edificio " + id, Address = "", VATNumber = "", Status = status };

        private static Unit Unit(string id, string commonholdId, int landlordId, int tenantId) =>
            new Unit { Id = id, Name = "Fraccao " + id, CommonholdId = commonholdId, LandlordId = landlordId, TenantId = tenantId, ZoneId = 1 };
    }
}
