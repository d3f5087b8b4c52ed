namespace Models
{
    /// <summary>
    /// Gateway answer to a system close. Not used by the program.
    /// </summary>
    public class CierreSistemaResponseDto
    {
    }
}
