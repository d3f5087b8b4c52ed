namespace Models
{
    /// <summary>
    /// Gateway request to void a credit or debit note by its CUF.
    /// </summary>
    public class AnulaNotaCredDebRequestDto
    {
        public int codigoPuntoVenta { get; set; }
        public int codigoSucursal { get; set; }
        public string cuf { get; set; }
        public string cufd { get; set; }
        public string cuis { get; set; }
    }
}
