namespace Models
{
    /// <summary>
    /// Gateway request for a CUIS code.
    /// </summary>
    public class CuisRequestDto
    {
        public int codigoPuntoVenta { get; set; }
        public int codigoSucursal { get; set; }
    }
}
