using System;

namespace Models
{
    /// <summary>
    /// Significant event registered with the tax authority, as listed by an event query.
    /// </summary>
    public class ConsultaEventoListaCodigosDto
    {
        public int codigoEvento { get; set; }
        public int codigoRecepcionEventoSignificativo { get; set; }
        public string descripcion { get; set; }
        public DateTime fechaFin { get; set; }
        public DateTime fechaInicio { get; set; }
    }
}
