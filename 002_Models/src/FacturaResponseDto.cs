namespace Models
{
    /// <summary>
    /// Gateway answer to an invoice reception.
    /// </summary>
    public class FacturaResponseDto
    {
        public int codigoResultado { get; set; }
        public bool correcto { get; set; }
        public string datoAdicional { get; set; }
        public string notificacion { get; set; }
        public string tipoNotificacion { get; set; }
    }
}
