namespace Models
{
    /// <summary>
    /// Gateway answer to a note reception.
    /// </summary>
    public class NotaCreditoDebitoResponseDto
    {
        public int codigoResultado { get; set; }
        public bool correcto { get; set; }
        public string datoAdicional { get; set; }
        public string notificacion { get; set; }
        public string tipoNotificacion { get; set; }
    }
}
