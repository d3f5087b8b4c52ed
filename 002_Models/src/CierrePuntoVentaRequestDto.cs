namespace Models
{
    /// <summary>
    /// Gateway request to close a point of sale. Not used by the program.
    /// </summary>
    public class CierrePuntoVentaRequestDto
    {
    }
}
