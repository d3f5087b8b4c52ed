namespace Models
{
    /// <summary>
    /// Gateway request to void an invoice by its CUF.
    /// </summary>
    public class AnulaFacturaRequestDto
    {
        public int codigoPuntoVenta { get; set; }
        public int codigoSucursal { get; set; }
        public string cuf { get; set; }
        public string cufd { get; set; }
        public string cuis { get; set; }
    }
}
