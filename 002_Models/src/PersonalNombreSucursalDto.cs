namespace Models
{
    /// <summary>
    /// Staff member with branch name. Not used by the program.
    /// </summary>
    public class PersonalNombreSucursalDto
    {
    }
}
