using System;

namespace Models
{
    /// <summary>
    /// Daily invoicing code (CUFD) of a branch, with its control code, validity and next invoice number.
    /// </summary>
    public class Sfe_CufdDto
    {
        public bool Activo { get; set; }
        public string CodigoControl { get; set; }
        public string CodigoCufd { get; set; }
        public int CodigoSucursal { get; set; }
        public int CufdId { get; set; }
        public int CuisId { get; set; }
        public string Direccion { get; set; }
        public DateTime Fecha { get; set; }
        public DateTime FechaRegistro { get; set; }
        public DateTime FechaVigencia { get; set; }
        public int NroFacturaActual { get; set; }
        public int PuntoVentaId { get; set; }
        public int SucursalId { get; set; }
    }
}
