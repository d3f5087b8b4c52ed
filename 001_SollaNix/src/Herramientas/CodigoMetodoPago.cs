namespace Herramientas
{
    /// <summary>
    /// SIAT codigoMetodoPago used by the forms.
    /// </summary>
    public enum CodigoMetodoPago
    {
        Efectivo = 1,
        Tarjeta = 2
    }
}
