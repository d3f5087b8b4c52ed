/*
 * Shift entry with a byte id, a name and an active flag.
 */
namespace Models
{
    public class TurnoDto
    {
        public byte TurnoId { get; set; }
        public string Nombre { get; set; }
        public bool Activo { get; set; }
    }
}
