using System.Collections.Generic;

namespace Models
{
    /// <summary>
    /// Gateway answer to a note void request.
    /// </summary>
    public class AnulaNotaCredDebResponseDto
    {
        public string codigoRecepcion { get; set; }
        public List<MensajesListDto> mensajesList { get; set; }
        public bool transaccion { get; set; }
    }
}
