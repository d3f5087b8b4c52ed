/*
 * Full record for enabling a cashier: opening amount, declared totals per payment kind, expenses,
 * shift, sale point, exchange rate, terminal, and who enabled it and when.
 */
namespace Models
{
    public class CajeroDto
    {
        public int SucursalId { get; set; }
        public int NroHabilitacionCajero { get; set; }
        public string UsuarioId { get; set; }
        /// <summary>
        /// Fecha and FechaHoraHabilitacion are strings, so their format is set by whatever fills
        /// them, not by this type.
        /// </summary>
        public string Fecha { get; set; }
        public decimal MontoInicio { get; set; }
        public decimal DeclaradoMonedaNacional { get; set; }
        public decimal DeclaradoMonedaExtranjera { get; set; }
        public decimal DeclaradoTarjeta { get; set; }
        public decimal DeclaradoGiftCard { get; set; }
        public decimal MontoGasto { get; set; }
        /// <summary>
        /// TurnoId and PuntoVentaId are bytes, so they range from 0 to 255.
        /// </summary>
        public byte TurnoId { get; set; }
        public byte PuntoVentaId { get; set; }
        public bool Cerrado { get; set; }
        public bool Activo { get; set; }
        public string FechaHoraHabilitacion { get; set; }
        public string UsuarioIdHabilito { get; set; }
        public decimal Cotizacion { get; set; }
        public string Terminal { get; set; }
    }
}
