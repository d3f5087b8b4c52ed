/*
 * Staff record keyed by a string PersonalId, with names, identity document, contact fields, branch
 * and registration date.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Models
{
    public class PersonalDto
    {
        [Key]
        [Required]
        public string PersonalId { get; set; }
        [Required]
        [StringLength(50)]
        public string Nombre { get; set; }
        [Required]
        [StringLength(50)]
        public string Paterno { get; set; }
        [StringLength(50)]
        public string Materno { get; set; }
        [Required]
        [StringLength(15)]
        public string DocumentoIdentidad { get; set; }
        [StringLength(15)]
        public string Celular { get; set; }
        [StringLength(15)]
        public string Telefono { get; set; }
        /// <summary>
        /// Activo is a nullable bool, so it can be true, false or unset.
        /// </summary>
        public Nullable<bool> Activo { get; set; }
        /// <summary>
        /// SucursalId is a byte here, while the other types use int for it.
        /// </summary>
        public byte SucursalId { get; set; }
        public DateTime FechaRegistro { get; set; }
        [StringLength(100)]
        public string Email { get; set; }
        public string CodigoSap { get; set; }
    }
}
