using System;

namespace Models
{
    /// <summary>
    /// Gateway answer with a new CUFD code, its control code and validity.
    /// </summary>
    public class CufdResponseDto
    {
        public string codigo { get; set; }
        public string codigoControl { get; set; }
        public string direccion { get; set; }
        public DateTime? fechaVigencia { get; set; }
        public MensajesListDto[] mensajesList { get; set; }
        public bool transaccion { get; set; }
    }
}
