/*
 * Holds the header fields of a gateway invoice as settable properties, with no validation.
 */
namespace Models
{
    /// <summary>
    /// Header of the invoice sent to the gateway.
    /// </summary>
    public class FacturaStandardCabeceraDto
    {
        public string cafc { get; set; }
        public string codigoCliente { get; set; }
        public int codigoExcepcion { get; set; }
        public int codigoMetodoPago { get; set; }
        public int codigoMoneda { get; set; }
        public int codigoTipoDocumentoIdentidad { get; set; }
        public string complemento { get; set; }
        public string cuf { get; set; }
        /// <summary>
        /// Amounts use decimal and default to 0, so an unset discount, gift card amount or exchange
        /// rate goes out as zero.
        /// </summary>
        public decimal descuentoAdicional { get; set; }
        public string direccion { get; set; }
        public string leyenda { get; set; }
        public decimal montoGiftCard { get; set; }
        public string municipio { get; set; }
        public string nombreRazonSocial { get; set; }
        public string numeroDocumento { get; set; }
        public int numeroFactura { get; set; }
        /// <summary>
        /// Nullable, so an invoice without a card number can leave it null rather than 0.
        /// </summary>
        public long? numeroTarjeta { get; set; }
        public string telefono { get; set; }
        public decimal tipoCambio { get; set; }
        public string usuario { get; set; }
    }
}
