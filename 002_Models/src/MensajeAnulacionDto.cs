namespace Models
{
    /// <summary>
    /// Message code and text returned by a void request.
    /// </summary>
    public class MensajeAnulacionDto
    {
        public int codigo { get; set; }
        public string descripcion { get; set; }
    }
}
