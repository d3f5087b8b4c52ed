namespace Models
{
    /// <summary>
    /// Gateway request to verify the state of an invoice.
    /// </summary>
    public class VerificaFacturaRequestDto
    {
        public int codigoEmision { get; set; }
        public int codigoPuntoVenta { get; set; }
        public int codigoSucursal { get; set; }
        public string cuf { get; set; }
        public string cufd { get; set; }
        public string cuis { get; set; }
        public long nit { get; set; }
        public int tipoFacturaDocumento { get; set; }
    }
}
