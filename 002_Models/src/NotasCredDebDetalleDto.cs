/*
 * One product line of a NotaCredDeb, sharing SucursalId and NotaId with NotasCredDebCabeceraDto,
 * plus an int transaction detail code.
 */
namespace Models
{
    public class NotasCredDebDetalleDto
    {
        public int SucursalId { get; set; }
        public int NotaId { get; set; }
        public string StockProductoId { get; set; }
        public decimal Cantidad { get; set; }
        public decimal Anotado { get; set; }
        public decimal Descuento { get; set; }
        public decimal Cobrado { get; set; }
        public int CodigoDetalleTransaccion { get; set; }
    }
}
