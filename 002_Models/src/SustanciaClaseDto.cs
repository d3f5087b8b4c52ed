/*
 * Substance class with its synonym and an active flag.
 */
namespace Models
{
    public class SustanciaClaseDto
    {
        public int StockClaseId { get; set; }
        public string SustanciaClase { get; set; }
        public string Sinonimo { get; set; }
        public bool Activo { get; set; }
    }
}
