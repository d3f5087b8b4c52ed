/*
 * Stock product with a string id, a unit id, a decimal price, an external id and an active flag.
 */
namespace Models
{
    public class StockProductoDto
    {
        public string StockProductoId { get; set; }
        public string Nombre { get; set; }
        public int UnidadId { get; set; }
        public decimal Precio { get; set; }
        public string IdExterno { get; set; }
        public bool Activo { get; set; }
    }
}
