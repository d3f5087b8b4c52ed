namespace Models
{
    /// <summary>
    /// Point of sale, branch and CUIS sent with every catalogue request.
    /// </summary>
    public class ListaRequestDto
    {
        public int codigoPuntoVenta { get; set; }
        public int codigoSucursal { get; set; }
        public string cuis { get; set; }
    }
}
