using System.Collections.Generic;

namespace Models
{
    /// <summary>
    /// JSON shape of datoAdicional when the authority rejects a document.
    /// </summary>
    public class DatoAdicionalErrorFacturaDto
    {
        public List<MensajesListDto> mensajesList { get; set; }
    }
}
