namespace Herramientas
{
    /// <summary>
    /// SIAT codigoTipoDocumentoIdentidad of the buyer.
    /// </summary>
    public enum TipoDocumentoId
    {
        CiDpi = 1,
        CeDpiExtranjero = 2,
        Pasaporte = 3,
        OtroDocumento = 4,
        Nit = 5
    }
}
