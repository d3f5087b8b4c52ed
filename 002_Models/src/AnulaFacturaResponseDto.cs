/*
 * Holds an invoice cancellation response: status code and text, reception code, message list and a
 * transaction flag.
 */
using System.Collections.Generic;

namespace Models
{
    
    public class AnulaFacturaResponseDto
    {
        public string codigoDescripcion { get; set; }
        public int codigoEstado { get; set; }
        /// <summary>
        /// Each Specified flag follows the XmlSerializer convention that marks whether codigoEstado
        /// or transaccion carries a value.
        /// </summary>
        public bool codigoEstadoSpecified { get; set; }
        public string codigoRecepcion { get; set; }
        public List<MensajeAnulacionDto> mensajesList { get; set; }
        public bool transaccion { get; set; }
        public bool transaccionSpecified { get; set; }
    }
}
