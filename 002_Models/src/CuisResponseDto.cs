using System;
using System.Collections.Generic;

namespace Models
{
    /// <summary>
    /// Gateway answer with a CUIS code and its validity.
    /// </summary>
    public class CuisResponseDto
    {
        public string codigo { get; set; }
        public DateTime? fechaVigencia { get; set; }
        public List<MensajesListDto> mensajesList { get; set; }
        public bool transaccion { get; set; }
    }
}
