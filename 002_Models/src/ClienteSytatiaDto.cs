/*
 * Minimal client entry: id, name, branch and active flag.
 */
namespace Models
{
    public class ClienteSytatiaDto
    {
        public int ClienteId { get; set; }
        public string Nombre { get; set; }
        public int SucursalId { get; set; }
        public bool Activo { get; set; }
    }
}
