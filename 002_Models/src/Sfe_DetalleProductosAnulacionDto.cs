namespace Models
{
    /// <summary>
    /// Product line of an invoice or note that can be voided.
    /// </summary>
    public class Sfe_DetalleProductosAnulacionDto
    {
        public decimal Cantidad { get; set; }
        public string CodigoProducto { get; set; }
        public string Descripcion { get; set; }
        public decimal MontoDescuento { get; set; }
        public decimal PrecioUnitario { get; set; }
        public decimal SubTotal { get; set; }
    }
}
