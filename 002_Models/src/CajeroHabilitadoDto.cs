/*
 * Read view of an enabled cashier that adds the cashier's Nombre and carries Turno and PuntoVenta
 * as text where CajeroDto has byte ids.
 */
namespace Models
{
    public class CajeroHabilitadoDto
    {
        public int SucursalId { get; set; }

        public int NroHabilitacionCajero { get; set; }

        /// <summary>
        /// The null! initializer only silences the nullable warning, so UsuarioId still starts out
        /// null until it is set.
        /// </summary>
        public string UsuarioId { get; set; } = null!;

        public string Nombre { get; set; }
        public string Fecha { get; set; }
        public decimal MontoInicio { get; set; }
        public decimal DeclaradoMonedaNacional { get; set; }
        public decimal DeclaradoMonedaExtranjera { get; set; }
        public decimal DeclaradoTarjeta { get; set; }
        public decimal DeclaradoGiftCard { get; set; }
        public decimal MontoGasto { get; set; }
        public string Turno { get; set; }
        public string PuntoVenta { get; set; }
        public string FechaHoraHabilitacion { get; set; }
        public decimal Cotizacion { get; set; }
        public string Terminal { get; set; }
    }
}
