using System.Collections.Generic;

namespace Models
{
    /// <summary>
    /// Gateway request to send a package of offline or contingency invoices.
    /// </summary>
    public class EnvioPaqueteRequestDto
    {
        public List<string> listaFacturas { get; set; }
        public SolicitudRecepcionDto solicitudRecepcion { get; set; }
    }
}
