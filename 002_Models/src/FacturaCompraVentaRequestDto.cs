namespace Models
{
    /// <summary>
    /// Gateway request to generate the XML of an invoice or to send it for reception.
    /// </summary>
    public class FacturaCompraVentaRequestDto
    {
        public string codigoControl { get; set; }
        public int codigoEmision { get; set; }
        public int codigoPuntoVenta { get; set; }
        public int codigoSucursal { get; set; }
        public string cufd { get; set; }
        public string cuis { get; set; }
        public FacturaDto factura { get; set; }
        public string fechaEnvio { get; set; }
    }
}
