namespace Models
{
    /// <summary>
    /// Gateway answer to a point of sale registration. Not used by the program.
    /// </summary>
    public class RegistroPuntoVentaResponseDto
    {
    }
}
