/*
 * Lookup result carrying the invoice's stored XML text beside its identifying fields and total.
 */
namespace Models
{
    /// <summary>
    /// Emitted invoice found for voiding or for a note.
    /// </summary>
    public class Sfe_FacturaEmitidaAnulacionDto
    {
        public string Cuf { get; set; }
        public int FacturaCabeceraId { get; set; }
        /// <summary>
        /// Both dates are strings, and nothing in this type parses them.
        /// </summary>
        public string Fecha { get; set; }
        public string FechaEmision { get; set; }
        /// <summary>
        /// A decimal, so the total keeps exact cents.
        /// </summary>
        public decimal MontoTotal { get; set; }
        public string NombreRazonSocial { get; set; }
        public string NumeroDocumento { get; set; }
        public int NumeroFactura { get; set; }
        public int SucursalId { get; set; }
        public string Xml { get; set; }
    }
}
