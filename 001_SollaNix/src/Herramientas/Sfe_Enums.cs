namespace Herramientas
{
    /// <summary>
    /// Enumerations of the e-invoicing (SFE) side.
    /// </summary>
    public static class Sfe_Enums
    {
        /// <summary>
        /// Option of GET api/Catalogos/{op}/{activo}/{q} for each SIAT catalogue stored locally;
        /// callers cast it to short.
        /// </summary>
        public enum TABLAS_SIAT
        {
            CATALOGOS = 0,
            CATALOGO_ACTIVIDADES = 1,
            CATALOGO_EVENTOS_SIGNIFICATIVOS = 2,
            CATALOGO_TIPO_HABITACION = 3,
            CATALOGO_LEYENDA = 4,
            CATALOGO_MENSAJES_SERVICIOS = 5,
            CATALOGO_MOTIVO_ANULACION = 6,
            CATALOGO_PAIS_ORIGEN = 7,
            CATALOGO_PRODUCTOS_SERVICIOS = 8,
            CATALOGO_TIPO_DOCUMENTO_IDENTIDAD = 9,
            CATALOGO_TIPO_DOCUMENTO_SECTOR = 10,
            CATALOGO_TIPO_EMISION = 11,
            CATALOGO_TIPO_FACTURA = 12,
            CATALOGO_METODO_PAGO = 13,
            CATALOGO_TIPO_MONEDA = 14,
            CATALOGO_TIPO_PUNTO_VENTA = 15,
            CATALOGO_UNIDAD_MEDIDA = 16
        }
    }
}
