/*
 * Unit lookup row: int id, name and active flag.
 */
namespace Models
{
    public class UnidadBusquedaDto
    {
        public int UnidadId { get; set; }
        public string Nombre { get; set; }
        public bool Activo { get; set; }
    }
}
