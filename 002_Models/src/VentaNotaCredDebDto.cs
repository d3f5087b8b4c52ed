/*
 * Groups a NotaCredDeb header, its detail lines and a Sfe_NotaCredDebEmitidaDtos object.
 */
using System.Collections.Generic;

namespace Models
{
    public class VentaNotaCredDebDto
    {
        public NotasCredDebCabeceraDto NotaCabecera { get; set; }
        public List<NotasCredDebDetalleDto> NotaDetalle { get; set; }
        public Sfe_NotaCredDebEmitidaDtos Sfe_NotaCredDebEmitida { get; set; }
    }
}
