using System;
using System.Globalization;

namespace Herramientas
{
    /// <summary>
    /// Date formatting shared by the forms, the reports and the SIAT requests. Every format uses
    /// the invariant culture, so ':' and '-' come out literally whatever the regional settings.
    /// </summary>
    public static class Funciones
    {
        #region Fechas

        /// <summary>
        /// Day key "yyyy-MM-dd": folder name under WDIR_COPIA_DIGITAL and date of the report and
        /// offline queries. Two dates of the same day give the same text.
        /// </summary>
        public static string FechaToStringIso(DateTime pFecha)
        {
            return pFecha.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Day "yyyy-MM-dd" of a nullable date: the invoice header's fecha and the day sent in the
        /// pipe-joined queries ("fecha|nroFactura", "fecha|sucursalId"). Also usable as an
        /// extension on DateTime?. A null date gives null.
        /// </summary>
        public static string FechaToStringIso2(this DateTime? pFecha)
        {
            if (!pFecha.HasValue)
                return null;
            return pFecha.Value.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// SIAT timestamp "yyyy-MM-ddTHH:mm:ss.fff" (fechaEnvio, fechaEmision, CUF). The result
        /// parses back with Convert.ToDateTime. A null date gives null.
        /// </summary>
        public static string FechaToStringIso3(DateTime? pFecha)
        {
            if (!pFecha.HasValue)
                return null;
            return pFecha.Value.ToString("yyyy-MM-dd'T'HH:mm:ss.fff", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// File-name stamp "yyyyMMddHHmmss", e.g. 20240115103005.
        /// </summary>
        public static string FechaToStringIso4(DateTime pFecha)
        {
            return pFecha.ToString("yyyyMMddHHmmss", CultureInfo.InvariantCulture);
        }

        #endregion
    }
}
