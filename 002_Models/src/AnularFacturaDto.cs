/*
 * Bundles an emitted invoice with its sale detail lines for cancellation.
 */
using System.Collections.Generic;

namespace Models
{
    public class AnularFacturaDto
    {
        public Sfe_FacturaEmitidaDto FacturaEmitida { get; set; }
        public List<VentaDetalleDto> VentaDetalle { get; set; }
    }
}
