using System;

namespace Models
{
    /// <summary>
    /// Package send of offline invoices with its reception codes.
    /// </summary>
    public class Sfe_FacturasEnvioPaqueteDto
    {
        public int CodigoEvento { get; set; }
        public string CodigoRecepcionEnvio { get; set; }
        public string CodigoRecepcionValidacion { get; set; }
        public bool EnvioMasivo { get; set; }
        public int FacturasEnvioPaqueteId { get; set; }
        public DateTime FechaEnvio { get; set; }
        public int SucursalId { get; set; }
    }
}
