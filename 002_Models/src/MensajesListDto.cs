namespace Models
{
    /// <summary>
    /// Message code and text returned by the gateway.
    /// </summary>
    public class MensajesListDto
    {
        public int codigo { get; set; }
        public string descripcion { get; set; }
    }
}
