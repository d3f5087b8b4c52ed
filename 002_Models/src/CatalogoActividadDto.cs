/*
 * Activity catalog row keyed by a CodigoCaeb string, with a description, a type and an active
 * flag.
 */
namespace Models
{
    public class CatalogoActividadDto
    {
        public string CodigoCaeb { get; set; }
        public string Descripcion { get; set; }
        public string TipoActividad { get; set; }
        public bool Activo { get; set; }
    }
}
