/*
 * One offline invoice row with its raw xml, the Cufd, Cafc and Cuf codes, a total and ids.
 */
namespace Models
{
    public class ListaFacturaOfflineDto
    {
        public string FechaEmision { get; set; }
        public int NumeroFactura { get; set; }
        public string NumeroDocumento { get; set; }
        public string NombreRazonSocial { get; set; }
        public decimal MontoTotal { get; set; }
        /// <summary>
        /// SucursalId and CodigoSucursal are separate ints, and this type does not tie one to the
        /// other.
        /// </summary>
        public int SucursalId { get; set; }
        public int FacturaCabeceraId { get; set; }
        public string xml { get; set; }
        public string Cufd { get; set; }
        public string Cafc { get; set; }
        public string Cuf { get; set; }
        public int CodigoSucursal { get; set; }
    }
}
