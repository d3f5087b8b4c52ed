using System.Collections.Generic;

namespace Models
{
    /// <summary>
    /// Invoice saved in the main API: header, lines and emitted invoice.
    /// </summary>
    public class FacturaStandardDto
    {
        public Sfe_FacturaCabeceraDto FacturaStandardCabeceraDto { get; set; }
        public List<Sfe_FacturaDetalleDto> FacturaStandardDetalleDto { get; set; }
        public Sfe_FacturaEmitidaDto Sfe_FacturaEmitidaDto { get; set; }
    }
}
