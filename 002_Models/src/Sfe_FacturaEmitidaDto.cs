/*
 * Pairs the invoice XML with its send flags; both bools default to false and CodigoRecepcion stays
 * null until set.
 */
namespace Models
{
    /// <summary>
    /// Emitted invoice with its XML and reception state.
    /// </summary>
    public class Sfe_FacturaEmitidaDto
    {
        public string CodigoRecepcion { get; set; }
        public string Cuf { get; set; }
        public bool EnviadoSin { get; set; }
        public int FacturaCabeceraId { get; set; }
        public bool FacturaPorContingencia { get; set; }
        public string Fecha { get; set; }
        public string FechaEmision { get; set; }
        public int NumeroFactura { get; set; }
        public int SucursalId { get; set; }
        /// <summary>
        /// A byte, so the emission type ranges from 0 to 255.
        /// </summary>
        public byte TipoEmision { get; set; }
        public string xml { get; set; }
    }
}
