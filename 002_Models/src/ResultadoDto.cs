/*
 * Operation result: an int Success code, a string of data and an error message.
 */
namespace Models
{
    public class ResultadoDto
    {
        public int Success { get; set; }
        public string Data { get; set; }
        public string MensajeError { get; set; }
    }
}
