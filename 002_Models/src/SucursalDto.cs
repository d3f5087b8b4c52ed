namespace Models
{
    /// <summary>
    /// Branch for insert and update. Not used by the program.
    /// </summary>
    public class SucursalDto
    {
    }
}
