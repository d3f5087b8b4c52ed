/*
 * Country row keyed by PaisId, with display names set for its three fields.
 */
using System.ComponentModel.DataAnnotations;

namespace Models
{
    public class PaisDto
    {
        /// <summary>
        /// Setting MinimumLength equal to the maximum makes PaisId exactly three characters, so a
        /// two-letter value fails with the given message.
        /// </summary>
        [Key]
        [Display(Name = "Id")]
        [Required(ErrorMessage = "El campo es requerido")]
        [StringLength(3, MinimumLength = 3, ErrorMessage = "La longitud minima debe ser 3")]
        public string PaisId { get; set; }

        [Required]
        [Display(Name = "Nombre")]
        [StringLength(70)]
        public string Nombre { get; set; }

        [Display(Name = "Activo")]
        public bool Activo { get; set; }
    }
}
