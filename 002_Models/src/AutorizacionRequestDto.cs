namespace Models
{
    /// <summary>
    /// Gateway authentication request. The program never fills it.
    /// </summary>
    public class AutorizacionRequestDto
    {
    }
}
