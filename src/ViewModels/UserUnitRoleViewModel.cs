/*
 * One role a user holds, as produced by CommonholdService.FindUserRoles; both the commonhold and
 * unit ids may be null.
 */
namespace VELTADEX.PortalCondomino.AdminClient.ViewModels
{
    public class UserUnitRoleViewModel
    {
        public int UserId { get; set; }
        public string? UnitId { get; set; }
        public string? CommonholdId { get; set; }
        public UserUnitRoles Role { get; set; }
    }
}
