namespace Models
{
    /// <summary>
    /// Economic activity list. Declared on Principal; the program never fills or reads it.
    /// </summary>
    public class ListaActividadesDto
    {
    }
}
