/*
 * Assigns a user to a profile; PerfilId is an int here.
 */
using System.ComponentModel.DataAnnotations;

namespace Models
{
    public class PerfilUsuariosDto
    {
        [Required]
        [StringLength(20)]
        public string UsuarioId { get; set; }
        [Required]
        public int PerfilId { get; set; }
    }
}
