namespace Models
{
    /// <summary>
    /// Extra data kept for an accepted document: reception code, CUF, send date and XML.
    /// </summary>
    public class DatoAdicionalCorrectoDto
    {
        public string codigoRecepcion { get; set; }
        public string cuf { get; set; }
        public string fechaEnviada { get; set; }
        public string xml { get; set; }
    }
}
