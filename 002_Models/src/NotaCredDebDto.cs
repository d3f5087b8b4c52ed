using System.Collections.Generic;

namespace Models
{
    /// <summary>
    /// Credit or debit note sent to the gateway: header and lines.
    /// </summary>
    public class NotaCredDebDto
    {
        public NotaCreditoDebitoCabeceraDto cabecera { get; set; }
        public List<NotaCreditoDebitoDetalleDto> detalle { get; set; }
    }
}
