/*
 * Plain request bag whose event start and end times travel as strings, so whoever fills them sets
 * their format.
 */
namespace Models
{
    /// <summary>
    /// Gateway request to register a significant event.
    /// </summary>
    public class RegistroEventoRequestDto
    {
        public int codigoMotivoEvento { get; set; }
        public int codigoPuntoVenta { get; set; }
        public int codigoSucursal { get; set; }
        public string cufd { get; set; }
        /// <summary>
        /// Kept apart from cufd; both stay null until assigned.
        /// </summary>
        public string cufdEvento { get; set; }
        public string cuis { get; set; }
        public string descripcion { get; set; }
        public string fechaHoraFinEvento { get; set; }
        public string fechaHoraInicioEvento { get; set; }
    }
}
