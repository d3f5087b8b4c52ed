/*
 * Product id paired with an active flag.
 */
namespace Models
{
    public class StockProducto_SustaConDto
    {
        public string StockProductoId { get; set; }
        public bool Activo { get; set; }
    }
}
