using System;

namespace Models
{
    /// <summary>
    /// Digital signature certificate with its expiry date.
    /// </summary>
    public class Sfe_FirmaDigitalDto
    {
        public DateTime FechaExpiracion { get; set; }
    }
}
