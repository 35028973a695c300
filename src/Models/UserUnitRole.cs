/*
 * Gives a user a role, stored as a short code, on a unit of a commonhold over an optional start
 * and end period.
 */
using System;

namespace VELTADEX.PortalCondomino.AdminClient.Models
{
    public class UserUnitRole
    {
        public int UserId { get; set; }
        public string UnitId { get; set; }
        public string CommonholdId { get; set; }
        public short Role { get; set; }
        public DateTime? Start { get; set; }
        public DateTime? End { get; set; }
    }
}
