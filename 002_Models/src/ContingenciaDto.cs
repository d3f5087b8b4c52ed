using System;

namespace Models
{
    /// <summary>
    /// Contingency record that binds a Cafc code to a branch for a validity day.
    /// </summary>
    public class ContingenciaDto
    {
        /// IdSucursal
        public int SucursalId { get; set; }
        /// sfe_Contingencia
        public int ContingenciaId { get; set; }
        /// NUMERO CAFC
        public string CodigoCafc { get; set; } = null!;
        /// dia de la vigencia 
        public DateTime FechaVigencia { get; set; }
        /// FECHA REGISTRO BASE DE DATOS
        public DateTime FechaRegistro { get; set; }
        /// ACTIVO INACTIVO
        public bool Activo { get; set; }
    }
}
