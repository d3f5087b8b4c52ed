/*
 * Lookup result with the note's stored XML and both its original and returned totals.
 */
namespace Models
{
    /// <summary>
    /// Emitted credit or debit note found for voiding or verification.
    /// </summary>
    public class Sfe_NotaCredDebEmitidaAnulacionDto
    {
        public string Cuf { get; set; }
        /// <summary>
        /// Dates are kept as strings.
        /// </summary>
        public string Fecha { get; set; }
        public string FechaEmision { get; set; }
        /// <summary>
        /// Two separate decimals; nothing here checks that the returned amount stays within the
        /// original.
        /// </summary>
        public decimal MontoTotalDevuelto { get; set; }
        public decimal MontoTotalOriginal { get; set; }
        public string NombreRazonSocial { get; set; }
        public int NotaCabeceraId { get; set; }
        public string NumeroDocumento { get; set; }
        public int NumeroNotaCreditoDebito { get; set; }
        public int SucursalId { get; set; }
        public string Xml { get; set; }
    }
}
