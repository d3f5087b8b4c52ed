using System;

namespace Models
{
    /// <summary>
    /// Configuration key with its value, description and registration date.
    /// </summary>
    public class ConfigDto
    {
        public string ConfigId { get; set; }
        public string Descripcion { get; set; }
        public DateTime FechaRegistro { get; set; }
        public string Valor { get; set; }
    }
}
