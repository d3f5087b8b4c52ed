namespace Models
{
    /// <summary>
    /// Gateway answer to a point of sale query. Not used by the program.
    /// </summary>
    public class ConsultaPuntoResponseDto
    {
    }
}
