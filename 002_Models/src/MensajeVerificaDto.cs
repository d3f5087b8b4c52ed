namespace Models
{
    /// <summary>
    /// Message code and text returned by a verification.
    /// </summary>
    public class MensajeVerificaDto
    {
        public int codigo { get; set; }
        public string descripcion { get; set; }
    }
}
