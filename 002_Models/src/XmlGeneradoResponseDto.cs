namespace Models
{
    /// <summary>
    /// Gateway answer with the generated XML.
    /// </summary>
    public class XmlGeneradoResponseDto
    {
        public string MensajeError { get; set; }
        public bool transaction { get; set; }
        public string xml { get; set; }
    }
}
