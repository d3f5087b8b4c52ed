using System.Collections.Generic;

namespace Models
{
    /// <summary>
    /// Gateway answer with a code and description catalogue.
    /// </summary>
    public class ListaDatosResponseDto
    {
        public List<ListaDatosDto> listaCodigos { get; set; }
        public List<MensajesListDto> mensajesList { get; set; }
    }
}
