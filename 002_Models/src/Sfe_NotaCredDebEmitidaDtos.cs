namespace Models
{
    /// <summary>
    /// Emitted credit or debit note with its XML and reception state.
    /// </summary>
    public class Sfe_NotaCredDebEmitidaDtos
    {
        public string CodigoRecepcion { get; set; }
        public string Cuf { get; set; }
        public bool EnviadoSin { get; set; }
        public bool FacturaPorContingencia { get; set; }
        public string Fecha { get; set; }
        public string FechaEmision { get; set; }
        public int NotaCabeceraId { get; set; }
        public int NumeroNotaCreditoDebito { get; set; }
        public int SucursalId { get; set; }
        public byte TipoEmision { get; set; }
        public string xml { get; set; }
    }
}
