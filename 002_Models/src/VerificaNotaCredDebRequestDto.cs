namespace Models
{
    /// <summary>
    /// Gateway request to verify the state of a credit or debit note.
    /// </summary>
    public class VerificaNotaCredDebRequestDto
    {
        public int codigoAmbiente { get; set; }
        public int codigoDocumentoSector { get; set; }
        public int codigoEmision { get; set; }
        public int codigoModalidad { get; set; }
        public int codigoPuntoVenta { get; set; }
        public string codigoSistema { get; set; }
        public int codigoSucursal { get; set; }
        public string cuf { get; set; }
        public string cufd { get; set; }
        public string cuis { get; set; }
        public long nit { get; set; }
        public int tipoFacturaDocumento { get; set; }
    }
}
