namespace Models
{
    /// <summary>
    /// Tax authority system registration: system id, system code and company NIT.
    /// </summary>
    public class SistemasImpuestosInternosDto
    {
        public string CodigoSistema { get; set; }
        public long NitEmpresa { get; set; }
        public byte SistemaId { get; set; }
    }
}
