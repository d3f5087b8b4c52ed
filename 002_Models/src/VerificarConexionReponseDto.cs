namespace Models
{
    /// <summary>
    /// Gateway connection check answer. Not used by the program.
    /// </summary>
    public class VerificarConexionReponseDto
    {
    }
}
