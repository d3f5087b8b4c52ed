using System.Collections.Generic;

namespace Models
{
    /// <summary>
    /// Void request carrying the emitted note and its sale lines.
    /// </summary>
    public class AnularNotaCredDebDto
    {
        public List<NotasCredDebDetalleDto> NotasCredDebDetalle { get; set; }
        public Sfe_NotaCredDebEmitidaDtos Sfe_NotaCredDebEmitida { get; set; }
    }
}
