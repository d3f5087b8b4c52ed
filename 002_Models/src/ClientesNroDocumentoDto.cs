/*
 * Client found by document number, with a type id, an email and a ValidadoSin flag.
 */
namespace Models
{
    public class ClientesNroDocumentoDto
    {
        public string NroDocumento { get; set; }
        public string RazonSocial { get; set; }
        public int TipoDocumentoId { get; set; }
        public string Email { get; set; }
        public bool ValidadoSin { get; set; }
    }
}
