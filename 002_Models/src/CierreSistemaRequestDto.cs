namespace Models
{
    /// <summary>
    /// Gateway request to close the system. Not used by the program.
    /// </summary>
    public class CierreSistemaRequestDto
    {
    }
}
