namespace Herramientas
{
    /// <summary>
    /// Kept for the "using static Herramientas.Mensajes" of SincronizacionCatalogos. It has no
    /// members: the forms show their messages through FormBase.MostrarMensajes.
    /// </summary>
    public static class Mensajes
    {
    }
}
