/*
 * Pairs a branch id with a Cafc code string.
 */
namespace Models
{
    public class ListaPaqueteCafcDto
    {
        public int SucursalId { get; set; }
        public string Cafc { get; set; }
    }
}
