/*
 * Row shape for balance data that EF Core maps without a primary key.
 */
using Microsoft.EntityFrameworkCore;
using System;

namespace VELTADEX.PortalCondomino.AdminClient.Models
{
    /// <summary>
    /// Keyless makes EF Core treat this as a keyless entity type: its rows can be queried but are
    /// never tracked, so they cannot be saved; ID is a plain column, not a key.
    /// </summary>
    [Keyless]
    public class Balance
    {
        public int ID { get; set; }
        public string CodFraccao { get; set; }
        public string Nome { get; set; }
        public decimal Valor { get; set; }
        public string TipoDocumento { get; set; }
        /// <summary>
        /// CodigoDocumento may be null, while CodigoDocumentoRelacao may not.
        /// </summary>
        public int? CodigoDocumento { get; set; }
        public string TipoDocumentoRelacao { get; set; }
        public int CodigoDocumentoRelacao { get; set; }
        public DateTime? DataDocumento { get; set; }
        public string Descricao { get; set; }
        public decimal Saldo { get; set; }
    }
}
