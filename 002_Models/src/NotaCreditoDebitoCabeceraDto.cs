/*
 * Holds the header fields of a gateway credit or debit note as settable properties, with no
 * validation.
 */
namespace Models
{
    /// <summary>
    /// Header of the credit or debit note sent to the gateway.
    /// </summary>
    public class NotaCreditoDebitoCabeceraDto
    {
        public string codigoCliente { get; set; }
        public int codigoExcepcion { get; set; }
        /// <summary>
        /// A byte, limiting the code to 0 through 255, while the invoice header uses an int.
        /// </summary>
        public byte codigoTipoDocumentoIdentidad { get; set; }
        public string complemento { get; set; }
        public string cuf { get; set; }
        public string direccion { get; set; }
        /// <summary>
        /// The invoice date travels as a preformatted string.
        /// </summary>
        public string fechaEmisionFactura { get; set; }
        public string leyenda { get; set; }
        /// <summary>
        /// These four amounts are decimals that default to 0; nothing here relates them to each
        /// other.
        /// </summary>
        public decimal montoDescuentoCreditoDebito { get; set; }
        public decimal montoEfectivoCreditoDebito { get; set; }
        public decimal montoTotalDevuelto { get; set; }
        public decimal montoTotalOriginal { get; set; }
        public string municipio { get; set; }
        public string nombreRazonSocial { get; set; }
        public string numeroAutorizacionCuf { get; set; }
        public string numeroDocumento { get; set; }
        public int numeroFactura { get; set; }
        public int numeroNotaCreditoDebito { get; set; }
        public string telefono { get; set; }
        public string usuario { get; set; }
    }
}
