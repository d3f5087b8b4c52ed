using System;

namespace Models
{
    /// <summary>
    /// Gateway request to list the significant events of a day.
    /// </summary>
    public class ConsultaEventoRequestDto
    {
        public int codigoPuntoVenta { get; set; }
        public int codigoSucursal { get; set; }
        public string cufd { get; set; }
        public string cuis { get; set; }
        public DateTime fechaEvento { get; set; }
    }
}
