namespace Models
{
    /// <summary>
    /// Unit homologation. Declared on Principal; the program never fills or reads it.
    /// </summary>
    public class HomologacionUnidadDto
    {
    }
}
