/*
 * Links a substance class to a product, with an active flag.
 */
namespace Models
{
    public class SustanciaClaseProductoDto
    {
        public int StockClaseId { get; set; }
        public string StockProductoId { get; set; }
        public bool Activo { get; set; }
    }
}
