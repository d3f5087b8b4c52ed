/*
 * One note line, tied to its header only through the notaCabeceraId and sucursalId values it
 * repeats.
 */
namespace Models
{
    /// <summary>
    /// Credit or debit note line as stored by the main API.
    /// </summary>
    public class Sfe_NotaCredDebDetalleDto
    {
        public string actividadEconomica { get; set; }
        public decimal cantidad { get; set; }
        /// <summary>
        /// Has no counterpart in the invoice line type.
        /// </summary>
        public int codigoDetalleTransaccion { get; set; }
        public string codigoProducto { get; set; }
        public int codigoProductoSin { get; set; }
        public string descripcion { get; set; }
        /// <summary>
        /// Nullable, so a missing discount stays null instead of 0.
        /// </summary>
        public decimal? montoDescuento { get; set; }
        public int notaCabeceraId { get; set; }
        public decimal precioUnitario { get; set; }
        public decimal subTotal { get; set; }
        public int sucursalId { get; set; }
        public int unidadMedida { get; set; }
    }
}
