using System;
using System.Collections.Generic;

namespace Models
{
    /// <summary>
    /// Gateway answer with the tax authority date and time.
    /// </summary>
    public class FechaHoraResponseDto
    {
        public DateTime? fechaHora { get; set; }
        public List<MensajesListDto> mensajesList { get; set; }
        public bool transaccion { get; set; }
    }
}
