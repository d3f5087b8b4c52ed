/*
 * Substance class of a product, with its synonym and a decimal quantity.
 */
namespace Models
{
    public class ProductoSustanciaDto
    {
        public int StockClaseId { get; set; }
        public string SustanciaClase { get; set; }
        public string Sinonimo { get; set; }
        public decimal Cantidad { get; set; }
    }
}
