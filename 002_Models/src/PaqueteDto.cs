/*
 * Package entry with an id, a name, script text and a server name.
 */
namespace Models
{
    public class PaqueteDto
    {
        public int PaqueteId { get; set; }
        public string Nombre { get; set; }
        public string ScriptEjecucion { get; set; }
        public string Servidor { get; set; }
    }
}
