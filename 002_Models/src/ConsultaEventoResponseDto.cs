using System.Collections.Generic;

namespace Models
{
    /// <summary>
    /// Gateway answer to a significant event query.
    /// </summary>
    public class ConsultaEventoResponseDto
    {
        public int codigoRecepcionEventoSignificativo { get; set; }
        public List<ConsultaEventoListaCodigosDto> listaCodigos { get; set; }
        public List<MensajesListDto> mensajesList { get; set; }
        public bool transaccion { get; set; }
    }
}
