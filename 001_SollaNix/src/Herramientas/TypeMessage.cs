namespace SollaNix.Herramientas
{
    /// <summary>
    /// Kind of message for FormBase.MostrarMensajes; each value is the matching int code
    /// (1 error, 3 warning).
    /// </summary>
    public enum TypeMessage
    {
        Error = 1,
        Alert = 3
    }
}
