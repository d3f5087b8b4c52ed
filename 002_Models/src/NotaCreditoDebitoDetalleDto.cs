namespace Models
{
    /// <summary>
    /// Line of the credit or debit note sent to the gateway.
    /// </summary>
    public class NotaCreditoDebitoDetalleDto
    {
        public string actividadEconomica { get; set; }
        public decimal cantidad { get; set; }
        public int codigoDetalleTransaccion { get; set; }
        public string codigoProducto { get; set; }
        public int codigoProductoSin { get; set; }
        public string descripcion { get; set; }
        public decimal? montoDescuento { get; set; }
        public decimal precioUnitario { get; set; }
        public decimal subTotal { get; set; }
        public int unidadMedida { get; set; }
    }
}
