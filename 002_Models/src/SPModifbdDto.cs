/*
 * Option id with texto and tipo strings, both null until they are assigned.
 */
namespace Models
{
    public class SPModifbdDto
    {
        public int opcionId { get; set; }
        
        public string texto { get; set; } = null!;
        
        public string tipo { get; set; } = null!;

    }
}
