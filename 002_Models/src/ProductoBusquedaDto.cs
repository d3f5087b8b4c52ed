/*
 * Product lookup row: id, name and active flag.
 */
namespace Models
{
    public class ProductoBusquedaDto
    {
        public string StockProductoId { get; set; }
        public string Nombre { get; set; }
        public bool Activo { get; set; }
    }
}
