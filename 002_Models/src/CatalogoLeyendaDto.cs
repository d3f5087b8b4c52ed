/*
 * Legend text for an activity code, with a byte LeyendaId and an active flag.
 */
namespace Models
{
    public class CatalogoLeyendaDto
    {
        public byte LeyendaId { get; set; }
        public string CodigoActividad { get; set; }
        public string DescripcionLeyenda { get; set; }
        public bool Activo { get; set; }
    }
}
