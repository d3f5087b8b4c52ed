namespace Models
{
    /// <summary>
    /// Unit for insert and update. Not used by the program.
    /// </summary>
    public class UnidadDto
    {
    }
}
