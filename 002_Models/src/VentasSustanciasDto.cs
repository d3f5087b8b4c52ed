/*
 * Ties a sale, by SucursalId and VentaId, to an authorization code, with a ConAutorizacion flag
 * and the registration time and user as strings.
 */
namespace Models
{
    public class VentasSustanciasDto
    {
        public int SucursalId { get; set; }
        public int VentaId { get; set; }
        public string Fecha { get; set; }
        public string CodigoAutorizacion { get; set; }
        public bool ConAutorizacion { get; set; }
        public string FechaHoraRegistro { get; set; }
        public string UsuarioId { get; set; }
    }
}
