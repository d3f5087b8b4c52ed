/*
 * Access entry for a profile; PerfilId is a byte, so it ranges from 0 to 255.
 */
namespace Models
{
    public class AccesosUsuarioDto
    {
        public byte PerfilId { get; set; }
        public string CodigoAcceso { get; set; }
        public string Nombre { get; set; }
        public string Evento { get; set; }
    }
}
