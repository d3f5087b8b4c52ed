using System;

namespace Models
{
    /// <summary>
    /// Gateway token of the system with its expiry date.
    /// </summary>
    public class Sfe_TokenSistemaDto
    {
        public DateTime FechaExpiracion { get; set; }
        public string Token { get; set; }
    }
}
