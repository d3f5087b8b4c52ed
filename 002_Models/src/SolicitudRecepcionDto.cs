/*
 * Reception fields for a package, from the count of invoices to the codes that identify the
 * sender.
 */
namespace Models
{
    /// <summary>
    /// Reception data of a package send.
    /// </summary>
    public class SolicitudRecepcionDto
    {
        public string cafc { get; set; }
        public int cantidadFacturas { get; set; }
        public int codigoEmision { get; set; }
        public int codigoEvento { get; set; }
        public int codigoPuntoVenta { get; set; }
        /// <summary>
        /// A separate flag, false until set, because codigoPuntoVenta alone reads 0 both when it is
        /// unset and when it is zero.
        /// </summary>
        public bool codigoPuntoVentaSpecified { get; set; }
        public string codigoSistema { get; set; }
        public int codigoSucursal { get; set; }
        public string cufd { get; set; }
        public string cuis { get; set; }
        public string fechaEnvio { get; set; }
        public long nit { get; set; }
        public int tipoFacturaDocumento { get; set; }
    }
}
