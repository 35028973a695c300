/*
 * Lightweight commonhold reference holding only an id and a name.
 */
namespace VELTADEX.PortalCondomino.AdminClient.Models
{
    public class CommonholdKey
    {
        public string Id { get; set; }
        public string Name { get; set; }

        /// <summary>
        /// Yields Name, which is null until set.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }
    }
}
