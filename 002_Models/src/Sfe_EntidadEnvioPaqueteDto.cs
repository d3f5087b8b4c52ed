using System.Collections.Generic;

namespace Models
{
    /// <summary>
    /// Package of offline invoices: the package, its lines and the emitted invoices.
    /// </summary>
    public class Sfe_EntidadEnvioPaqueteDto
    {
        public List<Sfe_FacturaEmitidaDto> Sfe_FacturaEmitida { get; set; }
        public Sfe_FacturasEnvioPaqueteDto Sfe_FacturasEnvioPaquete { get; set; }
        public List<Sfe_FacturasEnvioPaqueteDetalleDto> Sfe_FacturasEnvioPaqueteDetalle { get; set; }
    }
}
