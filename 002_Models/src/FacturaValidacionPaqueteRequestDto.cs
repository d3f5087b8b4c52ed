namespace Models
{
    /// <summary>
    /// Gateway request to check the result of a package send.
    /// </summary>
    public class FacturaValidacionPaqueteRequestDto
    {
        public int codigoEmision { get; set; }
        public bool codigoPuntoVentaSpecified { get; set; }
        public string codigoRecepcion { get; set; }
        public string codigoSistema { get; set; }
        public int codigoSucursal { get; set; }
        public string cufd { get; set; }
        public string cuis { get; set; }
        public long nit { get; set; }
        public int tipoFacturaDocumento { get; set; }
    }
}
