namespace Models
{
    /// <summary>
    /// Units that have products. Declared on Principal; the program never fills or reads it.
    /// </summary>
    public class ObtenerUnidadesConProductoDto
    {
    }
}
