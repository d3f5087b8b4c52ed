using System.Collections.Generic;

namespace Models
{
    /// <summary>
    /// Gateway answer with the invoice legends catalogue.
    /// </summary>
    public class LeyendasResponseDto
    {
        public List<LeyendasSinDto> listaLeyendas { get; set; }
        public List<MensajesListDto> mensajesList { get; set; }
    }
}
