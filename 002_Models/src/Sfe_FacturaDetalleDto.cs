/*
 * One invoice line, tied to its header only through the facturaCabeceraId and sucursalId values it
 * carries.
 */
namespace Models
{
    /// <summary>
    /// Invoice line as stored by the main API.
    /// </summary>
    public class Sfe_FacturaDetalleDto
    {
        public string actividadEconomica { get; set; }
        public decimal cantidad { get; set; }
        public string codigoProducto { get; set; }
        public int codigoProductoSin { get; set; }
        public string descripcion { get; set; }
        public int facturaCabeceraId { get; set; }
        /// <summary>
        /// Nullable, unlike the other amounts, so a line can have no discount at all rather than a
        /// zero one.
        /// </summary>
        public decimal? montoDescuento { get; set; }
        public string numeroImei { get; set; }
        public string numeroSerie { get; set; }
        public decimal precioUnitario { get; set; }
        public decimal subTotal { get; set; }
        public int sucursalId { get; set; }
        public int unidadMedida { get; set; }
    }
}
