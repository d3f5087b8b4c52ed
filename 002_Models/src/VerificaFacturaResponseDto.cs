using System.Collections.Generic;

namespace Models
{
    /// <summary>
    /// Gateway answer to an invoice verification.
    /// </summary>
    public class VerificaFacturaResponseDto
    {
        public string codigoDescripcion { get; set; }
        public int codigoEstado { get; set; }
        public List<MensajeVerificaDto> mensajesList { get; set; }
        public bool transaccion { get; set; }
    }
}
