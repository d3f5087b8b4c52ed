/*
 * Generic code and name pair returned by a lookup.
 */
namespace Models
{
    public class AyudaBusquedaDto
    {
        public string Codigo { get; set; }
        public string Nombre { get; set; }
    }
}
