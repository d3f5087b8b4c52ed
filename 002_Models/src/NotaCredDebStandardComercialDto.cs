using System.Collections.Generic;

namespace Models
{
    /// <summary>
    /// Credit or debit note saved in the main API together with its sale data.
    /// </summary>
    public class NotaCredDebStandardComercialDto
    {
        public NotasCredDebCabeceraDto NotasCredDebCabecera { get; set; }
        public List<NotasCredDebDetalleDto> NotasCredDebDetalle { get; set; }
        public Sfe_NotaCredDebCabeceraDto Sfe_NotaCredDebCabeceraDto { get; set; }
        public List<Sfe_NotaCredDebDetalleDto> Sfe_NotaCredDebDetalleDto { get; set; }
        public Sfe_NotaCredDebEmitidaDtos Sfe_NotaCredDebEmitidaDto { get; set; }
    }
}
