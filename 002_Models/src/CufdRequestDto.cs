namespace Models
{
    /// <summary>
    /// Gateway request for a new CUFD code.
    /// </summary>
    public class CufdRequestDto
    {
        public int codigoPuntoVenta { get; set; }
        public int codigoSucursal { get; set; }
        public string cuis { get; set; }
    }
}
