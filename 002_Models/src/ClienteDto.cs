/*
 * Client record with validation attributes; Nombre and DocumentoIdentidad are required, and the
 * other text fields only have length caps.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Models
{
    public class ClienteDto
    {
        [Key]
        [Required]
        public int ClienteId { get; set; }
        /// <summary>
        /// In each ErrorMessage the {0} placeholder is filled with the property name, so a missing
        /// Nombre reports Nombre in its message.
        /// </summary>
        [Required(ErrorMessage = "El campo {0} es reuerido")]
        [StringLength(100, ErrorMessage = "El campo {0} no debe ser mayor a 100 carateres")]
        public string Nombre { get; set; }
        public byte TipoClienteId { get; set; }
        [Required(ErrorMessage = "El campo {0} es reuerido")]
        [StringLength(20)]
        public string DocumentoIdentidad { get; set; }
        [StringLength(100)]
        public string RazonSocial { get; set; }
        [StringLength(15)]
        public string Nit { get; set; }
        /// <summary>
        /// PaisId and CiudadId carry no attributes here, though PaisDto and CiudadDto key and cap
        /// them.
        /// </summary>
        public string PaisId { get; set; }
        public int CiudadId { get; set; }
        [StringLength(100)]
        public string Email { get; set; }
        [StringLength(20)]
        public string Telefono { get; set; }
        [StringLength(20)]
        public string Celular { get; set; }
        public bool Activo { get; set; }
        public string CodigoSap { get; set; }
        public DateTime FechaRegistro { get; set; }
    }
}
