/*
 * Records an advance paid to an enabled cashier in national and foreign currency, with its time
 * kept as text in FechaHora.
 */
namespace Models
{
    public class CajeroAnticipoDto
    {
        public int SucursalId { get; set; }
        public int NroHabilitacionCajero { get; set; }
        public string UsuarioId { get; set; }
        public string FechaHora { get; set; }
        public decimal AnticipoMonedaNacional { get; set; }
        public decimal AnticipoMonedaExtranjera { get; set; }
    }
}
