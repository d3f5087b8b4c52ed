namespace Models
{
    /// <summary>
    /// Gateway answer to a point of sale close. Not used by the program.
    /// </summary>
    public class CierrePuntoVentaResponseDto
    {
    }
}
