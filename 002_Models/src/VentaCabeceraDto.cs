/*
 * Sale header: amounts noted, discounted, collected, on account, by card and by gift card, with
 * the client, cashier enabling number, currency and status flags.
 */
namespace Models
{
    public class VentaCabeceraDto
    {
        public int SucursalId { get; set; }
        public int VentaId { get; set; }
        /// <summary>
        /// Fecha and FechaHoraRegistro are strings, and ClienteId is a string even though
        /// ClienteDto keys clients by int.
        /// </summary>
        public string Fecha { get; set; }
        public decimal Anotado { get; set; }
        public decimal Descuento { get; set; }
        public decimal DescuentoAdicional { get; set; }
        public decimal Cobrado { get; set; }
        public decimal CuentasXCobrar { get; set; }
        public decimal Tarjeta { get; set; }
        public decimal GiftCard { get; set; }
        public string ClienteId { get; set; }
        public int NroHabilitacionCajero { get; set; }
        public byte Moneda { get; set; }
        public bool Facturado { get; set; }
        public bool Anulado { get; set; }
        public string FechaHoraRegistro { get; set; }
        public string UsuarioId { get; set; }
    }
}
