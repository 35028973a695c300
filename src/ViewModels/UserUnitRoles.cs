namespace VELTADEX.PortalCondomino.AdminClient.ViewModels
{
    /// <summary>
    /// UserUnitRoles enumeration class.
    /// </summary>
    public enum UserUnitRoles
    {
        /// <summary>
        /// Owner role.
        /// </summary>
        Holder = 1,

        /// <summary>
        /// Tenant role.
        /// </summary>
        Tenant = 2,

        /// <summary>
        /// Attourney role.
        /// </summary>
        Attourney = 16,
    }
}
