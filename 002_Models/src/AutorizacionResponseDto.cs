namespace Models
{
    /// <summary>
    /// Gateway authentication answer. The program never reads it.
    /// </summary>
    public class AutorizacionResponseDto
    {
    }
}
