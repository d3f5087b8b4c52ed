namespace Models
{
    /// <summary>
    /// Invoice legend of the tax authority for an economic activity.
    /// </summary>
    public class LeyendasSinDto
    {
        public string codigoActividad { get; set; }
        public string descripcionLeyenda { get; set; }
    }
}
