/*
 * Class and quantity line under an authorization, without the product id that
 * AutorizacionClaseProductoDto adds.
 */
namespace Models
{
    public class AutorizacionSustaConClaseDto
    {
        public int StockClaseId { get; set; }
        public string CodigoAutorizacion { get; set; }
        public decimal Cantidad { get; set; }
        public bool Activo { get; set; }
    }
}
