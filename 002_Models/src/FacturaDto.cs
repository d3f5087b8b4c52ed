using System.Collections.Generic;

namespace Models
{
    /// <summary>
    /// Invoice sent to the gateway: header and lines.
    /// </summary>
    public class FacturaDto
    {
        public FacturaStandardCabeceraDto cabecera { get; set; }
        public List<FacturaStandardDetalleDto> detalle { get; set; }
    }
}
