using System.Collections.Generic;

namespace Models
{
    /// <summary>
    /// Gateway answer to a significant event registration.
    /// </summary>
    public class RegistroEventoResponseDto
    {
        public int codigoRecepcionEventoSignificativo { get; set; }
        public List<MensajesListDto> mensajesList { get; set; }
        public bool transaccion { get; set; }
    }
}
