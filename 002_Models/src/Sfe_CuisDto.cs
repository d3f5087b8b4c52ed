using System;

namespace Models
{
    /// <summary>
    /// System code (CUIS) of a branch and point of sale, with its validity.
    /// </summary>
    public class Sfe_CuisDto
    {
        public bool Activo { get; set; }
        public string CodigoCuis { get; set; }
        public int CodigoModalidad { get; set; }
        public int CodigoSucursal { get; set; }
        public int CuisId { get; set; }
        public DateTime FechaVigencia { get; set; }
        public int PuntoVentaId { get; set; }
        public byte SistemaId { get; set; }
        public int SucursalId { get; set; }
    }
}
