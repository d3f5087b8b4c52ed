/*
 * Wraps one Sfe_FacturaEmitidaDto as a sale.
 */
namespace Models
{
    public class VentaDto
    {
        public Sfe_FacturaEmitidaDto Sfe_FacturaEmitida { get; set; }
    }
}
