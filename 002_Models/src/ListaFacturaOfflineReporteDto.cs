/*
 * Report view of an offline invoice: the row of ListaFacturaOfflineDto without xml and Cufd, plus
 * Anulada and EnviadoSIN.
 */
namespace Models
{
    public class ListaFacturaOfflineReporteDto
    {
        public string FechaEmision { get; set; }
        public int NumeroFactura { get; set; }
        public string NumeroDocumento { get; set; }
        public string NombreRazonSocial { get; set; }
        public decimal MontoTotal { get; set; }
        public int SucursalId { get; set; }
        public int FacturaCabeceraId { get; set; }
        public string Cuf { get; set; }
        public string Cafc { get; set; }
        public int CodigoSucursal { get; set; }
        /// <summary>
        /// Anulada and EnviadoSIN are text, not bool, so they hold whatever text fills them.
        /// </summary>
        public string Anulada { get; set; }
        public string EnviadoSIN { get; set; }
    }
}
