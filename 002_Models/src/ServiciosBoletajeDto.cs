/*
 * Service entry with string ids for itself and its type, a name, an active flag and a registration
 * date.
 */
using System;

namespace Models
{
    public class ServiciosBoletajeDto
    {
        public string ServicioId { get; set; }
        public string Nombre { get; set; }
        public string TipoServicioId { get; set; }
        public bool Activo { get; set; }
        public DateTime FechaRegistro { get; set; }
    }
}
