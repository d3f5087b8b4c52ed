/*
 * Sale point entry with a byte id, a name and an active flag.
 */
namespace Models
{
    public class PuntoVentaDto
    {
        public byte PuntoVentaId { get; set; }
        public string Nombre { get; set; }
        public bool Activo { get; set; }
    }
}
