/*
 * Current quantity of one product at one branch.
 */
namespace Models
{
    public class StockProductoSaldoActualDto
    {
        public int SucursalId { get; set; }
        public string StockProductoId { get; set; }
        public decimal Cantidad { get; set; }
    }
}
