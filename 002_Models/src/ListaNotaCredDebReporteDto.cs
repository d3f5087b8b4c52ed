/*
 * Report row for a NotaCredDeb entry, carrying both the returned total and the original total,
 * plus the number of the invoice it refers to.
 */
namespace Models
{
    public class ListaNotaCredDebReporteDto
    {
        public string FechaEmision { get; set; }
        public int NumeroNotaCreditoDebito { get; set; }
        public string NumeroDocumento { get; set; }
        public string NombreRazonSocial { get; set; }
        public decimal MontoTotalDevuelto { get; set; }
        public decimal MontoTotalOriginal { get; set; }
        public int NumeroFactura { get; set; }
        public int SucursalId { get; set; }
        public int FacturaCabeceraId { get; set; }
        public string Cuf { get; set; }
        public int CodigoSucursal { get; set; }
        /// <summary>
        /// Anulada and EnviadoSIN are the same string status columns used by
        /// ListaFacturaOfflineReporteDto.
        /// </summary>
        public string Anulada { get; set; }
        public string EnviadoSIN { get; set; }
    }
}
