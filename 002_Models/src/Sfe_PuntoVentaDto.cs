namespace Models
{
    /// <summary>
    /// Tax authority point of sale. Declared on Principal; the program never fills or reads it.
    /// </summary>
    public class Sfe_PuntoVentaDto
    {
    }
}
