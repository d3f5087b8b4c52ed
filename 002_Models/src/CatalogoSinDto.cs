/*
 * Catalog entry shaped like CatalogoDto, but with an int id.
 */
namespace Models
{
    public class CatalogoSinDto
    {
        public int CatalogoId { get; set; }
        public string Descripcion { get; set; }
        public bool Activo { get; set; }
    }
}
