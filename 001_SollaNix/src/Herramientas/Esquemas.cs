namespace SollaNix.Herramientas
{
    /// <summary>
    /// Kind of message for FormBase.MostrarMensajes; each value is the matching int code
    /// (1 error, 2 success, 3 warning).
    /// </summary>
    public enum Esquemas
    {
        Error = 1,
        Exito = 2,
        Advertencia = 3
    }
}
