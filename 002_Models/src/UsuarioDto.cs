using System;

namespace Models
{
    /// <summary>
    /// User account with its branch, profile and password.
    /// </summary>
    public class UsuarioDto
    {
        public bool Activo { get; set; }
        public DateTime FechaRegistro { get; set; }
        public string Nombre { get; set; }
        public string Password { get; set; }
        public byte PerfilId { get; set; }
        public byte SucursalId { get; set; }
        public string UsuarioId { get; set; }
    }
}
