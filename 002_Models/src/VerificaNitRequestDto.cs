namespace Models
{
    /// <summary>
    /// Gateway request to verify a NIT.
    /// </summary>
    public class VerificaNitRequestDto
    {
        public int codigoSucursal { get; set; }
        public string cuis { get; set; }
        public long nitParaVerificacion { get; set; }
    }
}
