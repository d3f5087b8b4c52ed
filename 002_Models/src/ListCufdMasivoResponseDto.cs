namespace Models
{
    /// <summary>
    /// Gateway answer with several CUFD codes. Not used by the program.
    /// </summary>
    public class ListCufdMasivoResponseDto
    {
    }
}
