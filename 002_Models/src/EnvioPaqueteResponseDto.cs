using System.Collections.Generic;

namespace Models
{
    /// <summary>
    /// Gateway answer to a package send or package validation.
    /// </summary>
    public class EnvioPaqueteResponseDto
    {
        public string codigoDescripcion { get; set; }
        public int codigoEstado { get; set; }
        public string codigoRecepcion { get; set; }
        public List<PaqueteMensajeListDto> mensajesList { get; set; }
        public bool transaccion { get; set; }
    }
}
