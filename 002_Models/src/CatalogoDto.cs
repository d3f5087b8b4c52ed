/*
 * Catalog entry with a byte id, a description, an active flag and a last update time.
 */
namespace Models
{
    public class CatalogoDto
    {
        public byte CatalogoId { get; set; }
        public string Descripcion { get; set; }
        public bool Activo { get; set; }
        public System.DateTime FechaActualizacion { get; set; }
    }
}
