namespace Models
{
    /// <summary>
    /// Unit homologation with descriptions. Declared on Principal; the program never fills or reads it.
    /// </summary>
    public class HomologacionUnidadDescripcionDto
    {
    }
}
