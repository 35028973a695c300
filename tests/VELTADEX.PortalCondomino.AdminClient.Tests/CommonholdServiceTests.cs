/*
 * Checks commonhold lookups against the TestDb office seed, and unit roles against rows seeded in
 * each test.
 */
using Microsoft.Extensions.Logging.Abstractions;
using VELTADEX.PortalCondomino.AdminClient.Models;
using VELTADEX.PortalCondomino.AdminClient.Services;
using VELTADEX.PortalCondomino.AdminClient.ViewModels;

namespace VELTADEX.PortalCondomino.AdminClient.Tests
{
    public class CommonholdServiceTests
    {
        [Fact]
        public void HolderFindsActiveCommonholdsOwnedAndRentedOnlyWhenAsked()
        {
            using var context = TestDb.CreateOffice();
            var service = new CommonholdService(NullLogger<CommonholdService>.Instance, context);

            // Ana owns a1 and a2 in A and c1 in C, but C is inactive, so only A is found. Asking
            // by tenant adds B through the rented b1.
            Assert.Equal(new[] { "A" }, service.FindCommonholdsByHolderId(1).Select(x => x.Id));
            Assert.Equal(new[] { "A", "B" }, service.FindCommonholdsByHolderId(1, searchByTenant: true).Select(x => x.Id).OrderBy(x => x));
            Assert.Equal("Edificio B", service.FindCommonholdsByHolderId(2).Single().Name);
            // An unknown holder gives an empty list, not null.
            Assert.Empty(service.FindCommonholdsByHolderId(0));
        }

        [Fact]
        public void GetCommonholdReadsStatusBackForActiveOnes()
        {
            using var context = TestDb.CreateOffice();
            var service = new CommonholdService(NullLogger<CommonholdService>.Instance, context);

            var commonhold = service.GetCommonhold("A");

            Assert.Equal("Edificio A", commonhold.Name);
            Assert.Same(Commonhold.CommonholdStatus.Active, commonhold.Status);
            // Inactive C and a blank id both give null.
            Assert.Null(service.GetCommonhold("C"));
            Assert.Null(service.GetCommonhold(""));
        }

        [Fact]
        public void UserRolesAreTheKnownOnesValidToday()
        {
            using var context = TestDb.Create();
            UserUnitRole Role(string unitId, short role, DateTime? start, DateTime? end) =>
                new UserUnitRole { UserId = 1, CommonholdId = "A", UnitId = unitId, Role = role, Start = start, End = end };
            // Only a1 is expected. It started yesterday and has no end. a2 has no dates but role
            // 4. a3 ended yesterday. a4 starts tomorrow.
            context.UserUnitRoles.AddRange(
                Role("a1", 1, DateTime.Today.AddDays(-1), null),
                Role("a2", 4, null, null),
                Role("a3", 2, DateTime.Today.AddYears(-1), DateTime.Today.AddDays(-1)),
                Role("a4", 16, DateTime.Today.AddDays(1), null));
            context.SaveChanges();

            var roles = new CommonholdService(NullLogger<CommonholdService>.Instance, context).FindUserRoles(1);

            // Role value 1 is expected back as UserUnitRoles.Holder.
            Assert.Equal(new[] { ("a1", UserUnitRoles.Holder) }, roles.Select(x => (x.UnitId, x.Role)));
        }
    }
}
