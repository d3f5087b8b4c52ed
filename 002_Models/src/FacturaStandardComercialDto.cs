using System.Collections.Generic;

namespace Models
{
    /// <summary>
    /// Invoice saved in the main API together with the sale it comes from.
    /// </summary>
    public class FacturaStandardComercialDto
    {
        public Sfe_FacturaCabeceraDto FacturaStandardCabeceraDto { get; set; }
        public List<Sfe_FacturaDetalleDto> FacturaStandardDetalleDto { get; set; }
        public Sfe_FacturaEmitidaDto Sfe_FacturaEmitidaDto { get; set; }
        public VentaCabeceraDto VentaCabecera { get; set; }
        public VentaConsorcioSytatiaDto VentaConsorcioSytatiaDto { get; set; }
        public List<VentaDetalleDto> VentaDetalle { get; set; }
        public VentasSustanciasDto VentasSustanciasDto { get; set; }
    }
}
