using System.Collections.Generic;

namespace Models
{
    /// <summary>
    /// Gateway answer to a note verification.
    /// </summary>
    public class VerificaNotaCredDebResponseDto
    {
        public string codigoDescripcion { get; set; }
        public List<MensajeVerificaDto> mensajesList { get; set; }
        public bool transaccion { get; set; }
    }
}
