/*
 * Links a profile to an access code; PerfilId is a byte key here.
 */
using System.ComponentModel.DataAnnotations;

namespace Models
{
    public class PerfilAccesosDto
    {

        [Key]
        [Required]
        public byte PerfilId { get; set; }
        [Required]
        [StringLength(20)]
        public string CodigoAcceso { get; set; }
    }
}
