/*
 * Flat row for the invoice report, with the same properties as ListaFacturasTipoPagoDto plus Url.
 */
namespace Models
{
    /// <summary>
    /// Invoice row of the invoice report.
    /// </summary>
    public class ListaFacturaReporteDto
    {
        /// <summary>
        /// The date is a string, so it reaches the report already formatted.
        /// </summary>
        public string FechaEmision { get; set; }
        public string Cuf { get; set; }
        public int NumeroFactura { get; set; }
        public string Cliente { get; set; }
        public string NombreRazonSocial { get; set; }
        public string NumeroDocumento { get; set; }
        public decimal MontoTotal { get; set; }
        public string TipoEmision { get; set; }
        /// <summary>
        /// This and Anulada are strings rather than bools, so their text is carried as it comes.
        /// </summary>
        public string EnviadoSiat { get; set; }
        public string Anulada { get; set; }
        public string NombreSucursal { get; set; }
        public int CodigoMetodoPago { get; set; }
        public int SucursalId { get; set; }
        public int FacturaCabeceraId { get; set; }
        public string Url { get; set; }
    }
}
