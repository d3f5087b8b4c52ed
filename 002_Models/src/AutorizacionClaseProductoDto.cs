/*
 * Links a product and a substance class to an authorization code, with a decimal quantity and an
 * active flag.
 */
namespace Models
{
    public class AutorizacionClaseProductoDto
    {
        public string StockProductoId { get; set; }
        public int StockClaseId { get; set; }
        public string CodigoAutorizacion { get; set; }
        public decimal Cantidad { get; set; }
        public bool Activo { get; set; }
    }
}
