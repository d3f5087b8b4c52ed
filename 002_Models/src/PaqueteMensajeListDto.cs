namespace Models
{
    /// <summary>
    /// Message code and text returned by a package send.
    /// </summary>
    public class PaqueteMensajeListDto
    {
        public int codigo { get; set; }
        public string descripcion { get; set; }
    }
}
