namespace Models
{
    /// <summary>
    /// Product homologation. Declared on Principal; the program never fills or reads it.
    /// </summary>
    public class HomologacionProductosDto
    {
    }
}
