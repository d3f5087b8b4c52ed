using System.Collections.Generic;

namespace Models
{
    /// <summary>
    /// Gateway answer with the economic activities catalogue.
    /// </summary>
    public class ListaActividadesResponseDto
    {
        public List<CatalogoActividadDto> listaActividades { get; set; }
        public List<MensajesListDto> mensajesList { get; set; }
    }
}
