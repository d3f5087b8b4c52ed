using System.Collections.Generic;

namespace Models
{
    /// <summary>
    /// Product homologations saved in one request.
    /// </summary>
    public class Sfe_HomologaProductos
    {
        public List<Sfe_HomologacionProductosDto> Sfe_HomologacionProductosDto { get; set; }
    }
}
