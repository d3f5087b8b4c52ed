/*
 * Flat row for the credit and debit notes report; unlike the invoice rows it has no Cliente or Url
 * and splits the total in two.
 */
namespace Models
{
    /// <summary>
    /// Credit or debit note row of the notes report.
    /// </summary>
    public class ListaNotaReporteDto
    {
        public string FechaEmision { get; set; }
        public string Cuf { get; set; }
        /// <summary>
        /// Holds the note number beside NumeroFactura.
        /// </summary>
        public int NumeroNotaCreditoDebito { get; set; }
        public int NumeroFactura { get; set; }
        public string NombreRazonSocial { get; set; }
        public string NumeroDocumento { get; set; }
        /// <summary>
        /// Two decimals replace MontoTotal; nothing here checks one against the other.
        /// </summary>
        public decimal MontoTotalOriginal { get; set; }
        public decimal MontoTotalDevuelto { get; set; }
        public string TipoEmision { get; set; }
        public string EnviadoSiat { get; set; }
        public string Anulada { get; set; }
        public string NombreSucursal { get; set; }
        public int CodigoMetodoPago { get; set; }
        public int SucursalId { get; set; }
        public int FacturaCabeceraId { get; set; }
    }
}
