namespace Models
{
    /// <summary>
    /// Gateway request to list points of sale. Not used by the program.
    /// </summary>
    public class ConsultaPuntoRequestDto
    {
    }
}
