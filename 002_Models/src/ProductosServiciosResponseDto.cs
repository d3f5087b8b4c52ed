using System.Collections.Generic;

namespace Models
{
    /// <summary>
    /// Gateway answer with the products and services catalogue.
    /// </summary>
    public class ProductosServiciosResponseDto
    {
        public List<CatalogoProductoServicioDto> listaCodigos { get; set; }
        public List<MensajesListDto> mensajesList { get; set; }
    }
}
