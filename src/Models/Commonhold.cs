/*
 * Commonhold entity holding its units and a status taken from a closed set of three values.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;
using VELTADEX.PortalCondomino.Entities;

namespace VELTADEX.PortalCondomino.AdminClient.Models
{
    public class Commonhold
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string Address { get; set; }
        public string VATNumber { get; set; }
        public CommonholdStatus Status { get; set; }
        public IEnumerable<Unit> Units { get; set; }

        /// <summary>
        /// The attribute makes System.Text.Json read and write this type through
        /// EnumerationConverter, using an int value type.
        /// </summary>
        [JsonConverter(typeof(EnumerationConverter<CommonholdStatus, int>))]
        public record CommonholdStatus : Enumeration<CommonholdStatus, int>
        {
            public static readonly CommonholdStatus InContruction = new CommonholdStatus(1, "Em Construção");
            public static readonly CommonholdStatus Active = new CommonholdStatus(2, "Ativo");
            public static readonly CommonholdStatus Inactive = new CommonholdStatus(3, "Inativo");

            /// <summary>
            /// Private, so code outside the record cannot create statuses with new; use the three
            /// static fields, each of which pairs an integer with a display name.
            /// </summary>
            private CommonholdStatus(int value, string name)
                : base(value, name)
            {
            }
        }
    }

}
