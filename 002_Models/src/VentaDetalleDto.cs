/*
 * One product line of a sale, sharing SucursalId and VentaId with VentaCabeceraDto, with quantity
 * and noted, discount and collected amounts.
 */
namespace Models
{
    public class VentaDetalleDto
    {
        public int SucursalId { get; set; }
        public int VentaId { get; set; }
        public string StockProductoId { get; set; }
        public decimal Cantidad { get; set; }
        public decimal Anotado { get; set; }
        public decimal Descuento { get; set; }
        public decimal Cobrado { get; set; }
    }
}
