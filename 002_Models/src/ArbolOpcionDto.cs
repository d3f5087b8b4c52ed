/*
 * One node of an option tree, keyed by CodigoHijo, with CodigoPadre naming its parent node.
 */
using System.ComponentModel.DataAnnotations;

namespace Models
{
    public class ArbolOpcionDto
    {
        [Key]
        [StringLength(20)]
        public string CodigoHijo { get; set; }
        /// <summary>
        /// CodigoPadre allows only 11 characters, fewer than the 20 a CodigoHijo may hold.
        /// </summary>
        [Required]
        [StringLength(11)]
        public string CodigoPadre { get; set; }
        [Required]
        [StringLength(100)]
        public string Nombre { get; set; }
        [StringLength(100)]
        public string Evento { get; set; }
        public bool Activo { get; set; }
        public string Detalle { get; set; }
    }
}
