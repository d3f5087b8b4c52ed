/*
 * Counter entry with a string id, initials and an active flag.
 */
namespace Models
{
    public class CounterDto
    {
        public string CounterId { get; set; }
        public string InicialesCounter { get; set; }
        public bool Activo { get; set; }
    }
}
