/*
 * City row keyed by CiudadId; PaisId holds at most three characters and Nombre at most 70.
 */
using System.ComponentModel.DataAnnotations;

namespace Models
{
    public class CiudadDto
    {
        [Key]
        public int CiudadId { get; set; }
        [Required]
        [StringLength(3)]
        public string PaisId { get; set; }
        [Required]
        [StringLength(70)]
        public string Nombre { get; set; }
        public bool Activo { get; set; }
    }
}
