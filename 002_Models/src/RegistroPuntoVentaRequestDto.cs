namespace Models
{
    /// <summary>
    /// Gateway request to register a point of sale. Not used by the program.
    /// </summary>
    public class RegistroPuntoVentaRequestDto
    {
    }
}
