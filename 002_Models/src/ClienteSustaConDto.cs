/*
 * Client record keyed by ClienteId and tied to a SucursalId, whose Ci, NombreCliente and
 * RazonSocial match the client fields of AutorizacionSustaConDto.
 */
using System.ComponentModel.DataAnnotations;

namespace Models
{
    public class ClienteSustaConDto
    {
        [Key]
        [Required]
        public int ClienteId { get; set; }
        [Required(ErrorMessage = "El campo {0} es reuerido")]
        [StringLength(15)]
        public string Ci { get; set; }
        /// <summary>
        /// NombreCliente and RazonSocial allow 250 characters, more than the 100 that ClienteDto
        /// allows.
        /// </summary>
        [Required(ErrorMessage = "El campo {0} es reuerido")]
        [StringLength(250, ErrorMessage = "El campo {0} no debe ser mayor a 250 carateres")]
        public string NombreCliente { get; set; }
        [StringLength(250)]
        public string RazonSocial { get; set; }
        public int SucursalId { get; set; }
        public bool Activo { get; set; }
    }
}
