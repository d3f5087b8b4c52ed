/*
 * Flat invoice header holding parties, codes, amounts and state flags, with its dates kept as
 * strings and one optional card number.
 */
namespace Models
{
    /// <summary>
    /// Invoice header as stored by the main API.
    /// </summary>
    public class Sfe_FacturaCabeceraDto
    {
        /// <summary>
        /// anulado and validadoSin default to false on a new instance.
        /// </summary>
        public bool anulado { get; set; }
        public string cafc { get; set; }
        public string codigoCliente { get; set; }
        public int codigoDocumentoSector { get; set; }
        public int codigoExcepcion { get; set; }
        public int codigoMetodoPago { get; set; }
        public int codigoMoneda { get; set; }
        public int codigoPuntoVenta { get; set; }
        public int codigoSucursal { get; set; }
        public int codigoTipoDocumentoIdentidad { get; set; }
        public string complemento { get; set; }
        public string cuf { get; set; }
        public string cufd { get; set; }
        public decimal descuentoAdicional { get; set; }
        public string direccion { get; set; }
        /// <summary>
        /// Shared by name and type with Sfe_FacturaDetalleDto, together with sucursalId.
        /// </summary>
        public int facturaCabeceraId { get; set; }
        /// <summary>
        /// fecha and fechaEmision are plain strings, not DateTime, so nothing here parses or checks
        /// their format.
        /// </summary>
        public string fecha { get; set; }
        public string fechaEmision { get; set; }
        public string leyenda { get; set; }
        public decimal montoGiftCard { get; set; }
        public decimal montoTotal { get; set; }
        public decimal montoTotalMoneda { get; set; }
        public decimal montoTotalSujetoIva { get; set; }
        public string municipio { get; set; }
        /// <summary>
        /// A long, so NIT values above the int limit of 2,147,483,647 still fit.
        /// </summary>
        public long nitEmisor { get; set; }
        public string nombreRazonSocial { get; set; }
        public int nroHabilitacionCajero { get; set; }
        public string numeroDocumento { get; set; }
        public int numeroFactura { get; set; }
        /// <summary>
        /// Nullable: null means no card number, which a plain long could only show as 0.
        /// </summary>
        public long? numeroTarjeta { get; set; }
        public string razonSocialEmisor { get; set; }
        public int sucursalId { get; set; }
        public string telefono { get; set; }
        public decimal tipoCambio { get; set; }
        public string usuario { get; set; }
        public bool validadoSin { get; set; }
    }
}
