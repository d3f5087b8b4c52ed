/*
 * Authorization header: code, client identity by Ci and Nit, names, and a validity window from
 * FechaInicio to FechaExpiracion.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Models
{
    public class AutorizacionSustaConDto
    {
        public string CodigoAutorizacion { get; set; }
        public string Ci { get; set; }
        public string Nit { get; set; }
        public string NombreCliente { get; set; }
        public string RazonSocial { get; set; }
        /// <summary>
        /// Both dates are DateTime values, unlike the string dates used in the cashier and sale
        /// types.
        /// </summary>
        public DateTime FechaInicio { get; set; }
        public DateTime FechaExpiracion { get; set; }
        public bool Activo { get; set; }
    }
}
