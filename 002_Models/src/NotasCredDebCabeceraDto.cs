/*
 * Header of a NotaCredDeb: amounts noted, returned, discounted and paid in cash, the client and
 * invoice it refers to, the cashier enabling number, currency and status flags.
 */
namespace Models
{
    public class NotasCredDebCabeceraDto
    {
        public int SucursalId { get; set; }
        public int NotaId { get; set; }
        public string Fecha { get; set; }
        public decimal Anotado { get; set; }
        public decimal MontoDevuelto { get; set; }
        public decimal DescuentoCredDeb { get; set; }
        public decimal EfectivoCredDeb { get; set; }
        /// <summary>
        /// ClienteId is a string here, while ClienteDto keys clients by int.
        /// </summary>
        public string ClienteId { get; set; }
        public int NumeroFactura { get; set; }
        public string FechaFactura { get; set; }
        public int NroHabilitacionCajero { get; set; }
        public byte Moneda { get; set; }
        public bool Facturado { get; set; }
        public bool Anulado { get; set; }
        public string FechaHoraRegistro { get; set; }
        public string UsuarioId { get; set; }
    }
}
