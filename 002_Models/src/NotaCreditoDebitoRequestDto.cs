namespace Models
{
    /// <summary>
    /// Gateway request to generate the XML of a note or to send it for reception.
    /// </summary>
    public class NotaCreditoDebitoRequestDto
    {
        public string codigoControl { get; set; }
        public int codigoEmision { get; set; }
        public int codigoPuntoVenta { get; set; }
        public int codigoSucursal { get; set; }
        public string cufd { get; set; }
        public string cuis { get; set; }
        public string fechaEnvio { get; set; }
        public NotaCredDebDto notaCreditoDebito { get; set; }
    }
}
