namespace Models
{
    /// <summary>
    /// Gateway request for several CUFD codes at once. Not used by the program.
    /// </summary>
    public class CufdMasivoRequestDto
    {
    }
}
