namespace Herramientas
{
    /// <summary>
    /// SIAT codigoEmision. Online and EnLinea are the same code, 1.
    /// </summary>
    public enum TipoEmision
    {
        Online = 1,
        EnLinea = 1,
        Offline = 2
    }
}
