using System;
using System.Globalization;
using System.Text;

namespace Herramientas
{
    /// <summary>
    /// Amount in Spanish words for the "Son:" line of invoices, notes and tickets.
    /// </summary>
    public static class NumeroLiteral
    {
        #region Declaracion de Variables

        private static readonly string[] _Unidades =
        {
            "cero", "uno", "dos", "tres", "cuatro", "cinco", "seis", "siete", "ocho", "nueve",
            "diez", "once", "doce", "trece", "catorce", "quince", "dieciséis", "diecisiete", "dieciocho", "diecinueve",
            "veinte", "veintiuno", "veintidós", "veintitrés", "veinticuatro", "veinticinco", "veintiséis", "veintisiete", "veintiocho", "veintinueve"
        };

        private static readonly string[] _Decenas =
        {
            "", "", "", "treinta", "cuarenta", "cincuenta", "sesenta", "setenta", "ochenta", "noventa"
        };

        private static readonly string[] _Centenas =
        {
            "", "ciento", "doscientos", "trescientos", "cuatrocientos", "quinientos", "seiscientos", "setecientos", "ochocientos", "novecientos"
        };

        private const string C_Moneda = "Bolivianos";

        #endregion

        #region Metodos

        /// <summary>
        /// Converts an amount such as "120.50" or "120,50" into "Ciento veinte 50/100 Bolivianos".
        /// Either '.' or ',' is taken as the decimal separator (the last one present; when only one
        /// kind appears several times it is a group separator). The amount is rounded to two
        /// decimals, and the cents are written as digits over 100. Callers prefix "Son: " and
        /// may upper-case the result.
        /// </summary>
        public static string ToCardinal(string monto)
        {
            decimal valor = LeerMonto(monto);
            bool negativo = valor < 0;
            valor = Math.Round(Math.Abs(valor), 2, MidpointRounding.AwayFromZero);

            decimal parteEntera = decimal.Truncate(valor);
            int centavos = (int)((valor - parteEntera) * 100);

            string letras = parteEntera == 0 ? "cero" : EnLetras((long)parteEntera);
            if (negativo)
                letras = "menos " + letras;

            string resultado = letras + " " + centavos.ToString("00", CultureInfo.InvariantCulture) + "/100 " + C_Moneda;
            return char.ToUpper(resultado[0], CultureInfo.InvariantCulture) + resultado.Substring(1);
        }

        /// <summary>
        /// Reads the amount whatever the separator. Empty text is zero.
        /// </summary>
        private static decimal LeerMonto(string pMonto)
        {
            if (string.IsNullOrWhiteSpace(pMonto))
                return 0;

            string texto = pMonto.Trim().Replace(" ", "").Replace("\u00A0", "");
            int ultimoPunto = texto.LastIndexOf('.');
            int ultimaComa = texto.LastIndexOf(',');
            int separador = Math.Max(ultimoPunto, ultimaComa);

            if (separador >= 0)
            {
                char caracter = texto[separador];
                bool unicoDeSuClase = texto.IndexOf(caracter) == separador;
                bool ambosPresentes = ultimoPunto >= 0 && ultimaComa >= 0;
                // "1.234.567" has only group separators; "1,234.50" and "1.234,50" end with the
                // decimal one.
                if (!ambosPresentes && !unicoDeSuClase)
                    separador = -1;
            }

            StringBuilder normalizado = new StringBuilder();
            for (int i = 0; i < texto.Length; i++)
            {
                char c = texto[i];
                if (i == separador)
                    normalizado.Append('.');
                else if (char.IsDigit(c) || c == '-')
                    normalizado.Append(c);
            }

            decimal valor;
            if (!decimal.TryParse(normalizado.ToString(), NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out valor))
                throw new FormatException("El monto '" + pMonto + "' no es un número válido.");
            return valor;
        }

        /// <summary>
        /// Words of a whole number above zero, up to the trillions ("billones").
        /// </summary>
        private static string EnLetras(long pNumero)
        {
            long billones = pNumero / 1000000000000L;
            long millones = (pNumero / 1000000L) % 1000000L;
            long miles = (pNumero / 1000L) % 1000L;
            int resto = (int)(pNumero % 1000L);

            StringBuilder sb = new StringBuilder();
            if (billones > 0)
                Agregar(sb, billones == 1 ? "un billón" : Apocopar(EnLetras(billones)) + " billones");
            if (millones > 0)
                Agregar(sb, millones == 1 ? "un millón" : Apocopar(EnLetras(millones)) + " millones");
            if (miles > 0)
                Agregar(sb, miles == 1 ? "mil" : Apocopar(Centenas((int)miles)) + " mil");
            if (resto > 0)
                Agregar(sb, Centenas(resto));
            return sb.ToString();
        }

        /// <summary>
        /// Words of 1 to 999.
        /// </summary>
        private static string Centenas(int pNumero)
        {
            if (pNumero == 100)
                return "cien";

            int centena = pNumero / 100;
            int decena = pNumero % 100;

            StringBuilder sb = new StringBuilder();
            if (centena > 0)
                Agregar(sb, _Centenas[centena]);
            if (decena > 0)
            {
                if (decena < 30)
                    Agregar(sb, _Unidades[decena]);
                else
                {
                    string texto = _Decenas[decena / 10];
                    if (decena % 10 > 0)
                        texto += " y " + _Unidades[decena % 10];
                    Agregar(sb, texto);
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Before "mil", "millones" and "billones", "uno" becomes "un" and "veintiuno" becomes
        /// "veintiún" (veintiún mil, treinta y un millones).
        /// </summary>
        private static string Apocopar(string pTexto)
        {
            if (pTexto.EndsWith("veintiuno"))
                return pTexto.Substring(0, pTexto.Length - "veintiuno".Length) + "veintiún";
            if (pTexto.EndsWith("uno"))
                return pTexto.Substring(0, pTexto.Length - 1);
            return pTexto;
        }

        private static void Agregar(StringBuilder pSb, string pTexto)
        {
            if (pSb.Length > 0)
                pSb.Append(' ');
            pSb.Append(pTexto);
        }

        #endregion
    }
}
